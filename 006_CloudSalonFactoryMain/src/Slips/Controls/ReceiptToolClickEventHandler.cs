namespace Cloud.SalonFactory.Main.Slips.Controls {
	/// <summary>ツールバーをクリックした時に呼出されるデリゲート。</summary>
	public delegate void ReceiptToolClickEventHandler(object sender, ReceiptToolClickEventArgs e);
}
