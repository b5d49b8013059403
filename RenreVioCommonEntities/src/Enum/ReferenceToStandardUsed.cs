/*
 * Holds only None, so its only named value is 0.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum ReferenceToStandardUsed
    {
        None
    }
}
