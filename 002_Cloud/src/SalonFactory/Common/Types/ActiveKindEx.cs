namespace Cloud.SalonFactory.Common.Types {
	/// <summary>使用区分（検索条件）</summary>
	public sealed class ActiveKindEx : AbstractKindExBase {

		/// <summary>使用中</summary>
		private const string ACTIVE = "A";

		/// <summary>使用停止中</summary>
		private const string DEACTIVE = "D";

		/// <summary>未選択</summary>
		public static ActiveKindEx None {
			// Each access builds a new instance, so two reads never return the same object.
			get { return new ActiveKindEx(); }
		}

		/// <summary>使用中</summary>
		public static ActiveKindEx Active {
			get { return new ActiveKindEx(ACTIVE); }
		}

		/// <summary>使用停止中</summary>
		public static ActiveKindEx Deactive {
			get { return new ActiveKindEx(DEACTIVE); }
		}

		private ActiveKindEx() { }

		private ActiveKindEx(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "すべて";
					case ACTIVE: return "使用中";
					case DEACTIVE: return "使用停止中";
					// An unknown code is logged and shown as the ERROR text instead of throwing.
					default: logger.Warn("不正な使用区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsActive() { return this.kind == ACTIVE; }

		public bool IsDeactive() { return this.kind == DEACTIVE; }

		public ActiveKindEx Clone() {
			return new ActiveKindEx(this.kind);
		}
	}
}
