namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 操作権限（AuthorizeFlag）の位置です。位置はメニュー番号と同じです。
	/// </summary>
	public static class OperationAuthority
	{
		/// <summary>ユーザー登録情報</summary>
		public const int UserReg = 93;
	}

	/// <summary>
	/// オプション申込権限（OptionOfferAuthorizeFlag）の位置です。
	/// </summary>
	public static class OptionOfferAuthorize
	{
		/// <summary>オプションの申込・変更</summary>
		public const int OptionNotichase = 0;
	}
}
