// Replaces the XPTable grid control library (a customised fork that no registry serves).
// Written from its callers in peldadex: only the members they use. The table draws its
// header and rows (progress columns as a coloured bar with the value), scrolls, selects one row
// with the mouse and the Up/Down keys, and raises the events the Station handles.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Events;

namespace XPTable.Models
{
    public enum ColumnAlignment { Left, Center, Right }
    public enum GridLines { None, Columns, Rows, Both }
    public enum ColoringType { None = 0, Column, Power, Velocity }

    public struct CellPos
    {
        public int Row, Column;
        public CellPos(int row, int column) { Row = row; Column = column; }
    }

    public class Cell
    {
        object data;
        string text;
        bool isChecked;
        internal Row Owner;

        public Cell(string text) { this.text = text; }

        public string Text { get { return text; } set { text = value; Changed(); } }
        public object Data { get { return data; } set { data = value; Changed(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Changed(); } }

        void Changed()
        {
            Table t = Owner?.Owner?.Table;
            if (t != null) t.Redraw();
        }
    }

    public class CellCollection : Collection<Cell>
    {
        readonly Row row;
        internal CellCollection(Row row) { this.row = row; }
        protected override void InsertItem(int index, Cell item) { item.Owner = row; base.InsertItem(index, item); }
    }

    public class Row
    {
        internal TableModel Owner;
        public Row() { Cells = new CellCollection(this); }
        public CellCollection Cells { get; }
        public int Index { get { return Owner == null ? -1 : Owner.Rows.IndexOf(this); } }
    }

    public class RowCollection : Collection<Row>
    {
        readonly TableModel model;
        internal RowCollection(TableModel model) { this.model = model; }

        protected override void InsertItem(int index, Row item)
        {
            item.Owner = model;
            base.InsertItem(index, item);
            model.Table?.OnRowsChanged(true, false);
        }

        protected override void RemoveItem(int index)
        {
            Row r = this[index];
            base.RemoveItem(index);
            r.Owner = null;
            model.Table?.OnRowsChanged(false, model.Table.selected == r);
        }

        protected override void ClearItems()
        {
            bool had = Count > 0;
            foreach (Row r in this) r.Owner = null;
            base.ClearItems();
            if (had) model.Table?.OnRowsChanged(false, model.Table.selected != null);
        }
    }

    public class TableModel : Component
    {
        int rowHeight = 20;
        public TableModel() { Rows = new RowCollection(this); }
        public RowCollection Rows { get; }
        public Table Table { get; internal set; }
        public int RowHeight { get { return rowHeight; } set { rowHeight = Math.Max(1, value); Table?.Relayout(); } }

        /// <summary>Selects the row and raises the table's SelectionChanged; an index outside the
        /// rows clears the selection (raising the event only when a row was selected).</summary>
        public void SelectRow(int index)
        {
            if (Table != null) Table.Select(index >= 0 && index < Rows.Count ? Rows[index] : null);
        }
    }

    public class ColumnCollection : Collection<Column>
    {
        readonly ColumnModel model;
        internal ColumnCollection(ColumnModel model) { this.model = model; }
        public void AddRange(Column[] columns) { foreach (Column c in columns) Add(c); }
        protected override void InsertItem(int index, Column item) { item.Owner = model; base.InsertItem(index, item); model.Table?.Relayout(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); model.Table?.Relayout(); }
    }

    public class ColumnModel : Component
    {
        public ColumnModel() { Columns = new ColumnCollection(this); }
        public ColumnCollection Columns { get; }
        internal Table Table;

        internal int TotalWidth { get { int w = 0; foreach (Column c in Columns) w += c.Width; return w; } }
    }

    public abstract class Column : Component
    {
        int width = 75;
        string text = "";
        internal ColumnModel Owner;

        public string Text { get { return text; } set { text = value ?? ""; Owner?.Table?.Redraw(); } }
        public int Width { get { return width; } set { width = Math.Max(0, value); Owner?.Table?.Relayout(); } }
        public ColumnAlignment Alignment { get; set; }
        /// <summary>
        /// Editable and Sortable are only stored in this stub: pressing a cell starts no editor,
        /// and pressing a header does not sort, since any press in the header band returns before
        /// anything is done. XPTable edits the cells of editable columns and sorts by sortable
        /// columns.
        /// </summary>
        public bool Editable { get; set; }
        public bool Sortable { get; set; }
        public bool Selectable { get; set; } = true;
        public string Format { get; set; }
        // Fork members: the full scale of a bar, the colouring rule and its two thresholds, and a
        // shadow under the drawn value.
        public int ChunkValue { get; set; } = 100;
        public ColoringType ColoringType { get; set; }
        public long MaxColorValue { get; set; }
        public long MinColorValue { get; set; }
        public bool Shadow { get; set; }

