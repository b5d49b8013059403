/*
 * Drives the add-in through Session.Run, which takes the steps for one session and, optionally, a
 * second action that edits the JSON document before it is opened. Steps click pane buttons by name
 * and then check the shown messages, content control values, protection state and the add-in's
 * static lists lstContentControlModelInDocument and lstDeletedEntities. Later steps depend on
 * earlier ones: fetch comes before validate, validate before upload, and upload before errata.
 * Block and Control are helpers for breaking the server store and finding a control in the JSON.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FSCVSTOAuditDocument;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json.Linq;
using Xunit;
using M = TaldaRa.Resouce.ValidationMessages;

namespace TaldaRa.Tests
{
    /// <summary>
    /// The rules behind the pane's buttons that work on the document, run through the buttons.
    /// </summary>
    public class DocumentRuleTests
    {
        /// <summary>
        /// Formatted with the current culture's month names, in the same form that validation
        /// writes into the date-of-report control.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("dd MMMM yyyy");

        [Fact]
        public void Fetch_IsRefusedWithoutAnAuditReadOnlyDeclinedAndWhenAlreadyDone()
        {
            Session.Run(s =>
            {
                s.Click("btnFeedDataFromAPI");     // nothing listed
                // Filling the dropdown is not enough: the next click is still refused because the
                // placeholder entry is selected.
                s.ListAudits("CB-1001");
                s.Click("btnFeedDataFromAPI");     // the placeholder is chosen
                s.Choose(Session.EnAudit);
                s.Doc.Protect(WdProtectionType.wdAllowOnlyReading, false, Session.Password);
                s.Click("btnFeedDataFromAPI");
                s.Doc.Unprotect(Session.Password);
                s.Answer = DialogResult.No;
                s.Click("btnFeedDataFromAPI");
                // The four refusals come in order: the two dropdown refusals, then read-only
                // protection, then the confirmation answered No, so no fetch has run yet.
                Assert.Equal(new[] { M.SelectAuditFromDropdown, M.SelectAuditFromDropdown, M.DocumentIsReadOnly, M.AreYouSureYouWanToFetchData }, s.Messages);
                // The tag and the empty value show that declining the confirmation left the
                // document untouched.
                Assert.Equal("Audit UID", s.Cc("1423383371").Tag);
                Assert.Equal(string.Empty, s.Value("193013780"));

                s.Answer = DialogResult.Yes;
                // Answering Yes lets this fetch run; the repeated click is refused with
                // FetchDataAlreadyDone.
                s.Click("btnFeedDataFromAPI");
                s.Click("btnFeedDataFromAPI");
                Assert.Equal(M.FetchDataAlreadyDone, s.Messages.Last());
            });
        }

        /// <summary>
        /// The FR audit (2 species rows, 1 MU/RMU row, group certificate, no ecosystem services)
        /// into a revisions-only document with 1 species item and 3 MU/RMU items.
        /// </summary>
        [Fact]
        public void Fetch_GrowsAndShrinksRepeatingSectionsUnderRevisionsOnlyWithoutRevisions()
        {
            Session.Run(
                s =>
                {
                    s.Fetch(Session.FrAudit);
                    Assert.Equal(M.DataFetchedSuccessfully, s.Messages.Last());
                    // The species section grows from 1 item to 2, and the MU/RMU section shrinks
                    // from 3 items to 1.
                    Assert.Equal(new[] { "Picea abies", "Pinus sylvestris" }, s.Tagged("mainCommSpecies").Select(Session.Value));
                    Assert.Equal(new[] { "2000", "600" }, s.Tagged("mainCommSoldWithFSCClaim").Select(Session.Value));
                    Assert.Equal(new[] { "Bloc Nord" }, s.Tagged("MURMUName").Select(Session.Value));
                    // After resizing, the model list holds one entry per content control in the
                    // document.
                    Assert.Equal(s.Doc.Content.ContentControls.Count, ThisAddIn.lstContentControlModelInDocument.Count);
                    Assert.Equal("mirinia_maincommercialtimbernontimberspecies", ThisAddIn.lstContentControlModelInDocument.Last(m => m.ContentControlTag == "mainCommSpecies").EntityName);
                    // Items removed by the fetch are not recorded as deleted entities.
                    Assert.Empty(ThisAddIn.lstDeletedEntities);
                    // Revisions-only protection is back, and the fetch's edits left no revisions.
                    Assert.Equal(WdProtectionType.wdAllowOnlyRevisions, s.Doc.ProtectionType);
                    Assert.Equal(0, s.Doc.Revisions.Count);
                    // Word reports Font.Hidden as 0 for shown and -1 for true, so one control is
                    // visible and the other hidden.
                    Assert.Equal(0, s.Cc("2105987297").Range.Font.Hidden);
                    Assert.Equal(-1, s.Cc("4055997133").Range.Font.Hidden);
                },
                doc =>
                {
                    doc["ProtectionType"] = "wdAllowOnlyRevisions";
                    doc["Password"] = Session.Password;
                    ((JArray)Control(doc, "MainCommRepeatingSection")["Items"]).RemoveAt(1);
                    var murmu = (JArray)Control(doc, "MuRmuRepeatingSection")["Items"];
                    murmu.Add(murmu[0].DeepClone());
                    murmu.Add(murmu[0].DeepClone());
                });
        }

        [Fact]
        public void Fetch_WithAnAreaUnitOfZeroLeavesTheAreasAndConvertsTheRest()
        {
            Session.Run(
                s =>
                {
                    // ConverterArea is set to "0" by the edit below before the document opens.
                    s.Fetch();
                    Assert.Equal(M.DataFetchedSuccessfully, s.Messages.Last());
                    Assert.Equal("617.5", s.Value("2798014571"));
                    // Values are compared as exact text, so "500.0" keeps its decimal place and
                    // "1000" has none.
                    Assert.Equal("500.0", Session.Value(s.Tagged("MuRmuTotalArea")[0]));
                    Assert.Equal("1000", Session.Value(s.Tagged("MuRmuAAC")[0]));
                    Assert.Equal("24.9385", Session.Value(s.Tagged("CentroidLongitude")[0]));
                },
                doc => Control(doc, "ConverterArea")["Text"] = "0");
        }

        /// <summary>
        /// A template without the licence code control: the fill fails after the tag is written.
        /// </summary>
        [Fact]
        public void Fetch_ThatFailsPutsBackRevisionsOnlyAndTracking()
        {
            Session.Run(
                s =>
                {
                    // The fill throws after the tag is written, so the fetch reports the database
                    // error instead of success.
                    s.Fetch();
                    Assert.Equal(M.ErrorFetchingDataFromDB, s.Messages.Last());
                    // Both the protection and the tracking that were set before the fetch are
                    // restored after the failure.
                    Assert.Equal(WdProtectionType.wdAllowOnlyRevisions, s.Doc.ProtectionType);
                    Assert.True(s.Doc.TrackRevisions);
                },
                doc =>
                {
                    doc["ProtectionType"] = "wdAllowOnlyRevisions";
                    doc["TrackRevisions"] = true;
                    doc["Password"] = Session.Password;
                    // Removing the licence code control is what makes the fill fail partway.
                    Control(doc, "LicenseCode").Remove();
                });
        }

        [Fact]
        public void Upload_ThatFailsShowsTheErrorAndLeavesTheAuditOpen()
        {
            // Each folder gets a fresh session, because Block wrecks that session's store.
            foreach (string folder in new[] { "audits", "files" })
            {
                Session.Run(s =>
                {
                    // Sign-in, fetch and validation must all succeed before the upload is tried.
                    s.Click("btnB2CSignIn");
                    s.Fetch();
                    s.Click("btnValidate");
                    Block(s.StoreDir, folder);    // the server cannot store the audit, or the document file
                    s.Click("btnUploadData");
                    Assert.Equal(M.ErrorInUploadingDataToCRM, s.Messages.Last());
                    // A failed upload leaves the status Open and the errata button disabled.
                    Assert.Equal(M.Open, s.Label("lblAuditStatus"));
                    Assert.False(s.Enabled("btnSubmitErrataRequest"));
                });
            }
        }

        [Fact]
        public void SubmitErrata_SendsChangedFieldsWithTheirRelatedFieldsAndDeletedSections()
        {
            Session.Run(s =>
            {
                s.Upload();
                // These edits are made without tracking, so on their own they are not detected as
                // changes.
                s.EditUntracked(() =>
                {
                    s.Cc("665034062").Checked = false;
                    s.Cc("2798014571").Range.Text = "250";
                    s.Cc("198130260").Range.Text = "+358 40 000 0000";
                    s.Tagged("MuRmuAAC")[1].Range.Text = "150";
                });
                s.Click("btnSubmitErrataRequest");
                s.Click("btnSubmitErrata");
                // With only untracked edits there is nothing to submit.
                Assert.Equal(M.NoChangesFound, s.Messages.Last());

                // Typed edits are tracked and count as changes.
                s.Type("380994439", "True");
                s.Type("3825907693", "1");
                s.Type(s.Tagged("MURMUName")[0], "North Block A");
                s.Click("btnSubmitErrata");
                Assert.Equal(M.SubmitErrataChangesUpdatedSuccessfully, s.Messages.Last());
                JObject stored = s.Stored();
                Assert.Equal("True", (string)stored["Values"]["380994439"]);
                // The untracked checkbox and area values ride along as related fields, while the
                // phone keeps its uploaded value.
                Assert.Equal("False", (string)stored["Values"]["665034062"]);
                Assert.Equal("250", (string)stored["Values"]["2798014571"]);
                Assert.Equal("+358401234567", (string)stored["Values"]["198130260"]);
                // Both MU/RMU rows are sent: the renamed first row and the second row with its
                // untracked AAC of 150.
                Assert.Equal(new[] { "North Block A", "South Block" }, stored["Rows"]["mirinia_mu_rmu"].Select(r => (string)r["MURMUName"]));
                Assert.Equal(new[] { "1000", "150" }, stored["Rows"]["mirinia_mu_rmu"].Select(r => (string)r["MuRmuAAC"]));

                s.Click("btnAcceptRevision");
                // Word numbers repeating items from 1, so Items[1] is the first row, "North Block
                // A", which leaves "South Block".
                s.Cc("1403922371").RepeatingSectionItems[1].Delete();
                s.Click("btnSubmitErrataRequest");
                s.Click("btnSubmitErrata");
                Assert.Equal(M.SubmitErrataChangesUpdatedSuccessfully, s.Messages.Last());
                Assert.Equal(new[] { "South Block" }, s.Stored()["Rows"]["mirinia_mu_rmu"].Select(r => (string)r["MURMUName"]));
                // Submitting the errata clears the recorded deletions.
                Assert.Empty(ThisAddIn.lstDeletedEntities);
            });
        }

        /// <summary>
        /// A repeating item short of a field is reported before anything else; a missing fixed
        /// field is reported by the validation pass, which then checks no field.
        /// </summary>
        [Theory]
        [InlineData("mainCommRemark", "1. 'Remark' control in 'Main commercial timber species included in scope of certificate' repeating section")]
        [InlineData("CHWebsite", "1. 'Website' control in 'Certificate holder' section")]
        public void Validate_ReportsMissingControlsAndChecksNoField(string removedTag, string line)
        {
            Session.Run(
                s =>
                {
                    // The report must be the only message: the ContentControlsMissing heading with
                    // the numbered line last.
                    s.Click("btnValidate");
                    string message = s.Messages.Single();
                    Assert.Contains(M.ContentControlsMissing, message);
                    Assert.EndsWith(Environment.NewLine + line, message);
                    // The field keeps its placeholder text, showing that no field was checked or
                    // filled.
                    Assert.Equal("Click or tap here to enter text.", s.Cc("193013780").Range.Text);
                },
                doc => doc.SelectTokens("$..ContentControls[*]").Last(c => (string)c["Tag"] == removedTag).Remove());
        }

        [Theory]
        [InlineData("01 January 2020", true)]
        [InlineData("today", false)]
        public void Validate_SetsTheDateOfReportToToday(string dateOfReport, bool changed)
        {
            Session.Run(s =>
            {
                s.Fetch();
                // Either a fixed past date or today's date in the form that validation writes.
                s.Type("3825830296", dateOfReport == "today" ? Today : dateOfReport);

                s.Click("btnValidate");
                // DateOfReportChanged is appended only when the date differed; for today the
                // message ends with a bare newline.
                Assert.Equal(M.ValidationSuccessful + Environment.NewLine + (changed ? M.DateOfReportChanged : string.Empty), s.Messages.Last());
                Assert.Equal(Today, s.Value("3825830296"));
            });
        }

        /// <summary>Puts a file in place of a folder of the server's store.</summary>
        private static void Block(string storeDir, string folder)
        {
            // Deletes the folder and its contents first, so that a file can take its path.
            Directory.Delete(Path.Combine(storeDir, folder), true);
            // An empty file now sits at the folder's path, so writes under that folder fail.
            File.WriteAllText(Path.Combine(storeDir, folder), string.Empty);
        }

        /// <summary>
        /// Takes the first control anywhere in the JSON with this tag; First throws
        /// InvalidOperationException when none matches.
        /// </summary>
        private static JToken Control(JObject doc, string tag) => doc.SelectTokens("$..ContentControls[*]").First(c => (string)c["Tag"] == tag);
    }
}
