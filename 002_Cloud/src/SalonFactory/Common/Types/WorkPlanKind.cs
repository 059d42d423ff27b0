/*
 * Wraps a staff work plan code (work, reservation hours, vacation, no-reservation day or other),
 * with a long and a short display name and one test per code. Each static property returns a new
 * instance.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 勤務予定区分を表す列挙可能な型安全な列挙型クラス
	/// 不変オブジェクト
	/// </summary>
	public sealed class WorkPlanKind : AbstractKindBase {

		public const string WORK = "W";
		public const string RESERVE = "R";
		public const string VACATION = "V";
		public const string NO_RESERVE = "N";
		public const string FREE_PLAN = "F";

		/// <summary>
		/// Built with the parameterless constructor rather than from one of the code constants.
		/// </summary>
		public static WorkPlanKind None {
			get { return new WorkPlanKind(); }
		}

		public static WorkPlanKind Work {
			get { return new WorkPlanKind(WorkPlanKind.WORK); }
		}

		public static WorkPlanKind Reserve {
			get { return new WorkPlanKind(WorkPlanKind.RESERVE); }
		}

		public static WorkPlanKind Vacation {
            get { return new WorkPlanKind(WorkPlanKind.VACATION); }
		}

		public static WorkPlanKind NoReserve {
			get { return new WorkPlanKind(WorkPlanKind.NO_RESERVE); }
		}

		public static WorkPlanKind FreePlan {
			get { return new WorkPlanKind(WorkPlanKind.FREE_PLAN); }
		}

		private WorkPlanKind() { }

		private WorkPlanKind(string kind) : base(kind) { }

		/// <summary>
		/// Long label for each code; WORK reads 時間変更 here but 出勤 in ShortName. An unknown code logs
		/// a warning and gives ？.
		/// </summary>
		public string Name {
			get {
				switch (kind) {
				case WORK:
					return "時間変更";
				case RESERVE:
					return "予約受付時間";
				case NO_RESERVE:
					return "予約不可日";
				case VACATION:
					return "休暇日";
				case FREE_PLAN:
					return "その他";
				default:
					logger.Warn("不正な勤務予定区分:" + kind);
					return "？";
				}
			}
		}

		/// <summary>
		/// Short label for each code, with the same warning and ？ for an unknown code.
		/// </summary>
		public string ShortName {
			get {
				switch (kind) {
				case WORK:
					return "出勤";
				case RESERVE:
					return "予約";
				case NO_RESERVE:
					return "予約不可";
				case VACATION:
					return "休暇";
				case FREE_PLAN:
					return "その他";
				default:
					logger.Warn("不正な勤務予定区分:" + kind);
					return "？";
				}
			}
		}

		public bool IsWork() {
			return kind == WORK;
		}

		public bool IsReserve() {
			return kind == RESERVE;
		}

		public bool IsVacation() {
			return kind == VACATION;
		}

		public bool IsNoReserve() {
			return kind == NO_RESERVE;
		}

		public bool IsFreePlan() {
			return kind == FREE_PLAN;
		}

		#region ICloneable メンバ

		public WorkPlanKind Clone() {
			return new WorkPlanKind(kind);
		}

		#endregion
	}
}
