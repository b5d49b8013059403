/*
 * PesticideUseSincePreviousAudit records one active ingredient used since the previous audit, with
 * its area, quantity, reason of use and risk-assessment answers. It links to its audit by
 * mirinia_auditid.
 */
namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;

    /// <summary>
    /// A pesticide row keyed in CRM by mirinia_activeingredient.
    /// </summary>
    public class PesticideUseSincePreviousAudit
    {
        public string mirinia_auditid { get; set; }

        public ActiveIngredient ActiveIngredient { get; set; } 

        public string ActiveIngredientName { get; set; }

        public bool Derogation { get; set; }

        public decimal AppliedArea { get; set; }

        public string AppliedAreaUnit { get; set; }

        public string ReasonOfUse { get; set; }

        public decimal QuantityInKg { get; set; }

        public string QuantityUnit { get; set; }

        /// <summary>
        /// The bool and its Text string are separate properties, so the Text value does not follow
        /// from the flag unless the caller sets both.
        /// </summary>
        public bool EnvironmentalAndSocialRiskAssmtESRA { get; set; }

        public string EnvironmentalAndSocialRiskAssmtESRAText { get; set; }

        public string SummaryOfESRAIfApplicable { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
