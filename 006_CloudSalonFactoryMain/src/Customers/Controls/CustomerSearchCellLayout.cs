/*
 * Describes the three-column layout for the saved customer-search list; the widths 180, 210 and 80
 * match the column widths DesignCustomerSearchSpread sets on that spread.
 */
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 顧客検索条件入力フォーム表示セルレイアウト
    /// </summary>
    public class CustomerSearchCellLayout : CellLayoutBase
    {
        // セルレイアウトの初期化
        protected override void InitializeLayoutList()
        {
            this.layoutList = new HashtableList();

            int i = 0;
            // The keys run 0, 1, 2 in column order, because i++ yields the old value before
            // incrementing.
            this.layoutList.Add(i++, new Layout(180, true));
            this.layoutList.Add(i++, new Layout(210, true));
            this.layoutList.Add(i++, new Layout(80, false));

            // 行の高さ
            this.rowHeight = 20;

            // 両端の矩形を描画するか
            rowPad = false;
        }
    }
}
