/*
 * Ways of identifying products: None is 0, then the three ways take 1 to 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum MarkingSystemForIdentifyingProducts
    {
        None,
        DocumentsWithTransportation,
        TreeMarks,
        BarCodeOrQuadraticCode
    }
}
