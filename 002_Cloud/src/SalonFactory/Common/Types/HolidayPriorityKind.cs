using log4net;
namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// HolidayPriorityKindの概要の説明です。
	/// </summary>
	public sealed class HolidayPriorityKind: AbstractKindExBase {
		/// <summary>
		/// HOLIDAY_PRIORITY用定数
		/// </summary>
		private const string HOLIDAY_PRIORITY = "H";
		/// <summary>
		/// PLAN_PRIORITY用定数
		/// </summary>
		private const string PLAN_PRIORITY = "P";
		/// <summary>
		/// Noneのプロパティ
		/// </summary>
		public static HolidayPriorityKind None {
			// Returns a new instance on each call, so it is safe to change with the setters.
			get {
				return new HolidayPriorityKind();
			}
		}
		/// <summary>
		/// HolidayPriorityのプロパティ
		/// </summary>
		public static HolidayPriorityKind HolidayPriority {
			get {
				return new HolidayPriorityKind(HOLIDAY_PRIORITY);
			}
		}
		/// <summary>
		/// PlanPriorityのプロパティ
		/// </summary>
		public static HolidayPriorityKind PlanPriority {
			get {
				return new HolidayPriorityKind(PLAN_PRIORITY);
			}
		}
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		private HolidayPriorityKind() {
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private HolidayPriorityKind(string kind): base (kind) {}
		/// <summary>
		/// Nameのgetプロパティメソッド
		/// </summary>
		public string Name {
			get {
				// Unknown codes are logged as a warning and shown as the error mark, not thrown.
				switch (kind) {
					case NONE:
						return "なし";
					case HOLIDAY_PRIORITY:
						return "定休日優先";
					case PLAN_PRIORITY:
						return "予定優先";
					default:
						logger.Warn("不正な定休日優先区分:" + kind);
						return AbstractKindBase.ERROR;
				}
			}
		}
		/// <summary>
		/// 定休日優先判定
		/// </summary>
		/// <returns></returns>
		public bool IsHolidayPriority() {
			// Only holiday priority counts as true, so plan priority and unset both leave Mark
			// empty.
			return kind == HOLIDAY_PRIORITY;
		}
		/// <summary>
		/// 予定優先判定
		/// </summary>
		/// <returns></returns>
		public bool IsPlanPriority() {
			// Plan priority is its own test. A false result from IsHolidayPriority does not imply
			// plan priority, since the value may be unset.
			return kind == PLAN_PRIORITY;
		}
		/// <summary>
		/// 定休日優先をセットする
		/// </summary>
		public void SetHolidayPriority() {
			kind = HOLIDAY_PRIORITY;
		}
		/// <summary>
		/// 予定優先をセットする
		/// </summary>
		public void SetPlanPriority() {
			kind = PLAN_PRIORITY;
		}
		protected override bool IsTrue() {
			return IsHolidayPriority();
		}
		public HolidayPriorityKind Clone() {
			return new HolidayPriorityKind(kind);
		}
	}
}
