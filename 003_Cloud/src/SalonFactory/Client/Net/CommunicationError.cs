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
		Other,
		/// <summary>別の移行処理中（V2Converting と同じ）</summary>
		AnotherProcessStatusError = V2Converting,
		/// <summary>ver2.0使用中（V2Session と同じ）</summary>
		Version2ProcessStatusError = V2Session,
		/// <summary>移行中のエラー（V2Convert と同じ）</summary>
		Version2ProcessError = V2Convert
	}
}
