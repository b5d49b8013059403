/*
 * Main attribute chosen from six numbered attributes; each member's value matches its digit, so
 * HCV3EcosystemsAndHabitats is 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum MainHCVAttribute
    {
        None,
        HCV1SpeciesDiversity,
        HCV2LandscapeLevelEcosystemsAndMosaics,
        HCV3EcosystemsAndHabitats,
        HCV4CriticalEcosystemServices,
        HCV5CommunityNeeds,
        HCV6CulturalValues
    }
}
