namespace Cloud.SalonFactory.Common.Types {
	/// <summary>レポート送信タイミング区分</summary>
	public sealed class ReportTimingKind : AbstractKindBase {

		/// <summary>即時</summary>
		private const string NOW = "N";

		/// <summary>時刻指定</summary>
		private const string SPECIFY = "S";

		/// <summary>間隔指定</summary>
		private const string INTERVAL = "I";

		/// <summary>未選択</summary>
		public static ReportTimingKind None {
			// None uses the parameterless constructor, so its code is the base default rather than
			// N, S or I.
			get { return new ReportTimingKind(); }
		}

		/// <summary>即時</summary>
		public static ReportTimingKind Now {
			get { return new ReportTimingKind(NOW); }
		}

		/// <summary>時刻指定</summary>
		public static ReportTimingKind Specify {
			get { return new ReportTimingKind(SPECIFY); }
		}

		/// <summary>間隔指定</summary>
		public static ReportTimingKind Interval {
			get { return new ReportTimingKind(INTERVAL); }
		}

		private ReportTimingKind() { }

		private ReportTimingKind(string kind) : base(kind) { }

		/// <summary>
		/// Each getter returns a new instance; compare timings by code, not by reference.
		/// </summary>
		public ReportTimingKind Clone() {
			return new ReportTimingKind(this.kind);
		}
	}
}
