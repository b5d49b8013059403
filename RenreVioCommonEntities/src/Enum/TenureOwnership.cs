/*
 * Who owns the tenure: None 0, Community 1, State 2 and Private 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum TenureOwnership
    {
        None,
        Community,
        State,
        Private
    }
}
