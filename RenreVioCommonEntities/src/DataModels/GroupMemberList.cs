namespace RenreVio.Common.Entities.DataModels
{
    using System;

    /// <summary>
    /// One group member, keyed in CRM by mirinia_groupmembername, so names must be unique within a
    /// holder.
    /// </summary>
    public class GroupMemberList
    {
        public string mirinia_certificateHolderid { get; set; }

        public string GroupMemberName { get; set; }

        public bool PublicContact { get; set; }

        /// <summary>
        /// Text form of PublicContact, used for display and export.
        /// </summary>
        public string PublicContactText { get; set; }

        public string Address { get; set; }

        public string Telephone { get; set; }

        public string Email { get; set; }

        public string SubCode { get; set; }

        public decimal ForestArea { get; set; }

        public string ForestAreaUnit { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
