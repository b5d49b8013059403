/*
 * StakeholderComment holds one stakeholder group's comment for an audit, together with the
 * notification and interview answers and the follow-up text.
 */
namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;

    /// <summary>
    /// One stakeholder comment, keyed in CRM by mirinia_stakeholdergroup, so each group appears
    /// once per audit.
    /// </summary>
    public class StakeholderComment
    {
        public string mirinia_auditid { get; set; }

        public StakeholderGroup StakeholderGroup { get; set; }

        public string StakeholderGroupName { get; set; }

        public string StakeholderAlias { get; set; }

        public string StakeholdersComment { get; set; }

        /// <summary>
        /// Each bool has a matching Text string further down. They are independent properties and
        /// can disagree unless the caller sets both.
        /// </summary>
        public bool NotifiedBeforeAudit { get; set; }

        public bool InterviewedDuringThisAuditpublic { get; set; }

        public string NotifiedBeforeAuditText { get; set; }

        public string InterviewedDuringThisAuditpublicText { get; set; }

        public string CBsFollowUp { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
