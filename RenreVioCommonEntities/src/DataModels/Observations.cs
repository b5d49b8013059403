using RenreVio.Common.Entities.Enum;
using System;

namespace RenreVio.Common.Entities.DataModels
{
    /// <summary>
    /// Records a free-text finding against one clause of an audit, with the clause's enum value and
    /// name kept side by side.
    /// </summary>
    public class Observations
    {
        public string fsc_auditid { get; set; }
        public ClauseNumber ClauseNumber { get; set; }
        public string ClauseNumberName { get; set; }
        public string Findings { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
