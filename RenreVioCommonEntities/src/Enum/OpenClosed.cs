/*
 * Status with None at 0, Open at 1 and Closed at 2.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum OpenClosed
    {
        None,
        Open,
        Closed
    }
}
