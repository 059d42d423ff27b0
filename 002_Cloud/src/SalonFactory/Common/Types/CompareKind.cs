namespace Cloud.SalonFactory.Common.Types {
	/// <summary>比較区分（前年との比較の単位）</summary>
	public sealed class CompareKind : AbstractKindBase {

		/// <summary>週（曜日）</summary>
		private const string WEEK = "W";

		/// <summary>日付</summary>
		private const string DAY = "D";

		/// <summary>週（曜日）</summary>
		public static CompareKind Week {
			// Each read returns a new instance. Clone copies only the code.
			get { return new CompareKind(WEEK); }
		}

		/// <summary>日付</summary>
		public static CompareKind Day {
			get { return new CompareKind(DAY); }
		}

		private CompareKind() { }

		private CompareKind(string kind) : base(kind) { }

		public CompareKind Clone() {
			return new CompareKind(this.kind);
		}
	}
}
