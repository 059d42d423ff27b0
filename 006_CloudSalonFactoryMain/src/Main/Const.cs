namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// メイン画面のトップメニューの番号です。
	/// メニュー番号 * 10 + サブメニュー番号 (VCTopMenu.GetMenuId) が TopForm.MenuClick のメニューIDになります。
	/// メニュー番号はメニュー画像 (MainResourceManager.TopSubMenus) の添字です。
	/// </summary>
	public static class Const
	{
		#region メニュー

		/// <summary>操作（1:終了、2:利用者変更）</summary>
		public const int MENU_MASTER = 0;
		/// <summary>顧客（11、12）</summary>
		public const int MENU_ENTRY_EXIT_0 = 1;
		/// <summary>ＤＭ（21～24）</summary>
		public const int MENU_MANAGE = 2;
		/// <summary>予約（31～34）</summary>
		public const int MENU_TICKET = 3;
		/// <summary>売上伝票（41～44）</summary>
		public const int MENU_REPORT = 4;
		/// <summary>店舗（71～75）</summary>
		public const int MENU_ANALYSE = 7;
		/// <summary>スタッフ（61～64）</summary>
		public const int MENU_SHOP_REPORT = 6;
		/// <summary>レジ（81～87）</summary>
		public const int MENU_DATA = 8;
		/// <summary>環境設定（91～94）</summary>
		public const int MENU_SHOP_DATA = 9;

		#endregion

		#region サブメニュー

		// MENU_MASTER
		public const int OPERATOR = 2;
		public const int SYSTEM = 1;

		// MENU_ENTRY_EXIT_0
		public const int ENTRY = 1;
		public const int EXIT_0 = 2;

		// MENU_MANAGE
		public const int DAILY = 1;
		public const int PLAN = 2;
		public const int SALE = 3;
		public const int RESERVE = 4;

		// MENU_TICKET
		public const int TICK = 1;
		public const int TICKET = 2;
		public const int STOCK = 3;
		public const int COURSE = 4;

		// MENU_REPORT
		public const int SYUKEITOPIC = 1;
		public const int CYUKIHOKAN = 2;
		public const int UMAKEIHYOU = 3;
		public const int GENBA = 4;

		// MENU_ANALYSE
		public const int SALE_TARGET = 1;
		public const int PRICE_TARGET = 2;
		public const int SALE_STOCK = 3;
		public const int BENCHMARKING = 4;
		public const int USER_TREND = 5;

		// MENU_SHOP_REPORT
		public const int KAIRYO_NENTAI = 1;
		public const int ENQUETE = 2;
		public const int KAIRYO_MAIL = 3;
		public const int CS_CHART = 4;

		// MENU_DATA
		public const int TOURIORAIN = 1;
		public const int SALE_RESULT = 2;
		public const int PRODUCT_SALE = 3;
		public const int URIAGE_NENKAN = 4;
		public const int NIPPO = 5;
		public const int SORYO_NENKAN = 6;
		public const int NPS = 7;

		// MENU_SHOP_DATA
		public const int CHART = 1;
		public const int KYAKKA = 2;
		public const int BEFORE = 3;
		public const int KAIHAN = 4;

		#endregion
	}
}
