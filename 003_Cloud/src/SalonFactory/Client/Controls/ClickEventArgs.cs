using System;
using System.ComponentModel;

namespace Cloud.SalonFactory.Client.ComponentModel
{
	/// <summary>
	/// 左・中央・右に分かれたボタンのクリックのデータを提供します。
	/// </summary>
	public class LCRClickEventArgs : EventArgs
	{
		/// <summary>
		/// クリックされた位置です。
		/// </summary>
		public enum LCRType
		{
			/// <summary>なし</summary>
			None,
			/// <summary>左</summary>
			Left,
			/// <summary>中央</summary>
			Center,
			/// <summary>右</summary>
			Right,
			/// <summary>なし（None と同じ）</summary>
			Invalid = None,
			/// <summary>中央（Center と同じ）</summary>
			Current = Center
		}

		/// <summary>
		/// Invalid has the same value as None, and Current the same as Center, so a switch cannot
		/// list an alias and its partner as separate cases.
		/// </summary>
		private LCRType lcr = LCRType.None;

		/// <summary>
		/// クリックされた位置を取得、設定します。
		/// </summary>
		public LCRType LCR
		{
			get { return this.lcr; }
			set { this.lcr = value; }
		}
	}

	/// <summary>
	/// 時間表のセル（行・列）の変更のデータを提供します。Cancel で変更を取り消せます。
	/// </summary>
	public class TimeEventArgs : CancelEventArgs
	{
		/// <summary>行を取得、設定します。</summary>
		public int Row { get; set; }
		/// <summary>列を取得、設定します。</summary>
		public int Col { get; set; }
		/// <summary>変更される範囲の開始の時を取得、設定します。</summary>
		public int StartHour { get; set; }
		/// <summary>変更される範囲の開始の分を取得、設定します。</summary>
		public int StartMinute { get; set; }
		/// <summary>変更される範囲の終了の時を取得、設定します。</summary>
		public int EndHour { get; set; }
		/// <summary>変更される範囲の終了の分を取得、設定します。</summary>
		public int EndMinute { get; set; }

		/// <summary>変更される範囲の開始時刻を取得します。</summary>
		public Cloud.SalonFactory.Common.Types.Time StartTime
		{
			// A new Time is built on every read from the separate fields. For example, StartHour 9
			// and StartMinute 30 give 9:30. No range check is made here.
			get { return new Cloud.SalonFactory.Common.Types.Time(this.StartHour, this.StartMinute); }
		}

		/// <summary>変更される範囲の終了時刻を取得します。</summary>
		public Cloud.SalonFactory.Common.Types.Time EndTime
		{
			get { return new Cloud.SalonFactory.Common.Types.Time(this.EndHour, this.EndMinute); }
		}
	}
}
