namespace RenreVio.Common.Entities.Enum {
    /// <summary>
    /// Clause of the standard a finding or observation refers to; None is 0.
    /// </summary>
    public enum ClauseNumber
    {
        None,
        Clause1,
        Clause2,
        Clause3,
        Clause4,
        Clause5,
        Clause6,
        Clause7,
        Clause8,
        Clause9,
        Clause10
    }
}
