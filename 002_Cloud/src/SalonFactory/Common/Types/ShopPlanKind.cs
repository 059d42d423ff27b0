/*
 * Shop schedule entry types as single letters (B, R, H, N, F, C, D), each with a long and a short
 * Japanese label. All constructors are private, so instances come only from the static accessors
 * and Clone, and each call returns a new object.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>店舗予定区分</summary>
	public sealed class ShopPlanKind : AbstractKindBase {
		/// <summary>営業始め</summary>
        public const String BUSINESS = "B";

		/// <summary>予約受付始め</summary>
		public const String RESERVE = "R";

		/// <summary>定休日始め（時間指定なしの場合は定休日全て、時間指定ありの場合は定休日時間）</summary>
		public const String HOLIDAY = "H";

		/// <summary>予約不可始め</summary>
		public const String NO_RESERVE = "N";

		/// <summary>その他終わり</summary>
		public const String FREE_PLAN = "F";

		/// <summary>定休日キャンセル</summary>
		public const String CANCEL_HOLIDAY = "C";

		/// <summary>定休日などデイリースケジュールでの定休日終わり</summary>
		public const String CANCEL_BUSINESS = "D";


        public static ShopPlanKind None {
            get { return new ShopPlanKind(); }
        }

        /// <summary>営業始め</summary>
        public static ShopPlanKind Business {
            get { return new ShopPlanKind(BUSINESS); }
        }

		/// <summary>予約受付始め</summary>
		public static ShopPlanKind Reserve {
            get { return new ShopPlanKind(RESERVE); }
        }

		/// <summary>定休日始め（時間指定なしの場合は定休日全て、時間指定ありの場合は定休日時間）</summary>
		public static ShopPlanKind Holiday {
            get { return new ShopPlanKind(HOLIDAY); }
        }

		/// <summary>予約不可始め</summary>
		public static ShopPlanKind NoReserve {
            get { return new ShopPlanKind(NO_RESERVE); }
        }

		/// <summary>その他始め</summary>
		public static ShopPlanKind FreePlan {
            get { return new ShopPlanKind(FREE_PLAN); }
        }

		/// <summary>定休日キャンセル</summary>
		public static ShopPlanKind CancelHoliday {
            get { return new ShopPlanKind(CANCEL_HOLIDAY); }
        }

		/// <summary>定休日などデイリースケジュールでの定休日終わり</summary>
		public static ShopPlanKind CancelBusiness {
            get { return new ShopPlanKind(CANCEL_BUSINESS); }
        }

		/// <summary>
		/// Makes the call to the parameterless base constructor explicit; None uses this path.
		/// </summary>
		private ShopPlanKind()	: base() { }
        private ShopPlanKind(String kind) : base(kind) { }

        /// <summary>区分名称</summary>
        public String Name {
            get {
                switch (this.kind) {
					// Name and ShortName differ only for B, R and N; for example, B reads 時間変更
					// here and 営業 in ShortName.
					case BUSINESS		: return "時間変更";
					case RESERVE		: return "予約受付時間";
					case HOLIDAY		: return "定休日";
					case NO_RESERVE		: return "予約不可日";
					case FREE_PLAN		: return "その他";
					case CANCEL_HOLIDAY	: return "定休日キャンセル";
					// H and D show the same label 定休日 in both Name and ShortName, so code that
					// must tell them apart has to use IsHoliday or IsCancelBusiness rather than
					// the text.
					case CANCEL_BUSINESS: return "定休日";
                    // Unknown codes are logged and shown as '？' rather than throwing.
                    default             : logger.Warn("不正な店舗予定区分:" + this.kind); return "？";
                }
            }
        }

        /// <summary>区分名称</summary>
        public String ShortName {
            get {
                switch (this.kind) {
					case BUSINESS		: return "営業";
					case RESERVE		: return "予約";
					case HOLIDAY		: return "定休日";
					case NO_RESERVE		: return "予約不可";
					case FREE_PLAN		: return "その他";
					case CANCEL_HOLIDAY	: return "定休日キャンセル";
					case CANCEL_BUSINESS: return "定休日";
                    default             : logger.Warn("不正な店舗予定区分:" + this.kind); return "？";
                }
            }
        }

		/// <summary>
		/// Each test compares the code exactly, so at most one of them is true for a given
		/// instance.
		/// </summary>
		public bool IsBusiness()		{ return this.kind == BUSINESS; }

		public bool IsReserve()			{ return this.kind == RESERVE; }

		public bool IsHoliday()			{ return this.kind == HOLIDAY; }

		public bool IsNoReserve()		{ return this.kind == NO_RESERVE; }

		public bool IsFreePlan()		{ return this.kind == FREE_PLAN; }

		public bool IsCancelHoliday()	{ return this.kind == CANCEL_HOLIDAY; }

		public bool IsCancelBusiness()	{ return this.kind == CANCEL_BUSINESS; }

        public ShopPlanKind Clone() {
            return new ShopPlanKind(this.kind);
        }
    }
}
