// Stand-in for Word's document window: the document's fields as a grid, raising the enter/exit events as the user moves between them, beside the add-in's task pane.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal class HostForm : Form
    {
        private const int TextColumn = 2;

        /// <summary>The first entry of a dropdown: choosing it empties the control, as in Word.</summary>
        private const string PlaceholderItem = "Choose an item.";

        private readonly Word.Application application;
        private readonly DataGridView grid = new DataGridView();
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel message = new ToolStripStatusLabel();
        private readonly Timer refreshTimer = new Timer { Interval = 500 };
        private List<Field> fields = new List<Field>();
        private Word.ContentControl currentControl;
        private bool updating;
        private bool shown;

        public HostForm(Word.Application application, CustomTaskPaneCollection customTaskPanes)
        {
            this.application = application;
            this.Text = Path.GetFileName(this.Document.FullName) + " - WordHost";
            this.Size = new Size(1280, 800);

            this.grid.Dock = DockStyle.Fill;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid.MultiSelect = false;
            this.grid.BackgroundColor = SystemColors.Window;
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Title", Width = 280, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Tag", Width = 200, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Text", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, SortMode = DataGridViewColumnSortMode.NotSortable });
            this.grid.CurrentCellChanged += this.Grid_CurrentCellChanged;
            this.grid.CellValueChanged += this.Grid_CellValueChanged;
            this.grid.CurrentCellDirtyStateChanged += this.Grid_CurrentCellDirtyStateChanged;
            this.grid.EditingControlShowing += this.Grid_EditingControlShowing;
            this.grid.KeyDown += this.Grid_KeyDown;
            this.grid.DataError += (sender, e) => e.ThrowException = false;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add(new ToolStripMenuItem("&Save", null, (sender, e) => this.SaveDocument()) { ShortcutKeys = Keys.Control | Keys.S });
            file.DropDownItems.Add(new ToolStripMenuItem("&Close", null, (sender, e) => this.Close()));
            menu.Items.Add(file);
            menu.Items.Add(new ToolStripMenuItem("Save", null, (sender, e) => this.SaveDocument()));
            this.MainMenuStrip = menu;

            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.Add(this.status);
            statusStrip.Items.Add(this.message);

            // Docking is laid out from the last control added to the first: status, menu, pane, splitter, grid.
            this.Controls.Add(this.grid);
            if (customTaskPanes.Count > 0)
            {
                this.Controls.Add(new Splitter { Dock = DockStyle.Right });
                this.Controls.Add(PaneHost(customTaskPanes[0]));
            }
            this.Controls.Add(menu);
            this.Controls.Add(statusStrip);

            this.RefreshGrid();
            // As in Word, the document opens with the cursor in no field.
            this.Shown += (sender, e) =>
            {
                this.ClearCurrentCell();
                this.shown = true;
            };
            this.Activated += (sender, e) => this.RefreshGrid();
            // The add-in changes the document from its pane and its event handlers; the grid follows.
            this.refreshTimer.Tick += (sender, e) => this.RefreshGrid();
            // The grid shows the add-in's changes only at the next tick (up to 500 ms later), on
            // activation, or after the user's own edit, whereas Word shows them as they happen.
            this.refreshTimer.Start();
        }

        private void ClearCurrentCell()
        {
            this.updating = true;
            this.grid.CurrentCell = null;
            this.updating = false;
        }

        private Word.Document Document => this.application.ActiveDocument;

        private static Control PaneHost(CustomTaskPane pane)
        {
            Panel host = new Panel { Dock = DockStyle.Right, Width = pane.Width, Visible = pane.Visible };
            Label header = new Label { Text = pane.Title, Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
            pane.Control.Dock = DockStyle.Fill;
            host.Controls.Add(pane.Control);
            host.Controls.Add(header);
            pane.VisibleChanged += (sender, e) => host.Visible = pane.Visible;
            return host;
        }

        /// <summary>
        /// Every control of the document in document order, each child of a repeating item with its item and section.
        /// </summary>
        private List<Field> ReadFields()
        {
            List<Word.ContentControl> controls = this.Document.Content.ContentControls.Cast<Word.ContentControl>().ToList();
            Dictionary<Word.ContentControl, Field> byControl = controls.ToDictionary(c => c, c => new Field { Control = c });
            foreach (Word.ContentControl section in controls.Where(c => c.Type == Word.WdContentControlType.wdContentControlRepeatingSection))
            {
                for (int i = 1; i <= section.RepeatingSectionItems.Count; i++)
                {
                    Word.RepeatingSectionItem item = section.RepeatingSectionItems[i];
                    foreach (Word.ContentControl child in item.Range.ContentControls)
                    {
                        Field field = byControl[child];
                        field.Section = section;
                        field.Item = item;
                        field.ItemNumber = i;
                        field.Depth = byControl[section].Depth + 1;
                    }
                }
            }
            return controls.Select(c => byControl[c]).ToList();
        }

        private void RefreshGrid()
        {
            // While a cell is being edited the grid is not refreshed, so changes the add-in makes
            // meanwhile stay unseen until the edit ends.
            if (this.updating || this.grid.IsCurrentCellInEditMode)
            {
                return;
            }
            this.updating = true;
            try
            {
                List<Field> currentFields = this.ReadFields();
                if (!currentFields.Select(f => f.Control).SequenceEqual(this.fields.Select(f => f.Control)))
                {
                    this.Rebuild(currentFields);
                }
                for (int i = 0; i < this.fields.Count; i++)
                {
                    this.UpdateRow(this.grid.Rows[i], this.fields[i]);
                }
                Word.Document document = this.Document;
                this.status.Text = $"{document.FullName}    Protection: {document.ProtectionType}    Track changes: {(document.TrackRevisions ? "on" : "off")}    Revisions: {document.Revisions.Count}    Comments: {document.Comments.Count}";
            }
            catch (Exception ex)
            {
                Program.Log(ex);
            }
            finally
            {
                this.updating = false;
            }
        }

        private void Rebuild(List<Field> currentFields)
        {
            Word.ContentControl current = this.CurrentField()?.Control;
            int firstRow = Math.Max(0, this.grid.FirstDisplayedScrollingRowIndex);
            this.grid.Rows.Clear();
            this.fields = currentFields;
            foreach (Field field in currentFields)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                switch (field.Control.Type)
                {
                    case Word.WdContentControlType.wdContentControlCheckBox:
                        row.Cells.Add(new DataGridViewCheckBoxCell());
                        break;
                    case Word.WdContentControlType.wdContentControlDropdownList:
                        row.Cells.Add(new DataGridViewComboBoxCell { FlatStyle = FlatStyle.Flat });
                        break;
                    default:
                        row.Cells.Add(new DataGridViewTextBoxCell());
                        break;
                }
                if (field.Control.Type == Word.WdContentControlType.wdContentControlRepeatingSection)
                {
                    row.DefaultCellStyle.Font = new Font(this.grid.Font, FontStyle.Bold);
                }
                this.grid.Rows.Add(row);
            }
            if (this.fields.Count > 0)
            {
                this.grid.FirstDisplayedScrollingRowIndex = Math.Min(firstRow, this.fields.Count - 1);
            }
            int index = this.fields.FindIndex(f => f.Control == current);
            this.grid.CurrentCell = index >= 0 ? this.grid.Rows[index].Cells[TextColumn] : null;
            if (this.currentControl != null && !currentFields.Any(f => f.Control == this.currentControl))
            {
                // The control the user was in is gone: Word raises no exit for it.
                this.currentControl = null;
            }
        }

        private void UpdateRow(DataGridViewRow row, Field field)
        {
            Word.ContentControl control = field.Control;
            string title = new string(' ', 4 * field.Depth) + (field.Item != null ? $"[{field.ItemNumber}] " : string.Empty) + control.Title;
            SetValue(row.Cells[0], title);
            SetValue(row.Cells[1], control.Tag);
            DataGridViewCell textCell = row.Cells[TextColumn];
            switch (control.Type)
            {
                case Word.WdContentControlType.wdContentControlCheckBox:
                    SetValue(textCell, control.Checked);
                    break;
                case Word.WdContentControlType.wdContentControlDropdownList:
                    DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)textCell;
                    List<string> items = new List<string> { control.ShowingPlaceholderText ? control.Range.Text : PlaceholderItem };
                    items.AddRange(control.DropdownListEntries.Cast<Word.ContentControlListEntry>().Select(e => e.Text));
                    if (!items.Contains(control.Range.Text))
                    {
                        items.Add(control.Range.Text);
                    }
                    if (!combo.Items.Cast<string>().SequenceEqual(items))
                    {
                        combo.Items.Clear();
                        combo.Items.AddRange(items.ToArray());
                    }
                    SetValue(textCell, control.Range.Text);
                    break;
                case Word.WdContentControlType.wdContentControlRepeatingSection:
                    SetValue(textCell, $"{control.RepeatingSectionItems.Count} item(s)");
                    break;
                default:
                    SetValue(textCell, control.Range.Text);
                    break;
            }

            bool editable = this.Document.ProtectionType != Word.WdProtectionType.wdAllowOnlyReading
                && !control.LockContents
                && control.Type != Word.WdContentControlType.wdContentControlRepeatingSection;
            textCell.ReadOnly = !editable;
            bool hidden = control.Range.Font.Hidden != 0;
            Color fore = hidden || control.ShowingPlaceholderText ? Color.Gray : SystemColors.WindowText;
            Color back = hidden ? Color.Gainsboro : editable ? SystemColors.Window : Color.WhiteSmoke;
            if (textCell.Style.ForeColor != fore || textCell.Style.BackColor != back)
            {
                textCell.Style.ForeColor = fore;
                textCell.Style.BackColor = back;
            }
            Color rowFore = hidden ? Color.Gray : SystemColors.WindowText;
            if (row.DefaultCellStyle.ForeColor != rowFore)
            {
                row.DefaultCellStyle.ForeColor = rowFore;
                row.DefaultCellStyle.BackColor = hidden ? Color.Gainsboro : SystemColors.Window;
            }
        }

        private static void SetValue(DataGridViewCell cell, object value)
        {
            if (!Equals(cell.Value, value))
            {
                cell.Value = value;
            }
        }

        private Field CurrentField()
        {
            int index = this.grid.CurrentCell?.RowIndex ?? -1;
            return index >= 0 && index < this.fields.Count ? this.fields[index] : null;
        }

        /// <summary>
        /// Moving to another row is leaving one control and entering the next: the exit event of the old one, then the
        /// enter event of the new one. An exit handler that sets Cancel keeps the user in the old control.
        /// </summary>
        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.updating || !this.shown)
            {
                return;
            }
            Word.ContentControl next = this.CurrentField()?.Control;
            if (next == this.currentControl)
            {
                return;
            }
            try
            {
                Word.ContentControl previous = this.currentControl;
                if (previous != null && this.Document.ExitContentControl(previous))
                {
                    this.BeginInvoke((MethodInvoker)(() => this.SelectControl(previous)));
                    return;
                }
                this.currentControl = next;
                if (next != null)
                {
                    this.Document.EnterContentControl(next);
                }
            }
            catch (Exception ex)
            {
                Program.Log(ex);
            }
            this.BeginInvoke((MethodInvoker)this.RefreshGrid);
        }

        private void SelectControl(Word.ContentControl control)
        {
            int index = this.fields.FindIndex(f => f.Control == control);
            if (index >= 0)
            {
                this.grid.CurrentCell = this.grid.Rows[index].Cells[TextColumn];
            }
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Typing into an empty control starts from nothing, not from its placeholder text.
            Field field = this.CurrentField();
            if (field != null && field.Control.ShowingPlaceholderText && e.Control is TextBox)
            {
                e.Control.Text = string.Empty;
            }
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A click on a checkbox or a choice in a dropdown goes into the document at once.
            if (this.grid.IsCurrentCellDirty && !(this.grid.CurrentCell is DataGridViewTextBoxCell))
            {
                this.grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.updating || e.RowIndex < 0 || e.RowIndex >= this.fields.Count || e.ColumnIndex != TextColumn)
            {
                return;
            }
            Word.ContentControl control = this.fields[e.RowIndex].Control;
            object value = this.grid.Rows[e.RowIndex].Cells[TextColumn].Value;
            try
            {
                Write(control, value);
            }
            catch (COMException ex)
            {
                MessageBox.Show(this, ex.Message, "WordHost", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.BeginInvoke((MethodInvoker)this.RefreshGrid);
        }

        /// <summary>What the user typed or chose goes into the control, as typing in Word does.</summary>
        private static void Write(Word.ContentControl control, object value)
        {
            switch (control.Type)
            {
                case Word.WdContentControlType.wdContentControlCheckBox:
                    bool isChecked = value is bool b && b;
                    if (control.Checked != isChecked)
                    {
                        control.Checked = isChecked;
                    }
                    break;
                case Word.WdContentControlType.wdContentControlDropdownList:
                    string choice = value as string ?? string.Empty;
                    Word.ContentControlListEntry entry = control.DropdownListEntries.Cast<Word.ContentControlListEntry>().FirstOrDefault(x => x.Text == choice);
                    if (entry != null && (control.ShowingPlaceholderText || control.Range.Text != choice))
                    {
                        entry.Select();
                    }
                    else if (entry == null && choice == PlaceholderItem && !control.ShowingPlaceholderText)
                    {
                        control.Range.Text = string.Empty;
                    }
                    break;
                default:
                    // The control receives the whole text once the cell edit is committed, so the
                    // add-in sees one change per edit rather than one per typed character as in
                    // Word.
                    string text = value as string ?? string.Empty;
                    bool unchanged = control.ShowingPlaceholderText ? text.Length == 0 || text == control.Range.Text : text == control.Range.Text;
                    if (!unchanged)
                    {
                        control.Range.Text = text;
                    }
                    break;
            }
        }

        /// <summary>Delete removes the repeating item of the current row; Insert adds an item after it.</summary>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            Field field = this.CurrentField();
            if (field?.Item == null || this.grid.IsCurrentCellInEditMode || (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Insert))
            {
                return;
            }
            e.Handled = true;
            try
            {
                if (e.KeyCode == Keys.Insert)
                {
                    field.Item.InsertItemAfter();
                }
                else if (field.Section.RepeatingSectionItems.Count > 1)
                {
                    field.Item.Delete();
                }
                else
                {
                    this.message.Text = "The only item of a repeating section can't be deleted.";
                    return;
                }
            }
            catch (COMException ex)
            {
                MessageBox.Show(this, ex.Message, "WordHost", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.RefreshGrid();
        }

        private void SaveDocument()
        {
            this.grid.EndEdit();
            try
            {
                this.Document.Save();
                this.RefreshGrid();
                this.message.Text = "Saved " + this.Document.FullName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "WordHost", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private class Field
        {
            public Word.ContentControl Control;
            public Word.ContentControl Section;
            public Word.RepeatingSectionItem Item;
            public int ItemNumber;
            public int Depth;
        }
    }
}
