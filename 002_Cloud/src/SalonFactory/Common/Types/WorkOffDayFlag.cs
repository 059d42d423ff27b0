namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 個人休フラグクラス（従業員の１か月31日分、１日１文字）
	/// </summary>
	public sealed class WorkOffDayFlag {
		/// <summary>出勤（予約受付可）</summary>
		public const char Reserve = '0';
		/// <summary>出勤（予約受付不可）</summary>
		public const char NoReserve = '2';
		/// <summary>有給休暇</summary>
		public const char PaidVacation = 'P';
		/// <summary>欠勤</summary>
		public const char Absent = 'A';
		/// <summary>その他休暇（慶弔など）</summary>
		public const char OtherVacation = 'X';
		/// <summary>フラグ長さ</summary>
		public const int FLAG_LENGTH = 31;

		private char[] flags;

		/// <summary>
		/// DB格納フラグから初期化する。空なら全日予約受付可。
		/// </summary>
		public WorkOffDayFlag(string workOffDayFlag) {
			if (string.IsNullOrEmpty(workOffDayFlag)) {
				workOffDayFlag = "";
			}
			// Shorter input is padded with '0' (reserve) up to 31 days, so "P" becomes "P"
			// followed by thirty '0' characters. Null and empty input give all '0'.
			this.flags = workOffDayFlag.PadRight(FLAG_LENGTH, Reserve).ToCharArray();
		}

		public WorkOffDayFlag() : this("") {
		}

		/// <summary>
		/// 区分名を取得する
		/// </summary>
		public static string GetName(char kind) {
			switch (kind) {
				case Reserve:
					return "出勤（予約受付可）";
				case NoReserve:
					return "出勤（予約受付不可）";
				case PaidVacation:
					return "有給休暇";
				case Absent:
					return "欠勤";
				case OtherVacation:
					return "その他休暇";
			}
			return "？";
		}

		private char Get(int day) {
			// Days are 1-based. A day outside 1 to 31 reads as Reserve instead of throwing.
			return (day >= 1 && day <= FLAG_LENGTH) ? flags[day - 1] : Reserve;
		}

		/// <summary>
		/// 指定日のフラグを設定する（範囲外の日は無視）
		/// </summary>
		public void SetFlag(int day, char flag) {
			// Out-of-range days are ignored silently, so flags keeps its length.
			if (day >= 1 && day <= FLAG_LENGTH) {
				flags[day - 1] = flag;
			}
		}

		/// <summary>予約受付可の出勤日か</summary>
		public bool IsReserve(int day) {
			return Get(day) == Reserve;
		}

		/// <summary>予約受付不可の出勤日か</summary>
		public bool IsNoReserve(int day) {
			return Get(day) == NoReserve;
		}

		/// <summary>有給休暇か</summary>
		public bool IsPaidVacation(int day) {
			return Get(day) == PaidVacation;
		}

		/// <summary>欠勤か</summary>
		public bool IsAbsent(int day) {
			return Get(day) == Absent;
		}

		/// <summary>その他休暇か</summary>
		public bool IsOtherVacation(int day) {
			return Get(day) == OtherVacation;
		}

		/// <summary>全日予約受付可か</summary>
		public bool IsEmpty() {
			// True only when the stored string is exactly 31 '0' characters.
			return ToString() == "".PadRight(FLAG_LENGTH, Reserve);
		}

		/// <summary>DB格納フラグ</summary>
		public override string ToString() {
			return new string(flags);
		}

		public WorkOffDayFlag Clone() {
			return new WorkOffDayFlag(ToString());
		}
	}
}
