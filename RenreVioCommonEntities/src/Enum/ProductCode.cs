/*
 * Product codes: None is 0, then W1_1Roundwood_Logs through W1_3Twigs take 1 to 3.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ProductCode
    {
        None,
        W1_1Roundwood_Logs,
        W1_2FuelWood,
        W1_3Twigs
    }
}
