/*
 * Services provided to local communities; None is 0 and Other is 6.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ServicesProvidedToLocalCommunities
    {
        None,
        WaterSource,
        Recreation,
        Training,
        Hunting,
        RoadMaintenance,
        Other
    }
}
