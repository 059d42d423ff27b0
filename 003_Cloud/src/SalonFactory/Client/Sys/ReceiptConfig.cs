/*
 * Stores receipt printer, customer display and cash drawer settings in an XML file through
 * XmlUtil. Create loads the file and, if that fails for any reason, saves and returns a default
 * instance, so callers always get an object. Load and Save catch and log every exception,
 * returning null or false instead. The settings live in the nested _Receipt class, whose
 * constructor supplies the defaults. Its GetRecLineChars and GetRecLineWidth derive characters per
 * line and dot width from the paper width unless FromReceiptWSize is turned off.
 */
using System;
using Cloud.Commons.Xml;
using log4net;
using System.Reflection;
using System.Xml.Serialization;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// レシートクラス設定クラス
	/// </summary>
	public sealed class ReceiptConfig
	{
		/// <summary>ロガー</summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>ファイル名</summary>
		public const string FILE_NAME = "receipt.config";
		/// <summary>レシート画像ディレクトリ名</summary>
		public const string IMAGE_DIRECTORY_NAME = "receiptImage";


		/// <summary>
		/// Created here so that a new config, including the default Create saves, carries
		/// _Receipt's default values.
		/// </summary>
		private _Receipt receipt = new _Receipt();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReceiptConfig()
		{
		}


		/// <summary>
		/// ファイルを読み込み、設定クラスを生成しオブジェクトを返します。
		/// ファイルが取得できない場合は、デフォルト値のオブジェクトを返します。
		/// </summary>
		/// <param name="file">ファイル名</param>
		public static ReceiptConfig Create(string file)
		{
			// Load returns null alike for a missing, unreadable or unparsable file.
			ReceiptConfig config = Load(file);
			if (config == null)
			{
				config = new ReceiptConfig();
				// The defaults are written to the file, replacing any unreadable content; the
				// default object is returned whether or not this save succeeds.
				Save(file, config);
			}
			return config;
		}


		/// <summary>
		/// ファイルを読み込み、設定クラスを生成しオブジェクトを返します。
		/// ファイルが取得できない場合は、NULLを返します。
		/// </summary>
		public static ReceiptConfig Load(string file)
		{
			try
			{
				// The as cast gives null if the loaded object is not a ReceiptConfig, the same
				// result as a failed load.
				return XmlUtil.Load(file, typeof(ReceiptConfig)) as ReceiptConfig;
			}
			catch (Exception ex)
			{
				// Logged at Error level with the exception; the null result is what makes Create
				// fall back to defaults.
				logger.Error("Load", ex);
				return null;
			}
		}


		/// <summary>
		/// 指定ファイルにクラス情報を保存します。
		/// </summary>
		public static bool Save(string file, ReceiptConfig config)
		{
			try
			{
				// Any exception, such as a path that cannot be written, is logged and reported as
				// false.
				XmlUtil.Save(file, typeof(ReceiptConfig), config);
				return true;
			}
			catch (Exception ex)
			{
				logger.Error("Save", ex);
				return false;
			}
		}

		/// <summary>
		/// レシート設定
		/// </summary>
		[XmlElement]
		public _Receipt Receipt
		{
			set { this.receipt = value; }
			get { return this.receipt; }
		}


		/// <summary>
		/// プリンタ設定クラス
		/// </summary>
		public class _Receipt
		{
			private string printerMaker;
			private bool startCheck;
			private bool slipPrint;
			private bool slipDisplay;
			private bool printDialog;
			private bool drawerHistory;
			private string drawerEmployee;
			private bool drawerPassCheck;
			private string useRegisterCode;
			private string regiChkEmployee;
			private bool regiChkPassCheck;
			private bool prepareMoneyKind;
			private bool regiChkMoneyKind;
			private string displayWord;
			private bool displayScroll;
			private string displayScrollSpeed;
			private string nextPrepareMoneyKind;
			private string printerDeviceName;
			private string displayDeviceName;
			private string cashDrawerDeviceName;
			private bool showInOutForm;
			private int recLineWidth;
			private int recLineChars;
			private bool fromReceiptWSize;

			/// <summary>
			/// プリンタ設定インスタンスの初期化
			/// </summary>
			public _Receipt()
			{
				// Defaults for a new configuration; "E" is the only maker code that
				// GetRecLineChars and GetRecLineWidth test.
				this.printerMaker = "S";
				this.startCheck = true;
				this.slipPrint = true;
				this.slipDisplay = false;
				this.printDialog = false;
				this.drawerHistory = true;
				this.drawerEmployee = "L";
				this.drawerPassCheck = false;
				this.useRegisterCode = "";
				this.regiChkEmployee = "L";
				this.regiChkPassCheck = false;
				this.prepareMoneyKind = true;
				this.regiChkMoneyKind = true;
				this.displayWord = "";
				this.displayScroll = false;
				this.displayScrollSpeed = "";
				this.nextPrepareMoneyKind = "C";
				// The printer and the cash drawer default to the same device name.
				this.printerDeviceName = "Star TSP143GT Cutter_1";
				this.displayDeviceName = "SCD110U";
				this.cashDrawerDeviceName = "Star TSP143GT Cutter_1";
				this.showInOutForm = true;
				// RecLineWidth and RecLineChars start at 0 and only matter when FromReceiptWSize
				// is false, which it is not by default.
				this.recLineWidth = 0;
				this.recLineWidth = 0;
				this.fromReceiptWSize = true;
			}

			/// <summary>
			/// プリンターメーカー
			/// </summary>
			[XmlElement]
			public string PrinterMaker
			{
				set { this.printerMaker = value;  }
				get { return this.printerMaker; }
			}


			/// <summary>
			/// オープン時のチェック
			/// </summary>
			[XmlElement]
			public bool StartCheck
			{
				set { this.startCheck = value;  }
				get { return this.startCheck; }
			}

			/// <summary>
			/// 伝票印刷
			/// </summary>
			[XmlElement]
			public bool SlipPrint
			{
				set { this.slipPrint = value;  }
				get { return this.slipPrint; }
			}


			/// <summary>
			/// 伝票表示
			/// </summary>
			[XmlElement]
			public bool SlipDisplay
			{
				set { this.slipDisplay = value;  }
				get { return this.slipDisplay; }
			}

			/// <summary>
			/// 印刷ダィアログ
			/// </summary>
			[XmlElement]
			public bool PrintDialog
			{
				set { this.printDialog = value;  }
				get { return this.printDialog; }
			}

			/// <summary>
			/// 取引履歴
			/// </summary>
			[XmlElement]
			public bool DrawerHistory
			{
				set { this.drawerHistory = value;  }
				get { return this.drawerHistory; }
			}

			/// <summary>
			/// ドロワ開従業員
			/// </summary>
			[XmlElement]
			public string DrawerEmployee
			{
				set { this.drawerEmployee = value;  }
				get { return this.drawerEmployee; }
			}

			[XmlElement]
			public bool DrawerPassCheck
			{
				set { this.drawerPassCheck = value;  }
				get { return this.drawerPassCheck; }
			}

			/// <summary>
			/// 使用レジコード
			/// </summary>
			[XmlElement]
			public string UseRegisterCode
			{
				set { this.useRegisterCode = value;  }
				get { return this.useRegisterCode; }
			}

			/// <summary>
			/// レジロック解除従業員
			/// </summary>
			[XmlElement]
			public string RegiChkEmployee
			{
				set { this.regiChkEmployee = value;  }
				get { return this.regiChkEmployee; }
			}

			[XmlElement]
			public bool RegiChkPassCheck
			{
				set { this.regiChkPassCheck = value;  }
				get { return this.regiChkPassCheck; }
			}

			/// <summary>
			/// 準備金券種チェック
			/// </summary>
			[XmlElement]
			public bool PrepareMoneyKind
			{
				set { this.prepareMoneyKind = value;  }
				get { return this.prepareMoneyKind; }
			}

			/// <summary>
			/// レジロック券種チェック
			/// </summary>
			[XmlElement]
			public bool RegiChkMoneyKind
			{
				set { this.regiChkMoneyKind = value;  }
				get { return this.regiChkMoneyKind; }
			}

			/// <summary>
			/// 次回釣銭準備金券種
			/// </summary>
			[XmlElement]
			public string NextPrepareMoneyKind
			{
				set { this.nextPrepareMoneyKind = value;  }
				get { return this.nextPrepareMoneyKind; }
			}

			/// <summary>
			/// 表示文字
			/// </summary>
			[XmlElement]
			public string DisplayWord
			{
				set { this.displayWord = value;  }
				get { return this.displayWord; }
			}

			[XmlElement]
			public bool DisplayScroll
			{
				set { this.displayScroll = value;  }
				get { return this.displayScroll; }
			}

			/// <summary>
			/// 表示スクロールスピード
			/// </summary>
			[XmlElement]
			public string DisplayScrollSpeed
			{
				set { this.displayScrollSpeed = value;  }
				get { return this.displayScrollSpeed; }
			}

			/// <summary>
			/// プリンターデバイス名
			/// </summary>
			[XmlElement]
			public string PrinterDevieceName
			{
				// The XML element takes this property's name as spelled, so renaming it would stop
				// existing files from filling printerDeviceName.
				set { this.printerDeviceName = value;  }
				get { return this.printerDeviceName; }
			}


			/// <summary>
			/// 顧客表示器デバイス名
			/// </summary>
			[XmlElement]
			public string DisplayDeviceName
			{
				set { this.displayDeviceName = value;  }
				get { return this.displayDeviceName; }
			}

			/// <summary>
			/// キャッシュドロア名
			/// </summary>
			[XmlElement]
			public string CashDrawerDeviceName
			{
				set { this.cashDrawerDeviceName = value;  }
				get { return this.cashDrawerDeviceName; }
			}

			/// <summary>
			/// 入出金フォームを表示
			/// </summary>
			[XmlElement]
			public bool ShowInOutForm
			{
				set { this.showInOutForm = value;  }
				get { return this.showInOutForm; }
			}

			/// <summary>
			/// レシート印刷
			/// </summary>
			[XmlElement]
			public int RecLineWidth
			{
				// GetRecLineWidth returns this stored value only when FromReceiptWSize is false.
				set { this.recLineWidth = value;  }
				get { return this.recLineWidth; }
			}

			/// <summary>
			/// レシート印刷
			/// </summary>
			[XmlElement]
			public int RecLineChars
			{
				// GetRecLineChars returns this stored value only when FromReceiptWSize is false.
				set { this.recLineChars = value;  }
				get { return this.recLineChars; }
			}


			/// <summary>
			/// レシート印刷
			/// </summary>
			[XmlElement]
			public bool FromReceiptWSize
			{
				// When true, both Get methods ignore the stored line values and derive them from
				// the paper width passed in.
				set { this.fromReceiptWSize = value;  }
				get { return this.fromReceiptWSize; }
			}


			/// <summary>
			/// 設定に基づいた文字数
			/// </summary>
			public int GetRecLineChars(int receiptWSize)
			{
				// Manual mode: the stored value is returned unchanged, whatever receiptWSize is.
				if(this.fromReceiptWSize == false) return this.recLineChars;

				// Only the maker code "E" selects the first value in each case; every other code,
				// including the default "S", selects the second.
				bool isEpson = (this.PrinterMaker == "E");
				int width = receiptWSize;
				// Only widths 58 and 80 are recognised: 58 gives 30 characters for maker "E" and
				// 34 otherwise, and 80 gives 42 or 48.
				switch (width)
				{
					case 58:
						return isEpson ?  30 : 34;
					case 80:
						return isEpson ?  42 : 48;
				}
				// Any other width gives 0, so callers must treat 0 as no usable value.
				return 0;
			}


			/// <summary>
			/// 設定に基づいたドット幅
			/// </summary>
			public int GetRecLineWidth(int receiptWSize)
			{
				if(this.fromReceiptWSize == false) return this.recLineWidth;

				bool isEpson = (this.PrinterMaker == "E");
				int width = receiptWSize;
				// Width 58 gives 360 dots for maker "E" and 408 otherwise, 80 gives 512 or 576,
				// and anything else falls through to 0.
				switch (width)
				{
					case 58:
						return isEpson ?  360 : 408;
					case 80:
						return isEpson ?  512 : 576;
				}
				return 0;
			}


			/// <summary>
			/// クラス作成。
			/// </summary>
			/// <param name="receipt">対象となるクラス</param>
			public _Receipt Copy(_Receipt receipt)
			{
				// Every setting is copied through its setter into the given instance, which must
				// not be null; a new setting must be added here or Clone will drop it.
				receipt.CashDrawerDeviceName = this.cashDrawerDeviceName;
				receipt.DisplayDeviceName = this.displayDeviceName;
				receipt.DisplayScroll = this.displayScroll;
				receipt.DisplayScrollSpeed = this.displayScrollSpeed;
				receipt.DisplayWord = this.displayWord;
				receipt.DrawerEmployee = this.drawerEmployee;
				receipt.DrawerHistory = this.drawerHistory;
				receipt.DrawerPassCheck = this.drawerPassCheck;
				receipt.NextPrepareMoneyKind = this.nextPrepareMoneyKind;
				receipt.PrepareMoneyKind = this.prepareMoneyKind;
				receipt.PrintDialog = this.printDialog;
				receipt.PrinterDevieceName = this.printerDeviceName;
				receipt.PrinterMaker = this.printerMaker;
				receipt.RegiChkEmployee = this.regiChkEmployee;
				receipt.RegiChkMoneyKind = this.regiChkMoneyKind;
				receipt.RegiChkPassCheck = this.regiChkPassCheck;
				receipt.ShowInOutForm = this.showInOutForm;
				receipt.SlipDisplay = this.slipDisplay;
				receipt.SlipPrint = this.slipPrint;
				receipt.StartCheck = this.startCheck;
				receipt.UseRegisterCode = this.useRegisterCode;
				receipt.RecLineChars = this.recLineChars;
				receipt.RecLineWidth = this.recLineWidth;
				receipt.FromReceiptWSize = this.fromReceiptWSize;
				return receipt;
			}


			/// <summary>
			/// クラス作成。
			/// </summary>
			public _Receipt Clone()
			{
				// Copy overwrites all of the new instance's constructor defaults.
				return this.Copy(new _Receipt());
			}
		}
	}
}
