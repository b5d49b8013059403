/*
 * Audit holds one audit report as a flat set of properties: integer ids, enum-typed choices from
 * RenreVio.Common.Entities.Enum, free-text answers, counts, decimal amounts and dates. Rows in the
 * other audit models, such as PersonnelAuditTeam and StakeholderComment, point back to an audit
 * through their mirinia_auditid strings. Utilities.AuditRelatedEntities lists mirinia_audit beside
 * those entities. The class has no behaviour of its own; Json.NET fills or writes it, and each
 * date marked with DateFormatConverter uses the pattern dd MMMM yyyy.
 */
namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;
    using RenreVio.Common.Extensions;
    using Newtonsoft.Json;

    public class Audit
    {

        /// <summary>
        /// The audit id is a string, while OrganizationID and the two language ids are ints.
        /// </summary>
        public string mirinia_auditID { get; set; }

        public int OrganizationID { get; set; }

        public int OriginalAuditLanguageID { get; set; }

        public int LanguageID { get; set; }

        public AuditType AuditType { get; set; }

        /// <summary>
        /// The converter gets "dd MMMM yyyy" as its argument, which means a two-digit day, the full
        /// month name and a four-digit year. A non-nullable DateTime that the JSON leaves out keeps
        /// DateTime.MinValue.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime DateOfReport { get; set; }

        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime AuditStartDate { get; set; }

        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime AuditFinishDate { get; set; }

        /// <summary>
        /// The two reminder dates are nullable, so a reminder that was never sent can stay null
        /// instead of taking DateTime.MinValue like the non-nullable dates.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime? FirstEmailReminderDate { get; set; }

        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime? SecondEmailReminderDate { get; set; }

        public int TotalPersonDays { get; set; }

        public string DifficultiesIdentifiedDuringEvaluation { get; set; }

        public string ConditionsForCertificationDecision { get; set; }

        public string AuditorRecommendationCH { get; set; }

        public CertificationDecision CertificationDecision { get; set; }

        public string DecisionDetail { get; set; }

        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime DecisionDate { get; set; }

        public string DecisionMakingEntity { get; set; }

        public bool ChangeOfScopeSincePreviousAudit { get; set; }

        public string ChangeOfScopeSincePreviousAuditDescription { get; set; }

        public StandardUsedForEvaluation StandardUsedForEvaluation { get; set; }

        public ReferenceToStandardUsed ReferenceToStandardUsed { get; set; }

        public string HttpLinkToSstandardUsed { get; set; }

        public string AdaptationProcessOfCBInterimStandard { get; set; }

        public SamplingSystemEmployedForAudit SamplingSystemEmployedForAudit { get; set; }

        public string RationaleForSelectionOfMUMembers { get; set; }

        public DocumentReviewedDuringThisAudit DocumentReviewedDuringThisAudit { get; set; }

        public string AdditionalTechniquesEmployedForEvaluation { get; set; }

        public int NumberOfAccidentsSincePreviousAudit { get; set; }

        /// <summary>
        /// Wage, salary and compensation amounts are decimals, and this class has no currency field
        /// for them.
        /// </summary>
        public decimal AverageWageForMaleWorkers { get; set; }

        public decimal AverageWageForFemaleWorkers { get; set; }

        public int TotalLocalEmploymentSincPreviousAudit { get; set; }

        public decimal IndirectSurchargeForCertSincePrevAudit { get; set; }

        public int NumberOfStakeholdersAffectedFromOperationsSincePreviousAuditPerYear { get; set; }

        public decimal SalaryOfMaleManagerialStaff { get; set; }

        public decimal SalaryOfFemaleManagerialStaff { get; set; }

        public decimal CompensationProvidedToLocalCommunities { get; set; }

        public decimal PercentageOfTreesRetainedInClearcutsOrHar { get; set; }

        public string DocumentNameAndDateReviewedDuringThisAudit { get; set; }

        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime FirstStakeholderConsultDateForThisAudit { get; set; }

        public MeansOfEngagement MeansOfEngagement { get; set; }

        public EngagedStakeHolderGroups EngagedStakeholderGroups { get; set; }

        /// <summary>
        /// Timestamp has no DateFormatConverter, so Json.NET's default date handling applies to it.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}
