/*
 * Lists certification decisions, numbered in declared order from None at 0 to TerminateAndBlock at
 * 10.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum CertificationDecision
    {
        None,
        Grant,
        Maintain,
        Recertify,
        Suspend,
        Withdraw,
        Extend,
        Reduce,
        CertificateNotIssued,
        SuspendAndBlock,
        TerminateAndBlock
    }
}
