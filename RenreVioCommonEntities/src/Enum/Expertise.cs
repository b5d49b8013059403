/*
 * Fields of expertise, with None at 0 and Economics at 5.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum Expertise
    {
        None,
        Forestry,
        Ecology,
        Sociology,
        Environment,
        Economics
    }
}
