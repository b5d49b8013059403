/*
 * Related third parties: None is 0, then LocalCommunity, TraditionalPeoples and IndigenousPeoples
 * take 1 to 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ThirdPartiesRelated
    {
        None,
        LocalCommunity,
        TraditionalPeoples,
        IndigenousPeoples
    }
}
