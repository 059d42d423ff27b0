/*
 * Draws image buttons inside the cells of a FarPoint Spread sheet and swaps each button's picture
 * between default, focus, click and disabled states as the mouse moves, presses and releases.
 * Image sets are registered per id in a dictionary. Placing a button stores the image in the base
 * cell's Value and an object[] {id, state} in its Tag. The other cells of a merged span get int[]
 * {rowOffset, colOffset} tags that point back to the base cell. The three mouse handlers map a
 * pixel to a cell, follow that offset to the base cell, read the id and state from its Tag and
 * redraw, remembering the focused and pressed cells in four index fields. The spread field must be
 * set, and ids registered with AddItem, before SetButton or GetButtonEnabled is called.
 */
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace Cloud.SalonFactory.Main.Common
{
    /// <summary>
    /// スプレッドセルボタンパーツ
    /// </summary>
    public class CellButton
    {

        /// <summary>
        /// スプレッドビュー
        /// </summary>
        protected FpSpread spread;

        /// <summary>
        /// セルイメージテーブル
        /// </summary>
        private System.Collections.Generic.IDictionary<string, CellImage> cellImageTable;

        /// <summary>
        /// 最後にクリックされた行Index
        /// </summary>
        private int pushedRow = -1;

        /// <summary>
        /// 最後にクリックされた列Index
        /// </summary>
        private int pushedColumn = -1;

        /// <summary>
        /// 最後にフォーカスのあった行Index
        /// </summary>
        private int focusRow = -1;

        /// <summary>
        /// 最後にフォーカスのあった列Index
        /// </summary>
        private int focusColumn = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CellButton()
        {
            // Keyed by button id; every id passed to SetButton or stored in a cell Tag must be
            // added here through AddItem first.
            this.cellImageTable = new System.Collections.Generic.Dictionary<string, CellImage>();
        }

        /// <summary>
        /// セルイメージテーブルを取得する
        /// </summary>
        /// <returns></returns>
        protected System.Collections.Generic.IDictionary<string, CellImage> GetCellImageTable()
        {
            // Used by SetButtonEnabled to check that an id is registered before drawing with it.
            return this.cellImageTable;
        }

        /// <summary>
        /// 最後にクリックされた行Index
        /// </summary>
        public int PushedRow
        {
            get
            {
                // -1 when no press is pending; CellButton_MouseDown sets it and CellButton_MouseUp
                // resets it after restoring the default image.
                return this.pushedRow;
            }
        }

        /// <summary>
        /// 最後にクリックされた列Index
        /// </summary>
        public int PushedColumn
        {
            get
            {
                return this.pushedColumn;
            }
        }

        /// <summary>
        /// 最後にフォーカスのあった行Index
        /// </summary>
        public int FocusRow
        {
            get
            {
                // -1 when no cell is recorded in focus state; only CellButton_MouseMove updates
                // it.
                return this.focusRow;
            }
        }

        /// <summary>
        /// 最後にフォーカスのあった列Index
        /// </summary>
        public int FocusColumn
        {
            get
            {
                return this.focusColumn;
            }
        }

        /// <summary>
        /// ボタンを追加する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="defaultImage"></param>
        /// <param name="focusImage"></param>
        /// <param name="clickImage"></param>
        /// <param name="disabledImage"></param>
        protected void AddItem(string id, Image defaultImage, Image focusImage, Image clickImage, Image disabledImage)
        {
            CellImage cellImage = new CellImage(id, defaultImage, focusImage, clickImage, disabledImage);
            // Dictionary.Add throws ArgumentException for an id that is already present, so each
            // id can be registered once.
            this.cellImageTable.Add(id, cellImage);
        }

        /// <summary>
        /// CellImageを取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private CellImage GetCellImage(string id)
        {
            var keys = this.cellImageTable.Keys;
            // Scans the keys with ordinal string equality, which gives the same match as a direct
            // dictionary lookup.
            foreach (var key in keys)
            {
                if (key == id)
                {
                    return this.cellImageTable[key];
                }
            }
            // An id that was never added yields null.
            return null;
        }

        /// <summary>
        /// 指定cellのボタンが押せるかどうか
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool GetButtonEnabled(int row, int column)
        {
            // Out-of-range indexes, including the -1 used for "none", count as not pressable.
            if (!IsCellIndex(row, column, this.spread.ActiveSheet))
            {
                return false;
            }

            Cell cell = this.spread.ActiveSheet.Cells[row, column];
            // True only when the cell's Value is a Bitmap and its Tag does not record the Disabled
            // state.
            return (CellImage.IsImageCell(cell) && !CellImage.IsDisabled(cell));
        }

        /// <summary>
        /// 指定cellのボタンを押下禁止にする
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="id"></param>
        /// <param name="enabled"></param>
        protected void SetButtonEnabled(int row, int column, string id, bool enabled)
        {
            // An unregistered id is ignored silently and never reaches GetCellImage.
            if (GetCellImageTable().ContainsKey(id))
            {
                // Enabling always puts the button back to the Default image, whatever focus or
                // click state it showed.
                this.SetButton(row, column, id, enabled ? CellImage.ImageType.Default : CellImage.ImageType.Disabled);
            }
        }

        /// <summary>
        /// 指定cellのボタンUIを設定する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="id"></param>
        public void SetButton(int row, int column, string id)
        {
            this.SetButton(row, column, id, CellImage.ImageType.Default);
        }

        /// <summary>
        /// 指定cellのボタンUIを設定する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="id"></param>
        /// <param name="imageType"></param>
        public void SetButton(int row, int column, string id, CellImage.ImageType imageType)
        {
            // Cells outside the active sheet are skipped without error.
            if (!IsCellIndex(row, column, this.spread.ActiveSheet))
            {
                return;
            }

            Cell baseCell = this.spread.ActiveSheet.Cells[row, column];

            // tagを設定する
            int rw;
            int cl;
            Cell cell;
            // Every cell covered by the base cell's span gets its offset from the base. For a 2x3
            // merge starting at (5,1), cell (6,3) gets {1,2}, and the handlers subtract it to
            // reach (5,1).
            for (rw = 0; rw < baseCell.RowSpan; rw++)
            {
                for (cl = 0; cl < baseCell.ColumnSpan; cl++)
                {
                    cell = this.spread.ActiveSheet.Cells[row + rw, column + cl];
                    // The base cell also receives {0,0} here, but SetImage below overwrites its
                    // Tag with the id and state, so only the other cells of the span keep an
                    // int[].
                    cell.Tag = new int[] { rw, cl };
                }
            }

            // The id must already be registered, because GetCellImage gives null for any other id.
            CellImage cellImage = this.GetCellImage(id);
            // Only the base cell receives the image and the object[] Tag.
            cellImage.SetImage(baseCell, imageType);
        }

        /// <summary>
        /// マウスカーソル移動時のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CellButton_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The sender is the spread that raised the event; the handlers work on it rather than
            // on the spread field.
            FpSpread spread = (FpSpread)sender;
            int x = e.X;
            int y = e.Y;
            // Viewport indexes for the pointer can be -1; GetCellFromXY handles that case when
            // rows or columns are frozen.
            int vx = spread.GetColumnViewportIndexFromX(x);
            int vy = spread.GetRowViewportIndexFromY(y);
            CellRange mousePoint = spread.GetCellFromPixel(vx, vy, x, y);
            // ヘッダをクリックしたとき、GetCellFromPixelはUnknownを返すので自力でxyから計算する
            if (mousePoint.Row == -1 || mousePoint.Column == -1)
            {
                // Falls back to summing column widths and row heights when the library reports row
                // or column -1.
                mousePoint = this.GetCellFromXY(spread.ActiveSheet, vx, vy, x, y);
            }
            int rw = mousePoint.Row;
            int cl = mousePoint.Column;

            // 結合セルの場合は左上本体部分から設定することで結合セル全体が一括で処理される
            int[] ints;
            // Only the non-base cells of a merged button carry an int[] Tag. Subtracting it moves
            // the point to the base cell, so the whole merge acts as one button.
            if (IsCellIndex(rw, cl, spread.ActiveSheet) && spread.ActiveSheet.Cells[rw, cl].Tag is int[])
            {
                ints = spread.ActiveSheet.Cells[rw, cl].Tag as int[];
                rw -= ints[0];
                cl -= ints[1];
            }

            // フォーカスが移動した場合は旧セルのフォーカスを解除する
            if (IsCellIndex(this.focusRow, this.focusColumn, spread.ActiveSheet))
            {
                // When the pointer has left the previous focus cell, that cell is reset to Default
                // unless it is disabled or still pressed. The focus fields are cleared only when
                // that reset happens.
                if (this.focusRow != rw || this.focusColumn != cl)
                {
                    Cell oldCell = spread.ActiveSheet.Cells[focusRow, focusColumn];
                    if (CellImage.IsImageCell(oldCell) && !CellImage.IsDisabled(oldCell) && !CellImage.IsClick(oldCell))
                    {
                        // The base cell's Tag is object[] {id, state}; element 0 selects which
                        // registered image set is used to redraw.
                        object[] tag = (object[])oldCell.Tag;
                        CellImage cellImage = this.GetCellImage(tag[0].ToString());
                        cellImage.SetImage(oldCell, CellImage.ImageType.Default);
                        this.focusRow = -1;
                        this.focusColumn = -1;
                    }

                }
            }

            // The pointer is outside the sheet's cells; the old focus was already handled above.
            if (!IsCellIndex(rw, cl, spread.ActiveSheet))
            {
                return;
            }

            Cell cell = spread.ActiveSheet.Cells[rw, cl];
            // A pressed or disabled button keeps its current image. Otherwise the Focus image is
            // drawn, again on every move within the same cell.
            if (CellImage.IsImageCell(cell) && !CellImage.IsDisabled(cell) && !CellImage.IsClick(cell))
            {
                object[] tag = (object[])cell.Tag;
                CellImage cellImage = this.GetCellImage(tag[0].ToString());
                cellImage.SetImage(cell, CellImage.ImageType.Focus);
                this.focusRow = rw;
                this.focusColumn = cl;
            }
        }

        /// <summary>
        /// マウスクリック時のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CellButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same pixel-to-base-cell mapping as CellButton_MouseMove.
            FpSpread spread = (FpSpread)sender;
            int x = e.X;
            int y = e.Y;
            int vx = spread.GetColumnViewportIndexFromX(x);
            int vy = spread.GetRowViewportIndexFromY(y);
            CellRange mousePoint = spread.GetCellFromPixel(vx, vy, x, y);
            // ヘッダをクリックしたとき、GetCellFromPixelはUnknownを返すので自力でxyから計算する
            if (mousePoint.Row == -1 || mousePoint.Column == -1)
            {
                mousePoint = this.GetCellFromXY(spread.ActiveSheet, vx, vy, x, y);
            }
            int rw = mousePoint.Row;
            int cl = mousePoint.Column;

            // 結合セルの場合は左上本体部分から設定することで結合セル全体が一括で処理される
            int[] ints;
            if (IsCellIndex(rw, cl, spread.ActiveSheet) && spread.ActiveSheet.Cells[rw, cl].Tag is int[])
            {
                ints = spread.ActiveSheet.Cells[rw, cl].Tag as int[];
                rw -= ints[0];
                cl -= ints[1];
            }

            if (!IsCellIndex(rw, cl, spread.ActiveSheet))
            {
                return;
            }

            Cell cell = spread.ActiveSheet.Cells[rw, cl];
            // Unlike the hover check, a Focus or Click state does not block the press; only
            // Disabled does.
            if (CellImage.IsImageCell(cell) && !CellImage.IsDisabled(cell))
            {
                object[] tag = (object[])cell.Tag;
                CellImage cellImage = this.GetCellImage(tag[0].ToString());
                cellImage.SetImage(cell, CellImage.ImageType.Click);
                // Remembered so that CellButton_MouseUp restores this cell even if the pointer has
                // moved elsewhere.
                this.pushedRow = rw;
                this.pushedColumn = cl;
            }
        }

        /// <summary>
        /// マウスクリックを解除したときのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CellButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FpSpread spread = (FpSpread)sender;
            // Uses the recorded pressed cell, not the release position, so releasing outside the
            // button still restores it. With no pending press the indexes are -1 and this returns.
            if (!IsCellIndex(this.pushedRow, this.pushedColumn, spread.ActiveSheet))
            {
                return;
            }

            Cell cell = spread.ActiveSheet.Cells[this.pushedRow, this.pushedColumn];
            // If the cell became disabled between press and release, its image and the pressed
            // indexes are left unchanged.
            if (CellImage.IsImageCell(cell) && !CellImage.IsDisabled(cell))
            {
                object[] tag = (object[])cell.Tag;
                CellImage cellImage = this.GetCellImage(tag[0].ToString());
                // Restores Default rather than Focus; if the pointer is still over the button, the
                // next mouse move redraws Focus because the focus fields still name this cell.
                cellImage.SetImage(cell, CellImage.ImageType.Default);
                this.pushedRow = -1;
                this.pushedColumn = -1;
            }
        }

        /// <summary>
        /// スプレッドビューの座標から行列を返す
        /// </summary>
        /// <param name="vx"></param>
        /// <param name="vy"></param>
        /// <returns></returns>
        private CellRange GetCellFromXY(SheetView sheet, int vx, int vy, int ex, int ey) {
            // GetCellFromPixelで結果が変わらないように処理する
            int trueX = ex;
            // The real coordinates are kept because ex and ey may be replaced below by the total
            // frozen width or height. For example, frozen columns of 50 and 60 pixels give ex =
            // 110.
            int trueY = ey;
            int frozenRow = sheet.FrozenRowCount;
            int frozenCol = sheet.FrozenColumnCount;
            // Only when the x position lies outside every column viewport and frozen columns
            // exist; otherwise the original x goes to the library.
            if (vx == -1 && frozenCol > 0) {
                float width = 0;
                for (int i = 0; i < frozenCol; i++) {
                    width += sheet.Columns[i].Width;
                }
                // The summed width is truncated to int once, after all frozen columns are added.
                ex = (int)width;
            }
            if (vy == -1 && frozenRow > 0) {
                float height = 0;
                for (int i = 0; i < frozenRow; i++) {
                    height += sheet.Rows[i].Height;
                }
                ey = (int)height;
            }

            // とりあえず列行数を取得する
            CellRange cellRange = spread.GetCellFromPixel(0, 0, ex, ey);

            // xから列のindexを取得する
            int colIndex = cellRange.Column;
            // The column found at the substituted point is replaced by one computed from the real
            // x.
            if (vx == -1 && frozenCol > 0) {
                colIndex = this.GetColumnIndexFromX(sheet, trueX);
            }

            // yから行のindexを取得する
            int rowIndex = cellRange.Row;
            if (vy == -1 && frozenRow > 0) {
                rowIndex = this.GetRowIndexFromY(sheet, trueY);
            }

            // A single-cell range; either index may still be -1 over a header or past the last
            // column or row.
            return new CellRange(rowIndex, colIndex, 1, 1);
        }

        /// <summary>
        /// Y座標から何行目なのかを判断する。ヘッダの場合は-1を返す
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        private int GetRowIndexFromY(SheetView sheet, int y) {
            // Accumulates heights from the top of the control, first the visible column-header
            // rows, then sheet rows from row 0. With a 20-pixel header and 18-pixel rows, the
            // running totals are 20, 38, 56, so y = 45 falls in row 1.
            int pixel = 0;
            if (sheet.ColumnHeaderVisible) {
                for (int i = 0; i < sheet.ColumnHeader.RowCount; i++) {
                    // Each height is truncated to int before it is added.
                    pixel += (int)sheet.ColumnHeader.Rows[i].Height;
                    if (y < pixel) {
                        return -1;
                    }
                }
            }

            for (int i = 0; i < sheet.RowCount; i++) {
                pixel += (int)sheet.Rows[i].Height;
                if (y < pixel) {
                    return i;
                }
            }

            // y lies below the last row.
            return -1;
        }

        /// <summary>
        /// X座標から何列目なのかを判断する。ヘッダの場合は-1を返す
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private int GetColumnIndexFromX(SheetView sheet, int x) {
            // Same accumulation as GetRowIndexFromY, across the row-header columns and then sheet
            // columns from column 0.
            int pixel = 0;
            if (sheet.RowHeaderVisible) {
                for (int i = 0; i < sheet.RowHeader.ColumnCount; i++) {
                    pixel += (int)sheet.RowHeader.Columns[i].Width;
                    if (x < pixel) {
                        return -1;
                    }
                }
            }

            for (int i = 0; i < sheet.ColumnCount; i++) {
                pixel += (int)sheet.Columns[i].Width;
                if (x < pixel) {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// 引数はセルのindexかどうか
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="sheet"></param>
        /// <returns></returns>
        private bool IsCellIndex(int row, int column, SheetView sheet)
        {
            // Bounds check against the sheet's row and column counts; the -1 "none" markers fail
            // it.
            return row >= 0 && column >= 0 && row < sheet.RowCount && column < sheet.ColumnCount;
        }

        /// <summary>
        /// スプレッドセルボタンパーツに使うイメージ
        /// </summary>
        public class CellImage
        {
            /// <summary>
            /// ボタンイメージタイプ
            /// </summary>
            public enum ImageType
            {
                /// <summary>
                /// The state stored as element 1 of a base cell's Tag, which selects the image to
                /// draw.
                /// </summary>
                Default, Focus, Click, Disabled
            }

            /// <summary>
            /// ボタンID
            /// </summary>
            private string id = "";

            /// <summary>
            /// デフォルト時のイメージ
            /// </summary>
            private Image defaultImage;

            /// <summary>
            /// フォーカス時のイメージ
            /// </summary>
            private Image focusImage;

            /// <summary>
            /// クリック中のイメージ
            /// </summary>
            private Image clickImage;

            /// <summary>
            /// 押下禁止時のイメージ
            /// </summary>
            private Image disabledImage;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id"></param>
            /// <param name="defaultImage"></param>
            /// <param name="focusImage"></param>
            /// <param name="clickImage"></param>
            /// <param name="disabledImage"></param>
            public CellImage(string id, Image defaultImage, Image focusImage, Image clickImage, Image disabledImage)
            {
                this.id = id;
                this.defaultImage = defaultImage;
                this.focusImage = focusImage;
                this.clickImage = clickImage;
                this.disabledImage = disabledImage;
            }

            /// <summary>
            /// ボタンパーツのイメージを設定されたセルかどうかを判断する
            /// </summary>
            /// <param name="cell"></param>
            /// <returns></returns>
            public static bool IsImageCell(Cell cell)
            {
                // Button cells are recognised by a Bitmap Value alone; the Tag is not checked
                // here.
                return cell != null && cell.Value != null && cell.Value is System.Drawing.Bitmap;
            }

            /// <summary>
            /// デフォルト状態かどうか
            /// </summary>
            /// <param name="cell"></param>
            /// <returns></returns>
            public static bool IsDefault(Cell cell)
            {
                // All four state checks read element 1 of an object[] Tag, so cells with no Tag or
                // with an int[] offset Tag return false.
                return cell.Tag != null && cell.Tag is object[] && ((object[])cell.Tag)[1].Equals(ImageType.Default);
            }

            /// <summary>
            /// フォーカス状態かどうか
            /// </summary>
            /// <param name="cell"></param>
            /// <returns></returns>
            public static bool IsFocus(Cell cell)
            {
                return cell.Tag != null && cell.Tag is object[] && ((object[])cell.Tag)[1].Equals(ImageType.Focus);
            }

            /// <summary>
            /// クリック中状態かどうか
            /// </summary>
            /// <param name="cell"></param>
            /// <returns></returns>
            public static bool IsClick(Cell cell)
            {
                return cell.Tag != null && cell.Tag is object[] && ((object[])cell.Tag)[1].Equals(ImageType.Click);
            }

            /// <summary>
            /// 押下禁止状態かどうか
            /// </summary>
            /// <param name="cell"></param>
            /// <returns></returns>
            public static bool IsDisabled(Cell cell)
            {
                return cell.Tag != null && cell.Tag is object[] && ((object[])cell.Tag)[1].Equals(ImageType.Disabled);
            }

            /// <summary>
            /// セルのイメージを設定する
            /// </summary>
            /// <param name="cell"></param>
            /// <param name="imageType"></param>
            public void SetImage(Cell cell, ImageType imageType)
            {
                // Value and Tag are replaced together, so the drawn image and the recorded state
                // stay in step.
                cell.Value = GetCellImage(imageType);
                cell.Tag = GetTag(imageType);
            }

            /// <summary>
            /// ボタンのイメージBitmapを返す
            /// </summary>
            /// <param name="imageType"></param>
            /// <returns></returns>
            private Image GetCellImage(ImageType imageType)
            {
                switch (imageType)
                {
                    case ImageType.Default:
                        return this.defaultImage;
                    case ImageType.Focus:
                        return this.focusImage;
                    case ImageType.Click:
                        return this.clickImage;
                    case ImageType.Disabled:
                        return this.disabledImage;
                }
                // Reached only for a value outside the four defined states.
                return null;
            }

            /// <summary>
            /// セルのTagを返す
            /// </summary>
            /// <param name="imageType"></param>
            /// <returns></returns>
            private object[] GetTag(ImageType imageType)
            {
                // A new array on each call; element 0 is the id the handlers look up and element 1
                // is the state the Is checks compare.
                return new object[] { this.id, imageType };
            }
        }
    }
}
