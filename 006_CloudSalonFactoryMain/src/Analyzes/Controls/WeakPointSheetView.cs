/*
 * Shows a four-column read-only sheet in which one row, or one block of rows spanned by column 0,
 * is marked as selected with a dashed red outline and a white column-0 background. SetDesign
 * builds the columns and sets the row count to zero, so any rows added before it are dropped.
 * Callers select by row index through SelectedRow or by a column-0 tag through SetSelectedValue.
 * Both go through SetSelectedRow, which removes the outline from the stored row, then stores the
 * new row and its tag and draws the outline. The block height is read from the span of cell (0,0),
 * so every block is taken to have that same span.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Sys;
using System.Drawing;
/// <summary>
/// 弱点分析画面
/// </summary>
namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    /// <summary>
    /// Keeps its selection in the selectedRow and selectedValue fields instead of the spread's own
    /// selection model.
    /// </summary>
    internal class WeakPointSheetView : FarPoint.Win.Spread.SheetView {
        /// <summary>
        /// 階層レベル
        /// </summary>
        public enum SlipLevels {
            None,
            Slip,
            SlipMenu
        }


        /// <summary>
        /// 初期化
        /// </summary>
        public void SetDesign() {
            
            this.SheetName = "Sheet1";
            // The R1C1 reference style lasts only while the header and columns are configured; the
            // last step of this method switches back to A1.
            this.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.ColumnCount = 4;
            this.RowCount = 0;
            this.ColumnHeader.Cells.Get(0, 0).Tag = "　";
            // Header cell (0,0) spans two columns, so the two leading columns share one blank
            // header; the tags repeat the labels set on the columns below.
            this.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 2;
            this.ColumnHeader.Cells.Get(0, 1).Tag = "　";
            this.ColumnHeader.Cells.Get(0, 2).Tag = "実績";
            this.ColumnHeader.Cells.Get(0, 3).Tag = "前年比";
            this.Columns.Get(0).Label = "　";
            this.Columns.Get(0).Locked = true;
            this.Columns.Get(0).Width = 70;
            // Column 0 gets its own wrapping text cell type so long labels can break across the
            // height of a spanned block; column 2 keeps the default cell type.
            FarPoint.Win.Spread.CellType.TextCellType textCellType = Cloud.SalonFactory.Main.Common.SpreadCellTypeUtil.GetTextCellType();
            textCellType.WordWrap = true;
            this.Columns.Get(0).CellType = textCellType;
            this.Columns.Get(1).Label = "　";
            this.Columns.Get(1).Locked = true;
            this.Columns.Get(1).Width = 60;
            this.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Columns.Get(1).CellType = Cloud.SalonFactory.Main.Common.SpreadCellTypeUtil.GetTextCellType();
             this.Columns.Get(2).Label = "実績";
            this.Columns.Get(2).Locked = true;
            this.Columns.Get(2).Width = 60;
            this.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.Columns.Get(3).Label = "前年比";
            this.Columns.Get(3).Locked = true;
            this.Columns.Get(3).Width = 70;
            this.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.Columns.Get(3).CellType = Cloud.SalonFactory.Main.Common.SpreadCellTypeUtil.GetTextCellType();
              this.RowHeader.Columns.Default.Resizable = false;
            this.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //背景色
            Columns[0].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
            Columns[1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
        }

        /// <summary>
        /// 選択位置を取得・設定します（-1で無し）
        /// </summary>
        public int SelectedRow {
            // -1 means no row is selected; the setter clamps values as SetSelectedRow does.
            get { return 	selectedRow; }
            set { SetSelectedRow(value);}
        }

        /// <summary>
        /// 選択位置の値
        /// </summary>
        public object SelectedValue {
            // Read-only: it changes only when SetSelectedRow runs, and holds the column-0 tag of
            // the selected row or null.
            get {return this.selectedValue; }
        }

        /// <summary>
        /// 階層レベル
        /// </summary>
        public SlipLevels SlipLevel {
            get { return this.spreadLevel; }
            set { spreadLevel = value; }
        }


        /// <summary>
        /// 値のセットからタグを逆算して行選択をします
        /// </summary>
        /// <param name="value"></param>
        public void SetSelectedValue(object value) {
            // An empty sheet clears the selection instead of selecting row 0.
            if (this.RowCount == 0) {
                SetSelectedRow(-1);
                return;
            }
            
            for (int ix = 0; ix < this.RowCount; ix++) {
                // This compares the tag of column 0 on every row, including the inner rows of a
                // spanned block. A row whose tag is null is skipped.
                if (this.Cells[ix, 0].Tag != null && this.Cells[ix, 0].Tag.Equals(value)) {
                    // Only a match moves the active cell; the fallback below changes the outline
                    // but leaves the active cell where it was.
                    SetSelectedRow(ix);
                    this.SetActiveCell(ix, 0);
                    return;
                }
            }
            // When no tag matches, the first row is selected, so an unknown value leaves no empty
            // selection while rows exist.
            SetSelectedRow(0);
        }

        /// <summary>
        /// 指定した行を選択状態にする
        /// </summary>
        /// <param name="row"></param>
        private void SetSelectedRow(int row) {
            // The old row is cleared first, and only while it still lies inside the sheet, since
            // rows may have been removed after it was stored.
            if (this.selectedRow > -1 && this.selectedRow < RowCount) {
                ClearSelectBorder(this.selectedRow);
            }
            
            // A negative row such as -1 clears the selection and draws nothing.
            if (row < 0 || RowCount == 0) {
                selectedRow = -1;
                selectedValue = null;
                return;
            }

            // The stored row is the index passed in, not the start of its block; the outline code
            // rounds it down itself.
            if (row < RowCount) {
                this.selectedRow = row;
                selectedValue = this.Cells[row, 0].Tag;
                SetSelectBorder(selectedRow);
                return;
            }

            //行数より大きかったらゼロ
            this.selectedRow = 0;
            // An index past the end falls back to row 0, so row 9 on a 5-row sheet selects row 0.
            selectedValue = this.Cells[0, 0].Tag;
            SetSelectBorder(0);
        }

        /// <summary>
        /// 行を選択したときの枠線と色を設定します
        /// </summary>
        /// <param name="row"></param>
        private void SetSelectBorder(int row) {

            // The row is rounded down to the first row of its block: with a span of 3, row 7 gives
            // (7/3)*3 = 6.
            int rowSpan = this.Cells[0, 0].RowSpan;
            row = (row / rowSpan) * rowSpan;

            // Sides are given as left, top, right, bottom, so the column-0 cell gets left, top and
            // bottom edges; because it spans the block, they run its full height.
            this.Cells.Get(row, 0).Border = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot,SalonFactoryCommon.FORE_COLOR_RED),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                 null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED));

            // A single-row block takes a top and a bottom edge across the row, and column 3 adds
            // the right edge, which closes the rectangle.
            if (rowSpan == 1) {
                Rows.Get(row).Border = new FarPoint.Win.ComplexBorder(null,
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                    null,
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED));
                Cells.Get(row, 3).Border = new FarPoint.Win.ComplexBorder(null,
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED));
            } else {
                // For taller blocks the top edge goes on the first row and the bottom edge on the
                // last; column 3 gets the right edge on every row of the block.
                Rows.Get(row).Border = new FarPoint.Win.ComplexBorder(null,
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                    null,
                    null);
                Rows.Get(row + (rowSpan - 1)).Border = new FarPoint.Win.ComplexBorder(null,null,
                    null,
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED));

                if (rowSpan > 2) {
                    // Inner rows exist only when the span is above 2; with a span of 2 the first
                    // and last rows are the whole block.
                    for (int ix = row + 1; ix < row + (rowSpan - 1); ix++) {
                        Cells.Get(ix, 3).Border = new FarPoint.Win.ComplexBorder(null, null,
                            new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                            null);
                    }
                }

                Cells.Get(row, 3).Border = new FarPoint.Win.ComplexBorder(null,
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                    null);

                Cells.Get(row + (rowSpan -1 ), 3).Border = new FarPoint.Win.ComplexBorder(null, null,
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED),
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, SalonFactoryCommon.FORE_COLOR_RED));
            }

            // White overrides the red column background on the selected column-0 cell.
            Cells.Get(row, 0).BackColor = Color.White;
       
        }

        /// <summary>
        /// 指定した行を非選択状態にする
        /// </summary>
        /// <param name="row"></param>
        private void ClearSelectBorder(int row) {

            // Uses the same rounding as SetSelectBorder, so clearing any row of a block removes
            // that block's outline, as long as the span of cell (0,0) is unchanged in between.
            int rowSpan = this.Cells[0, 0].RowSpan;
            row = (row / rowSpan) * rowSpan;

            // Setting every side to null removes the edges SetSelectBorder drew in the same
            // places.
            Cells.Get(row, 0).Border = new FarPoint.Win.ComplexBorder(null,null,
                null, null);

            if (rowSpan == 1) {
                Rows.Get(row).Border = new FarPoint.Win.ComplexBorder(null,null,
                    null,null);
                Cells.Get(row, 3).Border = new FarPoint.Win.ComplexBorder(null, null,
                    null, null);
            } else {
                Rows.Get(row).Border = new FarPoint.Win.ComplexBorder(null,null 
                    ,null,null);
                Rows.Get(row + (rowSpan - 1)).Border = new FarPoint.Win.ComplexBorder(null, null,
                    null, null);

                if (rowSpan > 2) {
                    for (int ix = row + 1; ix < row + (rowSpan - 1); ix++) {
                        Cells.Get(ix, 3).Border = new FarPoint.Win.ComplexBorder(null, null,
                            null, null);
                    }
                }

                Cells.Get(row, 3).Border = new FarPoint.Win.ComplexBorder(null, null,
                    null, null);

                Cells.Get(row + (rowSpan - 1), 3).Border = new FarPoint.Win.ComplexBorder(null, null,
                    null, null);
            }

            // Color.Empty drops the cell's own color, so the red of column 0 shows again.
            Cells.Get(row, 0).BackColor =Color.Empty;
        }

        /// <summary>
        /// -1 marks no selection; otherwise a row index that was below RowCount when it was stored.
        /// </summary>
        private int selectedRow = -1;
        private object selectedValue;
        /// <summary>
        /// Starts at Slip and is only read and written through SlipLevel; nothing in this class
        /// branches on it.
        /// </summary>
        private SlipLevels spreadLevel = SlipLevels.Slip;
    }
}
