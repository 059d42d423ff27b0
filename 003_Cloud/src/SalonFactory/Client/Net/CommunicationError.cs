namespace Cloud.SalonFactory.Client.Net
{
	/// <summary>
	/// 通信エラー
	/// </summary>
	public enum CommunicationError
	{
		/// <summary>
		/// エラーなし
		/// </summary>
		None,
		/// <summary>
		/// 認証エラー
		/// </summary>
		Authentication,
		/// <summary>
		/// ライセンスエラー
		/// </summary>
		License,
		/// <summary>
		/// セッションエラー
		/// </summary>
		Session,
		/// <summary>
		/// 変換エラー
		/// </summary>
		TrialConverting,
		/// <summary>
		/// V2変換エラー
		/// </summary>
		V2ConvertTarget,
		/// <summary>
		/// V2変換エラー
		/// </summary>
		V2Session,
		/// <summary>
		/// V2変換エラー
		/// </summary>
		V2Converting,
		/// <summary>
		/// V2変換エラー
		/// </summary>
		V2Convert,
		/// <summary>
		/// その他のエラー
		/// </summary>
		Other
	}
}
