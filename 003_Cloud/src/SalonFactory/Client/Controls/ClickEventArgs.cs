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
			Right
		}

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
}
