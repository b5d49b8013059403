/*
 * GML is a flat row for one named entry, holding contact details, a sub-code and a forest area
 * with a single unit string.
 */
namespace RenreVio.Common
{
    public class GML
    {
        public string Name { get; set; }

        public bool PublicContact { get; set; }

        public string Address { get; set; }

        public string Email { get; set; }

        public string SubCode { get; set; }

        public decimal ForesetArea { get; set; }

        public string AreaUnit { get; set; }
    }
}
