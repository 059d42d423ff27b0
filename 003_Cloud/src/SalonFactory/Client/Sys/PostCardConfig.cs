/*
 * Holds the postcard printing settings and persists them as an XML file through XmlUtil. The
 * settings cover card kind, address direction, honorific, sender fields, fonts, font sizes,
 * margins and characters per line. Create loads the file, and when loading gives nothing it writes
 * a default instance back, so the file exists next time. Load and Save catch and log every
 * exception, reporting failure as null or false instead of throwing. Copy and Clone duplicate the
 * settings field by field.
 */
using System;
using System.Collections.Generic;
using Cloud.Commons.Xml;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Types;
using System.Xml.Serialization;
using log4net;

namespace Cloud.SalonFactory.Client.Sys
{
	public class PostCardConfig
	{
		/// <summary>
		/// A file name constant. Create, Load and Save take their path from the caller.
		/// </summary>
		public const string FILE_NAME = "postCard.config";
		/// <summary>
		/// ロガー
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// A missing or unreadable file yields a default instance. If saving that default also
		/// fails, it is still returned and the failure is only logged.
		/// </summary>
		public static PostCardConfig Create(string file)
		{
			var config = PostCardConfig.Load(file);
			if (config == null)
			{
				config = new PostCardConfig();
				PostCardConfig.Save(file, config);
			}
			return config;
		}

		public static PostCardConfig Load(string file)
		{
			try
			{
				// Any exception from XmlUtil.Load is logged and becomes null. The as cast also
				// gives null when the loaded object is not a PostCardConfig, so callers see one
				// failure value.
				return XmlUtil.Load(file, typeof(PostCardConfig)) as PostCardConfig;
			}
			catch(Exception e)
			{
				logger.Error("Load", e);
				return null;
			}
		}

		public static bool Save(string file, PostCardConfig config)
		{
			try
			{
				// Failure is reported through the return value rather than an exception.
				XmlUtil.Save(file, typeof(PostCardConfig), config);
				return true;
			}
			catch(Exception e)
			{
				logger.Error("Save", e);
				return false;
			}
		}

		/// <summary>
		/// Serialization needs this public parameterless constructor. Its values are the defaults
		/// that Create saves for a new file.
		/// </summary>
		public PostCardConfig()
		{
			// N is the normal-postcard code from GetPostCardKinds, so a new config returns true
			// from IsNormalPostCardKind.
			this.postCardKind = "N";
			this.addressDirection = "V";
			this.honorific = "様";

			// By default the sender address is printed but the sender name is not.
			this.printFromAddress = true;
			this.printFromName = false;
			this.fromNameKind = "F";
			this.fromFreeName = "";
			this.fromEmployeeCode = "";

			this.addressNumFont = "ＭＳ Ｐゴシック";
			this.addressFont = "ＭＳ 明朝";

			this.toAddressFontSize = 12f;
			this.toNameFontSize = 18f;
			this.fromAddressFontSize = 8f;
			this.fromShopNameFontSize = 8f;
			this.fromNameFontSize = 8f;

			this.topMargin = 0f;
			this.leftMargin = 0f;

			// All four per-line character limits start at 10.
			this.toAddressLineCharsV = 10;
			this.toAddressLineCharsH = 10;
			this.fromAddressLineCharsV = 10;
			this.fromAddressLineCharsH = 10;
		}

