using System;
using System.Reflection;
using System.Xml.Serialization;
using log4net;
using Cloud.Commons.Xml;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// クライアントの通信設定（バッファサイズ、タイムアウト）。
	/// プログラムと一緒に配布する Client.config から読み込みます。
	/// </summary>
	public sealed class ClientConfig
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public const string FILE_NAME = "Client.config";

		/// <summary>
		/// 読み込めないときは既定値で作成します。
		/// </summary>
		public static ClientConfig Create(string file)
		{
			// On a failed load the defaults are written out so the file exists next time; if that
			// save fails it is only logged and the defaults are still returned.
			ClientConfig config = Load(file);
			if (config == null)
			{
				config = new ClientConfig();
				Save(file, config);
			}
			return config;
		}

		public static ClientConfig Load(string file)
		{
			try
			{
				return XmlUtil.Load(file, typeof(ClientConfig)) as ClientConfig;
			}
			catch (Exception ex)
			{
				logger.Error("Load", ex);
				return null;
			}
		}

		public static bool Save(string file, ClientConfig config)
		{
			try
			{
				XmlUtil.Save(file, typeof(ClientConfig), config);
				return true;
			}
			catch (Exception ex)
			{
				logger.Error("Save", ex);
				return false;
			}
		}

		/// <summary>
		/// 通信設定。タイムアウトは100ミリ秒単位の待ち回数です。
		/// </summary>
		public class _NewworkSettings
		{
			[XmlElement]
			public int BufferSize { get; set; }
			[XmlElement]
			public int ConnectTimeout { get; set; }
			[XmlElement]
			public int ShortTimeout { get; set; }
			[XmlElement]
			public int MiddleTimeout { get; set; }
			[XmlElement]
			public int LongTimeout { get; set; }

			public _NewworkSettings()
			{
				BufferSize = 8192;
				// At 100 ms per count, these allow 5 s to connect, then 30 s, 2 min and 10 min.
				ConnectTimeout = 50;
				ShortTimeout = 300;
				MiddleTimeout = 1200;
				LongTimeout = 6000;
			}
		}

		private _NewworkSettings newworkSettings = new _NewworkSettings();

		[XmlElement]
		public _NewworkSettings NewworkSettings
		{
			get { return newworkSettings; }
			set { newworkSettings = value; }
		}
	}
}
