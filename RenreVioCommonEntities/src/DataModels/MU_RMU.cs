/*
 * MU_RMU describes one named unit of a holder: tenure, centroid coordinates, a type value and a
 * set of area figures. Each area is paired with its own unit string.
 * Utilities.GetUniqueFieldByEntityName keys mirinia_mu_rmu by mirinia_mu_rmuname, so two units
 * with the same name collide.
 */
namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using RenreVio.Common.Entities.Enum;

    public class MU_RMU
    {

        public string mirinia_certificateHolderid { get; set; }

        public string MU_RMU_name { get; set; }

        // multil optionset
        public TenureOwnership TenureOwnership { get; set; }

        // multil optionset
        public TenureManagement TenureManagement { get; set; }

        /// <summary>
        /// The Name strings sit beside the enum values and are set separately from them, so the two
        /// can hold different things.
        /// </summary>
        public string TenureOwnershipName { get; set; }

        public string TenureManagementName { get; set; }

        /// <summary>
        /// The coordinates are decimals, and here longitude is declared before latitude, the
        /// opposite order to MURMU.
        /// </summary>
        public decimal CentroidLongitude { get; set; }

        public decimal CentroidLatitude { get; set; }

        public SLIMFType SLIMFType { get; set; }

        public string SLIMFTypeName { get; set; }

        public string ForestZone { get; set; }

        /// <summary>
        /// Each area value has its own unit string below. Utilities.GetAreaUnitDic gives factors
        /// for acre, mu and ha, with ha as 1. For example, 10 acre times 0.404686 gives 4.04686 ha.
        /// </summary>
        public decimal NaturalForestArea { get; set; }

        public decimal TotalProductionArea { get; set; }

        public decimal TotalNonProductionArea { get; set; }

        public decimal PlantationArea { get; set; }

        public decimal ReplantedForestArea { get; set; }

        public decimal NaturalRegeneratedForestArea { get; set; }

        public decimal ConservationArea { get; set; }

        public decimal StrictlyProtectedArea { get; set; }

        public decimal NTFPArea { get; set; }

        public decimal TotalAreaOfRUMRU { get; set; }

        public decimal AnnualAllowableCut { get; set; }

        public decimal AreaWithEcoSystemServicesClaim { get; set; }

        public string NaturalForestAreaUnit { get; set; }

        public string TotalProductionAreaUnit { get; set; }

        public string TotalNonProductionAreaUnit { get; set; }

        public string PlantationAreaUnit { get; set; }

        public string ReplantedForestAreaUnit { get; set; }

        public string NaturalRegeneratedForestAreaUnit { get; set; }

        public string ConservationAreaUnit { get; set; }

        public string StrictlyProtectedAreaUnit { get; set; }

        public string NTFPAreaUnit { get; set; }

        public string TotalAreaOfRUMRUUnit { get; set; }

        public string AnnualAllowableCutUnit { get; set; }

        public string AreaWithEcoSystemServicesClaimUnit { get; set; } 

        /// <summary>
        /// All group member names are held in one string, not in a list.
        /// </summary>
        public string GroupMemberNames { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
