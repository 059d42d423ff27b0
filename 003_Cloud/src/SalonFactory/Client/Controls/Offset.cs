namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// コントロールを並べるときの間隔（ピクセル）です。
	/// </summary>
	public static class Offset
	{
		/// <summary>横に並べる入力部品（ラジオボタン、チェックボックス）の間隔</summary>
		public const int Offset03_03 = 3;

		/// <summary>ラベル同士・タブとパネルの間隔</summary>
		public const int Offset06_06 = 6;

		/// <summary>行の間隔</summary>
		public const int Offset28_28 = 28;
	}
}
