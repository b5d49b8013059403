/*
 * Standards a record can cite; None is 0 and EcosystemServicesProcedure is 3.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum Standard
    {
        None,
        FSCSTD30005FMGroupStandard,
        NationalFMStandardNFSS,
        EcosystemServicesProcedure
    }
}
