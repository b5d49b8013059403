/*
 * User roles numbered 1 to 3 with no member at zero, so the default value 0 has no name.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum UserRole
    {
        USERMANAGEMENT = 1,
        CBSTAFF = 2,
        TRANSLATOR = 3
    }
}
