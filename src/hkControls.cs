// Own controls: a grid that hosts controls in cells, and the editor of one reference-list entry.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanroRen;

namespace CustomControls
{
    public class hkDataGridView : DataGridView
    {
        private Dictionary<Point, Control> m_hosted = new Dictionary<Point, Control>();

        public bool FixLastColumnOnFirstShow { get; set; }
        public bool UseDummyScrollbar { get; set; }

        // Shows the control over the cell and keeps it there; entering it makes the cell current.
        public void AddControl(Control control, int col, int row)
        {
            m_hosted[new Point(col, row)] = control;
            Controls.Add(control);
            control.Enter += delegate { CurrentCell = this[col, row]; };
            PlaceControls();
        }

        public Control GetControl(int col, int row)
        {
            Control control;
            m_hosted.TryGetValue(new Point(col, row), out control);
            return control;
        }

        public void ClearAll()
        {
            foreach (Control control in m_hosted.Values)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            m_hosted.Clear();
            Rows.Clear();
        }

        public bool DoWeHaveTheFocus()
        {
            foreach (Control control in m_hosted.Values)
            {
                if (control.ContainsFocus)
                    return true;
            }
            return false;
        }

        private void PlaceControls()
        {
            foreach (KeyValuePair<Point, Control> hosted in m_hosted)
            {
                Rectangle cell = GetCellDisplayRectangle(hosted.Key.X, hosted.Key.Y, false);
                hosted.Value.Bounds = cell;
                hosted.Value.Visible = cell.Width > 0 && cell.Height > 0;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (FixLastColumnOnFirstShow && ColumnCount > 0)
                Columns[ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            PlaceControls();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            PlaceControls();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PlaceControls();
        }
    }

    public class hkObjectEllipsis : UserControl
    {
        public delegate void Callback2(hkObjectEllipsis ell, hkIRefBase theRef, int index, List<hkIRefFileItem> items);

        public event Callback2 ListFilterCallback;
        public TextBox ChildTextBox = new TextBox();
        public hkIRefBase TheRef;
        public hkObjectListForm TheForm;
        private Button m_button = new Button();
        private int m_index;
        private string m_changeMessage;
        private Type m_type;
        private hkRefFile m_file;
        private hkClassEnum m_class;
        private string m_title;

        public hkObjectEllipsis(hkIRefBase refList, int index, string changeMessage, Type type, string startDir,
            hkRefFile parentFile, hkClassEnum classType, bool filterCompatible, bool filterExposed, string title)
        {
            TheRef = refList;
            m_index = index;
            m_changeMessage = changeMessage;
            m_type = type;
            m_file = parentFile;
            m_class = classType;
            m_title = title;
            ChildTextBox.ReadOnly = true;
            ChildTextBox.Dock = DockStyle.Fill;
            m_button.Text = "...";
            m_button.Width = 24;
            m_button.Dock = DockStyle.Right;
            m_button.Click += delegate { ShowList(); };
            Controls.Add(ChildTextBox);
            Controls.Add(m_button);
            hkIRefFileItem item = refList.GetRef(index);
            Text = (item == null) ? "(none)" : item.Name;
        }

        public override string Text
        {
            get { return ChildTextBox.Text; }
            set { ChildTextBox.Text = value; }
        }

        // Lists the file's nodes of the class; picking one sets it into the list and sends the message.
        public void ShowList()
        {
            List<hkIRefFileItem> items = new List<hkIRefFileItem>();
            foreach (hkBaseNode node in m_file.Nodes)
            {
                if (node.ClassType == m_class && m_type.IsInstanceOfType(node))
                    items.Add(node);
            }
            TheForm = new hkObjectListForm(m_title);
            if (ListFilterCallback != null)
                ListFilterCallback(this, TheRef, m_index, items);
            TheForm.SetItems(items);
            if (TheForm.ShowDialog(this) == DialogResult.OK)
            {
                hkBaseNode picked = (hkBaseNode)TheForm.Picked;
                TheRef.SetRef(m_index, picked);
                Text = picked.Name;
                hkMessagePump.Send(this, m_changeMessage, picked, null, null);
            }
            TheForm.Dispose();
        }
    }

    // The picker of hkObjectEllipsis; items in IgnoreList are greyed and cannot be picked.
    public class hkObjectListForm : Form
    {
        public List<hkIRefFileItem> IgnoreList = new List<hkIRefFileItem>();
        public ListBox List = new ListBox();
        public hkIRefFileItem Picked;

        public hkObjectListForm(string title)
        {
            Text = title;
            Size = new Size(240, 300);
            StartPosition = FormStartPosition.CenterParent;
            List.Dock = DockStyle.Fill;
            List.DrawMode = DrawMode.OwnerDrawFixed;
            List.DrawItem += DrawItem;
            List.DoubleClick += delegate { Pick(List.SelectedItem as hkIRefFileItem); };
            Controls.Add(List);
        }

        public void SetItems(List<hkIRefFileItem> items)
        {
            List.Items.AddRange(items.ToArray());
        }

        public void Pick(hkIRefFileItem item)
        {
            if (item == null || IgnoreList.Contains(item))
                return;
            Picked = item;
            DialogResult = DialogResult.OK;
        }

        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            hkIRefFileItem item = (hkIRefFileItem)List.Items[e.Index];
            e.DrawBackground();
            Color color = IgnoreList.Contains(item) ? SystemColors.GrayText : e.ForeColor;
            TextRenderer.DrawText(e.Graphics, item.Name, e.Font, e.Bounds, color, TextFormatFlags.Left);
        }
    }
}
