/*
 * Lists reduced-impact logging practices, one per member, with None at 0 and the twenty members
 * after it numbered 1 to 20 by position.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ReducedImpactLoggingPractises
    {
        None,
        HarvestingisLimitedTotheDrySeason,
        AtLeast2CanopyBridgesPerKmConnectTheCanopiesAboveTheSecondaryRoads,
        /// <summary>
        /// The name carries thresholds only as text, such as 35 years and 18M3Ha; the value is
        /// still just its position, 3.
        /// </summary>
        GenerallyRotationCycleForHarvestingIsLongerThan35YearsAndTheAnnualHarvestLevelRemainsBelow18M3HaWithinTheAnnualProductionUnitWhileTheLocalResearchMayJustifyApplyingOtherThresholdsForExampleInMalaysiaAndIndonesia,
        DirectedFellingIsPracticedAndLianasAreCutAtLeast6MonthsBeforeFellingForExampleDuringThePreHarvestInventory,
        LoggingIsBasedOnAnimalHaulingSuchAsBuffalosHorsesMulesElephantsCableHaulingOrOtherMeansOfLowImpactMechanizedLoggingSuchAsCombinationOfCableAndGroundBasedYarding,
        WhenTheMechanizedLoggingIsApplied,
        OperationPlanningAndTheChoiceOfTechnologyDemonstrateReducedImpactComparedToAlternativeMethodologies,
        ForExampleRoadConstructionExcavatorsRatherThanBulldozersAreUsedToMinimizeTheWidthAndImpactsToAdjacentVegetation,
        WhenSkiddingMachinesAreUsedTheyRemainOnThePrePlannedAndMarkedTrailsAtAllTimes,
        ChoiceOfHarvestedTreesIsBasedOnPermanentMonitoringPlotsAndOperationalMonitoringPlotsAimingToMaintainOrDiversifyTheRangeOfRareAndThreatenedSpeciesWithinTheManagementUnit,
        /// <summary>
        /// This member's value is 11 because None and ten practice members come before it; moving
        /// any earlier member changes this number.
        /// </summary>
        TheLargestTreesAreRetained,
        TreesHavingStemRotIdentifiedForExampleByBoringOrPlungeTestAreNotHarvested,
        TreesHavingNestsOrFeedingOrRestingSitesForRTESpeciesAreNotHarvested,
        TreesHavingSpiritual,
        CulturalOrNTFPValueToTheLocalCommunityAreNotHarvested,
        TreesHavingDiameterBelow55CmWhichMayVaryBySpeciesAndCountryAreNotHarvested,
        AtLeast10AndNoLessThan3IndividualTreesOfEachCommercialTreeSpeciesExceedingMinimumHarvestingDiameterArePreservedInEach100Ha,
        APortionOfTheAreaOpenedByHarvestingActivitiesIncludingSkidTrailsLogYardsForestRoadsAndLoggingGapsCoversLessThan5PercentageOfTheAnnualProductionUnit,
        InForestDependentCommunityLandsPointAboveMayBeModifiedBasedOnCommunityDevelopmentPlans,
        /// <summary>
        /// This is the last member, at 20; members appended after it leave every existing value
        /// unchanged, while inserting one earlier shifts all later values by one.
        /// </summary>
        ActivitiesThatDamageHighConservationValuesCeaseImmediatelyAndStepsAreTakenToRestoreAndProtectHighConservationAndValues
    }
}
