/*
 * Carries the license code, language code and start date that identify one audit.
 */
using System;

namespace RenreVio.Common.Entities.DataModels
{
    public class FMCHAuditData
    {
        public string LicenseCode { get; set; }
        public string LanguageCode { get; set; }
        public DateTime AuditStartDate { get; set; }
    }
}
