// Stand-in for Word's Document: protection, revisions, content controls and the document events, kept in a JSON file (see DocumentFile.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Word
{
    public delegate void DocumentEvents2_ContentControlOnEnterEventHandler(ContentControl ContentControl);

    public delegate void DocumentEvents2_ContentControlOnExitEventHandler(ContentControl ContentControl, ref bool Cancel);

    public delegate void DocumentEvents2_ContentControlAfterAddEventHandler(ContentControl NewContentControl, bool InUndoRedo);

    public delegate void DocumentEvents2_ContentControlBeforeDeleteEventHandler(ContentControl OldContentControl, bool InUndoRedo);

    public class Document : IPersistFile
    {
        private readonly Random random = new Random();
        private readonly HashSet<string> usedIds = new HashSet<string>();
        private WdProtectionType protectionType = WdProtectionType.wdNoProtection;
        private string password = string.Empty;

        internal Document(string fullName)
        {
            this.FullName = fullName;
        }

        public event DocumentEvents2_ContentControlOnEnterEventHandler ContentControlOnEnter;

        public event DocumentEvents2_ContentControlOnExitEventHandler ContentControlOnExit;

        public event DocumentEvents2_ContentControlAfterAddEventHandler ContentControlAfterAdd;

        public event DocumentEvents2_ContentControlBeforeDeleteEventHandler ContentControlBeforeDelete;

        public string FullName { get; private set; }

        public WdProtectionType ProtectionType => this.protectionType;

        public bool TrackRevisions { get; set; }

        public bool ShowRevisions { get; set; } = true;

        /// <summary>
        /// Counts one revision for each earlier text stored on a content control, so only changes
        /// inside controls are counted; Word counts every tracked change anywhere in the document.
        /// </summary>
        public Revisions Revisions => new Revisions(() => this.AllContentControls().Sum(c => c.RevisionTexts.Count));

        public Range Content => new Range(this, null, null);

        public Window ActiveWindow { get; } = new Window();

        public TablesOfContents TablesOfContents { get; } = new TablesOfContents();

        public Comments Comments { get; } = new Comments();

        internal List<ContentControl> TopLevelControls { get; } = new List<ContentControl>();

        internal bool IsTrackingRevisions => this.TrackRevisions || this.protectionType == WdProtectionType.wdAllowOnlyRevisions;

        /// <summary>Throws COMException when the document is already protected.</summary>
        public void Protect(WdProtectionType Type, object NoReset = null, object Password = null, object UseIRM = null, object EnforceStyleLock = null)
        {
            if (this.protectionType != WdProtectionType.wdNoProtection)
            {
                throw WordErrors.AlreadyProtected();
            }
            this.protectionType = Type;
            this.password = Password as string ?? string.Empty;
        }

        /// <summary>Throws COMException on a wrong password; does nothing when the document is not protected.</summary>
        public void Unprotect(object Password = null)
        {
            if (this.protectionType == WdProtectionType.wdNoProtection)
            {
                return;
            }
            if ((Password as string ?? string.Empty) != this.password)
            {
                throw WordErrors.WrongPassword();
            }
            this.protectionType = WdProtectionType.wdNoProtection;
            this.password = string.Empty;
        }

        public void AcceptAllRevisions()
        {
            foreach (ContentControl control in this.AllContentControls())
            {
                control.RevisionTexts.Clear();
            }
        }

        /// <summary>Puts back each control's text from before its first revision.</summary>
        public void RejectAllRevisions()
        {
            foreach (ContentControl control in this.AllContentControls().Where(c => c.RevisionTexts.Count > 0))
            {
                control.StoredText = control.RevisionTexts[0];
                control.RevisionTexts.Clear();
            }
        }

        public void DeleteAllComments()
        {
            this.Comments.Texts.Clear();
        }

        public void Save()
        {
            DocumentFile.Write(this, this.FullName);
        }

        /// <summary>Host side: the user puts the cursor into a control. Raises ContentControlOnEnter.</summary>
        public void EnterContentControl(ContentControl c)
        {
            this.ContentControlOnEnter?.Invoke(c);
        }

        /// <summary>Host side: the user leaves a control. Raises ContentControlOnExit and returns its Cancel.</summary>
        public bool ExitContentControl(ContentControl c)
        {
            bool cancel = false;
            this.ContentControlOnExit?.Invoke(c, ref cancel);
            return cancel;
        }

        void IPersistFile.GetClassID(out Guid pClassID)
        {
            // Gives Guid.Empty, whereas a Word document reports its own class ID here.
            pClassID = Guid.Empty;
        }

        int IPersistFile.IsDirty()
        {
            // IPersistFile reads 0 (S_OK) as "changed since the last save", so this stub reports
            // every document as changed; Word answers S_FALSE (1) for a document with no unsaved
            // changes.
            return 0;
        }

        void IPersistFile.Load(string pszFileName, int dwMode)
        {
            throw new NotSupportedException();
        }

        /// <summary>Writes the document to the file; with fRemember false it stays at its own path.</summary>
        void IPersistFile.Save(string pszFileName, bool fRemember)
        {
            DocumentFile.Write(this, pszFileName);
            if (fRemember)
            {
                this.FullName = Path.GetFullPath(pszFileName);
            }
        }

        void IPersistFile.SaveCompleted(string pszFileName)
        {
        }

        void IPersistFile.GetCurFile(out string ppszFileName)
        {
            ppszFileName = this.FullName;
        }

        internal static Document Load(string fullName)
        {
            Document document = new Document(fullName);
            DocumentFile.Read(document, fullName);
            return document;
        }

        internal void SetProtection(WdProtectionType type, string password)
        {
            this.protectionType = type;
            this.password = password ?? string.Empty;
        }

        internal string Password => this.password;

        internal IEnumerable<ContentControl> AllContentControls()
        {
            return this.TopLevelControls.SelectMany(c => c.SelfAndDescendants());
        }

        /// <summary>A new control with a unique ID: given one, or a fresh random uint.</summary>
        internal ContentControl NewControl(string id, WdContentControlType type)
        {
            while (string.IsNullOrEmpty(id) || this.usedIds.Contains(id))
            {
                id = ((uint)this.random.Next(1, int.MaxValue) + (uint)this.random.Next(0, int.MaxValue)).ToString();
            }
            this.usedIds.Add(id);
            return new ContentControl(this, id, type);
        }

        /// <summary>Copies a control for a new repeating item: same tag, title, type, locks and settings, new IDs, no text.</summary>
        internal ContentControl CopyEmpty(ContentControl source)
        {
            ContentControl copy = this.NewControl(null, source.Type);
            copy.Tag = source.Tag;
            copy.Title = source.Title;
            copy.LockContents = source.LockContents;
            copy.LockContentControl = source.LockContentControl;
            copy.DateDisplayFormat = source.DateDisplayFormat;
            copy.Hidden = source.Hidden;
            copy.SetPlaceholderText(Text: source.PlaceholderText);
            foreach (ContentControlListEntry entry in source.DropdownListEntries.Entries)
            {
                copy.DropdownListEntries.Add(entry.Text, entry.Value);
            }
            if (source.RepeatingSectionItems.Count > 0)
            {
                RepeatingSectionItem item = copy.RepeatingSectionItems.AddItem();
                foreach (ContentControl child in source.RepeatingSectionItems.Items[0].Children)
                {
                    item.Children.Add(this.CopyEmpty(child));
                }
            }
            return copy;
        }

        internal void RaiseAfterAdd(ContentControl control)
        {
            // InUndoRedo is always false here because this stub has no undo, whereas Word passes
            // true when an undo or redo adds the control.
            this.ContentControlAfterAdd?.Invoke(control, false);
        }

        internal void RaiseBeforeDelete(ContentControl control)
        {
            // InUndoRedo is always false here, whereas Word passes true when an undo or redo
            // removes the control.
            this.ContentControlBeforeDelete?.Invoke(control, false);
        }
    }

    public class Window
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public WdRevisionsMode MarkupMode { get; set; } = WdRevisionsMode.wdBalloonRevisions;

        public WdViewType Type { get; set; } = WdViewType.wdPrintView;
    }

    public class TablesOfContents
    {
        private readonly List<TableOfContents> tables = new List<TableOfContents>();

        public int Count => this.tables.Count;

        /// <summary>1-based.</summary>
        public TableOfContents this[int Index]
        {
            get
            {
                if (Index < 1 || Index > this.tables.Count)
                {
                    throw WordErrors.NoSuchMember();
                }
                return this.tables[Index - 1];
            }
        }

        internal void SetCount(int count)
        {
            this.tables.Clear();
            for (int i = 0; i < count; i++)
            {
                this.tables.Add(new TableOfContents());
            }
        }
    }

    public class TableOfContents
    {
        /// <summary>Stand-in only (not in Word): how often Update was called, for tests.</summary>
        public int UpdateCount { get; private set; }

        public void Update()
        {
            this.UpdateCount++;
        }
    }

    public class Comments
    {
        public int Count => this.Texts.Count;

        internal List<string> Texts { get; } = new List<string>();
    }
}
