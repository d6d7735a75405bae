// Stand-in for the DSkin skin library (not served by any registry): only the types and members that
// wechatSaver's designer files and code use. Each control derives from the nearest Windows Forms
// control so it draws and behaves as that control; borders, colours, radii, skin images and the
// like are plain properties or small property bags that change nothing on screen.
// DSkinMiniblink stands in for a control that embeds a browser engine: it keeps its Url and shows
// the address as text; it renders no page.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Forms
{
    /// <summary>Skinned form: a plain Form.</summary>
    public class DSkinForm : Form
    {
        public Color BorderColor { get; set; }
    }
}

namespace DSkin.DirectUI
{
    /// <summary>Light-weight item of a DSkinListBox.</summary>
    public class DuiBaseControl
    {
        private Color backColor;
        internal DuiControlCollection Owner;

        public string Text { get; set; }
        public object Tag { get; set; }

        /// <summary>Background of the item's line in the list box that holds it.</summary>
        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                if (Owner != null && Owner.ListBox != null)
                    Owner.ListBox.Invalidate();
            }
        }

        public override string ToString()
        {
            return Text ?? "";
        }
    }

    public class DuiLabel : DuiBaseControl
    {
    }

    /// <summary>Items of a DSkinListBox; adding, removing or clearing updates the list shown.</summary>
    public class DuiControlCollection : Collection<DuiBaseControl>
    {
        internal readonly DSkin.Controls.DSkinListBox ListBox;

        internal DuiControlCollection(DSkin.Controls.DSkinListBox listBox)
        {
            ListBox = listBox;
        }

        protected override void InsertItem(int index, DuiBaseControl item)
        {
            base.InsertItem(index, item);
            item.Owner = this;
            ListBox.BaseItems.Insert(index, item);
        }

        protected override void SetItem(int index, DuiBaseControl item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = this;
            ListBox.BaseItems[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            ListBox.BaseItems.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            foreach (DuiBaseControl item in this)
                item.Owner = null;
            base.ClearItems();
            ListBox.BaseItems.Clear();
        }
    }

    public class DuiControlEventArgs : EventArgs
    {
        public DuiControlEventArgs(DuiBaseControl control)
        {
            Control = control;
        }

        public DuiBaseControl Control { get; private set; }
    }

    /// <summary>Property bag for the grid's paging buttons.</summary>
    public class DuiButton
    {
        public bool AdaptImage { get; set; }
        public Color BaseColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public Cursor Cursor { get; set; }
        public Font Font { get; set; }
        public Color HoverColor { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Color PressColor { get; set; }
        public int Radius { get; set; }
        public Size Size { get; set; }
        public string Text { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public TextRenderingHint TextRenderMode { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Property bag for the grid's scroll bars.</summary>
    public class DuiScrollBar
    {
        public bool AutoSize { get; set; }
        public bool BitmapCache { get; set; }
        public bool Fillet { get; set; }
        public Font Font { get; set; }
        public int LargeChange { get; set; }
        public Point Location { get; set; }
        public Padding Margin { get; set; }
        public int Maximum { get; set; }
        public string Name { get; set; }
        public Orientation Orientation { get; set; }
        public Padding ScrollBarPartitionWidth { get; set; }
        public Size Size { get; set; }
        public int SmallChange { get; set; }
        public bool Visible { get; set; }
    }
}

namespace DSkin.Controls
{
    public enum SelectionModes { One, MultiExtended }

    public enum ControlType { Label, DateTime, Link, ButtonColumns }

    /// <summary>Property bag for border colours and widths; the All* setters set all four sides.</summary>
    public class Borders
    {
        private Color allColor;
        private int allWidth;

        public Color AllColor
        {
            get { return allColor; }
            set { allColor = TopColor = BottomColor = LeftColor = RightColor = value; }
        }
        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }

        public int AllWidth
        {
            get { return allWidth; }
            set { allWidth = TopWidth = BottomWidth = LeftWidth = RightWidth = value; }
        }
        public int TopWidth { get; set; }
        public int BottomWidth { get; set; }
        public int LeftWidth { get; set; }
        public int RightWidth { get; set; }
    }

    public class DSkinLabel : Label
    {
    }

    public class DSkinButton : Button
    {
        public Color BaseColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        public Color HoverColor { get; set; }
        public Image HoverImage { get; set; }
        public Image NormalImage { get; set; }
        public Color PressColor { get; set; }
        public Image PressedImage { get; set; }
        public int Radius { get; set; }
        public bool ShowButtonBorder { get; set; }
        public int TextPadding { get; set; }
    }

    public class DSkinTextBox : TextBox
    {
        private readonly Borders borders = new Borders();

        public bool BitmapCache { get; set; }
        public Color BorderColor { get; set; }
        public Borders Borders { get { return borders; } }
        public Color TransparencyKey { get; set; }
        public Font WaterFont { get; set; }
        public string WaterText { get; set; }
        public Point WaterTextOffset { get; set; }
    }

    public class DSkinPanel : Panel
    {
        public Image RightBottom { get; set; }
    }

    public class DSkinFlowLayoutPanel : FlowLayoutPanel
    {
        public bool BitmapCache { get; set; }
        public Image RightBottom { get; set; }
    }

    public class DSkinTabControl : TabControl
    {
    }

    public class DSkinTabPage : TabPage
    {
    }

    /// <summary>
    /// Picture box; setting Images shows the first of them (the frames of an animation are not
    /// played).
    /// </summary>
    public class DSkinPictureBox : PictureBox
    {
        private readonly Borders borders = new Borders();
        private Image[] images;

        public Borders Borders { get { return borders; } }
        public int Interval { get; set; }

        public Image[] Images
        {
            get { return images; }
            set
            {
                images = value;
                if (value != null && value.Length > 0)
                    Image = value[0];
            }
        }
    }

    /// <summary>
    /// Stand-in for the embedded browser: keeps Url and paints the address as text inside a thin
    /// border. It loads and renders nothing.
    /// </summary>
    public class DSkinMiniblink : Control
    {
        private readonly Borders borders = new Borders();
        private string url = "";

        public DSkinMiniblink()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.White;
        }

        public Borders Borders { get { return borders; } }
        public float MediaVolume { get; set; }

        public string Url
        {
            get { return url; }
            set
            {
                url = value ?? "";
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
            TextRenderer.DrawText(e.Graphics, url, Font, Rectangle.Inflate(ClientRectangle, -4, -4), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>
    /// List box whose Items are DuiBaseControl entries (DuiLabel); each line shows the item's Text
    /// on the item's BackColor. ItemSelectedChanged is raised when the selection changes.
    /// </summary>
    public class DSkinListBox : ListBox, ISupportInitialize
    {
        private readonly Borders borders = new Borders();
        private readonly DuiControlCollection items;
        private SelectionModes selectionMode = SelectionModes.One;

        public DSkinListBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DrawMode = DrawMode.OwnerDrawFixed;
            items = new DuiControlCollection(this);
        }

        public event EventHandler<DuiControlEventArgs> ItemSelectedChanged;

        internal ObjectCollection BaseItems { get { return base.Items; } }

        public new DuiControlCollection Items { get { return items; } }

        public new DuiBaseControl SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                return i >= 0 && i < items.Count ? items[i] : null;
            }
        }

        public new SelectionModes SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                base.SelectionMode = value == SelectionModes.MultiExtended
                    ? System.Windows.Forms.SelectionMode.MultiExtended
                    : System.Windows.Forms.SelectionMode.One;
            }
        }

        public Borders Borders { get { return borders; } }
        public int ScrollBarWidth { get; set; }
        public double Value { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Invalidate();
            ItemSelectedChanged?.Invoke(this, new DuiControlEventArgs(SelectedItem));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= items.Count)
                return;
            DuiBaseControl item = items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back = item.BackColor.A > 0 ? item.BackColor : (selected ? SystemColors.Highlight : SystemColors.Window);
            Color fore = item.BackColor.A == 0 && selected ? SystemColors.HighlightText : ForeColor;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, item.ToString(), Font, e.Bounds, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public class DSkinGridListColumn
    {
        public string Name { get; set; }
        public int Width { get; set; } = 100;
        public ControlType ItemType { get; set; }
        public string DataPropertyName { get; set; }
    }

    public class DSkinGridListColumnCollection : Collection<DSkinGridListColumn>
    {
        private readonly DSkinGridList grid;

        internal DSkinGridListColumnCollection(DSkinGridList grid)
        {
            this.grid = grid;
        }

        protected override void InsertItem(int index, DSkinGridListColumn item)
        {
            base.InsertItem(index, item);
            grid.RebuildView();
        }

        protected override void SetItem(int index, DSkinGridListColumn item)
        {
            base.SetItem(index, item);
            grid.RebuildView();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            grid.RebuildView();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            grid.RebuildView();
        }
    }

    public class DSkinGridListCell
    {
        internal DSkinGridListRow Row;
        private object value;
        private Color foreColor;

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Row?.UpdateCell(this);
            }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                Row?.UpdateCell(this);
            }
        }
    }

    public class DSkinGridListCellCollection : Collection<DSkinGridListCell>
    {
        private readonly DSkinGridListRow row;

        internal DSkinGridListCellCollection(DSkinGridListRow row)
        {
            this.row = row;
        }

        protected override void InsertItem(int index, DSkinGridListCell item)
        {
            base.InsertItem(index, item);
            item.Row = row;
            row.Refresh();
        }

        protected override void SetItem(int index, DSkinGridListCell item)
        {
            base.SetItem(index, item);
            item.Row = row;
            row.Refresh();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            row.Refresh();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            row.Refresh();
        }
    }

    /// <summary>One line of a DSkinGridList: its cells and the data item it was bound from.</summary>
    public class DSkinGridListRow
    {
        internal DSkinGridList Grid;

        public DSkinGridListRow()
        {
            Cells = new DSkinGridListCellCollection(this);
        }

        public DSkinGridListCellCollection Cells { get; private set; }

        /// <summary>The bound item (a DataRowView after DataBind); null for rows added by hand.</summary>
        public object RowData { get; set; }

        internal void UpdateCell(DSkinGridListCell cell)
        {
            Grid?.UpdateViewCell(this, Cells.IndexOf(cell));
        }

        internal void Refresh()
        {
            Grid?.UpdateViewRow(this);
        }
    }

    public class DSkinGridListRowCollection : Collection<DSkinGridListRow>
    {
        private readonly DSkinGridList grid;

        internal DSkinGridListRowCollection(DSkinGridList grid)
        {
            this.grid = grid;
        }

        protected override void InsertItem(int index, DSkinGridListRow item)
        {
            base.InsertItem(index, item);
            item.Grid = grid;
            grid.InsertViewRow(index, item);
        }

        protected override void SetItem(int index, DSkinGridListRow item)
        {
            this[index].Grid = null;
            base.SetItem(index, item);
            item.Grid = grid;
            grid.UpdateViewRow(item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
            grid.RemoveViewRow(index);
        }

        protected override void ClearItems()
        {
            foreach (DSkinGridListRow row in this)
                row.Grid = null;
            base.ClearItems();
            grid.ClearViewRows();
        }
    }

    public class DSkinGridListMouseEventArgs : MouseEventArgs
    {
        public DSkinGridListMouseEventArgs(DSkinGridListRow item, int cellIndex, MouseButtons button, int clicks, int x, int y)
            : base(button, clicks, x, y, 0)
        {
            Item = item;
            CellIndex = cellIndex;
        }

        /// <summary>The clicked row.</summary>
        public DSkinGridListRow Item { get; private set; }

        /// <summary>Index of the clicked column.</summary>
        public int CellIndex { get; private set; }
    }

    /// <summary>
    /// Grid list shown through a read-only DataGridView inside. Columns gives the shown columns
    /// (header Name, Width, ItemType: Link and ButtonColumns show as link and button columns) and
    /// Rows the lines. DataBind replaces Rows with one row per item of DataSource (a DataTable or
    /// DataView), each cell taken from the column's DataPropertyName and RowData set to the
    /// DataRowView. Clicking a cell raises ItemClick with the row and the column index.
    /// </summary>
    public class DSkinGridList : Control, ISupportInitialize
    {
        private readonly DataGridView view;
        private readonly Borders borders = new Borders();
        private readonly DuiButton backPageButton = new DuiButton();
        private readonly DuiButton firstPageButton = new DuiButton();
        private readonly DuiButton goPageButton = new DuiButton();
        private readonly DuiButton lastPageButton = new DuiButton();
        private readonly DuiButton nextPageButton = new DuiButton();
        private readonly DuiScrollBar hScrollBar = new DuiScrollBar();
        private readonly DuiScrollBar vScrollBar = new DuiScrollBar();

        public DSkinGridList()
        {
            view = new DataGridView();
            view.Dock = DockStyle.Fill;
            view.ReadOnly = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.RowHeadersVisible = false;
            view.AutoGenerateColumns = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = false;
            view.BackgroundColor = Color.White;
            view.CellMouseClick += View_CellMouseClick;
            Controls.Add(view);
            Columns = new DSkinGridListColumnCollection(this);
            Rows = new DSkinGridListRowCollection(this);
        }

        public event EventHandler<DSkinGridListMouseEventArgs> ItemClick;

        public DSkinGridListColumnCollection Columns { get; private set; }
        public DSkinGridListRowCollection Rows { get; private set; }
        public object DataSource { get; set; }
        public DSkinGridListRow SelectedItem { get; set; }

        public Borders Borders { get { return borders; } }
        public DuiButton BackPageButton { get { return backPageButton; } }
        public DuiButton FirstPageButton { get { return firstPageButton; } }
        public DuiButton GoPageButton { get { return goPageButton; } }
        public DuiButton LastPageButton { get { return lastPageButton; } }
        public DuiButton NextPageButton { get { return nextPageButton; } }
        public DuiScrollBar HScrollBar { get { return hScrollBar; } }
        public DuiScrollBar VScrollBar { get { return vScrollBar; } }
        public int ColumnHeight { get; set; }
        public Color DoubleItemsBackColor { get; set; }
        public bool EnabledOrder { get; set; }
        public Color GridLineColor { get; set; }
        public Font HeaderFont { get; set; }
        public int PageSize { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Fills Rows from DataSource, one row per DataRowView.</summary>
        public void DataBind()
        {
            DataView data = DataSource as DataView;
            if (data == null && DataSource is DataTable)
                data = ((DataTable)DataSource).DefaultView;
            view.SuspendLayout();
            Rows.Clear();
            RebuildView();
            if (data != null)
            {
                foreach (DataRowView item in data)
                {
                    var row = new DSkinGridListRow();
                    row.RowData = item;
                    foreach (DSkinGridListColumn column in Columns)
                    {
                        string name = column.DataPropertyName;
                        object value = !string.IsNullOrEmpty(name) && data.Table.Columns.Contains(name) ? item[name] : null;
                        row.Cells.Add(new DSkinGridListCell { Value = value });
                    }
                    Rows.Add(row);
                }
            }
            view.ResumeLayout();
        }

        private void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            DSkinGridListRow row = Rows[e.RowIndex];
            SelectedItem = row;
            ItemClick?.Invoke(this, new DSkinGridListMouseEventArgs(row, e.ColumnIndex, e.Button, e.Clicks, e.X, e.Y));
        }

        internal void RebuildView()
        {
            view.Rows.Clear();
            view.Columns.Clear();
            foreach (DSkinGridListColumn column in Columns)
            {
                DataGridViewColumn c;
                if (column.ItemType == ControlType.Link)
                    c = new DataGridViewLinkColumn();
                else if (column.ItemType == ControlType.ButtonColumns)
                    c = new DataGridViewButtonColumn();
                else
                    c = new DataGridViewTextBoxColumn();
                c.HeaderText = column.Name;
                c.Width = column.Width;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                view.Columns.Add(c);
            }
            for (int i = 0; i < Rows.Count; i++)
                InsertViewRow(i, Rows[i]);
        }

        internal void InsertViewRow(int index, DSkinGridListRow row)
        {
            if (view.Columns.Count == 0)
                return;
            var r = new DataGridViewRow();
            r.CreateCells(view);
            view.Rows.Insert(index, r);
            for (int i = 0; i < row.Cells.Count; i++)
                SetViewCell(index, row, i);
        }

        internal void UpdateViewRow(DSkinGridListRow row)
        {
            for (int i = 0; i < row.Cells.Count; i++)
                UpdateViewCell(row, i);
        }

        internal void UpdateViewCell(DSkinGridListRow row, int cellIndex)
        {
            SetViewCell(Rows.IndexOf(row), row, cellIndex);
        }

        private void SetViewCell(int rowIndex, DSkinGridListRow row, int cellIndex)
        {
            if (rowIndex < 0 || rowIndex >= view.Rows.Count || cellIndex < 0 || cellIndex >= view.Columns.Count)
                return;
            DSkinGridListCell cell = row.Cells[cellIndex];
            DataGridViewCell c = view.Rows[rowIndex].Cells[cellIndex];
            c.Value = cell.Value;
            c.Style.ForeColor = cell.ForeColor;
            if (c is DataGridViewLinkCell)
                ((DataGridViewLinkCell)c).LinkColor = cell.ForeColor.IsEmpty ? Color.Blue : cell.ForeColor;
        }

        internal void RemoveViewRow(int index)
        {
            if (index < view.Rows.Count)
                view.Rows.RemoveAt(index);
        }

        internal void ClearViewRows()
        {
            view.Rows.Clear();
        }
    }
}
