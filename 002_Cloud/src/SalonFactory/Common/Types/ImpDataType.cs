namespace Cloud.SalonFactory.Common.Types {
	/// <summary>顧客取込データ形式</summary>
	public sealed class ImpDataType : AbstractKindBase {

		/// <summary>空白区切り</summary>
		private const string NAME_SPACE_SPLIT = "NAM_SP";

		/// <summary>姓名別</summary>
		private const string NAME_EACH = "NAM_EA";

		/// <summary>文字（男/女）</summary>
		private const string SEX_CHAR = "SEX_CH";

		/// <summary>西暦日付</summary>
		private const string DATE_ANNO_DOMINI = "DTE_AN";

		/// <summary>年月日別</summary>
		private const string DATE_EACH = "DTE_EA";

		/// <summary>そのまま</summary>
		private const string CODE_NORMAL = "CDE_NO";

		/// <summary>住所別</summary>
		private const string ADDRESS_EACH = "ADD_EA";

		/// <summary>ハイフン区切り</summary>
		private const string ADDRESS_NUMBER_HYPHEN_SPLIT = "ADN_HY";

		/// <summary>上下別</summary>
		private const string ADDRESS_NUMBER_EACH = "ADN_EA";

		/// <summary>名称</summary>
		private const string ADDRESS_KIND_TEXT = "ADK_TE";

		/// <summary>番号</summary>
		private const string ADDRESS_KIND_NUMBER = "ADK_NU";

		/// <summary>区分コード</summary>
		private const string ADDRESS_KIND_CODE = "ADK_CO";

		/// <summary>ハイフン区切り</summary>
		private const string TEL_HYPHEN_SPLIT = "TEL_HY";

		/// <summary>市外局番等別</summary>
		private const string TEL_EACH = "TEL_EA";

		/// <summary>＠区切り</summary>
		private const string MAIL_AT_MARK_SPLIT = "MAL_AT";

		/// <summary>ユーザー・ドメイン別</summary>
		private const string MAIL_EACH = "MAL_EA";

		/// <summary>そのまま</summary>
		private const string TEXT_NORMAL = "TXT_NO";

		/// <summary>２項目結合</summary>
		private const string TEXT_TWIN = "TXT_TW";

		/// <summary>未選択</summary>
		public static ImpDataType None {
			get { return new ImpDataType(); }
		}

		/// <summary>空白区切り</summary>
		public static ImpDataType NameSpaceSplit {
			get { return new ImpDataType(NAME_SPACE_SPLIT); }
		}

		/// <summary>姓名別</summary>
		public static ImpDataType NameEach {
			get { return new ImpDataType(NAME_EACH); }
		}

		/// <summary>文字（男/女）</summary>
		public static ImpDataType SexChar {
			get { return new ImpDataType(SEX_CHAR); }
		}

		/// <summary>西暦日付</summary>
		public static ImpDataType DateAnnoDomini {
			get { return new ImpDataType(DATE_ANNO_DOMINI); }
		}

		/// <summary>年月日別</summary>
		public static ImpDataType DateEach {
			get { return new ImpDataType(DATE_EACH); }
		}

		/// <summary>そのまま</summary>
		public static ImpDataType CodeNormal {
			get { return new ImpDataType(CODE_NORMAL); }
		}

		/// <summary>住所別</summary>
		public static ImpDataType AddressEach {
			get { return new ImpDataType(ADDRESS_EACH); }
		}

		/// <summary>ハイフン区切り</summary>
		public static ImpDataType AddressNumberHyphenSplit {
			get { return new ImpDataType(ADDRESS_NUMBER_HYPHEN_SPLIT); }
		}

		/// <summary>上下別</summary>
		public static ImpDataType AddressNumberEach {
			get { return new ImpDataType(ADDRESS_NUMBER_EACH); }
		}

		/// <summary>名称</summary>
		public static ImpDataType AddressKindText {
			get { return new ImpDataType(ADDRESS_KIND_TEXT); }
		}

		/// <summary>番号</summary>
		public static ImpDataType AddressKindNumber {
			get { return new ImpDataType(ADDRESS_KIND_NUMBER); }
		}

		/// <summary>区分コード</summary>
		public static ImpDataType AddressKindCode {
			get { return new ImpDataType(ADDRESS_KIND_CODE); }
		}

		/// <summary>ハイフン区切り</summary>
		public static ImpDataType TelHyphenSplit {
			get { return new ImpDataType(TEL_HYPHEN_SPLIT); }
		}

		/// <summary>市外局番等別</summary>
		public static ImpDataType TelEach {
			get { return new ImpDataType(TEL_EACH); }
		}

		/// <summary>＠区切り</summary>
		public static ImpDataType MailAtMarkSplit {
			get { return new ImpDataType(MAIL_AT_MARK_SPLIT); }
		}

		/// <summary>ユーザー・ドメイン別</summary>
		public static ImpDataType MailEach {
			get { return new ImpDataType(MAIL_EACH); }
		}

		/// <summary>そのまま</summary>
		public static ImpDataType TextNormal {
			get { return new ImpDataType(TEXT_NORMAL); }
		}

		/// <summary>２項目結合</summary>
		public static ImpDataType TextTwin {
			get { return new ImpDataType(TEXT_TWIN); }
		}

		public ImpDataType() { }

		public ImpDataType(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "";
					case NAME_SPACE_SPLIT: return "空白区切り";
					case NAME_EACH: return "姓名別";
					case SEX_CHAR: return "文字（男/女）";
					case DATE_ANNO_DOMINI: return "西暦日付";
					case DATE_EACH: return "年月日別";
					case CODE_NORMAL: return "そのまま";
					case ADDRESS_EACH: return "住所別";
					case ADDRESS_NUMBER_HYPHEN_SPLIT: return "ハイフン区切り";
					case ADDRESS_NUMBER_EACH: return "上下別";
					case ADDRESS_KIND_TEXT: return "名称";
					case ADDRESS_KIND_NUMBER: return "番号";
					case ADDRESS_KIND_CODE: return "区分コード";
					case TEL_HYPHEN_SPLIT: return "ハイフン区切り";
					case TEL_EACH: return "市外局番等別";
					case MAIL_AT_MARK_SPLIT: return "＠区切り";
					case MAIL_EACH: return "ユーザー・ドメイン別";
					case TEXT_NORMAL: return "そのまま";
					case TEXT_TWIN: return "２項目結合";
					default: logger.Warn("不正な区分:" + this.kind); return ERROR;
				}
			}
		}

		public ImpDataType Clone() {
			return new ImpDataType(this.kind);
		}
	}
}
