using System;
using System.Reflection;
using System.Xml.Serialization;
using log4net;
using Cloud.Commons.Xml;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// DM宛先のCSV出力設定。
	/// </summary>
	public sealed class DMCSVConfig
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public const string FILE_NAME = "dmCSV.config";

		/// <summary>
		/// 読み込めないときは既定値で作成します。
		/// </summary>
		public static DMCSVConfig Create(string file)
		{
			// Load returns null for every failure, so a missing or unreadable file is overwritten
			// with defaults and its old contents are lost.
			DMCSVConfig config = Load(file);
			if (config == null)
			{
				config = new DMCSVConfig();
				Save(file, config);
			}
			return config;
		}

		public static DMCSVConfig Load(string file)
		{
			try
			{
				return XmlUtil.Load(file, typeof(DMCSVConfig)) as DMCSVConfig;
			}
			catch (Exception ex)
			{
				logger.Error("Load", ex);
				return null;
			}
		}

		public static bool Save(string file, DMCSVConfig config)
		{
			try
			{
				XmlUtil.Save(file, typeof(DMCSVConfig), config);
				return true;
			}
			catch (Exception ex)
			{
				logger.Error("Save", ex);
				return false;
			}
		}

		/// <summary>郵便番号をハイフン付きで出力するかどうか</summary>
		[XmlElement]
		public bool PostCodeHyphen { get; set; }

		/// <summary>姓名の間の空白（"S"：全角空白、"N"：なし）</summary>
		[XmlElement]
		public string NameSpaceType { get; set; }

		/// <summary>敬称</summary>
		[XmlElement]
		public string Honorific { get; set; }

		/// <summary>
		/// XmlSerializer runs this constructor before reading, so any element absent from the file
		/// keeps these defaults.
		/// </summary>
		public DMCSVConfig()
		{
			PostCodeHyphen = true;
			NameSpaceType = "S";
			Honorific = "様";
		}
	}
}
