namespace Cloud.SalonFactory.Main.Options {
	/// <summary>
	/// 設定ページの表示タイプを表現します。
	/// </summary>
	public enum OptionType {
		/// <summary>通常</summary>
		Normal,
		/// <summary>ライセンス認証用</summary>
		License
	}
}
