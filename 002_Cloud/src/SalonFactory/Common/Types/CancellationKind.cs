namespace Cloud.SalonFactory.Common.Types {
	/// <summary>解約区分</summary>
	public sealed class CancellationKind : AbstractKindBase {

		/// <summary>解約</summary>
		private const string CANCEL = "C";

		/// <summary>未選択</summary>
		public static CancellationKind None {
			get { return new CancellationKind(); }
		}

		/// <summary>解約</summary>
		public static CancellationKind Cancel {
			get { return new CancellationKind(CANCEL); }
		}

		private CancellationKind() { }

		private CancellationKind(string kind) : base(kind) { }
	}
}
