namespace Cloud.SalonFactory.Common.Types {
	/// <summary>業種区分</summary>
	public sealed class BusinessKind : AbstractKindBase {

		/// <summary>未選択</summary>
		public static BusinessKind None {
			// Each read returns a new instance built with the parameterless constructor.
			get { return new BusinessKind(); }
		}

		private BusinessKind() { }

		private BusinessKind(string kind) : base(kind) { }

		public BusinessKind Clone() {
			return new BusinessKind(this.kind);
		}
	}
}
