/*
 * Forest monitoring methods; None is 0 and SamplingPlots is 5.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ForestMonitoringMethodsImplementedByCH
    {
        None,
        ForestInventory,
        DroneMonitoring,
        RemoteSensing,
        SocialSurvey,
        SamplingPlots
    }
}
