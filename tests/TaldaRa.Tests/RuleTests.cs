using System;
using System.Collections.Generic;
using System.IO;
using FSCVSTOAuditDocument;
using Newtonsoft.Json;
using RenreVio.Common.Entities.Enum;
using TaldaRa.Service;
using Xunit;
using ContentControlModel = RenreVio.Common.Entities.DataModels.ContentControl;
using M = TaldaRa.Resouce.ValidationMessages;

namespace TaldaRa.Tests
{
    /// <summary>
    /// The field rules (FMAuditAddInService.Validate, the UtilityHelper validators) and the common
    /// utilities, without a document.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Rows by branch; expected is a ValidationMessages name ("" passes), formatted with the
        /// default maximum 9000000. The server's rules plus two listed IDs it lacks.
        /// </summary>
        [Theory]
        [InlineData("4055997133", "rsiDateOfEvaluation", "31/31/2026", 0, nameof(M.InvalidDateFormat))]
        [InlineData("4055997133", "rsiDateOfEvaluation", "15 January 2026", 0, "")]
        [InlineData("2798014571", "TotalAreaUnderEvaluation", "twelve", 0, nameof(M.InvalidFloatingPointNumber))]
        [InlineData("2798014571", "TotalAreaUnderEvaluation", "9000000.5", 0, nameof(M.FloatingPointNumberExceedsMaximum))]
        [InlineData("2105987297", "fmgTotalGroupMembers", "12.5", 0, nameof(M.InvalidWholeNumber))]
        [InlineData("198130260", "CHTelephone", "call me", 0, nameof(M.InvalidPhoneNumber))]
        [InlineData("3022037866", "PortalAdministratorPhone", "call me", 0, "")]
        [InlineData("380994439", "Mining", "", 0, "")]
        [InlineData("3503528592", "ChangeOfScope", "", 0, "")]
        [InlineData("193013780", "CHName", " ", 0, nameof(M.MandatoryField))]
        [InlineData("3657931887", "CHEmail", "office@northwood", 0, nameof(M.EmailFormatInvalid))]
        [InlineData("2638977372", "SponsorEmail", "not mail", 0, nameof(M.EmailFormatInvalid))]
        [InlineData("2638977372", "SponsorEmail", "", 0, "")]
        [InlineData("2315830417", "CHWebsite", "not a site", 0, nameof(M.InvalidURL))]
        [InlineData("1864623428", "CHFormerCertificateCode", "", 0, "")]
        [InlineData("1692763292", "mainCommTradeName", "", 0, "")]
        [InlineData("1692763292", "mainCommSpecies", "", 0, nameof(M.MandatoryField))]
        [InlineData("3825907693", "OverlappingCertifiedArea", "", (int)FMCertificateType.SingleSmallFMU, "")]
        [InlineData("3825907693", "OverlappingCertifiedArea", "", (int)FMCertificateType.SingleFMU, nameof(M.MandatoryField))]
        [InlineData("3825907693", "OverlappingCertifiedArea", "n/a", (int)FMCertificateType.GroupOfSLIMF, nameof(M.InvalidFloatingPointNumber))]
        [InlineData("4000000001", "NoRule", "", 0, "")]
        public void Validate_AppliesTheRuleOfTheDataTypeAndTheExemptions(string id, string tag, string value, int fmType, string expected)
        {
            // The file is read again for every row, so each case starts from the file's rules and
            // the two additions below never pile up across rows.
            var rules = JsonConvert.DeserializeObject<List<ContentControlModel>>(File.ReadAllText(Path.Combine(Session.Root, "stubs/WebApi/data/rules.json")));
            // The rows for these two IDs expect a bad address to fail for SponsorEmail although
            // its DataType is Text, and "call me" to pass for PortalAdministratorPhone although
            // CHTelephone fails on it, so the outcome here doesn't follow from DataType alone.
            rules.Add(new ContentControlModel { ContentControlID = "2638977372", ContentControlTag = "SponsorEmail", DataType = "Text" });
            rules.Add(new ContentControlModel { ContentControlID = "3022037866", ContentControlTag = "PortalAdministratorPhone", DataType = "Phone" });
            // This is a static list shared with every session, so whatever rules a test leaves in
            // it stay there until the next test replaces them.
            ThisAddIn.lstContentControlModelInCRM = rules;

            // An empty expected name means the field passes and Validate must return string.Empty.
            // Otherwise the resource text is formatted with 9000000; in the "9000000.5" row the
            // value is 0.5 over that maximum. Messages with no placeholder come out of
            // string.Format unchanged.
            string message = expected.Length == 0 ? string.Empty : string.Format(M.ResourceManager.GetString(expected), 9000000);
            Assert.Equal(message, FMAuditAddInService.Validate(id, tag, value, fmType));
        }

