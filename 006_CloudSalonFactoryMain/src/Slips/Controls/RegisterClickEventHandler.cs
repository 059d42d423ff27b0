namespace Cloud.SalonFactory.Main.Slips.Controls {
	/// <summary>
	/// 会社設定の金種ボタンをクリックした時に呼出されるイベントを認識するデリゲート。
	/// </summary>
	public delegate void RegisterClickEventHandler(object sender, RegisterClickEventArgs e);
}
