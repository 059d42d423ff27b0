namespace Cloud.SalonFactory.Main {
	/// <summary>
	/// 明細がとる動作を表現します。
	/// </summary>
	public enum DetailMode {
		/// <summary>
		/// 更新モード。
		/// </summary>
		Update,
		/// <summary>
		/// 新規モード。
		/// </summary>
		New,
		/// <summary>
		/// 新規一回のみモード。
		/// </summary>
		NewOnce,
		/// <summary>
		/// 閲覧モード。
		/// </summary>
		Info,
		/// <summary>
		/// 閲覧モード。タブやインプットマスクを無効。
		/// </summary>
		Info2,
		/// <summary>
		/// 認印モード。メイン以外のボタンを無効化。引数を返さず閉じる。
		/// </summary>
		Inspection,
		/// <summary>
		/// 更新モード。新規と同設定で。
		/// </summary>
		Copy
	}
}
