namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using System.Collections.Generic;
    using RenreVio.Common.Entities.Enum;

    /// <summary>
    /// A species row keyed in CRM by mirinia_fmspeciesid and linked to its holder by
    /// mirinia_certificateholderid.
    /// </summary>
    public class MainCommercialTimberNonTimberSpecies
    {
        public string mirinia_certificateholderid { get; set; }

        public string mirinia_fmspeciesid { get; set; }

        /* Local Name of Tree Species & NTFP */
        public string SpeciesName { get; set; }

        /* CommercialProductCodeTypeOfTreeSpecies */
        public ProductCode ProductCode { get; set; }

        // For export purpose
        public List<string> ProductCodeName { get; set; }

        /* 
           Product Code List Other (above) - Indicate what this Commercial Product Code consists of, 
           and/or if no appropriate Product Code applies indicate here.
        */
        public string ProductCodeOther { get; set; }

        /// <summary>
        /// Harvest and sold quantities each carry their own unit string, so values from different
        /// rows may need conversion through GetVolumeUnitDic before they are compared.
        /// </summary>
        public string TradeName { get; set; }

        public decimal CurrentAnnualHarvest { get; set; }

        public string CurrentAnnualHarvestUnit { get; set; }

        /// <summary>
        /// No unit field accompanies this value.
        /// </summary>
        public decimal AnnualAllowableCut { get; set; }

        public decimal SoldWithMIRINIAClaimSincePreviousAudit { get; set; }

        public string SoldWithMIRINIAClaimSincePreviousAuditUnit { get; set; }

        public DateTime Timestamp { get; set; }

        public string NTFP { get; set; }

        public string Remark { get; set; }
    }
}
