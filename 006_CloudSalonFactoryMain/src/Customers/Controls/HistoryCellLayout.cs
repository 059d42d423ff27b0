/*
 * Describes the sixteen-column layout for the transaction-history spread: 20-pixel rows and rowPad
 * set to true, where the customer-search layout sets it false.
 */
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 取引履歴入力フォーム表示セルレイアウト
    /// </summary>
    public class HistoryCellLayout : CellLayoutBase
    {
        // セルレイアウトの初期化
        protected override void InitializeLayoutList()
        {
            this.layoutList = new HashtableList();

            int i = 0;
            // The sixteen entries take keys 0 to 15 from i++ in column order, and each one passes
            // false. Their widths add up to 1055, so a spread using this layout needs that many
            // pixels to show every column, not counting any row header or padding.
            this.layoutList.Add(i++, new Layout(70, false));
            this.layoutList.Add(i++, new Layout(100, false));
            this.layoutList.Add(i++, new Layout(90, false));
            this.layoutList.Add(i++, new Layout(90, false));
            this.layoutList.Add(i++, new Layout(45, false));
            this.layoutList.Add(i++, new Layout(45, false));
            this.layoutList.Add(i++, new Layout(45, false));
            this.layoutList.Add(i++, new Layout(80, false));
            this.layoutList.Add(i++, new Layout(85, false));
            this.layoutList.Add(i++, new Layout(90, false));
            this.layoutList.Add(i++, new Layout(45, false));
            this.layoutList.Add(i++, new Layout(45, false));
            this.layoutList.Add(i++, new Layout(45, false));
            this.layoutList.Add(i++, new Layout(45, false));
            this.layoutList.Add(i++, new Layout(90, false));
            this.layoutList.Add(i++, new Layout(45, false));
            

            // 行の高さ
            this.rowHeight = 20;

            // 両端の矩形を描画するか
            rowPad = true;
        }
    }
}
