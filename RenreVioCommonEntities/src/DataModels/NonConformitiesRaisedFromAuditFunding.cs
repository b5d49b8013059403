/*
 * Holds one non-conformity raised during an audit, linked by fsc_auditid. Its fields are those of
 * AuditFindings without UniqueFindingNo, IssueDate or CloseDate. Only DueDate goes through
 * DateFormatConverter with "dd MMMM yyyy", and each enum (grading, open or closed state, standard,
 * clause) is paired with a display-name string that must be set on its own.
 */
using RenreVio.Common.Entities.Enum;
using RenreVio.Common.Extensions;
using Newtonsoft.Json;
using System;

namespace RenreVio.Common.Entities.DataModels
{
    public class NonConformitiesRaisedFromAuditFunding
    {
        public string fsc_auditid { get; set; }
        public int FindingNo { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime DueDate { get; set; }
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
