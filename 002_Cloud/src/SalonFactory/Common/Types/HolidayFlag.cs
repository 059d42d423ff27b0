using System.Text;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 定休日フラグクラス（１か月31日分、１日１文字）
	/// </summary>
	public sealed class HolidayFlag {
		/// <summary>営業日（予約受付可）</summary>
		public const char Reserve = '0';
		/// <summary>定休日</summary>
		public const char Closed = '1';
		/// <summary>営業日（予約受付不可）</summary>
		public const char NoReserve = '2';
		/// <summary>フラグ長さ</summary>
		public const int FLAG_LENGTH = 31;

		private char[] flags;

		/// <summary>
		/// デフォルトフラグ（全日予約受付可）
		/// </summary>
		public static HolidayFlag Default { get { return new HolidayFlag(); } }

		/// <summary>
		/// DB格納フラグから初期化する。空なら全日予約受付可。
		/// </summary>
		public HolidayFlag(string holidayFlag) {
			if (string.IsNullOrEmpty(holidayFlag)) {
				holidayFlag = "";
			}
			// Short input is padded with Reserve up to 31 days. For example, "11" closes days 1-2
			// and leaves 3-31 as Reserve. Longer input is kept whole and comes back unchanged from
			// ToString.
			this.flags = holidayFlag.PadRight(FLAG_LENGTH, Reserve).ToCharArray();
		}

		public HolidayFlag() : this("") {
		}

		/// <summary>
		/// 区分名を取得する
		/// </summary>
		public static string GetName(char kind) {
			switch (kind) {
				case Reserve:
					return "営業日（予約受付可）";
				case NoReserve:
					return "営業日（予約受付不可）";
				case Closed:
					return "定休日";
			}
			return "？";
		}

		private char Get(int day) {
			// Days outside 1..31 read as Reserve, so IsReserve(0) is true and IsHoliday(32) is
			// false.
			return (day >= 1 && day <= FLAG_LENGTH) ? flags[day - 1] : Reserve;
		}

		/// <summary>
		/// 指定日のフラグを設定する（範囲外の日は無視）
		/// </summary>
		public void SetFlag(int day, char flag) {
			if (day >= 1 && day <= FLAG_LENGTH) {
				// Any char is accepted. One other than '0', '1' or '2' makes every Is… test false,
				// and GetName shows "？".
				flags[day - 1] = flag;
			}
		}

		/// <summary>定休日にする</summary>
		public void SetHoliday(int day) {
			SetFlag(day, Closed);
		}

		/// <summary>定休日を解除する（予約受付可の営業日にする）</summary>
		public void ClearHoliday(int day) {
			SetFlag(day, Reserve);
		}

		/// <summary>定休日か</summary>
		public bool IsHoliday(int day) {
			return Get(day) == Closed;
		}

		/// <summary>予約受付可の営業日か</summary>
		public bool IsReserve(int day) {
			return Get(day) == Reserve;
		}

		/// <summary>予約受付不可の営業日か</summary>
		public bool IsNoReserve(int day) {
			return Get(day) == NoReserve;
		}

		/// <summary>営業日グループ（予約受付可・不可）か</summary>
		public bool IsBusinessGroup(int day) {
			return IsReserve(day) || IsNoReserve(day);
		}

		/// <summary>全日予約受付可か</summary>
		public bool IsEmpty() {
			// The whole string is compared, so a stored value longer than 31 characters never
			// counts as empty.
			return ToString() == "".PadRight(FLAG_LENGTH, Reserve);
		}

		/// <summary>DB格納フラグ</summary>
		public override string ToString() {
			return new string(flags);
		}

		public HolidayFlag Clone() {
			return new HolidayFlag(ToString());
		}
	}
}
