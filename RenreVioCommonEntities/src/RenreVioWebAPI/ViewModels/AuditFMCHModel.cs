/*
 * Carries one audit's id, start and end dates, license code, name, and language details to and
 * from the web API, including the audit's original language id next to the current one.
 */
using System;

namespace RenreVioWebAPI.ViewModels
{
    public class AuditFMCHModel
    {
       public string AuditId { get; set; }
       public DateTime AuditStartDate { get; set; } 
       public DateTime AuditEndDate { get; set; } 
       public string LicenseCode { get; set; }        
       public string FMCHName { get; set; }        
       public string LanguageCode { get; set; }       
       public string AuditOriginalLanguageId { get; set; }       
       public string LanguageId { get; set; } 
    }
}
