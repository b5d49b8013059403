/*
 * Holds one audit finding tied to an audit through fsc_auditid. Each enum field (grading, open or
 * closed state, standard, clause) has a separate string Name property that nothing here keeps in
 * step with the enum. DueDate, IssueDate and CloseDate go through DateFormatConverter with the "dd
 * MMMM yyyy" format, while Timestamp uses default JSON date handling.
 */
using RenreVio.Common.Entities.Enum;
using RenreVio.Common.Extensions;
using Newtonsoft.Json;
using System;

namespace RenreVio.Common.Entities.DataModels
{
    public class AuditFindings
    {
        public string fsc_auditid { get; set; }
        public string UniqueFindingNo { get; set; }
        public int FindingNo { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime DueDate { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime IssueDate { get; set; }
        /// <summary>
        /// CloseDate is a non-nullable DateTime, so a finding that is still open keeps
        /// DateTime.MinValue unless a value is set.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime CloseDate { get; set; }
        public Grading Grading { get; set; }
        public string GradingName { get; set; }
        public OpenClosed OpenClosed { get; set; }
        public string OpenClosedName { get; set; }
        public Standard Standard { get; set; }
        public string StandardName { get; set; }
        public ClauseNumber ClauseNumber { get; set; }
        public string ClauseNumberName { get; set; }
        public string Requirement { get; set; }
        public string DescriptionOfAuditFinding { get; set; }
        public string CorrectiveActionTakenByAuditee { get; set; }
        public string CBReviewToCorrectiveActions { get; set; }
        public string OtherObservationsOrOpportunitiesForImprovement { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
