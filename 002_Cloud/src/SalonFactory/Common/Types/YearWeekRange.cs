/*
 * Stores a start week, an end week and a range kind, and turns them into a Between DateRange or a
 * SQL comparison fragment. Both read RangeKind.Kind with the codes "B", "S", "D" and "N"; "D"
 * spans from the first week's start to the second week's end.
 */
namespace Cloud.SalonFactory.Common.Types {
	using System;
    using Cloud.SalonFactory.Common.Sys;

	/// <summary>
	/// 年週の範囲を表すクラスです。
	/// </summary>
	public class YearWeekRange {
        #region  Variable --------
		/// <summary>
		/// Start week; the only week read for "B", "S" and "N".
		/// </summary>
		private YearWeek	 yearWeek1;
		private YearWeek	 yearWeek2;
		private DRangeKind	 rangeKind;
        #endregion

        #region Constructor ---------------
		/// <summary>
		/// コンストラクタです。
		/// DBの値からインスタンスを生成するのに使用されます。
		/// </summary>
		public YearWeekRange(YearWeek yearWeek1, YearWeek yearWeek2, DRangeKind rangeKind) {
			this.yearWeek1 = yearWeek1;
			this.yearWeek2 = yearWeek2;
			this.rangeKind = rangeKind;
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public YearWeekRange() : this(new YearWeek(), new YearWeek(), DRangeKind.None) {}
        #endregion

        #region Public Properties ------------
		/// <summary>
		/// 開始年週を返します。
		/// </summary>
		public YearWeek YearWeek1 {
			get { return yearWeek1;  } 
            set { yearWeek1 = value; }
		}

		/// <summary>
		/// 終了年週を返します。
		/// </summary>
		public YearWeek YearWeek2 {
			get { return yearWeek2;  } 
            set { yearWeek2 = value; }
		}

		/// <summary>
		/// 期間区分を返します。
		/// </summary>
		public DRangeKind RangeKind {
			get { return rangeKind;  }
            set { rangeKind = value; }
		}
        #endregion

        #region Public Methods -------------
		/// <summary>
		/// 本クラスから、日付範囲区分が範囲指定のインスタンスを生成して返します。
		/// </summary>
		public DateRange CreateBetweenDateRange() {

			DateRange dateRange = new DateRange();
			dateRange.RangeKind = DRangeKind.Between;
			// RangeKind must not be null here, since Kind is read directly; an unmatched code
			// spans default(DateTime) to MAX_DATE.
			switch (RangeKind.Kind) {
			case "B":
				dateRange.Date1 = default(DateTime);
				dateRange.Date2 = yearWeek1.StartDate;
				break;
			case "S":
				dateRange.Date1 = yearWeek1.StartDate;
                dateRange.Date2 = SalonFactoryCommon.MAX_DATE;
				break;
			case "D":
				dateRange.Date1 = yearWeek1.StartDate;
				dateRange.Date2 = yearWeek2.EndDate;
				break;
			case "N":
				dateRange.Date1 = yearWeek1.StartDate;
				dateRange.Date2 = yearWeek1.EndDate;
				break;
			default:
				dateRange.Date1 = default(DateTime);
				dateRange.Date2 = SalonFactoryCommon.MAX_DATE;
				break;
			}
			return dateRange;
		}

		/// <summary>
		/// 本クラスの内容から、SQL部分を生成して返します。
		/// </summary>
		public string GetRangeKindConditionSql() {
			string val1;
			string val2;
			// Formatted before the switch, so YearWeek1 must be non-null even when the code
			// matches no case and an empty string is returned.
			val1 = YearWeek1.StartDate.ToString("yyyy/MM/dd");
			switch (RangeKind.Kind) {
			case "B":
				return " <= " + "'" + val1 + "'";
			case "S":
				return " >= " + "'" + val1 + "'";
			case "D":
				val2 = YearWeek2.EndDate.ToString("yyyy/MM/dd");
				return " BETWEEN " + "'" + val1 + "'" +  " AND " + "'" + val2 + "'";
			case "N":
				// "N" compares to the start date only, while CreateBetweenDateRange spans the
				// whole week.
				return " = " + "'" + val1 + "'";
			}
			return "";
		}

        /// <summary>
        /// 本クラスの複製を返します。
        /// </summary>
        public YearWeekRange Clone() {
            YearWeekRange range = new YearWeekRange();
            // The YearWeek objects are shared, not copied; only the range kind is cloned, and a
            // null kind stays null.
            range.YearWeek1  = this.yearWeek1;
            range.YearWeek2  = this.yearWeek2;
            range.RangeKind  = (this.rangeKind == null ? null : this.rangeKind.Clone());
            return range;
        }
        #endregion
	}
}
