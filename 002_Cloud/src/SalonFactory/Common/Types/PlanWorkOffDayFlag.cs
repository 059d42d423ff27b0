namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 予定個人休フラグクラス（勤務予定から作る１か月31日分の文字。文字は WorkPlan.GetPlanWorkOffDayChar の値）
	/// </summary>
	public sealed class PlanWorkOffDayFlag {
		/// <summary>予定なし</summary>
		public const char NONE = '\0';
		/// <summary>勤務（予約受付可）</summary>
		public const char RESERVE = 'R';
		/// <summary>遅刻（予約受付可）</summary>
		public const char LATE_ENTER = 'L';
		/// <summary>早退（予約受付可）</summary>
		public const char EARLY_LEAVE = 'E';
		/// <summary>時短（予約受付可）</summary>
		public const char SHORT_WORK = 'S';
		/// <summary>予約受付不可</summary>
		public const char NO_RESERVE = 'N';
		/// <summary>有給休暇</summary>
		public const char PAID_HOLIDAY = 'P';
		/// <summary>慶弔</summary>
		public const char CONGRAT_CONDO = 'C';
		/// <summary>欠勤</summary>
		public const char ABSENT = 'A';
		/// <summary>フラグ長さ</summary>
		public const int FLAG_LENGTH = 31;

		private char[] flags = new char[FLAG_LENGTH];

		/// <summary>指定日の予定（範囲外の日は予定なし）</summary>
		public char Get(int day) {
			// Days outside 1..31 read as NONE, so callers can loop past the month's end without a
			// bounds check.
			return (day >= 1 && day <= FLAG_LENGTH) ? flags[day - 1] : NONE;
		}

		/// <summary>
		/// 指定日の予定を設定する（範囲外の日は無視）
		/// </summary>
		public void SetFlag(int day, char flag) {
			if (day >= 1 && day <= FLAG_LENGTH) {
				flags[day - 1] = flag;
			}
		}

		/// <summary>予定なしか</summary>
		public bool IsNone(int day) { return Get(day) == NONE; }

		/// <summary>予約受付可の勤務予定（勤務・遅刻・早退・時短）か</summary>
		public bool IsReserve(int day) {
			char c = Get(day);
			// Late entry, early leave and short work still accept reservations. NO_RESERVE, the
			// leave and absence codes, and NONE return false.
			return c == RESERVE || c == LATE_ENTER || c == EARLY_LEAVE || c == SHORT_WORK;
		}

		/// <summary>全日予定なしか</summary>
		public bool IsEmpty() {
			for (int day = 1; day <= FLAG_LENGTH; day++) {
				if (!IsNone(day)) {
					return false;
				}
			}
			return true;
		}

		public PlanWorkOffDayFlag Clone() {
			PlanWorkOffDayFlag clone = new PlanWorkOffDayFlag();
			// The array is copied, so setting a day on the clone leaves this instance unchanged.
			clone.flags = (char[])flags.Clone();
			return clone;
		}
	}
}
