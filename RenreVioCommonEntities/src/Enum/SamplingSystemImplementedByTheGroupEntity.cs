/*
 * Sampling systems of the group entity, with the same members and values as the audit list.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum SamplingSystemImplementedByTheGroupEntity
    {
        None,
        StratifiedSampling,
        ClusterSampling,
        RandomSampling,
        SystematicSampling
    }
}
