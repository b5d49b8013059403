using active_directory_b2c_wpf;
using RenreVio.Common;
using RenreVio.Common.Entities.DataModels;
using RenreVio.Common.Entities.Enum;
using RenreVioWebAPI.ViewModels;
using FSCVSTOAuditDocument;
using TaldaRa.Resouce;
using TaldaRa.Service;
using TaldaRa.Utility;
using JR.Utils.GUI.Forms;
using Microsoft.Identity.Client;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utilities.Web.WebBrowserHelper;
using ContentControl = RenreVio.Common.Entities.DataModels.ContentControl;

namespace TaldaRa
{
    public partial class TaskPaneUserControl : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Each setting is read from the application config and passed through
        /// UtilityHelper.Decrypt once, when the class is first touched, so a change to the config
        /// file is seen only after the add-in reloads.
        /// </summary>
        private static readonly string b2CTenant = UtilityHelper.Decrypt(ConfigurationManager.AppSettings["b2CTenant"]);
        private static readonly string azureAdB2CHostname = UtilityHelper.Decrypt(ConfigurationManager.AppSettings["azureAdB2CHostname"]);
        private static readonly string b2CClientId = UtilityHelper.Decrypt(ConfigurationManager.AppSettings["b2CClientId"]);
        public static string policySignUpSignIn = UtilityHelper.Decrypt(ConfigurationManager.AppSettings["policySignUpSignIn"]);
        public static string policyEditProfile = UtilityHelper.Decrypt(ConfigurationManager.AppSettings["PolicyEditProfile"]);
        public static string policyResetPassword = UtilityHelper.Decrypt(ConfigurationManager.AppSettings["PolicyResetPassword"]);
        /// <summary>
        /// A one-element scope array. The same array is passed to the silent and the interactive
        /// token requests below, so every token asks for exactly this scope.
        /// </summary>
        public static string[] b2CApiScopes = { UtilityHelper.Decrypt(ConfigurationManager.AppSettings["b2CApiScopes"]) };
        /// <summary>
        /// Static field initializers run in textual order, so this string can use b2CTenant and
        /// azureAdB2CHostname only because both are declared above it. Moving them below would
        /// build the authority from null values.
        /// </summary>
        private static string AuthorityBase = $"https://{TaskPaneUserControl.azureAdB2CHostname}/tfp/{TaskPaneUserControl.b2CTenant}/";
        /// <summary>
        /// Each authority is the base followed by a policy name, so a base ending in "/tfp/tenant/"
        /// and a policy "P1" give ".../tfp/tenant/P1". The sign-up/sign-in authority is the one the
        /// client is built with; the reset-password authority is used only in the sign-in retry.
        /// </summary>
        public static string AuthoritySignUpSignIn = $"{TaskPaneUserControl.AuthorityBase}{TaskPaneUserControl.policySignUpSignIn}";
        public static string AuthorityEditProfile = $"{TaskPaneUserControl.AuthorityBase}{TaskPaneUserControl.policyEditProfile}";
        public static string AuthorityResetPassword = $"{TaskPaneUserControl.AuthorityBase}{TaskPaneUserControl.policyResetPassword}";

        // UI objects
        private bool isValidateSuccessful;

        /// <summary>
        /// Designer-created controls. InitializeComponent assigns every one of these fields, so
        /// none of them may be touched before the constructor has called it.
        /// </summary>
        private Button btnFeedDataFromAPI;
        private Button btnValidate;

        private Button btnUploadData;
        private Button btnB2CSignIn;
        private Label lblUserName;
        private Label lblAccessToken;
        private Button btnSignOut;

        private Button btnADSignIn;
        private Label lblSignOut;
        private Button btnContentControlOnExitReset;

        // MSAL objects

        private IPublicClientApplication b2CPublicClientApp;
        private Button btnSubmitErrata;
        private Button btnFinalize;
        private Label label1;
        private Label lblProgress;
        private Button btnAcceptRevision;
        private Button btnReject;
        private ComboBox comboBoxOpenAudits;
        /// <summary>
        /// Key of the item last picked in the audit dropdown, built in btnTick_Click as
        /// AuditId_StartDate_EndDate_LanguageCode_LicenseCode. It stays empty until a selection is
        /// made, and Fetch Data takes the part before the first underscore as the audit ID.
        /// </summary>
        private string selectedKey = string.Empty;
        private Label lblOpenAudits;
        private Button btnSubmitErrataRequest;
        private TextBox txtCB;
        private Label label2;
        private System.Windows.Forms.CheckBox chkShowFocusOutValidtionMessage;
        private Panel commonPanel;
        private System.Windows.Forms.CheckBox cbReviewmode;
        private Panel panel1;
        private Label lblDocMode;
        private Label lblAuditStatus;

        #endregion Member Variables

        #region RoundCorner

        /// <summary>
        /// Returns a native region handle. SetDocAndAuditStatus copies it into a managed Region and
        /// then releases it with DeleteObject, so each call here is paired with one DeleteObject.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
            (
                int nLeftRect,       // x-coordinate of upper-left corner
                int nTopRect,        // y-coordinate of upper-left corner
                int nRightRect,      // x-coordinate of lower-right corner
                int nBottomRect,     // y-coordinate of lower-right corner
                int nWidthEllipse,   // width of ellipse
                int nHeightEllipse   // height of ellipse
            );

        /// <summary>
        /// Only TaskPaneUserControl_Load calls this, sending a message to the CB text box handle
        /// after the tick button has been placed inside it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Frees the native regions made by CreateRoundRectRgn.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        #endregion RoundCorner

        /// <summary>
        /// InitializeComponent must run first so that the controls exist before anything else
        /// touches them. The MSAL public client is then built once per pane with the
        /// sign-up/sign-in authority and verbose logging routed to Log; the third logging argument
        /// is false, so MSAL leaves personal data out of those messages. Every later token request
        /// in this class goes through this single client and its token cache.
        /// </summary>
        public TaskPaneUserControl()
        {
            this.InitializeComponent();
            this.b2CPublicClientApp = PublicClientApplicationBuilder.Create(TaskPaneUserControl.b2CClientId)
                .WithB2CAuthority(TaskPaneUserControl.AuthoritySignUpSignIn)
                .WithLogging(Log, LogLevel.Verbose, false, null)
                .Build();

            // Bind MSAL's token cache to file on disk
            TokenCacheHelper.Bind(this.b2CPublicClientApp.UserTokenCache);
        }

