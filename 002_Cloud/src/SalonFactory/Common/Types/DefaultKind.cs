namespace Cloud.SalonFactory.Common.Types {
	/// <summary>既定区分</summary>
	public sealed class DefaultKind : AbstractKindBase {

		/// <summary>通常</summary>
		private const string NORMAL = "";

		/// <summary>既定</summary>
		private const string DEFAULT = "D";

		/// <summary>通常</summary>
		public static DefaultKind Normal {
			// Each access returns a new instance.
			get { return new DefaultKind(NORMAL); }
		}

		/// <summary>既定</summary>
		public static DefaultKind Default {
			get { return new DefaultKind(DEFAULT); }
		}

		private DefaultKind() { }

		private DefaultKind(string kind) : base(kind) { }

		public bool IsDefault {
			// Only the D code is true. Normal and any unknown code read as false.
			get { return this.kind == DEFAULT; }
		}

		public DefaultKind Clone() {
			return new DefaultKind(this.kind);
		}
	}
}
