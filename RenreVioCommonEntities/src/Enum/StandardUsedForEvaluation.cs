/*
 * Standard used for an evaluation: None 0, NationalForestStewardshipStandard 1 and
 * CBInterimStandard 2.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum StandardUsedForEvaluation
    {
        None,
        NationalForestStewardshipStandard,
        CBInterimStandard
    }
}
