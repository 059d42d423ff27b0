/*
 * Combines a regular holiday flag with a planned holiday flag into one view per day. For each day,
 * the planned flag decides unless it has no entry (IsNone), in which case the regular flag
 * decides. GetVirtualHolidayChar ranks these per-day checks to pick one of four letters.
 * GetVirtualHolidayFlag joins days 1 to 31 into a string, which ToString and IsVirtualEmpty reuse.
 */
using System;
using System.Text;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 仮想定休日フラグクラス
	/// </summary>
	public sealed class VirtualHolidayFlag {
		/// <summary>
		/// 営業日（予約受付可）
		/// </summary>
		public const char VIRTUAL_RESERVE = 'R';
		/// <summary>
		/// 営業日（予約受付不可）
		/// </summary>
		public const char VIRTUAL_NO_RESERVE = 'N';
		/// <summary>
		/// 定休日
		/// </summary>
		public const char VIRTUAL_HOLIDAY = 'H';
		/// <summary>
		/// 臨時休業
		/// </summary>
		public const char VIRTUAL_EXTRA_HOLIDAY = 'T';

		/// <summary>
		/// The constructor never stores null here, but the public setters below accept null, after
		/// which every per-day query throws.
		/// </summary>
		private HolidayFlag holidayFlag;
		private PlanHolidayFlag planHolidayFlag;
		/// <summary>
		/// デフォルトフラグ
		/// </summary>
		public static VirtualHolidayFlag Default { get { return new VirtualHolidayFlag(); } }
		/// <summary>
		/// 仮想定休日フラグを初期化する
		/// </summary>
		public VirtualHolidayFlag(HolidayFlag holidayFlag, PlanHolidayFlag planHolidayFlag) {
            // The parameter, not the field, is replaced, so a null argument becomes a new default
            // instance before it is stored.
            if (holidayFlag == null) {
                holidayFlag = new HolidayFlag();
            }
            if (planHolidayFlag == null) {
                planHolidayFlag = new PlanHolidayFlag();
            }
			this.holidayFlag = holidayFlag;
			this.planHolidayFlag = planHolidayFlag;
		}
		/// <summary>
		/// 仮想定休日フラグを初期化する
		/// </summary>
		public VirtualHolidayFlag()
			: this(null, null) {
		}
		/// <summary>
		/// 区分名を取得する
		/// </summary>
		/// <param name="kind">仮想定休日フラグ区分</param>
		/// <returns>区分名</returns>
		public static string GetName(char kind) {
			// Static lookup that takes a letter such as one returned by GetVirtualHolidayChar.
			switch (kind) {
				case VIRTUAL_RESERVE:
					return "営業日（予約受付可）";
				case VIRTUAL_NO_RESERVE:
					return "営業日（予約受付不可）";
				case VIRTUAL_HOLIDAY:
					return "定休日";
				case VIRTUAL_EXTRA_HOLIDAY:
					return "臨時休業";
			}
            // An unknown letter is logged as a warning and shown as "？" instead of throwing.
            logger.Warn("不正な仮想定休日フラグ区分:" + kind);
			return "？";
		}
		/// <summary>
		/// 定休日フラグクラスを設定または取得する
		/// </summary>
		public HolidayFlag HolidayFlag {
			set { holidayFlag = value; }
			get { return holidayFlag; }
		}
		/// <summary>
		/// 予定定休日フラグクラスを設定または取得する
		/// </summary>
		public PlanHolidayFlag PlanHolidayFlag {
			set { planHolidayFlag = value; }
			get { return planHolidayFlag; }
		}
		/// <summary>
		/// 仮想営業日グループか
		/// </summary>
		/// <param name="day">日</param>
		/// <returns>仮想営業日グループならtrue</returns>
		public bool IsVirtualBusinessGroup(int day) {
			// A planned entry for the day overrides the regular flag; only days without a plan
			// entry fall back.
			if (planHolidayFlag.IsNone(day)) {
				return holidayFlag.IsBusinessGroup(day);
			}
			return planHolidayFlag.IsBusinessGroup(day);
		}
		/// <summary>
		/// 仮想予約有り営業日か
		/// </summary>
		/// <param name="day">日</param>
		/// <returns>仮想予約有り営業日ならtrue</returns>
		public bool IsVirtualReserve(int day) {
			if (planHolidayFlag.IsNone(day)) {
				return holidayFlag.IsReserve(day);
			}
			return planHolidayFlag.IsReserve(day);
		}
		/// <summary>
		/// 仮想予約無し営業日か
		/// </summary>
		/// <param name="day">日</param>
		/// <returns>仮想予約無し営業日ならtrue</returns>
		public bool IsVirtualNoReserve(int day) {
			if (planHolidayFlag.IsNone(day)) {
				return holidayFlag.IsNoReserve(day);
			}
			return planHolidayFlag.IsNoReserve(day);
		}
		/// <summary>
		/// 仮想定休グループか
		/// </summary>
		/// <param name="day">日</param>
		/// <returns>仮想定休グループならtrue</returns>
		public bool IsVirtualHolidayGroup(int day) {
			if (planHolidayFlag.IsNone(day)) {
				// The fallback uses the regular IsHoliday, since only the planned flag's group
				// check is used here.
				return holidayFlag.IsHoliday(day);
			}
			return planHolidayFlag.IsHolidayGroup(day);
		}
		/// <summary>
		/// 仮想定休日か
		/// </summary>
		/// <param name="day">日</param>
		/// <returns>仮想定休日ならtrue</returns>
		public bool IsVirtualHoliday(int day) {
			if (planHolidayFlag.IsNone(day)) {
				return holidayFlag.IsHoliday(day);
			}
			return planHolidayFlag.IsHoliday(day);
		}
		/// <summary>
		/// 仮想臨時休日か
		/// </summary>
		/// <param name="day">日</param>
		/// <returns>仮想臨時休日ならtrue</returns>
		public bool IsVirtualExtraHoliday(int day) {
			if (planHolidayFlag.IsNone(day)) {
				// With no plan entry, this falls back to IsHoliday as well. A regular holiday day
				// is then true for both IsVirtualHoliday and IsVirtualExtraHoliday.
				return holidayFlag.IsHoliday(day);
			}
			return planHolidayFlag.IsExtraHoliday(day);
		}
		/// <summary>
		/// 仮想フラグを取得する
		/// </summary>
		/// <returns>仮想フラグ</returns>
		public string GetVirtualHolidayFlag() {
			StringBuilder buf = new StringBuilder();
			// Always produces 31 characters, one per day numbered from 1, whatever the month's
			// real length.
			for (int day = 1; day <= 31; day++) {
				buf.Append(GetVirtualHolidayChar(day));
			}
			return buf.ToString();
		}
		/// <summary>
		/// 仮想区分文字を取得する
		/// </summary>
		/// <returns>仮想区分文字</returns>
		public char GetVirtualHolidayChar(int day) {
			// Holiday is checked before extra holiday. Without a plan entry both checks can be
			// true, and this order makes such a day 'H', not 'T'.
			if (IsVirtualHoliday(day)) {
				return VIRTUAL_HOLIDAY;
			}
			if (IsVirtualExtraHoliday(day)) {
				return VIRTUAL_EXTRA_HOLIDAY;
			}
			// A day in the holiday group that is neither a holiday nor an extra holiday is still
			// reported as 'H'.
			if (IsVirtualHolidayGroup(day)) {
				return VIRTUAL_HOLIDAY;
			}
			if (IsVirtualNoReserve(day)) {
				return VIRTUAL_NO_RESERVE;
			}
			// 'R' is the fallback for every remaining day; IsVirtualReserve is never consulted.
			return VIRTUAL_RESERVE;
		}
		/// <summary>
		/// 仮想フラグを取得する
		/// </summary>
		/// <returns>仮想フラグ</returns>
		public override string ToString() {
			return GetVirtualHolidayFlag();
		}
		/// <summary>
		/// 空か
		/// </summary>
		/// <returns>空ならtrue</returns>
		public bool IsEmpty() {
			// Checks the two parts' own emptiness, which can differ from IsVirtualEmpty's test of
			// the combined 31-letter result.
			return holidayFlag.IsEmpty() && planHolidayFlag.IsEmpty();
		}
		/// <summary>
		/// 仮想定休日が空か
		/// </summary>
		/// <returns>全日予約受付可ならtrue</returns>
		public bool IsVirtualEmpty() {
			string virtualHolidayFlag = GetVirtualHolidayFlag();
			// PadLeft on an empty string gives 31 copies of 'R', so this is true only when every
			// day resolves to 'R'.
			return virtualHolidayFlag.Equals("".PadLeft(31, VIRTUAL_RESERVE));
		}
		/// <summary>
		/// クローン
		/// </summary>
		/// <returns>仮想定休日フラグ</returns>
		public VirtualHolidayFlag Clone() {
			// Clone is called on both parts so the copy does not share them; both must be non-null
			// here.
			return new VirtualHolidayFlag(holidayFlag.Clone(), planHolidayFlag.Clone());
		}
		/// <summary>
		/// ロガー
		/// </summary>
		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
	}
}
