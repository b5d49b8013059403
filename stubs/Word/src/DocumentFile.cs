// Stand-in for Word's file format: the document kept as JSON, with default values left out.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Microsoft.Office.Interop.Word
{
    internal class DocumentFile
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate,
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
            Converters = { new StringEnumConverter() },
        };

        [DefaultValue(WdProtectionType.wdNoProtection)]
        public WdProtectionType ProtectionType { get; set; } = WdProtectionType.wdNoProtection;

        [DefaultValue("")]
        public string Password { get; set; } = string.Empty;

        public bool TrackRevisions { get; set; }

        [DefaultValue(true)]
        public bool ShowRevisions { get; set; } = true;

        public int TablesOfContents { get; set; }

        public List<string> Comments { get; set; }

        public List<ControlFile> ContentControls { get; set; }

        internal static void Read(Document document, string path)
        {
            DocumentFile file = JsonConvert.DeserializeObject<DocumentFile>(File.ReadAllText(path), Settings) ?? new DocumentFile();
            document.SetProtection(file.ProtectionType, file.Password);
            document.TrackRevisions = file.TrackRevisions;
            document.ShowRevisions = file.ShowRevisions;
            document.TablesOfContents.SetCount(file.TablesOfContents);
            document.Comments.Texts.AddRange(file.Comments ?? new List<string>());
            foreach (ControlFile control in file.ContentControls ?? new List<ControlFile>())
            {
                document.TopLevelControls.Add(control.ToControl(document));
            }
        }

        internal static void Write(Document document, string path)
        {
            DocumentFile file = new DocumentFile
            {
                ProtectionType = document.ProtectionType,
                Password = document.Password,
                TrackRevisions = document.TrackRevisions,
                ShowRevisions = document.ShowRevisions,
                TablesOfContents = document.TablesOfContents.Count,
                Comments = document.Comments.Count > 0 ? document.Comments.Texts.ToList() : null,
                ContentControls = document.TopLevelControls.Select(ControlFile.FromControl).ToList(),
            };
            File.WriteAllText(path, JsonConvert.SerializeObject(file, Settings));
        }

        internal class ControlFile
        {
            public string ID { get; set; }

            public string Tag { get; set; }

            public string Title { get; set; }

            public WdContentControlType Type { get; set; }

            [DefaultValue("")]
            public string Text { get; set; } = string.Empty;

            public string PlaceholderText { get; set; }

            public bool LockContents { get; set; }

            public bool LockContentControl { get; set; }

            public bool Checked { get; set; }

            public string DateDisplayFormat { get; set; }

            public List<string> Entries { get; set; }

            public bool Hidden { get; set; }

            public List<RevisionFile> Revisions { get; set; }

            public List<ItemFile> Items { get; set; }

            internal static ControlFile FromControl(ContentControl control)
            {
                bool isCheckBox = control.Type == WdContentControlType.wdContentControlCheckBox;
                return new ControlFile
                {
                    ID = control.ID,
                    Tag = control.Tag,
                    Title = control.Title,
                    Type = control.Type,
                    Text = isCheckBox ? string.Empty : control.StoredText,
                    PlaceholderText = control.PlaceholderText == ContentControl.DefaultPlaceholderText(control.Type) ? null : control.PlaceholderText,
                    LockContents = control.LockContents,
                    LockContentControl = control.LockContentControl,
                    Checked = isCheckBox && control.Checked,
                    DateDisplayFormat = control.DateDisplayFormat,
                    Entries = control.DropdownListEntries.Count > 0 ? control.DropdownListEntries.Entries.Select(e => e.Text).ToList() : null,
                    Hidden = control.Hidden,
                    Revisions = control.RevisionTexts.Count > 0 ? control.RevisionTexts.Select(t => new RevisionFile { OriginalText = t }).ToList() : null,
                    Items = control.RepeatingSectionItems.Count > 0
                        ? control.RepeatingSectionItems.Items.Select(i => new ItemFile { ContentControls = i.Children.Select(FromControl).ToList() }).ToList()
                        : null,
                };
            }

            internal ContentControl ToControl(Document document)
            {
                ContentControl control = document.NewControl(this.ID, this.Type);
                control.Tag = this.Tag;
                control.Title = this.Title;
                control.LockContents = this.LockContents;
                control.LockContentControl = this.LockContentControl;
                control.DateDisplayFormat = this.DateDisplayFormat;
                control.Hidden = this.Hidden;
                control.StoredText = control.Type == WdContentControlType.wdContentControlCheckBox
                    ? (this.Checked ? ContentControl.CheckedSymbol : ContentControl.UncheckedSymbol)
                    : this.Text;
                if (this.PlaceholderText != null)
                {
                    control.SetPlaceholderText(Text: this.PlaceholderText);
                }
                foreach (string entry in this.Entries ?? new List<string>())
                {
                    // The file keeps only each entry's text, so after loading every entry's value
                    // equals its text, whereas a Word file keeps the text and the value of each
                    // entry separately.
                    control.DropdownListEntries.Add(entry, entry);
                }
                control.RevisionTexts.AddRange((this.Revisions ?? new List<RevisionFile>()).Select(r => r.OriginalText ?? string.Empty));
                foreach (ItemFile itemFile in this.Items ?? new List<ItemFile>())
                {
                    RepeatingSectionItem item = control.RepeatingSectionItems.AddItem();
                    foreach (ControlFile child in itemFile.ContentControls ?? new List<ControlFile>())
                    {
                        item.Children.Add(child.ToControl(document));
                    }
                }
                return control;
            }
        }

        internal class ItemFile
        {
            public List<ControlFile> ContentControls { get; set; }
        }

        internal class RevisionFile
        {
            public string OriginalText { get; set; }
        }
    }
}
