namespace Cloud.SalonFactory.Common.Types {
	/// <summary>解約区分</summary>
	public sealed class CancellationKind : AbstractKindBase {

		/// <summary>未選択</summary>
		public static CancellationKind None {
			get { return new CancellationKind(); }
		}

		/// <summary>
		/// Both constructors are private, so None is the only way to get an instance.
		/// </summary>
		private CancellationKind() { }

		private CancellationKind(string kind) : base(kind) { }
	}
}
