/*
 * Reports one audit's start date and its closed and bulk-upload flags by AuditId, matching the
 * same-named fields on ContentControl.
 */
using System;

namespace RenreVioWebAPI.ViewModels
{
    public class AuditStatusModel
    {
        public string AuditId { get; set; }
        public DateTime AuditStartDate { get; set; }
        public bool IsAuditClosed { get; set; }
        public bool IsGMLBulkUpload { get; set; }
        public bool IsMURMUBulkUpload { get; set; }
        public bool IsMainCommBulkUpload { get; set; }
    }
}
