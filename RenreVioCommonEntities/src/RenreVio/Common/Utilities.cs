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
        // the number of fields for each repearted sections
        // [sections] = number of fields;
        public static List<int> RepeatedSections = new List<int>
        {
            5, // maincommercial timber and non timber species
            4, // NTFP
            11, // hcf list
            8, // grpmemberlist
            9, // Evaluation for ES impacts
            22, // audit teinerary
            20, // audit findings 
            16 // non-conformist
        };

        // common fields of a section which needs prepopulation data
        // [prepulated section] = [IDs section that it depends on]
        public static List<string> PrePopulateSections = new List<string>
        {
            ((int)SectionsEnum.CH).ToString("D"), // dependecy:  {Certificate holder}
            ((int)SectionsEnum.CB).ToString("D"), // Audit Prepopulate the data     
            ((int)SectionsEnum.MAINCOMM).ToString("D"), // dependecy:  {Certificate holder},
            ((int)SectionsEnum.NTFP).ToString("D"),  // dependecy:  {Certificate holder}
            ((int)SectionsEnum.HCV).ToString("D"),   // dependecy:  {Certificate holder}
            ((int)SectionsEnum.GML).ToString("D"),   // dependecy:  {Certificate holder}
            ((int)SectionsEnum.EVADATES).ToString("D"),// dependecy:  {Personnel Audit Team}
            ((int)SectionsEnum.AUDTIFINDINGS).ToString("D"), // dependecy:  {Finding Classification,Finding Clause Number}
            ((int)SectionsEnum.NONCONFIRMITY).ToString("D"), // Non-Confirmity and Audit Finding
            ((int)SectionsEnum.FME).ToString("D"),//|ForestManagementEnterprise(dependency)
            ((int)SectionsEnum.FMG).ToString("D"),//|ForestManagmentGroup(dependency)
            ((int)SectionsEnum.SUMMARYFOREST).ToString("D"), // 9 Summary of forest  management {depencency = Personnel Audit Team
            ((int)SectionsEnum.MURMU).ToString("D") // 6 T MURMU {depencency = Personnel Audit Team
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
                { "acre", (decimal)0.404686 },
                { "mu", (decimal)0.066667 },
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
                { "ft3", (decimal)0.0283168 },
                { "cord", (decimal)3.62456 },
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