        internal int Left
        {
            get
            {
                int x = 0;
                if (Owner != null) foreach (Column c in Owner.Columns) { if (c == this) break; x += c.Width; }
                return x;
            }
        }

        /// <summary>X of the column's right edge in the unscrolled table.</summary>
        public int Right { get { return Left + Width; } }

        internal virtual void PaintCell(Graphics g, Cell cell, Rectangle r, Font font, Color fore)
        {
            DrawText(g, cell.Text, font, r, fore, Alignment);
        }

        internal void DrawText(Graphics g, string s, Font font, Rectangle r, Color fore, ColumnAlignment align)
        {
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis
                | (align == ColumnAlignment.Center ? TextFormatFlags.HorizontalCenter
                   : align == ColumnAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            if (Shadow)
            {
                Rectangle sr = r; sr.Offset(1, 1);
                TextRenderer.DrawText(g, s, font, sr, Color.FromArgb(160, 160, 160), f);
            }
            TextRenderer.DrawText(g, s, font, r, fore, f);
        }
    }

    public class TextColumn : Column { }

    public class CheckBoxColumn : Column
    {
        internal override void PaintCell(Graphics g, Cell cell, Rectangle r, Font font, Color fore)
        {
            // The box is as wide as the row is high, at the left of the cell.
            int side = Math.Min(r.Height, 13);
            Rectangle box = new Rectangle(r.X + (r.Height - side) / 2, r.Y + (r.Height - side) / 2, side, side);
            ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (cell.Checked ? ButtonState.Checked : ButtonState.Normal));
            Rectangle tr = new Rectangle(r.X + r.Height, r.Y, Math.Max(0, r.Width - r.Height), r.Height);
            DrawText(g, cell.Text, font, tr, fore, Alignment);
        }
    }

    public class ProgressBarColumn : Column
    {
        internal override void PaintCell(Graphics g, Cell cell, Rectangle r, Font font, Color fore)
        {
            double v;
            if (cell.Data is int) v = (int)cell.Data;
            else if (!double.TryParse(cell.Text, out v)) v = 0;
            int full = ChunkValue > 0 ? ChunkValue : 100;
            Rectangle bar = Rectangle.Inflate(r, -2, -2);
            bar.Width = (int)(bar.Width * Math.Max(0, Math.Min(1, v / full)));
            if (bar.Width > 0 && bar.Height > 0)
            {
                using (var b = new SolidBrush(BarColor(v))) g.FillRectangle(b, bar);
                if (Shadow)
                    using (var p = new Pen(Color.FromArgb(90, Color.Black))) g.DrawLine(p, bar.Left, bar.Bottom - 1, bar.Right - 1, bar.Bottom - 1);
            }
            DrawText(g, cell.Text, font, r, fore, ColumnAlignment.Center);
        }

        /// <summary>Without thresholds one colour. Velocity: inside [Min, Max] green, above blue,
        /// below red. Otherwise (power, column): from Max up green, below Min red, between orange.</summary>
        Color BarColor(double v)
        {
            if (MaxColorValue == 0 && MinColorValue == 0) return Color.SteelBlue;
            if (ColoringType == ColoringType.Velocity)
                return v > MaxColorValue ? Color.CornflowerBlue : v < MinColorValue ? Color.IndianRed : Color.MediumSeaGreen;
            return v >= MaxColorValue ? Color.MediumSeaGreen : v < MinColorValue ? Color.IndianRed : Color.Orange;
        }
    }

    public class Table : Control, ISupportInitialize
    {
        ColumnModel columnModel;
        TableModel tableModel;
        internal Row selected;
        readonly VScrollBar vScrollBar = new VScrollBar();
        // Public (and named so) because the Station places its header labels by its Value.
        public HScrollBar hScrollBar = new HScrollBar();

        public Table()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            hScrollBar.Visible = vScrollBar.Visible = false;
            hScrollBar.ValueChanged += (s, e) => { Invalidate(); HScrollChanged?.Invoke(this, EventArgs.Empty); };
            vScrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(hScrollBar);
            Controls.Add(vScrollBar);
        }

        public event CellMouseEventHandler CellMouseDown;
        public event EventHandler HScrollChanged;
        public event TableModelEventHandler RowAdded;
        public event TableModelEventHandler RowRemoved;
        public event SelectionEventHandler SelectionChanged;

        public ColumnModel ColumnModel
        {
            get { return columnModel; }
            set { if (columnModel != null) columnModel.Table = null; columnModel = value; if (value != null) value.Table = this; Relayout(); }
        }

        public TableModel TableModel
        {
            get { return tableModel; }
            set { if (tableModel != null) tableModel.Table = null; tableModel = value; selected = null; if (value != null) value.Table = this; Relayout(); }
        }

