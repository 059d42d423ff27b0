/*
 * Carries data for a week-kind click as a CancelEventArgs, so a handler can set Cancel as well as
 * read the week index, the selection flag and the clicked row index. Each value is a plain field
 * with no checks.
 */
using System.ComponentModel;

namespace Cloud.SalonFactory.Client.ComponentModel
{
	/// <summary>
	/// IWeekKindClickHandler のためのイベント データを提供します。
	/// </summary>
	public sealed class WeekKindClickEventArgs : CancelEventArgs
	{
		private int weekIndex;
		private bool isSelected;
		private int rowIndex;

		public int WeekIndex
		{
			set { weekIndex = value; }
			get { return weekIndex; }
		}

		/// <summary>
		/// 選択の真偽値を取得もしくは設定します。
		/// </summary>
		public bool IsSelected
		{
			set { isSelected = value; }
			get { return isSelected; }
		}

		/// <summary>
		/// クリックされた行のインデックス値を取得もしくは設定します。
		/// </summary>
		public int RowIndex
		{
			set { rowIndex = value; }
			get { return rowIndex; }
		}
	}
}
