namespace Cloud.SalonFactory.Common.Types {
	/// <summary>顧客区分（登録顧客かフリー客か）</summary>
	public sealed class CustomerKind : AbstractKindBase {

		/// <summary>顧客</summary>
		private const string FIX = "";

		/// <summary>フリー</summary>
		private const string FREE = "F";

		/// <summary>顧客</summary>
		public static CustomerKind Fix {
			// Each access builds a new instance, so two Fix values are separate objects. Test them
			// with IsFix or the code, not by reference.
			get { return new CustomerKind(FIX); }
		}

		/// <summary>フリー</summary>
		public static CustomerKind Free {
			get { return new CustomerKind(FREE); }
		}

		private CustomerKind() { }

		private CustomerKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case FIX: return "顧客";
					case FREE: return "フリー";
					// A code outside the two known ones is logged as a warning and named ERROR.
					// Name never throws.
					default: logger.Warn("不正な顧客区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsFix() { return this.kind == FIX; }

		public CustomerKind Clone() {
			return new CustomerKind(this.kind);
		}
	}
}
