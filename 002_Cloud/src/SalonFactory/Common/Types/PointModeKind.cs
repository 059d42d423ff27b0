namespace Cloud.SalonFactory.Common.Types {
	/// <summary>ポイント計算区分</summary>
	public sealed class PointModeKind : AbstractKindBase {

		/// <summary>メニュー毎</summary>
		private const string MENU = "M";

		/// <summary>未選択</summary>
		public static PointModeKind None {
			// Uses the parameterless constructor, so its code is the base default.
			get { return new PointModeKind(); }
		}

		/// <summary>メニュー毎</summary>
		public static PointModeKind Menu {
			get { return new PointModeKind(MENU); }
		}

		private PointModeKind() { }

		private PointModeKind(string kind) : base(kind) { }

		/// <summary>
		/// Exact match on "M", so None and every other code are not menu mode.
		/// </summary>
		public bool IsMenu() { return this.kind == MENU; }

		public PointModeKind Clone() {
			return new PointModeKind(this.kind);
		}
	}
}
