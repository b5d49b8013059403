using System;
using System.Collections.Generic;
using System.Linq;
using JR.Utils.GUI.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using RenreVio.Common.Entities.Enum;
using RenreVioWebAPI.ViewModels;
using TaldaRa;
using TaldaRa.Resouce;
using TaldaRa.Service;
using TaldaRa.Utility;
using ContentControlModel = RenreVio.Common.Entities.DataModels.ContentControl;
using WordContentControl = Microsoft.Office.Interop.Word.ContentControl;

namespace FSCVSTOAuditDocument
{
    /// <summary>
    /// The add-in's start and the state of the active audit document that the task pane and
    /// FMAuditAddInService read: the document's Word controls, one model per control, the field
    /// rules, the audit status, and the validation flags and messages.
    /// </summary>
    public partial class ThisAddIn
    {
        #region Control tags and sections

        /// <summary>
        /// Area tags of an MU/RMU row (the centroids are converted too but not divided). The first
        /// is the anchor of each row: a row's 24 fields start with it, and UpdateTotalAreaOfMURMU
        /// sums the areas at row indexes 6 to 16 into the total at 18.
        /// </summary>
        public static List<string> lstMURMUAreaTags = new List<string>
        {
            "CentroidLongitude",
            "CentroidLatitude",
            "MuRmuNaturalForestArea",
            "MuRmuPlantationArea",
            "MuRmuReplantedForestArea",
            "MuRmuNaturalRegeneratedForestArea",
            "MuRmuConservationArea",
            "MuRmuStrictlyProtectedArea",
            "MuRmuTotalArea",
            "MuRmuAreaWithEcosystemServiceClaim",
        };

        public static List<string> lstMURMUVolumeTags = new List<string> { Constants.murmuAACTag };

        public static List<string> lstMainCommercialVolumeTags = new List<string> { Constants.mainCommCurrentAnnualHarvestControlTag, Constants.mainCommSoldWithFSCVolumeControlTag };

        /// <summary>
        /// Entities of the document's repeating sections: a change anywhere in one sends all its
        /// models with the errata, and a deleted row sends the entity.
        /// </summary>
        public static List<string> lstRepeatingSectionEntityNames = new List<string>
        {
            "mirinia_maincommercialtimbernontimberspecies",
            "mirinia_mu_rmu",
        };

        /// <summary>
        /// Controls whose value shows or hides other sections (see ShowHideSections).
        /// </summary>
        public static List<string> lstShowHideSectionControlDs = new List<string> { Constants.fmCertificateTypeContentControlID, Constants.chkEcosystemServicesInScopeControlID };

        private static readonly List<int> groupSectionIDs = new List<int> { (int)SectionsEnum.FMG, (int)SectionsEnum.GML };

        private static readonly List<int> ecosystemSectionIDs = new List<int> { (int)SectionsEnum.RESULTSEVAL, (int)SectionsEnum.SPONSORINFO, (int)SectionsEnum.ECOSYSTEM };

        private static readonly List<int> groupCertificateTypes = new List<int> { (int)FMCertificateType.GroupCertificate, (int)FMCertificateType.GroupOfSLIMF };

        #endregion Control tags and sections

        #region Document state

        /// <summary>
        /// The active document's Word controls in document order.
        /// </summary>
        public static List<WordContentControl> lstConentControl = new List<WordContentControl>();

        /// <summary>
        /// One model per control of lstConentControl, in the same order.
        /// </summary>
        public static List<ContentControlModel> lstContentControlModelInDocument = new List<ContentControlModel>();

        /// <summary>
        /// The field rules from the Web API.
        /// </summary>
        public static List<ContentControlModel> lstContentControlModelInCRM = new List<ContentControlModel>();

        public static AuditStatusModel auditStatus = new AuditStatusModel();
        public static DateTime auditStartDate;
        public static string licenseCode = string.Empty;
        public static string languageCode = string.Empty;
        public static bool IsProtected;

        /// <summary>
        /// Set while Fetch and Submit Errata change the document: the exit, enter and delete
        /// handlers then do nothing (adding and deleting still keep the lists in step).
        /// </summary>
        public static bool isSubmitErrataClicked;

