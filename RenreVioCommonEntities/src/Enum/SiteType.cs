/*
 * Kinds of site, numbered 0 to 11, with no None member.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum SiteType
    {
        /// <summary>
        /// Because this member is 0, it is also the value of any SiteType field left unset.
        /// </summary>
        SeedOrchards=0, 
        Nursery,
        ProtectedArea,
        ProductionForestArea,
        WorkersAmenities,
        AreasUsedByLocalCommunitiesAndIP,
        WaterCourses,
        ForestRoads,
        ChemicalStorageSites,
        Hcvs,
        MonitoringSites,
        Office
    }
}
