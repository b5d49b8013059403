/*
 * Non-forestry activities in the evaluated area; None is 0 and Other is 6.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum NonForestryActivitiesInAreaEvaluated
    {
        None,
        Mining,
        IndustrialOperation,
        Agriculture,
        Hunting,
        CommercialTourism,
        Other
    }
}
