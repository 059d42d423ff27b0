/*
 * Loads, creates and saves the tool's settings as an XML file through Cloud.Commons.Xml.XmlUtil.
 * Login defaults live in a nested _Init object, and customer-import options live in a nested
 * _CustomerImp object. Create calls Load and, when that yields null, builds defaults and writes
 * them back to the same path, so the caller always gets an object. _CustomerImp keeps one
 * _ImpSetting per item id in a dictionary, which is exposed to serialization as an ArrayList and
 * rebuilt from one on read. Each _ImpSetting maps the positions of an item to field numbers, where
 * 0 means not assigned, and derives labels from its id, data type and position through string
 * switches.
 */
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Common.Types;
using log4net;
using System.Reflection;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// ツールの設定。
	/// </summary>
	public sealed class ToolConfig
	{
		/// <summary>
		/// Logger named after the declaring type found by reflection; Load and Save report the
		/// exceptions they catch to it.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


		/// <summary>
		/// 設定ファイル
		/// </summary>
		public const string FILE_NAME = "Tool.config";


		/// <summary>
		/// 生成します。
		/// </summary>
		/// <param name="file">ファイル</param>
		/// <returns>設定</returns>
		static public ToolConfig Create( string file )
		{
			// Load returns null both when reading throws, as with a missing, unreadable or
			// malformed file, and when the loaded object is not a ToolConfig, so every such case
			// falls into the default branch below.
			ToolConfig config = ToolConfig.Load( file );

			// When a file exists but cannot be read, this branch writes fresh defaults over it.
			// The bool from Save is not checked, so the in-memory defaults are returned even when
			// writing fails.
			if ( config == null ) {
				// ファイルが無い場合
				config = new ToolConfig();

                // ファイルを生成
                ToolConfig.Save(file, config);
			}

			return config;
        }

        /// <summary>
		/// 読み込みます。
		/// </summary>
		/// <param name="file">ファイル</param>
		/// <returns>設定</returns>
        static public ToolConfig Load( string file ) {
            try {
                // The as cast gives null rather than an exception when the loaded object is of
                // another type.
                return Cloud.Commons.Xml.XmlUtil.Load( file, typeof( ToolConfig ) ) as ToolConfig;
            } catch ( System.Exception ex ) {
                // Every exception is logged and turned into a null result, so callers test for
                // null instead of catching.
                logger.Error( "Load", ex );
                return null;
            }
		}


		/// <summary>
		/// 保存します。
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
        static public bool Save( string file, ToolConfig config ) {
            try {
                // True is returned only when XmlUtil.Save completes; any exception is logged and
                // reported as false.
                Cloud.Commons.Xml.XmlUtil.Save( file, typeof( ToolConfig ), config );
                return true;
            } catch ( System.Exception ex ) {
                logger.Error( "Save", ex );
                return false;
            }
		}


        /// <summary>
		/// 初期設定。
		/// </summary>
		public class _Init
		{

			/// <summary>
			/// パスワードを保存フラグ。
			/// </summary>
			private bool saveLoginPass;
			/// <summary>
			/// ログインユーザ選択フラグ。
			/// </summary>
			private bool selectLoginUser;
			/// <summary>
			/// 初期ログインユーザ。
			/// </summary>
			private string defaultUser;

			/// <summary>
			/// パスワードを保存フラグ。
			/// </summary>
			[System.Xml.Serialization.XmlElement]
			public bool SaveLoginPass
			{
				get
				{
					return this.saveLoginPass;
				}
				set
				{
					this.saveLoginPass = value;
				}
			}
			/// <summary>
			/// ログインユーザ選択フラグ。
			/// </summary>
			[System.Xml.Serialization.XmlElement]
			public bool SelectLoginUser
			{
				get
				{
					return this.selectLoginUser;
				}
				set
				{
					this.selectLoginUser = value;
				}
			}
			/// <summary>
			/// 初期ログインユーザ。
			/// </summary>
			[System.Xml.Serialization.XmlElement]
			public string DefaultUser
			{
				get
				{
					return this.defaultUser;
				}
				set
				{
					this.defaultUser = value;
				}
			}

			/// <summary>
			/// デフォルトコンストラクタ。
			/// </summary>
			public _Init()
			{
				// Defaults for a fresh config: the password is saved, the login user is not
				// chosen, and the default user code is preset. Elements missing from a loaded file
				// keep these values only if the object is built through this constructor before
				// its properties are set.
				this.SaveLoginPass = true;
				this.SelectLoginUser = false;
				this.DefaultUser = "0000000";
			}
		}


		/// <summary>
		/// 初期設定。
		/// </summary>
		private _Init init = new _Init();
		/// <summary>
		/// 初期設定。
		/// </summary>
		[System.Xml.Serialization.XmlElement]
		public _Init Init
		{
			get
			{
				return this.init;
			}
			set
			{
				this.init = value;
			}
		}


		/// <summary>
		/// 顧客データの取込み設定。
		/// </summary>
		public class _CustomerImp
		{
			/// <summary>
			/// 文字コード。
			/// </summary>
			private EncodingKind encodingKind;
			/// <summary>
			/// 引用符。
			/// </summary>
			private QuotationKind quotationKind;
			/// <summary>
			/// 単語区切。
			/// </summary>
			private PunctuationKind punctuationKind;
			/// <summary>
			/// 取り込み設定。
			/// </summary>
			private IDictionary<string, _ImpSetting> impSettingList;
		
			/// <summary>
			/// 文字コード。
			/// </summary>
			[System.Xml.Serialization.XmlIgnore]
			public string EncodingKind
			{
				get
				{
					// Reads and writes Kind on the object held in the field, so the setter changes
					// that object in place rather than replacing it. XmlIgnore keeps this string
					// out of the XML.
					return this.encodingKind.Kind;
				}
				set
				{
					this.encodingKind.Kind = value;
				}
			}
			/// <summary>
			/// 引用符。
			/// </summary>
			[System.Xml.Serialization.XmlIgnore]
			public string QuotationKind
			{
				get
				{
					return this.quotationKind.Kind;
				}
				set
				{
					this.quotationKind.Kind = value;
				}
			}
			/// <summary>
			/// 単語区切。
			/// </summary>
			[System.Xml.Serialization.XmlIgnore]
			public string PunctuationKind
			{
				get
				{
					return this.punctuationKind.Kind;
				}
				set
				{
					this.punctuationKind.Kind = value;
				}
			}

			/// <summary>
			/// 取り込み設定。
			/// </summary>
			[System.Xml.Serialization.XmlIgnore]
			public IDictionary<string, _ImpSetting> ImpSettingList
			{
				get
				{
					return this.impSettingList;
				}
				set
				{
					this.impSettingList = value;
				}
			}
			/// <summary>
			/// 取り込み設定。
			/// </summary>
			[System.Xml.Serialization.XmlArrayItem( "ImpSettings", typeof( _ImpSetting ) )]
			public ArrayList ImpSettings
			{
				get
				{
					// Each read builds a new ArrayList from the current dictionary values, so
					// adding to or removing from the returned list does not change ImpSettingList.
					return new ArrayList( new List<_ImpSetting>( this.ImpSettingList.Values ) );
				}
				set
				{
					// Replaces the whole dictionary, dropping entries made by the constructor or
					// CheckSetting, and keys each item by its Id. Two items with the same Id make
					// Dictionary.Add throw ArgumentException.
					this.ImpSettingList = new Dictionary<string, _ImpSetting>();
					foreach ( _ImpSetting impSetting in value ) {
						this.ImpSettingList.Add( impSetting.Id, impSetting );
					}
				}
			}


			/// <summary>
			/// デフォルトコンストラクタ。
			/// </summary>
			public _CustomerImp()
			{
				// The namespace is written out because, inside this class, the bare names
				// EncodingKind, QuotationKind and PunctuationKind refer to the string properties
				// above. The defaults are Shift_JIS encoding, double-quote quoting and comma
				// separation, and the dictionary starts empty.
				this.encodingKind = Cloud.SalonFactory.Common.Types.EncodingKind.ShiftJIS;
				this.quotationKind = Cloud.SalonFactory.Common.Types.QuotationKind.DoubleQuote;
				this.punctuationKind = Cloud.SalonFactory.Common.Types.PunctuationKind.Comma;
				this.impSettingList = new Dictionary<string, _ImpSetting>();
			}


			/// <summary>
			/// 文字コード。
			/// </summary>
			/// <returns></returns>
			public EncodingKind GetEncodingKind()
			{
				// Returns the held object itself rather than its Kind string, which is what the
				// EncodingKind property exposes.
				return this.encodingKind;
			}


			/// <summary>
			/// 引用符。
			/// </summary>
			/// <returns></returns>
			public QuotationKind GetQuotationKind()
			{
				return this.quotationKind;
			}


			/// <summary>
			/// 単語区切。
			/// </summary>
			/// <returns></returns>
			public PunctuationKind GetPunctuationKind()
			{
				return this.punctuationKind;
			}


			/// <summary>
			/// 設定チェック。
			/// </summary>
			/// <param name="id"></param>
			/// <param name="defaultImpDataType"></param>
			/// <param name="defaultFields"></param>
			public void CheckSetting( string id, ImpDataType defaultImpDataType, int[] defaultFields )
			{
				// Adds a default setting only when id is missing, so a setting already loaded from
				// the file is kept as it is. Calling this for each known id after loading fills in
				// the ids the file lacks. The defaultFields array is stored by reference, so one
				// array passed for several ids would be shared by them.
				if ( !this.impSettingList.ContainsKey( id ) ) {
					this.impSettingList.Add( id, new _ImpSetting( id, defaultImpDataType, defaultFields ) );
				}
			}
		
			/// <summary>
			/// 取込み設定。
			/// </summary>
			public class _ImpSetting
			{
				/// <summary>
				/// ID。
				/// </summary>
				private string id = "";
				/// <summary>
				/// データ型。
				/// </summary>
				private string dataType = "";
				/// <summary>
				/// フィールド。
				/// </summary>
				private int[] fields;
	
				/// <summary>
				/// ID。
				/// </summary>
				[System.Xml.Serialization.XmlAttribute( "Id" )]
				public string Id
				{
					get
					{
						return this.id;
					}
					set
					{
						this.id = value;
					}
				}
				/// <summary>
				/// データ型。
				/// </summary>
				[System.Xml.Serialization.XmlElement]
				public string DataType
				{
					get
					{
						return this.dataType;
					}
					set
					{
						this.dataType = value;
					}
				}
				/// <summary>
				/// データ型。
				/// </summary>
				[System.Xml.Serialization.XmlIgnore]
				public ImpDataType ImpDataType
				{
					get
					{
						// Builds a new ImpDataType from the stored string on every read; only the
						// DataType string goes into the XML.
						return new ImpDataType( this.dataType );
					}
					set
					{
						this.dataType = value.Kind;
					}
				}
				/// <summary>
				/// フィールド。
				/// </summary>
				[System.Xml.Serialization.XmlArrayItem( "FieldNo", typeof( int ) )]
				public int[] Fields
				{
					get
					{
						return this.fields;
					}
					set
					{
						this.fields = value;
					}
				}
		
				/// <summary>
				/// デフォルトコンストラクタ。
				/// </summary>
				public _ImpSetting()
				{
				}

				/// <summary>
				/// 初期化付コンストラクタ。
				/// </summary>
				/// <param name="id"></param>
				/// <param name="impDataType"></param>
				/// <param name="fields"></param>
				public _ImpSetting( string id, ImpDataType impDataType, int[] fields)
				{
					this.id = id;
					// A null data type is stored as an empty string, which matches no case in
					// GetFieldName.
					this.dataType = (impDataType == null ? "" : impDataType.Kind);
					// The array is kept by reference, so later changes to the caller's array show
					// up here.
					this.fields = fields;
				}

				/// <summary>
				/// 取込み時に必須フィールドかどうか。
				/// </summary>
				/// <param name="index">順番</param>
				/// <returns></returns>
				public bool IsNecessaryField( int index )
				{
					// The key is the id followed by the position, so id "Name" with index 1 gives
					// "Name1" and returns true. Only Name0 and Name1 are required; every other
					// listed key and any unknown key return false.
					switch ( this.id + index ) {
						case "Name0":
							return true;
						case "Name1":
							return true;
						case "KanaName0":
							return false;
						case "KanaName1":
							return false;
						case "Sex0":
							return false;
						case "Birthday0":
							return false;
						case "AddressNumber0":
							return false;
						case "AddressNumber1":
							return false;
						case "AddressKind0":
							return false;
						case "Address0":
							return false;
						case "Address1":
							return false;
						case "Address2":
							return false;
						case "Address3":
							return false;
						case "Tel0":
							return false;
						case "Tel1":
							return false;
						case "Tel2":
							return false;
						case "Cellular0":
							return false;
						case "Cellular1":
							return false;
						case "Cellular2":
							return false;
						case "Mail0":
							return false;
						case "Mail1":
							return false;
						case "MemberCode0":
							return false;
						case "Remark0":
							return false;
						default:
							return false;
					}
				}

				/// <summary>
				/// 取込み設定名前配列。
				/// </summary>
				/// <param name="index"></param>
				/// <returns></returns>
				public string[] GetSettingNames( int index )
				{
					// Uses the same id-plus-position key as IsNecessaryField and returns three
					// labels: the item, a sub-item that is empty where there is none, and the
					// part. For example, "AddressNumber" with index 1 gives address, postal code
					// and lower four digits. An unknown key gives an empty array, so reading
					// element 0 of it would throw.
					switch ( this.id + index ) {
						case "Name0":
							return new string[ 3 ]{ "顧客名", "", "姓" };
						case "Name1":
							return new string[ 3 ]{ "顧客名", "", "名" };
						case "KanaName0":
							return new string[ 3 ]{ "顧客名カナ", "", "姓" };
						case "KanaName1":
							return new string[ 3 ]{ "顧客名カナ", "", "名" };
						case "Sex0":
							return new string[ 3 ]{ "性別", "", "" };
						case "Birthday0":
							return new string[ 3 ]{ "生年月日", "", "" };
						case "AddressNumber0":
							return new string[ 3 ]{ "住所", "郵便番号", "上３桁" };
						case "AddressNumber1":
							return new string[ 3 ]{ "住所", "郵便番号", "下４桁" };
						case "AddressKind0":
							return new string[ 3 ]{ "住所", "都道府県", "" };
						case "Address0":
							return new string[ 3 ]{ "住所", "市区郡", "" };
						case "Address1":
							return new string[ 3 ]{ "住所", "町村", "" };
						case "Address2":
							return new string[ 3 ]{ "住所", "番地", "" };
						case "Address3":
							return new string[ 3 ]{ "住所", "建物等", "" };
						case "Tel0":
							return new string[ 3 ]{ "電話番号", "", "市外局番" };
						case "Tel1":
							return new string[ 3 ]{ "電話番号", "", "市内局番" };
						case "Tel2":
							return new string[ 3 ]{ "電話番号", "", "下４桁" };
						case "Cellular0":
							return new string[ 3 ]{ "携帯番号", "", "上３桁" };
						case "Cellular1":
							return new string[ 3 ]{ "携帯番号", "", "中４桁" };
						case "Cellular2":
							return new string[ 3 ]{ "携帯番号", "", "下４桁" };
						case "Mail0":
							return new string[ 3 ]{ "Ｅメール", "", "アカウント" };
						case "Mail1":
							return new string[ 3 ]{ "Ｅメール", "", "ドメイン" };
						case "MemberCode0":
							return new string[ 3 ]{ "会員コード", "", "" };
						case "Remark0":
							return new string[ 3 ]{ "注意事項", "", "" };
						default:
							return new string[ 0 ];
					}
				}

				/// <summary>
				/// フィールド名。
				/// </summary>
				/// <param name="index"></param>
				/// <returns></returns>
				public string GetFieldName( int index )
				{
					// The stored data type sits between the id and the position, so id "Tel", data
					// type "TEL_EA" and index 2 give "TelTEL_EA2", the label for the last four
					// digits. A combination that is not listed, including one with an empty data
					// type, returns an empty string.
					switch ( this.id + this.dataType + index ) {
						case "NameNAM_EA0":
							return "顧客名（姓）";
						case "NameNAM_EA1":
							return "顧客名（名）";
						case "NameNAM_SP0":
							return "顧客名";
						case "KanaNameNAM_EA0":
							return "顧客名カナ（姓）";
						case "KanaNameNAM_EA1":
							return "顧客名カナ（名）";
						case "KanaNameNAM_SP0":
							return "顧客名カナ";
						case "SexSEX_CH0":
							return "性別";
						case "SexSEX_CO0":
							return "性別（コード）";
						case "TelTEL_EA0":
							return "電話番号（市外局番）";
						case "TelTEL_EA1":
							return "電話番号（市内局番）";
						case "TelTEL_EA2":
							return "電話番号（下４桁）";
						case "TelTEL_HY0":
							return "電話番号";
						case "CellularTEL_EA0":
							return "携帯番号（上３桁）";
						case "CellularTEL_EA1":
							return "携帯番号（中４桁）";
						case "CellularTEL_EA2":
							return "携帯番号（下４桁）";
						case "CellularTEL_HY0":
							return "携帯番号";
						case "MailMAL_EA0":
							return "Ｅメール（アカウント）";
						case "MailMAL_EA1":
							return "Ｅメール（ドメイン）";
						case "MailMAL_AT0":
							return "Ｅメール";
						case "BirthdayDTE_EA0":
							return "生年月日（年）";
						case "BirthdayDTE_EA1":
							return "生年月日（月）";
						case "BirthdayDTE_EA2":
							return "生年月日（日）";
						case "BirthdayDTE_AN0":
							return "生年月日";
						case "AddressNumberADN_EA0":
							return "郵便番号（上３桁）";
						case "AddressNumberADN_EA1":
							return "郵便番号（下４桁）";
						case "AddressNumberADN_HY0":
							return "郵便番号";
						// All three AddressKind data types share one label, so the label alone
						// does not tell them apart.
						case "AddressKindADK_TE0":
							return "住所（都道府県）";
						case "AddressKindADK_NU0":
							return "住所（都道府県）";
						case "AddressKindADK_CO0":
							return "住所（都道府県）";
						case "AddressADD_EA0":
							return "住所（市区郡）";
						case "AddressADD_EA1":
							return "住所（町村）";
						case "AddressADD_EA2":
							return "住所（番地）";
						case "AddressADD_EA3":
							return "住所（建物等）";
						case "AddressADD_ON0":
							return "住所";
						case "AddressADD_TW0":
							return "住所（都道府県 + 市区郡）";
						case "AddressADD_TW1":
							return "住所（町村 + 番地 + 建物等）";
						case "MemberCodeCDE_NO0":
							return "会員コード";
						case "RemarkTXT_NO0":
							return "注意事項";
						default:
							return "";
					}
				}
		
				/// <summary>
				/// データ型。
				/// </summary>
				/// <returns></returns>
				public IList<ImpDataType> GetImpDataTypeList()
				{
					// Lists the data types offered for this id in the order they are added. A new
					// list is built on each call, and an id that is not listed gives an empty
					// list.
					IList<ImpDataType> impDataTypeList = new List<ImpDataType>();
					switch ( this.id ) {
						case "Name":
						case "KanaName":
							impDataTypeList.Add( ImpDataType.NameSpaceSplit );
							impDataTypeList.Add( ImpDataType.NameEach );
							break;
						case "Sex":
							impDataTypeList.Add( ImpDataType.SexChar );
							break;
						case "Birthday":
							impDataTypeList.Add( ImpDataType.DateAnnoDomini );
							impDataTypeList.Add( ImpDataType.DateEach );
							break;
						case "AddressNumber":
							impDataTypeList.Add( ImpDataType.AddressNumberHyphenSplit );
							impDataTypeList.Add( ImpDataType.AddressNumberEach );
							break;
						case "AddressKind":
							impDataTypeList.Add( ImpDataType.AddressKindText );
							impDataTypeList.Add( ImpDataType.AddressKindNumber );
							impDataTypeList.Add( ImpDataType.AddressKindCode );
							break;
						case "Address":
							impDataTypeList.Add( ImpDataType.AddressEach );
							break;
						// Tel and Cellular fall through to the same two choices, as Name and
						// KanaName do above.
						case "Tel":
						case "Cellular":
							impDataTypeList.Add( ImpDataType.TelHyphenSplit );
							impDataTypeList.Add( ImpDataType.TelEach );
							break;
						case "Mail":
							impDataTypeList.Add( ImpDataType.MailAtMarkSplit );
							impDataTypeList.Add( ImpDataType.MailEach );
							break;
						case "MemberCode":
							impDataTypeList.Add( ImpDataType.CodeNormal );
							break;
						case "Remark":
							impDataTypeList.Add( ImpDataType.TextNormal );
							impDataTypeList.Add( ImpDataType.TextTwin );
							break;
					}
					return impDataTypeList;
				}

				/// <summary>
				/// フィールドテキスト。
				/// </summary>
				/// <param name="index"></param>
				/// <returns></returns>
				public string GetFieldText( int index )
				{
					// index must lie within fields. Field number 0 stands for no column assigned
					// and is shown as the word for none instead of a number.
					int fieldNo = this.fields[ index ];
					if ( fieldNo == 0 ) {
						return "なし";
					}
					return fieldNo.ToString();
				}
				/// <summary>
				/// フィールドテキスト
				/// </summary>
				/// <returns></returns>
				public string GetFieldText()
				{
					// Appends every entry followed by a comma, then trims the final comma: fields
					// {3, 0, 5} grow to "3,なし,5," and end as "3,なし,5". An empty array leaves the
					// text empty, because the trim needs more than one character.
					string text = "";
					foreach ( int fieldNo in this.fields ) {
						if ( fieldNo == 0 ) {
							text += "なし,";
						} else {
							text += fieldNo + ",";
						}
					}
					if ( text.Length > 1 ) {
						text = text.Remove( text.Length - 1, 1 );
					}
					return text;
				}

				/// <summary>
				/// 割り当てたデータ。
				/// </summary>
				/// <param name="index"></param>
				/// <param name="customerImpData"></param>
				/// <returns></returns>
				public string GetArrangeData( int index, CustomerImpData customerImpData )
				{
					// A field number of 0 returns the not-assigned text without touching
					// customerImpData; any other number is passed unchanged to GetFieldData.
					int fieldNo = this.fields[ index ];
					if ( fieldNo == 0 ) {
						return "割当てをしない";
					}
					return customerImpData.GetFieldData( fieldNo );
				}

				/// <summary>
				/// 割り当てたデータ
				/// </summary>
				/// <param name="customerImpData"></param>
				/// <returns></returns>
				public string GetArrangeData( CustomerImpData customerImpData )
				{
					// Uses the same comma joining as GetFieldText(), with each assigned field
					// replaced by its data from customerImpData and each 0 by the not-assigned
					// text.
					string text = "";
					foreach ( int fieldNo in this.fields ) {
						if ( fieldNo == 0 ) {
							text += "割当てをしない,";
						} else {
							text += customerImpData.GetFieldData( fieldNo ) + ",";
						}
					}
					if ( text.Length > 1 ) {
						text = text.Remove( text.Length - 1, 1 );
					}
					return text;
				}
			}
		}


		/// <summary>
		/// 顧客データの取込み設定。
		/// </summary>
		private _CustomerImp customerImp = new _CustomerImp();
		/// <summary>
		/// 顧客データの取込み設定。
		/// </summary>
		[System.Xml.Serialization.XmlElement]
		public _CustomerImp CustomerImp
		{
			get
			{
				return this.customerImp;
			}
			set
			{
				this.customerImp = value;
			}
		}
	}
}
