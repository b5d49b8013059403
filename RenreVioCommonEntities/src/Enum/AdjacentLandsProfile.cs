/*
 * Classifies land bordering the evaluated area; None is 0 and Other is 8.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum AdjacentLandsProfile
    {
        None,
        Urban,
        Agriculture,
        Wetland,
        Mining,
        Desert,
        Pasture,
        Orchards,
        Other
    }
}
