/*
 * Hour counts in which each member's value equals its name, from One at 1 to Six at 6.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum Hours
    {
        None,
        One,
        Two,
        Three,
        Four,
        Five,
        Six
    }
}
