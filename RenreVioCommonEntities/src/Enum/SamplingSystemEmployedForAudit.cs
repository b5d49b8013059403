/*
 * Sampling systems used in the audit, from None at 0 to SystematicSampling at 4.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum SamplingSystemEmployedForAudit
    {
        None,
        StratifiedSampling,
        ClusterSampling,
        RandomSampling,
        SystematicSampling
    }
}
