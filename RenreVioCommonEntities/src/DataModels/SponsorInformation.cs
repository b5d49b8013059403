/*
 * Holds one sponsor of a certificate holder, with contact and address details, five ES enum
 * fields, a free-text description of the management units, and sponsorship start and end dates
 * serialized as "dd MMMM yyyy". Each ES enum has a list of name strings that can hold several
 * entries for one enum value.
 */
using RenreVio.Common.Entities.Enum;
using RenreVio.Common.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RenreVio.Common.Entities.DataModels
{
    public class SponsorInformation
    {
        public string fsc_certificateHolderid { get; set; }
        public string NameOfTheSponsor { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressCity { get; set; }
        public string PostalCode { get; set; }
        public string StateOrProvince { get; set; }
        public string Country { get; set; }
        public string ContactPerson { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public ES1 ES1 { get; set; }
        /// <summary>
        /// None of the ESnNames lists is initialized here, so each stays null until it is assigned
        /// or filled by deserialization.
        /// </summary>
        public List<string> ES1Names { get; set; }
        public ES2 ES2 { get; set; }
        public List<string> ES2Names { get; set; }
        public ES3 ES3 { get; set; }
        public List<string> ES3Names { get; set; }
        public ES4 ES4 { get; set; }
        public List<string> ES4Names { get; set; }
        public ES5 ES5 { get; set; }
        public List<string> ES5Names { get; set; }
        public string NameManagementUnits { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime StartOfSponsorship { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "dd MMMM yyyy")]
        public DateTime EndOfSponsorship { get; set; }
        public string AdditionalComments { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
