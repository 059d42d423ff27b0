namespace Cloud.SalonFactory.Common.Types {
	/// <summary>ＤＭ送付区分（検索条件）</summary>
	public sealed class DMSendKindEx : AbstractKindExBase {

		/// <summary>送付する</summary>
		private const string ABLE = "A";

		/// <summary>送付しない</summary>
		private const string DISABLE = "D";

		/// <summary>未選択</summary>
		public static DMSendKindEx None {
			get { return new DMSendKindEx(); }
		}

		/// <summary>送付する</summary>
		public static DMSendKindEx Able {
			get { return new DMSendKindEx(ABLE); }
		}

		/// <summary>送付しない</summary>
		public static DMSendKindEx Disable {
			get { return new DMSendKindEx(DISABLE); }
		}

		private DMSendKindEx() { }

		private DMSendKindEx(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					// The unselected search condition is named "すべて" rather than left empty.
					case NONE: return "すべて";
					case ABLE: return "送付する";
					case DISABLE: return "送付しない";
					default: logger.Warn("不正なＤＭ送付区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>
		/// IsAble and IsDisable are both false for None. Callers need both checks to tell the three
		/// states apart.
		/// </summary>
		public bool IsAble() { return this.kind == ABLE; }

		public bool IsDisable() { return this.kind == DISABLE; }

		public DMSendKindEx Clone() {
			return new DMSendKindEx(this.kind);
		}
	}
}
