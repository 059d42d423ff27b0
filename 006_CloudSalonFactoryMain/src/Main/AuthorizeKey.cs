namespace Cloud.SalonFactory.Main
{
	/// <summary>
	/// 利用権限（AuthorizeFlag）の添字に使うメニューIDです。
	/// </summary>
	public static class AuthorizeKey
	{
		/// <summary>データのバックアップ・復元（メニュー 94）</summary>
		public const int ExportData = 94;
	}
}
