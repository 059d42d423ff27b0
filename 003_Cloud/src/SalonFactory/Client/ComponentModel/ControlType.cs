namespace Cloud.SalonFactory.Client.ComponentModel
{
	/// <summary>
	/// 機器の種類です。
	/// </summary>
	public enum DeviceType
	{
		/// <summary>
		/// プリンタ
		/// </summary>
		Printer,
		/// <summary>
		/// ライン表示器
		/// </summary>
		LineDisplay,
		/// <summary>
		/// キャッシュドロア
		/// </summary>
		CashDrawer,
		/// <summary>レシートプリンタ（Printer と同じ）</summary>
		Receipt = Printer,
		/// <summary>ライン表示器（LineDisplay と同じ）</summary>
		Display = LineDisplay,
	}
}

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// メッセージの種類です。
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// なし
		/// </summary>
		None,
		/// <summary>
		/// 登録
		/// </summary>
		Inserted,
		/// <summary>
		/// 更新
		/// </summary>
		Updated,
		/// <summary>
		/// 削除
		/// </summary>
		Deleted,
		/// <summary>
		/// ON
		/// </summary>
		TurnedActive,
		/// <summary>
		/// OFF
		/// </summary>
		TurnedDeactive,
		/// <summary>登録（Inserted と同じ）</summary>
		Insert = Inserted,
		/// <summary>登録（Inserted と同じ）</summary>
		Process = Inserted,
		/// <summary>登録（Inserted と同じ）</summary>
		OperationCompleted = Inserted,
		/// <summary>登録（Inserted と同じ）</summary>
		Information = Inserted,
		/// <summary>更新（Updated と同じ）</summary>
		Update = Updated,
		/// <summary>更新（Updated と同じ）</summary>
		Modify = Updated,
		/// <summary>ON（TurnedActive と同じ）</summary>
		Activate = TurnedActive,
		/// <summary>ON（TurnedActive と同じ）</summary>
		Valid = TurnedActive,
		/// <summary>OFF（TurnedDeactive と同じ）</summary>
		Deactivate = TurnedDeactive,
		/// <summary>OFF（TurnedDeactive と同じ）</summary>
		Invalid = TurnedDeactive
	}
}
