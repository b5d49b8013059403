/*
 * Grades in declared order: None 0, Gap 1, Minor 2, Major 3 and Obs 4.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum Grading
    {
        None,
        Gap,
        Minor,
        Major,
        Obs
    }
}