        /// <summary>
        /// Entities of the repeating-section controls the user deleted (Submit Errata sends them).
        /// </summary>
        public static List<string> lstDeletedEntities = new List<string>();

        #endregion Document state

        #region Validation state

        /// <summary>
        /// Set during the pane's global validation pass.
        /// </summary>
        public static bool forGlobalValidation;

        public static bool showValidationMessageOnControlFocusOut;

        public static List<string> lstGlobalValidationMessage = new List<string>();

        /// <summary>
        /// The error marker followed by four spaces, the form ValidateAuditDocument strips.
        /// </summary>
        public static string errorMsgPrefix = ValidationMessages.ERRORPlaceholder + "    ";

        /// <summary>
        /// IDs of controls whose placeholder currently is an error placeholder.
        /// </summary>
        private static readonly HashSet<string> errorPlaceholderControlIDs = new HashSet<string>();

        /// <summary>
        /// The placeholder each control showed when the document was read, put back after an error.
        /// </summary>
        private static readonly Dictionary<string, string> ordinaryPlaceholders = new Dictionary<string, string>();

        #endregion Validation state

        private static Document currentDocument;

        private readonly HashSet<Document> hookedDocuments = new HashSet<Document>();

        private TaskPaneUserControl taskPaneUserControl;

        public Microsoft.Office.Tools.CustomTaskPane customTaskPane;

        public ThisAddIn(Microsoft.Office.Interop.Word.Application application, CustomTaskPaneCollection customTaskPanes)
        {
            this.Application = application;
            this.CustomTaskPanes = customTaskPanes;
            Globals.ThisAddIn = this;
        }

        public Microsoft.Office.Interop.Word.Application Application { get; }

        public CustomTaskPaneCollection CustomTaskPanes { get; }

        #region Startup and document events

        /// <summary>
        /// Creates the task pane and shows it, and hooks the document events.
        /// </summary>
        public void ThisAddIn_Startup(object sender, EventArgs e)
        {
            try
            {
                this.taskPaneUserControl = new TaskPaneUserControl();
                this.customTaskPane = this.CustomTaskPanes.Add(this.taskPaneUserControl, "Audit Report");
                this.customTaskPane.Visible = true;

                this.Application.DocumentOpen += this.Application_DocumentOpen;
                this.Application.DocumentChange += this.Application_DocumentChange;

                Document document = GetActiveDocument();
                if (document != null)
                {
                    this.LoadDocument(document);
                }

                UtilityHelper.LogMessage("Add-in started");
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                throw;
            }
        }

        private void Application_DocumentOpen(Document Doc)
        {
            this.LoadDocument(Doc);
        }

        /// <summary>
        /// Raised when the active document changes. Documents.Open raises it after DocumentOpen
        /// for the same document, which is then already loaded.
        /// </summary>
        private void Application_DocumentChange()
        {
            Document document = GetActiveDocument();
            if (document != null && !ReferenceEquals(document, currentDocument))
            {
                this.LoadDocument(document);
            }
        }

