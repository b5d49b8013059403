namespace RenreVio.Common
{
    using System;
    using System.Collections.Generic;
    using RenreVio.Common.Entities.Enum;

    /// <summary>
    /// Class containing Operational constants
    /// </summary>
    public class Utilities
    {
        // the sections that repeat, by their section heading id
        public static List<int> RepeatedSections = new List<int>
        {
            (int)SectionsEnum.NTFP,
            (int)SectionsEnum.MAINCOMM,
            (int)SectionsEnum.GML,
            (int)SectionsEnum.MURMU,
            (int)SectionsEnum.HCV,
            (int)SectionsEnum.AUDTIFINDINGS,
            (int)SectionsEnum.NONCONFIRMITY,
            (int)SectionsEnum.AUDTIITENARY
        };

        // common fields of a section which needs prepopulation data
        // [prepulated section] = [IDs section that it depends on]
        public static List<string> PrePopulateSections = new List<string>
        {
            SectionsEnum.CH.ToString("D"), // dependecy:  {Certificate holder}
            SectionsEnum.CB.ToString("D"), // Audit Prepopulate the data     
            SectionsEnum.MAINCOMM.ToString("D"), // dependecy:  {Certificate holder},
            SectionsEnum.NTFP.ToString("D"),  // dependecy:  {Certificate holder}
            SectionsEnum.HCV.ToString("D"),   // dependecy:  {Certificate holder}
            SectionsEnum.GML.ToString("D"),   // dependecy:  {Certificate holder}
            SectionsEnum.EVADATES.ToString("D"),// dependecy:  {Personnel Audit Team}
            SectionsEnum.AUDTIFINDINGS.ToString("D"), // dependecy:  {Finding Classification,Finding Clause Number}
            SectionsEnum.NONCONFIRMITY.ToString("D"), // Non-Confirmity and Audit Finding
            SectionsEnum.FME.ToString("D"),//|ForestManagementEnterprise(dependency)
            SectionsEnum.FMG.ToString("D"),//|ForestManagmentGroup(dependency)
            SectionsEnum.SUMMARYFOREST.ToString("D"), // Summary of forest  management {depencency = Personnel Audit Team
            SectionsEnum.MURMU.ToString("D") // MURMU {depencency = Personnel Audit Team
        };

        /// <summary>
        /// Disabled when creating an entity record in CRM
        /// </summary>
        public static List<string> FMCRelatedEntityNames = new List<string>
        {
            "mirinia_certificateholder",
            "mirinia_maincommercialtimbernontimberspecies",
            "mirinia_mu_rmu",
            "mirinia_hcvlist",
            "mirinia_forestmanagementgroup",
            "mirinia_groupmemberlist",
            "mirinia_resultsofevaluationforesimpacts",
            "mirinia_ntfp",
            "mirinia_sponsorinformation"
        };

        /// <summary>
        /// Audit-level CRM entities; each name also has a unique-field mapping in
        /// GetUniqueFieldByEntityName.
        /// </summary>
        public static List<string> AuditRelatedEntities = new List<string>
        {
            "mirinia_pesticideusesincepreviousaudit",
            "mirinia_stakeholdercomment",
            "mirinia_nonconformitiesraisedfromauditf",
            "mirinia_audititenary",
            "mirinia_auditextension",
            "mirinia_personnelauditteam",
            "mirinia_audit",
            "mirinia_auditfindings",
            "mirinia_complaintsreceived",
            "mirinia_observations",
            "mirinia_peerreview"
        };

        // for Forest management certificate Holder entity, 
        // which fields(in addtion to pre-populated fields) should be ignored for uploading to CRM
        public static List<string> IgnoreFieldstoUpload = new List<string>
        {
            "mirinia_certificateholdername",
            "mirinia_addressline1",
            "mirinia_addresscity",
            "mirinia_addressstateorprovince",
            "mirinia_country",
            "mirinia_localcountryname",
            "mirinia_certificatecode",
            "mirinia_addresspostalcode",
            "mirinia_contactperson",
            "mirinia_email",
            "mirinia_formercertificatecode",
            "mirinia_website",
            "mirinia_telephone",
            "mirinia_certificationdate"
        };

        /// <summary>
        /// Attribute names skipped when translating; names, addresses and codes keep their original
        /// text.
        /// </summary>
        public static List<string> IgnoreAttributesForTranslate = new List<string>
        {
            "mirinia_certificateholdername",
            "mirinia_addressline1",
            "mirinia_addresscity",
            "mirinia_addressstateorprovince",
            "mirinia_country",
            "mirinia_localcountryname",
            "mirinia_certificatecode",
            "mirinia_addresspostalcode",
            "mirinia_fsclicensecode",
            "mirinia_contactperson",
            "mirinia_email",
            "mirinia_website",
            "mirinia_telephone",
            "mirinia_mu_rmuname",
            "mirinia_groupmembername"
        };

        // Datetime format of text area uploaded from backend
        public static string DateTimeCharacters = "月,年,日";

        /// <summary>
        /// Gets the dictionary for area unit.
        /// </summary>
        /// <returns>Area unit dictionary.</returns>
        public static Dictionary<string, decimal> GetAreaUnitDic()
        {
            // Factors convert to hectares, e.g. 10 acre * 0.404686 = 4.04686 ha. A new dictionary
            // is built on each call, so callers may change it without affecting others. Keys are
            // case-sensitive, so "Ha" is not found.
            return new Dictionary<string, decimal>
            {
                { "acre", 0.404686m },
                { "mu", 0.066667m },
                {   "ha", 1 }
            };
        }

        /// <summary>
        /// Gets the dictionary for volume unit.
        /// </summary>
        /// <returns>Volume unit dictionary.</returns>
        public static Dictionary<string, decimal> GetVolumeUnitDic()
        {
            // Factors convert to cubic metres, e.g. 100 ft3 * 0.0283168 = 2.83168 m3. Keys are
            // case-sensitive and a fresh copy is returned on each call.
            return new Dictionary<string, decimal>
            {
                { "ft3", 0.0283168m },
                { "cord", 3.62456m },
                { "m3", 1 }
            };
        }

        /// <summary>
        /// set the unique field for each entity
        /// </summary>
        /// <param name="strEntityName">Entity name</param>
        /// <returns>primary filed name</returns>
        public static string GetUniqueFieldByEntityName(string strEntityName)
        {
            // Stays empty for any entity name not listed below, including null, so callers must
            // handle "".
            string uniqueFieldName = string.Empty;

            switch (strEntityName)
            {
                // This entity and mirinia_observations both use the clause number as their key.
                case "mirinia_nonconformitiesraisedfromauditf":
                    uniqueFieldName = "mirinia_clausenumber";
                    break;
                case "mirinia_auditfindings":
                    uniqueFieldName = "mirinia_uniquefindingnumber";
                    break;
                case "mirinia_audititenary":
                    uniqueFieldName = "mirinia_auditdate";
                    break;
                case "mirinia_complaintsreceived":
                    uniqueFieldName = "mirinia_complainant";
                    break;
                case "mirinia_observations":
                    uniqueFieldName = "mirinia_clausenumber";
                    break;
                case "mirinia_peerreview":
                    uniqueFieldName = "mirinia_peerreviewer";
                    break;
                case "mirinia_personnelauditteam":
                    uniqueFieldName = "mirinia_name";
                    break;
                case "mirinia_pesticideusesincepreviousaudit":
                    uniqueFieldName = "mirinia_activeingredient";
                    break;
                case "mirinia_stakeholdercomment":
                    uniqueFieldName = "mirinia_stakeholdergroup";
                    break;
                case "mirinia_maincommercialtimbernontimberspecies":
                    uniqueFieldName = "mirinia_fmspeciesid";
                    break;
                case "mirinia_mu_rmu":
                    uniqueFieldName = "mirinia_mu_rmuname";
                    break;
                case "mirinia_hcvlist":
                    uniqueFieldName = "mirinia_mainhcvattribute";
                    break;
                case "mirinia_forestmanagementgroup":
                    uniqueFieldName = "mirinia_certificateholderid";
                    break;
                case "mirinia_groupmemberlist":
                    uniqueFieldName = "mirinia_groupmembername";
                    break;
                case "mirinia_ntfp":
                    uniqueFieldName = "mirinia_productcodeofntfp";
                    break;
                case "mirinia_resultsofevaluationforesimpacts":
                    uniqueFieldName = "mirinia_ecosystemservicesclaimslist";
                    break;
                case "mirinia_sponsorinformation":
                    uniqueFieldName = "mirinia_nameofthesponsor";
                    break;
            }

            return uniqueFieldName;
        }

        /// <summary>
        /// convert text to enum option value
        /// </summary>
        /// <param name="enumName"> enum name</param>
        /// <param name="enumConst">enum text</param>
        /// <returns>return int value</returns>
        public static int GetValueOf(string enumName, string enumConst)
        {
            // Type.GetType needs an assembly-qualified name unless the enum lives in the calling
            // assembly or the core library.
            Type type = Type.GetType(enumName);

            if (type == null)
            {
                // A missing type is reported here as an ArgumentException rather than as a null
                // return.
                throw new ArgumentException("Specified enum type could not be found", "enumName");
            }

            // Enum.Parse is case-sensitive and throws for text that names no member.
            // Comma-separated names are OR-ed, e.g. "A, B" gives the combined flag value.
            return Convert.ToInt32(Enum.Parse(type, enumConst));
        }
    }
}
