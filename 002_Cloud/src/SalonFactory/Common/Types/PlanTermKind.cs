namespace Cloud.SalonFactory.Common.Types {
	/// <summary>周期区分</summary>
	public sealed class PlanTermKind : AbstractKindBase {

		/// <summary>毎日</summary>
		public const string CodeEveryDay = "D";

		/// <summary>毎週</summary>
		public const string CodeEveryWeek = "W";

		/// <summary>毎月</summary>
		public const string CodeEveryMonth = "M";

		/// <summary>第○週/毎月</summary>
		public const string CodeEveryMonthWeek = "N";

		/// <summary>毎年</summary>
		public const string CodeEveryYear = "Y";

		/// <summary>第○週/毎年</summary>
		public const string CodeEveryYearWeek = "Z";

		/// <summary>期間/毎年</summary>
		public const string CodeEveryYearSpan = "S";

		/// <summary>未選択</summary>
		public static PlanTermKind None {
			// Uses the parameterless constructor, so its code is the base default that Name
			// matches against NONE.
			get { return new PlanTermKind(); }
		}

		/// <summary>毎日</summary>
		public static PlanTermKind EveryDay {
			get { return new PlanTermKind(CodeEveryDay); }
		}

		/// <summary>毎週</summary>
		public static PlanTermKind EveryWeek {
			get { return new PlanTermKind(CodeEveryWeek); }
		}

		/// <summary>毎月</summary>
		public static PlanTermKind EveryMonth {
			get { return new PlanTermKind(CodeEveryMonth); }
		}

		/// <summary>第○週/毎月</summary>
		public static PlanTermKind EveryMonthWeek {
			get { return new PlanTermKind(CodeEveryMonthWeek); }
		}

		/// <summary>毎年</summary>
		public static PlanTermKind EveryYear {
			get { return new PlanTermKind(CodeEveryYear); }
		}

		/// <summary>第○週/毎年</summary>
		public static PlanTermKind EveryYearWeek {
			get { return new PlanTermKind(CodeEveryYearWeek); }
		}

		private PlanTermKind() { }

		/// <summary>
		/// Private, so outside code gets instances only through the static properties and Clone.
		/// </summary>
		private PlanTermKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				// Unknown codes are logged and return the base ERROR text rather than throwing, so
				// a caller showing the name still gets a string.
				switch (this.kind) {
					case NONE: return "";
					case CodeEveryDay: return "毎日";
					case CodeEveryWeek: return "毎週";
					case CodeEveryMonth: return "毎月";
					case CodeEveryMonthWeek: return "第○週/毎月";
					case CodeEveryYear: return "毎年";
					case CodeEveryYearWeek: return "第○週/毎年";
					case CodeEveryYearSpan: return "期間/毎年";
					default: logger.Warn("不正な周期区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>
		/// Each test is an exact code match, so None and unknown codes make all of them false.
		/// </summary>
		public bool IsEveryMonth() { return this.kind == CodeEveryMonth; }

		public bool IsEveryYear() { return this.kind == CodeEveryYear; }

		public bool IsEveryYearWeek() { return this.kind == CodeEveryYearWeek; }

		public bool IsEveryYearSpan() { return this.kind == CodeEveryYearSpan; }

		public PlanTermKind Clone() {
			// Copies the code, which is all the state this class holds.
			return new PlanTermKind(this.kind);
		}
	}
}
