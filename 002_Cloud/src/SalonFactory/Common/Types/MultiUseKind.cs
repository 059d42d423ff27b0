namespace Cloud.SalonFactory.Common.Types {
	/// <summary>複数台利用区分</summary>
	public sealed class MultiUseKind : AbstractKindBase {

		/// <summary>１台</summary>
		private const string SINGLE = "S";

		/// <summary>複数台</summary>
		private const string MULTI = "M";

		/// <summary>１台</summary>
		public static MultiUseKind Single {
			get { return new MultiUseKind(SINGLE); }
		}

		private MultiUseKind() { }

		private MultiUseKind(string kind) : base(kind) { }

		/// <summary>
		/// Both tests compare exactly, so a code that is neither "S" nor "M" makes IsSingle and
		/// IsMulti both false.
		/// </summary>
		public bool IsSingle() { return this.kind == SINGLE; }

		public bool IsMulti() { return this.kind == MULTI; }

		public MultiUseKind Clone() {
			return new MultiUseKind(this.kind);
		}
	}
}
