/*
 * Who first received an item; None is 0 and the others are 1 to 4.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum FirstReceivedBy
    {
        None,
        FSC,
        ASI,
        CB,
        CH
    }
}
