namespace Cloud.SalonFactory.Main.Slips.Controls {
	/// <summary>
	/// テキストタイプを表します。
	/// </summary>
	public enum TextType {
		/// <summary>通常</summary>
		Normal,
		/// <summary>通貨</summary>
		Currency,
	}
}
