namespace Cloud.SalonFactory.Common.Types {
	/// <summary>売上集計区分</summary>
	public sealed class TotalKind : AbstractKindBase {

		/// <summary>月別</summary>
		private const string YEAR = "Y";

		/// <summary>日別</summary>
		private const string MONTH = "M";

		/// <summary>スタッフ別</summary>
		private const string DAY_EMPLOYEE = "E";

		/// <summary>月別</summary>
		public static TotalKind Year {
			// Each read builds a new instance, so compare kinds with IsYear and the other checks
			// rather than by reference.
			get { return new TotalKind(YEAR); }
		}

		/// <summary>日別</summary>
		public static TotalKind Month {
			get { return new TotalKind(MONTH); }
		}

		/// <summary>スタッフ別</summary>
		public static TotalKind DayEmployee {
			get { return new TotalKind(DAY_EMPLOYEE); }
		}

		private TotalKind() { }

		private TotalKind(string kind) : base(kind) { }

		/// <summary>
		/// Compares the stored code string, so a kind built from any other code is false for all
		/// three checks.
		/// </summary>
		public bool IsYear() { return this.kind == YEAR; }

		public bool IsMonth() { return this.kind == MONTH; }

		public bool IsDayEmployee() { return this.kind == DAY_EMPLOYEE; }
	}
}
