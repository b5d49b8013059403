// Stand-in for Word's Range, Font and Revisions: the part of a document a content control, a repeating item or the whole content spans.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        private readonly Document document;
        private readonly ContentControl control;
        private readonly RepeatingSectionItem item;

        internal Range(Document document, ContentControl control, RepeatingSectionItem item)
        {
            this.document = document;
            this.control = control;
            this.item = item;
        }

        /// <summary>
        /// An empty control gives its placeholder text; a checkbox gives its symbol. Writing follows the control's rules (see ContentControl.Checked).
        /// </summary>
        public string Text
        {
            get
            {
                if (this.control != null && this.control.Type != WdContentControlType.wdContentControlRepeatingSection)
                {
                    return this.control.ShowingPlaceholderText ? this.control.PlaceholderText ?? string.Empty : this.control.StoredText;
                }
                // The text is built from the fields' texts alone, joined with \r, whereas a Word
                // range also holds the document text around and between the controls.
                IEnumerable<ContentControl> fields = this.Inner().Where(c => c.Type != WdContentControlType.wdContentControlRepeatingSection);
                return string.Join("\r", fields.Select(c => c.Range.Text));
            }
            set
            {
                if (this.control == null || this.control.Type == WdContentControlType.wdContentControlRepeatingSection)
                {
                    // Word replaces the text of a whole-document or repeating-item range, whereas
                    // this stub throws for both.
                    throw new NotSupportedException("The stand-in writes text into a single field only.");
                }
                this.control.Write(value);
            }
        }

        public Revisions Revisions => new Revisions(() => this.Covered().Sum(c => c.RevisionTexts.Count));

        public Font Font => new Font(this.Covered);

        /// <summary>The controls inside this range, in document order.</summary>
        public ContentControls ContentControls => new ContentControls(this.Inner().ToList());

        private IEnumerable<ContentControl> Inner()
        {
            if (this.control != null)
            {
                return this.control.SelfAndDescendants().Skip(1);
            }
            if (this.item != null)
            {
                return this.item.Descendants();
            }
            return this.document.AllContentControls();
        }

        private IEnumerable<ContentControl> Covered()
        {
            return this.control != null ? this.control.SelfAndDescendants() : this.Inner();
        }
    }

    public class Font
    {
        private readonly Func<IEnumerable<ContentControl>> covered;

        internal Font(Func<IEnumerable<ContentControl>> covered)
        {
            this.covered = covered;
        }

        /// <summary>0 shown, -1 hidden, 9999999 (wdUndefined) for a mix.</summary>
        public int Hidden
        {
            get
            {
                List<ContentControl> controls = this.covered().ToList();
                if (controls.All(c => c.Hidden))
                {
                    return controls.Count == 0 ? 0 : -1;
                }
                return controls.Any(c => c.Hidden) ? 9999999 : 0;
            }
            set
            {
                foreach (ContentControl control in this.covered())
                {
                    control.Hidden = value != 0;
                }
            }
        }
    }

    public class Revisions
    {
        private readonly Func<int> count;

        internal Revisions(Func<int> count)
        {
            this.count = count;
        }

        public int Count => this.count();
    }

    public class ContentControls : IEnumerable
    {
        private readonly List<ContentControl> controls;

        internal ContentControls(List<ContentControl> controls)
        {
            this.controls = controls;
        }

        public int Count => this.controls.Count;

        /// <summary>1-based.</summary>
        public ContentControl this[object Index]
        {
            get
            {
                int index = Convert.ToInt32(Index);
                if (index < 1 || index > this.controls.Count)
                {
                    throw WordErrors.NoSuchMember();
                }
                return this.controls[index - 1];
            }
        }

        public IEnumerator GetEnumerator() => this.controls.GetEnumerator();
    }
}
