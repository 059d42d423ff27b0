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
		TurnedDeactive
	}
}
