namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// Carries which receipt-editing tool was clicked.
	/// </summary>
	public sealed class ReceiptToolClickEventArgs
	{
		/// <summary>
		/// 属性の種類
		/// </summary>
		public enum AttributeType
		{
			/// <summary>
			/// None is the value of ReceiptStyleType until it is set.
			/// </summary>
			None = 0,				// 未設定
			AllNoneSelect=1,		// クリア
			AllSelect=2,			// 全選択
			DoubleSize=3,			// 倍角サイズ
			Bold=4,					// 太字
			Italic=5,				// イタリック
			UnderLine=6,			// アンダーライン
			AlignLeft=7,			// 左寄せ
			AlignCenter=8,			// 中央寄せ
			AlignRight=9,			// 右寄せ
		}

		/// <summary>
		/// 使用しているツール
		/// </summary>
		private AttributeType type;

		public AttributeType ReceiptStyleType
		{
			set
			{
				this.type = value;
			}

			get
			{
				return type;
			}
		}

		public ReceiptToolClickEventArgs()
		{
		}
	}
}
