namespace Cloud.SalonFactory.Common.Types {
	/// <summary>売上日報区分</summary>
	public sealed class SlipDailyReportKind : AbstractKindBase {

		/// <summary>当日</summary>
		private const string TODAY = "T";

		/// <summary>前日</summary>
		private const string YESTERDAY = "Y";

		/// <summary>未選択</summary>
		public static SlipDailyReportKind None {
			get { return new SlipDailyReportKind(); }
		}

		/// <summary>当日</summary>
		public static SlipDailyReportKind Today {
			get { return new SlipDailyReportKind(TODAY); }
		}

		/// <summary>前日</summary>
		public static SlipDailyReportKind Yesterday {
			get { return new SlipDailyReportKind(YESTERDAY); }
		}

		private SlipDailyReportKind() { }

		private SlipDailyReportKind(string kind) : base(kind) { }

		/// <summary>
		/// Only Today is tested. Yesterday and None both give false, so treating false as the
		/// previous day also covers an unset value.
		/// </summary>
		public bool IsToday() { return this.kind == TODAY; }

		public SlipDailyReportKind Clone() {
			return new SlipDailyReportKind(this.kind);
		}
	}
}
