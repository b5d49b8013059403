/*
 * Forest zones: None is 0, then Boreal, Temperate, Tropical and Subtropical take 1 to 4.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ForestZone
    {
        None,
        Boreal,
        Temperate,
        Tropical,
        Subtropical
    }
}
