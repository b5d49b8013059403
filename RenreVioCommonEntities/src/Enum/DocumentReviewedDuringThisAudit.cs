/*
 * Lists the kinds of document that can be marked as reviewed during an audit; None is 0 and the 22
 * document kinds take 1 to 22 in declared order.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum DocumentReviewedDuringThisAudit
    {
        None,
        CopiesOfApplicableLaws,
        LongTermManagementPlan,
        TechnicalManagementGuidesRelatingToOperations,
        ConcessionAgreements,
        DocumentationShowingTenureOrLandUseRights,
        UpToDateMapsOfRoadsManagementSitesEtc,
        InventoryRecords,
        WorkInstructions,
        ContractorContracts,
        AgreementsWithAffectedLocalCommunities,
        AgreementsWithAffectedIndigenousPeoplesEtc,
        RecordsOfPaymentsOfRoyaltiesFeesOrTaxes,
        RecordsOfComplaints_DisputesAndResolution,
        RecordsOfPaymentsToWorkers,
        WildlifeEvaluationRecords,
        EnvironmentalImpactsMonitoringRecords,
        SocialImpactSurveyResults,
        ResultsOfMonitoringForestGrowthAndHealth,
        HarvestingAndProductionRecords,
        ChemicalUseRecords,
        CommunicationsWithStakeholders,
        /// <summary>
        /// Values come from position, so a kind inserted before this one shifts it and every later
        /// value, while appending keeps existing numbers.
        /// </summary>
        PurchasingAndSalesDocumentation
    }
}
