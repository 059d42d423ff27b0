namespace Cloud.SalonFactory.Common.Net.Protocol {
	/// <summary>
	/// テレグラムの返信種別（Telegram.RESPONSE_* と同じ値）
	/// </summary>
	public enum TelegramResult {
		/// <summary>正</summary>
		OK = Telegram.RESPONSE_OK,
		/// <summary>認証エラー</summary>
		AuthenticationError = Telegram.RESPONSE_AUTHENTICATION_ERROR,
		/// <summary>ライセンスエラー</summary>
		LicenseError = Telegram.RESPONSE_LICENSE_ERROR,
		/// <summary>セッションエラー</summary>
		SessionIdError = Telegram.RESPONSE_SESSION_ERROR,
		/// <summary>トライアル変換対象</summary>
		TrialConverting = Telegram.RESPONSE_CONVERT_TARGET,
		/// <summary>V2変換対象</summary>
		V2ConvertTarget = Telegram.RESPONSE_V2CONVERT_TARGET,
		/// <summary>V2セッションエラー</summary>
		V2Session = Telegram.RESPONSE_V2SESSION_ERROR,
		/// <summary>V2変換中エラー</summary>
		V2Converting = Telegram.RESPONSE_V2CONVERTING_ERROR,
		/// <summary>V2変換エラー</summary>
		V2ConvertError = Telegram.RESPONSE_V2CONVERT_ERROR,
		/// <summary>変換完了（業務処理の終了）</summary>
		AppLogic = Telegram.RESPONSE_V2CONVERT_END,
	}
}
