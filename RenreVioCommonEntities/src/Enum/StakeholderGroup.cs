/*
 * Stakeholder groups from None at 0 to 8, numbered the same as EngagedStakeHolderGroups, though
 * the last member's name is shorter.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum StakeholderGroup
    {
        None,
        EconomicInterests,
        SocialInterests,
        EnvironmentalInterests,
        FSCAccreditedCertificationBodiesActiveInTheCountry,
        NationalAndStateForestAgencies,
        ExpertsWithExpertiseInControlledWoodCategories,
        ResearchInstitutionsAndUniversities,
        FSCRegionalOfficesFSCNetworkPartnersRegisteredStandardDevelopmentGroupsAndNRAWorkingGroups
    }
}
