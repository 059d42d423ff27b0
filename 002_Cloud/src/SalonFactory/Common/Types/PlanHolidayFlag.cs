namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 予定定休日フラグクラス（店舗予定から作る１か月31日分の文字。文字は ShopPlan.GetPlanHolidayChar の値）
	/// </summary>
	public sealed class PlanHolidayFlag {
		/// <summary>予定なし</summary>
		public const char NONE = '\0';
		/// <summary>営業日（予約受付可）</summary>
		public const char RESERVE = 'R';
		/// <summary>営業日（予約受付不可）</summary>
		public const char NO_RESERVE = 'N';
		/// <summary>定休日</summary>
		public const char HOLIDAY = 'H';
		/// <summary>臨時休業</summary>
		public const char EXTRA_HOLIDAY = 'T';
		/// <summary>定休日キャンセル（営業する）</summary>
		public const char CANCEL_HOLIDAY = 'C';
		/// <summary>営業キャンセル（休む）</summary>
		public const char CANCEL_BUSINESS = 'D';
		/// <summary>フラグ長さ</summary>
		public const int FLAG_LENGTH = 31;

		/// <summary>
		/// Index 0 holds day 1. A new char array starts as all '\0', so every day begins as NONE.
		/// </summary>
		private char[] flags = new char[FLAG_LENGTH];

		private char Get(int day) {
			// Days outside 1..31 read as NONE instead of throwing, so day 0 or 32 look like
			// unplanned days.
			return (day >= 1 && day <= FLAG_LENGTH) ? flags[day - 1] : NONE;
		}

		/// <summary>
		/// 指定日の予定を設定する（範囲外の日は無視）
		/// </summary>
		public void SetFlag(int day, char flag) {
			if (day >= 1 && day <= FLAG_LENGTH) {
				// Any char is stored without checking it against the defined codes.
				flags[day - 1] = flag;
			}
		}

		/// <summary>予定なしか</summary>
		public bool IsNone(int day) { return Get(day) == NONE; }

		/// <summary>予約受付可の営業日か（定休日キャンセルを含む）</summary>
		public bool IsReserve(int day) { return Get(day) == RESERVE || Get(day) == CANCEL_HOLIDAY; }

		/// <summary>予約受付不可の営業日か</summary>
		public bool IsNoReserve(int day) { return Get(day) == NO_RESERVE; }

		/// <summary>営業日グループか</summary>
		public bool IsBusinessGroup(int day) { return IsReserve(day) || IsNoReserve(day); }

		/// <summary>定休日か</summary>
		public bool IsHoliday(int day) { return Get(day) == HOLIDAY; }

		/// <summary>臨時休業か</summary>
		public bool IsExtraHoliday(int day) { return Get(day) == EXTRA_HOLIDAY; }

		/// <summary>休日グループ（定休日・臨時休業・営業キャンセル）か</summary>
		public bool IsHolidayGroup(int day) { return IsHoliday(day) || IsExtraHoliday(day) || IsCancelBusiness(day); }

		/// <summary>定休日キャンセルか</summary>
		public bool IsCancelHoliday(int day) { return Get(day) == CANCEL_HOLIDAY; }

		/// <summary>営業キャンセルか</summary>
		public bool IsCancelBusiness(int day) { return Get(day) == CANCEL_BUSINESS; }

		/// <summary>全日予定なしか</summary>
		public bool IsEmpty() {
			for (int day = 1; day <= FLAG_LENGTH; day++) {
				// A day set back to NONE counts as empty again.
				if (!IsNone(day)) {
					return false;
				}
			}
			return true;
		}

		public PlanHolidayFlag Clone() {
			PlanHolidayFlag clone = new PlanHolidayFlag();
			// The array is copied, so changing a day on the clone never reaches this instance.
			clone.flags = (char[])flags.Clone();
			return clone;
		}
	}
}
