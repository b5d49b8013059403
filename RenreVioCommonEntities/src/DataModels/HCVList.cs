namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;

    /// <summary>
    /// One HCV entry, keyed in CRM by mirinia_mainhcvattribute, so each holder should list a main
    /// attribute only once.
    /// </summary>
    public class HCVList
    {
        public string mirinia_certificateHolderid { get; set; }

        /*Main HCV attribute(s) assessed, managed and monitored on the FM/CW,* same level of priority list (Main HCV attribute (to be) assessed, managed and monitored):*/
        public MainHCVAttribute MainHCVAttribute { get; set; }

        // For Export
        public string MainHCVAttributeName { get; set; }

        /*Secondary HCV attribute(s) assessed, managed and monitored on the FM/CW,* same level of priority list (Secondary HCV attribute (to be) assessed, managed and monitored):*/
        public SecondaryHCVAttribute SecondaryHCVAttribute { get; set; }

        // For Export
        public string SecondaryHCVAttributeName { get; set; }

        /// <summary>
        /// HCVA that were identified in the FM/CW that were deemed low priority (not assessed, managed or monitored). 
        /// Example HCV 5 in relation to resources not needed by communities, HCV6 do not exist within or adjacent to the FM/CW as there is no 
        /// specific information on presence of sub species in area/species thought to be present.
        /// 
        /// For HCV identified as Category 3, CH should provide national/regional references justifying status.
        ///</summary>
        public decimal HCVArea { get; set; }

        /// <summary>
        /// Unit for HCVArea; a key of GetAreaUnitDic.
        /// </summary>
        public string HCVAreaUnit { get; set; }

        /// <summary>
        /// Describe the attributes of each main and secondary HCV (HCV = High Conservation Value identification type).
        /// </summary>
        public string HCVDescription { get; set; }

        /// <summary>
        /// Set per record; not used for matching.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}
