using System;
using System.Reflection;
using System.Xml.Serialization;
using log4net;
using Cloud.Commons.Xml;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// 接続先サーバーと案内ページの設定。
	/// プログラムと一緒に配布する ClientConfigs.config から読み込みます。
	/// </summary>
	public sealed class ClientConfigs
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public const string FILE_NAME = "ClientConfigs.config";

		/// <summary>案内ページの無いURL</summary>
		public const string BLANK = "about:blank";

		/// <summary>
		/// 読み込めないときは既定値で作成します。
		/// </summary>
		public static ClientConfigs Create(string file)
		{
			// As in ClientConfig, a failed load writes the defaults back, and the defaults are
			// still returned if that save fails.
			ClientConfigs config = Load(file);
			if (config == null)
			{
				config = new ClientConfigs();
				Save(file, config);
			}
			return config;
		}

		public static ClientConfigs Load(string file)
		{
			try
			{
				return XmlUtil.Load(file, typeof(ClientConfigs)) as ClientConfigs;
			}
			catch (Exception ex)
			{
				logger.Error("Load", ex);
				return null;
			}
		}

		public static bool Save(string file, ClientConfigs config)
		{
			try
			{
				XmlUtil.Save(file, typeof(ClientConfigs), config);
				return true;
			}
			catch (Exception ex)
			{
				logger.Error("Save", ex);
				return false;
			}
		}

		/// <summary>
		/// 接続先サーバー
		/// </summary>
		public class _Server
		{
			[XmlAttribute]
			public string Host { get; set; }
			[XmlAttribute]
			public int Port { get; set; }

			public _Server()
			{
				// By default the client targets loopback on port 18080, so it reaches only a
				// server on the same machine until the file is edited.
				Host = "127.0.0.1";
				Port = 18080;
			}
		}

		/// <summary>
		/// 通信設定
		/// </summary>
		public class _NewworkSettings
		{
			/// <summary>
			/// Each entry is written as a Server element with Host and Port attributes; new configs
			/// hold the single loopback entry.
			/// </summary>
			[XmlArrayItem("Server")]
			public _Server[] MainServers { get; set; }

			public _NewworkSettings()
			{
				MainServers = new _Server[] { new _Server() };
			}
		}

		/// <summary>
		/// 案内・申込ページのURL
		/// </summary>
		public class _Urls
		{
			/// <summary>
			/// These elements take the property names as spelled, so renaming a property means its
			/// value in existing files is no longer read.
			/// </summary>
			public string HP { get; set; }
			public string Infomation { get; set; }
			public string MainTopCM { get; set; }
			public string MainBottomCM { get; set; }
			public string MemeberLogin { get; set; }
			public string Question { get; set; }
			public string ServerPlan { get; set; }
			public string Option { get; set; }
			public string CreditKesssai { get; set; }
			public string ApplicantEnd { get; set; }
			public string UserRegMethod { get; set; }
			public string DebitForm { get; set; }
			public string DebitSample { get; set; }
			public string AdobeReader { get; set; }

			public _Urls()
			{
				HP = Infomation = MainTopCM = MainBottomCM = MemeberLogin = Question = ServerPlan = BLANK;
				Option = UserRegMethod = DebitForm = DebitSample = AdobeReader = BLANK;
				// 申込完了のページは無いので、どのページも申込完了になりません。
				CreditKesssai = ApplicantEnd = "";
			}
		}

		/// <summary>
		/// クレジット決済の設定
		/// </summary>
		public class _CreditInfo
		{
			public string Url { get; set; }
			public string LoginName { get; set; }
			public string VendorID { get; set; }
			public string OkUrl { get; set; }
			public string ErrorUrl { get; set; }

			public _CreditInfo()
			{
				// Only Url gets the blank page; the other credit fields stay empty unless the file
				// supplies them.
				LoginName = VendorID = OkUrl = ErrorUrl = "";
				Url = BLANK;
			}
		}

		private _NewworkSettings newworkSettings = new _NewworkSettings();
		private _Urls urls = new _Urls();
		private _CreditInfo creditInfo = new _CreditInfo();

		[XmlElement]
		public _NewworkSettings NewworkSettings
		{
			get { return newworkSettings; }
			set { newworkSettings = value; }
		}

		[XmlElement]
		public _Urls Urls
		{
			get { return urls; }
			set { urls = value; }
		}

		[XmlElement]
		public _CreditInfo CreditInfo
		{
			get { return creditInfo; }
			set { creditInfo = value; }
		}
	}
}
