/*
 * Records one peer review of an audit: reviewer, expertise, comment, and a review date serialized
 * with DateFormatConverter as "dd MMMM yyyy".
 */
using RenreVio.Common.Extensions;
using Newtonsoft.Json;
using System;

namespace RenreVio.Common.Entities.DataModels
{
    public class PeerReview
    {
        public string fsc_auditid { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime ReviewDate { get; set; }
        public string PeerReviewer { get; set; }
        public string PeerReviewerExpertise { get; set; }
        public string PeerReviewerComment { get; set; }
        public DateTime Timestamp { get; set; }


    }
}
