namespace Cloud.SalonFactory.Common.Types {
	/// <summary>警告区分</summary>
	public sealed class WarningKind : AbstractKindBase {

		/// <summary>警告はありません</summary>
		private const string NO_WARN = "N";

		/// <summary>未選択</summary>
		public static WarningKind None {
			get { return new WarningKind(); }
		}

		/// <summary>警告はありません</summary>
		public static WarningKind NoWarn {
			get { return new WarningKind(NO_WARN); }
		}

		private WarningKind() { }

		private WarningKind(string kind) : base(kind) { }

		/// <summary>警告一覧に表示する文言</summary>
		public string Message {
			get {
				if (this.kind == NO_WARN) {
					return "現在、警告はありません。";
				}
				// Every other code is shown with the raw code in the brackets; for example, "W1"
				// gives "警告（W1）".
				return "警告（" + this.kind + "）";
			}
		}
	}
}
