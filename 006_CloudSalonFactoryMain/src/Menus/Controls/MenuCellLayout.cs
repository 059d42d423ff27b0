/*
 * Fixes the column widths and row settings for menu grid cells. The ten layouts are keyed 0 to 9
 * in display order, and the row is 20 pixels high with no padding.
 */
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Menus.Controls
{
	/// <summary>
	/// MenuCellLayout の概要の説明です。
	/// </summary>
	public class MenuCellLayout : CellLayoutBase
	{
		/// <summary>
		/// Layoutリスト初期化
		/// </summary>
		protected override void InitializeLayoutList()
		{
			this.layoutList = new Cloud.SalonFactory.Common.Types.HashtableList();
			// Post-increment gives the first layout key 0 and the last key 9. Inserting a line
			// shifts the keys of every column after it.
			int index = 0;
			this.layoutList.Add(index++, new Layout(60f, false));
			this.layoutList.Add(index++, new Layout(25f, false));  // 表示順
			this.layoutList.Add(index++, new Layout(60f, true));  // メニューコード
			this.layoutList.Add(index++, new Layout(40f, false));  // 施術区分
			this.layoutList.Add(index++, new Layout(120f, true));  // メニュー名
			this.layoutList.Add(index++, new Layout(80f, true));  // 名前（短）
			this.layoutList.Add(index++, new Layout(60f, false));  // 施術時間
			this.layoutList.Add(index++, new Layout(55f, false));  // 拘束時間
			this.layoutList.Add(index++, new Layout(40f, false));  //受付可時間
			this.layoutList.Add(index++, new Layout(40f, false));  // 受付不可時間

			// This row height goes with rowPad set to false; both are read by CellLayoutBase.
			this.rowHeight = 20;
			this.rowPad = false;
		}
	}
}
