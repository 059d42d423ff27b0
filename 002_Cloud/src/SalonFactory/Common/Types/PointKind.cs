namespace Cloud.SalonFactory.Common.Types {
	/// <summary>ポイント区分</summary>
	public sealed class PointKind : AbstractKindBase {

		/// <summary>付与</summary>
		private const string ADD = "A";

		/// <summary>使用</summary>
		private const string USE = "U";

		/// <summary>調整</summary>
		private const string CONTROL = "C";

		/// <summary>未選択</summary>
		public static PointKind None {
			get { return new PointKind(); }
		}

		/// <summary>調整</summary>
		public static PointKind Control {
			get { return new PointKind(CONTROL); }
		}

		private PointKind() { }

		private PointKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "";
					case ADD: return "付与";
					case USE: return "使用";
					case CONTROL: return "調整";
					// Unknown codes are logged and give the base ERROR text rather than an
					// exception.
					default: logger.Warn("不正なポイント区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>
		/// IsAdd and IsUse compare exactly, so None, Control and unknown codes answer false to
		/// both.
		/// </summary>
		public bool IsAdd() { return this.kind == ADD; }

		public bool IsUse() { return this.kind == USE; }

		public PointKind Clone() {
			return new PointKind(this.kind);
		}
	}
}
