// A stand-in for the FarPoint.Win.Spread grid library, written from the callers in this repository.
// Enums, small value classes and the event arguments the screens handle.
using System;
using System.Drawing;

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }
    public enum GridLineType { None, Flat }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    public enum OperationMode { Normal }
    public enum VerticalPosition { Nearest, Center }

    [Flags]
    public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4, Sheet = 8 }

    /// <summary>Whether the active cell is marked; with none, the screens colour their selected rows themselves.</summary>
    public enum SelectionStyles { None, SelectionNone, SelectionColor }

    /// <summary>The line between cells.</summary>
    public class GridLine
    {
        public GridLine(GridLineType type) : this(type, Color.FromArgb(208, 215, 229)) { }
        public GridLine(GridLineType type, Color color) { Type = type; Color = color; }
        public GridLine(GridLineType type, Color color, Color highlightColor, Color shadowColor, int width) : this(type, color) { }
        public GridLineType Type { get; private set; }
        public Color Color { get; private set; }
    }

    /// <summary>How the text tip of a cell looks.</summary>
    public class TipAppearance
    {
        public Color BackColor { get; set; } = SystemColors.Info;
        public Color ForeColor { get; set; } = SystemColors.InfoText;
        public Font Font { get; set; }
    }

    /// <summary>One sort key: the column (or row) index and its direction.</summary>
    public class SortInfo
    {
        public SortInfo(int index, bool ascending) { Index = index; Ascending = ascending; }
        public int Index { get; set; }
        public bool Ascending { get; set; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void SubEditorOpeningEventHandler(object sender, SubEditorOpeningEventArgs e);

    /// <summary>A click on a cell or a header cell.</summary>
    public class CellClickEventArgs : EventArgs
    {
        /// <param name="view">The view clicked in; this grid has one, so it is not kept.</param>
        public CellClickEventArgs(object view, int row, int column, int x, int y, System.Windows.Forms.MouseButtons button, bool columnHeader, bool rowHeader)
        {
            Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
        public System.Windows.Forms.MouseButtons Button { get; private set; }
        public bool ColumnHeader { get; private set; }
        public bool RowHeader { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>A change made in a cell's editor.</summary>
    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(System.Windows.Forms.Control editingControl, int row, int column)
        {
            EditingControl = editingControl; Row = row; Column = column;
        }

        public System.Windows.Forms.Control EditingControl { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    /// <summary>The active cell moving to another cell.</summary>
    public class LeaveCellEventArgs : EventArgs
    {
        public LeaveCellEventArgs(int row, int column, int newRow, int newColumn)
        {
            Row = row; Column = column; NewRow = newRow; NewColumn = newColumn;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public int NewRow { get; private set; }
        public int NewColumn { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>A cell's sub editor (a drop-down) about to open.</summary>
    public class SubEditorOpeningEventArgs : EventArgs
    {
        public SubEditorOpeningEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public bool Cancel { get; set; }
    }
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { Default, A1, R1C1 }
    public enum IncludeHeaders { None, BothCustomOnly }

    /// <summary>A block of cells; -1 marks a header or a point outside the cells.</summary>
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount) { Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public int RowCount { get; private set; }
        public int ColumnCount { get; private set; }
    }
}
