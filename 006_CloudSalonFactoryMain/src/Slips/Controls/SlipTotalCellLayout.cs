/*
 * Defines three layouts for slip total rows. Each one fills layoutList with Layout entries keyed
 * from 0 upward, sets rowHeight to 20.0f and turns rowPad off. They differ only in their entries.
 * The first has seven entries, the second adds a second tax-free entry to make eight, and the
 * third has seven that start with a nomination-fee entry whose first value is 0.
 */
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
    public class SlipTotalCellLayout : CellLayoutBase
    {
        protected override void InitializeLayoutList()
        {
            this.layoutList = new HashtableList();
            // Keys come from i++, so they run 0 to 6 with no gaps, while the trailing labels count
            // from 01 and sit one above each key.
            int i = 0;

            layoutList.Add(i++, new Layout(60f, true));/// 01 施術
            layoutList.Add(i++, new Layout(60f, true));/// 02 物販
            layoutList.Add(i++, new Layout(60f, true));/// 03 消耗品
            layoutList.Add(i++, new Layout(60f, true));/// 04 小計
            layoutList.Add(i++, new Layout(60f, true));/// 05 ポイント
            layoutList.Add(i++, new Layout(60f, true));/// 06 発生ポイント
            // The tax-free entry is the only one here with a first value of 70 and a false flag.
            layoutList.Add(i++, new Layout(70f, false));/// 07 非課税

            // rowHeight and rowPad are set after the list in each layout, with the same values in
            // all three.
            rowHeight = 20.0f;	/// 行の高さ
            rowPad = false;		/// 行の左右に空間を置くかどうか
        }
    }
    public class SlipTotalCellLayout2 : CellLayoutBase
    {
        protected override void InitializeLayoutList()
        {
            this.layoutList = new HashtableList();
            int i = 0;

            layoutList.Add(i++, new Layout(60f, true));/// 01 施術
            layoutList.Add(i++, new Layout(60f, true));/// 02 物販
            layoutList.Add(i++, new Layout(60f, true));/// 03 消耗品
            layoutList.Add(i++, new Layout(60f, true));/// 04 小計
            layoutList.Add(i++, new Layout(60f, true));/// 05 ポイント
            layoutList.Add(i++, new Layout(60f, true));/// 06 発生ポイント
            layoutList.Add(i++, new Layout(70f, false));/// 07 非課税
            // The extra tax-free entry makes key 7 the last, eight entries in all.
            layoutList.Add(i++, new Layout(70f, false));/// 08 非課税2

            rowHeight = 20.0f;	/// 行の高さ
            rowPad = false;		/// 行の左右に空間を置くかどうか
        }
    }
    public class SlipTotalCellLayout3 : CellLayoutBase
    {
        protected override void InitializeLayoutList()
        {
            this.layoutList = new HashtableList();
            int i = 0;

            // Placing the nomination fee at key 0 moves treatment to key 1, so the keys in this
            // layout do not line up with those in the other two.
            layoutList.Add(i++, new Layout(0f, false));/// 00 指名料
            layoutList.Add(i++, new Layout(80f, true));/// 01 施術
            layoutList.Add(i++, new Layout(100f, true));/// 02 物販
            layoutList.Add(i++, new Layout(60f, true));/// 03 消耗品
            layoutList.Add(i++, new Layout(60f, true));/// 04 小計
            layoutList.Add(i++, new Layout(60f, true));/// 05 ポイント
            // The label reads 07, but the key is 6, because this layout has no 06 entry.
            layoutList.Add(i++, new Layout(70f, false));/// 07 非課税

            rowHeight = 20.0f;	/// 行の高さ
            rowPad = false;		/// 行の左右に空間を置くかどうか
        }
    }
}
