/*
 * Period unit codes (Y year, M month, W week, D day, T term), with a Japanese label in Name and an
 * upper-case English word in KindName. The constructors are private, so instances come only from
 * the static accessors and Clone.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>年月週日期間区分</summary>
	public sealed class YMWDTKind : AbstractKindBase {

		/// <summary>年</summary>
		public const String YEAR = "Y";

		/// <summary>月</summary>
		public const String MONTH = "M";

		/// <summary>週</summary>
		public const String WEEK = "W";

		/// <summary>日</summary>
		public const String DAY = "D";

		/// <summary>期間</summary>
		public const String TERM = "T";

		/// <summary>なし</summary>
		public static YMWDTKind None {
			// This is the empty code, which neither Name nor KindName handles, so both log a
			// warning and return '？'.
			get { return new YMWDTKind(""); }
		}

		/// <summary>年</summary>
		public static YMWDTKind Year {
			get { return new YMWDTKind(YEAR); }
		}

		/// <summary>月</summary>
		public static YMWDTKind Month {
			get { return new YMWDTKind(MONTH); }
		}

		/// <summary>週</summary>
		public static YMWDTKind Week {
			get { return new YMWDTKind(WEEK); }
		}

		/// <summary>日</summary>
		public static YMWDTKind Day {
			get { return new YMWDTKind(DAY); }
		}

		/// <summary>期間</summary>
		public static YMWDTKind Term {
			get { return new YMWDTKind(TERM); }
		}

		private YMWDTKind() { }

		/// <param name="kind">年月週日期間区分情報</param>
		private YMWDTKind(String kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public String Name {
			get {
				switch (this.kind) {
					case YEAR	: return "年";
					case MONTH	: return "月";
					case WEEK	: return "週";
					case DAY	: return "日";
					case TERM	: return "期間";
					default		: logger.Warn("不正な年月週日期間区分:" + this.kind); return "？";
				}
			}
		}

		/// <summary>区分名称</summary>
		public String KindName {
			get {
				switch (this.kind) {
					// KindName gives an ASCII identifier per code, e.g. 'M' gives MONTH, while
					// Name gives the display label 月.
					case YEAR	: return "YEAR";
					case MONTH	: return "MONTH";
					case WEEK	: return "WEEK";
					case DAY	: return "DAY";
					case TERM	: return "TERM";
					default		: logger.Warn("不正な年月週日期間区分:" + this.kind); return "？";
				}
			}
		}

		/// <summary>
		/// The comparisons are exact, so None matches none of these tests.
		/// </summary>
		public bool IsYear()  { return this.kind == YEAR; }

		public bool IsMonth() { return this.kind == MONTH; }

		public bool IsWeek()  { return this.kind == WEEK; }

		public bool IsDay()   { return this.kind == DAY; }

		public bool IsTerm()  { return this.kind == TERM; }

		public YMWDTKind Clone() {
			return new YMWDTKind(this.kind);
		}
	}
}
