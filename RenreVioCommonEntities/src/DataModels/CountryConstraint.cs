/*
 * Holds one country's reference data, with several code forms (Alpha2, Alpha3, Alpha4, ISO, UN),
 * regional groupings, a language, an integer SLIMF threshold and a decimal forest figure. North,
 * West, South and East are four decimal values, one for each compass direction.
 */
namespace RenreVio.Common.Entities.DataModels
{
    public class CountryConstraint
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string FSC_Country { get; set; }
        public string Alpha2 { get; set; }
        public string Alpha3 { get; set; }
        public string Alpha4 { get; set; }
        public string CountryNames { get; set; }
        public string Continent { get; set; }
        public string Eco_region { get; set; }
        public string FAO_country { get; set; }
        public decimal Forest_2015 { get; set; }
        public string FSC_Region { get; set; }
        public string FSC_zone { get; set; }
        public string ISO_Country { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Whole numbers only, so fractional thresholds cannot be stored.
        /// </summary>
        public int SLIMF_threshold { get; set; }
        public int UNCode { get; set; }
        public decimal North { get; set; }
        public decimal West { get; set; }
        public decimal South { get; set; }
        public decimal East { get; set; }
    }
}
