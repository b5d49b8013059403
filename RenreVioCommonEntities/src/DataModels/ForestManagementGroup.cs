/*
 * ForestManagementGroup describes the group set-up for one holder: member counts, sampling figures
 * and the split of responsibilities. Each multi-choice answer is stored both as an enum value and
 * as a list of names.
 */
namespace RenreVio.Common.Entities.DataModels
{
    using System;
    using System.Collections.Generic;
    using RenreVio.Common.Entities.Enum;

    public class ForestManagementGroup
    {
        /// <summary>
        /// Utilities.GetUniqueFieldByEntityName uses mirinia_certificateholderid as the key of
        /// mirinia_forestmanagementgroup, so each holder has one group record.
        /// </summary>
        public string mirinia_certificateHolderid { get; set; }

        public int TotalNumberOfGroupMembers { get; set; }

        // optionset 
        public string IsMorethanOneCountry { get; set; }

        public int MaximumAnnualIncreaseOfGroupMembers { get; set; }

        public int AnnualSampledMembers { get; set; }

        public SamplingSystemImplementedByTheGroupEntity SamplingSystemImplementedByTheGroupEntity { get; set; }

        /// <summary>
        /// Each name list and its enum are separate properties, so changing one does not update the
        /// other.
        /// </summary>
        public List<string> SamplingSystemImplementedByTheGroupEntityName { get; set; }

        public string SamplingSystemByOtherSpecific { get; set; }

        public string DescriptionOfSamplingSystemEmployedToSelectMUs { get; set; }

        public ResponsibilitiesForImplementationOfApplicableStandardGroupEntity
            ResponsibilitiesForImplementationOfApplicableStandardGroupEntity
        { get; set; }

        public List<string> ResponsibilitiesForImplementationOfApplicableStandardGroupEntityName
        { get; set; }

        public ResponsibilitiesForImplementationApplicableStandardByGroupMember
            ResponsibilitiesForImplementationApplicableStandardByGroupMember
        { get; set; }

        public List<string> ResponsibilitiesForImplementationApplicableStandardByGroupMemberName
        { get; set; }

        public string ResponsibilitiesIncludingEcosystemServices { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
