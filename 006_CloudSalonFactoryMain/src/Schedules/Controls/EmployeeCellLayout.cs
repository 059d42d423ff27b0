/*
 * Fixes the employee schedule layout as two columns keyed 0 and 1, 150 and 20 wide, with rows 20
 * high and no row padding.
 */
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Schedules.Controls {
	/// <summary>
	/// スケジュールの従業員列の幅行の高さの情報を持つクラス
	/// </summary>
	public class EmployeeCellLayout : CellLayoutBase {
		// レイアウト情報を初期化
		protected override void InitializeLayoutList() {
			// レイアウトは固定
			layoutList = new HashtableList();
			int i = 0;
			layoutList.Add(i++, new Layout(150f, true));
			layoutList.Add(i++, new Layout(20f, false));
			rowHeight = 20;
			rowPad = false;
		}
	}
}
