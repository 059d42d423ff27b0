using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// クロス集計の項目区分。属性・フリー項目・支払方法は共通名称区分と同じコードです。
	/// </summary>
	public sealed class CrossAnalyzeKind : AbstractKindBase {

		/// <summary>コードと名称（一覧に並べる順）</summary>
		private static readonly string[,] KINDS = new string[,] {
			{ "YY", "年" }, { "YM", "年月" }, { "YW", "年週" }, { "YD", "年月日" },
			{ "MM", "月" }, { "WW", "週" }, { "DD", "日" }, { "YO", "曜日" }, { "TR", "時間帯" },
			{ "SX", "性別" }, { "AN", "年齢" }, { "AR", "年齢層" },
			{ CommonNameKind.AGE, "年代" }, { CommonNameKind.WORK, "職業" }, { CommonNameKind.MARRIAGE, "未既婚" },
			{ CommonNameKind.HOBBY, "趣味" }, { CommonNameKind.MOTIVE, "来店動機" }, { CommonNameKind.PERSONALITY, "性格" },
			{ CommonNameKind.FREE1, "フリー項目１" }, { CommonNameKind.FREE2, "フリー項目２" }, { CommonNameKind.FREE3, "フリー項目３" },
			{ CommonNameKind.FREE4, "フリー項目４" }, { CommonNameKind.FREE5, "フリー項目５" },
			{ CommonNameKind.PAYMENT, "支払方法" }, { "PR", "客単価" }, { "MS", "担当者" }, { "ME", "メニュー" },
		};

		/// <summary>フリー項目の名称（共通名称で付けた名前）</summary>
		private string freeItemName = "";

		/// <summary>指定なし</summary>
		public static CrossAnalyzeKind None {
			get { return new CrossAnalyzeKind(); }
		}

		/// <summary>縦軸の選択肢（全項目）</summary>
		public static IList<CrossAnalyzeKind> YearCrossAnalyzeKinds {
			// Builds a new list on each read in the row order of KINDS, so reordering KINDS
			// reorders the choices.
			get {
				IList<CrossAnalyzeKind> kinds = new List<CrossAnalyzeKind>();
				for (int i = 0; i < KINDS.GetLength(0); i++) {
					kinds.Add(new CrossAnalyzeKind(KINDS[i, 0]));
				}
				return kinds;
			}
		}

		/// <summary>横軸の選択肢（先頭が指定なし、続けて全項目）</summary>
		public static IList<CrossAnalyzeKind> NoneCrossAnalyzeKinds {
			get {
				// This relies on YearCrossAnalyzeKinds returning a new list. Inserting into a
				// shared list would add None again on every read.
				IList<CrossAnalyzeKind> kinds = YearCrossAnalyzeKinds;
				kinds.Insert(0, None);
				return kinds;
			}
		}

		private CrossAnalyzeKind() { }

		private CrossAnalyzeKind(string kind) : base(kind) { }

		/// <summary>区分名称。フリー項目は名前が付いていればその名前です。</summary>
		public string Name {
			get {
				// NONE is checked before the table lookup because it is not a row of KINDS and
				// would otherwise be logged as invalid.
				if (this.kind == NONE) {
					return "指定なし";
				}
				// The custom name replaces the table name only for FREE1 to FREE5. An empty name
				// falls back to the table, e.g. "フリー項目１".
				if (IsFreeItem() && !string.IsNullOrEmpty(this.freeItemName)) {
					return this.freeItemName;
				}
				for (int i = 0; i < KINDS.GetLength(0); i++) {
					if (KINDS[i, 0] == this.kind) {
						return KINDS[i, 1];
					}
				}
				// Any code not in KINDS, ADDRESS_NUMBER among them, is logged and gives ERROR
				// instead of throwing.
				logger.Warn("不正なクロス集計区分:" + this.kind);
				return ERROR;
			}
		}

		/// <summary>フリー項目の名称</summary>
		public string FreeItemName {
			get { return this.freeItemName; }
			// Name uses this value only when IsFreeItem is true. On other kinds it is stored but
			// ignored.
			set { this.freeItemName = value; }
		}

		/// <summary>フリー項目１～５か</summary>
		public bool IsFreeItem() {
			// These codes are the CommonNameKind constants, so changing a constant there changes
			// which codes count as free items here.
			return this.kind == CommonNameKind.FREE1 || this.kind == CommonNameKind.FREE2 || this.kind == CommonNameKind.FREE3
				|| this.kind == CommonNameKind.FREE4 || this.kind == CommonNameKind.FREE5;
		}

		/// <summary>郵便番号（この版の選択肢にはありません）</summary>
		private const string ADDRESS_NUMBER = "AD";

		/// <summary>年を含む日付の項目（年・年月・年週・年月日）か</summary>
		public bool IsYear() {
			return this.kind == "YY" || this.kind == "YM" || this.kind == "YW" || this.kind == "YD";
		}

		/// <summary>週の項目（年週・週）か</summary>
		public bool IsWeek() {
			return this.kind == "YW" || this.kind == "WW";
		}

		/// <summary>範囲設定で区切る項目（時間帯・年齢層・客単価）か</summary>
		public bool IsRange() {
			// The age range is included through IsAgeRange. The plain age "AN" is not a range
			// item.
			return this.kind == "TR" || IsAgeRange() || this.kind == "PR";
		}

		/// <summary>年齢層か</summary>
		public bool IsAgeRange() {
			return this.kind == "AR";
		}

		/// <summary>郵便番号か</summary>
		public bool IsAddressNumber() {
			return this.kind == ADDRESS_NUMBER;
		}

		/// <summary>顧客の項目（性別・年齢・属性・フリー項目）か。非会員は不明になります。</summary>
		public bool IsCustomer() {
			return IsSex() || this.kind == "AN" || this.kind == CommonNameKind.AGE || this.kind == CommonNameKind.WORK
				|| this.kind == CommonNameKind.MARRIAGE || this.kind == CommonNameKind.HOBBY || this.kind == CommonNameKind.MOTIVE
				|| this.kind == CommonNameKind.PERSONALITY || IsFreeItem();
		}

		/// <summary>性別か</summary>
		public bool IsSex() {
			return this.kind == "SX";
		}

		/// <summary>支払方法か</summary>
		public bool IsPayment() {
			return this.kind == CommonNameKind.PAYMENT;
		}

		/// <summary>担当者か</summary>
		public bool IsSlipCharge() {
			return this.kind == "MS";
		}

		/// <summary>メニューか</summary>
		public bool IsSlipMenu() {
			return this.kind == "ME";
		}

		/// <summary>同じコードの共通名称区分</summary>
		public CommonNameKind CreateCommonNameKind() {
			// The code is passed as it is. Nothing here limits it to the rows of KINDS that use
			// CommonNameKind constants.
			return new CommonNameKind(this.kind);
		}
	}
}
