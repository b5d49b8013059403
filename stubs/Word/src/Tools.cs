// Stand-in for the task pane types of the Office tools runtime: the pane the add-in adds and the host docks.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane
    {
        private bool visible;

        internal CustomTaskPane(UserControl control, string title)
        {
            this.Control = control;
            this.Title = title;
        }

        public event EventHandler VisibleChanged;

        public UserControl Control { get; }

        public string Title { get; set; }

        public int Width { get; set; } = 300;

        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                if (this.visible != value)
                {
                    this.visible = value;
                    this.VisibleChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }

    public class CustomTaskPaneCollection
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public int Count => this.panes.Count;

        public CustomTaskPane this[int index] => this.panes[index];

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            this.panes.Add(pane);
            return pane;
        }
    }
}
