/*
 * Gives the number of fields in each repeating section, keyed by section name;
 * UniqueFieldIndexInRepeatingSections uses the same member names.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum FieldCountInRepeatingSections
    {
        /// <summary>
        /// Members can share a value, as these two do at 9, so converting 9 back to a name returns
        /// only one of them.
        /// </summary>
        fsc_nonconformitiesraisedfromauditf = 9,
        fsc_auditfindings = 9,
        fsc_audititenary = 17,
        fsc_complaintsreceived = 7,
        fsc_observations = 3,
        fsc_peerreview = 4,
        fsc_personnelauditteam = 6,
        fsc_pesticideusesincepreviousaudit = 8,
        fsc_stakeholdercomment = 6,
        fsc_maincommercialtimbernontimberspecies = 12,
        fsc_mu_rmu = 24,
        fsc_hcvlist = 5,
        fsc_groupmemberlist = 7,
        fsc_ntfp = 5,
        fsc_resultsofevaluationforesimpacts = 8,
        fsc_sponsorinformation = 33
    }
}
