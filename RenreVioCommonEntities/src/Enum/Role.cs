/*
 * Audit team roles; None is 0, TeamLeader 1 and Translator 7.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum Role
    {
        None,
        TeamLeader,
        TeamMember,
        Observer,
        TraineeAuditor,
        WitnessingAuditor,
        ASIAssessor,
        Translator
    }
}
