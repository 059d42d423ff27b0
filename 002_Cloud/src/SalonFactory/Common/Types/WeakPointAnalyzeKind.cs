using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 弱点分析区分クラス
	/// </summary>
	public sealed class WeakPointAnalyzeKind : AbstractKindBase {
		/// <summary>
		/// 単位指定なし
		/// </summary>
		public static WeakPointAnalyzeKind None { get { return new WeakPointAnalyzeKind(""); } }
		/// <summary>
		/// 年単位
		/// </summary>
		public const string YEAR = "YY";
		/// <summary>
		/// 月単位
		/// </summary>
		public const string MONTH = "MM";
		/// <summary>
		/// 週単位
		/// </summary>
		public const string WEEK_NUMBER = "WW";
		/// <summary>
		/// 日単位
		/// </summary>
		public const string DAY = "DD";
		/// <summary>
		/// 時間帯
		/// </summary>
		public const string TIME_RANGE = "TR";
		/// <summary>
		/// 性別
		/// </summary>
		public const string SEX = "SX";
		/// <summary>
		/// 郵便番号
		/// </summary>
		public const string ADDRESS_NUMBER = "AN";
		/// <summary>
		/// 職業
		/// </summary>
		public const string WORK = "WK";
		/// <summary>
		/// 未既婚
		/// </summary>
		public const string MARRIAGE = "MA";
		/// <summary>
		/// 趣味
		/// </summary>
		public const string HOBBY = "HO";
		/// <summary>
		/// 来店動機
		/// </summary>
		public const string MOTIVE = "MO";
		/// <summary>
		/// 性格
		/// </summary>
		public const string PERSONALITY = "PS";
		/// <summary>
		/// 年代
		/// </summary>
		public const string AGE = "AG";
		/// <summary>
		/// フリー項目１
		/// </summary>
		public const string FREE1 = "F1";
		/// <summary>
		/// フリー項目２
		/// </summary>
		public const string FREE2 = "F2";
		/// <summary>
		/// フリー項目３
		/// </summary>
		public const string FREE3 = "F3";
		/// <summary>
		/// フリー項目４
		/// </summary>
		public const string FREE4 = "F4";
		/// <summary>
		/// フリー項目５
		/// </summary>
		public const string FREE5 = "F5";
		/// <summary>
		/// 年齢帯
		/// </summary>
		public const string AGE_RANGE = "AR";
		/// <summary>
		/// 購入金額帯
		/// </summary>
		public const string PRICE_RANGE = "PR";
		/// <summary>
		/// 主担当
		/// </summary>
		public const string MAIN_SLIP_CHARGE = "MS";
		/// <summary>
		/// 支払い方法
		/// </summary>
		public const string PAYMENT = "PA";
		/// <summary>
		/// メニュー
		/// </summary>
		public const string MENU = "ME";
		/// <summary>
		/// 年単位
		/// </summary>
		public static WeakPointAnalyzeKind Year { get { return new WeakPointAnalyzeKind(YEAR); } }
		/// <summary>
		/// 月単位
		/// </summary>
		public static WeakPointAnalyzeKind Month { get { return new WeakPointAnalyzeKind(MONTH); } }
		/// <summary>
		/// 週単位
		/// </summary>
		public static WeakPointAnalyzeKind WeekNumber { get { return new WeakPointAnalyzeKind(WEEK_NUMBER); } }
		/// <summary>
		/// 日単位
		/// </summary>
		public static WeakPointAnalyzeKind Day { get { return new WeakPointAnalyzeKind(DAY); } }
		/// <summary>
		/// 時間帯
		/// </summary>
		public static WeakPointAnalyzeKind TimeRange { get { return new WeakPointAnalyzeKind(TIME_RANGE); } }
		/// <summary>
		/// 性別
		/// </summary>
		public static WeakPointAnalyzeKind Sex { get { return new WeakPointAnalyzeKind(SEX); } }
		/// <summary>
		/// 郵便番号
		/// </summary>
		public static WeakPointAnalyzeKind AddressNumber { get { return new WeakPointAnalyzeKind(ADDRESS_NUMBER); } }
		/// <summary>
		/// 職業
		/// </summary>
		public static WeakPointAnalyzeKind Work { get { return new WeakPointAnalyzeKind(WORK); } }
		/// <summary>
		/// 未既婚
		/// </summary>
		public static WeakPointAnalyzeKind Marriage { get { return new WeakPointAnalyzeKind(MARRIAGE); } }
		/// <summary>
		/// 趣味
		/// </summary>
		public static WeakPointAnalyzeKind Hobby { get { return new WeakPointAnalyzeKind(HOBBY); } }
		/// <summary>
		/// 来店動機
		/// </summary>
		public static WeakPointAnalyzeKind Motive { get { return new WeakPointAnalyzeKind(MOTIVE); } }
		/// <summary>
		/// 性格
		/// </summary>
		public static WeakPointAnalyzeKind Personality { get { return new WeakPointAnalyzeKind(PERSONALITY); } }
		/// <summary>
		/// 年代
		/// </summary>
		public static WeakPointAnalyzeKind Age { get { return new WeakPointAnalyzeKind(AGE); } }
		/// <summary>
		/// フリー項目１
		/// </summary>
		public static WeakPointAnalyzeKind Free1 { get { return new WeakPointAnalyzeKind(FREE1); } }
		/// <summary>
		/// フリー項目２
		/// </summary>
		public static WeakPointAnalyzeKind Free2 { get { return new WeakPointAnalyzeKind(FREE2); } }
		/// <summary>
		/// フリー項目３
		/// </summary>
		public static WeakPointAnalyzeKind Free3 { get { return new WeakPointAnalyzeKind(FREE3); } }
		/// <summary>
		/// フリー項目４
		/// </summary>
		public static WeakPointAnalyzeKind Free4 { get { return new WeakPointAnalyzeKind(FREE4); } }
		/// <summary>
		/// フリー項目５
		/// </summary>
		public static WeakPointAnalyzeKind Free5 { get { return new WeakPointAnalyzeKind(FREE5); } }
		/// <summary>
		/// 年齢帯
		/// </summary>
		public static WeakPointAnalyzeKind AgeRange { get { return new WeakPointAnalyzeKind(AGE_RANGE); } }
		/// <summary>
		/// 購入金額帯
		/// </summary>
		public static WeakPointAnalyzeKind PriceRange { get { return new WeakPointAnalyzeKind(PRICE_RANGE); } }
		/// <summary>
		/// 主担当
		/// </summary>
		public static WeakPointAnalyzeKind MainSlipCharge { get { return new WeakPointAnalyzeKind(MAIN_SLIP_CHARGE); } }
		/// <summary>
		/// 支払い方法
		/// </summary>
		public static WeakPointAnalyzeKind Payment { get { return new WeakPointAnalyzeKind(PAYMENT); } }
		/// <summary>
		/// メニュー
		/// </summary>
		public static WeakPointAnalyzeKind Menu { get { return new WeakPointAnalyzeKind(MENU); } }

		/// <summary>
		/// Display names for the five free items start empty, so Name returns an empty string for a
		/// free-item kind until FreeItemName has been set on that same instance.
		/// </summary>
		private string freeName1 = "";
		private string freeName2 = "";
		private string freeName3 = "";
		private string freeName4 = "";
		private string freeName5 = "";

		/// <summary>
		/// Instances come only from the static factories or Clone; each factory call builds a new
		/// object, so a name set on one instance never shows on another.
		/// </summary>
		private WeakPointAnalyzeKind() { }
		private WeakPointAnalyzeKind(string kind) : base(kind) { }

		/// <summary>
		/// 全弱点分析区分一覧リスト
		/// </summary>
		public static IList<WeakPointAnalyzeKind> NoneWeakPointAnalyzeKinds {
			// Despite the "all kinds" summary, this list omits the date units and the five free
			// items and starts with None, so it is only the non-date, non-free choices.
			get {
				IList<WeakPointAnalyzeKind> kinds = new List<WeakPointAnalyzeKind>();
				kinds.Add(None);
				kinds.Add(TimeRange);
				kinds.Add(Sex);
				kinds.Add(AddressNumber);
				kinds.Add(Work);
				kinds.Add(Marriage);
				kinds.Add(Hobby);
				kinds.Add(Motive);
				kinds.Add(Personality);
				kinds.Add(Age);
				kinds.Add(AgeRange);
				kinds.Add(PriceRange);
				kinds.Add(MainSlipCharge);
				kinds.Add(Payment);
				kinds.Add(Menu);
				return kinds;
			}
		}
		/// <summary>
		/// 一般名称区分作成
		/// </summary>
		/// <returns>一般名称区分</returns>
		public CommonNameKind CreateCommonNameKind() {
			// The new CommonNameKind carries the same code string, so the two-letter codes here
			// must match the codes CommonNameKind understands.
			return new CommonNameKind(kind);
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string Name {
			get {
				// Codes not listed here, including a null kind, are logged as a warning and shown
				// as "？" rather than throwing.
				switch (kind) {
					case "":
						return "指定なし";
					case YEAR:
						return "年";
					case MONTH:
						return "月単位";
					case WEEK_NUMBER:
						return "週番号単位";
					case DAY:
						return "日単位";
					case TIME_RANGE:
						return "時間帯";
					case SEX:
						return "性別";
					case ADDRESS_NUMBER:
						return "郵便番号";
					case AGE:
						return "年代";
					case WORK:
						return "職業";
					case MARRIAGE:
						return "未既婚";
					case HOBBY:
						return "趣味";
					case MOTIVE:
						return "来店動機";
					case PERSONALITY:
						return "性格";
					// Free items take their label from the per-instance name set through
					// FreeItemName, not from a fixed string.
					case FREE1:
						return this.freeName1;
					case FREE2:
						return this.freeName2;
					case FREE3:
						return this.freeName3;
					case FREE4:
						return this.freeName4;
					case FREE5:
						return this.freeName5;
					case AGE_RANGE:
						return "年齢帯";
					case PRICE_RANGE:
						return "購入金額帯";
					case MAIN_SLIP_CHARGE:
						return "主担当";
					case PAYMENT:
						return "支払い方法";
					case MENU:
						return "メニュー";
					default:
                        logger.Warn("不正な弱点分析区分:" + kind);
						return "？";
				}
			}
		}
		/// <summary>
		/// フリー項目名
		/// </summary>
		public string FreeItemName {
			// Only free-item kinds store the name; setting it on any other kind is silently
			// ignored. There is no getter, so the name is read back through Name.
			set {
				switch (kind) {
					case FREE1:
						this.freeName1 = value;
						break;
					case FREE2:
						this.freeName2 = value;
						break;
					case FREE3:
						this.freeName3 = value;
						break;
					case FREE4:
						this.freeName4 = value;
						break;
					case FREE5:
						this.freeName5 = value;
						break;
				}
			}
		}
		/// <summary>
		/// フリー項目か
		/// </summary>
		/// <returns>フリー項目ならtrue</returns>
		public bool IsFreeItem() {
			return kind == FREE1 || kind == FREE2 || kind == FREE3 || kind == FREE4 || kind == FREE5;
		}
		/// <summary>
		/// 年か
		/// </summary>
		/// <returns>年ならtrue</returns>
		public bool IsYear() {
			return kind == YEAR;
		}
		/// <summary>
		/// 時間単位区分か
		/// </summary>
		/// <returns>時間単位区分ならtrue</returns>
		public bool IsDateGroup() {
			return kind == MONTH || kind == WEEK_NUMBER || kind == DAY;
		}
		/// <summary>
		/// 顧客区分か
		/// </summary>
		/// <returns>顧客区分ならtrue</returns>
		public bool IsCustomer() {
			// Customer kinds are the customer attributes plus all five free items; the range and
			// slip kinds are excluded.
			return kind == SEX || kind == ADDRESS_NUMBER || kind == AGE ||
				kind == WORK || kind == MARRIAGE || kind == HOBBY ||
				kind == MOTIVE || kind == PERSONALITY ||
				kind == FREE1 || kind == FREE2 || kind == FREE3 || kind == FREE4 || kind == FREE5;
		}
		/// <summary>
		/// 週区分か
		/// </summary>
		/// <returns>週区分ならtrue</returns>
		public bool IsWeek() {
			return kind == WEEK_NUMBER;
		}
		/// <summary>
		/// 性別区分か
		/// </summary>
		/// <returns>性別区分ならtrue</returns>
		public bool IsSex() {
			return kind == SEX;
		}
		/// <summary>
		/// 郵便番号区分か
		/// </summary>
		/// <returns>郵便番号区分ならtrue</returns>
		public bool IsAddressNumber() {
			return kind == ADDRESS_NUMBER;
		}
		/// <summary>
		/// 年齢帯区分か
		/// </summary>
		/// <returns>年齢帯区分ならtrue</returns>
		public bool IsAgeRange() {
			return kind == AGE_RANGE;
		}
		/// <summary>
		/// 範囲指定区分か
		/// </summary>
		/// <returns>範囲指定区分ならtrue</returns>
		public bool IsRange() {
			// TIME_RANGE counts as a range but not as a slip kind, while PAYMENT counts as a slip
			// kind but not as a range.
			return kind == TIME_RANGE || kind == AGE_RANGE || kind == PRICE_RANGE;
		}
		/// <summary>
		/// 伝票弱点区分か
		/// </summary>
		/// <returns>伝票弱点区分ならtrue</returns>
		public bool IsSlip() {
			return kind == AGE_RANGE || kind == PRICE_RANGE || kind == PAYMENT;
		}
		/// <summary>
		/// 支払区分か
		/// </summary>
		/// <returns>支払区分ならtrue</returns>
		public bool IsPayment() {
			return kind == PAYMENT;
		}
		/// <summary>
		/// 主担当か
		/// </summary>
		/// <returns>主担当ならtrue</returns>
		public bool IsSlipCharge() {
			return kind == MAIN_SLIP_CHARGE;
		}
		/// <summary>
		/// メニューか
		/// </summary>
		/// <returns>メニューならtrue</returns>
		public bool IsSlipMenu() {
			return kind == MENU;
		}
		/// <summary>
		/// コピー
		/// </summary>
		/// <returns>弱点分析区分</returns>
		public WeakPointAnalyzeKind Clone() {
			// Clone copies only the code, so a free-item name set on this instance is lost in the
			// copy.
			return new WeakPointAnalyzeKind(kind);
		}
	}
}
