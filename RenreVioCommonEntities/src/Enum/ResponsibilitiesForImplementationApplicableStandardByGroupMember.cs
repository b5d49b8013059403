namespace RenreVio.Common.Entities.Enum
{
    /// <summary>
    /// Areas a group member is responsible for, with the same members and values, 0 to 10, as the
    /// group entity list.
    /// </summary>
    public enum ResponsibilitiesForImplementationApplicableStandardByGroupMember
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
