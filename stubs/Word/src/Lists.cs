// Stand-in for Word's dropdown list entries and repeating section items of a content control.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class ContentControlListEntries : IEnumerable
    {
        private readonly ContentControl control;

        internal ContentControlListEntries(ContentControl control)
        {
            this.control = control;
        }

        public int Count => this.Entries.Count;

        internal List<ContentControlListEntry> Entries { get; } = new List<ContentControlListEntry>();

        /// <summary>1-based.</summary>
        public ContentControlListEntry this[int Index]
        {
            get
            {
                if (Index < 1 || Index > this.Entries.Count)
                {
                    throw WordErrors.NoSuchMember();
                }
                return this.Entries[Index - 1];
            }
        }

        public IEnumerator GetEnumerator() => this.Entries.GetEnumerator();

        /// <summary>
        /// Internal here and without the position argument, whereas Word's
        /// ContentControlListEntries.Add is public and takes an optional Index.
        /// </summary>
        internal void Add(string text, string value)
        {
            this.Entries.Add(new ContentControlListEntry(this.control, text, value));
        }
    }

    public class ContentControlListEntry
    {
        private readonly ContentControl control;

        internal ContentControlListEntry(ContentControl control, string text, string value)
        {
            this.control = control;
            this.Text = text;
            this.Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        /// <summary>Makes the entry the control's text; follows the control's write rules.</summary>
        public void Select()
        {
            this.control.Write(this.Text);
        }
    }

    public class RepeatingSectionItemColl : IEnumerable
    {
        private readonly ContentControl section;

        internal RepeatingSectionItemColl(ContentControl section)
        {
            this.section = section;
        }

        public int Count => this.Items.Count;

        internal List<RepeatingSectionItem> Items { get; } = new List<RepeatingSectionItem>();

        /// <summary>1-based.</summary>
        public RepeatingSectionItem this[int Index]
        {
            get
            {
                if (Index < 1 || Index > this.Items.Count)
                {
                    throw WordErrors.NoSuchMember();
                }
                return this.Items[Index - 1];
            }
        }

        public IEnumerator GetEnumerator() => this.Items.GetEnumerator();

        internal RepeatingSectionItem AddItem()
        {
            RepeatingSectionItem item = new RepeatingSectionItem(this.section);
            this.Items.Add(item);
            return item;
        }
    }

    public class RepeatingSectionItem
    {
        private readonly ContentControl section;

        internal RepeatingSectionItem(ContentControl section)
        {
            this.section = section;
        }

        public Range Range => new Range(this.section.Document, null, this);

        internal List<ContentControl> Children { get; } = new List<ContentControl>();

        /// <summary>
        /// Inserts a copy of this item after it (child controls with new IDs and no text) and raises ContentControlAfterAdd for each new control.
        /// </summary>
        public RepeatingSectionItem InsertItemAfter()
        {
            this.CheckEditable();
            Document document = this.section.Document;
            RepeatingSectionItem copy = new RepeatingSectionItem(this.section);
            foreach (ContentControl child in this.Children)
            {
                copy.Children.Add(document.CopyEmpty(child));
            }
            List<RepeatingSectionItem> items = this.section.RepeatingSectionItems.Items;
            items.Insert(items.IndexOf(this) + 1, copy);
            foreach (ContentControl control in copy.Descendants().ToList())
            {
                document.RaiseAfterAdd(control);
            }
            return copy;
        }

        /// <summary>Raises ContentControlBeforeDelete for each control in the item, then removes it.</summary>
        public void Delete()
        {
            this.CheckEditable();
            Document document = this.section.Document;
            foreach (ContentControl control in this.Descendants().ToList())
            {
                document.RaiseBeforeDelete(control);
            }
            this.section.RepeatingSectionItems.Items.Remove(this);
        }

        internal IEnumerable<ContentControl> Descendants()
        {
            return this.Children.SelectMany(c => c.SelfAndDescendants());
        }

        private void CheckEditable()
        {
            if (this.section.Document.ProtectionType == WdProtectionType.wdAllowOnlyReading)
            {
                throw WordErrors.ProtectedDocument();
            }
            if (this.section.LockContents)
            {
                throw WordErrors.LockedControl();
            }
        }
    }
}
