/*
 * Stakeholder groups engaged in an audit; the members and the values 0 to 8 match
 * StakeholderGroup, and only the last member's name is worded differently.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum EngagedStakeHolderGroups
    {
        None,
        EconomicInterests,
        SocialInterests,
        EnvironmentalInterests,
        FSCAccreditedCertificationBodiesActiveInTheCountry,
        NationalAndStateForestAgencies,
        ExpertsWithExpertiseInControlledWoodCategories,
        ResearchInstitutionsAndUniversities,
        FSCRegionalOfficesFSCNetworkPartnersRegisteredStandardDevelopmentGroupsAndNRAWorkingGroupsInTheRegion
    }
}