        public bool FullRowSelect { get; set; }
        public Color GridColor { get; set; } = SystemColors.Control;
        public GridLines GridLines { get; set; }
        public Font HeaderFont { get; set; } = Control.DefaultFont;
        public ColumnHeaderStyle HeaderStyle { get; set; } = ColumnHeaderStyle.Clickable;
        public Color SelectionForeColor { get; set; } = SystemColors.HighlightText;
        public Color UnfocusedSelectionBackColor { get; set; } = SystemColors.Control;

        public int RowCount { get { return tableModel == null ? 0 : tableModel.Rows.Count; } }

        /// <summary>
        /// This stub keeps at most one selected row, so the array holds zero or one row. XPTable
        /// can hold several selected rows when multiple selection is on.
        /// </summary>
        public Row[] SelectedItems { get { return selected == null ? new Row[0] : new[] { selected }; } }

        public void BeginInit() { }
        public void EndInit() { UpdateScrollBars(); }

        int RowHeight { get { return tableModel == null ? 20 : tableModel.RowHeight; } }
        int HeaderHeight { get { return HeaderStyle == ColumnHeaderStyle.None ? 0 : HeaderFont.Height + 6; } }
        int BodyHeight { get { return ClientSize.Height - HeaderHeight - (hScrollBar.Visible ? hScrollBar.Height : 0); } }
        int VisibleRows { get { return Math.Max(1, BodyHeight / RowHeight); } }

        public void UpdateScrollBars()
        {
            int total = columnModel == null ? 0 : columnModel.TotalWidth;
            int rows = RowCount;
            bool h = false, v = false;
            // Two passes: one bar can take the room that makes the other necessary.
            for (int pass = 0; pass < 2; pass++)
            {
                h = total > ClientSize.Width - (v ? vScrollBar.Width : 0);
                v = rows * RowHeight > ClientSize.Height - HeaderHeight - (h ? hScrollBar.Height : 0);
            }
            int w = Math.Max(0, ClientSize.Width - (v ? vScrollBar.Width : 0));
            int bh = Math.Max(0, ClientSize.Height - (h ? hScrollBar.Height : 0));
            hScrollBar.SetBounds(0, ClientSize.Height - hScrollBar.Height, w, hScrollBar.Height);
            vScrollBar.SetBounds(ClientSize.Width - vScrollBar.Width, 0, vScrollBar.Width, bh);
            hScrollBar.Visible = h;
            vScrollBar.Visible = v;

            hScrollBar.Maximum = Math.Max(0, total - 1);
            hScrollBar.LargeChange = Math.Max(1, w);
            hScrollBar.SmallChange = 20;
            if (!h) hScrollBar.Value = 0;
            else if (hScrollBar.Value > total - w) hScrollBar.Value = Math.Max(0, total - w);

            vScrollBar.Maximum = Math.Max(0, rows - 1);
            vScrollBar.LargeChange = VisibleRows;
            if (!v) vScrollBar.Value = 0;
            else if (vScrollBar.Value > rows - VisibleRows) vScrollBar.Value = Math.Max(0, rows - VisibleRows);
        }

        internal void Relayout()
        {
            if (InvokeRequired) { if (IsHandleCreated) BeginInvoke((MethodInvoker)Relayout); return; }
            UpdateScrollBars();
            Invalidate();
        }

        internal void Redraw()
        {
            if (IsHandleCreated) Invalidate();
        }

        internal void OnRowsChanged(bool added, bool selectionLost)
        {
            Relayout();
            if (added) RowAdded?.Invoke(this, new TableModelEventArgs());
            else RowRemoved?.Invoke(this, new TableModelEventArgs());
            if (selectionLost) Select(null);
        }

        internal void Select(Row row)
        {
            if (row == null && selected == null) return;
            selected = row;
            if (row != null) EnsureVisible(row.Index);
            Redraw();
            SelectionChanged?.Invoke(this, new SelectionEventArgs(row == null ? new int[0] : new[] { row.Index }));
        }

