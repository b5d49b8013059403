/*
 * Lists active ingredients a record can name; None is the zero default and the rest run from 1 to
 * 7.
 */
namespace RenreVio.Common.Entities.Enum {
    public enum ActiveIngredient
    {
        None,
        Vinclozolin,
        Fluazinam,
        GlyphosateAndItsSalts,
        Diflumetorim,
        MineralOilsParaffinOilsCont,
        CopperSulfateCopperHydroxideSulfate,
        D_2_4
    }
}
