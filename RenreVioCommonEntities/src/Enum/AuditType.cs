/*
 * Gives the two audit kinds fixed explicit numbers, while None stays 0.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum AuditType
    {
        None,

        MainEvaluation = 860140000,

        SurveillanceEvaluation = 860140001

    }
}
