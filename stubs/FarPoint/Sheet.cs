// A stand-in for the FarPoint.Win.Spread grid library, written from the callers in this repository.
// The sheet: rows, columns, cells, the two headers and the operations the screens call on them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>Style values one cell, row, column or default holds; null or Empty means "not set".</summary>
    internal class StyleData
    {
        internal Color BackColor = Color.Empty, ForeColor = Color.Empty;
        internal ICellType CellType;
        internal bool? Locked;
        internal CellHorizontalAlignment? HAlign;
        internal CellVerticalAlignment? VAlign;
        internal Font Font;
        internal IBorder Border;

        internal StyleData Clone() { return (StyleData)MemberwiseClone(); }
    }

    /// <summary>One row or column: its size and visibility, and its style in the data area and in the header.</summary>
    internal class SheetLine
    {
        internal float? Size;
        internal bool Visible = true, Resizable = true, CanFocus = true;
        internal string Label;
        internal object Tag;
        internal StyleData Style = new StyleData(), HeaderStyle = new StyleData();
        /// <summary>As a row: its cells, by column (data columns and row header columns are different lines).</summary>
        internal readonly Dictionary<SheetLine, Cell> Cells = new Dictionary<SheetLine, Cell>();
    }

    /// <summary>The style properties shared by cells, rows, columns and default styles; reading one gives the value in force.</summary>
    public abstract class StyledItem
    {
        internal abstract StyleData Own { get; }
        internal abstract IEnumerable<StyleData> Inherited { get; }
        internal abstract void Changed();
        /// <summary>The styles a setter writes: one, or each row or column of a range.</summary>
        internal virtual IEnumerable<StyleData> Targets { get { yield return Own; } }

        private void Set(Action<StyleData> set) { foreach (StyleData s in Targets) set(s); Changed(); }

        private IEnumerable<StyleData> Chain { get { yield return Own; foreach (StyleData s in Inherited) if (s != null) yield return s; } }
        private T Get<T>(Func<StyleData, T> f, Func<T, bool> isSet, T none) { foreach (StyleData s in Chain) { T v = f(s); if (isSet(v)) return v; } return none; }

        public Color BackColor { get { return Get(s => s.BackColor, c => !c.IsEmpty, Color.Empty); } set { Set(s => s.BackColor = value); } }
        public Color ForeColor { get { return Get(s => s.ForeColor, c => !c.IsEmpty, Color.Empty); } set { Set(s => s.ForeColor = value); } }
        public ICellType CellType { get { return Get(s => s.CellType, c => c != null, null); } set { Set(s => s.CellType = value); } }
        public bool Locked { get { return Get(s => s.Locked, c => c.HasValue, false).Value; } set { Set(s => s.Locked = value); } }
        public CellHorizontalAlignment HorizontalAlignment { get { return Get(s => s.HAlign, c => c.HasValue, CellHorizontalAlignment.General).Value; } set { Set(s => s.HAlign = value); } }
        public CellVerticalAlignment VerticalAlignment { get { return Get(s => s.VAlign, c => c.HasValue, CellVerticalAlignment.General).Value; } set { Set(s => s.VAlign = value); } }
        public Font Font { get { return Get(s => s.Font, c => c != null, null); } set { Set(s => s.Font = value); } }
        public IBorder Border { get { return Get(s => s.Border, c => c != null, null); } set { Set(s => s.Border = value); } }
    }

    /// <summary>A default style of the sheet or of a header.</summary>
    public class NamedStyle : StyledItem
    {
        private readonly StyleData style = new StyleData();
        private readonly Action changed;
        internal NamedStyle(Action changed) { this.changed = changed; }
        internal override StyleData Own { get { return style; } }
        internal override IEnumerable<StyleData> Inherited { get { yield break; } }
        internal override void Changed() { changed(); }
        /// <summary>Name of the style this one is based on (kept, not looked up).</summary>
        public string Parent { get; set; }
    }

    /// <summary>
    /// A block of cells: the data area, the column header (its own rows, the sheet's columns) or the
    /// row header (the sheet's rows, its own columns).
    /// </summary>
    internal class SheetArea
    {
        internal readonly SheetView Sheet;
        internal readonly List<SheetLine> Rows, Cols;
        internal readonly SheetLine DefaultRow, DefaultCol;
        internal readonly bool RowsUseHeaderStyle, ColsUseHeaderStyle;
        internal NamedStyle DefaultStyle;

        internal SheetArea(SheetView sheet, List<SheetLine> rows, List<SheetLine> cols, SheetLine defaultRow, SheetLine defaultCol, bool rowsHeader, bool colsHeader)
        {
            Sheet = sheet; Rows = rows; Cols = cols; DefaultRow = defaultRow; DefaultCol = defaultCol;
            RowsUseHeaderStyle = rowsHeader; ColsUseHeaderStyle = colsHeader;
        }

        internal StyleData RowStyle(SheetLine l) { return RowsUseHeaderStyle ? l.HeaderStyle : l.Style; }
        internal StyleData ColStyle(SheetLine l) { return ColsUseHeaderStyle ? l.HeaderStyle : l.Style; }
        internal float Height(int r) { return Rows[r].Visible ? (Rows[r].Size ?? DefaultRow.Size ?? 20) : 0; }
        internal float Width(int c) { return Cols[c].Visible ? (Cols[c].Size ?? DefaultCol.Size ?? 60) : 0; }

        internal Cell GetCell(int r, int c)
        {
            if (r < 0 || c < 0 || r >= Rows.Count || c >= Cols.Count)
            {
                return new Cell(this, new SheetLine(), new SheetLine());
            }
            Cell cell;
            if (!Rows[r].Cells.TryGetValue(Cols[c], out cell))
            {
                cell = new Cell(this, Rows[r], Cols[c]);
                Rows[r].Cells[Cols[c]] = cell;
            }
            return cell;
        }

        internal Cell FindCell(int r, int c)
        {
            Cell cell;
            return r >= 0 && c >= 0 && r < Rows.Count && c < Cols.Count && Rows[r].Cells.TryGetValue(Cols[c], out cell) ? cell : null;
        }

        internal static void Resize(List<SheetLine> lines, int count)
        {
            if (count < lines.Count) lines.RemoveRange(count, lines.Count - count);
            while (lines.Count < count) lines.Add(new SheetLine());
        }
    }

    /// <summary>One cell.</summary>
    public class Cell : StyledItem
    {
        private readonly SheetArea area;
        private readonly SheetLine row, col;
        private StyleData style = new StyleData();
        private object value;

        internal Cell(SheetArea area, SheetLine row, SheetLine col) { this.area = area; this.row = row; this.col = col; }

        internal override StyleData Own { get { return style; } }
        internal override IEnumerable<StyleData> Inherited
        {
            get
            {
                yield return area.RowStyle(row);
                yield return area.ColStyle(col);
                yield return area.DefaultStyle.Own;
            }
        }
        internal override void Changed() { area.Sheet.Changed(); }

        public object Value { get { return value; } set { this.value = value; Changed(); } }
        public object Tag { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
        /// <summary>With no cell type, the value is shown through this format string and provider.</summary>
        public string ParseFormatString { get; set; }
        public IFormatProvider ParseFormatInfo { get; set; }

        /// <summary>The value as the cell type shows it; setting it parses the text by the cell type.</summary>
        public string Text
        {
            get
            {
                ICellType t = CellType;
                if (t != null) return t.Format(value);
                if (value is IFormattable && ParseFormatString != null) return ((IFormattable)value).ToString(ParseFormatString, ParseFormatInfo);
                return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            set { ICellType t = CellType; Value = t != null && !(t is EmptyCellType) ? t.Parse(value) : value; }
        }

        public Row Row { get { return new Row(area, row); } }
        public Column Column { get { return new Column(area, col); } }

        internal void CopyFrom(Cell other, bool dataOnly)
        {
            value = other.value;
            if (!dataOnly)
            {
                style = other.style.Clone(); Tag = other.Tag; RowSpan = other.RowSpan; ColumnSpan = other.ColumnSpan;
            }
        }
    }

    /// <summary>A row of the data area or of the column header; Get(first, last) gives one over a range, and setting a property sets it on each.</summary>
    public class Row : StyledItem
    {
        internal readonly SheetArea Area;
        internal readonly SheetLine[] Lines;
        internal Row(SheetArea area, params SheetLine[] lines) { Area = area; Lines = lines; }
        private SheetLine Line { get { return Lines[0]; } }

        internal override StyleData Own { get { return Area.RowStyle(Line); } }
        internal override IEnumerable<StyleData> Targets { get { return Lines.Select(Area.RowStyle); } }
        internal override IEnumerable<StyleData> Inherited { get { yield return Area.DefaultStyle.Own; } }
        internal override void Changed() { Area.Sheet.Changed(); }

        public float Height { get { return Line.Size ?? Area.DefaultRow.Size ?? 20; } set { foreach (SheetLine l in Lines) l.Size = value; Changed(); } }
        public bool Visible { get { return Line.Visible; } set { foreach (SheetLine l in Lines) l.Visible = value; Changed(); } }
        public bool Resizable { get { return Line.Resizable; } set { foreach (SheetLine l in Lines) l.Resizable = value; } }
        public bool CanFocus { get { return Line.CanFocus; } set { foreach (SheetLine l in Lines) l.CanFocus = value; } }
        public string Label { get { return Line.Label; } set { foreach (SheetLine l in Lines) l.Label = value; Changed(); } }
        public object Tag { get { return Line.Tag; } set { foreach (SheetLine l in Lines) l.Tag = value; } }
        public int Index { get { return Area.Rows.IndexOf(Line); } }

        public void Remove() { int i = Index; if (i >= 0) Area.Sheet.RemoveLines(Area.Rows, i, Lines.Length); }
    }

    /// <summary>A column of the data area or of the row header; Get(first, last) gives one over a range, and setting a property sets it on each.</summary>
    public class Column : StyledItem
    {
        internal readonly SheetArea Area;
        internal readonly SheetLine[] Lines;
        internal Column(SheetArea area, params SheetLine[] lines) { Area = area; Lines = lines; }
        private SheetLine Line { get { return Lines[0]; } }

        internal override StyleData Own { get { return Area.ColStyle(Line); } }
        internal override IEnumerable<StyleData> Targets { get { return Lines.Select(Area.ColStyle); } }
        internal override IEnumerable<StyleData> Inherited { get { yield return Area.DefaultStyle.Own; } }
        internal override void Changed() { Area.Sheet.Changed(); }

        public float Width { get { return Line.Size ?? Area.DefaultCol.Size ?? 60; } set { foreach (SheetLine l in Lines) l.Size = value; Changed(); } }
        public bool Visible { get { return Line.Visible; } set { foreach (SheetLine l in Lines) l.Visible = value; Changed(); } }
        public bool Resizable { get { return Line.Resizable; } set { foreach (SheetLine l in Lines) l.Resizable = value; } }
        public bool CanFocus { get { return Line.CanFocus; } set { foreach (SheetLine l in Lines) l.CanFocus = value; } }
        /// <summary>The column header's caption: it replaces a value set before in the header's last row (the last one set shows).</summary>
        public string Label { get { return Line.Label; } set { List<SheetLine> h = Area.Sheet.ColHeaderArea.Rows; foreach (SheetLine l in Lines) { l.Label = value; if (Area.Cols == Area.Sheet.ColHeaderArea.Cols && h.Count > 0 && h[h.Count - 1].Cells.TryGetValue(l, out Cell c)) c.Value = null; } Changed(); } }
        public object Tag { get { return Line.Tag; } set { foreach (SheetLine l in Lines) l.Tag = value; } }
        public int Index { get { return Area.Cols.IndexOf(Line); } }

        public void Remove() { int i = Index; if (i >= 0) Area.Sheet.RemoveLines(Area.Cols, i, Lines.Length); }
    }

    /// <summary>The cells of an area, by row and column.</summary>
    public class Cells
    {
        private readonly SheetArea area;
        internal Cells(SheetArea area) { this.area = area; }

        public Cell this[int row, int column] { get { return area.GetCell(row, column); } }

        /// <summary>The first cell whose Tag equals the given tag, or null.</summary>
        public Cell this[string tag] { get { return area.Rows.SelectMany(r => area.Cols.Select(c => r.Cells.TryGetValue(c, out Cell cell) ? cell : null)).FirstOrDefault(c => c != null && tag != null && tag.Equals(c.Tag)); } }

        public Cell Get(int row, int column) { return area.GetCell(row, column); }
    }

    public class Rows
    {
        private readonly SheetArea area;
        internal Rows(SheetArea area) { this.area = area; }

        public Row this[int index] { get { return Get(index); } }
        public Row Get(int index) { return new Row(area, index >= 0 && index < area.Rows.Count ? area.Rows[index] : new SheetLine()); }
        public Row Get(int first, int last) { return new Row(area, Enumerable.Range(first, last - first + 1).Select(i => i >= 0 && i < area.Rows.Count ? area.Rows[i] : new SheetLine()).ToArray()); }
        public Row Default { get { return new Row(area, area.DefaultRow); } }
        public void Add(int index, int count) { area.Sheet.AddLines(area.Rows, index, count); }
        public void Remove(int index, int count) { area.Sheet.RemoveLines(area.Rows, index, count); }
    }

    public class Columns
    {
        private readonly SheetArea area;
        internal Columns(SheetArea area) { this.area = area; }

        public Column this[int index] { get { return Get(index); } }
        public Column Get(int index) { return new Column(area, index >= 0 && index < area.Cols.Count ? area.Cols[index] : new SheetLine()); }
        public Column Get(int first, int last) { return new Column(area, Enumerable.Range(first, last - first + 1).Select(i => i >= 0 && i < area.Cols.Count ? area.Cols[i] : new SheetLine()).ToArray()); }
        public Column Default { get { return new Column(area, area.DefaultCol); } }
        public void Add(int index, int count) { area.Sheet.AddLines(area.Cols, index, count); }
        public void Remove(int index, int count) { area.Sheet.RemoveLines(area.Cols, index, count); }
    }

    public enum HeaderAutoText { Blank, Numbers, Letters }

    /// <summary>The column header (rows of its own over the sheet's columns) or the row header.</summary>
    public class Header
    {
        private readonly SheetArea area;
        private bool visible = true;
        internal Header(SheetArea area) { this.area = area; Cells = new Cells(area); Rows = new Rows(area); Columns = new Columns(area); }

        public Cells Cells { get; private set; }
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public NamedStyle DefaultStyle { get { return area.DefaultStyle; } }
        public HeaderAutoText AutoText { get; set; }
        public bool Visible { get { return visible; } set { visible = value; area.Sheet.Changed(); } }
        public int RowCount { get { return area.Rows.Count; } set { area.Sheet.SetCount(area.Rows, value); } }
        public int ColumnCount { get { return area.Cols.Count; } set { area.Sheet.SetCount(area.Cols, value); } }
    }

    /// <summary>One sheet of a spread.</summary>
    public class SheetView : ISupportInitialize
    {
        private readonly List<SheetLine> rows = new List<SheetLine>(), cols = new List<SheetLine>(), headerRows = new List<SheetLine>(), headerCols = new List<SheetLine>();
        internal readonly SheetArea Data, ColHeaderArea, RowHeaderArea;
        internal FpSpread Owner;
        private readonly NamedStyle defaultStyle;

        public SheetView()
        {
            defaultStyle = new NamedStyle(Changed);
            SheetLine defRow = new SheetLine { Size = 20 }, defCol = new SheetLine { Size = 60 };
            Data = new SheetArea(this, rows, cols, defRow, defCol, false, false) { DefaultStyle = defaultStyle };
            ColHeaderArea = new SheetArea(this, headerRows, cols, new SheetLine { Size = 20 }, defCol, false, true);
            ColHeaderArea.DefaultStyle = new NamedStyle(Changed);
            RowHeaderArea = new SheetArea(this, rows, headerCols, defRow, new SheetLine { Size = 40 }, true, false);
            RowHeaderArea.DefaultStyle = new NamedStyle(Changed);
            Cells = new Cells(Data); Rows = new Rows(Data); Columns = new Columns(Data);
            ColumnHeader = new Header(ColHeaderArea) { AutoText = HeaderAutoText.Letters }; RowHeader = new Header(RowHeaderArea) { AutoText = HeaderAutoText.Numbers };
            Reset();
        }

        public string SheetName { get; set; } = "Sheet1";
        public ReferenceStyle ReferenceStyle { get; set; }
        public Cells Cells { get; private set; }
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public Header ColumnHeader { get; private set; }
        public Header RowHeader { get; private set; }
        public NamedStyle DefaultStyle { get { return defaultStyle; } }
        public bool ColumnHeaderVisible { get { return ColumnHeader.Visible; } set { ColumnHeader.Visible = value; } }
        public bool RowHeaderVisible { get { return RowHeader.Visible; } set { RowHeader.Visible = value; } }
        public Color GrayAreaBackColor { get; set; } = Color.Gray;
        public SelectionStyles SelectionStyle { get; set; } = SelectionStyles.SelectionColor;
        public OperationMode OperationMode { get; set; }
        public GridLine HorizontalGridLine { get; set; }
        public GridLine VerticalGridLine { get; set; }
        public int FrozenRowCount { get; set; }
        public int FrozenColumnCount { get; set; }
        public bool DataAutoHeadings { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        internal int ActiveRowIndex, ActiveColumnIndex;

        public int RowCount { get { return rows.Count; } set { SetCount(rows, value); } }
        public int ColumnCount { get { return cols.Count; } set { SetCount(cols, value); } }
        /// <summary>Back to an empty sheet: one header row and one header column, no rows or columns.</summary>
        public void Reset()
        {
            rows.Clear(); cols.Clear(); headerRows.Clear(); headerCols.Clear();
            headerRows.Add(new SheetLine()); headerCols.Add(new SheetLine());
            HorizontalGridLine = new GridLine(GridLineType.Flat);
            VerticalGridLine = new GridLine(GridLineType.Flat);
            ActiveRowIndex = 0; ActiveColumnIndex = 0;
            Changed();
        }

        public void BeginInit() { }
        public void EndInit() { Changed(); }

        internal void Changed() { if (Owner != null) Owner.SheetChanged(this); }

        internal void SetCount(List<SheetLine> lines, int count)
        {
            SheetArea.Resize(lines, Math.Max(0, count));
            ClampActive();
        }

        internal void AddLines(List<SheetLine> lines, int index, int count)
        {
            index = Math.Max(0, Math.Min(index, lines.Count));
            for (int i = 0; i < count; i++) lines.Insert(index, new SheetLine());
            Changed();
        }

        internal void RemoveLines(List<SheetLine> lines, int index, int count)
        {
            if (index < 0 || index >= lines.Count) return;
            lines.RemoveRange(index, Math.Min(count, lines.Count - index));
            ClampActive();
        }

        private void ClampActive()
        {
            if (ActiveRowIndex >= rows.Count) ActiveRowIndex = Math.Max(0, rows.Count - 1);
            if (ActiveColumnIndex >= cols.Count) ActiveColumnIndex = Math.Max(0, cols.Count - 1);
            Changed();
        }

        public void AddRows(int row, int count) { AddLines(rows, row, count); }
        public void RemoveRows(int row, int count) { RemoveLines(rows, row, count); }
        public void RemoveColumns(int column, int count) { RemoveLines(cols, column, count); }


        public void SetActiveCell(int row, int column)
        {
            ActiveRowIndex = row; ActiveColumnIndex = column;
            Changed();
        }

        /// <summary>Copies a block of cells onto another (values only, or values with style, tag and note).</summary>
        public void CopyRange(int fromRow, int fromColumn, int toRow, int toColumn, int rowCount, int columnCount, bool dataOnly)
        {
            var copies = new List<(int, int, Cell)>();
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < columnCount; c++)
                {
                    Cell src = Data.FindCell(fromRow + r, fromColumn + c);
                    Cell copy = new Cell(Data, new SheetLine(), new SheetLine());
                    if (src != null) copy.CopyFrom(src, false);
                    copies.Add((toRow + r, toColumn + c, copy));
                }
            }
            foreach (var t in copies)
            {
                if (t.Item1 < RowCount && t.Item2 < ColumnCount) Cells[t.Item1, t.Item2].CopyFrom(t.Item3, dataOnly);
            }
            Changed();
        }

        /// <summary>The first data cell after <paramref name="start"/> (row by row) whose Tag equals the tag.</summary>
        public Cell GetCellFromTag(Cell start, object tag)
        {
            bool passed = start == null;
            for (int r = 0; r < RowCount; r++)
            {
                for (int c = 0; c < ColumnCount; c++)
                {
                    Cell cell = Data.FindCell(r, c);
                    if (passed && cell != null && Equals(cell.Tag, tag)) return cell;
                    if (!passed && cell == start) passed = true;
                }
            }
            return null;
        }

        public void SortRows(int row, int count, SortInfo[] sortInfo) { SortRange(row, 0, count, ColumnCount, true, sortInfo); }

        /// <summary>Sorts whole rows (with their row header cells and tags) of the block by the keys in order.</summary>
        public void SortRange(int row, int column, int rowCount, int columnCount, bool byRows, SortInfo[] sortInfo)
        {
            row = Math.Max(0, row);
            rowCount = Math.Min(rowCount, RowCount - row);
            if (rowCount <= 1) return;
            List<SheetLine> part = rows.GetRange(row, rowCount);
            var keyed = part.Select((l, i) => new KeyValuePair<int, SheetLine>(i, l)).ToList();
            keyed.Sort((a, b) =>
            {
                foreach (SortInfo s in sortInfo)
                {
                    int cmp = CompareValues(Value(a.Value, s.Index), Value(b.Value, s.Index));
                    if (cmp != 0) return s.Ascending ? cmp : -cmp;
                }
                return a.Key.CompareTo(b.Key);
            });
            List<SheetLine> sorted = keyed.Select(x => x.Value).ToList();
            rows.RemoveRange(row, rowCount);
            rows.InsertRange(row, sorted);
            Changed();
        }

        private object Value(SheetLine row, int column)
        {
            Cell c;
            return column >= 0 && column < cols.Count && row.Cells.TryGetValue(cols[column], out c) ? c.Value : null;
        }

        internal static int CompareValues(object a, object b)
        {
            if (a == null || a is string && (string)a == "") return b == null || b is string && (string)b == "" ? 0 : -1;
            if (b == null || b is string && (string)b == "") return 1;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }

        private static bool IsNumber(object o) { return o is int || o is long || o is short || o is decimal || o is double || o is float || o is byte; }

        /// <summary>Writes the cells as text: the custom header texts when asked, one line per row.</summary>
        public bool SaveTextFile(string fileName, bool unformatted, IncludeHeaders includeHeaders, string rowDelimiter, string columnDelimiter, string cellDelimiter)
        {
            bool colHead = includeHeaders == IncludeHeaders.BothCustomOnly, rowHead = colHead;
            StringBuilder sb = new StringBuilder();
            Func<SheetArea, int, int, string> text = (a, r, c) =>
            {
                Cell cell = a.FindCell(r, c);
                string s = cell == null ? "" : unformatted ? Convert.ToString(cell.Value, CultureInfo.CurrentCulture) : cell.Text;
                return cellDelimiter + s + cellDelimiter;
            };
            if (colHead)
            {
                for (int hr = 0; hr < headerRows.Count; hr++)
                {
                    var line = new List<string>();
                    if (rowHead) line.AddRange(headerCols.Select(x => cellDelimiter + cellDelimiter));
                    for (int c = 0; c < cols.Count; c++) line.Add(text(ColHeaderArea, hr, c));
                    sb.Append(string.Join(columnDelimiter, line)).Append(rowDelimiter);
                }
            }
            for (int r = 0; r < rows.Count; r++)
            {
                var line = new List<string>();
                if (rowHead) for (int hc = 0; hc < headerCols.Count; hc++) line.Add(text(RowHeaderArea, r, hc));
                for (int c = 0; c < cols.Count; c++) line.Add(text(Data, r, c));
                sb.Append(string.Join(columnDelimiter, line)).Append(rowDelimiter);
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.Default);
            return true;
        }
    }
}
