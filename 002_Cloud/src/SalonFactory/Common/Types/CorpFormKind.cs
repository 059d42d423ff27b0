namespace Cloud.SalonFactory.Common.Types {
	/// <summary>法人区分</summary>
	public sealed class CorpFormKind : AbstractKindBase {

		/// <summary>法人</summary>
		private const string CORPORATION = "C";

		/// <summary>個人</summary>
		private const string PERSONAL = "P";

		/// <summary>未選択</summary>
		public static CorpFormKind None {
			get { return new CorpFormKind(); }
		}

		/// <summary>法人</summary>
		public static CorpFormKind Corporation {
			get { return new CorpFormKind(CORPORATION); }
		}

		/// <summary>個人</summary>
		public static CorpFormKind Personal {
			get { return new CorpFormKind(PERSONAL); }
		}

		private CorpFormKind() { }

		private CorpFormKind(string kind) : base(kind) { }

		/// <summary>
		/// Each check compares exactly. A code that is neither CORPORATION nor PERSONAL gives false
		/// from both, so callers must handle that third state.
		/// </summary>
		public bool IsCorporation() { return this.kind == CORPORATION; }

		public bool IsPersonal() { return this.kind == PERSONAL; }
	}
}
