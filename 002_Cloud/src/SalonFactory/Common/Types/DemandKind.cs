namespace Cloud.SalonFactory.Common.Types {
	/// <summary>請求区分</summary>
	public sealed class DemandKind : AbstractKindBase {

		/// <summary>請求書</summary>
		private const string BILL = "B";

		/// <summary>請求書</summary>
		public static DemandKind Bill {
			// This is the only value, and each access returns a new instance.
			get { return new DemandKind(BILL); }
		}

		private DemandKind() { }

		private DemandKind(string kind) : base(kind) { }
	}
}
