/*
 * Gives, for each repeating section named as in FieldCountInRepeatingSections, the position of one
 * field; each index is below that section's count, so fsc_complaintsreceived is 2 of 7.
 */
namespace RenreVio.Common.Entities.Enum
{
    public enum UniqueFieldIndexInRepeatingSections
    {
        fsc_nonconformitiesraisedfromauditf = 4,
        fsc_auditfindings = 4,
        /// <summary>
        /// Most sections use index 0, so they share a value and converting 0 back gives only one
        /// name.
        /// </summary>
        fsc_audititenary = 0,
        fsc_complaintsreceived = 2,
        fsc_observations = 0,
        fsc_peerreview = 1,
        fsc_personnelauditteam = 0,
        fsc_pesticideusesincepreviousaudit = 0,
        fsc_stakeholdercomment = 1,
        fsc_maincommercialtimbernontimberspecies = 0,
        fsc_mu_rmu = 0,
        fsc_hcvlist = 0,
        fsc_groupmemberlist = 0,
        fsc_ntfp = 0,
        fsc_resultsofevaluationforesimpacts = 0,
        fsc_sponsorinformation = 0
    }
}
