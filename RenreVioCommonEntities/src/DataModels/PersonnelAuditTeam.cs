/*
 * PersonnelAuditTeam holds one auditor's role, person-days, education, expertise and experience,
 * linked to an audit by mirinia_auditid.
 */
namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;

    /// <summary>
    /// One auditor, keyed in CRM by mirinia_name, so two members with the same name collide.
    /// </summary>
    public class PersonnelAuditTeam
    {

        public string mirinia_auditid { get; set; }

        public string Name { get; set; }

        public Role Role { get; set; }

        public string RoleName { get; set; }

        /// <summary>
        /// The PersonDays enum and the PersonDaysValue decimal are separate properties, as is each
        /// enum and its Name string, so the caller must keep each pair consistent.
        /// </summary>
        public PersonDays PersonDays { get; set; }

        public decimal PersonDaysValue { get; set; }

        public Education Education { get; set; }

        public string EducationName { get; set; }

        public Expertise Expertise { get; set; }

        public string ExpertiseName { get; set; }

        public int FMExperienceInDays { get; set; }

        public string AuditorProfile { get; set; }

        public string AuditorUAN { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
