/*
 * Education levels, from None at 0 through PHD, Master, Bachelor and HighSchool.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum Education
    {
        None,
        PHD,
        Master,
        Bachelor,
        HighSchool
    }
}
