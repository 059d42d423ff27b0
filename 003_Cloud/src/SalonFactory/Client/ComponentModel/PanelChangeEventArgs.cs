/*
 * Carries the current and requested panel indexes for a panel switch; because it derives from
 * CancelEventArgs, a handler can set Cancel to stop the change.
 */
namespace Cloud.SalonFactory.Client.ComponentModel
{
	/// <summary>
	///  パネル状態の変更を処理するデータを提供します。
	/// </summary>
	public sealed class PanelChangeEventArgs : System.ComponentModel.CancelEventArgs
	{
		private int currentIndex;
		private int nextIndex;

		/// <summary>
		/// 現在のインデックスを取得及び設定します。
		/// </summary>
		public int CurrentIndex
		{
			get { return this.currentIndex; }
			set { this.currentIndex = value; }
		}

		/// <summary>
		/// 次のインデックスを取得及び設定します。
		/// </summary>
		public int NextIndex
		{
			get { return this.nextIndex; }
			set { this.nextIndex = value; }
		}
	}
}
