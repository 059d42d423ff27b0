namespace Cloud.SalonFactory.Common.Types {
	/// <summary>店舗予定（休業）の理由区分（定休日、なしは臨時休業）</summary>
	public sealed class ShopPlanReasonKind : AbstractKindBase {

		/// <summary>定休日</summary>
		private const string HOLIDAY = "H";

		/// <summary>未選択</summary>
		public static ShopPlanReasonKind None {
			get { return new ShopPlanReasonKind(); }
		}

		/// <summary>定休日</summary>
		public static ShopPlanReasonKind Holiday {
			get { return new ShopPlanReasonKind(HOLIDAY); }
		}

		private ShopPlanReasonKind() { }

		private ShopPlanReasonKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "";
					case HOLIDAY: return "定休日";
					// Unknown codes are logged and give ERROR.
					default: logger.Warn("不正な店舗予定:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>
		/// False for None as well, which the class summary treats as a temporary closure rather
		/// than no plan.
		/// </summary>
		public bool IsHoliday() { return this.kind == HOLIDAY; }

		public ShopPlanReasonKind Clone() {
			return new ShopPlanReasonKind(this.kind);
		}
	}
}
