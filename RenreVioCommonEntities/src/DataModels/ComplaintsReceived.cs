/*
 * Records one complaint against an audit, linked by fsc_auditid. ReceivedDate and CloseDate use
 * DateFormatConverter with "dd MMMM yyyy", and each enum (who first received it, open or closed
 * state) has a parallel display-name string.
 */
using System;
using RenreVio.Common.Entities.Enum;
using RenreVio.Common.Extensions;
using Newtonsoft.Json;

namespace RenreVio.Common.Entities.DataModels
{
    public class ComplaintsReceived
    {
        public string fsc_auditid { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime ReceivedDate { get; set; }
        public FirstReceivedBy FirstReceivedBy { get; set; }
        public string FirstReceivedByName { get; set; }
        public string Complainant { get; set; }
        public string ComplaintDetail { get; set; }
        public OpenClosed OpenClosed { get; set; }
        public string OpenClosedName { get; set; }
        public string Actions { get; set; }
        /// <summary>
        /// Non-nullable, so an open complaint carries DateTime.MinValue here unless it is assigned.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime CloseDate { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
