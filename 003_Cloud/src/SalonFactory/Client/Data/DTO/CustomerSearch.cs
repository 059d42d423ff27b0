/*
 * Holds every condition of one customer search as a mutable object whose fields are read and
 * written through pass-through properties. Scalar and string conditions start as zero or null, and
 * the composite conditions (names, ranges, kinds, mail, address number) start as fresh default
 * objects. Key turns the condition number alone into the identity string. Clone builds an
 * independent copy by cloning each composite member. IsValid takes a condition name as text and
 * reports whether that condition currently holds input, using a different emptiness test for each
 * kind of field.
 */
using System;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO {
	/// <summary>
	/// 顧客検索DTOクラスです。
	/// </summary>
	public sealed class CustomerSearch : AbstractDtoBase {
		/// <summary>
		/// 検索条件番号変数
		/// </summary>
		private int conditionNumber = 0;

		/// <summary>
		/// 検索条件名変数
		/// </summary>
		private string conditionName;

		/// <summary>
		/// 検索条件備考変数
		/// </summary>
		private string conditionRemark;

		/// <summary>
		/// 顧客登録区分ex変数
		/// </summary>
		private CustomerRegKindEx customerRegKindEx = CustomerRegKindEx.None;

		/// <summary>
		/// 会員コード変数
		/// </summary>
		private string memberCode;

		/// <summary>
		/// 顧客コード変数
		/// </summary>
		private string customerCode;

		/// <summary>
		/// フリガナ氏名変数
		/// </summary>
		private Name kanaName = new Name();

		/// <summary>
		/// 氏名変数
		/// </summary>
		private Name name = new Name();

		/// <summary>
		/// 性別区分リスト変数
		/// </summary>
		private string sexKindList;

		/// <summary>
		/// 生年月日範囲変数
		/// </summary>
		private MultiDateRange birthDateRange = new MultiDateRange();

		/// <summary>
		/// 電話番号変数
		/// </summary>
		private string tel;

		/// <summary>
		/// 携帯番号変数
		/// </summary>
		private string cellular;

		/// <summary>
		/// メールアドレス変数
		/// </summary>
		private Mail mail = new Mail();

		/// <summary>
		/// DM(Ex)変数
		/// </summary>
		private DMSendKindEx dmMailKindEx = DMSendKindEx.None;

		/// <summary>
		/// DM郵便(Ex)変数
		/// </summary>
		private DMSendKindEx dmPostKindEx = DMSendKindEx.None;

		/// <summary>
		/// 紹介者フリガナ氏名変数
		/// </summary>
		private Name introducerKanaName = new Name();

		/// <summary>
		/// 住所番号変数
		/// </summary>
		private AddressNumber addressNumber = new AddressNumber();
		/// <summary>
		/// 住所区分リスト変数
		/// </summary>
		private string addressKindList;

		/// <summary>
		/// 住所名称1変数
		/// </summary>
		private string addressName1;

		/// <summary>
		/// 住所名称2変数
		/// </summary>
		private string addressName2;

		/// <summary>
		/// 住所名称3変数
		/// </summary>
		private string addressName3;

		/// <summary>
		/// 住所名称4変数
		/// </summary>
		private string addressName4;

		/// <summary>
		/// 年齢コードリスト変数
		/// </summary>
		private string ageCodeList;

		/// <summary>
		/// 職業コードリスト変数
		/// </summary>
		private string workCodeList;

		/// <summary>
		/// 結婚コードリスト変数
		/// </summary>
		private string marriageCodeList;

		/// <summary>
		/// 趣味コードリスト変数
		/// </summary>
		private string hobbyCodeList;

		/// <summary>
		/// 性格コードリスト変数
		/// </summary>
		private string personalityCodeList;

		/// <summary>
		/// 動機コードリスト変数
		/// </summary>
		private string motiveCodeList;

		/// <summary>
		/// 自由1コードリスト変数
		/// </summary>
		private string free1CodeList;

		/// <summary>
		/// 自由2コードリスト変数
		/// </summary>
		private string free2CodeList;

		/// <summary>
		/// 自由3コードリスト変数
		/// </summary>
		private string free3CodeList;

		/// <summary>
		/// 自由4コードリスト変数
		/// </summary>
		private string free4CodeList;

		/// <summary>
		/// 自由5コードリスト変数
		/// </summary>
		private string free5CodeList;

		/// <summary>
		/// 担当者コードリスト変数
		/// </summary>
		private string chargeCodeList;

		/// <summary>
		/// 初回来店日範囲変数
		/// </summary>
		private DateRange firstInDateRange = new DateRange();

		/// <summary>
		/// 最終来店日範囲変数
		/// </summary>
		private DateRange lastInDateRange = new DateRange();

		/// <summary>
		/// 来客数合計範囲変数
		/// </summary>
		private NumericRange instateCountRange = new NumericRange();

		/// <summary>
		/// 利用料合計範囲変数
		/// </summary>
		private NumericRange totalPriceRange = new NumericRange();

		/// <summary>
		/// 活動状態区分EX変数
		/// </summary>
		private ActiveKindEx activeKindEx = ActiveKindEx.None;

		/// <summary>
		/// 注意状態区分EX変数
		/// </summary>
		private AttentionKindEx attentionKindEx = AttentionKindEx.None;

		/// <summary>
		/// 備考変数
		/// </summary>
		private string remark;

		/// <summary>
		/// 誕生月変数
		/// </summary>
		private string birthMonthList;

		/// <summary>
		/// 七五三年変数
		/// </summary>
		private int shichigosanYear = 0;

		/// <summary>
		/// 十三参り年変数
		/// </summary>
		private int jusanmairiYear = 0;

		/// <summary>
		/// 成人式年変数
		/// </summary>
		private int comingOfAgeYear = 0;

		/// <summary>
		/// 入学年変数
		/// </summary>
		private int entranceYear = 0;

		/// <summary>
		/// 入学学年変数
		/// </summary>
		private string entranceGradeList;

		/// <summary>
		/// 卒業年変数
		/// </summary>
		private int graduationYear = 0;

		/// <summary>
		/// 卒業学年リスト変数
		/// </summary>
		private string graduationGradeList;

		/// <summary>
		/// 期間集計日付範囲変数
		/// </summary>
		private DateRange termDateRange = new DateRange();

		/// <summary>
		/// 予約回数範囲変数
		/// </summary>
		private NumericRange termReserveCountRange = new NumericRange();

		/// <summary>
		/// 来客数範囲変数
		/// </summary>
		private NumericRange termInstateCountRange = new NumericRange();

		/// <summary>
		/// 利用料平均範囲変数
		/// </summary>
		private NumericRange termAveragePriceRange = new NumericRange();

		/// <summary>
		/// 利用料合計範囲変数
		/// </summary>
		private NumericRange termTotalPriceRange = new NumericRange();

		/// <summary>
		/// 購入DM区分リスト変数
		/// </summary>
		private string termDMKindList;

		/// <summary>
		/// 購入メニュー区分リスト変数
		/// </summary>
		private string termMenuList;

		/// <summary>
		/// 購入主担当区分リスト変数
		/// </summary>
		private string termMainChargeList;

		/// <summary>
		/// 登録日時時刻変数
		/// </summary>
		private DateTime registerDateTime = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CustomerSearch() {}

		/// <summary>
		/// 検索条件番号を設定取得します。
		/// </summary>
		public int ConditionNumber {
			// The condition number is the only input to Key, so two searches with the same number
			// produce the same key whatever their other conditions hold.
			get {
				return this.conditionNumber;
			}

			set {
				// No range check is made; the default of 0 yields the key "0", and a negative
				// number is stored and keyed as given.
				this.conditionNumber = value;
			}
		}

		/// <summary>
		/// 検索条件名を設定取得します。
		/// </summary>
		public string ConditionName {
			get {
				return this.conditionName;
			}

			set {
				this.conditionName = value;
			}
		}

		/// <summary>
		/// 検索条件備考を設定取得します。
		/// </summary>
		public string ConditionRemark {
			get {
				return this.conditionRemark;
			}

			set {
				this.conditionRemark = value;
			}
		}

		/// <summary>
		/// 顧客登録区分exを設定取得します。
		/// </summary>
		public CustomerRegKindEx CustomerRegKindEx {
			// Starts as CustomerRegKindEx.None, but IsValid judges this field with IsNormal rather
			// than IsNone, so a value counts as entered only when it is not the normal kind.
			get {
				return this.customerRegKindEx;
			}

			set {
				// Stores the reference it is given; Clone is the step that makes an independent
				// copy of it.
				this.customerRegKindEx = value;
			}
		}

		/// <summary>
		/// 会員コードを設定取得します。
		/// </summary>
		public string MemberCode {
			get {
				return this.memberCode;
			}

			set {
				this.memberCode = value;
			}
		}

		/// <summary>
		/// 顧客コードを設定取得します。
		/// </summary>
		public string CustomerCode {
			get {
				return this.customerCode;
			}

			set {
				this.customerCode = value;
			}
		}

		/// <summary>
		/// フリガナ氏名を設定取得します。
		/// </summary>
		public Name KanaName {
			get {
				// Returns the held Name object itself, so edits made through it change this search
				// directly.
				return this.kanaName;
			}

			set {
				// A Name passed in here is shared with the caller, because only the reference is
				// stored.
				this.kanaName = value;
			}
		}

		/// <summary>
		/// 氏名を設定取得します。
		/// </summary>
		public Name Name {
			get {
				return this.name;
			}

			set {
				this.name = value;
			}
		}

		/// <summary>
		/// 性別区分リストを設定取得します。
		/// </summary>
		public string SexKindList {
			get {
				return this.sexKindList;
			}

			set {
				this.sexKindList = value;
			}
		}

		/// <summary>
		/// 生年月日範囲を設定取得します。
		/// </summary>
		public MultiDateRange BirthDateRange {
			// Returns the held range object itself, so changing its settings through this getter
			// changes this search; IsValid reads only its RangeKind.
			get {
				return this.birthDateRange;
			}

			set {
				// Setting null is accepted here and Clone keeps it null, but
				// IsValid("BirthDateRange") reads RangeKind on it without a check, so that call
				// needs a non-null range.
				this.birthDateRange = value;
			}
		}

		/// <summary>
		/// 電話番号を設定取得します。
		/// </summary>
		public string Tel {
			get {
				return this.tel;
			}

			set {
				this.tel = value;
			}
		}

		/// <summary>
		/// 携帯番号を設定取得します。
		/// </summary>
		public string Cellular {
			get {
				return this.cellular;
			}

			set {
				this.cellular = value;
			}
		}

		/// <summary>
		/// メールアドレスを設定取得します。
		/// </summary>
		public Mail Mail {
			// IsValid treats the mail condition as entered when its ToString result is non-empty,
			// not by any separate flag.
			get {
				return this.mail;
			}

			set {
				this.mail = value;
			}
		}

		/// <summary>
		/// DM(Ex)を設定取得します。
		/// </summary>
		public DMSendKindEx DMMailKindEx {
			// Defaults to DMSendKindEx.None; IsValid reports it as entered once it is anything but
			// none.
			get {
				return this.dmMailKindEx;
			}

			set {
				this.dmMailKindEx = value;
			}
		}

		/// <summary>
		/// DM郵便(Ex)を設定取得します。
		/// </summary>
		public DMSendKindEx DMPostKindEx {
			get {
				return this.dmPostKindEx;
			}

			set {
				this.dmPostKindEx = value;
			}
		}

		/// <summary>
		/// 紹介者フリガナ氏名を設定取得します。
		/// </summary>
		public Name IntroducerKanaName {
			get {
				return this.introducerKanaName;
			}

			set {
				this.introducerKanaName = value;
			}
		}

		/// <summary>
		/// 住所番号を設定取得します。
		/// </summary>
		public AddressNumber AddressNumber {
			// IsValid judges the address number by whether its ToString result is non-empty.
			get {
				return this.addressNumber;
			}

			set {
				this.addressNumber = value;
			}
		}

		/// <summary>
		/// 住所区分リストを設定取得します。
		/// </summary>
		public string AddressKindList {
			get {
				return this.addressKindList;
			}

			set {
				this.addressKindList = value;
			}
		}

		/// <summary>
		/// 住所名称1を設定取得します。
		/// </summary>
		public string AddressName1 {
			get {
				return this.addressName1;
			}

			set {
				this.addressName1 = value;
			}
		}

		/// <summary>
		/// 住所名称2を設定取得します。
		/// </summary>
		public string AddressName2 {
			get {
				return this.addressName2;
			}

			set {
				this.addressName2 = value;
			}
		}

		/// <summary>
		/// 住所名称3を設定取得します。
		/// </summary>
		public string AddressName3 {
			get {
				return this.addressName3;
			}

			set {
				this.addressName3 = value;
			}
		}

		/// <summary>
		/// 住所名称4を設定取得します。
		/// </summary>
		public string AddressName4 {
			get {
				return this.addressName4;
			}

			set {
				this.addressName4 = value;
			}
		}

		/// <summary>
		/// 年齢コードリストを設定取得します。
		/// </summary>
		public string AgeCodeList {
			get {
				return this.ageCodeList;
			}

			set {
				this.ageCodeList = value;
			}
		}

		/// <summary>
		/// 職業コードリストを設定取得します。
		/// </summary>
		public string WorkCodeList {
			get {
				return this.workCodeList;
			}

			set {
				this.workCodeList = value;
			}
		}

		/// <summary>
		/// 結婚コードリストを設定取得します。
		/// </summary>
		public string MarriageCodeList {
			get {
				return this.marriageCodeList;
			}

			set {
				this.marriageCodeList = value;
			}
		}

		/// <summary>
		/// 趣味コードリストを設定取得します。
		/// </summary>
		public string HobbyCodeList {
			get {
				return this.hobbyCodeList;
			}

			set {
				this.hobbyCodeList = value;
			}
		}

		/// <summary>
		/// 性格コードリストを設定取得します。
		/// </summary>
		public string PersonalityCodeList {
			get {
				return this.personalityCodeList;
			}

			set {
				this.personalityCodeList = value;
			}
		}

		/// <summary>
		/// 動機コードリストを設定取得します。
		/// </summary>
		public string MotiveCodeList {
			get {
				return this.motiveCodeList;
			}

			set {
				this.motiveCodeList = value;
			}
		}

		/// <summary>
		/// 自由1コードリストを設定取得します。
		/// </summary>
		public string Free1CodeList {
			get {
				return this.free1CodeList;
			}

			set {
				this.free1CodeList = value;
			}
		}

		/// <summary>
		/// 自由2コードリストを設定取得します。
		/// </summary>
		public string Free2CodeList {
			get {
				return this.free2CodeList;
			}

			set {
				this.free2CodeList = value;
			}
		}

		/// <summary>
		/// 自由3コードリストを設定取得します。
		/// </summary>
		public string Free3CodeList {
			get {
				return this.free3CodeList;
			}

			set {
				this.free3CodeList = value;
			}
		}

		/// <summary>
		/// 自由4コードリストを設定取得します。
		/// </summary>
		public string Free4CodeList {
			get {
				return this.free4CodeList;
			}

			set {
				this.free4CodeList = value;
			}
		}

		/// <summary>
		/// 自由5コードリストを設定取得します。
		/// </summary>
		public string Free5CodeList {
			get {
				return this.free5CodeList;
			}

			set {
				this.free5CodeList = value;
			}
		}

		/// <summary>
		/// 担当者コードリストを設定取得します。
		/// </summary>
		public string ChargeCodeList {
			get {
				return this.chargeCodeList;
			}

			set {
				this.chargeCodeList = value;
			}
		}

		/// <summary>
		/// 初回来店日範囲を設定取得します。
		/// </summary>
		public DateRange FirstInDateRange {
			// The first-visit range counts as entered in IsValid only when its RangeKind is not
			// none; its bounds are not inspected.
			get {
				return this.firstInDateRange;
			}

			set {
				this.firstInDateRange = value;
			}
		}

		/// <summary>
		/// 最終来店日範囲を設定取得します。
		/// </summary>
		public DateRange LastInDateRange {
			// Tested the same way as FirstInDateRange, through RangeKind alone.
			get {
				return this.lastInDateRange;
			}

			set {
				this.lastInDateRange = value;
			}
		}

		/// <summary>
		/// 来客数合計範囲を設定取得します。
		/// </summary>
		public NumericRange InstateCountRange {
			get {
				return this.instateCountRange;
			}

			set {
				this.instateCountRange = value;
			}
		}

		/// <summary>
		/// 利用料合計範囲を設定取得します。
		/// </summary>
		public NumericRange TotalPriceRange {
			get {
				return this.totalPriceRange;
			}

			set {
				this.totalPriceRange = value;
			}
		}

		/// <summary>
		/// 活動状態区分exを設定取得します。
		/// </summary>
		public ActiveKindEx ActiveKindEx {
			get {
				return this.activeKindEx;
			}

			set {
				this.activeKindEx = value;
			}
		}

		/// <summary>
		/// 注意状態区分exを設定取得します。
		/// </summary>
		public AttentionKindEx AttentionKindEx {
			get {
				return this.attentionKindEx;
			}

			set {
				this.attentionKindEx = value;
			}
		}

		/// <summary>
		/// 備考を設定取得します。
		/// </summary>
		public string Remark {
			get {
				return this.remark;
			}

			set {
				this.remark = value;
			}
		}

		/// <summary>
		/// 誕生月を設定取得します。
		/// </summary>
		public string BirthMonthList {
			get {
				return this.birthMonthList;
			}

			set {
				this.birthMonthList = value;
			}
		}

		/// <summary>
		/// 七五三年を設定取得します。
		/// </summary>
		public int ShichigosanYear {
			// Zero is the default and means no year; IsValid counts the year as given only when it
			// is greater than 0, so a negative value is treated as unset.
			get {
				return this.shichigosanYear;
			}

			set {
				this.shichigosanYear = value;
			}
		}

		/// <summary>
		/// 十三参り年を設定取得します。
		/// </summary>
		public int JusanmairiYear {
			get {
				return this.jusanmairiYear;
			}

			set {
				this.jusanmairiYear = value;
			}
		}

		/// <summary>
		/// 成人式年を設定取得します。
		/// </summary>
		public int ComingOfAgeYear {
			get {
				return this.comingOfAgeYear;
			}

			set {
				this.comingOfAgeYear = value;
			}
		}

		/// <summary>
		/// 入学年を設定取得します。
		/// </summary>
		public int EntranceYear {
			// The entrance year is never checked alone; IsValid answers for it only under the name
			// "Entrance", together with EntranceGradeList.
			get {
				return this.entranceYear;
			}

			set {
				this.entranceYear = value;
			}
		}

		/// <summary>
		/// 入学学年を設定取得します。
		/// </summary>
		public string EntranceGradeList {
			// Required with EntranceYear: IsValid("Entrance") is true only when both are set, for
			// example year 2020 with a null grade list gives false.
			get {
				return this.entranceGradeList;
			}

			set {
				this.entranceGradeList = value;
			}
		}

		/// <summary>
		/// 卒業年を設定取得します。
		/// </summary>
		public int GraduationYear {
			// Paired with GraduationGradeList under the name "Graduation" in IsValid, in the same
			// way as the entrance pair.
			get {
				return this.graduationYear;
			}

			set {
				this.graduationYear = value;
			}
		}

		/// <summary>
		/// 卒業学年リストを設定取得します。
		/// </summary>
		public string GraduationGradeList {
			// A non-empty list with GraduationYear still 0 makes IsValid("Graduation") false.
			get {
				return this.graduationGradeList;
			}

			set {
				this.graduationGradeList = value;
			}
		}

		/// <summary>
		/// 期間集計日付範囲を設定取得します。
		/// </summary>
		public DateRange TermDateRange {
			get {
				return this.termDateRange;
			}

			set {
				this.termDateRange = value;
			}
		}

		/// <summary>
		/// 予約回数範囲を設定取得します。
		/// </summary>
		public NumericRange TermReserveCountRange {
			get {
				return this.termReserveCountRange;
			}

			set {
				this.termReserveCountRange = value;
			}
		}

		/// <summary>
		/// 来客数範囲を設定取得します。
		/// </summary>
		public NumericRange TermInstateCountRange {
			get {
				return this.termInstateCountRange;
			}

			set {
				this.termInstateCountRange = value;
			}
		}

		/// <summary>
		/// 利用料平均範囲を設定取得します。
		/// </summary>
		public NumericRange TermAveragePriceRange {
			get {
				return this.termAveragePriceRange;
			}

			set {
				this.termAveragePriceRange = value;
			}
		}

		/// <summary>
		/// 利用料合計範囲を設定取得します。
		/// </summary>
		public NumericRange TermTotalPriceRange {
			get {
				return this.termTotalPriceRange;
			}

			set {
				this.termTotalPriceRange = value;
			}
		}

		/// <summary>
		/// 購入DM区分リストを設定取得します。
		/// </summary>
		public string TermDMKindList {
			get {
				return this.termDMKindList;
			}

			set {
				this.termDMKindList = value;
			}
		}

		/// <summary>
		/// 購入メニュー区分リストを設定取得します。
		/// </summary>
		public string TermMenuList {
			get {
				return this.termMenuList;
			}

			set {
				this.termMenuList = value;
			}
		}

		/// <summary>
		/// 購入主担当区分リストを設定取得します。
		/// </summary>
		public string TermMainChargeList {
			get {
				return this.termMainChargeList;
			}

			set {
				this.termMainChargeList = value;
			}
		}

		/// <summary>
		/// 登録日時時刻を設定取得します。
		/// </summary>
		public DateTime RegisterDateTime {
			// Starts at SalonFactoryCommon.NULL_DATE; IsValid has no case for it, so
			// IsValid("RegisterDateTime") falls to the default and returns false.
			get {
				return this.registerDateTime;
			}

			// DateTime is a value type, so the stored value cannot be changed later through the
			// caller's variable.
			set {
				this.registerDateTime = value;
			}
		}

		/// <summary>
		/// キーを取得します。
		/// </summary>
		public override string Key {
			// Built from the condition number alone through CreateKey, so the key never reflects
			// the other conditions.
			get {
				return CustomerSearch.CreateKey(this.conditionNumber);
			}
		}

		/// <summary>
		/// キーを作成します。
		/// </summary>
		/// <returns>キー</returns>
		public static string CreateKey(int conditionNumber) {
			// Formats the number as text, for example 12 becomes "12" and the default 0 becomes
			// "0"; having this static lets a caller build the key for a lookup without holding an
			// instance.
			return conditionNumber.ToString();
		}

		/// <summary>
		/// クローンを作成します。
		/// </summary>
		/// <returns>メンバの内容が複製された値オブジェクト</returns>
		public CustomerSearch Clone() {
			// Starts from a fresh instance, whose default members are then replaced one by one by
			// the assignments below.
			CustomerSearch clone = new CustomerSearch();
			// Numbers and strings are assigned directly; strings are immutable, so sharing them
			// does not link the two objects.
			clone.ConditionNumber = this.conditionNumber;
			clone.ConditionName = this.conditionName;
			clone.ConditionRemark = this.conditionRemark;
			// Each composite member is copied through its own Clone, and a null member stays null
			// in the copy rather than being replaced by a default object.
			clone.CustomerRegKindEx = (this.customerRegKindEx == null) ? null : this.customerRegKindEx.Clone();
			clone.MemberCode = this.memberCode;
			clone.CustomerCode = this.customerCode;
			clone.KanaName = (this.kanaName == null) ? null : this.kanaName.Clone();
			clone.Name = (this.name == null) ? null : this.name.Clone();
			clone.SexKindList = this.sexKindList;
			clone.BirthDateRange = (this.birthDateRange == null) ? null : this.birthDateRange.Clone();
			clone.Tel = this.tel;
			clone.Cellular = this.cellular;
			clone.Mail = (this.mail == null) ? null : this.mail.Clone();
			clone.DMMailKindEx = (this.dmMailKindEx == null) ? null : this.dmMailKindEx.Clone();
			clone.DMPostKindEx = (this.dmPostKindEx == null) ? null : this.dmPostKindEx.Clone();
			clone.IntroducerKanaName = (this.introducerKanaName == null) ? null : this.introducerKanaName.Clone();
			clone.AddressNumber = (this.addressNumber == null) ? null : this.addressNumber.Clone();
			clone.AddressKindList = this.addressKindList;
			clone.AddressName1 = this.addressName1;
			clone.AddressName2 = this.addressName2;
			clone.AddressName3 = this.addressName3;
			clone.AddressName4 = this.addressName4;
			clone.AgeCodeList = this.ageCodeList;
			clone.WorkCodeList = this.workCodeList;
			clone.MarriageCodeList = this.marriageCodeList;
			clone.HobbyCodeList = this.hobbyCodeList;
			clone.PersonalityCodeList = this.personalityCodeList;
			clone.MotiveCodeList = this.motiveCodeList;
			clone.Free1CodeList = this.free1CodeList;
			clone.Free2CodeList = this.free2CodeList;
			clone.Free3CodeList = this.free3CodeList;
			clone.Free4CodeList = this.free4CodeList;
			clone.Free5CodeList = this.free5CodeList;
			clone.ChargeCodeList = this.chargeCodeList;
			clone.FirstInDateRange = (this.firstInDateRange == null) ? null : this.firstInDateRange.Clone();
			clone.LastInDateRange = (this.lastInDateRange == null) ? null : this.lastInDateRange.Clone();
			clone.InstateCountRange = (this.instateCountRange == null) ? null : this.instateCountRange.Clone();
			clone.TotalPriceRange = (this.totalPriceRange == null) ? null : this.totalPriceRange.Clone();
			clone.ActiveKindEx = (this.activeKindEx == null) ? null : this.activeKindEx.Clone();
			clone.AttentionKindEx = (this.attentionKindEx == null) ? null : this.attentionKindEx.Clone();
			clone.Remark = this.remark;
			clone.BirthMonthList = this.birthMonthList;
			clone.ShichigosanYear = this.shichigosanYear;
			clone.JusanmairiYear = this.jusanmairiYear;
			clone.ComingOfAgeYear = this.comingOfAgeYear;
			clone.EntranceYear = this.entranceYear;
			clone.EntranceGradeList = this.entranceGradeList;
			clone.GraduationYear = this.graduationYear;
			clone.GraduationGradeList = this.graduationGradeList;
			clone.TermDateRange = (this.termDateRange == null) ? null : this.termDateRange.Clone();
			clone.TermReserveCountRange = (this.termReserveCountRange == null) ? null : this.termReserveCountRange.Clone();
			clone.TermInstateCountRange = (this.termInstateCountRange == null) ? null : this.termInstateCountRange.Clone();
			clone.TermAveragePriceRange = (this.termAveragePriceRange == null) ? null : this.termAveragePriceRange.Clone();
			clone.TermTotalPriceRange = (this.termTotalPriceRange == null) ? null : this.termTotalPriceRange.Clone();
			clone.TermDMKindList = this.termDMKindList;
			clone.TermMenuList = this.termMenuList;
			clone.TermMainChargeList = this.termMainChargeList;
			// The registration time is a DateTime value and is copied by assignment.
			clone.RegisterDateTime = this.registerDateTime;
			// The row ID comes from the inherited rowId field, so the copy keeps the same row
			// identity as the source.
			clone.RowID = this.rowId;
			return clone;
		}

		/// <summary>
		/// 項目毎の入力を確認します。
		/// </summary>
		/// <returns>もし何か入力されていればtrue</returns>
		public bool IsValid(string kind) {
			// The kind text must match a case label exactly, with the same letters and case; the
			// labels mostly follow the property names, except "Entrance" and "Graduation".
			switch (kind) {
				case "CustomerRegKindEx":
					// Uses IsNormal, not IsNone, so a customer registration kind counts as entered
					// only when it differs from the normal kind.
					return !this.customerRegKindEx.IsNormal();

				case "MemberCode":
					return !string.IsNullOrEmpty(this.memberCode);

				case "CustomerCode":
					return !string.IsNullOrEmpty(this.customerCode);

				case "KanaName":
					// Composite text conditions such as names are tested through their ToString
					// result, so a Name counts as entered whenever that text is non-empty.
					return !string.IsNullOrEmpty(this.kanaName.ToString());

				case "Name":
					return !string.IsNullOrEmpty(this.name.ToString());

				case "SexKindList":
					return !string.IsNullOrEmpty(this.sexKindList);

				case "BirthDateRange":
					// Range conditions are entered when their RangeKind is not none; the field
					// must hold an object, since RangeKind is read without a null check.
					return !this.birthDateRange.RangeKind.IsNone();

				case "Tel":
					return !string.IsNullOrEmpty(this.tel);

				case "Cellular":
					return !string.IsNullOrEmpty(this.cellular);
				
				case "Mail":
					return !string.IsNullOrEmpty(this.mail.ToString());

				case "DMMailKindEx":
					return !this.dmMailKindEx.IsNone();

				case "DMPostKindEx":
					return !this.dmPostKindEx.IsNone();

				case "IntroducerKanaName":
					return !string.IsNullOrEmpty(this.introducerKanaName.ToString());

				case "AddressNumber":
					return !string.IsNullOrEmpty(this.addressNumber.ToString());

				case "AddressKindList":
					return !string.IsNullOrEmpty(this.addressKindList);
				
				case "AddressName1":
					return !string.IsNullOrEmpty(this.addressName1);

				case "AddressName2":
					return !string.IsNullOrEmpty(this.addressName2);

				case "AddressName3":
					return !string.IsNullOrEmpty(this.addressName3);

				case "AddressName4":
					return !string.IsNullOrEmpty(this.addressName4);

				case "AgeCodeList":
					return !string.IsNullOrEmpty(this.ageCodeList);

				case "WorkCodeList":
					return !string.IsNullOrEmpty(this.workCodeList);

				case "MarriageCodeList":
					return !string.IsNullOrEmpty(this.marriageCodeList);

				case "HobbyCodeList":
					return !string.IsNullOrEmpty(this.hobbyCodeList);

				case "PersonalityCodeList":
					return !string.IsNullOrEmpty(this.personalityCodeList);

				case "MotiveCodeList":
					return !string.IsNullOrEmpty(this.motiveCodeList);

				case "Free1CodeList":
					return !string.IsNullOrEmpty(this.free1CodeList);

				case "Free2CodeList":
					return !string.IsNullOrEmpty(this.free2CodeList);

				case "Free3CodeList":
					return !string.IsNullOrEmpty(this.free3CodeList);

				case "Free4CodeList":
					return !string.IsNullOrEmpty(this.free4CodeList);

				case "Free5CodeList":
					return !string.IsNullOrEmpty(this.free5CodeList);

				case "ChargeCodeList":
					return !string.IsNullOrEmpty(this.chargeCodeList);
				
				case "FirstInDateRange":
					return !this.firstInDateRange.RangeKind.IsNone();

				case "LastInDateRange":
					return !this.lastInDateRange.RangeKind.IsNone();

				case "InstateCountRange":
					return !this.instateCountRange.RangeKind.IsNone();

				case "TotalPriceRange":
					return !this.totalPriceRange.RangeKind.IsNone();

				case "ActiveKindEx":
					return !this.activeKindEx.IsNone();

				case "AttentionKindEx":
					return !this.attentionKindEx.IsNone();

				case "Remark":
					return !string.IsNullOrEmpty(this.remark);

				case "BirthMonthList":
					return !string.IsNullOrEmpty(this.birthMonthList);

				case "ShichigosanYear":
					// Year conditions count as entered only when strictly positive, so 0 and
					// negative values both mean not entered.
					return this.shichigosanYear > 0;

				case "JusanmairiYear":
					return this.jusanmairiYear > 0;

				case "ComingOfAgeYear":
					return this.comingOfAgeYear > 0;

				case "Entrance":
					// Both parts are needed: year 0 with a grade list, or a year with an empty or
					// null list, both give false.
					return (this.entranceYear > 0) && (!string.IsNullOrEmpty(this.entranceGradeList));

				case "Graduation":
					return (this.graduationYear > 0) && (!string.IsNullOrEmpty(this.graduationGradeList));

				case "TermDateRange":
					return !this.termDateRange.RangeKind.IsNone();

				case "TermReserveCountRange":
					return !this.termReserveCountRange.RangeKind.IsNone();
			
				case "TermInstateCountRange":
					return !this.termInstateCountRange.RangeKind.IsNone();
	
				case "TermAveragePriceRange":
					return !this.termAveragePriceRange.RangeKind.IsNone();
			
				case "TermTotalPriceRange":
					return !this.termTotalPriceRange.RangeKind.IsNone();
			
				case "TermDMKindList":
					return !string.IsNullOrEmpty(this.termDMKindList);
			
				case "TermMenuList":
					return !string.IsNullOrEmpty(this.termMenuList);
			
				case "TermMainChargeList":
					return !string.IsNullOrEmpty(this.termMainChargeList);

				// Any name not listed, including one with different letter case, leaves the switch
				// here.
				default:
					break;
			}

			// Unknown kinds are reported as having no input rather than raising an error.
			return false;
		}
	}
}
