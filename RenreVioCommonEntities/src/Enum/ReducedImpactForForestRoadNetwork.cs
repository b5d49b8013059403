/*
 * Lists reduced-impact practices for a forest road network, one per member: None is 0 and the
 * twelve practices take 1 to 12 in declared order.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ReducedImpactForForestRoadNetwork
    {
        None,
        SecondaryRoadCrossingPointsOfWaterCoursesRemainsBelow1Per5KmWithinTheManagementUnit,
        TheLocationOfSkidTrailsIsPlannedInAdvanceTheyShouldNotCrossWaterCoursesAndTheyShouldBeMarkedInTheField,
        RiverBankSoilTextureAtCrossingPointsMustProvideSturdyBasisForCulvertsAndBridges,
        RiverCrossingDoNotChangeTheSpeedOfTheRiverFlow,
        ErosionProneSoilsAreAvoided,
        EastWestOrientationIsFavoredToMaximizeDrainageBySunshine,
        LossOfForestCoverCausedByTheRoadConstructionRemainBelow1_7PercentageWithinAnnualProductionUnit,
        TheAverageWidthOfTheRoadTrackRemainsBelow5MetersAndTheAverageCorridorWidthRemainsBelow12MetersOnceTheRoadIsNotUsedAnyMoreItIsBlocked,
        SpeedLimitationsAreEstablishedToControlTheRoadKillOfWildlife,
        SkidTrailsAreRevegetatedToTheSameLevelAsInTheSurroundingForestWithin4Years,
        SkidTrailsAreEstablishedUnderCanopyAndBlockedForMotorizedAccessWithin1Year,
        /// <summary>
        /// Values follow position, so inserting a practice renumbers every one after it, while
        /// appending after this member, which is 12, keeps existing numbers.
        /// </summary>
        GuardedGatesAndCheckPointsAreEstablishedBetweenTheForestRoadsAndThePublicRoad
    }
}
