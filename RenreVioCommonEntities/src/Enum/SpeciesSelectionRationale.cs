/*
 * Reasons for choosing species; None is 0, FastGrowing 1 and Other 4.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum SpeciesSelectionRationale
    {
        None,
        FastGrowing,
        PestDiseaseResistant,
        ClimateChange,
        Other
    }
}
