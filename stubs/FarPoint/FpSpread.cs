// A stand-in for the FarPoint.Win.Spread grid library, written from the callers in this repository.
// The grid control: holds the sheets, draws the visible cells, hit-tests clicks and raises the cell events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>The sheets of a spread (the screens give each spread one, shown as its active sheet).</summary>
    public class SheetViewCollection
    {
        private readonly FpSpread owner;
        internal readonly List<SheetView> List = new List<SheetView>();
        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

        public void AddRange(SheetView[] sheets)
        {
            foreach (SheetView s in sheets) { s.Owner = owner; List.Add(s); }
            owner.Invalidate();
        }
    }

    /// <summary>The grid control.</summary>
    public class FpSpread : Control, ISupportInitialize
    {
        /// <summary>A shown row or column: its index, where it starts and its size in pixels.</summary>
        private struct Span { public int Index, Pos, Size; }

        private readonly VScrollBar vbar = new VScrollBar();
        private readonly HScrollBar hbar = new HScrollBar();
        private int topRow, leftColumn;
        private Control editor;
        private int editRow = -1, editColumn = -1;
        private object editValue;
        private BorderStyle borderStyle = BorderStyle.Fixed3D;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            Padding = new Padding(Inset);
            vbar.Dock = DockStyle.Right; hbar.Dock = DockStyle.Bottom;
            vbar.Visible = hbar.Visible = false;
            vbar.Scroll += (s, e) => { topRow = e.NewValue; Invalidate(); };
            hbar.Scroll += (s, e) => { leftColumn = e.NewValue; Invalidate(); };
            Controls.Add(vbar); Controls.Add(hbar);
        }

        public SheetViewCollection Sheets { get; private set; }

        /// <summary>The first sheet; the screens give each spread one.</summary>
        public SheetView ActiveSheet { get { return Sheets.List.Count > 0 ? Sheets.List[0] : null; } }

        public BorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Padding = new Padding(Inset); Invalidate(); } }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; } = SelectionBlockOptions.Cells | SelectionBlockOptions.Rows | SelectionBlockOptions.Columns | SelectionBlockOptions.Sheet;
        public TipAppearance TextTipAppearance { get; set; } = new TipAppearance();
        public string About { get; set; }
        public bool EditModePermanent { get; set; }
        public bool EditModeReplace { get; set; }
        public bool RetainSelectionBlock { get; set; }
        public Control EditingControl { get { return editor; } }

        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event LeaveCellEventHandler LeaveCell;
        public event EditorNotifyEventHandler EditChange;
        public event SubEditorOpeningEventHandler SubEditorOpening;
        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>Kept for the designer code; this grid has one viewport.</summary>
        public void SetActiveViewport(int sheetIndex, int rowViewport, int columnViewport) { }

        internal void SheetChanged(SheetView sheet)
        {
            if (sheet == ActiveSheet) Invalidate();
        }

        protected virtual void OnCellClick(CellClickEventArgs e) { if (CellClick != null) CellClick(this, e); }

        // ---- layout ----

        private int RowHeaderWidth(SheetView s)
        {
            return s.RowHeader.Visible ? (int)Enumerable.Range(0, s.RowHeaderArea.Cols.Count).Sum(i => s.RowHeaderArea.Width(i)) : 0;
        }

        private int ColumnHeaderHeight(SheetView s)
        {
            return s.ColumnHeader.Visible ? (int)Enumerable.Range(0, s.ColHeaderArea.Rows.Count).Sum(i => s.ColHeaderArea.Height(i)) : 0;
        }

        /// <summary>Width of the frame; cells are laid out from its inner corner.</summary>
        private int Inset { get { return borderStyle == BorderStyle.Fixed3D ? 2 : borderStyle == BorderStyle.FixedSingle ? 1 : 0; } }

        private Rectangle CellBounds { get { return new Rectangle(0, 0, ClientSize.Width - 2 * Inset - (vbar.Visible ? vbar.Width : 0), ClientSize.Height - 2 * Inset - (hbar.Visible ? hbar.Height : 0)); } }

        /// <summary>The shown rows (frozen ones first, then from the top row) that start inside the view.</summary>
        private List<Span> ShownLines(int count, int frozen, int first, Func<int, float> size, int start, int limit)
        {
            List<Span> result = new List<Span>();
            int pos = start;
            for (int i = 0; i < count && pos < limit; i++)
            {
                if (i >= frozen && i < Math.Max(first, frozen)) continue;
                int sz = (int)size(i);
                if (sz <= 0) continue;
                result.Add(new Span { Index = i, Pos = pos, Size = sz });
                pos += sz;
            }
            return result;
        }

        private List<Span> ShownRows(SheetView s) { return ShownLines(s.RowCount, s.FrozenRowCount, topRow, s.Data.Height, ColumnHeaderHeight(s), CellBounds.Height); }
        private List<Span> ShownColumns(SheetView s) { return ShownLines(s.ColumnCount, s.FrozenColumnCount, leftColumn, s.Data.Width, RowHeaderWidth(s), CellBounds.Width); }

        private void UpdateScrollBars(SheetView s)
        {
            float rowsHeight = Enumerable.Range(0, s.RowCount).Sum(i => s.Data.Height(i)) + ColumnHeaderHeight(s);
            float colsWidth = Enumerable.Range(0, s.ColumnCount).Sum(i => s.Data.Width(i)) + RowHeaderWidth(s);
            bool v = VerticalScrollBarPolicy == ScrollBarPolicy.Always || VerticalScrollBarPolicy == ScrollBarPolicy.AsNeeded && rowsHeight > ClientSize.Height;
            bool h = HorizontalScrollBarPolicy == ScrollBarPolicy.Always || HorizontalScrollBarPolicy == ScrollBarPolicy.AsNeeded && colsWidth > ClientSize.Width;
            if (vbar.Visible != v) vbar.Visible = v;
            if (hbar.Visible != h) hbar.Visible = h;
            topRow = Math.Max(0, Math.Min(topRow, s.RowCount - 1));
            // As far right as the last columns still fill the view, no further (a left column past them shows nothing).
            int maxLeft = s.ColumnCount - 1;
            for (float tail = maxLeft >= 0 ? s.Data.Width(maxLeft) : 0; maxLeft > 0 && tail + s.Data.Width(maxLeft - 1) <= CellBounds.Width - RowHeaderWidth(s); ) tail += s.Data.Width(--maxLeft);
            leftColumn = Math.Max(0, Math.Min(leftColumn, maxLeft));
            vbar.Minimum = 0; vbar.Maximum = Math.Max(0, s.RowCount - 1); vbar.LargeChange = 1; vbar.Value = topRow;
            hbar.Minimum = 0; hbar.Maximum = Math.Max(0, s.ColumnCount - 1); hbar.LargeChange = 1; hbar.Value = leftColumn;
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SheetView s = ActiveSheet;
            g.Clear(s != null ? s.GrayAreaBackColor : BackColor);
            if (s != null)
            {
                UpdateScrollBars(s);
                g.TranslateTransform(Inset, Inset);
                List<Span> rows = ShownRows(s), cols = ShownColumns(s);
                int rhw = RowHeaderWidth(s), chh = ColumnHeaderHeight(s);
                PaintArea(g, s, s.Data, rows, cols, false);
                if (chh > 0) PaintArea(g, s, s.ColHeaderArea, ShownLines(s.ColHeaderArea.Rows.Count, 0, 0, s.ColHeaderArea.Height, 0, chh), cols, true);
                if (rhw > 0) PaintArea(g, s, s.RowHeaderArea, rows, ShownLines(s.RowHeaderArea.Cols.Count, 0, 0, s.RowHeaderArea.Width, 0, rhw), true);
                if (rhw > 0 && chh > 0) ControlPaint.DrawButton(g, 0, 0, rhw, chh, ButtonState.Normal);
                g.ResetTransform();
            }
            if (BorderStyle == BorderStyle.FixedSingle) ControlPaint.DrawBorder(g, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            else if (BorderStyle == BorderStyle.Fixed3D) ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
            base.OnPaint(e);
        }

        private void PaintArea(Graphics g, SheetView s, SheetArea area, List<Span> rows, List<Span> cols, bool header)
        {
            HashSet<(int, int)> covered = new HashSet<(int, int)>();
            foreach (Span r in rows)
            {
                foreach (Span c in cols)
                {
                    if (covered.Contains((r.Index, c.Index))) continue;
                    Cell cell = area.FindCell(r.Index, c.Index);
                    int w = c.Size, h = r.Size;
                    if (cell != null && (cell.RowSpan > 1 || cell.ColumnSpan > 1))
                    {
                        for (int i = 0; i < cell.RowSpan; i++)
                            for (int j = 0; j < cell.ColumnSpan; j++)
                                if (i > 0 || j > 0) covered.Add((r.Index + i, c.Index + j));
                        w = (int)Enumerable.Range(c.Index, Math.Min(cell.ColumnSpan, area.Cols.Count - c.Index)).Sum(i => area.Width(i));
                        h = (int)Enumerable.Range(r.Index, Math.Min(cell.RowSpan, area.Rows.Count - r.Index)).Sum(i => area.Height(i));
                    }
                    PaintCell(g, s, area, cell ?? area.GetCell(r.Index, c.Index), r.Index, c.Index, new Rectangle(c.Pos, r.Pos, w, h), header);
                }
            }
        }

        private void PaintCell(Graphics g, SheetView s, SheetArea area, Cell cell, int row, int column, Rectangle rect, bool header)
        {
            Color back = cell.BackColor;
            if (back.IsEmpty) back = header ? SystemColors.Control : BackColor;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, rect);

            ICellType type = cell.CellType;
            BaseCellType bt = type as BaseCellType;
            if (bt != null && bt.BackgroundImage != null) bt.BackgroundImage.Paint(g, rect);
            Rectangle inner = Rectangle.Inflate(rect, -2, -1);
            if (cell.Value is Image && (type == null || type is ImageCellType))
            {
                Image img = (Image)cell.Value;
                ImageCellType it = type as ImageCellType;
                if (it != null && it.Style == RenderStyle.Stretch) g.DrawImage(img, rect);
                else g.DrawImage(img, rect.Left + (rect.Width - img.Width) / 2, rect.Top + (rect.Height - img.Height) / 2, img.Width, img.Height);
            }
            else if (type is CheckBoxCellType)
            {
                int sz = Math.Min(13, Math.Min(rect.Width, rect.Height) - 2);
                ControlPaint.DrawCheckBox(g, rect.Left + (rect.Width - sz) / 2, rect.Top + (rect.Height - sz) / 2, sz, sz,
                    CheckBoxCellType.IsChecked(cell.Value) ? ButtonState.Checked : ButtonState.Normal);
            }
            else if (type is ButtonCellType)
            {
                ControlPaint.DrawButton(g, inner, ButtonState.Normal);
                TextRenderer.DrawText(g, Convert.ToString(cell.Value), Font, inner, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else
            {
                string text = HeaderOrCellText(s, area, cell, row, column, header);
                if (!string.IsNullOrEmpty(text))
                {
                    TextFormatFlags f = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                    CellHorizontalAlignment ha = cell.HorizontalAlignment;
                    if (ha == CellHorizontalAlignment.General) ha = header ? CellHorizontalAlignment.Center : (cell.Value is string || cell.Value == null ? CellHorizontalAlignment.Left : CellHorizontalAlignment.Right);
                    f |= ha == CellHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : ha == CellHorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
                    CellVerticalAlignment va = cell.VerticalAlignment;
                    f |= va == CellVerticalAlignment.Top ? TextFormatFlags.Top : va == CellVerticalAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
                    TextCellType tt = type as TextCellType;
                    f |= tt != null && (tt.Multiline || tt.WordWrap) ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
                    Color fore = cell.ForeColor.IsEmpty ? ForeColor : cell.ForeColor;
                    TextRenderer.DrawText(g, text, cell.Font ?? Font, inner, fore, f);
                }
            }

            if (header)
            {
                ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            }
            else
            {
                DrawGridLine(g, s.VerticalGridLine, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                DrawGridLine(g, s.HorizontalGridLine, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                if (Focused && s.SelectionStyle == SelectionStyles.SelectionColor && row == s.ActiveRowIndex && column == s.ActiveColumnIndex)
                {
                    g.DrawRectangle(Pens.Black, rect.Left, rect.Top, rect.Width - 2, rect.Height - 2);
                }
            }
            if (cell.Border != null) cell.Border.Paint(g, rect);
        }

        private static void DrawGridLine(Graphics g, GridLine line, int x1, int y1, int x2, int y2)
        {
            if (line == null || line.Type == GridLineType.None) return;
            using (Pen p = new Pen(line.Color)) g.DrawLine(p, x1, y1, x2, y2);
        }

        /// <summary>A header cell shows its value (an empty-type one as plain text, nothing without a value), else the row or column label, else the row number or column letter.</summary>
        private static string HeaderOrCellText(SheetView s, SheetArea area, Cell cell, int row, int column, bool header)
        {
            if (header && cell.CellType is EmptyCellType) return Convert.ToString(cell.Value);
            if (!header || cell.Value != null) return cell.Text;
            if (area == s.ColHeaderArea)
            {
                if (row != area.Rows.Count - 1) return "";
                string label = s.Data.Cols[column].Label;
                return label ?? (s.ColumnHeader.AutoText == HeaderAutoText.Blank ? "" : s.ColumnHeader.AutoText == HeaderAutoText.Numbers ? (column + 1).ToString() : ColumnLetters(column));
            }
            if (column != area.Cols.Count - 1) return "";
            return s.Data.Rows[row].Label ?? (s.RowHeader.AutoText == HeaderAutoText.Blank ? "" : (row + 1).ToString());
        }

        private static string ColumnLetters(int column)
        {
            string result = "";
            for (int n = column + 1; n > 0; n = (n - 1) / 26) result = (char)('A' + (n - 1) % 26) + result;
            return result;
        }

        // ---- hit testing ----

        /// <summary>Which area and cell a point is over; area is null outside the cells.</summary>
        private SheetArea HitTest(int x, int y, out int row, out int column)
        {
            row = column = -1;
            SheetView s = ActiveSheet;
            x -= Inset; y -= Inset;
            if (s == null || !CellBounds.Contains(x, y)) return null;
            int rhw = RowHeaderWidth(s), chh = ColumnHeaderHeight(s);
            List<Span> rows = y < chh ? ShownLines(s.ColHeaderArea.Rows.Count, 0, 0, s.ColHeaderArea.Height, 0, chh) : ShownRows(s);
            List<Span> cols = x < rhw ? ShownLines(s.RowHeaderArea.Cols.Count, 0, 0, s.RowHeaderArea.Width, 0, rhw) : ShownColumns(s);
            foreach (Span r in rows) if (y >= r.Pos && y < r.Pos + r.Size) row = r.Index;
            foreach (Span c in cols) if (x >= c.Pos && x < c.Pos + c.Size) column = c.Index;
            if (row < 0 || column < 0) return null;
            if (y < chh) return x < rhw ? null : s.ColHeaderArea;
            return x < rhw ? s.RowHeaderArea : s.Data;
        }

        /// <summary>The data cell at a point; Row and Column are -1 over a header or outside the cells.</summary>
        public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y)
        {
            int row, column;
            SheetArea a = HitTest(x, y, out row, out column);
            return a != null && a == ActiveSheet.Data ? new CellRange(row, column, 1, 1) : new CellRange(-1, -1, 1, 1);
        }

        /// <summary>-1 over the row header or the frozen columns, else 0.</summary>
        public int GetColumnViewportIndexFromX(int x)
        {
            SheetView s = ActiveSheet;
            if (s == null) return -1;
            int frozen = (int)Enumerable.Range(0, Math.Min(s.FrozenColumnCount, s.ColumnCount)).Sum(i => s.Data.Width(i));
            return x - Inset < RowHeaderWidth(s) + frozen ? -1 : 0;
        }

        /// <summary>-1 over the column header or the frozen rows, else 0.</summary>
        public int GetRowViewportIndexFromY(int y)
        {
            SheetView s = ActiveSheet;
            if (s == null) return -1;
            int frozen = (int)Enumerable.Range(0, Math.Min(s.FrozenRowCount, s.RowCount)).Sum(i => s.Data.Height(i));
            return y - Inset < ColumnHeaderHeight(s) + frozen ? -1 : 0;
        }

        // ---- scrolling ----

        public int GetViewportTopRow(int rowViewportIndex) { return topRow; }
        public void SetViewportTopRow(int rowViewportIndex, int row) { topRow = Math.Max(0, row); Invalidate(); }
        public void SetViewportTopRow(int columnViewportIndex, int rowViewportIndex, int row) { SetViewportTopRow(rowViewportIndex, row); }
        public void SetViewportLeftColumn(int rowViewportIndex, int columnViewportIndex, int column) { leftColumn = Math.Max(0, ActiveSheet == null ? column : Math.Min(column, ActiveSheet.ColumnCount - 1)); Invalidate(); }

        /// <summary>Scrolls so the row is in the vertical centre of the view, or (Nearest) just into view.</summary>
        public void ShowRow(int rowViewportIndex, int row, VerticalPosition position)
        {
            SheetView s = ActiveSheet;
            if (s == null || row < 0 || row >= s.RowCount) return;
            if (position == VerticalPosition.Nearest && row >= topRow && ShownRows(s).Any(r => r.Index == row && r.Pos + r.Size <= CellBounds.Height)) return;
            int top = row;
            float room = (CellBounds.Height - ColumnHeaderHeight(s) - s.Data.Height(row)) / (position == VerticalPosition.Center ? 2 : 1);
            while (top > 0 && room >= s.Data.Height(top - 1)) room -= s.Data.Height(--top);
            SetViewportTopRow(rowViewportIndex, top);
        }

        // ---- mouse, keys and editing ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            int row, column;
            SheetArea a = HitTest(e.X, e.Y, out row, out column);
            SheetView s = ActiveSheet;
            if (a == null) return;
            if (a == s.Data && s.Columns[column].CanFocus && !MoveActiveCell(row, column)) return;
            CellClickEventArgs args = new CellClickEventArgs(null, row, column, e.X, e.Y, e.Button, a == s.ColHeaderArea, a == s.RowHeaderArea);
            OnCellClick(args);
            if (args.Cancel || a != s.Data || e.Button != MouseButtons.Left || !CanEdit(s, row, column)) return;
            if (s.Cells[row, column].CellType is CheckBoxCellType)
            {
                StartEdit(row, column);
                ((FpCheckBox)editor).Checked = !((FpCheckBox)editor).Checked;
                EndEdit(true);
            }
            else if (EditModePermanent)
            {
                StartEdit(row, column);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, column;
            SheetArea a = HitTest(e.X, e.Y, out row, out column);
            SheetView s = ActiveSheet;
            if (a == null) return;
            CellClickEventArgs args = new CellClickEventArgs(null, row, column, e.X, e.Y, e.Button, a == s.ColHeaderArea, a == s.RowHeaderArea);
            if (CellDoubleClick != null) CellDoubleClick(this, args);
            if (!args.Cancel && a == s.Data && editor == null && CanEdit(s, row, column) && !(s.Cells[row, column].CellType is CheckBoxCellType)) StartEdit(row, column);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (VerticalScrollBarPolicy == ScrollBarPolicy.Never || ActiveSheet == null) return;
            SetViewportTopRow(0, Math.Min(Math.Max(0, ActiveSheet.RowCount - 1), Math.Max(0, topRow - Math.Sign(e.Delta) * 3)));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(keyData);
        }

        /// <summary>Arrow keys move the active cell, F2 or Enter opens its editor.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            SheetView s = ActiveSheet;
            if (e.Handled || s == null || s.RowCount == 0 || s.ColumnCount == 0) return;
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            switch (e.KeyCode)
            {
                case Keys.Up: r--; break;
                case Keys.Down: r++; break;
                case Keys.Left: c--; break;
                case Keys.Right: c++; break;
                case Keys.F2:
                case Keys.Enter: if (CanEdit(s, r, c)) StartEdit(r, c); return;
                default: return;
            }
            r = Math.Max(0, Math.Min(r, s.RowCount - 1)); c = Math.Max(0, Math.Min(c, s.ColumnCount - 1));
            if (MoveActiveCell(r, c)) ShowRow(0, r, VerticalPosition.Nearest);
            e.Handled = true;
        }

        /// <summary>Makes (row, column) the active cell, closing the editor and raising LeaveCell first; false when a handler cancels.</summary>
        private bool MoveActiveCell(int row, int column)
        {
            SheetView s = ActiveSheet;
            EndEdit(true);
            if (row == s.ActiveRowIndex && column == s.ActiveColumnIndex) return true;
            LeaveCellEventArgs args = new LeaveCellEventArgs(s.ActiveRowIndex, s.ActiveColumnIndex, row, column);
            if (LeaveCell != null) LeaveCell(this, args);
            if (args.Cancel) return false;
            s.SetActiveCell(row, column);
            return true;
        }

        private static bool CanEdit(SheetView s, int row, int column)
        {
            Cell cell = s.Cells[row, column];
            BaseCellType t = cell.CellType as BaseCellType;
            return !cell.Locked && !(t != null && t.ReadOnly) && !(t is ImageCellType || t is EmptyCellType || t is ButtonCellType);
        }

        /// <summary>
        /// Opens the editor of a cell: a check box, a list or a text box over the cell. Each change is
        /// written into the cell before EditChange is raised, so handlers read the new value.
        /// </summary>
        private void StartEdit(int row, int column)
        {
            SheetView s = ActiveSheet;
            Cell cell = s.Cells[row, column];
            ICellType type = cell.CellType;
            editRow = row; editColumn = column; editValue = cell.Value;
            if (type is CheckBoxCellType)
            {
                editor = new FpCheckBox { Checked = CheckBoxCellType.IsChecked(cell.Value) };
                ((FpCheckBox)editor).CheckChanged += EditorChanged;
            }
            else
            {
                if (type is ComboBoxCellType)
                {
                    SubEditorOpeningEventArgs open = new SubEditorOpeningEventArgs(row, column);
                    if (SubEditorOpening != null) SubEditorOpening(this, open);
                    ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    cb.Items.AddRange(((ComboBoxCellType)type).Items ?? new string[0]);
                    cb.SelectedItem = cell.Text;
                    cb.SelectedIndexChanged += EditorChanged;
                    editor = cb;
                }
                else
                {
                    TextCellType tt = type as TextCellType;
                    editor = new TextBox { BorderStyle = BorderStyle.None, Text = cell.Text, Multiline = tt != null && tt.Multiline, MaxLength = tt != null ? tt.MaxLength : 32767 };
                    editor.TextChanged += EditorChanged;
                }
                Span? r = ShownRows(s).Cast<Span?>().FirstOrDefault(x => x.Value.Index == row), c = ShownColumns(s).Cast<Span?>().FirstOrDefault(x => x.Value.Index == column);
                if (r.HasValue && c.HasValue) editor.Bounds = new Rectangle(c.Value.Pos + Inset, r.Value.Pos + Inset, c.Value.Size, r.Value.Size);
                editor.Font = cell.Font ?? Font;
                editor.KeyDown += Editor_KeyDown;
                editor.Leave += (sender, e) => EndEdit(true);
                Controls.Add(editor);
                editor.Focus();
            }
            if (EditModeOn != null) EditModeOn(this, EventArgs.Empty);
        }

        private void EditorChanged(object sender, EventArgs e)
        {
            SheetView s = ActiveSheet;
            if (editor == null || editRow >= s.RowCount || editColumn >= s.ColumnCount) return;
            Cell cell = s.Cells[editRow, editColumn];
            if (editor is FpCheckBox) cell.Value = ((FpCheckBox)editor).Checked;
            else if (!(cell.CellType is NumberCellType) || cell.CellType.Parse(editor.Text) != null) cell.Text = editor.Text;
            if (EditChange != null) EditChange(this, new EditorNotifyEventArgs(editor, editRow, editColumn));
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !(editor is TextBox && ((TextBox)editor).Multiline && !e.Control)) { EndEdit(true); Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { EndEdit(false); Focus(); e.Handled = true; }
        }

        /// <summary>Closes the editor; without <paramref name="commit"/> the cell gets back the value it had before.</summary>
        private void EndEdit(bool commit)
        {
            Control ed = editor;
            if (ed == null) return;
            editor = null;
            SheetView s = ActiveSheet;
            if (!commit && editRow < s.RowCount && editColumn < s.ColumnCount) s.Cells[editRow, editColumn].Value = editValue;
            if (ed.Parent == this) Controls.Remove(ed);
            if (EditModeOff != null) EditModeOff(this, EventArgs.Empty);
            ed.Dispose();
            Invalidate();
        }
    }
}
