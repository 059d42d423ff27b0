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

		/// <summary>空白区切り</summary>
		public static ImpDataType NameSpaceSplit {
			// Each code is six characters: a three-letter group matching the constant's prefix
			// (NAM, SEX, DTE, CDE, ADD, ADN, ADK, TEL, MAL, TXT), an underscore and a two-letter
			// form.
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
			// CodeNormal and TextNormal share the label "そのまま", so only the code tells them apart.
			get { return new ImpDataType(CODE_NORMAL); }
		}

		/// <summary>住所別</summary>
		public static ImpDataType AddressEach {
			get { return new ImpDataType(ADDRESS_EACH); }
		}

		/// <summary>ハイフン区切り</summary>
		public static ImpDataType AddressNumberHyphenSplit {
			// AddressNumberHyphenSplit and TelHyphenSplit share the label "ハイフン区切り"; compare
			// codes, not labels.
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

		private ImpDataType() { }

		/// <summary>
		/// Unlike the other kinds here, this constructor is public and checks nothing, so any
		/// string becomes an ImpDataType, including codes not listed above.
		/// </summary>
		public ImpDataType(string kind) : base(kind) { }
	}
}
