namespace RenreVio.Common.Entities.Enum
{
    /// <summary>
    /// Secondary HCV attribute; its order matches MainHCVAttribute, so the numbers correspond.
    /// </summary>
    public enum SecondaryHCVAttribute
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
