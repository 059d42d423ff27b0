namespace Cloud.SalonFactory.Common.Types {
	using System;
	using Cloud.SalonFactory.Common.Sys;

	/// <summary>
	/// 日付の範囲を表すクラスです。
	/// </summary>
	public class DateRange {
		private DateTime date1;
		private DateTime date2;
		private DRangeKind rangeKind;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public DateRange(DateTime date1, DateTime date2, DRangeKind rangeKind) {
			// The dates are stored as given. Nothing puts date1 before date2.
			this.date1 = date1;
			this.date2 = date2;
			this.rangeKind = rangeKind;
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public DateRange() : this(default(DateTime), default(DateTime), DRangeKind.None) {}

		/// <summary>開始日</summary>
		public DateTime Date1 {
			get { return date1; }
			set { date1 = value; }
		}

		/// <summary>終了日</summary>
		public DateTime Date2 {
			get { return date2; }
			set { date2 = value; }
		}

		/// <summary>範囲区分</summary>
		public DRangeKind RangeKind {
			get { return rangeKind; }
			set { rangeKind = value; }
		}

		/// <summary>
		/// 本クラスの内容から、SQL部分（列名の後ろ）を生成して返します。
		/// </summary>
		public string GetRangeKindConditionSql() {
			return GetRangeKindConditionSql("yyyy/MM/dd");
		}

		/// <summary>
		/// 本クラスの内容から、日付を書式 format で書いたSQL部分（列名の後ろ）を生成して返します。
		/// </summary>
		public string GetRangeKindConditionSql(string format) {
			// Only BETWEEN reads date2. The other kinds use date1 alone.
			string val1 = date1.ToString(format);
			// RangeKind must not be null here, although Clone accepts a null kind.
			switch (RangeKind.Kind) {
			case DRangeKind.BEFORE:
				return " <= " + "'" + val1 + "'";
			case DRangeKind.SINCE:
				return " >= " + "'" + val1 + "'";
			case DRangeKind.BETWEEN:
				return " BETWEEN " + "'" + val1 + "'" + " AND " + "'" + date2.ToString(format) + "'";
			case DRangeKind.ONLY:
				return " = " + "'" + val1 + "'";
			}
			// None and unlisted kinds give an empty string, so a caller appending this after a
			// column name adds no condition.
			return "";
		}

		/// <summary>
		/// 表示用の文字列
		/// </summary>
		public override string ToString() {
			return ToString("yyyy/MM/dd");
		}

		/// <summary>
		/// 日付を書式 format で書いた表示用の文字列
		/// </summary>
		public string ToString(string format) {
			string s1 = date1.ToString(format);
			switch (rangeKind.Kind) {
			case DRangeKind.SINCE:
				// An open end is shown by the tilde alone: after the date for SINCE, before it for
				// BEFORE.
				return s1 + " ～ ";
			case DRangeKind.BEFORE:
				return " ～ " + s1;
			case DRangeKind.BETWEEN:
				return s1 + " ～ " + date2.ToString(format);
			case DRangeKind.ONLY:
				return s1;
			default:
				return "";
			}
		}

		/// <summary>
		/// 同じ期間を「から」（開始日と終了日）で表した範囲を返します。
		/// 以前は MIN_DATE から、以降は MAX_DATE の日付まで、のみはその日だけです。
		/// </summary>
		public DateRange CreateBetweenDateRange() {
			switch (rangeKind.Kind) {
			case DRangeKind.BEFORE:
				// date1 stays the inclusive end, matching the "<=" of the SQL form.
				return new DateRange(SalonFactoryCommon.MIN_DATE, date1, DRangeKind.Between);
			case DRangeKind.SINCE:
				// Only the date part of MAX_DATE is taken, so the end carries no time of day.
				return new DateRange(date1, SalonFactoryCommon.MAX_DATE.Date, DRangeKind.Between);
			case DRangeKind.ONLY:
				return new DateRange(date1, date1, DRangeKind.Between);
			default:
				// BETWEEN keeps both dates. None also lands here and becomes a BETWEEN of its two
				// dates.
				return new DateRange(date1, date2, DRangeKind.Between);
			}
		}

		/// <summary>
		/// 本クラスの複製を返します。
		/// </summary>
		public DateRange Clone() {
			// The dates are value types and copy directly. Only the kind needs its own Clone, and
			// a null kind stays null.
			return new DateRange(date1, date2, rangeKind == null ? null : rangeKind.Clone());
		}
	}
}
