/*
 * Groups ecosystem service claims. ES1 to ES5 each hold one family of claims with its own None at
 * 0. EcosystemServicesClaimsList repeats every family in a single list, running from
 * ES11RestorationOfNaturalForestCover at 1 to
 * ES54RestorationOrEnhancementOfPopulationsOfSpeciesOfInterestForNatureBasedTourism at 20.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ES1
    {
        None,
        ES11RestorationOfNaturalForestCover,
        ES12ConservationOfIntactForestLandscapes,
        ES13MaintenanceOfAnEcologicallySufficientConservationAreaNetwork,
        ES14ConservationOfNaturalForestCharacteristics,
        ES15RestorationOfNaturalForestCharacteristics,
        ES16ConservationOfSpeciesDiversity,
        ES17RestorationOfSpeciesDiversity
    }

    /// <summary>
    /// Numbering restarts in each family, so ES21ConservationOfForestCarbonStocks is 1 here but 8
    /// in the combined list.
    /// </summary>
    public enum ES2
    {
        None,
        ES21ConservationOfForestCarbonStocks,
        ES22RestorationOfForestCarbonStocks
    }

    public enum ES3
    {
        None,
        ES31MaintenanceOfWaterQuality,
        ES32EnhancementOfWaterQuality,
        ES33MaintenanceOfTheCapacityOfWatershedsToPurifyAndRegulateWaterFlow,
        ES34RestorationOfTheCapacityOfWatershedsToPurifyAndRegulateWaterFlow,
    }

    public enum ES4
    {
        None,
        ES41MaintenanceOfSoilCondition,
        ES42RestorationenhancementOfSoilCondition,
        ES43ReductionOfSoilErosionThroughReforestationRestoration
    }

    public enum ES5
    {
        None,
        ES51MaintenanceConservationOfAreasOfImportanceForRecreationAndOrTourism,
        ES52RestorationOrEnhancementOfAreasOfImportanceForRecreationAndOrTourism,
        ES53MaintenanceConservationOfPopulationsOfSpeciesOfInterestForNatureBasedTourism,
        ES54RestorationOrEnhancementOfPopulationsOfSpeciesOfInterestForNatureBasedTourism
    }

    /// <summary>
    /// Only the ES1 members keep the same numbers here; from ES21 on the values continue, so
    /// casting a family value straight to this type gives another member, for example ES2 value 1
    /// becomes ES11RestorationOfNaturalForestCover.
    /// </summary>
    public enum EcosystemServicesClaimsList
    {
        None,
        ES11RestorationOfNaturalForestCover,
        ES12ConservationOfIntactForestLandscapes,
        ES13MaintenanceOfAnEcologicallySufficientConservationAreaNetwork,
        ES14ConservationOfNaturalForestCharacteristics,
        ES15RestorationOfNaturalForestCharacteristics,
        ES16ConservationOfSpeciesDiversity,
        ES17RestorationOfSpeciesDiversity,
        ES21ConservationOfForestCarbonStocks,
        ES22RestorationOfForestCarbonStocks,
        ES31MaintenanceOfWaterQuality,
        ES32EnhancementOfWaterQuality,
        ES33MaintenanceOfTheCapacityOfWatershedsToPurifyAndRegulateWaterFlow,
        ES34RestorationOfTheCapacityOfWatershedsToPurifyAndRegulateWaterFlow,
        ES41MaintenanceOfSoilCondition,
        ES42RestorationEnhancementOfSoilCondition,
        ES43ReductionOfSoilErosionThroughReforestationRestoration,
        ES51MaintenanceConservationOfAreasOfImportanceForRecreationAndOrTourism,
        ES52RestorationOrEnhancementOfAreasOfImportanceForRecreationAndOrTourism,
        ES53MaintenanceConservationOfPopulationsOfSpeciesOfInterestForNatureBasedTourism,
        ES54RestorationOrEnhancementOfPopulationsOfSpeciesOfInterestForNatureBasedTourism
    }
}
