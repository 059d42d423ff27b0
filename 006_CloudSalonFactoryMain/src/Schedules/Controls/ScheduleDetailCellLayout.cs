/*
 * Sets two columns for schedule detail rows, widths 100 (true) and 90 (false), with row height 20.
 */
using System;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Schedules.Controls
{
    /// <summary>   スケジュール明細撮影関連のコントロールの構造情報 </summary>
    public class ScheduleDetailCellLayout : SalonFactory.Main.Common.CellLayoutBase
    {
        /// <summary>   リストの初期化    </summary>
        protected override void InitializeLayoutList()
        {
            layoutList = new HashtableList();
            Int32 index = 0;
            //時間
            layoutList.Add(index++, new Layout(100f, true));
            //詳細
            layoutList.Add(index++, new Layout(90f, false));

            // arrangeHeight is not assigned here, so it keeps whatever value the base class gives
            // it.
            rowHeight = 20;
            rowPad = false;
        }
    }
}