        void EnsureVisible(int index)
        {
            if (InvokeRequired || !vScrollBar.Visible) return;
            if (index < vScrollBar.Value) vScrollBar.Value = index;
            else if (index >= vScrollBar.Value + VisibleRows)
                vScrollBar.Value = Math.Min(vScrollBar.Maximum, index - VisibleRows + 1);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScrollBars(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        /// <summary>
        /// Only Up and Down are taken as input keys, and only they move the selection here. XPTable
        /// also navigates with keys such as Page Up, Page Down, Home and End.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (tableModel == null || RowCount == 0 || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)) return;
            int i = selected == null ? 0 : selected.Index + (e.KeyCode == Keys.Up ? -1 : 1);
            if (i >= 0 && i < RowCount) tableModel.SelectRow(i);
            e.Handled = true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScrollBar.Visible) return;
            int v = vScrollBar.Value - Math.Sign(e.Delta) * 3;
            vScrollBar.Value = Math.Max(0, Math.Min(Math.Max(0, RowCount - VisibleRows), v));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (tableModel == null || columnModel == null || e.Y < HeaderHeight || e.Y >= HeaderHeight + BodyHeight) return;
            int row = vScrollBar.Value + (e.Y - HeaderHeight) / RowHeight;
            if (row >= RowCount) return;
            int x = e.X + hScrollBar.Value, col = -1;
            for (int c = 0; c < columnModel.Columns.Count; c++)
                if (x >= columnModel.Columns[c].Left && x < columnModel.Columns[c].Right) { col = c; break; }
            if (col < 0) return;
            Rectangle cellRect = new Rectangle(columnModel.Columns[col].Left - hScrollBar.Value,
                HeaderHeight + (row - vScrollBar.Value) * RowHeight, columnModel.Columns[col].Width, RowHeight);
            if (e.Button == MouseButtons.Left) tableModel.SelectRow(row);
            CellMouseDown?.Invoke(this, new CellMouseEventArgs(new CellPos(row, col), cellRect, e));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (columnModel == null) return;
            int ox = -hScrollBar.Value, hh = HeaderHeight, rh = RowHeight, total = columnModel.TotalWidth;
            int right = Math.Min(ClientSize.Width - (vScrollBar.Visible ? vScrollBar.Width : 0), total + ox);
            int bottom = hh + BodyHeight;
            g.SetClip(new Rectangle(0, 0, Math.Max(0, right), Math.Max(0, bottom)));

            if (hh > 0)
                foreach (Column c in columnModel.Columns)
                {
                    Rectangle r = new Rectangle(c.Left + ox, 0, c.Width, hh);
                    ControlPaint.DrawButton(g, r, ButtonState.Normal);
                    TextRenderer.DrawText(g, c.Text, HeaderFont, Rectangle.Inflate(r, -3, 0), ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                }

            int first = vScrollBar.Visible ? vScrollBar.Value : 0;
            using (var gridPen = new Pen(GridColor))
            {
                for (int i = first; tableModel != null && i < RowCount; i++)
                {
                    int y = hh + (i - first) * rh;
                    if (y >= bottom) break;
                    Row row = tableModel.Rows[i];
                    bool sel = row == selected;
                    Color fore = sel ? SelectionForeColor : ForeColor;
                    if (sel)
                        using (var b = new SolidBrush(Focused ? SystemColors.Highlight : UnfocusedSelectionBackColor))
                            g.FillRectangle(b, FullRowSelect ? new Rectangle(ox, y, total, rh) : new Rectangle(ox, y, columnModel.Columns.Count > 0 ? columnModel.Columns[0].Width : 0, rh));
                    for (int c = 0; c < columnModel.Columns.Count && c < row.Cells.Count; c++)
                    {
                        Column col = columnModel.Columns[c];
                        col.PaintCell(g, row.Cells[c], new Rectangle(col.Left + ox, y, col.Width, rh), Font, fore);
                    }
                    if (GridLines == GridLines.Rows || GridLines == GridLines.Both)
                        g.DrawLine(gridPen, ox, y + rh - 1, ox + total, y + rh - 1);
                }
                if (GridLines == GridLines.Columns || GridLines == GridLines.Both)
                    foreach (Column c in columnModel.Columns)
                        g.DrawLine(gridPen, c.Right + ox - 1, hh, c.Right + ox - 1, bottom);
            }
        }
    }
}

namespace XPTable.Themes
{
    /// <summary>The colouring rules a progress column takes; they are values of Models.ColoringType.</summary>
    public static class ProgressBarColoringType
    {
        public const XPTable.Models.ColoringType Power = XPTable.Models.ColoringType.Power;
        public const XPTable.Models.ColoringType Velocity = XPTable.Models.ColoringType.Velocity;
    }
}

namespace XPTable.Events
{
    using XPTable.Models;

    public delegate void CellMouseEventHandler(object sender, CellMouseEventArgs e);
    public delegate void TableModelEventHandler(object sender, TableModelEventArgs e);
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    /// <summary>A mouse press on a cell; X and Y are in the table's client coordinates, as is CellRect.</summary>
    public class CellMouseEventArgs : MouseEventArgs
    {
        public CellMouseEventArgs(CellPos cellPos, Rectangle cellRect, MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            CellPos = cellPos;
            CellRect = cellRect;
        }
        public CellPos CellPos { get; }
        public Rectangle CellRect { get; }
    }

    public class TableModelEventArgs : EventArgs { }

    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(int[] newSelectedIndicies) { NewSelectedIndicies = newSelectedIndicies; }
        public int[] NewSelectedIndicies { get; }
    }
}
