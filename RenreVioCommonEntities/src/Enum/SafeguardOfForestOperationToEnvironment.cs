/*
 * Environmental safeguards for forest operations; None is 0 and ConservationArea is 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum SafeguardOfForestOperationToEnvironment
    {
        None,
        BufferZone,
        ChemicalUseControl,
        ConservationArea
    };
}
