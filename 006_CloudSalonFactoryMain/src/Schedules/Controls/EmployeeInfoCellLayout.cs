/*
 * Defines the cell layout for staff information on the schedule screen: a single layout entry
 * under key 0, with 16-pixel rows and row padding turned off.
 */
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Schedules.Controls {
	/// <summary>
	/// スケジュール画面スタッフ情報のセルレイアウトクラスです。
	/// </summary>
	public class EmployeeInfoCellLayout : Common.CellLayoutBase {
		#region InitializeLayoutListメソッド
		/// <summary>
		/// レイアウト情報リストを初期化する。
		/// </summary>
		protected override void InitializeLayoutList() {
			this.layoutList = new HashtableList();

			int count = 0;
			this.layoutList.Add(count++, new Layout(100, true));
			this.rowHeight = 16;
			this.rowPad = false;
		}
		#endregion
	}
}
