/*
 * Types running from None at 0 and Non_SLIMF at 1 to BothSLIMFTypes at 4.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum SLIMFType
    {
        None,
        Non_SLIMF,
        SmallForest,
        LowIntensity,
        BothSLIMFTypes
    }
}
