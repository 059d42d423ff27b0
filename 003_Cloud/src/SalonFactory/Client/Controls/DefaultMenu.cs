using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 書式をまとめたアプリケーション標準の規定値用メニューです。
	/// </summary>
	public sealed class DefaultMenu : ImageMenu
	{
		/// <summary>
		/// 閉じるボタンのIDです。
		/// </summary>
		public const string ID_CLOSE = "CL";

		/// <summary>
		/// 再表示ボタンのIDです。
		/// </summary>
		public const string ID_RE_SHOW = "SH";

		/// <summary>
		/// 更新ボタンのIDです。
		/// </summary>
		public const string ID_UPDATE = "UP";

		/// <summary>
		/// 削除ボタンのIDです。
		/// </summary>
		public const string ID_DELETE = "DL";

		/// <summary>
		/// 登録ボタンのIDです。
		/// </summary>
		public const string ID_INSERT = "IN";

		/// <summary>
		/// クリアボタンのIDです。
		/// </summary>
		public const string ID_CLEAR = "CR";

		/// <summary>
		/// 無効化ボタンのIDです。
		/// </summary>
		public const string ID_DEACTIVE = "DA";

		/// <summary>
		/// 有効化ボタンのIDです。
		/// </summary>
		public const string ID_ACTIVE = "AC";

		/// <summary>
		/// 決定ボタンのIDです。
		/// </summary>
		public const string ID_DECIDE = "DC";

		/// <summary>
		/// 来店ボタンのIDです。
		/// </summary>
		public const string ID_COMINGSHOP = "CS";

		/// <summary>
		/// 予約キャンセルボタンのIDです。
		/// </summary>
		public const string ID_RESERVE_CANCEL = "RC";

		/// <summary>
		/// 来店キャンセルボタンのIDです。
		/// </summary>
		public const string ID_COMINGSHOP_CANCEL = "CC";

		/// <summary>
		/// 予約戻しボタンのIDです。
		/// </summary>
		public const string ID_RESERVE_RETURN = "RR";

		/// <summary>
		/// メニューの種類を表します。
		/// </summary>
		public enum MenuType : int
		{
			/// <summary>
			/// 不明を表します。
			/// </summary>
			None = 0,

			/// <summary>
			/// 閉じるを表します。
			/// </summary>
			Close = 1,

			/// <summary>
			/// 再表示を表します。
			/// </summary>
			ReShow = 2,

			/// <summary>
			/// 更新を表します。
			/// </summary>
			Update = 3,

			/// <summary>
			/// 削除を表します。
			/// </summary>
			Delete = 4,

			/// <summary>
			/// 登録を表します。
			/// </summary>
			Insert = 5,

			/// <summary>
			/// クリアを表します。
			/// </summary>
			Clear = 6,

			/// <summary>
			/// 無効化を表します。
			/// </summary>
			Deactive = 7,

			/// <summary>
			/// 有効化を表します。
			/// </summary>
			Active = 8,

			/// <summary>
			/// 決定を表します。
			/// </summary>
			Decide = 9,

			/// <summary>
			/// 来店を表します。
			/// </summary>
			ComingShop = 10,

			/// <summary>
			/// 予約キャンセルを表します。
			/// </summary>
			ReserveCancel = 11,

			/// <summary>
			/// 来店キャンセルを表します。
			/// </summary>
			ComingShopCancel = 12,

			/// <summary>
			/// 予約戻しを表します。
			/// </summary>
			ReserveReturn = 13,

			/// <summary>更新（Update と同じ）</summary>
			UpdateButton = Update,

			/// <summary>削除（Delete と同じ）</summary>
			Deletion = Delete,

			/// <summary>登録（Insert と同じ）</summary>
			Register = Insert,

			/// <summary>再表示（ReShow と同じ）</summary>
			Show = ReShow,

			/// <summary>再表示（ReShow と同じ）</summary>
			CLOSE_SHOW = ReShow
		}

		/// <summary>
		/// メニューIDを取得します。
		/// </summary>
		/// <param name="type">メニューの種類。</param>
		/// <returns>メニューID。</returns>
		public static string GetMenuId(MenuType type)
		{
			// Types with no case here, None included, map to the empty ID, so the enabled and
			// visible wrappers below then pass the empty ID to the base calls.
			switch(type)
			{
				case MenuType.Close:
					return DefaultMenu.ID_CLOSE;
				case MenuType.ReShow:
					return DefaultMenu.ID_RE_SHOW;
				case MenuType.Update:
					return DefaultMenu.ID_UPDATE;
				case MenuType.Delete:
					return DefaultMenu.ID_DELETE;
				case MenuType.Insert:
					return DefaultMenu.ID_INSERT;
				case MenuType.Clear:
					return DefaultMenu.ID_CLEAR;
				case MenuType.Deactive:
					return DefaultMenu.ID_DEACTIVE;
				case MenuType.Active:
					return DefaultMenu.ID_ACTIVE;
				case MenuType.Decide:
					return DefaultMenu.ID_DECIDE;
				case MenuType.ComingShop:
					return DefaultMenu.ID_COMINGSHOP;
				case MenuType.ReserveCancel:
					return DefaultMenu.ID_RESERVE_CANCEL;
                case MenuType.ComingShopCancel:
                    return DefaultMenu.ID_COMINGSHOP_CANCEL;
                case MenuType.ReserveReturn:
                    return DefaultMenu.ID_RESERVE_RETURN;
				default:
					return "";
			}
		}

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public DefaultMenu()
		{
			// Close is added by the constructor, so every menu carries it and AddItem(MenuType)
			// has no Close branch; adding Close there does nothing.
			this.AddItem(DefaultMenu.ID_CLOSE, Resources.CloseButtonD, Resources.CloseButtonF, Resources.CloseButtonG);
		}

		/// <summary>
		/// メニューを追加します。
		/// </summary>
		/// <param name="type">メニューの種類。</param>
		public void AddItem(MenuType type)
		{
			// Each branch registers one ID with its three images; the order of calls sets the
			// button order on the menu. A type not listed here, such as None or Close, adds
			// nothing.
			if(type == MenuType.ReShow)
			{
				this.AddItem(DefaultMenu.ID_RE_SHOW, Resources.ReShowButtonD, Resources.ReShowButtonF, Resources.ReShowButtonG);
			}
			else if(type == MenuType.Update)
			{
				this.AddItem(DefaultMenu.ID_UPDATE, Resources.UpdateButtonD, Resources.UpdateButtonF, Resources.UpdateButtonG);
			}
			else if(type == MenuType.Delete)
			{
				// Delete, Clear, Deactive, Active, ReserveCancel, ComingShopCancel and
				// ReserveReturn pass true as the last argument, while ReShow, Update, Insert,
				// ComingShop and Decide use the shorter call.
				this.AddItem(DefaultMenu.ID_DELETE, Resources.DeleteButtonD, Resources.DeleteButtonF, Resources.DeleteButtonG, true);
			}
			else if(type == MenuType.Insert)
			{
				this.AddItem(DefaultMenu.ID_INSERT, Resources.InsertButtonD, Resources.InsertButtonF, Resources.InsertButtonG);
			}
			else if(type == MenuType.Clear)
			{
				this.AddItem(DefaultMenu.ID_CLEAR, Resources.ClearButtonD, Resources.ClearButtonF, Resources.ClearButtonG, true);
			}
			else if(type == MenuType.Deactive)
			{
				this.AddItem(DefaultMenu.ID_DEACTIVE, Resources.DeactiveButtonD, Resources.DeactiveButtonF, Resources.DeactiveButtonG, true);
			}
			else if(type == MenuType.Active)
			{
				this.AddItem(DefaultMenu.ID_ACTIVE, Resources.ActiveButtonD, Resources.ActiveButtonF, Resources.ActiveButtonG, true);
			}
			else if(type == MenuType.ComingShop)
			{
				this.AddItem(DefaultMenu.ID_COMINGSHOP, Resources.ComingShopButtonD, Resources.ComingShopButtonF, Resources.ComingShopButtonG);
			}
			else if(type == MenuType.ReserveCancel)
			{
				this.AddItem(DefaultMenu.ID_RESERVE_CANCEL, Resources.ReserveCancelButtonD, Resources.ReserveCancelButtonF, Resources.ReserveCancelButtonG, true);
			}
			else if(type == MenuType.ComingShopCancel)
			{
				this.AddItem(DefaultMenu.ID_COMINGSHOP_CANCEL, Resources.ComingShopCancelButtonD, Resources.ComingShopCancelButtonF, Resources.ComingShopCancelButtonG, true);
			}
			else if(type == MenuType.Decide)
			{
				this.AddItem(DefaultMenu.ID_DECIDE, Resources.DecideButtonD, Resources.DecideButtonF, Resources.DecideButtonG);
			}
            else if(type == MenuType.ReserveReturn)
            {
                this.AddItem(DefaultMenu.ID_RESERVE_RETURN, Resources.ReserveReturnButtonD, Resources.ReserveReturnButtonF, Resources.ReserveReturnButtonG, true);
            }
		}

		/// <summary>
		/// 引数で指定されたメニューIDに関連付けられたメニューが有効であるかを返します。
		/// </summary>
		/// <param name="type">メニューの種類。</param>
		/// <returns>引数で指定されたメニューIDに関連付けられたメニューが有効であればtrue、無効であればfalse。</returns>
		public bool GetMenuEnabled(MenuType type)
		{
			// The type is turned into its two-letter ID first, so this gives the same result as
			// calling the base method with that ID.
			return base.GetMenuEnabled(DefaultMenu.GetMenuId(type));
		}

		/// <summary>
		/// 指定されたメニューIDに関連付けられたメニューが有効であるかを指定します。
		/// </summary>
		/// <param name="type">メニューの種類。</param>
		/// <param name="enabled">指定されたメニューIDに関連付けられたメニューが有効であればtrue、無効であればfalse。</param>
		public void SetMenuEnabled(MenuType type, bool enabled)
		{
			// The type must have been added through AddItem for its ID to name a button on this
			// menu.
			base.SetMenuEnabled(DefaultMenu.GetMenuId(type), enabled);
		}

		/// <summary>
		/// 引数で指定されたメニューIDに関連付けられたメニューが表示状態であるかを返します。
		/// </summary>
		/// <param name="type">メニューの種類。</param>
		/// <returns>引数で指定されたメニューIDに関連付けられたメニューが表示状態であればtrue、表示状態でなければfalse。</returns>
		public bool GetMenuVisible(MenuType type)
		{
			return base.GetMenuVisible(DefaultMenu.GetMenuId(type));
		}

		/// <summary>
		/// 指定されたメニューIDに関連付けられたメニューの表示状態を指定します。
		/// </summary>
		/// <param name="type">メニューの種類。</param>
		/// <param name="visible">指定されたメニューIDに関連付けられたメニューが表示状態にするにはtrue、表示状態にしないにはfalse。</param>
		public void SetMenuVisible(MenuType type, bool visible)
		{
			base.SetMenuVisible(DefaultMenu.GetMenuId(type), visible);
		}
	}
}
