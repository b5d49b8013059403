// Stand-in for Word's ContentControl: a field of the document, with the locking, placeholder and revision rules Word applies to it.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class ContentControl
    {
        internal const string CheckedSymbol = "\u2612";
        internal const string UncheckedSymbol = "\u2610";

        private string text = string.Empty;
        private bool isChecked;
        private string placeholderText;

        internal ContentControl(Document document, string id, WdContentControlType type)
        {
            this.Document = document;
            this.ID = id;
            this.Type = type;
            this.placeholderText = DefaultPlaceholderText(type);
            this.DropdownListEntries = new ContentControlListEntries(this);
            this.RepeatingSectionItems = new RepeatingSectionItemColl(this);
        }

        /// <summary>A uint written as text; unique in the document.</summary>
        public string ID { get; }

        public string Tag { get; set; }

        public string Title { get; set; }

        public WdContentControlType Type { get; set; }

        public bool LockContents { get; set; }

        public bool LockContentControl { get; set; }

        public string DateDisplayFormat { get; set; }

        public Range Range => new Range(this.Document, this, null);

        public ContentControlListEntries DropdownListEntries { get; }

        public RepeatingSectionItemColl RepeatingSectionItems { get; }

        public bool ShowingPlaceholderText =>
            this.Type != WdContentControlType.wdContentControlCheckBox
            && this.Type != WdContentControlType.wdContentControlRepeatingSection
            && this.text.Length == 0;

        /// <summary>
        /// Writing throws COMException on a locked control or in a read-only document, and records a revision while revisions are tracked.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                if (this.Type != WdContentControlType.wdContentControlCheckBox)
                {
                    throw WordErrors.NotACheckBox();
                }
                this.Write(value ? CheckedSymbol : UncheckedSymbol);
            }
        }

        internal Document Document { get; }

        internal bool Hidden { get; set; }

        internal List<string> RevisionTexts { get; } = new List<string>();

        internal string PlaceholderText => this.placeholderText;

        /// <summary>The text the control holds, without the placeholder (checkbox: its symbol).</summary>
        internal string StoredText
        {
            get
            {
                return this.Type == WdContentControlType.wdContentControlCheckBox
                    ? (this.isChecked ? CheckedSymbol : UncheckedSymbol)
                    : this.text;
            }
            set
            {
                if (this.Type == WdContentControlType.wdContentControlCheckBox)
                {
                    this.isChecked = value == CheckedSymbol;
                }
                else
                {
                    this.text = value ?? string.Empty;
                }
            }
        }

        /// <summary>
        /// Only Text is kept: BuildingBlock and Range are ignored here, while Word takes the
        /// placeholder from the building block or range when one is given.
        /// </summary>
        public void SetPlaceholderText(object BuildingBlock = null, object Range = null, string Text = "")
        {
            this.placeholderText = Text;
        }

        internal static string DefaultPlaceholderText(WdContentControlType type)
        {
            switch (type)
            {
                case WdContentControlType.wdContentControlRichText:
                case WdContentControlType.wdContentControlText:
                    return "Click or tap here to enter text.";
                case WdContentControlType.wdContentControlDate:
                    return "Click or tap to enter a date.";
                case WdContentControlType.wdContentControlComboBox:
                case WdContentControlType.wdContentControlDropdownList:
                    return "Choose an item.";
                default:
                    return null;
            }
        }

        internal void Write(string value)
        {
            if (this.Document.ProtectionType == WdProtectionType.wdAllowOnlyReading)
            {
                throw WordErrors.ProtectedDocument();
            }
            if (this.LockContents)
            {
                throw WordErrors.LockedControl();
            }
            if (this.Document.IsTrackingRevisions)
            {
                this.RevisionTexts.Add(this.StoredText);
            }
            this.StoredText = value;
        }

        /// <summary>This control and every control inside it, in document order.</summary>
        internal IEnumerable<ContentControl> SelfAndDescendants()
        {
            yield return this;
            foreach (RepeatingSectionItem item in this.RepeatingSectionItems.Items)
            {
                foreach (ContentControl control in item.Descendants())
                {
                    yield return control;
                }
            }
        }
    }
}
