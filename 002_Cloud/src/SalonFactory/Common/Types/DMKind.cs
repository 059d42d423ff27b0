namespace Cloud.SalonFactory.Common.Types {
	/// <summary>ＤＭ区分</summary>
	public sealed class DMKind : AbstractKindBase {

		/// <summary>はがき</summary>
		private const string POST_CARD = "P";

		/// <summary>ラベル</summary>
		private const string LABEL = "L";

		/// <summary>CSV</summary>
		private const string CSV = "C";

		/// <summary>メール</summary>
		private const string EMAIL = "E";

		/// <summary>未選択</summary>
		public static DMKind None {
			get { return new DMKind(); }
		}

		/// <summary>はがき</summary>
		public static DMKind PostCard {
			get { return new DMKind(POST_CARD); }
		}

		/// <summary>ラベル</summary>
		public static DMKind Label {
			get { return new DMKind(LABEL); }
		}

		/// <summary>CSV</summary>
		public static DMKind Csv {
			get { return new DMKind(CSV); }
		}

		/// <summary>メール</summary>
		public static DMKind EMail {
			get { return new DMKind(EMAIL); }
		}

		private DMKind() { }

		private DMKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					// The unselected kind has an empty name without a warning. Only codes outside
					// the listed ones are logged.
					case NONE: return "";
					case POST_CARD: return "はがき";
					case LABEL: return "ラベル";
					case CSV: return "CSV";
					case EMAIL: return "メール";
					default: logger.Warn("不正なＤＭ区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>
		/// Only the mail kind is true. Post card, label and CSV are all false.
		/// </summary>
		public bool IsEmail() { return this.kind == EMAIL; }

		public DMKind Clone() {
			// Copies the code into a new instance.
			return new DMKind(this.kind);
		}
	}
}