        /// <summary>
        /// Reads the document's controls and the field rules, the licence and language codes and
        /// the audit status, and shows the document mode and audit status in the pane.
        /// </summary>
        private void LoadDocument(Document document)
        {
            try
            {
                UtilityHelper.LogMessage("Loading document " + document.FullName);
                this.HookDocumentEvents(document);
                currentDocument = document;

                errorPlaceholderControlIDs.Clear();
                ordinaryPlaceholders.Clear();

                FMAuditAddInService.SetPlaceholderText();

                try
                {
                    lstContentControlModelInCRM = FMAuditAddInService.Get("ContentControl/GetContentControlsForEnglish") ?? new List<ContentControlModel>();
                }
                catch (Exception ex)
                {
                    // Validate fetches the rules again while the list is empty.
                    UtilityHelper.LogException(ex);
                }

                GetAllContentControls(true);

                licenseCode = GetContentControlValueByID(Constants.fscLicenseCodeContentControlID);
                languageCode = GetContentControlValueByID(Constants.auditLanguageContentControlID);

                auditStatus = new AuditStatusModel();
                if (!string.IsNullOrEmpty(licenseCode))
                {
                    try
                    {
                        string uri = "Audit/GetAuditStartDataAndStatusByLicenseCodeAndLanguageCode?licenseCode=" + Uri.EscapeDataString(licenseCode) + "&languageCode=" + Uri.EscapeDataString(languageCode);
                        auditStatus = FMAuditAddInService.GetAuditStartDataAndStatusByLicenseCodeAndLanguageCode(uri) ?? new AuditStatusModel();
                    }
                    catch (Exception ex)
                    {
                        UtilityHelper.LogException(ex);
                    }
                }

                auditStartDate = auditStatus.AuditStartDate;
                IsProtected = document.ProtectionType != WdProtectionType.wdNoProtection;

                this.taskPaneUserControl?.SetDocAndAuditStatus(document);
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        private void HookDocumentEvents(Document document)
        {
            if (this.hookedDocuments.Add(document))
            {
                document.ContentControlOnExit += this.Document_ContentControlOnExit;
                document.ContentControlOnEnter += this.Document_ContentControlOnEnter;
                document.ContentControlAfterAdd += this.Document_ContentControlAfterAdd;
                document.ContentControlBeforeDelete += this.Document_ContentControlBeforeDelete;
            }
        }

        private void Document_ContentControlOnExit(WordContentControl ContentControl, ref bool Cancel)
        {
            if (isSubmitErrataClicked)
            {
                return;
            }

            ValidateOnControlExit(ContentControl);

            if (ContentControl != null && lstShowHideSectionControlDs.Contains(ContentControl.ID))
            {
                this.ShowHideSections(GetModelByID(ContentControl.ID), ContentControl);
            }
        }

        private void Document_ContentControlOnEnter(WordContentControl ContentControl)
        {
            if (isSubmitErrataClicked)
            {
                return;
            }

            ValidateOnControlEnter(ContentControl);
        }

        private void Document_ContentControlAfterAdd(WordContentControl NewContentControl, bool InUndoRedo)
        {
            try
            {
                AddControlToLists(NewContentControl);
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        private void Document_ContentControlBeforeDelete(WordContentControl OldContentControl, bool InUndoRedo)
        {
            try
            {
                if (OldContentControl == null)
                {
                    return;
                }

                ContentControlModel model = GetModelByID(OldContentControl.ID);
                if (!isSubmitErrataClicked && model != null && !string.IsNullOrEmpty(model.EntityName) && !lstDeletedEntities.Contains(model.EntityName))
                {
                    lstDeletedEntities.Add(model.EntityName);
                }

                RemoveControlFromLists(OldContentControl.ID);
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        #endregion Startup and document events

        #region Controls and models

        /// <summary>
        /// Rebuilds lstConentControl from the active document, and lstContentControlModelInDocument
        /// too when refreshModels is true.
        /// </summary>
        public static void GetAllContentControls(bool refreshModels)
        {
            List<WordContentControl> controls = ReadDocumentControls();
            lstConentControl = controls;

            foreach (WordContentControl control in controls)
            {
                RememberOrdinaryPlaceholder(control);
            }

            if (refreshModels)
            {
                lstContentControlModelInDocument = controls.Select(BuildModel).ToList();
            }
        }

        public static WordContentControl GetContentControlByID(string contentControlID)
        {
            WordContentControl control = lstConentControl.FirstOrDefault(x => x.ID == contentControlID);
            if (control == null)
            {
                control = ReadDocumentControls().FirstOrDefault(x => x.ID == contentControlID);
            }

            return control;
        }

        /// <summary>
        /// The control's value without placeholder text; "" when there is no such control.
        /// </summary>
        public static string GetContentControlValueByID(string contentControlID)
        {
            WordContentControl control = GetContentControlByID(contentControlID);
            return control == null ? string.Empty : GetControlValue(control);
        }

        /// <summary>
        /// Sets LockContents of every control in the list: false unlocks (the default), true locks.
        /// </summary>
        public static void UnlockAllControls(List<WordContentControl> lstControls, bool isLock = false)
        {
            if (lstControls == null)
            {
                return;
            }

            foreach (WordContentControl control in lstControls)
            {
                try
                {
                    control.LockContents = isLock;
                }
                catch (Exception ex)
                {
                    UtilityHelper.LogException(ex);
                }
            }
        }

        /// <summary>
        /// The models of the entity in document order, cut into rows of fieldCount; returns the row
        /// holding the control, or an empty list.
        /// </summary>
        public static List<ContentControlModel> GetCurrentRowInRepeatingSectionTable(string contentControlID, int fieldCount, string entityName)
        {
            List<ContentControlModel> entityModels = lstContentControlModelInDocument
                .Where(x => x.EntityName == entityName && x.ContentControlType != WdContentControlType.wdContentControlRepeatingSection.ToString())
                .ToList();

            List<ContentControlModel> row = entityModels.SplitList(fieldCount).FirstOrDefault(r => r.Any(x => x.ContentControlID == contentControlID));
            return row ?? new List<ContentControlModel>();
        }

        private static List<WordContentControl> ReadDocumentControls()
        {
            List<WordContentControl> controls = new List<WordContentControl>();
            Document document = GetActiveDocument() ?? currentDocument;
            if (document != null)
            {
                foreach (WordContentControl control in document.Content.ContentControls)
                {
                    controls.Add(control);
                }
            }

            return controls;
        }

        /// <summary>
        /// The active document, or null while none is open (Word's ActiveDocument throws then).
        /// </summary>
        private static Document GetActiveDocument()
        {
            try
            {
                return Globals.ThisAddIn?.Application?.ActiveDocument;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return null;
            }
        }

        private static ContentControlModel GetModelByID(string contentControlID)
        {
            return lstContentControlModelInDocument.FirstOrDefault(x => x.ContentControlID == contentControlID);
        }

        /// <summary>
        /// The value a model holds: "True"/"False" for a checkbox, otherwise the text without
        /// placeholder text.
        /// </summary>
        private static string GetControlValue(WordContentControl control)
        {
            switch (control.Type)
            {
                case WdContentControlType.wdContentControlCheckBox:
                    return control.Checked.ToString();

                case WdContentControlType.wdContentControlRepeatingSection:
                    return string.Empty;

                default:
                    return UtilityHelper.RemovePlaceholderText(control.Range?.Text);
            }
        }

        /// <summary>
        /// A model of the control, completed from the rule with its ID, else from the rule with its
        /// tag (the rows of a repeating section share tags).
        /// </summary>
        private static ContentControlModel BuildModel(WordContentControl control)
        {
            ContentControlModel rule = lstContentControlModelInCRM.FirstOrDefault(x => x.ContentControlID == control.ID);
            if (rule == null && !string.IsNullOrEmpty(control.Tag))
            {
                rule = lstContentControlModelInCRM.FirstOrDefault(x => x.ContentControlTag == control.Tag);
            }

            return new ContentControlModel
            {
                ContentControlID = control.ID,
                ContentControlTag = control.Tag,
                ContentControlTitle = control.Title,
                ContentControlType = control.Type.ToString(),
                ContentControlValue = GetControlValue(control),
                ContentControlLabel = rule?.ContentControlLabel ?? string.Empty,
                DataType = rule?.DataType ?? string.Empty,
                EntityName = rule?.EntityName ?? string.Empty,
                FieldName = rule?.FieldName ?? string.Empty,
                SectionHeading = rule?.SectionHeading ?? string.Empty,
                SectionHeadingID = rule?.SectionHeadingID ?? 0,
                ParentRepeatingSectionControlID = rule?.ParentRepeatingSectionControlID ?? string.Empty,
                IsEditable = rule?.IsEditable ?? false,
            };
        }

        /// <summary>
        /// Rebuilds both lists in document order after a control was added, keeping the models of
        /// the controls already known.
        /// </summary>
        private static void AddControlToLists(WordContentControl newControl)
        {
            Dictionary<string, ContentControlModel> knownModels = new Dictionary<string, ContentControlModel>();
            foreach (ContentControlModel model in lstContentControlModelInDocument)
            {
                if (model.ContentControlID != null && !knownModels.ContainsKey(model.ContentControlID))
                {
                    knownModels.Add(model.ContentControlID, model);
                }
            }

            List<WordContentControl> controls = ReadDocumentControls();
            if (newControl != null && !controls.Any(x => x.ID == newControl.ID))
            {
                controls.Add(newControl);
            }

            List<ContentControlModel> models = new List<ContentControlModel>();
            foreach (WordContentControl control in controls)
            {
                ContentControlModel model;
                if (!knownModels.TryGetValue(control.ID, out model))
                {
                    model = BuildModel(control);
                    RememberOrdinaryPlaceholder(control);
                }

                models.Add(model);
            }

            lstConentControl = controls;
            lstContentControlModelInDocument = models;
        }

        private static void RemoveControlFromLists(string contentControlID)
        {
            lstConentControl = lstConentControl.Where(x => x.ID != contentControlID).ToList();
            lstContentControlModelInDocument = lstContentControlModelInDocument.Where(x => x.ContentControlID != contentControlID).ToList();
            errorPlaceholderControlIDs.Remove(contentControlID);
        }

        #endregion Controls and models

        #region Show and hide sections

        /// <summary>
        /// The FM certificate type shows the group sections (FMG, GML) only for a group type; the
        /// ecosystem services checkbox shows the ecosystem sections only when ticked. Hidden
        /// controls have Range.Font.Hidden set.
        /// </summary>
        public void ShowHideSections(ContentControlModel model, WordContentControl control)
        {
            try
            {
                if (control == null)
                {
                    return;
                }

                string value = UtilityHelper.RemovePlaceholderText(model?.ContentControlValue);
                if (string.IsNullOrEmpty(value))
                {
                    value = GetControlValue(control);
                }

                if (control.ID == Constants.fmCertificateTypeContentControlID)
                {
                    bool isGroup = groupCertificateTypes.Contains(GetFMCertificateTypeValue(value));
                    SetSectionsHidden(groupSectionIDs, !isGroup);
                }
                else if (control.ID == Constants.chkEcosystemServicesInScopeControlID)
                {
                    SetSectionsHidden(ecosystemSectionIDs, !control.Checked);
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        private static void SetSectionsHidden(List<int> sectionIDs, bool hidden)
        {
            HashSet<string> sectionControlIDs = new HashSet<string>(lstContentControlModelInDocument
                .Where(x => sectionIDs.Contains(x.SectionHeadingID) && !lstShowHideSectionControlDs.Contains(x.ContentControlID))
                .Select(x => x.ContentControlID));

            foreach (WordContentControl control in lstConentControl.Where(x => sectionControlIDs.Contains(x.ID)))
            {
                bool isLocked = control.LockContents;
                try
                {
                    if (isLocked)
                    {
                        control.LockContents = false;
                    }

                    control.Range.Font.Hidden = hidden ? -1 : 0;
                }
                catch (Exception ex)
                {
                    UtilityHelper.LogException(ex);
                }
                finally
                {
                    if (isLocked)
                    {
                        control.LockContents = true;
                    }
                }
            }
        }

        /// <summary>
        /// The FMCertificateType value of the text (RenreVio.Common.Utilities.GetValueOf), matched
        /// to a member name ignoring case and spaces ("Group certificate" is GroupCertificate); 0
        /// when the text names no type.
        /// </summary>
        private static int GetFMCertificateTypeValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0;
            }

            string compact = new string(value.Where(char.IsLetterOrDigit).ToArray());
            string name = Enum.GetNames(typeof(FMCertificateType)).FirstOrDefault(x => x.Equals(compact, StringComparison.OrdinalIgnoreCase));
            if (name == null)
            {
                return 0;
            }

            try
            {
                return RenreVio.Common.Utilities.GetValueOf(typeof(FMCertificateType).AssemblyQualifiedName, name);
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                return 0;
            }
        }

        #endregion Show and hide sections

        #region Validation on exit and enter

        /// <summary>
        /// Validates the control's value against its rule and stores the value in the control's
        /// document model. On an error: in the global pass an empty field shows the error as its
        /// placeholder and the bare message is listed with the prefix (ValidateAuditDocument drops
        /// those); other errors are listed with the field's label and section. Outside the global
        /// pass the error is shown only when showValidationMessageOnControlFocusOut is on.
        /// </summary>
        public static void ValidateOnControlExit(WordContentControl control)
        {
            if (control == null)
            {
                return;
            }

            try
            {
                string value = GetControlValue(control);
                ContentControlModel model = GetModelByID(control.ID);
                if (model != null)
                {
                    model.ContentControlValue = value;
                }

                if (control.Type == WdContentControlType.wdContentControlRepeatingSection)
                {
                    return;
                }

                int fmTypeValue = GetFMCertificateTypeValue(GetContentControlValueByID(Constants.fmCertificateTypeContentControlID));
                string error = FMAuditAddInService.Validate(control.ID, control.Tag, value, fmTypeValue);

                if (string.IsNullOrWhiteSpace(error))
                {
                    RestoreOrdinaryPlaceholder(control);
                    return;
                }

                bool isEmpty = string.IsNullOrEmpty(value);
                if (forGlobalValidation)
                {
                    if (isEmpty)
                    {
                        ShowErrorPlaceholder(control, error);
                        lstGlobalValidationMessage.Add(errorMsgPrefix.TrimStart() + error);
                    }
                    else
                    {
                        lstGlobalValidationMessage.Add(FormatFieldError(model, control, error));
                    }
                }
                else if (showValidationMessageOnControlFocusOut)
                {
                    if (isEmpty)
                    {
                        ShowErrorPlaceholder(control, error);
                    }
                    else
                    {
                        _ = FlexibleMessageBox.Show(FormatFieldError(model, control, error), ValidationMessages.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
                if (forGlobalValidation)
                {
                    lstGlobalValidationMessage.Add(errorMsgPrefix.TrimStart() + ValidationMessages.AnErrorOccurred);
                }
            }
        }

        /// <summary>
        /// When the user enters a field that shows an error placeholder, its ordinary placeholder
        /// comes back. The global pass leaves errors showing.
        /// </summary>
        public static void ValidateOnControlEnter(WordContentControl control)
        {
            if (control == null || forGlobalValidation)
            {
                return;
            }

            try
            {
                RestoreOrdinaryPlaceholder(control);
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        private static string FormatFieldError(ContentControlModel model, WordContentControl control, string error)
        {
            string label = string.IsNullOrEmpty(model?.ContentControlLabel) ? control.Title : model.ContentControlLabel;
            string section = model?.SectionHeading;

            return string.IsNullOrEmpty(section)
                ? string.Format("'{0}': {1}", label, error)
                : string.Format("'{0}' in '{1}' section: {2}", label, section, error);
        }

        private static void ShowErrorPlaceholder(WordContentControl control, string error)
        {
            RememberOrdinaryPlaceholder(control);
            control.SetPlaceholderText(null, null, errorMsgPrefix + error);
            errorPlaceholderControlIDs.Add(control.ID);
        }

        private static void RestoreOrdinaryPlaceholder(WordContentControl control)
        {
            bool showsError = control.ShowingPlaceholderText && UtilityHelper.IsErrorPlaceholder(control.Range?.Text);
            if (errorPlaceholderControlIDs.Contains(control.ID) || showsError)
            {
                control.SetPlaceholderText(null, null, GetOrdinaryPlaceholder(control));
                errorPlaceholderControlIDs.Remove(control.ID);
            }
        }

        private static void RememberOrdinaryPlaceholder(WordContentControl control)
        {
            try
            {
                if (control.ShowingPlaceholderText && !ordinaryPlaceholders.ContainsKey(control.ID))
                {
                    string text = control.Range?.Text;
                    if (!string.IsNullOrEmpty(text) && !UtilityHelper.IsErrorPlaceholder(text))
                    {
                        ordinaryPlaceholders[control.ID] = text;
                    }
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.LogException(ex);
            }
        }

        /// <summary>
        /// The placeholder the control showed when read, else Word's placeholder for its type.
        /// </summary>
        private static string GetOrdinaryPlaceholder(WordContentControl control)
        {
            string text;
            if (ordinaryPlaceholders.TryGetValue(control.ID, out text))
            {
                return text;
            }

            List<string> texts = FMAuditAddInService.lstPlaceHolderTexts;
            int index;
            switch (control.Type)
            {
                case WdContentControlType.wdContentControlDate:
                    index = 1;
                    break;

                case WdContentControlType.wdContentControlDropdownList:
                case WdContentControlType.wdContentControlComboBox:
                    index = 2;
                    break;

                default:
                    index = 0;
                    break;
            }

            return index < texts.Count ? texts[index] : string.Empty;
        }

        #endregion Validation on exit and enter
    }
}
