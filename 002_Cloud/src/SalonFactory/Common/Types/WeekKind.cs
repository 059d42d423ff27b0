/*
 * Day-type codes for schedules: '0' is base, '1' to '7' are Sunday through Saturday, and '8' is
 * holiday. Instances come from the named accessors, from Parse, or from constructors taking a raw
 * code, a DayOfWeek or a Week. NextWeekKind and PreWeekKind step through the seven weekdays as a
 * ring. The codes are one higher than DayOfWeek's values, so conversions add one rather than reuse
 * the enum value.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Cloud.SalonFactory.Common.Types {

	/// <summary>週区分</summary>
	public sealed class WeekKind : AbstractKindBase {

		/// <summary>基本</summary>
		public const string BASE = "0";

		/// <summary>日曜日</summary>
		public const string SUNDAY = "1";

		/// <summary>月曜日</summary>
		public const string MONDAY = "2";

		/// <summary>火曜日</summary>
		public const string TUESDAY = "3";

		/// <summary>水曜日</summary>
		public const string WEDNESDAY = "4";

		/// <summary>木曜日</summary>
		public const string THURSDAY = "5";

		/// <summary>金曜日</summary>
		public const string FRIDAY = "6";

		/// <summary>土曜日</summary>
		public const string SATURDAY = "7";

		/// <summary>祝日</summary>
		public const string HOLIDAY = "8";

		/// <summary>基本</summary>
		public static WeekKind Base {
			get { return new WeekKind(BASE); }
		}

		/// <summary>日曜日</summary>
		public static WeekKind Sunday {
			get { return new WeekKind(SUNDAY); }
		}

		/// <summary>月曜日</summary>
		public static WeekKind Monday {
			get { return new WeekKind(MONDAY); }
		}

		/// <summary>火曜日</summary>
		public static WeekKind Tuesday {
			get { return new WeekKind(TUESDAY); }
		}

		/// <summary>水曜日</summary>
		public static WeekKind Wednesday {
			get { return new WeekKind(WEDNESDAY); }
		}

		/// <summary>木曜日</summary>
		public static WeekKind Thursday {
			get { return new WeekKind(THURSDAY); }
		}

		/// <summary>金曜日</summary>
		public static WeekKind Friday {
			get { return new WeekKind(FRIDAY); }
		}

		/// <summary>土曜日</summary>
		public static WeekKind Saturday {
			get { return new WeekKind(SATURDAY); }
		}

		/// <summary>祝日</summary>
		public static WeekKind Holiday {
			get { return new WeekKind(HOLIDAY); }
		}

		private WeekKind() : base() {
		}

		/// <param name="kind">区分情報</param>
		public WeekKind(string kind) : base(kind) {
		}

		/// <param name="dayOfWeek">曜日</param>
		public WeekKind(DayOfWeek dayOfWeek) {
			this.kind = DayOfWeekToKind(dayOfWeek);
		}

		/// <param name="week">Week</param>
		public WeekKind(Week week) {
			this.kind = WeekKindToKind(week);
		}

		/// <summary>曜日を区分に変換する</summary>
		/// <param name="dayOfWeek">曜日</param>
		public static string DayOfWeekToKind(DayOfWeek dayOfWeek) {
			// Each of the seven DayOfWeek members has its own case; the '0' default is reached
			// only by values outside the enum, such as a cast integer.
			switch (dayOfWeek) {
				case DayOfWeek.Sunday	: return "1";
				case DayOfWeek.Monday	: return "2";
				case DayOfWeek.Tuesday	: return "3";
				case DayOfWeek.Wednesday: return "4";
				case DayOfWeek.Thursday	: return "5";
				case DayOfWeek.Friday	: return "6";
				case DayOfWeek.Saturday	: return "7";
				default			: return "0";
			}
		}

		/// <summary>週区分を本当の曜日数値に変換する</summary>
		public int WeekKindToInteger() {
			// Parses the code as it is: Tuesday '3' gives 3, one more than (int)DayOfWeek.Tuesday,
			// Base gives 0 and Holiday gives 8. An empty or non-numeric code throws
			// FormatException.
			return Int32.Parse(kind);
		}

		/// <summary>Weekを区分に変換する（Weekは0オリジン）</summary>
		/// <param name="week">Week</param>
		public static string WeekKindToKind(Week week) {
			// Index 0–7 maps to '1'–'8', so Index 0 gives Sunday and Index 7 gives the holiday
			// code '8'. Any other index falls back to '0' (base).
			return (week.Index >= 0 && week.Index <= 7) ? (week.Index + 1).ToString() : "0";
		}

		/// <summary>週区分リスト</summary>
		public static IList<WeekKind> WeekKinds {
			get {
				// Base comes first and Holiday last, each entry a new instance.
				IList<WeekKind> list = new List<WeekKind>();
				list.Add(Base);
				list.Add(Sunday);
				list.Add(Monday);
				list.Add(Tuesday);
				list.Add(Wednesday);
				list.Add(Thursday);
				list.Add(Friday);
				list.Add(Saturday);
				list.Add(Holiday);
				return list;
			}
		}

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case BASE		: return "基本";
					case SUNDAY		: return "日曜日";
					case MONDAY		: return "月曜日";
					case TUESDAY		: return "火曜日";
					case WEDNESDAY		: return "水曜日";
					case THURSDAY		: return "木曜日";
					case FRIDAY		: return "金曜日";
					case SATURDAY		: return "土曜日";
					case HOLIDAY		: return "祝日";
					// Unknown codes, such as one made by Parse(9), are logged and shown as '？'.
					default			: logger.Warn("不正な週区分:" + this.kind); return "？";
				}
			}
		}

		/// <summary>区分省略名称</summary>
		public string ShortName {
			get {
				switch (this.kind) {
					case BASE		: return "基本";
					case SUNDAY		: return "日";
					case MONDAY		: return "月";
					case TUESDAY		: return "火";
					case WEDNESDAY		: return "水";
					case THURSDAY		: return "木";
					case FRIDAY		: return "金";
					case SATURDAY		: return "土";
					case HOLIDAY		: return "祝";
					default			: logger.Warn("不正な週区分:" + this.kind); return "？";
				}
			}
		}

		/// <param name="i">週区分番号</param>
		public static WeekKind Parse(int i) {
			// There is no range check: Parse(3) gives Tuesday, but Parse(9) builds a code that
			// Name and ShortName do not know.
			return new WeekKind(i.ToString());
		}

		/// <summary>区分の次の区分を返す</summary>
		public WeekKind NextWeekKind() {
			// Saturday wraps to Sunday. Base, Holiday and any unknown code return Base, so
			// stepping from a weekday always stays among the seven weekdays.
			switch (this.kind) {
				case SATURDAY	: return Sunday;
				case SUNDAY	: return Monday;
				case MONDAY	: return Tuesday;
				case TUESDAY	: return Wednesday;
				case WEDNESDAY	: return Thursday;
				case THURSDAY	: return Friday;
				case FRIDAY	: return Saturday;
				default		: return Base;
			}
		}

		/// <summary>区分の前の区分を返す</summary>
		public WeekKind PreWeekKind() {
			// Mirror of NextWeekKind: Sunday wraps back to Saturday, and non-weekday codes return
			// Base.
			switch (this.kind) {
				case MONDAY	: return Sunday;
				case TUESDAY	: return Monday;
				case WEDNESDAY	: return Tuesday;
				case THURSDAY	: return Wednesday;
				case FRIDAY	: return Thursday;
				case SATURDAY	: return Friday;
				case SUNDAY	: return Saturday;
				default		: return Base;
			}
		}

		/// <summary>基本なら真</summary>
		public bool IsBase() { return this.kind == BASE; }

		public WeekKind Clone() {
			return new WeekKind(this.kind);
		}
	}
}
