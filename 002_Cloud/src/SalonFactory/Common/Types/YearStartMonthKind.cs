namespace Cloud.SalonFactory.Common.Types {
	/// <summary>年度開始月区分</summary>
	public sealed class YearStartMonthKind : AbstractKindBase {

		/// <summary>１月</summary>
		private const string MONTH1 = "1";

		/// <summary>４月</summary>
		private const string MONTH4 = "4";

		/// <summary>１月</summary>
		public static YearStartMonthKind Month1 {
			get { return new YearStartMonthKind(MONTH1); }
		}

		/// <summary>４月</summary>
		public static YearStartMonthKind Month4 {
			get { return new YearStartMonthKind(MONTH4); }
		}

		private YearStartMonthKind() { }

		private YearStartMonthKind(string kind) : base(kind) { }

		/// <summary>
		/// Only "1" counts as January. "4" and any other code give false, so false alone does not
		/// mean April.
		/// </summary>
		public bool IsMonth1() { return this.kind == MONTH1; }
	}
}
