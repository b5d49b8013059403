// Stand-in for Word's interop enumerations: only the members the add-in, the host and the tests use.
namespace Microsoft.Office.Interop.Word
{
    public enum WdProtectionType
    {
        wdNoProtection = -1,
        wdAllowOnlyRevisions = 0,
        wdAllowOnlyComments = 1,
        wdAllowOnlyFormFields = 2,
        wdAllowOnlyReading = 3
    }

    public enum WdContentControlType
    {
        wdContentControlRichText = 0,
        wdContentControlText = 1,
        wdContentControlComboBox = 3,
        wdContentControlDropdownList = 4,
        wdContentControlDate = 6,
        wdContentControlCheckBox = 8,
        wdContentControlRepeatingSection = 9
    }

    public enum WdRevisionsMode
    {
        wdBalloonRevisions = 0,
        wdInLineRevisions = 1
    }

    public enum WdViewType
    {
        wdNormalView = 1,
        wdPrintView = 3
    }
}
