/*
 * Shows a two-column grid of a label and a head count for each analysis range, followed by a
 * totals row. Designate lays out the columns, and SetList then rebuilds every row from a
 * dictionary, using the base class's alternating row colours.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Common.Types;
using FarPoint.Win.Spread.Model;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    public class ReportTimeZoneSpread : ReportSpreadBase
    {
        public void Designate()
        {
            spread.SuspendLayout();
            spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // シートの設定
            spread_Sheet.ReferenceStyle = ReferenceStyle.Default;

            // 最初だけ、どうしても再描画してしまうのでViewportを2に設定しておく
            spread.SetActiveViewport(0, 1, 1);
            spread_Sheet.SelectionStyle = SelectionStyles.None;

            // グリッド情報を一度リセット
            spread_Sheet.RowCount = 0;
            // Column 0 holds the range label and column 1 the count, and SetList writes to exactly
            // these two indexes.
            spread_Sheet.ColumnCount = 2;

            spread_Sheet.ColumnHeader.Columns.Get(0).Label = " ";
            spread_Sheet.ColumnHeader.Columns.Get(0).Width = 100;
            spread_Sheet.ColumnHeader.Columns.Get(0).Locked = true;
            spread_Sheet.ColumnHeader.Columns.Get(1).Label = "人数";
            spread_Sheet.ColumnHeader.Columns.Get(1).Width = 50;
            spread_Sheet.ColumnHeader.Columns.Get(1).Locked = true;

            // セルの揃え方を調整
            spread_Sheet.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Right;

            spread.ResumeLayout(true);
        }
        
        /// <summary>
        /// 表示リストをセットする
        /// </summary>
        /// <param name="dictionary"></param>
        public void SetList(IDictionary<AnalyzeRange, int> dictionary)
        {
            // Clearing the rows first means a null dictionary leaves an empty grid with no totals
            // row.
            spread_Sheet.RowCount = 0;
            if (dictionary == null)
            {
                return;
            }

            // 行番号
            int rowIndex = 0;
            // Running sum of column 1, written into the totals row at the end.
            decimal allTotalCustomerCount = 0;

            // Rows follow the dictionary's key order, and the base GetRowBackColor makes even rows
            // gray and odd rows white, so the first row is gray.
            foreach (var key in dictionary.Keys)
            {
                spread_Sheet.RowCount += 1;
                // 各行の行数
                rowIndex = spread_Sheet.RowCount - 1;

                // 行の色を交互に設定
                spread_Sheet.Rows[rowIndex].BackColor = GetRowBackColor(rowIndex);
                // 列数に対応する行
                int columnIndex = 0;

                // ラベル
                spread_Sheet.Cells[rowIndex, columnIndex].Value = key.ToString();
                columnIndex++;

                // 人数
                int totalCustomerCount = dictionary[key];
                spread_Sheet.Cells[rowIndex, columnIndex].Value = totalCustomerCount;
                allTotalCustomerCount += totalCustomerCount;
            }
            // The totals row is always appended for a non-null dictionary. With three entries, the
            // data fills rows 0 to 2 and the total lands in row 3. With no entries, a total of 0
            // sits alone in row 0.
            spread_Sheet.RowCount += 1;
            rowIndex = spread_Sheet.RowCount - 1;
            {
                // 列数
                if (rowIndex > 0)
                {
                    // Draws a medium red line under the last data row to separate it from the
                    // total, and is skipped when there are no data rows.
                    for (int i = 0; i < spread_Sheet.ColumnCount; i++)
                    {
                        spread_Sheet.Cells[rowIndex - 1, i].Border =
                            new ComplexBorder(null, null, null, new ComplexBorderSide(ComplexBorderSideStyle.Medium, SalonFactoryCommon.FORE_COLOR_RED));
                    }
                }

                spread_Sheet.Cells[rowIndex, 0].Value = "合計";
                spread_Sheet.Cells[rowIndex, 0].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
                spread_Sheet.Cells[rowIndex, 1].Value = allTotalCustomerCount;
            }
        }
    }
}
