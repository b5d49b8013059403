/*
 * MURMU is a flat view of one unit, with tenure held as strings, centroid coordinates and area
 * figures.
 */
namespace RenreVio.Common
{
    public class MURMU
    {
        public string Name { get; set; }

        public string TenureOwnerShip { get; set; }

        public string TenureManagement { get; set; }

        public decimal CentroidLatitude { get; set; }

        public decimal CentroidLongitude { get; set; }

        public string SLIMType { get; set; }

        public decimal PlantationArea { get; set; }

        public decimal ReplantedArea { get; set; }

        public decimal NaturalArea { get; set; }

        public decimal ConservationArea { get; set; }

        public decimal ProtectedArea { get; set; }

        public decimal NTFPArea { get; set; }

        public decimal TotalArea { get; set; }

        public decimal AnnuableCut { get; set; }

        public decimal EcosystemArea { get; set; }

        /// <summary>
        /// A single AreaUnit applies to every area value above, unlike the per-area unit strings in
        /// MU_RMU.
        /// </summary>
        public string AreaUnit { get; set; }
    }
}
