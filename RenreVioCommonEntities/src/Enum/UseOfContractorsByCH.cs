/*
 * Kinds of work done by contractors; None is 0 and PestAndDiseaseControl is 6.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum UseOfContractorsByCH
    {
        None,
        Silviculture,
        RoadBuilding,
        Harvesting,
        Transportation,
        ForestProtection,
        PestAndDiseaseControl
    }
}
