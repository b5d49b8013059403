namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using System.Collections.Generic;
    using RenreVio.Common.Entities.Enum;
    using RenreVio.Common.Extensions;
    using Newtonsoft.Json;

    /// <summary>
    /// One itinerary day, keyed in CRM by mirinia_auditdate, so each date appears once per audit.
    /// </summary>
    public class AuditItinerary
    {

        public string mirinia_auditid { get; set; }

        /// <summary>
        /// Serialised as e.g. "07 June 2021"; the time of day is dropped.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime AuditDate { get; set; }

        public Hours Hours { get; set; }

        /// <summary>
        /// Hours-decimal
        /// </summary>
        public decimal HoursValue { get; set; }

        public string MUsOrMembers { get; set; }

        public string Activities { get; set; }

        public string SiteDetail { get; set; }

        public string SiteTypeOtherSpecify { get; set; }

        public SiteType SiteType { get; set; }

        /// <summary>
        /// Names of the selected SiteType options, for export.
        /// </summary>
        public List<string> SiteTypeName { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
