namespace Cloud.SalonFactory.Common.Types {
	/// <summary>顧客登録区分</summary>
	public sealed class CustomerRegKind : AbstractKindBase {

		/// <summary>通常顧客</summary>
		private const string NORMAL = "";

		/// <summary>初回予約キャンセル顧客</summary>
		private const string TEMP = "T";

		/// <summary>通常顧客</summary>
		public static CustomerRegKind Normal {
			// Each access returns a new instance, so callers holding one share nothing with other
			// callers.
			get { return new CustomerRegKind(NORMAL); }
		}

		/// <summary>初回予約キャンセル顧客</summary>
		public static CustomerRegKind Temp {
			get { return new CustomerRegKind(TEMP); }
		}

		private CustomerRegKind() { }

		private CustomerRegKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NORMAL: return "通常顧客";
					case TEMP: return "初回予約キャンセル顧客";
					// An unknown code is logged and named ERROR instead of throwing.
					default: logger.Warn("不正な顧客登録区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsTemp() { return this.kind == TEMP; }
	}
}
