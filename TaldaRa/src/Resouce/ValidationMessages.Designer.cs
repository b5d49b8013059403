// Strongly typed access to ValidationMessages.resx, written in the form of a ResXFileCodeGenerator
// designer file. Keep the properties in step with the names in the .resx.
namespace TaldaRa.Resouce
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The add-in's user-facing texts. The manifest resource name is set by LogicalName in
    /// TaldaRa.csproj and must equal the base name passed to the ResourceManager below.
    /// </summary>
    public class ValidationMessages
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ValidationMessages()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("TaldaRa.Resouce.ValidationMessages", typeof(ValidationMessages).Assembly);
                }

                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Accept all revisions in the document?
        /// </summary>
        public static string AcceptAllRevisions
        {
            get
            {
                return ResourceManager.GetString("AcceptAllRevisions", resourceCulture);
            }
        }

        /// <summary>
        /// All revisions were accepted.
        /// </summary>
        public static string AcceptedAllRevisionsSuccessfully
        {
            get
            {
                return ResourceManager.GetString("AcceptedAllRevisionsSuccessfully", resourceCulture);
            }
        }

        /// <summary>
        /// An error occurred.
        /// </summary>
        public static string AnErrorOccurred
        {
            get
            {
                return ResourceManager.GetString("AnErrorOccurred", resourceCulture);
            }
        }

        /// <summary>
        /// Finalize the document? The table of contents is updated and all comments are deleted.
        /// </summary>
        public static string AreYouSureFinalizeChanges
        {
            get
            {
                return ResourceManager.GetString("AreYouSureFinalizeChanges", resourceCulture);
            }
        }

        /// <summary>
        /// Fetch the selected audit's data into this document? Values in the document are replaced.
        /// </summary>
        public static string AreYouSureYouWanToFetchData
        {
            get
            {
                return ResourceManager.GetString("AreYouSureYouWanToFetchData", resourceCulture);
            }
        }

        /// <summary>
        /// The audit data was uploaded.
        /// </summary>
        public static string AuditDataUpdateSuccessfully
        {
            get
            {
                return ResourceManager.GetString("AuditDataUpdateSuccessfully", resourceCulture);
            }
        }

        /// <summary>
        /// Closed
        /// </summary>
        public static string Closed
        {
            get
            {
                return ResourceManager.GetString("Closed", resourceCulture);
            }
        }

        /// <summary>
        /// Confirmation
        /// </summary>
        public static string Confirmation
        {
            get
            {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }

        /// <summary>
        /// "Click or tap here to enter text." # "Click or tap to enter a date." # "Choose an item."
        /// </summary>
        public static string ContentControlPlaceHolderText
        {
            get
            {
                return ResourceManager.GetString("ContentControlPlaceHolderText", resourceCulture);
            }
        }

        /// <summary>
        /// "Click or tap here to enter text." # "Click or tap to enter a date." # "Choose an item." # "☐" # "☒"
        /// </summary>
        public static string ContentControlPlaceHolderTextIncludingCheckboxes
        {
            get
            {
                return ResourceManager.GetString("ContentControlPlaceHolderTextIncludingCheckboxes", resourceCulture);
            }
        }

        /// <summary>
        /// These controls are missing from the document:
        /// </summary>
        public static string ContentControlsMissing
        {
            get
            {
                return ResourceManager.GetString("ContentControlsMissing", resourceCulture);
            }
        }

        /// <summary>
        /// The audit data was fetched.
        /// </summary>
        public static string DataFetchedSuccessfully
        {
            get
            {
                return ResourceManager.GetString("DataFetchedSuccessfully", resourceCulture);
            }
        }

        /// <summary>
        /// The date of report was set to today.
        /// </summary>
        public static string DateOfReportChanged
        {
            get
            {
                return ResourceManager.GetString("DateOfReportChanged", resourceCulture);
            }
        }

        /// <summary>
        /// The table of contents was updated and all comments were deleted.
        /// </summary>
        public static string DeletedAllCommentsSuccessfully
        {
            get
            {
                return ResourceManager.GetString("DeletedAllCommentsSuccessfully", resourceCulture);
            }
        }

        /// <summary>
        /// The document is read-only.
        /// </summary>
        public static string DocumentIsReadOnly
        {
            get
            {
                return ResourceManager.GetString("DocumentIsReadOnly", resourceCulture);
            }
        }

        /// <summary>
        /// ERROR:
        /// </summary>
        public static string ERRORPlaceholder
        {
            get
            {
                return ResourceManager.GetString("ERRORPlaceholder", resourceCulture);
            }
        }

        /// <summary>
        /// Enter a valid e-mail address.
        /// </summary>
        public static string EmailFormatInvalid
        {
            get
            {
                return ResourceManager.GetString("EmailFormatInvalid", resourceCulture);
            }
        }

        /// <summary>
        /// Enter the CB code.
        /// </summary>
        public static string EnterCBCode
        {
            get
            {
                return ResourceManager.GetString("EnterCBCode", resourceCulture);
            }
        }

        /// <summary>
        /// Enter the value in a valid format.
        /// </summary>
        public static string EnterValidFormat
        {
            get
            {
                return ResourceManager.GetString("EnterValidFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Submit these changes as errata?
        /// </summary>
        public static string ErrataSubmitConfirmation
        {
            get
            {
                return ResourceManager.GetString("ErrataSubmitConfirmation", resourceCulture);
            }
        }

        /// <summary>
        /// Error
        /// </summary>
        public static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        /// The audit data could not be fetched.
        /// </summary>
        public static string ErrorFetchingDataFromDB
        {
            get
            {
                return ResourceManager.GetString("ErrorFetchingDataFromDB", resourceCulture);
            }
        }

        /// <summary>
        /// The errata could not be submitted.
        /// </summary>
        public static string ErrorInSubmittingErrataToDB
        {
            get
            {
                return ResourceManager.GetString("ErrorInSubmittingErrataToDB", resourceCulture);
            }
        }

        /// <summary>
        /// The audit data could not be uploaded.
        /// </summary>
        public static string ErrorInUploadingDataToCRM
        {
            get
            {
                return ResourceManager.GetString("ErrorInUploadingDataToCRM", resourceCulture);
            }
        }

        /// <summary>
        /// Error occurred
        /// </summary>
        public static string ErrorOccurred
        {
            get
            {
                return ResourceManager.GetString("ErrorOccurred", resourceCulture);
            }
        }

        /// <summary>
        /// These errors are not shown in the document:
        /// </summary>
        public static string ErrorsNotDisplayedInDocument
        {
            get
            {
                return ResourceManager.GetString("ErrorsNotDisplayedInDocument", resourceCulture);
            }
        }

        /// <summary>
        /// Enter at most {0} characters.
        /// </summary>
        public static string ExceedsMaximumLength
        {
            get
            {
                return ResourceManager.GetString("ExceedsMaximumLength", resourceCulture);
            }
        }

        /// <summary>
        /// The audit data has already been fetched into this document.
        /// </summary>
        public static string FetchDataAlreadyDone
        {
            get
            {
                return ResourceManager.GetString("FetchDataAlreadyDone", resourceCulture);
            }
        }

        /// <summary>
        /// Fetch the audit data first.
        /// </summary>
        public static string FetchDataNotDone
        {
            get
            {
                return ResourceManager.GetString("FetchDataNotDone", resourceCulture);
            }
        }

        /// <summary>
        /// Fetching audit data...
        /// </summary>
        public static string FetchDataOperationInProgress
        {
            get
            {
                return ResourceManager.GetString("FetchDataOperationInProgress", resourceCulture);
            }
        }

        /// <summary>
        /// The open audits could not be fetched.
        /// </summary>
        public static string FetchingAuditsFailed
        {
            get
            {
                return ResourceManager.GetString("FetchingAuditsFailed", resourceCulture);
            }
        }

        /// <summary>
        /// Fetching open audits...
        /// </summary>
        public static string FetchingOpenAuditsInProgress
        {
            get
            {
                return ResourceManager.GetString("FetchingOpenAuditsInProgress", resourceCulture);
            }
        }

        /// <summary>
        /// Fix the validation errors
        /// </summary>
        public static string FixTheValidationErrors
        {
            get
            {
                return ResourceManager.GetString("FixTheValidationErrors", resourceCulture);
            }
        }

        /// <summary>
        /// Enter a number no greater than {0}.
        /// </summary>
        public static string FloatingPointNumberExceedsMaximum
        {
            get
            {
                return ResourceManager.GetString("FloatingPointNumberExceedsMaximum", resourceCulture);
            }
        }

        /// <summary>
        /// Enter a valid date.
        /// </summary>
        public static string InvalidDateFormat
        {
            get
            {
                return ResourceManager.GetString("InvalidDateFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Enter a number.
        /// </summary>
        public static string InvalidFloatingPointNumber
        {
            get
            {
                return ResourceManager.GetString("InvalidFloatingPointNumber", resourceCulture);
            }
        }

        /// <summary>
        /// Enter a valid phone number.
        /// </summary>
        public static string InvalidPhoneNumber
        {
            get
            {
                return ResourceManager.GetString("InvalidPhoneNumber", resourceCulture);
            }
        }

        /// <summary>
        /// Enter a valid web address.
        /// </summary>
        public static string InvalidURL
        {
            get
            {
                return ResourceManager.GetString("InvalidURL", resourceCulture);
            }
        }

        /// <summary>
        /// Enter a whole number.
        /// </summary>
        public static string InvalidWholeNumber
        {
            get
            {
                return ResourceManager.GetString("InvalidWholeNumber", resourceCulture);
            }
        }

        /// <summary>
        /// This field is required.
        /// </summary>
        public static string MandatoryField
        {
            get
            {
                return ResourceManager.GetString("MandatoryField", resourceCulture);
            }
        }

        /// <summary>
        /// No audit selected
        /// </summary>
        public static string NoAuditSelected
        {
            get
            {
                return ResourceManager.GetString("NoAuditSelected", resourceCulture);
            }
        }

        /// <summary>
        /// No changes were found.
        /// </summary>
        public static string NoChangesFound
        {
            get
            {
                return ResourceManager.GetString("NoChangesFound", resourceCulture);
            }
        }

        /// <summary>
        /// No data was found. Data can be fetched for open audits only.
        /// </summary>
        public static string NoDataFoundFetchDataCanBeDoneForOpenAudits
        {
            get
            {
                return ResourceManager.GetString("NoDataFoundFetchDataCanBeDoneForOpenAudits", resourceCulture);
            }
        }

        /// <summary>
        /// There is no open audit for this CB code.
        /// </summary>
        public static string NoOpenAudit
        {
            get
            {
                return ResourceManager.GetString("NoOpenAudit", resourceCulture);
            }
        }

        /// <summary>
        /// Editable
        /// </summary>
        public static string NoProtection
        {
            get
            {
                return ResourceManager.GetString("NoProtection", resourceCulture);
            }
        }

        /// <summary>
        /// Open
        /// </summary>
        public static string Open
        {
            get
            {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }

        /// <summary>
        /// Please fix the validation errors marked in the document.
        /// </summary>
        public static string PleaseFixValidationErrorsInDocument
        {
            get
            {
                return ResourceManager.GetString("PleaseFixValidationErrorsInDocument", resourceCulture);
            }
        }

        /// <summary>
        /// Read-only
        /// </summary>
        public static string ReadOnly
        {
            get
            {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }

        /// <summary>
        /// Reject all revisions in the document?
        /// </summary>
        public static string RejectAllRevisions
        {
            get
            {
                return ResourceManager.GetString("RejectAllRevisions", resourceCulture);
            }
        }

        /// <summary>
        /// All revisions were rejected.
        /// </summary>
        public static string RejectedAllRevisionsSuccessfully
        {
            get
            {
                return ResourceManager.GetString("RejectedAllRevisionsSuccessfully", resourceCulture);
            }
        }

        /// <summary>
        /// Revisions only
        /// </summary>
        public static string RevisionOnly
        {
            get
            {
                return ResourceManager.GetString("RevisionOnly", resourceCulture);
            }
        }

        /// <summary>
        /// Select an audit from the list.
        /// </summary>
        public static string SelectAuditFromDropdown
        {
            get
            {
                return ResourceManager.GetString("SelectAuditFromDropdown", resourceCulture);
            }
        }

        /// <summary>
        /// Signing in...
        /// </summary>
        public static string SignInOperationInProgress
        {
            get
            {
                return ResourceManager.GetString("SignInOperationInProgress", resourceCulture);
            }
        }

        /// <summary>
        /// The errata were submitted.
        /// </summary>
        public static string SubmitErrataChangesUpdatedSuccessfully
        {
            get
            {
                return ResourceManager.GetString("SubmitErrataChangesUpdatedSuccessfully", resourceCulture);
            }
        }

        /// <summary>
        /// Submit errata started...
        /// </summary>
        public static string SubmitErrataInitiated
        {
            get
            {
                return ResourceManager.GetString("SubmitErrataInitiated", resourceCulture);
            }
        }

        /// <summary>
        /// Submitting errata...
        /// </summary>
        public static string SubmitErrataOperationInProgress
        {
            get
            {
                return ResourceManager.GetString("SubmitErrataOperationInProgress", resourceCulture);
            }
        }

        /// <summary>
        /// Success
        /// </summary>
        public static string Success
        {
            get
            {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }

        /// <summary>
        /// To sign out, close the document.
        /// </summary>
        public static string ToSignOutCloseDocument
        {
            get
            {
                return ResourceManager.GetString("ToSignOutCloseDocument", resourceCulture);
            }
        }

        /// <summary>
        /// Track changes is already on.
        /// </summary>
        public static string TrackChangesAlreadyEnabled
        {
            get
            {
                return ResourceManager.GetString("TrackChangesAlreadyEnabled", resourceCulture);
            }
        }

        /// <summary>
        /// Track changes is on. Changes are now recorded as revisions.
        /// </summary>
        public static string TrackChangesEnabled
        {
            get
            {
                return ResourceManager.GetString("TrackChangesEnabled", resourceCulture);
            }
        }

        /// <summary>
        /// Collecting the changes...
        /// </summary>
        public static string TrackingChanges
        {
            get
            {
                return ResourceManager.GetString("TrackingChanges", resourceCulture);
            }
        }

        /// <summary>
        /// The update failed
        /// </summary>
        public static string UpdateOperationFailed
        {
            get
            {
                return ResourceManager.GetString("UpdateOperationFailed", resourceCulture);
            }
        }

        /// <summary>
        /// Uploading audit data...
        /// </summary>
        public static string UploadDataOperationInProgress
        {
            get
            {
                return ResourceManager.GetString("UploadDataOperationInProgress", resourceCulture);
            }
        }

        /// <summary>
        /// Validate the document before uploading.
        /// </summary>
        public static string ValidationNotDone
        {
            get
            {
                return ResourceManager.GetString("ValidationNotDone", resourceCulture);
            }
        }

        /// <summary>
        /// Validating...
        /// </summary>
        public static string ValidationOperationInProgress
        {
            get
            {
                return ResourceManager.GetString("ValidationOperationInProgress", resourceCulture);
            }
        }

        /// <summary>
        /// Validation successful.
        /// </summary>
        public static string ValidationSuccessful
        {
            get
            {
                return ResourceManager.GetString("ValidationSuccessful", resourceCulture);
            }
        }

        /// <summary>
        /// Turn on track changes to submit errata?
        /// </summary>
        public static string WantToEnableTrackChangesForSubmitErrata
        {
            get
            {
                return ResourceManager.GetString("WantToEnableTrackChangesForSubmitErrata", resourceCulture);
            }
        }

        /// <summary>
        /// Warning
        /// </summary>
        public static string Warning
        {
            get
            {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        /// <summary>
        /// Upload the audit data? Afterwards the document becomes read-only.
        /// </summary>
        public static string WarningBeforeUpload
        {
            get
            {
                return ResourceManager.GetString("WarningBeforeUpload", resourceCulture);
            }
        }

        /// <summary>
        /// The CB code is not valid.
        /// </summary>
        public static string WrongCBCode
        {
            get
            {
                return ResourceManager.GetString("WrongCBCode", resourceCulture);
            }
        }
    }
}
