/*
 * Who manages the tenure: None is 0, then Community 1 through Private 4.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum TenureManagement
    {
        None,
        Community,
        State,
        Consession,
        Private
    }
}
