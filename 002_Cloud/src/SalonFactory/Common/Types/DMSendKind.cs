namespace Cloud.SalonFactory.Common.Types {
	/// <summary>ＤＭ送付区分</summary>
	public sealed class DMSendKind : AbstractKindExBase {

		/// <summary>送付する</summary>
		private const string ABLE = "";

		/// <summary>送付しない</summary>
		private const string DISABLE = "D";

		/// <summary>送付する</summary>
		public static DMSendKind Able {
			get { return new DMSendKind(ABLE); }
		}

		/// <summary>送付しない</summary>
		public static DMSendKind Disable {
			get { return new DMSendKind(DISABLE); }
		}

		private DMSendKind() { }

		private DMSendKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case ABLE: return "送付する";
					case DISABLE: return "送付しない";
					// An unknown code is logged and named ERROR instead of throwing.
					default: logger.Warn("不正なＤＭ送付区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsAble() { return this.kind == ABLE; }

		/// <summary>
		/// The base's boolean view is tied to ABLE so it agrees with IsAble. Change both together.
		/// </summary>
		protected override bool IsTrue() {
			return this.kind == ABLE;
		}

		public DMSendKind Clone() {
			return new DMSendKind(this.kind);
		}
	}
}
