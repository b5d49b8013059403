/*
 * Certificate kinds a record can take; None is 0 and GroupOfSLIMF is 6.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum FMCertificateType
    {
        None,
        SingleFMU,
        MultipleFMUs,
        GroupCertificate,
        SingleSmallFMU,
        SingleLowIntensityFMU,
        GroupOfSLIMF
    }
}
