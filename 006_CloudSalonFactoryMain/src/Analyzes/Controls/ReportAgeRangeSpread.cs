/*
 * Shows counts per age band split by gender in a FarPoint Spread grid. Designate sets up the five
 * columns (age, male, female, unknown, total) and should run before SetList. SetList then fills
 * one row per age band and writes each column's total in an extra last row. Row colours come from
 * GetRowBackColor, and the sheet fields come from ReportSpreadBase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    public class ReportAgeRangeSpread : ReportSpreadBase
    {
        /// <summary>
        /// Builds an empty sheet with the age label column and four right-aligned count columns.
        /// SetList writes into these columns by index, so changing the column order here means
        /// changing SetList too.
        /// </summary>
        public void Designate()
        {
            this.spread.SuspendLayout();

            this.spread.BorderStyle = BorderStyle.FixedSingle;

            spread_Sheet.ReferenceStyle = ReferenceStyle.A1;

            this.spread.SetActiveViewport(0, 1, 1);

            spread_Sheet.SelectionStyle = SelectionStyles.None;
            spread_Sheet.RowCount = 0;
            spread_Sheet.ColumnCount = 5;

            spread_Sheet.ColumnHeader.Columns.Get(0).Label = "年齢";
            spread_Sheet.ColumnHeader.Columns.Get(0).Width = 65f;
            spread_Sheet.ColumnHeader.Columns.Get(0).Locked = true;

            spread_Sheet.ColumnHeader.Columns.Get(1).Label = "男";
            spread_Sheet.ColumnHeader.Columns.Get(1).Width = 40f;
            spread_Sheet.ColumnHeader.Columns.Get(1).Locked = true;
            spread_Sheet.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Right;

            spread_Sheet.ColumnHeader.Columns.Get(2).Label = "女";
            spread_Sheet.ColumnHeader.Columns.Get(2).Width = 40f;
            spread_Sheet.ColumnHeader.Columns.Get(2).Locked = true;
            spread_Sheet.Columns.Get(2).HorizontalAlignment = CellHorizontalAlignment.Right;

            spread_Sheet.ColumnHeader.Columns.Get(3).Label = "不明";
            spread_Sheet.ColumnHeader.Columns.Get(3).Width = 40f;
            spread_Sheet.ColumnHeader.Columns.Get(3).Locked = true;
            spread_Sheet.Columns.Get(3).HorizontalAlignment = CellHorizontalAlignment.Right;

            spread_Sheet.ColumnHeader.Columns.Get(4).Label = "計";
            spread_Sheet.ColumnHeader.Columns.Get(4).Width = 40f;
            spread_Sheet.ColumnHeader.Columns.Get(4).Locked = true;
            spread_Sheet.Columns.Get(4).HorizontalAlignment = CellHorizontalAlignment.Right;

            this.spread.ResumeLayout(true);
        }

        /// <summary>
        /// Rebuilds the sheet from scratch on each call. A null dictionary leaves zero rows and no
        /// total row, while an empty one yields only a total row of zeros. Rows follow the
        /// dictionary's enumeration order.
        /// </summary>
        public void SetList(IDictionary<AnalyzeRange, IDictionary<String, int>> dictionary)
        {
            spread_Sheet.RowCount = 0;
            if (dictionary == null) { return; }

            Int32 rowIndex = 0;
            decimal totalMale = 0;
            decimal totalFemale = 0;
            decimal totalUnknown = 0;
            foreach (var key in dictionary.Keys)
            {
                var genderInfo = dictionary[key];

                spread_Sheet.RowCount += 1;
                rowIndex = spread_Sheet.RowCount - 1;

                spread_Sheet.Rows[rowIndex].BackColor = GetRowBackColor(rowIndex);

                var columnIndex = 0;
                // When the range kind's IsUnder() is true and StartValue is negative, the band is
                // labelled as unknown age instead of with its range text.
                if (key.NRangeKind.IsUnder() && key.StartValue < 0)
                {
                    spread_Sheet.Cells[rowIndex, columnIndex].Value = "不明";
                }
                else
                {
                    spread_Sheet.Cells[rowIndex, columnIndex].Value = key.ToString();
                }

                columnIndex++;
                var nRowTotal = 0;
                // Gender codes "1", "2" and "0" fill columns 1, 2 and 3 in that order. The switch
                // below sums by column position, so reordering this array changes which total each
                // code feeds.
                String[] genders = { "1", "2", "0" };
                for (int column = 0; column < genders.Length; columnIndex++, column++)
                {
                    String gender = genders[column];
                    // A band missing any of the three gender keys counts as zero for that gender,
                    // so later bands and the total row are still written.
                    int nCount = genderInfo.ContainsKey(gender) ? genderInfo[gender] : 0;
                    spread_Sheet.Cells[rowIndex, columnIndex].Value = nCount;
                    nRowTotal += nCount;

                    // Example: a band with {"1": 3, "2": 5} writes 3, 5 and 0, adds 3 to the male
                    // total and 5 to the female total, and puts 8 in the row total column.
                    switch (columnIndex)
                    {
                        case 1: // 男
                            totalMale += (decimal)nCount;
                            break;
                        case 2: // 女
                            totalFemale += (decimal)nCount;
                            break;
                        case 3: // 不明
                            totalUnknown += (decimal)nCount;
                            break;
                    }
                }

                spread_Sheet.Cells[rowIndex, columnIndex].Value = nRowTotal;
            }

            spread_Sheet.RowCount += 1;
            rowIndex = spread_Sheet.RowCount - 1;

            // With at least one data row, every cell of the last data row gets a double red line
            // on its bottom edge, separating it from the total row. With no data rows, rowIndex is
            // 0 and this step is skipped.
            if (rowIndex > 0)
            {
                for (int i = 0; i < spread_Sheet.ColumnCount; i++)
                {
                    spread_Sheet.Cells[rowIndex - 1, i].Border = new ComplexBorder
                        (
                            null,
                            null,
                            null,
                            new ComplexBorderSide(ComplexBorderSideStyle.DoubleLine, Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_RED)
                        );
                }
            }

            spread_Sheet.Cells[rowIndex, 0].Value = "合計";
            spread_Sheet.Cells[rowIndex, 0].BackColor = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.BACK_COLOR_RED;

            spread_Sheet.Cells[rowIndex, 1].Value = totalMale; // 男
            spread_Sheet.Cells[rowIndex, 2].Value = totalFemale; // 女
            spread_Sheet.Cells[rowIndex, 3].Value = totalUnknown; // 不明
            // The grand total is the sum of the three gender totals, which matches the sum of all
            // row totals.
            spread_Sheet.Cells[rowIndex, 4].Value = totalMale + totalFemale + totalUnknown; // 計
        }
    }
}
