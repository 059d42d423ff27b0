using log4net;
namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// AllDayKindの概要の説明です。
	/// </summary>
	public sealed class AllDayKind: AbstractKindExBase {
		/// <summary>
		/// PART_TIME用定数
		/// </summary>
		private const string PART_TIME = "P";
		/// <summary>
		/// ALL_DAY用定数
		/// </summary>
		private const string ALL_DAY = "A";
		/// <summary>
		/// Noneのプロパティ
		/// </summary>
		public static AllDayKind None {
			// Each static accessor builds a new instance, so calling a setter on one never changes
			// another.
			get {
				return new AllDayKind();
			}
		}
		/// <summary>
		/// PrtTimeのプロパティ
		/// </summary>
		public static AllDayKind PartTime {
			get {
				return new AllDayKind(PART_TIME);
			}
		}
		/// <summary>
		/// AllDayのプロパティ
		/// </summary>
		public static AllDayKind AllDay {
			get {
				return new AllDayKind(ALL_DAY);
			}
		}
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		private AllDayKind() {
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private AllDayKind(string kind): base (kind) {}
		/// <summary>
		/// Nameのgetプロパティメソッド
		/// </summary>
		public string Name {
			get {
				// The empty code has its own label. Any other unknown code is logged and shown as
				// the error mark.
				switch (kind) {
					case NONE:
						return "なし";
					case PART_TIME:
						return "時間";
					case ALL_DAY:
						return "終日";
					default:
						logger.Warn("不正な終日区分:" + kind);
						return AbstractKindBase.ERROR;
				}
			}
		}
		/// <summary>
		/// 終日判定
		/// </summary>
		/// <returns></returns>
		public bool IsAllDay() {
			// The only case that sets Mark, so a part-time or unset value shows no mark.
			return kind == ALL_DAY;
		}
		/// <summary>
		/// 終日をセットする
		/// </summary>
		public void SetAllDay() {
			kind = ALL_DAY;
		}
		/// <summary>
		/// 時間指定をセットする
		/// </summary>
		public void SetPartTime() {
			kind = PART_TIME;
		}
		protected override bool IsTrue() {
			return IsAllDay();
		}
		public AllDayKind Clone() {
			return new AllDayKind(kind);
		}
	}
}
