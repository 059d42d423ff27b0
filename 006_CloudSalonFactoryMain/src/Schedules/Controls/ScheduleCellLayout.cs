/*
 * Sets the column layout for schedule rows: three leading columns of 10, 20 and 102, then seven
 * repeated groups of four columns (10, 70, 10, 10), with only each group's 70 column passed true.
 */
using System;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Schedules.Controls
{
    /// <summary>   スケジュール関連のコントロールの構造情報 </summary>
    public class ScheduleCellLayout : SalonFactory.Main.Common.CellLayoutBase
    {
        /// <summary>   リストの初期化    </summary>
        protected override void InitializeLayoutList()
        {
            layoutList = new HashtableList();
            Int32 index = 0;
            layoutList.Add(index++, new Layout(10f, false));
            layoutList.Add(index++, new Layout(20f, false));
            layoutList.Add(index++, new Layout(102f, false));
            // Seven groups of four give 28 entries, indices 3 to 30. The third group's 70 column
            // is at index 3+2*4+1 = 12.
            for (int i = 0; i < 7; i++)
            {
                layoutList.Add(index++, new Layout(10, false));
                layoutList.Add(index++, new Layout(70f, true));
                layoutList.Add(index++, new Layout(10f, false));
                layoutList.Add(index++, new Layout(10f, false));
            }

            // Row height is 16, and arrangeHeight is set to 4.
            rowHeight = 16;
            arrangeHeight = 4;
            rowPad = false;
        }
    }
}
