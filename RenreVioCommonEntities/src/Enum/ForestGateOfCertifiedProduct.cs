/*
 * Where certified product passes the forest gate; None is 0 and Other is 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ForestGateOfCertifiedProduct
    {
        None,
        LogYard,
        RoadSide,
        Other
    }
}
