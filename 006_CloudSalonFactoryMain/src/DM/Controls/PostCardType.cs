namespace Cloud.SalonFactory.Main.DM.Controls {
	/// <summary>
	/// ハガキ印刷ウィンドウのハガキタイプを表します。
	/// </summary>
	public enum PostCardType {
		/// <summary>通常ハガキ</summary>
		Normal,
		/// <summary>年賀状</summary>
		Nenga,
		/// <summary>暑中見舞い</summary>
		Shochumimai,
	}
}
