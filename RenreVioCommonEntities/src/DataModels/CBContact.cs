/*
 * CBContact carries one contact's name, ids, email and role as strings, plus three flags that are
 * independent of each other.
 */
namespace RenreVio.Common.Entities.DataModels
{
    public class CBContact
    {
        public string ContactName { get; set; }

        public string ContactId { get; set; }

        public string Email { get; set; }

        public string OrganisationId { get; set; }

        public string OrganisationName { get; set; }

        public string Role { get; set; }

        /// <summary>
        /// The three flags are separate bools, so one contact can have any mix of them.
        /// </summary>
        public bool IsTranslator { get; set; }

        public bool IsCB { get; set; }

        public bool IsUserManager { get; set; } 
    }
}
