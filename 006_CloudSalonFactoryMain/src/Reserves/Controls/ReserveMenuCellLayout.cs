/*
 * Defines six column layouts for reserve menu cells, keyed 0 to 5 in order, with rows 20 high and
 * no padding.
 */
namespace Cloud.SalonFactory.Main.Reserves.Controls
{
    using Cloud.SalonFactory.Main.Common;
    using Cloud.SalonFactory.Common.Types;



    /// <summary>
    /// 予約メニューのセル配置を表すイメージです。
    /// </summary>
    public class ReserveMenuCellLayout : CellLayoutBase
    {
        /// <summary>
        /// レイアウトリストを初期化します。
        /// </summary>
        /// <remarks>
        /// <paramref name="layoutList"/>に初期化したレイアウトを追加し、
        /// <paramref name="rowHeight"/>及び<paramref name="rowPad"/>に行の高さを指定して下さい。
        /// </remarks>
        protected override void InitializeLayoutList()
        {
            // Replaces any earlier list, and unlike the mail template layout it does not call the
            // base InitializeLayoutList.
            layoutList = new HashtableList();

            int index = 0;
            layoutList.Add(index++, new Layout(40, false));

            // The widths 40, 120, 60, 120, 80 and 40 total 460. Only the two 120-wide columns pass
            // true as the second Layout argument.
            layoutList.Add(index++, new Layout(120, true));

            layoutList.Add(index++, new Layout(60, false));

            layoutList.Add(index++, new Layout(120, true));

            layoutList.Add(index++, new Layout(80, false));

            layoutList.Add(index++, new Layout(40, false));

            // 行全体の高さを設定
            rowHeight = 20f;

            // パディングなし
            rowPad = false;
        }
    }

}
