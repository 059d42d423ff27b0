namespace Cloud.SalonFactory.Main.Analyzes.Controls {
	/// <summary>
	/// 条件を削除する時に呼び出されるイベントハンドラです。
	/// </summary>
	public delegate void ConditionDeletedEventHandler(object sender, ConditionDeletedEventArgs e);
}
