/*
 * Person-day counts whose values equal their names, from One at 1 to Five at 5.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum PersonDays
    {
        None,
        One,
        Two,
        Three,
        Four,
        Five
    }
}
