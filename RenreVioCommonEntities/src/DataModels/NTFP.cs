namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;

    /*
    SPECIES : C_SPECIE = 111 :: _ COMMERCIAL PRODUCT CODE TYPES OF NON-TIMBER PRODUCTS
    1 Bark
    2 Berries
    3 Cones/Buds
    4 Leaves/Needles
    5 Roots
    6 Seed
    7 Stems/External Fungi
    8 Flowers
    9 Nuts
    10 Undetermined
    11 Stem resins/exudates
    12 Latexes
    13 Inflorescences
    14 Other
    */
    public class NTFP
    {
        /// <summary>
        /// One NTFP row, keyed in CRM by mirinia_productcodeofntfp.
        /// </summary>
        public string mirinia_certificateHolderid { get; set; }

        public decimal CurrentAnnualHarvest { get; set; }

        public string CurrentAnnualHarvestUnit { get; set; }

        /// <summary>
        /// Held as text rather than an enum, so codes from the list above arrive as strings.
        /// </summary>
        public string ProductCodeOfNTFP { get; set; }
        
        public string Species { get; set; }

        public string TradeName { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