        /// <summary>
        /// TO feed data from API
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnFeedDataFromAPI_Click(object sender, EventArgs e)
        {
            // Both values live outside the try so that the catch can see what was changed. While
            // they keep these defaults, the catch does not touch the document at all.
            WdProtectionType initProtectionType = WdProtectionType.wdNoProtection;
            bool isEnabled = false;
            try
            {
                UtilityHelper.LogMessage($"Fetch Click");

                // A non-empty audit UID means a fetch has already stored its ID in the control tag
                // (see the end of the success path), so a second fetch into the same document is
                // refused.
                string getAuditID = this.GetAuditUID();
                UtilityHelper.LogMessage(getAuditID);
                if (!string.IsNullOrEmpty(getAuditID))
                {
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.FetchDataAlreadyDone, TaldaRa.Resouce.ValidationMessages.ErrorOccurred);
                    return;
                }
                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
                // Only read-only protection stops the fetch here. A revisions-only document passes
                // this check and has its protection lifted further down.
                bool isReadOnly = document.ProtectionType == WdProtectionType.wdAllowOnlyReading;
                UtilityHelper.LogMessage(document.ProtectionType.ToString());
                if (isReadOnly)
                {
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.DocumentIsReadOnly, TaldaRa.Resouce.ValidationMessages.Error);
                    return;
                }
                // selectedKey is set by the dropdown's selection handler, so an empty key means no
                // audit has been picked since the pane loaded.
                if (string.IsNullOrEmpty(this.selectedKey))
                {
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.SelectAuditFromDropdown, TaldaRa.Resouce.ValidationMessages.Warning);
                    return;
                }
                // The audit ID is the first underscore-separated part of the key, so a key
                // "A1_s_e_EN_L1" yields "A1". An ID made only of whitespace is treated the same as
                // no selection.
                var auditid = this.selectedKey.Split('_')[0];

                if (auditid.Trim().Length <= 0)
                {
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.SelectAuditFromDropdown, TaldaRa.Resouce.ValidationMessages.Warning);
                    return;
                }

                if (FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.AreYouSureYouWanToFetchData, TaldaRa.Resouce.ValidationMessages.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The progress text is set before the service call. That call returns the list
                // directly, so the pane waits for it on the UI thread even though the handler is
                // async.
                this.SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.FetchDataOperationInProgress);

                UtilityHelper.LogMessage($"API call");
                List<ContentControl> controls = FMAuditAddInService.GetPopulatedSectionControls(auditid);
                UtilityHelper.LogMessage($"{controls?.Count}");

                // A null or empty list takes the else branch, which tells the user that data can
                // be fetched only for open audits.
                if (controls != null && controls.Count > 0)
                {
                    // The start date of the first returned control is written both to auditStatus
                    // and to ThisAddIn.auditStartDate; UploadFileToBlob later formats the latter
                    // into the uploaded file name.
                    ThisAddIn.auditStatus.AuditStartDate = ThisAddIn.auditStartDate = controls[0].AuditStartDate;
                    ThisAddIn.auditStatus.IsAuditClosed = controls[0].IsAuditClosed;

                    initProtectionType = document.ProtectionType;
                    // The check is widened to include revisions-only protection, and either kind
                    // is lifted with the configured password. initProtectionType keeps the
                    // original type so the same protection can be put back after the fill or in
                    // the catch.
                    isReadOnly = document.ProtectionType == WdProtectionType.wdAllowOnlyReading || document.ProtectionType == WdProtectionType.wdAllowOnlyRevisions;
                    if (isReadOnly)
                    {
                        document.Unprotect(UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]));
                    }

                    // With tracking off, values written by the fill are not recorded as revisions.
                    // Tracking is switched back on after the fill, or in the catch below, if it was
                    // on before.
                    isEnabled = document.TrackRevisions;
                    if (isEnabled)
                    {
                        document.TrackRevisions = false;
                    }

                    // The flag stays true while the values are written and is cleared after the
                    // save, or in the catch if the fill fails.
                    ThisAddIn.isSubmitErrataClicked = true;
                    List<int> repeatedSections = RenreVio.Common.Utilities.RepeatedSections;
                    // Controls outside repeating sections are written one at a time. A control
                    // whose ID has no match in the document, or any other failure, is logged and
                    // skipped so that the remaining controls are still filled.
                    foreach (var ccm in controls.Where(o => repeatedSections.Contains(o.SectionHeadingID) == false).ToList())
                    {
                        try
                        {
                            var uiControl = ThisAddIn.lstConentControl.FirstOrDefault(x => x.ID == ccm.ContentControlID);
                            UtilityHelper.UpdateContentControlValue(uiControl, ccm);
                            // Show/hide logic runs only for controls listed in
                            // lstShowHideSectionControlDs, using the value just written.
                            if (ThisAddIn.lstShowHideSectionControlDs.Contains(uiControl.ID))
                            {
                                Globals.ThisAddIn.ShowHideSections(ccm, uiControl);
                            }
                        }
                        catch (Exception ex)
                        {
                            UtilityHelper.LogException(ex);
                        }
                    }
                    // Controls of repeating sections are handled together because their row count
                    // has to be adjusted before the values can be written by position.
                    AddUpdateRepeatingSections(controls.Where(o => repeatedSections.Contains(o.SectionHeadingID)).ToList());

                    // The order matters here: blanks are written for unreturned CH and CB controls
                    // first, then units are converted, and only then is the cached control list
                    // rebuilt with GetAllContentControls(true).
                    AssingValuesToMissingFields(controls);
                    UnitConvertForAreaControValues();
                    ThisAddIn.GetAllContentControls(true);
                    SetText(lblProgress, string.Empty);
                    // Once the fill has succeeded, the closed flag taken from the API at the top
                    // of this branch is replaced with false.
                    ThisAddIn.auditStatus.IsAuditClosed = false;
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.DataFetchedSuccessfully, TaldaRa.Resouce.ValidationMessages.Success);
                    if (isEnabled)
                    {
                        document.TrackRevisions = true;
                    }

                    // Writing the audit ID into this tag marks the document as fetched, and
                    // GetAuditUID and SetDocAndAuditStatus read it from here. The license code
                    // control is then locked against edits.
                    ThisAddIn.lstConentControl.FirstOrDefault(x => x.ID == Constants.auditUIDContentControlID).Tag = auditid;
                    ThisAddIn.lstConentControl.FirstOrDefault(x => x.ID == Constants.fscLicenseCodeContentControlID).LockContents = true;

                    // Protection is put back with the type captured before it was lifted, and only
                    // after that is the document saved.
                    if (isReadOnly)
                    {
                        document.Protect(initProtectionType, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
                    }

                    document.Save();
                    ThisAddIn.isSubmitErrataClicked = false;
                    this.SetDocAndAuditStatus();
                }
                else
                {
                    this.SetText(lblProgress, string.Empty);
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.NoDataFoundFetchDataCanBeDoneForOpenAudits, TaldaRa.Resouce.ValidationMessages.Error);
                }
            }
            catch (Exception ex)
            {
                ThisAddIn.isSubmitErrataClicked = false;
                UtilityHelper.LogException(ex);
                // A fill that failed while protection was lifted puts tracking and protection back.
                Microsoft.Office.Interop.Word.Document document = isEnabled || initProtectionType != WdProtectionType.wdNoProtection ? Globals.ThisAddIn.Application.ActiveDocument : null;
                // A null document gives a null ProtectionType here, so the block is skipped. It is
                // also skipped when the document is already protected again, because then nothing
                // is left to restore.
                if (document?.ProtectionType == WdProtectionType.wdNoProtection)
                {
                    // The OR assignment can only turn tracking on, and it does so only if it was
                    // on before the fill began.
                    document.TrackRevisions |= isEnabled;
                    if (initProtectionType != WdProtectionType.wdNoProtection)
                    {
                        document.Protect(initProtectionType, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
                    }
                }
                this.SetText(lblProgress, string.Empty);
                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.ErrorFetchingDataFromDB, TaldaRa.Resouce.ValidationMessages.Error);
            }
        }

        /// <summary>
        /// Clears the text of CH and CB section controls, taken from lstContentControlModelInCRM,
        /// whose IDs are not in the API result, so that no template text is left where the audit
        /// supplied nothing. Models without a matching control in the document are skipped.
        /// Tracking is paused around the loop so the cleared text is not recorded as revisions, and
        /// it is turned back on only if it was on before.
        /// </summary>
        private void AssingValuesToMissingFields(List<ContentControl> lstContentControlsFromAPI)
        {
            List<ContentControl> lstContentControlsMissingInDB =
            ThisAddIn.lstContentControlModelInCRM.Where(o => o.SectionHeadingID == (int)SectionsEnum.CH || o.SectionHeadingID == (int)SectionsEnum.CB).ToList();

            Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
            bool isEnabled = document.TrackRevisions;

            if (isEnabled)
            {
                document.TrackRevisions = false;
            }

            foreach (ContentControl chControl in lstContentControlsMissingInDB)
            {
                if (lstContentControlsFromAPI.Any(o => o.ContentControlID == chControl.ContentControlID)) continue; // already available from API
                Microsoft.Office.Interop.Word.ContentControl CControl = ThisAddIn.lstConentControl.Where(o => o.ID == chControl.ContentControlID).FirstOrDefault();
                if (CControl != null)
                {
                    var lockCtrl = CControl.LockContents;
                    // The lock is lifted whether or not it was set, so the text can always be
                    // cleared. The original lock state is put back right after.
                    CControl.LockContents = false;
                    CControl.Range.Text = string.Empty;
                    CControl.LockContents = lockCtrl;
                }
            }

            if (isEnabled)
            {
                document.TrackRevisions = true;
            }
        }

        /// <summary>
        /// Divides the area fields by the unit-of-area value from the introduction section, then
        /// rebuilds the MU/RMU totals and goes on to convert volume and weight. An exception
        /// anywhere is logged and swallowed, so controls already converted keep their new text and
        /// the later steps do not run.
        /// </summary>
        private void UnitConvertForAreaControValues()
        {
            try
            {
                decimal uomValue = UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(Constants.introductionFromUnitOfArea));//mirinia_uomofareaid
                // The controls to convert are three fixed IDs plus every control whose tag is one
                // of the area tags, including all MU/RMU area tags.
                List<string> areaControls = new List<string> { Constants.excludedAreaFromScope, Constants.fmeOverlappingCertifiedAreaControlID, Constants.fmeTotalAreaUnderEvaluationControlID };
                List<string> areaTags = new List<string> { Constants.pesticideAppliedAreaTag, Constants.hcvAreaTag, Constants.gmlForestAreaTag };
                areaTags.AddRange(ThisAddIn.lstMURMUAreaTags);

                List<Microsoft.Office.Interop.Word.ContentControl> lstAreaControls = ThisAddIn.lstConentControl.Where(o => areaControls.Contains(o.ID)).ToList();
                lstAreaControls.AddRange(ThisAddIn.lstConentControl.Where(o => areaTags.Contains(o.Tag)).ToList());

                lstAreaControls.ForEach(o =>
                {
                    // The original lock state is remembered so that only controls that were locked
                    // are locked again after the write.
                    var lockCtrl = o.LockContents;
                    if (lockCtrl)
                    {
                        o.LockContents = false;
                    }

                    // The centroid longitude and latitude tags are part of the MU/RMU tag list but
                    // are not divided; they still go through UpdateContentControlValue and are
                    // rounded to four places.
                    if (o.Tag != Constants.murmuCendroidLongitudeControlTag && o.Tag != Constants.murmuCendroidLatitudeControlTag && uomValue != 0)
                    {
                        // Each stored area is divided by the unit value. A value of 250 with a
                        // unit value of 2.5 becomes 100. An empty or 0 unit value leaves the
                        // areas as they are.
                        decimal val = UtilityHelper.ToDecimal((UtilityHelper.ToDecimal(o.Range.Text) / uomValue).ToString());
                        o.Range.Text = val.ToString();
                    }
                    // Rounds the new text and copies it into the control's model, so the models
                    // that are later uploaded carry the converted values.
                    UpdateContentControlValue(o);

                    if (lockCtrl)
                    {
                        o.LockContents = true;
                    }
                });

                // The totals are computed after the division so that they add up converted
                // figures.
                UpdateTotalAreaOfMURMU();
                UnitConvertForVolumeAndWeightControValues();
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        /// <summary>
        /// Converts volume and weight controls the same way the area controls are converted,
        /// dividing each one by a unit read from the introduction section. This method has no try
        /// of its own, so an exception here reaches the catch in UnitConvertForAreaControValues.
        /// </summary>
        private void UnitConvertForVolumeAndWeightControValues()
        {
            decimal uomValueVolumne = UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(Constants.introductionFromUnitOfVolume)); //mirinia_uomofvolume
            decimal uomValueWeight = UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(Constants.introductionFromUnitOfWeight));//mirinia_uomofweight
            // Two fixed control IDs plus the MU/RMU volume tags and the main commercial volume
            // tags; this list is compared with both a control's ID and its Tag.
            List<string> volumeTagsAndIds = new List<string> { "2033688716", "610779470" };
            volumeTagsAndIds.AddRange(ThisAddIn.lstMURMUVolumeTags);
            volumeTagsAndIds.AddRange(ThisAddIn.lstMainCommercialVolumeTags);

            List<Microsoft.Office.Interop.Word.ContentControl> lstVolumeControls = ThisAddIn.lstConentControl.Where(o => volumeTagsAndIds.Contains(o.ID)).ToList();
            // Controls carrying the NTFP annual-harvest tag are added here but are not in
            // volumeTagsAndIds, so below they are divided by the weight unit rather than the
            // volume unit.
            lstVolumeControls.AddRange(ThisAddIn.lstConentControl.Where(o => volumeTagsAndIds.Contains(o.Tag) || o.Tag == Constants.NTFPCurrentAnnualHarvest).ToList());

            lstVolumeControls.ForEach(o =>
            {
                var lockCtrl = o.LockContents;
                if (lockCtrl)
                {
                    o.LockContents = false;
                }

                // Dropdown-list controls are left as they are; only their lock state is touched.
                if (o.Type != WdContentControlType.wdContentControlDropdownList)
                {
                    // A control whose ID or tag is in the volume list uses the volume unit, and
                    // any other uses the weight unit. With text 50 and a volume unit of 0.5, the
                    // control becomes 100.
                    decimal useUomValue = volumeTagsAndIds.Contains(o.ID) || volumeTagsAndIds.Contains(o.Tag) ? uomValueVolumne : uomValueWeight;
                    decimal val = UtilityHelper.ToDecimal((UtilityHelper.ToDecimal(o.Range.Text) / useUomValue).ToString());
                    o.Range.Text = val.ToString();
                    UpdateContentControlValue(o);
                }
                if (lockCtrl)
                {
                    o.LockContents = true;
                }
            });
        }

        /// <summary>
        /// For each MU/RMU row, adds the six area fields at row positions 6, 8, 10, 12, 14 and 16
        /// and writes the sum into the field at position 18. Values 10, 20, 0, 5, 0 and 0 give a
        /// total of 35. The controls carrying the first MU/RMU area tag serve as the anchors, one
        /// per row.
        /// </summary>
        private void UpdateTotalAreaOfMURMU()
        {
            var lstMURMU = ThisAddIn.lstConentControl.Where(x => x.Tag == ThisAddIn.lstMURMUAreaTags[0]).ToList();
            foreach (var mu in lstMURMU)
            {
                var murmuRow = ThisAddIn.GetCurrentRowInRepeatingSectionTable(mu.ID, (int)FieldCountInRepeatingSections.fsc_mu_rmu, "mirinia_mu_rmu");
                var tot = UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(murmuRow[6].ContentControlID)) +
                                       UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(murmuRow[8].ContentControlID)) +
                                       UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(murmuRow[10].ContentControlID)) +
                                       UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(murmuRow[12].ContentControlID)) +
                                       UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(murmuRow[14].ContentControlID)) +
                                       UtilityHelper.ToDecimal(ThisAddIn.GetContentControlValueByID(murmuRow[16].ContentControlID));

                // The total control is unlocked to be written and is locked afterwards whatever
                // its earlier state was.
                var totalAreaControl = ThisAddIn.GetContentControlByID(murmuRow[18].ContentControlID);
                totalAreaControl.LockContents = false;
                totalAreaControl.Range.Text = tot.ToString();

                // update value in modells
                var controlModel = ThisAddIn.lstContentControlModelInDocument.Where(x => x.ContentControlID == totalAreaControl.ID).Single();
                controlModel.ContentControlValue = UtilityHelper.RemovePlaceholderText(totalAreaControl.Range?.Text);
                totalAreaControl.LockContents = true;
            }
        }

        /// <summary>
        /// Rounds the numeric text of a control and writes the rounded value to both the control
        /// and its model. It acts only when the model's data type is "Floating Point Number" or the
        /// control is a plain-text control, and only when the text parses; otherwise nothing
        /// changes, as it does when no model has the control's ID.
        /// </summary>
        private void UpdateContentControlValue(Microsoft.Office.Interop.Word.ContentControl control)
        {
            ContentControl controlModel = ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(y => y.ContentControlID == control.ID);
            if (controlModel != null)
            {
                if (controlModel.DataType == "Floating Point Number" || control.Type == WdContentControlType.wdContentControlText)
                {
                    decimal dec = default(decimal);

                    // Commas are turned into dots and parsed with the invariant culture while only
                    // a decimal point is allowed, so "12,345" becomes 12.345, while text carrying
                    // a sign or thousands separators fails to parse and is left unchanged.
                    if (decimal.TryParse(control.Range.Text.Replace(",", "."), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out dec))
                    {
                        if (controlModel.ContentControlTag == Constants.murmuCendroidLongitudeControlTag || controlModel.ContentControlTag == Constants.murmuCendroidLatitudeControlTag)
                        {
                            // Coordinates keep four decimals and all other values keep one; for
                            // example, 12.345678 becomes 12.3457 and 12.345 becomes 12.3.
                            // Math.Round by default rounds halves to the even neighbour, so 2.25
                            // becomes 2.2.
                            control.Range.Text = controlModel.ContentControlValue = Math.Round(dec, 4).ToString();
                        }
                        else
                        {
                            control.Range.Text = controlModel.ContentControlValue = Math.Round(dec, 1).ToString();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Does nothing for a null or empty list. The row counts are brought into line first,
        /// because the values are then written by position into the controls that share a tag.
        /// </summary>
        public static void AddUpdateRepeatingSections(List<ContentControl> filterList)
        {
            if (filterList != null && filterList.Count > 0)
            {
                AddRepeatedSection(filterList);
                UpdateRepeatedSectionValues(filterList);
            }
        }

        /// <summary>
        /// Makes each repeating section in the document hold as many items as the API data has
        /// rows. Values are grouped by their parent section ID, and the row count is the number of
        /// values carrying the first tag in the group, so 12 values spread over 4 tags, each
        /// appearing 3 times, give 3 rows. Both lock flags are lifted before rows are changed and
        /// set back afterwards; a failing section is logged and the next one is processed.
        /// </summary>
        private static void AddRepeatedSection(List<ContentControl> filterList)
        {
            List<IGrouping<string, ContentControl>> distinctRepeatingContols = filterList.GroupBy(o => o.ParentRepeatingSectionControlID).ToList();
            foreach (IGrouping<string, ContentControl> item in distinctRepeatingContols)
            {
                if (item.Any())
                {
                    try
                    {
                        var sectionControl = ThisAddIn.GetContentControlByID(item.Key);
                        var isCcLocked = sectionControl.LockContents;
                        var isRcLocked = sectionControl.LockContentControl;
                        var repeatCount =
                            item.GroupBy(o => o.ContentControlTag).First().Count();

                        var currentRepeatCount = sectionControl.RepeatingSectionItems.Count;
                        if (isCcLocked)
                        {
                            sectionControl.LockContents = false;
                        }
                        if (isRcLocked)
                        {
                            sectionControl.LockContentControl = false;
                        }
                        // Word collections start at index 1. Each new item is inserted after the
                        // first, so a section with 1 item and 3 rows gets 2 inserts.
                        for (int i = currentRepeatCount; i < repeatCount; i++)
                        {
                            sectionControl.RepeatingSectionItems[1].InsertItemAfter();
                        }

                        // Surplus items are deleted from the front, taking item 1 each time until
                        // the count matches; 5 items and 3 rows give 2 deletions.
                        if (currentRepeatCount > repeatCount)
                        {
                            while (repeatCount < currentRepeatCount)
                            {
                                sectionControl.RepeatingSectionItems[1].Delete();
                                currentRepeatCount--;
                            }
                        }
                        if (isCcLocked)
                        {
                            sectionControl.LockContents = true;
                        }
                        if (isRcLocked)
                        {
                            sectionControl.LockContentControl = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        UtilityHelper.LogException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the first item repeatedly until one item is left, so 4 items lead to 3
        /// deletions, while a section with 0 or 1 items is left unchanged.
        /// </summary>
        private static void RemoveRepeatedSection(Microsoft.Office.Interop.Word.ContentControl repeatSectionControl)
        {
            int count = repeatSectionControl.RepeatingSectionItems.Count;

            while (1 < count)
            {
                repeatSectionControl.RepeatingSectionItems[1].Delete();
                count--;
            }
        }

        /// <summary>
        /// Writes each API value into the document control with the same tag at the same position:
        /// the i-th value for a tag goes into the i-th control with that tag, in the order of
        /// lstConentControl. If there are more values than controls, the index fails, and the rest
        /// of that tag's values are logged and skipped.
        /// </summary>
        private static void UpdateRepeatedSectionValues(List<ContentControl> filterList)
        {
            var distinctRepeatControls = filterList.GroupBy(o => o.ContentControlTag).ToList();

            foreach (var item in distinctRepeatControls)
            {
                try
                {
                    string tagname = item.Key;
                    var lstControls = ThisAddIn.lstConentControl.Where(o => o.Tag == tagname).ToList();

                    var lstValues = item.ToList();
                    if (lstControls != null && lstControls.Count > 0)
                    {
                        for (int i = 0; i < lstValues.Count; i++)
                        {
                            var ccm = lstValues[i];
                            UtilityHelper.UpdateContentControlValue(lstControls[i], ccm);
                        }
                    }
                }
                catch (Exception ex)
                {
                    UtilityHelper.LogException(ex);
                }
            }
        }

        #region Upload Data and Submit Errata Methods

        /// <summary>
        /// Uploads every control model of a validated, fetched document and then closes the audit
        /// locally. The steps are: check validation, read-only state and the audit ID; validate
        /// again; make sure the language model is present; confirm; post; and, on an empty reply,
        /// accept all revisions, lock the document read-only, upload a saved copy, save and mark
        /// the audit as closed.
        /// </summary>
        private void btnUploadData_Click(object sender, EventArgs e)
        {
            try
            {
                UtilityHelper.LogMessage($"Upload Click");

                // The flag becomes true only after the Validate button succeeds, and it is reset
                // after an upload or an upload error, so every upload needs a fresh Validate click
                // first.
                if (!isValidateSuccessful)
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.ValidationNotDone, TaldaRa.Resouce.ValidationMessages.ErrorOccurred);
                    return;
                }

                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
                var isReadOnly = document.ProtectionType == WdProtectionType.wdAllowOnlyReading;
                if (isReadOnly)
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.DocumentIsReadOnly, TaldaRa.Resouce.ValidationMessages.Error);
                    return;
                }

                string auditid = this.GetAuditUID();
                if (string.IsNullOrEmpty(auditid))
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.FetchDataNotDone, TaldaRa.Resouce.ValidationMessages.ErrorOccurred);
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                // This second validation passes fromUploadData as true, so it leaves the flag
                // alone and shows a warning of its own if the date of report is rewritten.
                bool isValid = ValidateAuditDocument(ThisAddIn.lstConentControl, true);
                UtilityHelper.LogMessage($"Validation completed");
                if (!isValid)
                {
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                this.SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.UploadDataOperationInProgress);
                // This is the shared list on ThisAddIn, so a language model added below stays in
                // it after the upload.
                List<ContentControl> lstCCModelsInDocument = ThisAddIn.lstContentControlModelInDocument;
                if (!lstCCModelsInDocument.Any())
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.AnErrorOccurred, TaldaRa.Resouce.ValidationMessages.ErrorOccurred);
                    this.SetText(lblProgress, string.Empty);
                    return;
                }
                // The upload must always carry the language control. If its model is missing, one is
                // built from the live control.
                var languageModel = lstCCModelsInDocument.SingleOrDefault(x => x.ContentControlID == Constants.auditLanguageContentControlID);
                if (languageModel == null)
                {
                    var control = ThisAddIn.GetContentControlByID(Constants.auditLanguageContentControlID);
                    languageModel = new ContentControl
                    {
                        ContentControlID = control.ID,
                        ContentControlType = control.Type.ToString(),
                        ContentControlTag = control.Tag,
                        ContentControlTitle = control.Title,
                        ContentControlValue = control.Range.Text.Trim(),
                    };
                    lstCCModelsInDocument.Add(languageModel);
                }
                else
                {
                    // A value longer than two characters or made only of spaces is reread from the
                    // live control; "EN" is kept, while a three-letter value is replaced.
                    if (languageModel.ContentControlValue.Length > 2 || languageModel.ContentControlValue.Trim().Length == 0)
                    {
                        languageModel.ContentControlValue = ThisAddIn.GetContentControlValueByID(Constants.auditLanguageContentControlID);
                    }
                }

                if (FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.WarningBeforeUpload, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.Cursor = Cursors.Arrow;
                    this.SetText(lblProgress, string.Empty);
                    return;
                }

                // The whole model list is serialized as JSON and posted with
                // fromErrataSubmit=false, which marks a full upload for this audit ID.
                StringContent content = new StringContent(JsonConvert.SerializeObject(lstCCModelsInDocument), Encoding.UTF8, "application/json");
                var accessToken = this.GetAccessToken();
                var result = FMAuditAddInService.PostData("/Audit/UploadData?fromErrataSubmit=false&auditid=" + auditid, content, accessToken);
                // The body is read by blocking on Result, and its quote marks are removed; an
                // empty body counts as success, and any other text is shown to the user as the
                // error.
                string resultToString = result.Content.ReadAsStringAsync().Result.Replace("\"", "");
                this.Cursor = Cursors.Arrow;
                this.SetText(lblProgress, string.Empty);
                if (string.IsNullOrEmpty(resultToString))
                {
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.AuditDataUpdateSuccessfully, TaldaRa.Resouce.ValidationMessages.Success);
                }
                else
                {
                    _ = FlexibleMessageBox.Show(resultToString, TaldaRa.Resouce.ValidationMessages.Error);
                }
                // The status is checked only after the body has been shown. A failing status
                // therefore throws into the general catch, which shows a second error.
                result.EnsureSuccessStatusCode();
                // The body is read a second time, and the document is locked only when that text
                // is empty.
                if (string.IsNullOrEmpty(result.Content.ReadAsStringAsync().GetAwaiter().GetResult().Replace("\"", "")))
                {
                    this.btnUploadData.Enabled = false;
                    this.btnSubmitErrata.Enabled = false;
                    Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;

                    //Unlocking all current content controls
                    List<Microsoft.Office.Interop.Word.ContentControl> lstCC = ThisAddIn.lstConentControl.Where(o => o.LockContents == true).ToList();
                    // The controls that were locked are collected first so that exactly that set
                    // is locked again after the revisions have been accepted.
                    ThisAddIn.UnlockAllControls(lstCC);

                    //UpdateLocking of Document protection
                    ProtectOrUnprotectDoc(doc.ProtectionType, false);

                    // Tracking is turned on and markup is hidden before every revision is
                    // accepted, so the stored copy carries the accepted text without revision
                    // marks.
                    doc.TrackRevisions = true;
                    doc.ShowRevisions = false;
                    doc.AcceptAllRevisions();

                    //Lock all content controls
                    ThisAddIn.UnlockAllControls(lstCC, true);

                    doc.Protect(WdProtectionType.wdAllowOnlyReading, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);

                    //file upload
                    this.UploadFileToBlob(doc, accessToken);

                    this.btnSubmitErrataRequest.Enabled = true;
                    ThisAddIn.IsProtected = true;
                    doc.Save();
                    // Clearing the flag means another upload needs another successful Validate
                    // click.
                    this.isValidateSuccessful = false;
                    ThisAddIn.auditStatus.IsAuditClosed = true;
                    this.SetDocAndAuditStatus();
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        this.cbReviewmode.Enabled = false;
                    });
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                UtilityHelper.LogException(ex);
                this.isValidateSuccessful = false;
                this.SetText(lblProgress, string.Empty);
                this.Cursor = Cursors.Arrow;
                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.ErrorInUploadingDataToCRM, TaldaRa.Resouce.ValidationMessages.Error);
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                this.SetText(lblProgress, string.Empty);
                this.isValidateSuccessful = false;
                this.Cursor = Cursors.Arrow;
                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.ErrorInUploadingDataToCRM, TaldaRa.Resouce.ValidationMessages.Error);
            }
        }

        /// <summary>
        /// Removes the text "Audit UID" from the tag of the audit UID control. A template tag of
        /// exactly "Audit UID" gives an empty string, a tag set by Fetch Data gives the ID itself,
        /// and a null tag gives null.
        /// </summary>
        private string GetAuditUID()
        {
            return ThisAddIn.lstConentControl.Where(x => x.ID == Constants.auditUIDContentControlID).FirstOrDefault().Tag?.Replace("Audit UID", "");
        }

        /// <summary>
        /// Writes a copy of the document to a temporary file and sends it to the service under a
        /// name built from the configured format, the license code, the language code and the audit
        /// start date as ddMMyyyy. IPersistFile.Save with false for its remember flag saves a copy
        /// without changing the file the document is bound to. GetTempFileName creates an empty
        /// file, which the save overwrites, and the file is deleted once the stream is closed.
        /// </summary>
        private void UploadFileToBlob(Microsoft.Office.Interop.Word.Document acDoc, string accessToken)
        {
            try
            {
                //Create File Name
                string fileName = string.Format(ConfigurationManager.AppSettings["docName"],
                                                        ThisAddIn.licenseCode,
                                                        ThisAddIn.languageCode,
                                                        ThisAddIn.auditStartDate.ToString("ddMMyyyy"));

                //Get Stream from Word
                System.Runtime.InteropServices.ComTypes.IPersistFile IPF = (System.Runtime.InteropServices.ComTypes.IPersistFile)acDoc;
                string tempFile = System.IO.Path.GetTempFileName();
                IPF.Save(tempFile, false);
                using (FileStream fs = new FileStream(tempFile, FileMode.Open, FileAccess.ReadWrite))
                {
                    UtilityHelper.LogMessage(FMAuditAddInService.UploadFileToBlob(fileName, fs, accessToken).ToString());
                }
                File.Delete(tempFile);
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                // A failed file upload reaches the caller's catch, so the audit is not shown as closed.
                throw;
            }
        }

        /// <summary>
        /// Posts only the controls whose ranges hold tracked revisions, together with a fixed set
        /// of controls that are always sent, and then protects the document as revisions-only
        /// again. The document must not be read-only, and an audit ID must be present.
        /// </summary>
        private void btnSubmitErrata_Click(object sender, EventArgs e)
        {
            UtilityHelper.LogMessage($"Submit Errata Click");
            if (Globals.ThisAddIn.Application.ActiveDocument.ProtectionType == WdProtectionType.wdAllowOnlyReading)
            {
                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.DocumentIsReadOnly, TaldaRa.Resouce.ValidationMessages.Error);
                return;
            }
            ThisAddIn.isSubmitErrataClicked = true;
            SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.SubmitErrataInitiated);
            try
            {
                string auditid = this.GetAuditUID();
                if (string.IsNullOrEmpty(auditid))
                {
                    this.SetText(lblProgress, string.Empty);
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.FetchDataNotDone, TaldaRa.Resouce.ValidationMessages.ErrorOccurred);
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                bool validationSuccessful = false;

                // TrackChanges fills the ref flag. False means validation failed or an error
                // occurred, and both of these have already been reported to the user, so nothing
                // further is shown here.
                var lstControlModels = this.TrackChanges(ref validationSuccessful);
                if (validationSuccessful)
                {
                    // An empty list with the flag still true means no control holds a revision and
                    // no repeating entity was deleted.
                    if (lstControlModels.Count > 0)
                    {
                        var result = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.ErrataSubmitConfirmation, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        UtilityHelper.LogMessage($"Confirm message");
                        if (result == DialogResult.Yes)
                        {
                            SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.SubmitErrataOperationInProgress);

                            #region BELOW CONTROLS / SECTIONS SHOULD BE PASSED IRRESPECTIVE OF USER HAS MADE ANY CHANGES OR NOT.

                            //Always send these section controls
                            if (!lstControlModels.Any(x => x.ContentControlID == Constants.fscLicenseCodeContentControlID))
                            {
                                // The license code and the units of area, volume, pesticide and
                                // weight are added when absent, because the server needs them to
                                // read the other values.
                                lstControlModels.Add(ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.fscLicenseCodeContentControlID));
                            }
                            if (!lstControlModels.Any(x => x.ContentControlID == Constants.introductionFromUnitOfArea))
                            {
                                lstControlModels.Add(ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.introductionFromUnitOfArea));
                            }
                            if (!lstControlModels.Any(x => x.ContentControlID == Constants.introductionFromUnitOfVolume))
                            {
                                lstControlModels.Add(ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.introductionFromUnitOfVolume));
                            }
                            if (!lstControlModels.Any(x => x.ContentControlID == Constants.introductionFromUnitOfPesticide))
                            {
                                lstControlModels.Add(ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.introductionFromUnitOfPesticide));
                            }
                            if (!lstControlModels.Any(x => x.ContentControlID == Constants.introductionFromUnitOfWeight))
                            {
                                lstControlModels.Add(ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.introductionFromUnitOfWeight));
                            }
                            // The date of report is the control SetDateOfReport rewrites, and it is
                            // never sent with errata.
                            if (lstControlModels.Any(x => x.ContentControlID == Constants.dateOfReport))
                            {
                                lstControlModels.RemoveAll(o => o.ContentControlID == Constants.dateOfReport);
                            }
                            if (!lstControlModels.Any(x => x.ContentControlID == Constants.fmeChangeOfScopeSincePrevAudit))
                            {
                                lstControlModels.Add(ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.fmeChangeOfScopeSincePrevAudit));
                            }
                            //Refresh the language model and append
                            var languageModel = ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.auditLanguageContentControlID);
                            // The same refresh rule as in the upload, except that only an empty
                            // value counts as blank here; "FR" is kept, while an empty value or
                            // one longer than two characters is reread from the control.
                            if (languageModel.ContentControlValue.Length > 2 || languageModel.ContentControlValue.Length == 0)
                            {
                                languageModel.ContentControlValue = ThisAddIn.GetContentControlValueByID(Constants.auditLanguageContentControlID);
                            }
                            lstControlModels.Add(languageModel);


                            #endregion

                            StringContent content = new StringContent(JsonConvert.SerializeObject(lstControlModels), Encoding.UTF8, "application/json");

                            UtilityHelper.LogMessage($"HTTP execution started");

                            var accessToken = this.GetAccessToken();

                            // fromErrataSubmit=true marks this post as a set of corrections rather
                            // than a full upload.
                            var result2 = FMAuditAddInService.PostData("/Audit/UploadData?fromErrataSubmit=true&auditid=" + auditid, content, accessToken);
                            // The status is checked before the body is read, so a failing status
                            // goes straight to the catch and its error message.
                            result2.EnsureSuccessStatusCode();
                            UtilityHelper.LogMessage($"HTTP executed");
                            string resultToString = result2.Content.ReadAsStringAsync().GetAwaiter().GetResult().Replace("\"", "");
                            this.SetText(lblProgress, string.Empty);
                            this.Cursor = Cursors.Arrow;
                            if (string.IsNullOrEmpty(resultToString))
                            {
                                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.SubmitErrataChangesUpdatedSuccessfully, TaldaRa.Resouce.ValidationMessages.Success);
                                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
                                // Protection is lifted first so that it can then be set again as
                                // revisions-only, which keeps later edits tracked for the next
                                // errata.
                                bool isReadOnly = document.ProtectionType == WdProtectionType.wdAllowOnlyReading || document.ProtectionType == WdProtectionType.wdAllowOnlyRevisions;
                                if (isReadOnly)
                                {
                                    document.Unprotect(UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]));
                                }

                                document.Protect(WdProtectionType.wdAllowOnlyRevisions, false,
                                    UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
                                document.Save();
                                ThisAddIn.IsProtected = true;
                                this.btnSubmitErrata.Enabled = false;
                                this.btnSubmitErrataRequest.Enabled = true;
                                // Deleted entities have now been sent, so the list is emptied to
                                // keep them out of the next errata.
                                ThisAddIn.lstDeletedEntities.Clear();
                                UtilityHelper.LogMessage($"Doc saved successfully");
                                this.SetDocAndAuditStatus();
                            }
                            else
                            {
                                this.SetText(lblProgress, string.Empty);
                                this.Cursor = Cursors.Arrow;
                                _ = FlexibleMessageBox.Show($"{TaldaRa.Resouce.ValidationMessages.UpdateOperationFailed} - {resultToString}", TaldaRa.Resouce.ValidationMessages.Error);
                            }
                        }
                    }
                    else
                    {
                        this.SetText(lblProgress, string.Empty);
                        this.Cursor = Cursors.Arrow;
                        _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.NoChangesFound, TaldaRa.Resouce.ValidationMessages.Warning);
                    }
                }
                this.SetText(lblProgress, string.Empty);
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                UtilityHelper.LogException(ex);
                this.SetText(lblProgress, string.Empty);
                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.ErrorInSubmittingErrataToDB, TaldaRa.Resouce.ValidationMessages.Error);
            }
            ThisAddIn.isSubmitErrataClicked = false;
        }

        /// <summary>
        /// Get Access Token for API call
        /// </summary>
        /// <returns></returns>
        private string GetAccessToken()
        {
            // Tries a silent token for the cached account whose ID matches the sign-up/sign-in
            // policy and falls back to an interactive prompt when MSAL says user input is needed.
            // It returns an empty string when both attempts fail, when another error occurs, or
            // when the token is empty, and callers pass that value on as it is.
            AuthenticationResult authResult = null;

            string accessToken = string.Empty;
            // The account list is read by blocking on Result, so this method has to be called from
            // a context where blocking is acceptable.
            var accounts = this.b2CPublicClientApp.GetAccountsAsync().Result;
            try
            {
                authResult = this.b2CPublicClientApp.AcquireTokenSilent(b2CApiScopes, GetAccountByPolicy(accounts, policySignUpSignIn)).ExecuteAsync().GetAwaiter().GetResult();
            }
            catch (MsalUiRequiredException ex)
            {
                UtilityHelper.LogException(ex);
                try
                {
                    // The prompt is parented to this pane, and GetResult blocks until the user
                    // finishes or cancels it.
                    authResult = this.b2CPublicClientApp.AcquireTokenInteractive(b2CApiScopes)
                        .WithParentActivityOrWindow(this) // optional, used to center the browser on the window
                        .ExecuteAsync().GetAwaiter().GetResult();
                }
                catch (MsalException msalex)
                {
                    UtilityHelper.LogException(msalex);
                    FlexibleMessageBox.Show($"Error Acquiring Token:{Environment.NewLine}{msalex}");
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                FlexibleMessageBox.Show($"Error Acquiring Token Silently:{Environment.NewLine}{ex}");
                return string.Empty;
            }

            if (authResult != null)
            {
                if (string.IsNullOrEmpty(authResult.AccessToken))
                {
                    FlexibleMessageBox.Show("Access token is null (could be expired). Please do interactive log-in again.", "Error");
                }
                else
                {
                    accessToken = authResult.AccessToken;
                }
            }
            return accessToken;
        }

        /// <summary>
        /// Acts only when the given type is read-only or revisions-only. With doProtect false, it
        /// lifts the current protection; with true, it applies the given type unless the document
        /// already has it. Called with wdNoProtection, it does nothing either way. Callers capture
        /// the type before lifting protection and pass the same value back to restore it.
        /// </summary>
        private void ProtectOrUnprotectDoc(WdProtectionType protectionType, bool doProtect)
        {
            Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;

            bool isReadOnly = protectionType == WdProtectionType.wdAllowOnlyReading || protectionType == WdProtectionType.wdAllowOnlyRevisions;
            if (isReadOnly)
            {
                if (!doProtect)
                {
                    document.Unprotect(UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]));
                }
                else
                {
                    if (document.ProtectionType != protectionType)
                    {
                        document.Protect(protectionType, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the models of changed controls and sets the ref flag. Tracking is paused while
        /// every content control in the document body is scanned for revisions in its range, and
        /// repeating entities the user deleted are added next. Validation runs only when something
        /// changed, and each changed control then adds its own model or a wider group of related
        /// models.
        /// </summary>
        private List<ContentControl> TrackChanges(ref bool validationSuccessful)
        {
            List<ContentControl> lstTrackedControlModels = new List<ContentControl>();
            Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;

            try
            {
                // Revisions are made visible before the scan, and the document is left showing
                // them afterwards.
                Revisions revisions = document.Revisions;
                document.ShowRevisions = true;
                bool IsTrackEnabled = document.TrackRevisions;

                validationSuccessful = true;
                SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.TrackingChanges);
                List<Microsoft.Office.Interop.Word.ContentControl> lstTrackedControls = new List<Microsoft.Office.Interop.Word.ContentControl>();
                UtilityHelper.LogMessage($"Revisions Count::{revisions.Count}");
                if (IsTrackEnabled)
                {
                    document.TrackRevisions = false;
                }

                // Iterate through the collection of content controls
                foreach (Microsoft.Office.Interop.Word.ContentControl control in document.Content.ContentControls)
                {
                    try
                    {
                        // The parent control is never treated as changed.
                        if (control.ID != Constants.parentControlID && control.Range.Revisions.Count > 0)
                        {
                            lstTrackedControls.Add(control);
                        }
                    }
                    catch (Exception ex)
                    {
                        UtilityHelper.LogException(ex);
                    }
                }

                if (IsTrackEnabled)
                {
                    document.TrackRevisions = true;
                }

                UtilityHelper.LogMessage("Revisions loop executed");
                this.GetMissingDeletedSections(lstTrackedControlModels);

                // With no revision and no deletion, the empty list is returned while the flag is
                // still true, so the caller reports that no changes were found.
                if (lstTrackedControls.Count == 0 && lstTrackedControlModels.Count == 0) return lstTrackedControlModels;


                validationSuccessful = this.ValidateAuditDocument(ThisAddIn.lstConentControl, true);
                UtilityHelper.LogMessage($"Validation executed");
                if (validationSuccessful)
                {
                    foreach (Microsoft.Office.Interop.Word.ContentControl control in lstTrackedControls)
                    {
                        // A control whose model is already in the list, for example because it was
                        // added with its whole entity, is not processed again.
                        if (!lstTrackedControlModels.Any(o => o.ContentControlID == control.ID))
                        {
                            var controlModelInDocument = ThisAddIn.lstContentControlModelInDocument.Where(o => o.ContentControlID == control.ID).FirstOrDefault();
                            if (controlModelInDocument != null)
                            {
                                // A change in a repeating-section entity sends every model of that
                                // entity. A change in a multi-select set sends every model with
                                // the same entity and field, and a change in the FME section sends
                                // every model of that entity in that section; any other control
                                // sends only its own model.
                                if (ThisAddIn.lstRepeatingSectionEntityNames.Contains(controlModelInDocument.EntityName))
                                {
                                    var models = ThisAddIn.lstContentControlModelInDocument.Where(o => o.EntityName == controlModelInDocument.EntityName).ToList();
                                    lstTrackedControlModels.AddRange(models.Except(lstTrackedControlModels));
                                }
                                else if (controlModelInDocument.DataType == "Multi Select Option Set")
                                {
                                    var models = ThisAddIn.lstContentControlModelInDocument.Where(o => o.EntityName == controlModelInDocument.EntityName && o.FieldName == controlModelInDocument.FieldName).ToList();
                                    lstTrackedControlModels = lstTrackedControlModels.Union(models).ToList();
                                }
                                else if (controlModelInDocument.SectionHeadingID == (int)SectionsEnum.FME)
                                {
                                    var trackedModels = ThisAddIn.lstContentControlModelInDocument.Where(o => o.EntityName == controlModelInDocument.EntityName && o.SectionHeadingID == controlModelInDocument.SectionHeadingID).ToList();
                                    lstTrackedControlModels = lstTrackedControlModels.Union(trackedModels).ToList();
                                }
                                else
                                {
                                    lstTrackedControlModels.Add(controlModelInDocument);
                                }
                            }
                        }
                    }
                    UtilityHelper.LogMessage($"For each executed");
                }
            }
            catch (Exception ex)
            {
                // On error the flag turns false, and whatever has been collected up to that point
                // is still returned.
                validationSuccessful = false;
                UtilityHelper.LogException(ex);
                _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.ErrorOccurred, TaldaRa.Resouce.ValidationMessages.Error);
            }
            return lstTrackedControlModels;
        }

        /// <summary>
        /// If user deletes any repeating section then all controls of that entity are added to the tracked control models
        /// </summary>
        /// <param name="lstTrackedControlModels"></param>
        private void GetMissingDeletedSections(List<ContentControl> lstTrackedControlModels)
        {
            // An entity is added only if it belongs to a repeating section and none of its models
            // are in the list yet; this avoids a second copy when the caller has already included
            // the entity.
            if (ThisAddIn.lstDeletedEntities.Count > 0)
            {
                foreach (string entityName in ThisAddIn.lstDeletedEntities)
                {
                    if (ThisAddIn.lstRepeatingSectionEntityNames.Contains(entityName)) // no need to handle childs for repeating sections as parent will be deleted
                    {
                        if (!lstTrackedControlModels.Any(o => o.EntityName == entityName))
                        {
                            var models = ThisAddIn.lstContentControlModelInDocument.Where(o => o.EntityName == entityName).ToList();
                            lstTrackedControlModels.AddRange(models.Except(lstTrackedControlModels));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, refreshes the document's first table of contents, deletes every
        /// comment while the previously locked controls are unlocked, locks them again and saves.
        /// The protection type is left as it is.
        /// </summary>
        private void btnFinalize_Click(object sender, EventArgs e)
        {
            if (FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.AreYouSureFinalizeChanges, TaldaRa.Resouce.ValidationMessages.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
                doc.TablesOfContents[1].Update();
                List<Microsoft.Office.Interop.Word.ContentControl> lstCC = ThisAddIn.lstConentControl.Where(o => o.LockContents == true).ToList();

                ThisAddIn.UnlockAllControls(lstCC);

                if (Globals.ThisAddIn.Application.ActiveDocument.Comments.Count > 0)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.DeleteAllComments();
                }
                ThisAddIn.UnlockAllControls(lstCC, true);
                doc.Save();
                _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.DeletedAllCommentsSuccessfully, TaldaRa.Resouce.ValidationMessages.Success);
            }
        }
        #endregion
        #region Validation Methods

        /// <summary>
        /// Refuses a read-only document. It first looks for repeating sections whose tags have
        /// different row counts and lists them without running the full check; otherwise it runs
        /// the full validation with fromUploadData false, which can enable the upload button. An
        /// error is shown and then rethrown.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Word.WdProtectionType protectionType = Globals.ThisAddIn.Application.ActiveDocument.ProtectionType;
            try
            {
                if (protectionType == WdProtectionType.wdAllowOnlyReading)
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.DocumentIsReadOnly, TaldaRa.Resouce.ValidationMessages.Error);
                    return;
                }

                List<string> strMessage = new List<string>();
                bool missingControls = this.CheckIfMissingRepeatSectionControls(ref strMessage);
                if (missingControls)
                {
                    _ = FlexibleMessageBox.Show(string.Join((Environment.NewLine + Environment.NewLine), strMessage.ToArray()).Insert(0, $"{TaldaRa.Resouce.ValidationMessages.ContentControlsMissing}{Environment.NewLine}{Environment.NewLine}"), TaldaRa.Resouce.ValidationMessages.FixTheValidationErrors);
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                this.ValidateAuditDocument(ThisAddIn.lstConentControl, false);
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                UtilityHelper.LogException(ex);
                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.AnErrorOccurred, TaldaRa.Resouce.ValidationMessages.Error);
                throw;
            }
        }
        /// <summary>
        /// Runs every validator and reports the collected messages, returning true only when none
        /// remain. Protection and control locks are lifted for the run and restored with the
        /// captured type afterwards, on success and on error alike. During the run the
        /// global-validation and focus-out flags are set and the shared message list is cleared, so
        /// each validator adds to that list.
        /// </summary>
        private bool ValidateAuditDocument(List<Microsoft.Office.Interop.Word.ContentControl> lstCC, bool fromUploadData)
        {
            Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
            var protectionType = document.ProtectionType;
            bool validationStatus = false;
            // The locked controls are captured before anything is unlocked, so that exactly this
            // set is locked again at the end.
            List<Microsoft.Office.Interop.Word.ContentControl> lstLockedCtrls = ThisAddIn.lstConentControl.Where(o => o.LockContents == true).ToList();
            try
            {
                SetText(this.lblProgress, TaldaRa.Resouce.ValidationMessages.ValidationOperationInProgress);
                ProtectOrUnprotectDoc(protectionType, false);
                ThisAddIn.UnlockAllControls(lstLockedCtrls);

                ThisAddIn.forGlobalValidation = true;
                ThisAddIn.showValidationMessageOnControlFocusOut = true;
                ThisAddIn.lstGlobalValidationMessage.Clear();

                // When controls are missing, the per-control validators are skipped and the
                // missing-control messages make up the whole report.
                bool missingControls = AddValidationMessageForMissingControls();

                if (!missingControls)
                {
                    foreach (Microsoft.Office.Interop.Word.ContentControl control in lstCC)
                    {
                        // Each control is run through its exit validator and then its enter
                        // validator, the same handlers that fire when the user moves between
                        // controls.
                        ThisAddIn.ValidateOnControlExit(control);
                        ThisAddIn.ValidateOnControlEnter(control);
                    }
                }

                ThisAddIn.forGlobalValidation = false;
                // After the run, the focus-out flag goes back to the value of the pane's checkbox
                // instead of staying true.
                ThisAddIn.showValidationMessageOnControlFocusOut = this.chkShowFocusOutValidtionMessage.Checked;
                ThisAddIn.lstGlobalValidationMessage.RemoveAll(x => string.IsNullOrEmpty(x));

                if (ThisAddIn.lstGlobalValidationMessage.Any())
                {
                    List<string> lstMsg = ThisAddIn.lstGlobalValidationMessage;
                    // Entries that are nothing more than the trimmed error prefix followed by a
                    // generic message are dropped, since they name no control.
                    lstMsg.RemoveAll(x => x.Equals(ThisAddIn.errorMsgPrefix.TrimStart() + ValidationMessages.EnterValidFormat) || x.Equals(ThisAddIn.errorMsgPrefix.TrimStart() + ValidationMessages.MandatoryField) || x.Equals(ThisAddIn.errorMsgPrefix.TrimStart() + ValidationMessages.InvalidDateFormat) || x.Equals(ThisAddIn.errorMsgPrefix.TrimStart() + ValidationMessages.EmailFormatInvalid) || x.Equals(ThisAddIn.errorMsgPrefix.TrimStart() + ValidationMessages.AnErrorOccurred));
                    // The error placeholder followed by four spaces is removed from each line, and
                    // duplicates are dropped, so the same message for several controls is shown
                    // once.
                    lstMsg = lstMsg.Select(o => o.Replace($"{ValidationMessages.ERRORPlaceholder}    ", "")).ToList();
                    lstMsg = lstMsg.Distinct().ToList();
                    string msg = string.Join((Environment.NewLine + Environment.NewLine), lstMsg.ToArray());
                    msg = msg.Replace($"{ValidationMessages.ERRORPlaceholder}    ", "");
                    this.SetText(lblProgress, string.Empty);
                    // Even when every entry has been filtered out, validation still fails, and
                    // only the heading is shown.
                    if (lstMsg.Any())
                    {
                        msg = msg.Insert(0, $"{ValidationMessages.PleaseFixValidationErrorsInDocument}{Environment.NewLine}{Environment.NewLine}{ValidationMessages.ErrorsNotDisplayedInDocument}{Environment.NewLine}{Environment.NewLine}");
                        _ = FlexibleMessageBox.Show(msg, TaldaRa.Resouce.ValidationMessages.FixTheValidationErrors);
                        validationStatus = false;
                    }
                    else
                    {
                        msg = msg.Insert(0, TaldaRa.Resouce.ValidationMessages.PleaseFixValidationErrorsInDocument);
                        _ = FlexibleMessageBox.Show(msg, TaldaRa.Resouce.ValidationMessages.FixTheValidationErrors);
                        validationStatus = false;
                    }
                }
                else
                {
                    // From the Validate button, success sets the upload flag and puts any
                    // date-of-report notice into the success box. Upload is enabled only when the
                    // audit is open and the sign-in button is disabled.
                    if (!fromUploadData)
                    {
                        this.isValidateSuccessful = true;
                        var isChanged = this.SetDateOfReport();
                        _ = FlexibleMessageBox.Show($"{TaldaRa.Resouce.ValidationMessages.ValidationSuccessful}{Environment.NewLine}{isChanged}", TaldaRa.Resouce.ValidationMessages.Success);
                        if (!ThisAddIn.auditStatus.IsAuditClosed && !this.btnB2CSignIn.Enabled)
                        {
                            this.SetButton(this.btnUploadData, true);
                        }

                    }
                    else
                    {
                        // From an upload, the date of report is still refreshed, and any change
                        // appears as a separate warning.
                        this.SetDateOfReport(false);
                    }
                    this.SetText(lblProgress, string.Empty);
                    validationStatus = true;
                }
                ThisAddIn.UnlockAllControls(lstLockedCtrls, true);
                ProtectOrUnprotectDoc(protectionType, true);
                return validationStatus;
            }
            catch (Exception ex)
            {
                ThisAddIn.forGlobalValidation = false;
                this.SetText(lblProgress, string.Empty);
                UtilityHelper.LogException(ex);
                ThisAddIn.UnlockAllControls(lstLockedCtrls, true);
                ProtectOrUnprotectDoc(protectionType, true);
                throw;
            }
        }

        /// <summary>
        /// Sets the date-of-report control to today when it is empty or holds another day, written
        /// in the control's own DateDisplayFormat. The stored text is parsed with the invariant
        /// culture, and the two dates are compared as day, month and year strings. It returns the
        /// change notice, or an empty string when nothing changed, when the control is absent or
        /// when parsing failed, the last of which is only logged.
        /// </summary>
        private string SetDateOfReport(bool isFromValidate = true)
        {
            string strMessage = string.Empty;
            try
            {
                DateTime result;
                var dateOfReportControl = ThisAddIn.lstConentControl.Where(o => o.ID == Constants.dateOfReport).
                    FirstOrDefault();

                if (dateOfReportControl != null)
                {
                    string controlValue = ThisAddIn.GetContentControlValueByID(Constants.dateOfReport);
                    if (!string.IsNullOrEmpty(controlValue))
                    {
                        result = DateTime.Parse(controlValue, System.Globalization.CultureInfo.InvariantCulture);

                        if (result.ToString("dd MM yyyy") != (DateTime.Now.Date).ToString("dd MM yyyy", System.Globalization.CultureInfo.InvariantCulture))
                        {
                            // The range is emptied before the new date is written to it.
                            dateOfReportControl.Range.Text = "";
                            dateOfReportControl.Range.Text = DateTime.Now.ToString(dateOfReportControl.DateDisplayFormat);
                            strMessage = TaldaRa.Resouce.ValidationMessages.DateOfReportChanged;
                        }
                    }
                    else
                    {
                        dateOfReportControl.Range.Text = "";
                        dateOfReportControl.Range.Text = DateTime.Now.ToString(dateOfReportControl.DateDisplayFormat);
                        strMessage = TaldaRa.Resouce.ValidationMessages.DateOfReportChanged;
                    }

                }
                //the below condition is added because after upload if user validates as warn dialog comes to user which is disturbing
                if (!isFromValidate && !string.IsNullOrEmpty(strMessage))
                {
                    _ = FlexibleMessageBox.Show(strMessage, TaldaRa.Resouce.ValidationMessages.Warning);
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
            return strMessage;
        }

        /// <summary>
        /// Adds two kinds of messages to the shared list: models with no parent repeating section
        /// whose IDs are not in the document, and repeating-section tags with fewer rows than their
        /// siblings. A parent ID made only of dashes counts as none. Numbering runs across both
        /// kinds, so two missing controls and one short tag are listed as 1, 2 and 3, under a
        /// single heading. Returns true if either kind was found.
        /// </summary>
        private bool AddValidationMessageForMissingControls()
        {
            try
            {
                bool result = false;
                var lstContentControlIDs = ThisAddIn.lstConentControl.Select(x => x.ID).ToList();
                var mandatoryControl = ThisAddIn.lstContentControlModelInCRM
                .Where(x => string.IsNullOrEmpty(x.ParentRepeatingSectionControlID.Replace("-", "")) &&
                !lstContentControlIDs.Contains(x.ContentControlID)).ToList();
                var missingControls = GetmissingControls();
                int number = 1;
                if (mandatoryControl.Any())
                {
                    result = true;
                    ThisAddIn.lstGlobalValidationMessage.Add(TaldaRa.Resouce.ValidationMessages.ContentControlsMissing);
                    foreach (var item in mandatoryControl)
                    {
                        ThisAddIn.lstGlobalValidationMessage.Add(string.Format("{0}. '{1}' control in '{2}' section", number++, item.ContentControlLabel, item.SectionHeading));
                    }
                }
                if (missingControls.Any())
                {
                    result = true;

                    // The heading may already be present from the first kind, so it is added only
                    // once.
                    if (!ThisAddIn.lstGlobalValidationMessage.Any(x => x == TaldaRa.Resouce.ValidationMessages.ContentControlsMissing))
                    {
                        ThisAddIn.lstGlobalValidationMessage.Add(TaldaRa.Resouce.ValidationMessages.ContentControlsMissing);
                    }
                    foreach (var item in missingControls)
                    {
                        ThisAddIn.lstGlobalValidationMessage.Add(string.Format("{0}. '{1}' control in '{2}' repeating section", number++, item.ContentControlLabel, item.SectionHeading));
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }

        }

        /// <summary>
        /// Appends one numbered line per short repeating-section tag to the caller's list and
        /// returns true when there is at least one.
        /// </summary>
        private bool CheckIfMissingRepeatSectionControls(ref List<string> strMessage)
        {
            bool result = false;
            var missingControls = GetmissingControls();
            if (missingControls.Any())
            {
                result = true;
                int number = 1;
                foreach (var item in missingControls)
                {
                    strMessage.Add(string.Format("{0}. '{1}' control in '{2}' repeating section", number++, item.ContentControlLabel, item.SectionHeading));
                }
            }
            return result;
        }

        /// <summary>
        /// Within each repeating section, counts the models per tag and reports the first model of
        /// every tag that has fewer than the largest count. With tags A, B and C appearing 3, 3 and
        /// 2 times, only C is reported. A tag with no model at all does not appear in the grouping.
        /// </summary>
        private List<ContentControl> GetmissingControls()
        {
            List<ContentControl> lstMissingControls = new List<ContentControl>();

            List<int> repeatedSections = RenreVio.Common.Utilities.RepeatedSections;
            foreach (var repeatingControlGroup in ThisAddIn.lstContentControlModelInDocument.Where(o => repeatedSections.Contains(o.SectionHeadingID)).GroupBy(c => c.SectionHeadingID).ToList())
            {
                var childRepeatedSections = repeatingControlGroup.GroupBy(c => c.ContentControlTag).ToList();
                int maxRepeat = childRepeatedSections.Max(c => c.Count());

                foreach (var item in childRepeatedSections)
                {
                    if (maxRepeat != item.Count())
                    {
                        lstMissingControls.Add(item.FirstOrDefault());
                    }
                }
            }
            return lstMissingControls;
        }

        #endregion

        /// <summary>
        /// The method has no body, and the button that raises it is hidden in the designer.
        /// </summary>
        private async void btnADSignIn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// B2C sign in
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnB2CSignIn_Click(object sender, EventArgs e)
        {
            // The button is disabled before the first await, so a second click cannot start
            // another sign-in; every failure path below enables it again.
            this.SetButton(this.btnB2CSignIn, false);

            UtilityHelper.LogMessage($"Sign in button clicked at: " + DateTime.UtcNow.ToString());
            AuthenticationResult authResult = null;
            try
            {
                // The interactive prompt is always shown. When a cached account exists, it is
                // passed along with the request.
                var accounts = await this.b2CPublicClientApp.GetAccountsAsync();
                if (accounts?.FirstOrDefault() == null)
                {
                    authResult = await this.b2CPublicClientApp
                                           .AcquireTokenInteractive(b2CApiScopes)
                                           .WithParentActivityOrWindow(this)
                                           .ExecuteAsync();
                }
                else
                {
                    authResult = await this.b2CPublicClientApp
                                          .AcquireTokenInteractive(b2CApiScopes)
                                          .WithParentActivityOrWindow(this)
                                          .WithAccount(accounts.FirstOrDefault())
                                          .ExecuteAsync();
                }

                this.SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.SignInOperationInProgress);
                this.DisplayUserInfo(authResult);
                this.UpdateSignInState(true);
                // The progress text is set and then cleared immediately, so no text remains after
                // sign-in.
                this.SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.FetchingOpenAuditsInProgress);
                this.SetText(this.lblProgress, string.Empty);
            }
            catch (MsalException ex)
            {
                this.SetText(this.lblProgress, string.Empty);
                UtilityHelper.LogException(ex);
                try
                {
                    // An MSAL error whose message contains this code starts a second prompt
                    // against the reset-password authority with account selection. Any other MSAL
                    // error re-enables the button and is only logged.
                    if (ex.Message.Contains("AADB2C90118"))
                    {
                        authResult = await this.b2CPublicClientApp
                                      .AcquireTokenInteractive(b2CApiScopes)
                                      .WithParentActivityOrWindow(this)
                                      .WithPrompt(Prompt.SelectAccount)
                                      .WithB2CAuthority(AuthorityResetPassword)
                                      .ExecuteAsync();
                        this.DisplayUserInfo(authResult);
                        this.UpdateSignInState(true);
                        return;
                    }
                    else
                    {
                        this.SetButton(this.btnB2CSignIn, true);
                        return;
                    }
                }
                catch (Exception innerEx)
                {
                    this.SetButton(this.btnB2CSignIn, true);
                    this.SetText(this.lblProgress, string.Empty);
                    UtilityHelper.LogException(ex);
                    FlexibleMessageBox.Show($"Error Acquiring Token:{Environment.NewLine}{innerEx.Message}");
                }
            }
            catch (Exception ex)
            {
                this.SetButton(this.btnB2CSignIn, true);
                this.SetText(this.lblProgress, string.Empty);
                UtilityHelper.LogException(ex);
                FlexibleMessageBox.Show($"Error Acquiring Token:{Environment.NewLine}{ex.Message}");
            }
        }

        /// <summary>
        /// Clears the browser cache
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnSignOut_Click(object sender, EventArgs e)
        {
            // Only the browser cache is cleared, and only MSAL exceptions are caught here; the
            // button that calls this is hidden in the designer.
            try
            {
                WebBrowserHelper.ClearCache();
            }
            catch (MsalException ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        /// <summary>
        /// Appends one line, made of the level and the message, to a file next to the add-in
        /// assembly whose name ends in ".msalLogs.txt". The containsPii argument is not used, since
        /// the client is built with personal-data logging turned off.
        /// </summary>
        private static void Log(LogLevel level, string message, bool containsPii)
        {
            var controlLogMessage = String.Format("{0} {1}", level, message);
            var formattedLogMessage = new StringBuilder();
            formattedLogMessage.AppendLine(controlLogMessage);
            File.AppendAllText(System.Reflection.Assembly.GetExecutingAssembly().Location + ".msalLogs.txt", formattedLogMessage.ToString());
            formattedLogMessage.Clear();
        }

        /// <summary>
        /// Sets the buttons after a sign-in change. Signed in with a closed audit, upload and
        /// errata are disabled and errata request is enabled; with an open audit, only errata is
        /// disabled. In both cases the sign-in buttons are disabled and the sign-out hint is shown.
        /// Signed out, fetch, upload and errata are disabled and the sign-in buttons are enabled
        /// again.
        /// </summary>
        private void UpdateSignInState(bool signedIn)
        {
            if (signedIn)
            {
                if (!ThisAddIn.auditStatus.IsAuditClosed)
                {
                    this.SetButton(this.btnSubmitErrata, false);
                }
                else
                {
                    this.SetButton(this.btnUploadData, false);
                    this.SetButton(this.btnSubmitErrata, false);
                    this.SetButton(this.btnSubmitErrataRequest, true);
                }

                this.SetButton(this.btnADSignIn, false);
                this.SetButton(this.btnB2CSignIn, false);
                this.SetText(this.lblSignOut, TaldaRa.Resouce.ValidationMessages.ToSignOutCloseDocument);

                // Revision mode is locked once errata or an errata request is available, so the
                // checkbox cannot change the protection that the errata steps set.
                if (this.btnSubmitErrata.Enabled || this.btnSubmitErrataRequest.Enabled)
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        this.cbReviewmode.Enabled = false;
                    });
                }
            }
            else
            {
                this.SetButton(this.btnFeedDataFromAPI, false);
                this.SetButton(this.btnUploadData, false);
                this.SetButton(this.btnSubmitErrata, false);
                this.SetButton(this.btnADSignIn, true);
                this.SetButton(this.btnB2CSignIn, true);
                this.SetText(this.lblSignOut, string.Empty);
            }

            //button state for submit errata
            if (!this.btnUploadData.Enabled && this.btnSubmitErrata.Enabled)
            {
                if (!ThisAddIn.IsProtected)
                {
                    Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;

                    document.TrackRevisions = true;
                    document.ActiveWindow.View.MarkupMode = WdRevisionsMode.wdBalloonRevisions;
                    document.ShowRevisions = false;
                }

                this.Invoke((MethodInvoker)delegate ()
                {
                    this.cbReviewmode.Enabled = false;
                });
            }
        }

        /// <summary>
        /// Reads the given_name claim from the ID token. A null result leaves the label as it is,
        /// and a missing claim yields "Welcome, !".
        /// </summary>
        private void DisplayUserInfo(AuthenticationResult authResult)
        {
            if (authResult != null)
            {
                JObject user = ParseIdToken(authResult.IdToken);
                this.SetText(this.lblUserName, "Welcome, " + user["given_name"]?.ToString() + "!");
            }
        }


        /// <summary>
        /// When called from a thread other than the one that owns the label, it calls itself again
        /// on that thread through Invoke, which waits for the update to finish; otherwise the text
        /// is set directly. The other Set helpers below work the same way.
        /// </summary>
        private void SetText(Label lbl, string text)
        {
            if (lbl.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(this.SetText);
                this.Invoke(d, new object[] { lbl, text });
            }
            else
            {
                lbl.Text = text;
            }
        }

        private void SetComboBox(ComboBox cb, Dictionary<string, string> source)
        {
            if (cb.InvokeRequired)
            {
                SetComboBoxCallback d = new SetComboBoxCallback(this.SetComboBox);
                this.Invoke(d, new object[] { cb, source });
            }
            else
            {
                // Wrapping the dictionary in a BindingSource makes each item a KeyValuePair of
                // strings, which the selection and drop-down handlers cast back. Value is
                // displayed, Key is kept as the value, and a null source empties the list.
                cb.DataSource = (source == null) ? null : new BindingSource(source, null);
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
            }
        }

        private void SetComboBoxEnable(ComboBox cb, bool isEnabled)
        {
            if (cb.InvokeRequired)
            {
                SetComboBoxEnableCallback d = new SetComboBoxEnableCallback(this.SetComboBoxEnable);
                this.Invoke(d, new object[] { cb, isEnabled });
            }
            else
            {
                cb.Enabled = isEnabled;
            }
        }

        private void SetButton(Button btn, bool isEnabled)
        {
            if (btn.InvokeRequired)
            {
                SetButtonCallback d = new SetButtonCallback(this.SetButton);
                this.Invoke(d, new object[] { btn, isEnabled });
            }
            else
            {
                btn.Enabled = isEnabled;
            }
        }

        private void SetTextBox(TextBox txtControl, bool isEnabled)
        {
            if (txtControl.InvokeRequired)
            {
                SetTextBoxCallback d = new SetTextBoxCallback(this.SetTextBox);
                this.Invoke(d, new object[] { txtControl, isEnabled });
            }
            else
            {
                txtControl.Enabled = isEnabled;
            }
        }

        private JObject ParseIdToken(string idToken)
        {
            // Token content is in the second row of a string, separated by `.`
            idToken = idToken.Split(new char[] { '.' })[1];
            // JWT is not padded with `=` to the multiple of 4 (see https://tools.ietf.org/html/rfc7515#section-2 for more details)
            // To decode base64-encoded string in .Net, the lengh of the string must be the multiple of 4
            // So first we need to encode it with padding: https://stackoverflow.com/a/29100630/4064352
            idToken = Base64UrlDecode(idToken);
            // Returns the payload claims as a JObject; the header and signature parts of the token
            // are not used.
            return JObject.Parse(idToken);
        }

        //https://stackoverflow.com/a/3939478/4064352
        private string Base64UrlDecode(string s)
        {
            // URL-safe characters are mapped back, and padding is added up to a multiple of four:
            // a length of 10 gives (4 - 2) % 4 = 2 extra '=' characters, while a length of 12
            // gives 0.
            s = s.Replace('-', '+').Replace('_', '/');
            s = s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
            var byteArray = Convert.FromBase64String(s);
            var decoded = Encoding.UTF8.GetString(byteArray, 0, byteArray.Count());
            return decoded;
        }

        /// <summary>
        /// Takes the part of each account's object ID before the first dot and returns the first
        /// account whose part ends with the lower-cased policy name. For example, "abc-policy1"
        /// matches the policy "Policy1". Returns null when no account matches.
        /// </summary>
        private IAccount GetAccountByPolicy(IEnumerable<IAccount> accounts, string policy)
        {
            foreach (var account in accounts)
            {
                var userIdentifier = account.HomeAccountId.ObjectId.Split('.')[0];

                if (userIdentifier.EndsWith(policy.ToLower()))
                    return account;
            }

            return null;
        }

        #region "TST Code for potential use"

        /// <summary>
        /// TEST CODE
        /// </summary>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<string> GetHttpContentWithToken(string url, string token)
        {
            // A new client is created for each call with a 30-minute timeout. The body is returned
            // whatever the status code, and on an exception the text of the exception is returned
            // in place of the body.
            var httpClient = new System.Net.Http.HttpClient();
            httpClient.Timeout = TimeSpan.FromMinutes(30);
            try
            {
                System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, url);
                //Add the token in Authorization header
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                var response = await httpClient.SendAsync(request);
                var content = await response.Content.ReadAsStringAsync();
                return content;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                return ex.ToString();
            }
        }

        #endregion "TST Code for potential use"

        #region Misc

        private void btnContentControlOnExitReset_Click(object sender, EventArgs e)
        {
        }

        private void lblSignOut_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Accept or Reject Revisions

        /// <summary>
        /// Lifts revisions-only or read-only protection, unlocks the locked controls, accepts or
        /// rejects every revision, puts back the same protection type and locks those controls
        /// again. Protection is restored before the controls are locked again.
        /// </summary>
        private void AcceptOrRejectRevisions(bool isAccept)
        {
            Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
            Microsoft.Office.Interop.Word.WdProtectionType protectionType = document.ProtectionType;
            bool isReadOnly = document.ProtectionType == WdProtectionType.wdAllowOnlyReading || document.ProtectionType == WdProtectionType.wdAllowOnlyRevisions;
            if (isReadOnly)
            {
                document.Unprotect(UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]));
            }
            List<Microsoft.Office.Interop.Word.ContentControl> lstCC = ThisAddIn.lstConentControl.Where(o => o.LockContents == true).ToList();
            ThisAddIn.UnlockAllControls(lstCC);
            if (isAccept)
            {
                document.AcceptAllRevisions();
            }
            else
            {
                document.RejectAllRevisions();
            }
            if (isReadOnly)
            {
                document.Protect(protectionType, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
            }
            ThisAddIn.UnlockAllControls(lstCC, true);
        }

        private void btnAcceptRevision_Click(object sender, EventArgs e)
        {
            if (FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.AcceptAllRevisions, TaldaRa.Resouce.ValidationMessages.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.AcceptOrRejectRevisions(true);
                _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.AcceptedAllRevisionsSuccessfully, "Success");
            }
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            if (FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.RejectAllRevisions, TaldaRa.Resouce.ValidationMessages.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.AcceptOrRejectRevisions(false);
                // After a rejection, the cached control list is rebuilt so that it matches the
                // document again.
                ThisAddIn.GetAllContentControls(true);
                _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.RejectedAllRevisionsSuccessfully, TaldaRa.Resouce.ValidationMessages.Success);
            }
        }

        #endregion

        #region Open Audits Dropdown

        /// <summary>
        /// Stores the key of the picked audit and warns when its language code differs from the one
        /// in the document. For a key "A1_s_e_EN_L1", part 3 is "EN" and part 4 is "L1". The
        /// placeholder item's license text contains "Select", so picking it returns early, though
        /// its key is still stored in selectedKey.
        /// </summary>
        private void comboBoxOpenAudits_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var cb = (ComboBox)sender;
                selectedKey = ((KeyValuePair<string, string>)cb.SelectedItem).Key;
                if (selectedKey.Split('_')[4].Contains("Select"))
                {
                    return;
                }
                var languageCode = selectedKey.Split('_')[3];
                var langCode = ThisAddIn.lstContentControlModelInDocument.SingleOrDefault(x => x.ContentControlID == Constants.auditLanguageContentControlID)?.ContentControlValue;

                // The codes are compared after trimming and lower-casing, so "en" and " EN" match.
                // No warning appears when the document has no language model.
                if (langCode != null && !langCode.Trim().ToLowerInvariant().Equals(languageCode.Trim().ToLowerInvariant()))
                {
                    _ = FlexibleMessageBox.Show($"The language code of the audit document '{langCode.ToUpper()}' doesn't match with that of the selected audit '{languageCode.ToUpper()}'", "Success");
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Widens the opened list to fit its longest item text, plus the scrollbar width when there
        /// are more items than MaxDropDownItems. With a current width of 144, a widest text of 180
        /// and a scrollbar of 17, the width becomes 197; the list is never made narrower.
        /// </summary>
        private void comboBoxOpenAudits_DropDown(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            var width = cb.DropDownWidth;
            Graphics g = cb.CreateGraphics();
            System.Drawing.Font font = cb.Font;

            // checks if a scrollbar will be displayed.
            // If yes, then get its width to adjust the size of the drop down list.
            var vertScrollBarWidth =
                (cb.Items.Count > cb.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            // looping through each item and getting the max width...and finally set to the DropDownWidth.
            foreach (KeyValuePair<string, string> s in cb.Items)
            {
                var newWidth = (int)g.MeasureString(s.Value, font).Width
                                        + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            g.Dispose();

            cb.DropDownWidth = width;
        }

        #endregion

        #region Get Audit Itinerary Details (Location And Start Date) Job

        /// <summary>
        /// This method will get audit itinerary details but before that it will get audit Id of the currently opened doc.
        /// assumptions:
        /// 1.Itinerary details will not be null or empty  since audit itinerary has to be added before any audit can be created
        /// </summary>
        private void GetAuditItineraryDetails()
        {
            try
            {
                var auditid = this.GetAuditUID();
                if (!string.IsNullOrEmpty(auditid))
                {
                    // The service rows are grouped by UniqueFieldValue, and row group itr fills
                    // the itr-th itinerary model that has the same tag. A checkbox value becomes
                    // "True" when it contains the tag, and "False" otherwise. Only the models
                    // change, not the document text, and a missing position is logged and skipped.
                    List<ContentControl> lstCCriteria = FMAuditAddInService.GetSectionsClassifiedByRow(auditid);
                    if (lstCCriteria.Count > 0)
                    {
                        List<IGrouping<string, ContentControl>> grouped = lstCCriteria.GroupBy(o => o.UniqueFieldValue).ToList();
                        List<ContentControl> itineraryControls = ThisAddIn.lstContentControlModelInDocument.Where(o => o.EntityName == "mirinia_audititenary").ToList();
                        for (int itr = 0; itr < grouped.Count; itr++)
                        {
                            foreach (var item in grouped[itr])
                            {
                                List<ContentControl> lstWithSameTag = itineraryControls.Where(o => o.ContentControlTag == item.ContentControlTag).ToList();
                                if (lstWithSameTag != null && lstWithSameTag.Count > 0)
                                {
                                    try
                                    {
                                        var ccm = lstWithSameTag[itr];
                                        if (item.ContentControlType != WdContentControlType.wdContentControlCheckBox.ToString())
                                        {
                                            ccm.ContentControlValue = item.ContentControlValue;
                                        }
                                        else
                                        {
                                            ccm.ContentControlValue = item.ContentControlValue.Contains(item.ContentControlTag) ? "True" : "False";
                                        }

                                        ccm.UniqueFieldValue = item.UniqueFieldValue;
                                    }
                                    catch (Exception ex)
                                    {
                                        UtilityHelper.LogMessage($"Control may be getting deleted in doc. id is {item.ContentControlID} and tag is {item.ContentControlTag} ");
                                        UtilityHelper.LogException(ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        /// <summary>
        /// Works like the itinerary method but for every entity the service returns: the rows of
        /// each entity are grouped by UniqueFieldValue, and the itr-th group's values and
        /// UniqueFieldValue go into the itr-th document model with the same entity and tag.
        /// </summary>
        private void GetSectionsClassifiedByRow()
        {
            try
            {
                var auditid = this.GetAuditUID();
                if (!string.IsNullOrEmpty(auditid))
                {
                    List<ContentControl> lstCCriteria = FMAuditAddInService.GetSectionsClassifiedByRow(auditid);
                    if (lstCCriteria.Count > 0)
                    {
                        var diffSections = lstCCriteria.GroupBy(o => o.EntityName).ToList();
                        foreach (var entity in diffSections)
                        {
                            List<IGrouping<string, ContentControl>> grouped = entity.GroupBy(o => o.UniqueFieldValue).ToList();
                            List<ContentControl> lstWithCurrentTag = ThisAddIn.lstContentControlModelInDocument.Where(o => o.EntityName == entity.Key).ToList();
                            for (int itr = 0; itr < grouped.Count; itr++)
                            {
                                foreach (var item in grouped[itr])
                                {
                                    List<ContentControl> lstWithSameTag = lstWithCurrentTag.Where(o => o.ContentControlTag == item.ContentControlTag).ToList();
                                    if (lstWithSameTag != null && lstWithSameTag.Count > 0)
                                    {
                                        try
                                        {
                                            var ccm = lstWithSameTag[itr];
                                            if (item.ContentControlType != WdContentControlType.wdContentControlCheckBox.ToString())
                                            {
                                                ccm.ContentControlValue = item.ContentControlValue;
                                            }
                                            else
                                            {
                                                ccm.ContentControlValue = item.ContentControlValue.Contains(item.ContentControlTag) ? "True" : "False";
                                            }

                                            ccm.UniqueFieldValue = item.UniqueFieldValue;
                                        }
                                        catch (Exception ex)
                                        {
                                            UtilityHelper.LogMessage($"Control may be getting deleted in doc. id is {item.ContentControlID} and tag is {item.ContentControlTag} ");
                                            UtilityHelper.LogException(ex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        #endregion

        /// <summary>
        /// The row classification is refreshed before anything else, even when the user later
        /// declines. A revisions-only document just gets errata enabled. Otherwise, after
        /// confirmation, a read-only document is switched to revisions-only with balloon markup and
        /// IsProtected set to false, and tracking and revision display are turned on if they were
        /// off.
        /// </summary>
        private void btnSumitErrataRequest_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
            GetSectionsClassifiedByRow();
            if (document.ProtectionType == WdProtectionType.wdAllowOnlyRevisions)
            {
                _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.TrackChangesAlreadyEnabled, TaldaRa.Resouce.ValidationMessages.Success);
                SetButton(btnSubmitErrata, true);
                return;
            }

            if (FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.WantToEnableTrackChangesForSubmitErrata, TaldaRa.Resouce.ValidationMessages.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (document.ProtectionType == WdProtectionType.wdAllowOnlyReading)
                {
                    document.ActiveWindow.View.Type = WdViewType.wdPrintView;
                    document.Unprotect(UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]));
                    Globals.ThisAddIn.customTaskPane.Visible = true;
                    document.ActiveWindow.View.MarkupMode = WdRevisionsMode.wdBalloonRevisions;
                    ThisAddIn.IsProtected = false;
                    document.Protect(WdProtectionType.wdAllowOnlyRevisions, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
                }
                if (!document.TrackRevisions)
                {
                    document.TrackRevisions = true;
                    document.ActiveWindow.View.MarkupMode = WdRevisionsMode.wdBalloonRevisions;
                }
                if (!document.ShowRevisions)
                {
                    document.ShowRevisions = true;
                }
                SetButton(btnSubmitErrata, true);
                this.SetDocAndAuditStatus();
                _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.TrackChangesEnabled, TaldaRa.Resouce.ValidationMessages.Success);
            }
        }


        /// <summary>
        /// Places a borderless tick button inside the CB text box at its right edge, two pixels
        /// taller than the client area and one pixel above it. Clicking the button or pressing
        /// Enter in the box loads the open audits.
        /// </summary>
        private void TaskPaneUserControl_Load(object sender, EventArgs e)
        {
            Button UIButton = new Button();
            UIButton.Size = new System.Drawing.Size(25, txtCB.ClientSize.Height + 2);
            UIButton.Location = new System.Drawing.Point(txtCB.ClientSize.Width - UIButton.Width, -1);
            UIButton.Cursor = Cursors.Default;
            UIButton.Click += new EventHandler(btnTick_Click);
            UIButton.FlatStyle = FlatStyle.Flat;
            UIButton.BackColor = System.Drawing.Color.Transparent;
            UIButton.FlatAppearance.BorderSize = 0;
            UIButton.Image = TaldaRa.Properties.Resources.accept;
            UIButton.Cursor = Cursors.Hand;
            ToolTip buttonToolTip = new ToolTip();
            buttonToolTip.ShowAlways = true;
            buttonToolTip.SetToolTip(UIButton, "Click here to fetch audit details.");
            txtCB.Controls.Add(UIButton);

            txtCB.KeyDown += this.TxtCB_KeyDown;
            // The button width is shifted into the upper 16 bits of the last argument, so a width
            // of 25 becomes 1638400.
            SendMessage(txtCB.Handle, 0xd3, (IntPtr)2, (IntPtr)(UIButton.Width << 16));
            this.SetDocAndAuditStatus();
            UtilityHelper.LogMessage($"Task panel loaded");
        }
        private void TxtCB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnTick_Click(sender, e);
            }
        }
        /// <summary>
        /// Loads the open audits for the typed CB code into the dropdown. The service is called
        /// with an empty access token, and a null result is reported as a wrong code.
        /// </summary>
        private void btnTick_Click(object sender, EventArgs e)
        {
            try
            {
                SetText(lblProgress, TaldaRa.Resouce.ValidationMessages.FetchingOpenAuditsInProgress);
                string cbCode = this.txtCB.Text;
                if (string.IsNullOrEmpty(cbCode))
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.EnterCBCode, TaldaRa.Resouce.ValidationMessages.Warning);
                    SetText(lblProgress, string.Empty);
                    return;
                }
                string accessToken = string.Empty;

                var result = FMAuditAddInService.GetAllOpenAuditsForThisUser("/Audit/GetOpenAuditsForLoggedInUser?cbCode=", cbCode, accessToken);
                if (result == null)
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.WrongCBCode, TaldaRa.Resouce.ValidationMessages.Warning);
                    SetText(lblProgress, string.Empty);
                    return;
                }

                // A placeholder item goes first, and every key joins five audit fields with
                // underscores; the selection handler and Fetch Data split on that layout. Two
                // audits with the same five values would collide in ToDictionary and end in the
                // catch.
                result.Insert(0, new AuditFMCHModel() { LicenseCode = " - Select an audit -" });
                Dictionary<string, string> dict = result.ToDictionary(c => $"{c.AuditId}_{c.AuditStartDate}_{c.AuditEndDate}_{c.LanguageCode}_{c.LicenseCode}"
                   , c => c.LicenseCode + " - " + c.FMCHName);
                SetComboBox(comboBoxOpenAudits, dict);
                // A count of one means only the placeholder is present, so no open audit was
                // returned.
                if (dict.Count <= 1)
                {
                    FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.NoOpenAudit, TaldaRa.Resouce.ValidationMessages.Warning);
                }
                SetText(lblProgress, string.Empty);
            }
            catch (Exception ex)
            {
                SetText(lblProgress, string.Empty);
                FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.FetchingAuditsFailed, TaldaRa.Resouce.ValidationMessages.ErrorOccurred);
                UtilityHelper.LogException(ex);
            }
        }

        private void chkShowFocusOutValidtionMessage_CheckedChanged(object sender, EventArgs e)
        {
            // ValidateAuditDocument also restores the focus-out flag from this checkbox after each
            // run.
            ThisAddIn.showValidationMessageOnControlFocusOut = this.chkShowFocusOutValidtionMessage.Checked;
        }
        public void SetDocAndAuditStatus(Microsoft.Office.Interop.Word.Document doc = null)
        {
            try
            {
                // The given document is used when one is passed, and the active document
                // otherwise. A protection type other than these three leaves the mode label as it
                // was.
                WdProtectionType protectionType = doc == null ? Globals.ThisAddIn.Application.ActiveDocument.ProtectionType : doc.ProtectionType;
                switch (protectionType)
                {
                    case WdProtectionType.wdAllowOnlyReading:
                        this.SetText(lblDocMode, TaldaRa.Resouce.ValidationMessages.ReadOnly);
                        lblDocMode.BackColor = System.Drawing.Color.Red;
                        break;

                    case WdProtectionType.wdNoProtection:
                        this.SetText(lblDocMode, TaldaRa.Resouce.ValidationMessages.NoProtection);
                        lblDocMode.BackColor = System.Drawing.Color.Green;
                        break;

                    case WdProtectionType.wdAllowOnlyRevisions:
                        this.SetText(lblDocMode, TaldaRa.Resouce.ValidationMessages.RevisionOnly);
                        lblDocMode.BackColor = System.Drawing.Color.Orange;
                        break;
                }

                if (ThisAddIn.auditStatus.IsAuditClosed)
                {
                    this.SetText(lblAuditStatus, TaldaRa.Resouce.ValidationMessages.Closed);
                    lblAuditStatus.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    // With the audit still open, the label shows Open only when the audit UID tag
                    // parses as a GUID, and No audit selected otherwise.
                    bool hasAuditId = Guid.TryParse(ThisAddIn.lstConentControl.FirstOrDefault(x => x.ID == Constants.auditUIDContentControlID)?.Tag, out _);
                    this.SetText(lblAuditStatus, hasAuditId ? TaldaRa.Resouce.ValidationMessages.Open : TaldaRa.Resouce.ValidationMessages.NoAuditSelected);
                    lblAuditStatus.BackColor = System.Drawing.Color.Green;
                }
                // AutoSize labels change width with their text, so the rounded region is rebuilt
                // after every update. It uses a 15-pixel corner ellipse and 2 extra pixels of
                // width.
                // FromHrgn copies the native region, which is then deleted.
                IntPtr hrgn = CreateRoundRectRgn(0, 0, lblDocMode.Width + 2, lblDocMode.Height, 15, 15);
                System.Drawing.Region rgn = System.Drawing.Region.FromHrgn(hrgn);
                DeleteObject(hrgn);
                lblDocMode.Region = rgn;

                IntPtr hrgn2 = CreateRoundRectRgn(0, 0, lblAuditStatus.Width + 2, lblAuditStatus.Height, 15, 15);
                System.Drawing.Region rgn2 = System.Drawing.Region.FromHrgn(hrgn2);
                DeleteObject(hrgn2);
                lblAuditStatus.Region = rgn2;
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        /// <summary>
        /// Checking the box makes a read-only or unprotected document revisions-only, and a
        /// document that is already revisions-only only gets a notice. Clearing it lifts read-only
        /// or revisions-only protection and applies read-only protection. Errors are logged and
        /// shown in a message box.
        /// </summary>
        private void cbReviewmode_CheckedChanged(object sender, EventArgs e)
        {
            var doc = Globals.ThisAddIn.Application.ActiveDocument;
            try
            {
                if (this.cbReviewmode.Checked)
                {
                    if (doc.ProtectionType == WdProtectionType.wdAllowOnlyRevisions)
                    {
                        _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.TrackChangesAlreadyEnabled, TaldaRa.Resouce.ValidationMessages.Success);
                        return;
                    }
                    if (doc.ProtectionType == WdProtectionType.wdAllowOnlyReading || doc.ProtectionType == WdProtectionType.wdNoProtection)
                    {
                        if (doc.ProtectionType == WdProtectionType.wdAllowOnlyReading)
                        {
                            doc.Unprotect(UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]));
                        }

                        doc.Protect(WdProtectionType.wdAllowOnlyRevisions, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
                    }
                    this.SetDocAndAuditStatus();
                    _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.TrackChangesEnabled, TaldaRa.Resouce.ValidationMessages.Success);
                }
                else
                {
                    if (doc.ProtectionType != WdProtectionType.wdNoProtection)
                    {
                        this.ProtectOrUnprotectDoc(doc.ProtectionType, false);
                    }
                    doc.Protect(WdProtectionType.wdAllowOnlyReading, false, UtilityHelper.Decrypt(ConfigurationManager.AppSettings["docPassword"]), false, false);
                    this.SetDocAndAuditStatus();
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                _ = FlexibleMessageBox.Show(TaldaRa.Resouce.ValidationMessages.Error, TaldaRa.Resouce.ValidationMessages.ErrorOccurred);
            }
        }



        #region SetText+B2C

        /// <summary>
        /// Each delegate matches its helper's signature, so that the helper can pass itself to
        /// Invoke and run again on the UI thread.
        /// </summary>
        private delegate void SetTextCallback(Label lbl, string text);

        private delegate void SetComboBoxCallback(ComboBox cb, Dictionary<string, string> source);

        private delegate void SetComboBoxEnableCallback(ComboBox btn, bool isEnabled);

        private delegate void SetButtonCallback(Button btn, bool isEnabled);

        private delegate void SetTextBoxCallback(TextBox txtControl, bool isEnabled);

        #endregion
    }
}
