/*
 * FMCertificateHolder gathers one holder's profile for a given audit and language. It holds
 * address and contact strings, area and growing-stock figures and long free-text answers, with
 * fixed choices held in enum types from RenreVio.Common.Entities.Enum. Other models, such as
 * MU_RMU, HCVList and ForestManagementGroup, carry the same mirinia_certificateHolderid string to
 * link back to it. Dates use DateFormatConverter with the dd MMMM yyyy pattern.
 * Utilities.FMCRelatedEntityNames lists mirinia_certificateholder next to mirinia_mu_rmu,
 * mirinia_hcvlist and the other holder-related entity names.
 */
namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;
    using RenreVio.Common.Extensions;
    using Newtonsoft.Json;

    /// <summary>
    /// The certificate holder record that the species, MU, HCV, NTFP and group records reference
    /// through mirinia_certificateHolderid.
    /// </summary>
    public class FMCertificateHolder
    {
        /// <summary>
        /// A string id, while mirinia_auditid below is an int.
        /// </summary>
        public string mirinia_certificateHolderid { get; set; }

        public int mirinia_auditid { get; set; }

        public int mirinia_languageID { get; set; }

        /// <summary>
        /// Utilities.IgnoreFieldstoUpload and Utilities.IgnoreAttributesForTranslate both list CRM
        /// fields whose names parallel this name, address and contact block, such as
        /// mirinia_certificateholdername, mirinia_email and mirinia_telephone. IgnoreFieldstoUpload
        /// also lists mirinia_certificationdate.
        /// </summary>
        public string CertificateHolderName { get; set; }

        public string Street { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public string ContactPerson { get; set; }

        public string Email { get; set; }

        public string Telephone { get; set; }

        public string Website { get; set; }

        public string MIRINIALicenseCode { get; set; }

        /// <summary>
        /// CertificationDate is a non-nullable DateTime, so if the JSON omits it, it stays
        /// DateTime.MinValue.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime CertificationDate { get; set; }

        public FMCertificateType FMCertificateType { get; set; }

        /// <summary>
        /// TotalAreaUnderEvaluation, OverlappingCertifiedArea and ExcludedAreaFromCHScope are plain
        /// decimals with no unit field on this class. MU_RMU, by contrast, pairs each area with its
        /// own unit string.
        /// </summary>
        public decimal TotalAreaUnderEvaluation { get; set; }

        public decimal OverlappingCertifiedArea { get; set; } 

        public ForestZone ForestZone { get; set; }

        /// <summary>
        /// The worker figures are strings, so any text fits in them, not only a number.
        /// </summary>
        public string MaleForestWorkers { get; set; }

        public string FemaleForestWorkers { get; set; }

        public ThirdPartiesRelated ThirdPartiesRelated { get; set; }

        public string ThirdPartyDescription { get; set; }

        public decimal ExcludedAreaFromCHScope { get; set; }

        /// <summary>
        /// The growing-stock totals are ints, so they cannot hold fractional values.
        /// </summary>
        public int TotalGrowingStockBroadleaves { get; set; }

        public int TotalGrowingStockConifers { get; set; }

        public bool EcosystemServicesInScope { get; set; }

        public string LegislativeAdministrativeLandUseContext { get; set; }

        public string RolesOfResponsibleGovernmentAgencies { get; set; }

        public string OwnershipAndUseRightsExternalPartiesLand { get; set; }

        public NonForestryActivitiesInAreaEvaluated NonForestryActivitiesInAreaEvaluated { get; set; }

        public ServicesProvidedToLocalCommunities ServicesProvidedToLocalCommunities { get; set; }

        public string DescOfForestAreaCHHasResponsibility { get; set; }

        public string ForestManagementObjectives { get; set; }

        public string LandUseAndOwnershipStatus { get; set; }

        public string SocioEconomicConditions { get; set; }

        public string ForestCompositionDescription { get; set; }

        public AdjacentLandsProfile AdjacentLandsProfile { get; set; }

        public string CHManagementStructure { get; set; }

        public string DivisionOfForestManagementResponsibilities { get; set; }

        public UseOfContractorsByCH UseOfContractorsByCH { get; set; }

        public string TrainingProvisionImplementedByCH { get; set; }

        public SpeciesSelectionRationale SpeciesSelectionRationale { get; set; }

        public string SilviculturalSystemImplemented { get; set; }

        public HarvestingOperationTechnique HarvestingOperationTechnique { get; set; } 

        public SafeguardOfForestOperationToEnvironment SafeguardOfForestOperationToEnvironment { get; set; }

        public string ElaborationOfEnvironmentalSafeguards { get; set; }

        public string ManagementStrategyOfEndangeredSpecies { get; set; }

        public ForestMonitoringMethodsImplementedByCH ForestMonitoringMethodsImplementedByCH { get; set; }

        public string ElaborationMonitoringGrowthYield { get; set; }

        public string EnvironmentalAndSocialImpacts { get; set; }

        public string AssumptionsEstimateMaxSustainableYield { get; set; }

        public string SourceDataOnWhichEstimatesAreBased { get; set; }

        public string FireControlPreventionInvestments { get; set; }

        public string HowMUMeetEligibilityCriteriaAsSLIMF { get; set; }

        public string RiskOfNonCertifiedSourcesMixedWithProducts { get; set; }

        public string ControlSystemsInPlaceForAddressingRisk { get; set; }

        public MarkingSystemForIdentifyingProducts MarkingSystemForIdentifyingProducts { get; set; }

        public string ChainOfCustodyDocumentation { get; set; }

       public ForestGateOfCertifiedProduct ForestGateOfCertifiedProduct { get; set; }

        public string MainObstacleToMeetMIRINIACertificationRequirement { get; set; }

        public string MainChangesIncurredAfterMIRINIACertification { get; set; }

        public ReducedImpactLoggingPractises ReducedImpactLoggingPractises { get; set; }
        public ReducedImpactForForestRoadNetwork ReducedImpactForForestRoadNetwork { get; set; }

        /// <summary>
        /// Timestamp is a string here, whereas the other data models in this document use DateTime
        /// for it.
        /// </summary>
        public string Timestamp { get; set; }
    }
}
