/*
 * CertificationBody is a flat record of a body's name, website, postal address and contact
 * details, all held as strings.
 */
namespace RenreVio.Common.Entities.DataModels
{
    public class CertificationBody
    {
        public string CertificationBodyName { get; set; }

        public string Website { get; set; }

        /// <summary>
        /// PrimaryContactID is a string id, kept apart from the free-text ContactPerson and Email
        /// below.
        /// </summary>
        public string PrimaryContactID { get; set; }

        public string Street { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public string ContactPerson { get; set; }

        public string Email { get; set; }

        public string Telephone { get; set; }
    }
}
