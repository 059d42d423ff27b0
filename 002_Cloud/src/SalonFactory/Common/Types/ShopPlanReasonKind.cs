namespace Cloud.SalonFactory.Common.Types {
	/// <summary>店舗予定（休業）の理由区分</summary>
	public sealed class ShopPlanReasonKind : AbstractKindBase {

		/// <summary>定休日</summary>
		private const string HOLIDAY = "H";

		/// <summary>臨時休業</summary>
		private const string EXTRA_HOLIDAY = "T";

		/// <summary>未選択</summary>
		public static ShopPlanReasonKind None {
			get { return new ShopPlanReasonKind(); }
		}

		private ShopPlanReasonKind() { }

		private ShopPlanReasonKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "";
					case HOLIDAY: return "定休日";
					case EXTRA_HOLIDAY: return "臨時休業";
					default: logger.Warn("不正な区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsHoliday() { return this.kind == HOLIDAY; }

		public ShopPlanReasonKind Clone() {
			return new ShopPlanReasonKind(this.kind);
		}
	}
}
