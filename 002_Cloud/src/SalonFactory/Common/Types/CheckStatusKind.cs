namespace Cloud.SalonFactory.Common.Types {
	/// <summary>レジチェック状況区分</summary>
	public sealed class CheckStatusKind : AbstractKindBase {

		/// <summary>未点検</summary>
		private const string NO_CHECK = "";

		/// <summary>点検済</summary>
		private const string CHECKED = "C";

		/// <summary>未点検</summary>
		public static CheckStatusKind NoCheck {
			get { return new CheckStatusKind(NO_CHECK); }
		}

		/// <summary>点検済</summary>
		public static CheckStatusKind Checked {
			get { return new CheckStatusKind(CHECKED); }
		}

		private CheckStatusKind() { }

		private CheckStatusKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				// A null kind matches no case label, including the empty NO_CHECK, and falls to
				// the warning branch.
				switch (this.kind) {
					case NO_CHECK: return "未点検";
					case CHECKED: return "点検済";
					// An unknown code is logged and returns ERROR instead of throwing.
					default: logger.Warn("不正なレジチェック状況区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsChecked {
			get { return this.kind == CHECKED; }
		}

		public CheckStatusKind Clone() {
			return new CheckStatusKind(this.kind);
		}
	}
}
