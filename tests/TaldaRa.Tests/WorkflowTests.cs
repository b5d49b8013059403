/*
 * End-to-end tests of the add-in's tasks, each run inside Session.Run and driving the pane through
 * its buttons, checkboxes and document fields as a user would. Results are checked through the
 * recorded message boxes, pane labels and button states, document protection and revisions, the
 * add-in's static lists, and the JSON the server stored. Some tests change the server's audit data
 * first through editData. Several build on Session.Upload, so sign-in, fetch, validate and upload
 * come before the errata steps. The last test needs no session and checks how the common entities
 * serialise and what the utility tables hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using active_directory_b2c_wpf;
using FSCVSTOAuditDocument;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using RenreVio.Common.Entities.DataModels;
using RenreVio.Common.Entities.Enum;
using Utilities.Web.WebBrowserHelper;
using Xunit;
using M = TaldaRa.Resouce.ValidationMessages;
using WordContentControl = Microsoft.Office.Interop.Word.ContentControl;

namespace TaldaRa.Tests
{
    /// <summary>
    /// One test for each task of the add-in and its library, driving the pane as the user does.
    /// </summary>
    public class WorkflowTests
    {
        /// <summary>
        /// Computed once when the class loads, in the "dd MMMM yyyy" form the Date of report field
        /// takes; for example, 5 March 2026 becomes "05 March 2026".
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("dd MMMM yyyy");

        [Fact]
        public void StartShowsModeAndStatusAndReadsFieldsAndRules()
        {
            Session.Run(s =>
            {
                // Right after startup nothing is protected or selected, yet the rules (61 rows
                // from rules.json), one model entry per content control, the licence code and the
                // audit ID stored in the document have already been read.
                Assert.True(s.Panes[0].Visible);
                Assert.Equal(M.NoProtection, s.Label("lblDocMode"));
                Assert.Equal(M.NoAuditSelected, s.Label("lblAuditStatus"));
                Assert.Equal(61, ThisAddIn.lstContentControlModelInCRM.Count);
                Assert.Equal(s.Doc.Content.ContentControls.Count, ThisAddIn.lstConentControl.Count);
                Assert.Equal("Licence code", ThisAddIn.lstContentControlModelInDocument.Single(m => m.ContentControlID == "2361154731").ContentControlLabel);
                Assert.Equal("RV-FM-000123", ThisAddIn.licenseCode);
                Assert.Equal(Session.EnAudit, ThisAddIn.auditStatus.AuditId);
            });
        }

        [Fact]
        public void CbCodeListsOpenAuditsAndAnswersEmptyUnknownAndNoneOpen()
        {
            Session.Run(s =>
            {
                // Each bad input adds one message: empty gives EnterCBCode, the unknown CB-9999
                // gives WrongCBCode, and CB-2002 gives NoOpenAudit.
                s.ListAudits(string.Empty);
                s.ListAudits("CB-9999", enterKey: false);
                s.ListAudits("CB-2002");
                Assert.Equal(new[] { M.EnterCBCode, M.WrongCBCode, M.NoOpenAudit }, s.Messages);

                s.ListAudits("CB-1001", enterKey: false);
                var items = s.Field<ComboBox>("comboBoxOpenAudits").Items.Cast<KeyValuePair<string, string>>().ToList();
                // The first combo item is skipped as a leading entry that is not an audit, and
                // keys are split on "_" to get the audit ID.
                Assert.Equal(new[] { Session.EnAudit, Session.FrAudit }, items.Skip(1).Select(x => x.Key.Split('_')[0]));
                Assert.All(items.Skip(1), x => Assert.Equal("RV-FM-000123 - Northwood Forest Cooperative", x.Value));
                // The count is still 3, so a successful listing shows no message box.
                Assert.Equal(3, s.Messages.Count);
            });
        }

        [Fact]
        public void ChoosingAnAuditWarnsOfAnotherLanguageAndKeepsTheChoice()
        {
            Session.Run(s =>
            {
                s.ListAudits("CB-1001");
                // Choosing the FR audit for this EN document shows the warning but still keeps the
                // selection in selectedKey.
                s.Choose(Session.FrAudit);
                Assert.Equal("The language code of the audit document 'EN' doesn't match with that of the selected audit 'FR'", s.Messages.Single());
                Assert.StartsWith(Session.FrAudit, s.Field<string>("selectedKey"));

                s.Choose(Session.EnAudit);
                // Switching back to the matching EN audit adds no second message.
                Assert.Single(s.Messages);
                Assert.StartsWith(Session.EnAudit, s.Field<string>("selectedKey"));
            });
        }

        /// <summary>
        /// The server's total of the first MU/RMU row is 1, so the total shown is recomputed.
        /// </summary>
        [Fact]
        public void FetchFillsConvertsShowsHidesStoresIdLocksAndSaves()
        {
            // editData sets the first MU/RMU row's total to "1" in the server's data before the
            // session starts.
            Session.Run(
                s =>
                {
                    s.Fetch();
                    // The fetch asks for confirmation first, and the default Answer of Yes lets it
                    // go ahead.
                    Assert.Equal(new[] { M.AreYouSureYouWanToFetchData, M.DataFetchedSuccessfully }, s.Messages);
                    Assert.Equal("Northwood Forest Cooperative", s.Value("193013780"));
                    Assert.Equal("SingleFMU", s.Value("46807211"));
                    Assert.Equal(string.Empty, s.Value("1864623428"));
                    Assert.Equal(2, s.Cc("1403922371").RepeatingSectionItems.Count);
                    Assert.Equal(1, s.Cc("543712533").RepeatingSectionItems.Count);
                    // The row totals 200 and 47 add up to the 247 shown for the total area; the
                    // first row shows 200 rather than the server's 1, so it is recomputed rather
                    // than copied.
                    Assert.Equal("247", s.Value("2798014571"));
                    Assert.Equal("60000", s.Value("2033688716"));
                    Assert.Equal(new[] { "200", "47" }, s.Tagged("MuRmuTotalArea").Select(Session.Value));
                    Assert.Equal("24.9385", Session.Value(s.Tagged("CentroidLongitude")[0]));
                    // Word reports Font.Hidden as -1 for true and 0 for false, so with the
                    // certificate type SingleFMU the group-members field is hidden while the
                    // evaluation date stays visible.
                    Assert.Equal(-1, s.Cc("2105987297").Range.Font.Hidden);
                    Assert.Equal(0, s.Cc("4055997133").Range.Font.Hidden);
                    Assert.True(s.Cc("2361154731").LockContents);
                    Assert.Equal(M.Open, s.Label("lblAuditStatus"));

                    // A second Word instance opens the file on disk, proving that the fetch saved
                    // the document with the audit ID in the tag of control 1423383371.
                    Document saved = new Microsoft.Office.Interop.Word.Application().Documents.Open(s.DocPath);
                    WordContentControl uid = saved.Content.ContentControls.Cast<WordContentControl>().Single(c => c.ID == "1423383371");
                    Assert.Equal(Session.EnAudit, uid.Tag);
                },
                editData: data => data["CertificationBodies"][0]["Audits"][0]["Rows"]["mirinia_mu_rmu"][0]["MuRmuTotalArea"] = "1");
        }

        [Fact]
        public void ValidateShowsErrorsThenSetsDateOfReportAndEnablesUpload()
        {
            Session.Run(s =>
            {
                s.Click("btnB2CSignIn");
                s.Fetch();
                // An emptied mandatory name and an e-mail address without a domain suffix both
                // fail; the name's error is written into the field after errorMsgPrefix, and
                // upload stays disabled.
                s.Type("193013780", string.Empty);
                s.Type("3657931887", "office@northwood");
                s.Click("btnValidate");
                Assert.Contains("'E-mail' in 'Certificate holder' section: " + M.EmailFormatInvalid, s.Messages.Last());
                Assert.Equal(ThisAddIn.errorMsgPrefix + M.MandatoryField, s.Cc("193013780").Range.Text);
                Assert.False(s.Enabled("btnUploadData"));

                s.Type("193013780", "Northwood");
                s.Type("3657931887", "office@northwood.example");
                s.Click("btnValidate");
                // A clean run reports success and the date change together, sets the Date of
                // report to today, and enables upload.
                Assert.Equal(M.ValidationSuccessful + Environment.NewLine + M.DateOfReportChanged, s.Messages.Last());
                Assert.Equal(Today, s.Value("3825830296"));
                Assert.True(s.Enabled("btnUploadData"));
            });
        }

        [Fact]
        public void FocusOutValidationShowsTheFieldErrorOnlyWhenTicked()
        {
            Session.Run(s =>
            {
                CheckBox focusOut = s.Field<CheckBox>("chkShowFocusOutValidtionMessage");
                // With focus-out checking on, leaving a field with a bad e-mail shows its error at
                // once.
                focusOut.Checked = true;
                s.Type("3657931887", "office@");
                Assert.Equal("'E-mail' in 'Certificate holder' section: " + M.EmailFormatInvalid, s.Messages.Single());

                WordContentControl name = s.Cc("193013780");
                s.Type(name, string.Empty);
                Assert.Equal(ThisAddIn.errorMsgPrefix + M.MandatoryField, name.Range.Text);
                s.Doc.EnterContentControl(name);
                // Entering the field again takes the error text away and shows the placeholder.
                Assert.Equal("Click or tap here to enter text.", name.Range.Text);

                focusOut.Checked = false;
                s.Type("3657931887", "still wrong");
                s.Type(name, string.Empty);
                // With the box unticked, leaving bad or empty fields adds no messages and writes
                // no error text.
                Assert.Single(s.Messages);
                Assert.Equal("Click or tap here to enter text.", name.Range.Text);
            });
        }

        [Fact]
        public void SignInWelcomesTheUserAndChangesTheButtons()
        {
            Session.Run(s =>
            {
                Assert.True(s.Enabled("btnB2CSignIn"));
                s.Click("btnB2CSignIn");
                Assert.Equal("Welcome, Alice!", s.Label("lblUserName"));
                // After sign-in the sign-in button is disabled, errata submission stays off, and
                // the token cache file exists.
                Assert.False(s.Enabled("btnB2CSignIn"));
                Assert.False(s.Enabled("btnSubmitErrata"));
                Assert.Equal(M.ToSignOutCloseDocument, s.Label("lblSignOut"));
                Assert.True(File.Exists(TokenCacheHelper.CacheFilePath));
            });

            // "Forgot password?" on the sign-in page: the reset-password flow signs the user in.
            Session.Run(s =>
            {
                // The first browser answer takes the forgot-password path and the second signs in
                // as Bob; a third call would throw because Dequeue on an empty queue throws
                // InvalidOperationException.
                var answers = new Queue<string>(new[] { WebBrowserHelper.ForgotPassword, "Bob" });
                WebBrowserHelper.TestAnswer = answers.Dequeue;
                s.Click("btnB2CSignIn");
                Assert.Equal("Welcome, Bob!", s.Label("lblUserName"));
                Assert.False(s.Enabled("btnB2CSignIn"));
            });
        }

        [Fact]
        public void UploadSendsFieldsAcceptsLocksProtectsAndUploadsTheFile()
        {
            Session.Run(s =>
            {
                s.Upload(() =>
                {
                    // Tracking is turned on before the edit, so the zero revision count checked
                    // after upload shows that the upload clears revisions.
                    s.Doc.TrackRevisions = true;
                    s.Type("1512183967", "RVC-FM-009999");
                });
                // After upload the document is read-only, its content is locked, the audit shows
                // as closed, and only the errata request stays available.
                Assert.Equal(WdProtectionType.wdAllowOnlyReading, s.Doc.ProtectionType);
                Assert.Equal(0, s.Doc.Revisions.Count);
                Assert.True(s.Cc("712001732").LockContents);
                Assert.Equal(M.ReadOnly, s.Label("lblDocMode"));
                Assert.Equal(M.Closed, s.Label("lblAuditStatus"));
                Assert.False(s.Enabled("btnUploadData"));
                Assert.True(s.Enabled("btnSubmitErrataRequest"));

                var stored = s.Stored();
                Assert.True((bool)stored["IsAuditClosed"]);
                Assert.Equal("RVC-FM-009999", (string)stored["Values"]["1512183967"]);
                Assert.Equal(Today, (string)stored["Values"]["3825830296"]);
                Assert.Equal(new[] { "North Block", "South Block" }, stored["Rows"]["mirinia_mu_rmu"].Select(r => (string)r["MURMUName"]));
                // The uploaded file is read as text and holds the read-only protection name,
                // showing it was saved after protection was applied.
                string file = File.ReadAllText(Path.Combine(s.StoreDir, "files", "AuditReport_RV-FM-000123_EN_02032026.docx"));
                Assert.Contains("wdAllowOnlyReading", file);
            });
        }

        [Fact]
        public void ErrataRequestRefreshesRowKeysAndSwitchesToRevisionsOnly()
        {
            Session.Run(s =>
            {
                s.Upload();
                s.Click("btnSubmitErrataRequest");
                Assert.Equal(M.TrackChangesEnabled, s.Messages.Last());
                // The errata request moves the document to revisions-only with tracking on and
                // enables errata submission.
                Assert.Equal(WdProtectionType.wdAllowOnlyRevisions, s.Doc.ProtectionType);
                Assert.True(s.Doc.TrackRevisions);
                Assert.Equal(M.RevisionOnly, s.Label("lblDocMode"));
                Assert.True(s.Enabled("btnSubmitErrata"));
                // Row keys are refreshed to the MU/RMU names, one per repeating row.
                var keys = ThisAddIn.lstContentControlModelInDocument.Where(m => m.ContentControlTag == "MuRmuAAC").Select(m => m.UniqueFieldValue);
                Assert.Equal(new[] { "North Block", "South Block" }, keys);
            });
        }

        [Fact]
        public void SubmitErrataSendsChangedFieldAndDeletedRowAndStaysRevisionsOnly()
        {
            Session.Run(s =>
            {
                s.Upload();
                s.Click("btnSubmitErrataRequest");
                s.Type("193013780", "Northwood Forest Co-op");
                // Word collections count from 1, so item 2 is the second MU/RMU row ("South
                // Block"), and the stored rows afterwards keep only "North Block".
                s.Cc("1403922371").RepeatingSectionItems[2].Delete();
                s.Click("btnSubmitErrata");
                Assert.Equal(M.SubmitErrataChangesUpdatedSuccessfully, s.Messages.Last());

                var stored = s.Stored();
                Assert.Equal("Northwood Forest Co-op", (string)stored["Values"]["193013780"]);
                Assert.Equal(new[] { "North Block" }, stored["Rows"]["mirinia_mu_rmu"].Select(r => (string)r["MURMUName"]));
                // After errata submission the document stays revisions-only, and submission is
                // disabled until another request is made.
                Assert.Equal(WdProtectionType.wdAllowOnlyRevisions, s.Doc.ProtectionType);
                Assert.False(s.Enabled("btnSubmitErrata"));
                Assert.True(s.Enabled("btnSubmitErrataRequest"));
            });
        }

        [Fact]
        public void RejectPutsBackAndAcceptKeepsTheTextUnderTheSameProtection()
        {
            Session.Run(s =>
            {
                s.Fetch();
                // Ticking review mode lets the edit below be recorded as a revision.
                s.Field<CheckBox>("cbReviewmode").Checked = true;
                s.Type("193013780", "Changed");
                s.Click("btnReject");
                Assert.Equal(M.RejectedAllRevisionsSuccessfully, s.Messages.Last());
                Assert.Equal("Northwood Forest Cooperative", s.Value("193013780"));
                // Rejecting restores both the document text and the add-in's in-memory value for
                // the field.
                Assert.Equal("Northwood Forest Cooperative", ThisAddIn.lstContentControlModelInDocument.Single(m => m.ContentControlID == "193013780").ContentControlValue);
                Assert.Equal(0, s.Doc.Revisions.Count);

                s.Type("193013780", "Changed");
                s.Click("btnAcceptRevision");
                Assert.Equal(M.AcceptedAllRevisionsSuccessfully, s.Messages.Last());
                Assert.Equal("Changed", s.Value("193013780"));
                Assert.Equal(0, s.Doc.Revisions.Count);
                // Accepting keeps the new text and leaves protection and the locked licence
                // control as they were.
                Assert.Equal(WdProtectionType.wdAllowOnlyRevisions, s.Doc.ProtectionType);
                Assert.True(s.Cc("2361154731").LockContents);
            });
        }

        [Fact]
        public void ReviewModeSwitchesBetweenRevisionsOnlyAndReadOnly()
        {
            Session.Run(s =>
            {
                CheckBox review = s.Field<CheckBox>("cbReviewmode");
                review.Checked = true;
                Assert.Equal(WdProtectionType.wdAllowOnlyRevisions, s.Doc.ProtectionType);
                Assert.Equal(M.RevisionOnly, s.Label("lblDocMode"));
                review.Checked = false;
                Assert.Equal(WdProtectionType.wdAllowOnlyReading, s.Doc.ProtectionType);
                Assert.Equal(M.ReadOnly, s.Label("lblDocMode"));
                review.Checked = true;
                Assert.Equal(WdProtectionType.wdAllowOnlyRevisions, s.Doc.ProtectionType);
                // Only the two switches into revisions-only show a message; the switch to
                // read-only shows none.
                Assert.Equal(new[] { M.TrackChangesEnabled, M.TrackChangesEnabled }, s.Messages);
            });
        }

        [Fact]
        public void HiddenFinalizeUpdatesContentsDeletesCommentsAndSignOutClearsTheBrowser()
        {
            Session.Run(s =>
            {
                // The hidden finalize action updates the table of contents once, saves the file
                // without comments, and locks the content.
                s.ClickHidden("btnFinalize");
                Assert.Equal(M.DeletedAllCommentsSuccessfully, s.Messages.Last());
                Assert.Equal(1, s.Doc.TablesOfContents[1].UpdateCount);
                Assert.Equal(0, new Microsoft.Office.Interop.Word.Application().Documents.Open(s.DocPath).Comments.Count);
                Assert.True(s.Cc("712001732").LockContents);

                s.Click("btnB2CSignIn");
                // Sign-in leaves a browser session file next to the helper's assembly, and the
                // hidden sign-out deletes it.
                string browserSessionFile = typeof(WebBrowserHelper).Assembly.Location + ".browsersession.txt";
                Assert.True(File.Exists(browserSessionFile));
                s.ClickHidden("btnSignOut");
                Assert.False(File.Exists(browserSessionFile));
            });
        }

        [Fact]
        public void CommonEntitiesJsonUnitsUniqueFieldAndEnumValue()
        {
            // No session is needed here: DateOfReport is written as "05 March 2026" and reads back
            // as the same date.
            var audit = new Audit { DateOfReport = new DateTime(2026, 3, 5) };
            string json = JsonConvert.SerializeObject(audit);
            Assert.Contains("\"DateOfReport\":\"05 March 2026\"", json);
            Assert.Equal(audit.DateOfReport, JsonConvert.DeserializeObject<Audit>(json).DateOfReport);
            // The factors are checked scaled up: 10 acres is 4.04686 (so 0.404686 per acre), and
            // 100 ft3 is 2.83168 (so 0.0283168 per ft3).
            Assert.Equal(4.04686m, 10 * RenreVio.Common.Utilities.GetAreaUnitDic()["acre"]);
            Assert.Equal(2.83168m, 100 * RenreVio.Common.Utilities.GetVolumeUnitDic()["ft3"]);
            Assert.Equal("mirinia_mu_rmuname", RenreVio.Common.Utilities.GetUniqueFieldByEntityName("mirinia_mu_rmu"));
            // The exact-case name resolves to 3, unlike the lower-case spelling that RuleTests
            // expects to throw.
            Assert.Equal(3, RenreVio.Common.Utilities.GetValueOf(typeof(FMCertificateType).AssemblyQualifiedName, "GroupCertificate"));
            Assert.NotEqual(RenreVio.Common.Utilities.GetValueOf(typeof(SectionsEnum).AssemblyQualifiedName, "PEERREVIEW"), RenreVio.Common.Utilities.GetValueOf(typeof(SectionsEnum).AssemblyQualifiedName, "CD"));
            string described = "{\"ChangeOfScopeSincePreviousAuditDescription\":\"North Block added\"}";
            // Trimming the braces leaves the key and value pair, which must come back unchanged
            // after a round trip through Audit.
            Assert.Contains(described.Trim('{', '}'), JsonConvert.SerializeObject(JsonConvert.DeserializeObject<Audit>(described)));
        }
    }
}