        /// <summary>
        /// The rows sit on the validators' edges. With a maximum of 100, "-1e2" (-100) passes and
        /// "100.01" fails by 0.01. With a length of 4, "abcd" passes and "abcde" fails. An empty
        /// date passes, while 29 February 2026 fails because 2026 is not a leap year.
        /// </summary>
        [Theory]
        [InlineData("date", "29 February 2026", false)]
        [InlineData("date", "", true)]
        [InlineData("decimal", "12,5", true)]
        [InlineData("decimal", "-1e2", true)]
        [InlineData("decimal", "100.01", false)]
        [InlineData("decimal", "1.2.3", false)]
        [InlineData("whole", "+7", true)]
        [InlineData("whole", "7.0", false)]
        [InlineData("phone", "+44 (0)20 7946-0958", true)]
        [InlineData("phone", "1234", false)]
        [InlineData("phone", "1234567890123456", false)]
        [InlineData("phone", "12-34x56", false)]
        [InlineData("email", "a@b.co; c.d@e.org", true)]
        [InlineData("email", "a@b.co, c@d", false)]
        [InlineData("url", "www.example.org/x", true)]
        [InlineData("url", "ftp://example.org", false)]
        [InlineData("url", "http://localhost", false)]
        [InlineData("length", "abcd", true)]
        [InlineData("length", "abcde", false)]
        [InlineData("required", "  ", false)]
        [InlineData("required", "abcde", false)]
        public void Validators_PassOnlyWellFormedValues(string check, string value, bool valid)
        {
            string message;
            // Each validator returns a message string that is empty when the value is valid; the
            // default branch serves the "required" rows, which fail on both whitespace-only and
            // too-long input.
            switch (check)
            {
                case "date": message = UtilityHelper.IsValidDate(value); break;
                case "decimal": message = UtilityHelper.IsValidFloatingPointNumber(value, 100); break;
                case "whole": message = UtilityHelper.IsValidWholeNumber(value); break;
                case "phone": message = UtilityHelper.IsValidPhone(value); break;
                case "email": message = UtilityHelper.IsValidEmail(value); break;
                case "url": message = UtilityHelper.IsValidURL(value); break;
                case "length": message = UtilityHelper.IsExceedsMaximumLength(value, 4); break;
                default: message = UtilityHelper.IsEmptyOrExceedsLength(value, 4); break;
            }

            // Only whether the message is empty is checked, not its wording.
            Assert.Equal(valid, message.Length == 0);
        }

        [Fact]
        public void GetValueOf_RefusesAnUnknownTypeAndTextThatNamesNoMember()
        {
            // GetValueOf takes the enum type as a name string, so the assembly-qualified name is
            // passed. WorkflowTests reads "GroupCertificate" as 3 with this type, so the
            // lower-case spelling below shows that member names must match case exactly.
            string type = typeof(FMCertificateType).AssemblyQualifiedName;
            Assert.Throws<ArgumentException>(() => RenreVio.Common.Utilities.GetValueOf("RenreVio.Common.Entities.Enum.NoSuchType", "None"));
            Assert.Throws<ArgumentException>(() => RenreVio.Common.Utilities.GetValueOf(type, "groupcertificate"));
        }

        [Theory]
        [InlineData("mirinia_observations", "mirinia_clausenumber")]
        [InlineData("mirinia_nonconformitiesraisedfromauditf", "mirinia_clausenumber")]
        [InlineData("mirinia_audit", "")]
        [InlineData(null, "")]
        public void GetUniqueFieldByEntityName_MapsEntitiesToTheirKeyField(string entity, string field)
        {
            // Clause-based entities map to mirinia_clausenumber, while mirinia_audit and null both
            // give an empty string rather than an exception.
            Assert.Equal(field, RenreVio.Common.Utilities.GetUniqueFieldByEntityName(entity));
        }
    }
}
