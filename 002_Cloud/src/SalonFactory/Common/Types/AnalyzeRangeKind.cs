/*
 * Represents an analysis range kind as a two-letter code held in the inherited kind field. Every
 * static property such as Time or Age builds a new instance, so callers never share one and can
 * change its Kind freely. Name and UnitText map the code to display labels. Any code outside the
 * five constants returns NONE without logging a warning.
 */
using log4net;

namespace Cloud.SalonFactory.Common.Types
{
	public sealed class AnalyzeRangeKind : AbstractKindBase {
		public const string
			TIME = "TM", AGE = "AG", COMING_CYCLE = "CC",
			CUSTOMER_UNIT_PRICE = "CP", TOTAL_PRICE = "EP";

		/// <summary>
		/// Noneのプロパティ
		/// </summary>
		public static AnalyzeRangeKind None {
			get {
				return new AnalyzeRangeKind(NONE);
			}
		}

		/// <summary>
		/// Timeのプロパティ
		/// </summary>
		public static AnalyzeRangeKind Time {
			get {
				return new AnalyzeRangeKind(TIME);
			}
		}
		/// <summary>
		/// Ageのプロパティ
		/// </summary>
		public static AnalyzeRangeKind Age {
			get {
				return new AnalyzeRangeKind(AGE);
			}
		}

		/// <summary>
		/// ComingCycleのプロパティ
		/// </summary>
		public static AnalyzeRangeKind ComingCycle {
			get {
				return new AnalyzeRangeKind(COMING_CYCLE);
			}
		}

		/// <summary>
		/// CustomerUnitPriceのプロパティ
		/// </summary>
		public static AnalyzeRangeKind CustomerUnitPrice {
			get {
				return new AnalyzeRangeKind(CUSTOMER_UNIT_PRICE);
			}
		}

		/// <summary>
		/// TotalPriceのプロパティ
		/// </summary>
		public static AnalyzeRangeKind TotalPrice {
			get {
				return new AnalyzeRangeKind(TOTAL_PRICE);
			}
		}

		/// <summary>
		/// Nameのgetプロパティメソッド
		/// </summary>
		public string Name {
			get {
				switch (kind) {
					case TIME:
						return "時間帯";
					case AGE:
						return "年齢帯";
					case COMING_CYCLE:
						return "来店周期帯";
					case CUSTOMER_UNIT_PRICE:
						return "客単価帯";
					case TOTAL_PRICE:
						return "合計購入金額帯";
					default:
						return NONE;
				}
			}
		}

		/// <summary>
		/// UnitTextのgetプロパティメソッド
		/// </summary>
		public string UnitText {
			// TIME has no unit and falls to the default branch along with unknown codes;
			// CUSTOMER_UNIT_PRICE and TOTAL_PRICE share the same yen label.
			get {
				switch (kind) {
					case AGE:
						return "歳";
					case COMING_CYCLE:
						return "日";
					case CUSTOMER_UNIT_PRICE:
					case TOTAL_PRICE:
						return "円";
					default:
						return NONE;
				}
			}
		}

		/// <summary>
		/// 時間帯判定
		/// </summary>
		/// <returns></returns>
		public bool IsTime()
		{
			return kind == TIME;
		}
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		private AnalyzeRangeKind() {}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private AnalyzeRangeKind(string kind): base (kind) {}
		/// <summary>
		/// Copies only the code, so changing the copy's Kind leaves this instance alone.
		/// </summary>
		public AnalyzeRangeKind Clone() {
			return new AnalyzeRangeKind(kind);
		}
	}
}