		/// <summary>
		/// 郵便はがき種別
		/// </summary>
		private string postCardKind;
		/// <summary>
		/// XmlElement writes this property as a child element named after it, as with every
		/// property below.
		/// </summary>
		[XmlElement]
		public string PostCardKind
		{
			get { return this.postCardKind; }
			set { this.postCardKind = value; }
		}
		/// <summary>
		/// 住所方向
		/// </summary>
		private string addressDirection;
		[XmlElement]
		public string AddressDirection
		{
			get { return this.addressDirection; }
			set { this.addressDirection = value; }
		}
		/// <summary>
		/// 敬称
		/// </summary>
		private string honorific;
		[XmlElement]
		public string Honorific
		{
			get { return this.honorific; }
			set { this.honorific = value; }
		}
		/// <summary>
		/// 差出人住所印字
		/// </summary>
		private bool printFromAddress;
		[XmlElement]
		public bool PrintFromAddress
		{
			get { return this.printFromAddress; }
			set { this.printFromAddress = value; }
		}
		/// <summary>
		/// 差出人氏名印字
		/// </summary>
		private bool printFromName;
		[XmlElement]
		public bool PrintFromName
		{
			get { return this.printFromName; }
			set { this.printFromName = value; }
		}
		/// <summary>
		/// 差出人氏名種別
		/// </summary>
		private string fromNameKind;
		[XmlElement]
		public string FromNameKind
		{
			get { return this.fromNameKind; }
			set { this.fromNameKind = value; }
		}
		/// <summary>
		/// 差出人氏名自由記入欄
		/// </summary>
		private string fromFreeName;
		[XmlElement]
		public string FromFreeName
		{
			get { return this.fromFreeName; }
			set { this.fromFreeName = value; }
		}
		/// <summary>
		/// 差出人氏名従業所選択
		/// </summary>
		private string fromEmployeeCode;
		[XmlElement]
		public string FromEmployeeCode
		{
			get { return this.fromEmployeeCode; }
			set { this.fromEmployeeCode = value; }
		}
		/// <summary>
		/// 番地フォント
		/// </summary>
		private string addressNumFont;
		[XmlElement]
		public string AddressNumFont
		{
			get { return this.addressNumFont; }
			set { this.addressNumFont = value; }
		}
		/// <summary>
		/// 住所印字フォント
		/// </summary>
		private string addressFont;
		[XmlElement]
		public string AddressFont
		{
			get { return this.addressFont; }
			set { this.addressFont = value; }
		}
		/// <summary>
		/// 宛先住所フォントサイズ
		/// </summary>
		private float toAddressFontSize;
		[XmlElement]
		public float ToAddressFontSize
		{
			get { return this.toAddressFontSize; }
			set { this.toAddressFontSize = value; }
		}
		/// <summary>
		/// 宛名フォントサイズ
		/// </summary>
		private float toNameFontSize;
		[XmlElement]
		public float ToNameFontSize
		{
			get { return this.toNameFontSize; }
			set { this.toNameFontSize = value; }
		}
		/// <summary>
		/// 差出人フォントサイズ
		/// </summary>
		private float fromAddressFontSize;
		[XmlElement]
		public float FromAddressFontSize
		{
			get { return this.fromAddressFontSize; }
			set { this.fromAddressFontSize = value; }
		}
		/// <summary>
		/// 差出人店舗名フォントサイズ
		/// </summary>
		private float fromShopNameFontSize;
		[XmlElement]
		public float FromShopNameFontSize
		{
			get { return this.fromShopNameFontSize; }
			set { this.fromShopNameFontSize = value; }
		}
		/// <summary>
		/// 差出人氏名フォントサイズ
		/// </summary>
		private float fromNameFontSize;
		[XmlElement]
		public float FromNameFontSize
		{
			get { return this.fromNameFontSize; }
			set { this.fromNameFontSize = value; }
		}
		/// <summary>
		/// 上印字位置
		/// </summary>
		private float topMargin;
		[XmlElement]
		public float TopMargin
		{
			get { return this.topMargin; }
			set { this.topMargin = value; }
		}
		/// <summary>
		/// 左印字位置
		/// </summary>
		private float leftMargin;
		[XmlElement]
		public float LeftMargin
		{
			get { return this.leftMargin; }
			set { this.leftMargin = value; }
		}
		/// <summary>
		/// 縦書き宛先1行文字数
		/// </summary>
		private int toAddressLineCharsV;
		[XmlElement]
		public int ToAddressLineCharsV
		{
			get { return this.toAddressLineCharsV; }
			set { this.toAddressLineCharsV = value; }
		}
		/// <summary>
		/// 横書き宛先1行文字数
		/// </summary>
		private int toAddressLineCharsH;
		[XmlElement]
		public int ToAddressLineCharsH
		{
			get { return this.toAddressLineCharsH; }
			set { this.toAddressLineCharsH = value; }
		}
		/// <summary>
		/// 縦書き差出人1行文字数
		/// </summary>
		private int fromAddressLineCharsV;
		[XmlElement]
		public int FromAddressLineCharsV
		{
			get { return this.fromAddressLineCharsV; }
			set { this.fromAddressLineCharsV = value; }
		}
		/// <summary>
		/// 横書き差出人1行文字数
		/// </summary>
		private int fromAddressLineCharsH;
		[XmlElement]
		public int FromAddressLineCharsH
		{
			get { return this.fromAddressLineCharsH; }
			set { this.fromAddressLineCharsH = value; }
		}
		/// <summary>
		/// 印刷種別一覧取得
		/// </summary>
		public static IList<KeyValuePair<string, string>> GetPostCardKinds()
		{
			// A new list is built on each call, so callers may change it. Each pair holds a code
			// stored in PostCardKind and its display name, in the order N, Y, S.
			IList<KeyValuePair<string, string>> postCardKinds = new List<KeyValuePair<string, string>>();
			postCardKinds.Add(new KeyValuePair<string,string>("N", "普通はがき"));
			postCardKinds.Add(new KeyValuePair<string,string>("Y", "年賀はがき"));
			postCardKinds.Add(new KeyValuePair<string,string>("S", "暑中見舞用郵便はがき"));
			return postCardKinds;
		}
		/// <summary>
		/// 普通のハガキのとき
		/// </summary>
		/// <returns></returns>
		public bool IsNormalPostCardKind()
		{
			// This is an ordinal string comparison: only the exact code N counts, and null or a
			// lowercase n does not.
			return this.postCardKind == "N";
		}
		/// <summary>
		/// データをコピー
		/// </summary>
		/// <param name="conf">データ</param>
		public PostCardConfig Copy(PostCardConfig conf)
		{
			// Overwrites all 21 settings of conf and returns that same object. Every field is a
			// string or a value type, so the target shares nothing mutable with the source. A null
			// conf throws NullReferenceException.
			conf.PostCardKind = this.postCardKind;
			conf.AddressDirection = this.addressDirection;
			conf.Honorific = this.honorific;
			conf.PrintFromAddress = this.printFromAddress;
			conf.PrintFromName = this.printFromName;
			conf.FromNameKind = this.fromNameKind;
			conf.FromFreeName = this.fromFreeName;
			conf.FromEmployeeCode = this.fromEmployeeCode;
			conf.AddressNumFont = this.addressNumFont;
			conf.AddressFont = this.addressFont;
			conf.ToAddressFontSize = this.toAddressFontSize;
			conf.ToNameFontSize = this.toNameFontSize;
			conf.FromAddressFontSize = this.fromAddressFontSize;
			conf.FromShopNameFontSize = this.fromShopNameFontSize;
			conf.FromNameFontSize = this.fromNameFontSize;
			conf.TopMargin = this.topMargin;
			conf.LeftMargin = this.leftMargin;
			conf.ToAddressLineCharsV = this.toAddressLineCharsV;
			conf.ToAddressLineCharsH = this.toAddressLineCharsH;
			conf.FromAddressLineCharsV = this.fromAddressLineCharsV;
			conf.FromAddressLineCharsH = this.fromAddressLineCharsH;
			return conf;
		}
		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>生成したクローン</returns>
		public PostCardConfig Clone()
		{
			// Copying into a fresh instance replaces every constructor default.
			return Copy(new PostCardConfig());
		}
	}
}
