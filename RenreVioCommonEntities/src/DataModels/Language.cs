/*
 * Describes one language by id, display name and code for JSON exchange.
 */
using Newtonsoft.Json;

namespace RenreVio.Common.Entities.DataModels
{
    public class Language
    {
        /// <summary>
        /// The attribute makes LanguageID read and write as "LanguageId" in JSON.
        /// </summary>
        [JsonProperty(PropertyName = "LanguageId")]
        public string LanguageID { get; set; }
        public string LanguageName { get; set; }
        public string LanguageCode { get; set; }   
    }
}
