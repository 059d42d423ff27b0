namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// メインメニューの番号（メニュー）と、各メニュー内の項目の番号（1から左順）です。
	/// メニューID は メニュー × 10 ＋ 項目 で、利用者の権限フラグの番号と同じです（例：92 共通名称）。
	/// </summary>
	public static class Const
	{
		#region メニュー
		/// <summary>終了・利用者変更 (0)</summary>
		public const int MENU_MASTER = 0;
		/// <summary>顧客 (1)</summary>
		public const int MENU_ENTRY_EXIT_0 = 1;
		/// <summary>DM (2)</summary>
		public const int MENU_MANAGE = 2;
		/// <summary>予約 (3)</summary>
		public const int MENU_TICKET = 3;
		/// <summary>伝票 (4)</summary>
		public const int MENU_REPORT = 4;
		/// <summary>スタッフ (6)</summary>
		public const int MENU_SHOP_REPORT = 6;
		/// <summary>店舗 (7)</summary>
		public const int MENU_ANALYSE = 7;
		/// <summary>レジ (8)</summary>
		public const int MENU_DATA = 8;
		/// <summary>環境 (9)</summary>
		public const int MENU_SHOP_DATA = 9;
		#endregion

		#region 終了・利用者変更 (0)
		/// <summary>終了 (1)</summary>
		public const int OPERATOR = 1;
		/// <summary>利用者変更 (2)</summary>
		public const int SYSTEM = 2;
		#endregion

		#region 顧客 (1)
		/// <summary>
		/// Item numbers restart at 1 in every menu, so a value here means nothing alone; the menu
		/// ID is menu × 10 + item, e.g. 顧客 (1) × 10 + ENTRY (1) = 11.
		/// </summary>
		public const int ENTRY = 1;
		public const int EXIT_0 = 2;
		#endregion

		#region DM (2)
		public const int DAILY = 1;
		public const int PLAN = 2;
		public const int SALE = 3;
		public const int RESERVE = 4;
		#endregion

		#region 予約 (3)
		public const int TICK = 1;
		public const int TICKET = 2;
		public const int STOCK = 3;
		public const int COURSE = 4;
		#endregion

		#region 伝票 (4)
		public const int SYUKEITOPIC = 1;
		public const int CYUKIHOKAN = 2;
		public const int UMAKEIHYOU = 3;
		public const int GENBA = 4;
		#endregion

		#region スタッフ (6)
		public const int KAIRYO_NENTAI = 1;
		public const int ENQUETE = 2;
		public const int KAIRYO_MAIL = 3;
		public const int CS_CHART = 4;
		#endregion

		#region 店舗 (7)
		/// <summary>
		/// Menu ID for this item is 店舗 (7) × 10 + 1 = 71, which is also the permission flag number
		/// checked for it.
		/// </summary>
		public const int SALE_TARGET = 1;
		public const int PRICE_TARGET = 2;
		public const int SALE_STOCK = 3;
		/// <summary>週間予定 (74)</summary>
		public const int BENCHMARKING = 4;
		/// <summary>売上報告メール (75)</summary>
		public const int USER_TREND = 5;
		#endregion

		#region レジ (8)
		/// <summary>
		/// This menu has seven items, so its menu IDs run from 81 to 87; NPS gives 8 × 10 + 7 = 87.
		/// </summary>
		public const int TOURIORAIN = 1;
		public const int SALE_RESULT = 2;
		public const int PRODUCT_SALE = 3;
		public const int URIAGE_NENKAN = 4;
		public const int NIPPO = 5;
		public const int SORYO_NENKAN = 6;
		public const int NPS = 7;
		#endregion

		#region 環境 (9)
		public const int CHART = 1;
		/// <summary>共通名称 (92)</summary>
		public const int KYAKKA = 2;
		public const int BEFORE = 3;
		public const int KAIHAN = 4;
		#endregion
	}
}
