using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Net;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// アプリケーション全体で共有するリソース（通信、店舗、利用者、オプション、各設定）を保持します。
	/// </summary>
	public static class ResourceManager
	{
		/// <summary>ロガー</summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// 設定ファイルを置くフォルダ（プログラムのフォルダ）
		/// </summary>
		private static string ConfigPath(string fileName)
		{
			// Resolved against the base directory rather than the current directory, so changing
			// the working directory does not move the settings files.
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
		}

		#region 通信・店舗・利用者

		private static readonly CommunicationController communicationController = new CommunicationController();

		/// <summary>
		/// サーバーとの通信コントローラ
		/// </summary>
		public static CommunicationController CommunicationController
		{
			get { return communicationController; }
		}

		/// <summary>
		/// Unlike Option and CommunicationController, Shop has a setter and may be replaced, so
		/// callers should read ResourceManager.Shop each time rather than keep the old object.
		/// </summary>
		private static Shop shop = new Shop();

		/// <summary>
		/// ログイン中の店舗（ログイン時に店舗コードとパスワードを、認証後にサーバーの店舗情報を設定します）
		/// </summary>
		public static Shop Shop
		{
			get { return shop; }
			set { shop = value; }
		}

		/// <summary>
		/// 操作中の利用者
		/// </summary>
		public static User CurrentUser { get; set; }

		/// <summary>
		/// 利用者登録済みかどうか
		/// </summary>
		public static bool RegisterdUser { get; set; }

		private static readonly Option option = new Option();

		/// <summary>
		/// 契約オプション（サーバーのオプション利用情報から OptionDao.SetOption が設定します）
		/// </summary>
		public static Option Option
		{
			get { return option; }
		}

		/// <summary>
		/// OPOS機器の管理
		/// </summary>
		public static AbstractOPOSManagerBase OPOSManager { get; set; }

		/// <summary>
		/// 操作中の利用者がメインユーザー（管理者）かどうか
		/// </summary>
		public static bool IsMainUser
		{
			// False when no user is set, so code that runs before login never sees a main user.
			get { return CurrentUser != null && CurrentUser.UserCode == Root.ROOT_CODE; }
		}

		/// <summary>
		/// 操作中の利用者がメニュー（メニューID）を使えるかどうか
		/// </summary>
		public static bool IsRightMenu(int menuId)
		{
			// menuId is a menu ID as in Const, menu × 10 + item, e.g. 92; with no current user
			// every menu is refused.
			return CurrentUser != null && CurrentUser.AuthorizeFlag.IsAble(menuId);
		}

		/// <summary>
		/// 操作中の利用者がオプションの申込・変更をできるかどうか
		/// </summary>
		public static bool IsRightOption()
		{
			// Reads OptionOfferAuthorizeFlag, not AuthorizeFlag, so this right is granted
			// separately from menu rights.
			return CurrentUser != null && CurrentUser.OptionOfferAuthorizeFlag.IsAble(0);
		}

		/// <summary>
		/// 接続先サーバーの一覧
		/// </summary>
		public static ClientConfigs._Server[] GetCurServers()
		{
			// Goes through the ClientConfigs getter, so the first call loads that file.
			return ClientConfigs.NewworkSettings.MainServers;
		}

		#endregion

		#region プログラム

		/// <summary>
		/// バージョン
		/// </summary>
		public static string Version
		{
			get { return Application.ProductVersion; }
		}

		/// <summary>
		/// メインのアセンブリ（共通名称検索画面の生成に使います）
		/// </summary>
		public static Assembly MainAssembly { get; set; }

		/// <summary>
		/// 共通名称検索画面の型名
		/// </summary>
		public static string CommonNameTypeName { get; set; }

		/// <summary>
		/// 接続先一覧を読み直します。
		/// </summary>
		public static void DownLoad()
		{
			// Only ClientConfigs is read again; every other setting keeps its cached object.
			LoadClientConfigs();
		}

		#endregion

		#region 設定

		private static ClientConfig clientConfig;
		private static ClientConfigs clientConfigs;
		private static UserConfig userConfig;
		private static UserConfigs userConfigs;
		private static ReceiptConfig receiptConfig;
		private static PostCardConfig postCardConfig;
		private static LabelConfig labelConfig;
		private static ToolConfig toolConfig;
		private static DMCSVConfig dmCSVConfig;

		/// <summary>クライアント（通信）設定</summary>
		public static ClientConfig ClientConfig
		{
			// Each setting is loaded on first read and then cached; call the matching Load method
			// to read the file again.
			get { if (clientConfig == null) LoadClientConfig(); return clientConfig; }
		}

		/// <summary>接続先・URL設定</summary>
		public static ClientConfigs ClientConfigs
		{
			get { if (clientConfigs == null) LoadClientConfigs(); return clientConfigs; }
		}

		/// <summary>ユーザー設定</summary>
		public static UserConfig UserConfig
		{
			get { if (userConfig == null) LoadUserConfig(); return userConfig; }
		}

		/// <summary>ログイン設定</summary>
		public static UserConfigs UserConfigs
		{
			get { if (userConfigs == null) LoadUserConfigs(); return userConfigs; }
		}

		/// <summary>レシート設定</summary>
		public static ReceiptConfig ReceiptConfig
		{
			get { if (receiptConfig == null) LoadReceiptConfig(); return receiptConfig; }
		}

		/// <summary>はがき設定</summary>
		public static PostCardConfig PostCardConfig
		{
			// Only this setting has a setter, so an object assigned here is what
			// SavePostCardConfig writes.
			get { if (postCardConfig == null) postCardConfig = PostCardConfig.Create(ConfigPath(PostCardConfig.FILE_NAME)); return postCardConfig; }
			set { postCardConfig = value; }
		}

		/// <summary>ラベル設定</summary>
		public static LabelConfig LabelConfig
		{
			get { if (labelConfig == null) labelConfig = LabelConfig.Create(ConfigPath(LabelConfig.FILE_NAME)); return labelConfig; }
		}

		/// <summary>ツール設定</summary>
		public static ToolConfig ToolConfig
		{
			get { if (toolConfig == null) toolConfig = ToolConfig.Create(ConfigPath(ToolConfig.FILE_NAME)); return toolConfig; }
		}

		/// <summary>DM CSV出力設定</summary>
		public static DMCSVConfig DMCSVConfig
		{
			get { if (dmCSVConfig == null) dmCSVConfig = DMCSVConfig.Create(ConfigPath(DMCSVConfig.FILE_NAME)); return dmCSVConfig; }
		}

		/// <summary>
		/// Replaces the cached object, so any reference taken earlier still points at the old
		/// settings.
		/// </summary>
		public static void LoadClientConfig()
		{
			clientConfig = ClientConfig.Create(ConfigPath(ClientConfig.FILE_NAME));
		}

		public static void LoadClientConfigs()
		{
			clientConfigs = ClientConfigs.Create(ConfigPath(ClientConfigs.FILE_NAME));
		}

		public static void LoadUserConfig()
		{
			userConfig = UserConfig.Create(ConfigPath(UserConfig.FILE_NAME));
		}

		public static void LoadUserConfigs()
		{
			userConfigs = UserConfigs.Create(ConfigPath(UserConfigs.FILE_NAME));
		}

		public static void LoadReceiptConfig()
		{
			receiptConfig = ReceiptConfig.Create(ConfigPath(ReceiptConfig.FILE_NAME));
		}

		public static bool SaveUserConfig()
		{
			// The getter loads the file first if it was never read, so saving before any read
			// writes back what was just loaded.
			return UserConfig.Save(ConfigPath(UserConfig.FILE_NAME), UserConfig);
		}

		public static bool SaveUserConfigs()
		{
			return UserConfigs.Save(ConfigPath(UserConfigs.FILE_NAME), UserConfigs);
		}

		public static bool SaveReceiptConfig()
		{
			return ReceiptConfig.Save(ConfigPath(ReceiptConfig.FILE_NAME), ReceiptConfig);
		}

		public static bool SavePostCardConfig()
		{
			return PostCardConfig.Save(ConfigPath(PostCardConfig.FILE_NAME), PostCardConfig);
		}

		public static bool SaveLabelConfig()
		{
			return LabelConfig.Save(ConfigPath(LabelConfig.FILE_NAME), LabelConfig);
		}

		public static bool SaveDMCSVConfig()
		{
			return DMCSVConfig.Save(ConfigPath(DMCSVConfig.FILE_NAME), DMCSVConfig);
		}

		#endregion
	}
}
