namespace RenreVio.Common.Entities.Enum
{
    /// <summary>
    /// Areas the group entity is responsible for, numbered from None at 0 to Other at 10, the same
    /// as the group member list.
    /// </summary>
    public enum ResponsibilitiesForImplementationOfApplicableStandardGroupEntity
    {
        None,
        ManagementPlanning,
        ForestProtection,
        Silviculture,
        Harvesting,
        SalesMarketing,
        UseOfTrademark,
        StakeholderEngagement,
        Training,
        EcosystemServicesImpacts,
        Other
    }
}
