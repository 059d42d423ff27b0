using System;
using System.Reflection;
using System.Xml.Serialization;
using log4net;
using Cloud.Commons.Xml;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// ログイン情報（店舗コード、パスワード、セッションID）の設定。
	/// </summary>
	public sealed class UserConfigs
	{
		/// <summary>
		/// Load returns null on any failure, including a file holding another type, and Create then
		/// replaces it with defaults.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public const string FILE_NAME = "UserConfigs.config";

		/// <summary>
		/// 読み込めないときは既定値で作成します。
		/// </summary>
		public static UserConfigs Create(string file)
		{
			UserConfigs config = Load(file);
			if (config == null)
			{
				config = new UserConfigs();
				// The Save result is ignored: if the file cannot be written the defaults are still
				// returned, and the next Create tries again.
				Save(file, config);
			}
			return config;
		}

		public static UserConfigs Load(string file)
		{
			try
			{
				return XmlUtil.Load(file, typeof(UserConfigs)) as UserConfigs;
			}
			catch (Exception ex)
			{
				logger.Error("Load", ex);
				return null;
			}
		}

		public static bool Save(string file, UserConfigs config)
		{
			try
			{
				XmlUtil.Save(file, typeof(UserConfigs), config);
				return true;
			}
			catch (Exception ex)
			{
				logger.Error("Save", ex);
				return false;
			}
		}

		/// <summary>
		/// ログイン情報
		/// </summary>
		public class _Login
		{
			[XmlElement]
			public string ShopCode { get; set; }
			[XmlElement]
			public string Password { get; set; }
			[XmlElement]
			public string SessionId { get; set; }

			public _Login()
			{
				// Empty strings, not null, so a new config exposes blank login values.
				ShopCode = Password = SessionId = "";
			}
		}

		private _Login login = new _Login();

		[XmlElement]
		public _Login Login
		{
			get { return login; }
			set { login = value; }
		}
	}
}
