namespace Cloud.SalonFactory.Main {
	/// <summary>
	/// マスタ呼出フォームの戻り値。
	/// </summary>
	public enum DetailResult {
		/// <summary>挿入済み</summary>
		Inserted,
		/// <summary>更新済み</summary>
		Updated,
		/// <summary>削除済み</summary>
		Deleted,
		/// <summary>クリック済み</summary>
		Selected,
		/// <summary>戻り値あり</summary>
		Return,
		/// <summary>キャンセル</summary>
		Cancel,
	}
}
