/*
 * Sizes the columns of an FpSpread's active sheet to the control's width, and can pad rows to fill
 * its height. The constructor hooks the spread's Layout event and picks a border-size correction.
 * Each Layout event, or each OnLayout call, runs spread_Layout. That method measures the usable
 * height and width, sets the scrollbar policies and row count, sets column widths through
 * SetMinWidth or SetEachWidth, and then raises AfterLayout. DataRowCount is the count of real data
 * rows. With RowPad off it is recounted from visible rows on every layout; with RowPad on, the
 * caller must set it.
 */
using System;
using FarPoint.Win.Spread;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Common
{
    /// <summary>
    /// スプレッドのセルレイアウトを操作するクラスを提供します。
    /// </summary>
    public class SpreadCellLayout
    {
        FpSpread spread;
        CellLayoutBase cellLayout;
        float revise;
        int dataRowCount;

        /// <summary>
        /// laoutイベントの発行後をします。
        /// </summary>
        public event LayoutEventHandler AfterLayout;
        
        /// <summary>
        /// SpreadCellLayoutクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="spread">対象スプレッド</param>
        /// <param name="cellLayout">レイアウトパターン</param>
        public SpreadCellLayout(FpSpread spread, CellLayoutBase cellLayout)
        {
            this.spread = spread;
            this.cellLayout = cellLayout; 
            
            if (spread != null)
            {
                spread.Layout += new LayoutEventHandler(spread_Layout);
                //スプレッドのサイズ補正
                if (spread.BorderStyle == BorderStyle.Fixed3D)
                {
                    // The border takes space out of the spread's size: 4 for a 3D border, 2 for a
                    // single border and none otherwise. This value is subtracted from both height
                    // and width.
                    revise = 4.0f;
                }
                else if (spread.BorderStyle == BorderStyle.FixedSingle)
                {
                    revise = 2.0f;
                }
                else
                {
                    revise = 0.0f;
                }
            }
            
        }

        /// <summary>
        /// セルの行数を取得または設定します
        /// </summary>
        public int DataRowCount
        {
            get { return dataRowCount; }
            set { dataRowCount = value; }
        }

        /// <summary>
        /// OnLayoutメソッドを実行して、スプレットの表示状態を更新します
        /// </summary>
        public void OnLayout()
        {
            // The event args are null here, so AfterLayout handlers get a null e when layout is
            // forced through this method.
            spread_Layout(this.spread, null);
        }

        /// <summary>
        /// AfterLayoutイベントを通知します。
        /// </summary>
        /// <param name="e">イベント提供データ</param>
        private void OnAfterLayout(LayoutEventArgs e)
        {
            if (AfterLayout != null)
            {
                AfterLayout(this, e);
            }
        }
        
        /// <summary>
        /// 指定したシートの表示行数を取得します。
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        private int GetVisibleRowCount(SheetView sheet)
        {
            int result = 0;
            // Hidden rows are skipped, so the count covers only the rows a user can see.
            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (sheet.Rows[i].Visible)
                {
                    result++;
                }
            }
            return result;
        }

        private void spread_Layout(object sender, LayoutEventArgs e)
        {
            // A spread passed as null to the constructor, or a spread with no active sheet, makes
            // layout a no-op and AfterLayout is not raised.
            if (spread == null || spread.ActiveSheet == null)
            {
                return;
            }

            SheetView sheet = spread.ActiveSheet;

            //行パディング機能が無効な場合はデータ行数を再取得する。
            if (!cellLayout.RowPad)
            {
                // When padding is on, the sheet's RowCount includes filler rows and cannot give
                // the data count, so the value set through DataRowCount is used as it stands.
                this.dataRowCount = this.GetVisibleRowCount(sheet);

            }

            //列ヘッダに表示されているかどうか
            float columnHeaderHeight = sheet.ColumnHeader.Visible ? sheet.ColumnHeader.Rows[0].Height : 0;
            //行ヘッダに表示されているかどうか
            float rawHader = sheet.RowHeader.Visible ? sheet.RowHeader.Columns[0].Width : 0;

            //スプレッドをサイズを考慮して各スクロールバーを散居警部に設定する
            float borderHeight = spread.Height - columnHeaderHeight - revise;

            float verticalScrollbarWidth = 0;

            // For example, a height of 300 with RowHeight 20, ArrangeHeight 30 and 14 data rows
            // needs 310, so a vertical scrollbar is expected. Padding is then trimmed back to the
            // data rows, and 17 is reserved for the scrollbar's width.
            if (borderHeight < cellLayout.RowHeight * dataRowCount + cellLayout.ArrangeHeight)
            {
                if (cellLayout.RowPad)
                {
                    spread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                    sheet.RowCount = this.dataRowCount;
                }

                verticalScrollbarWidth = 17.0f;
            }

            float borderWidth = spread.Width - rawHader - verticalScrollbarWidth - revise;

            if (borderWidth < cellLayout.MinimumWidth)
            {
                if (cellLayout.RowPad && verticalScrollbarWidth == 0)
                {
                    spread.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                    // Padding fills the height with one row fewer than fits. With borderHeight
                    // 300, ArrangeHeight 30 and RowHeight 20, (int)13.5 gives 13, minus 1 gives
                    // 12. Math.Max keeps data rows from being cut, so 5 data rows give 12 rows.
                    sheet.RowCount = Math.Max(dataRowCount, (int)((borderHeight - cellLayout.ArrangeHeight) / cellLayout.RowHeight )- 1);
                }
                spread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                // When the width is too small, every column falls back to its minimum width and a
                // horizontal scrollbar is allowed.
                SetMinWidth();
            }
            else
            {
                if (cellLayout.RowPad && verticalScrollbarWidth == 0)
                {
                    spread.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                    // This is the same padding without subtracting the extra row, so the example
                    // above yields 13 rows.
                    sheet.RowCount = Math.Max(dataRowCount, (int)((borderHeight - cellLayout.ArrangeHeight) / cellLayout.RowHeight));
                }
                spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                SetEachWidth(borderWidth);
            }

            // AfterLayout is raised on both width branches, after rows and column widths are
            // final.
            OnAfterLayout(e);
        }

        /// <summary>
        /// すべてのセルを最少幅に設定します
        /// </summary>
        private void SetMinWidth()
        {
            SheetView sheet = spread.ActiveSheet;

            var layouts = cellLayout.GetLayoutList();

            // Only columns present both in the layout list and in the sheet are sized, so a count
            // mismatch does not index past either one.
            int cCount = Math.Min(layouts.Count, sheet.ColumnCount);
            for (int i = 0; i < cCount; i++)
            {
                sheet.ColumnHeader.Columns[i].Width = ((CellLayoutBase.Layout)layouts.GetValue(i)).MinWidth;
            }
        }

        /// <summary>
        /// セルの幅を再計算します。
        /// 幅固定セルは最小幅に
        /// 可変幅セルは変動幅に応じで変化する。
        /// </summary>
        /// <param name="cellsWidth"></param>
        private void SetEachWidth(float cellsWidth)
        {
            SheetView sheet = spread.ActiveSheet;

            var layouts = cellLayout.GetLayoutList();

            // The part of MinimumWidth outside VariableWidth is set aside for fixed columns, and
            // the rest goes to variable columns. With cellsWidth 600, MinimumWidth 400 and
            // VariableWidth 250, the variable columns share 450. A variable column with MinWidth
            // 100 then gets 450 * 100 / 250 = 180.
            float variableCellsWidth = cellsWidth - (cellLayout.MinimumWidth - cellLayout.VariableWidth);
            int cCount = Math.Min(layouts.Count, sheet.ColumnCount);
            for (int i = 0; i < cCount; i++)
            {
                CellLayoutBase.Layout l = layouts.GetValue(i) as CellLayoutBase.Layout;
                
                if (l.Variable)
                {
                    sheet.ColumnHeader.Columns[i].Width = variableCellsWidth * l.MinWidth / cellLayout.VariableWidth;
                }
                else
                {
                    sheet.ColumnHeader.Columns[i].Width = l.MinWidth;
                }
            }
        }

    }
}
