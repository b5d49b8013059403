/*
 * Kind of evaluation: None is 0, Verification 1 and Validation 2.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum EvaluationType
    {
        None,
        Verification,
        Validation
    }
}
