/*
 * Records one evaluation of ecosystem-services impacts. It is keyed by fsc_certificateHolderid
 * rather than by an audit id. Its four dates (evaluation, verification or validation, approval,
 * and validity end) all use DateFormatConverter with "dd MMMM yyyy". The evaluation type and the
 * claims list each pair an enum with a name string, while the management units are held only as
 * text.
 */
using RenreVio.Common.Entities.Enum;
using RenreVio.Common.Extensions;
using Newtonsoft.Json;
using System;

namespace RenreVio.Common.Entities.DataModels
{
    public class ResultsOfEvaluationForESImpacts
    {
        public string fsc_certificateHolderid { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime DateOfEvaluationOfDocument { get; set; }
        public EvaluationType EvaluationType { get; set; }
        public string EvaluationTypeName { get; set; }
        public EcosystemServicesClaimsList EcosystemServicesClaimsList { get; set; }
        public string EcosystemServicesClaimsListName { get; set; }
        public string ManagementUnitsCoveredName { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime DateOfVerificationOrValidationOfImpact { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime ApprovedOn { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime ValidUntil { get; set; }
        public string PlaceOfApproval { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
