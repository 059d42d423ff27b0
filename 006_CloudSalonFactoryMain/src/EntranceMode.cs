namespace Cloud.SalonFactory.Main {
	/// <summary>
	/// フォームの起動モードを表現します。
	/// </summary>
	public enum EntranceMode {
		/// <summary>
		/// メニューバー上で起動された場合。
		/// </summary>
		MenuBar,
		/// <summary>
		/// メイン画面上から起動された場合。
		/// </summary>
		Main,
		/// <summary>
		/// 他の明細上から起動された場合。
		/// </summary>
		OtherDetail,
	}
}
