namespace Cloud.SalonFactory.Common.Types {
	/// <summary>年区分</summary>
	public sealed class YearKind : AbstractKindBase {

		/// <summary>年（１月始まり）</summary>
		private const string YEAR = "Y";

		/// <summary>年度</summary>
		private const string FISCAL = "F";

		/// <summary>年（１月始まり）</summary>
		public static YearKind Year {
			get { return new YearKind(YEAR); }
		}

		/// <summary>年度</summary>
		public static YearKind Fiscal {
			get { return new YearKind(FISCAL); }
		}

		/// <summary>
		/// Constructors are private, so outside code gets instances only through Year, Fiscal and
		/// Clone.
		/// </summary>
		private YearKind() { }

		private YearKind(string kind) : base(kind) { }

		/// <summary>
		/// The copy holds the same code, "Y" or "F".
		/// </summary>
		public YearKind Clone() {
			return new YearKind(this.kind);
		}
	}
}
