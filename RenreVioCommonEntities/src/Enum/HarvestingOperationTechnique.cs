/*
 * Harvesting techniques: None 0, MechanizedHarvesting 1, ManualHarvesting 2 and
 * SemiMechanizedHarvesting 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum HarvestingOperationTechnique
    {
        None,
        MechanizedHarvesting,
        ManualHarvesting,
        SemiMechanizedHarvesting
    }
}
