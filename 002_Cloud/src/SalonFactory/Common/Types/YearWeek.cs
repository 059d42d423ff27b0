using System;

namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 年週（年度・週番号・週の開始日）
    /// </summary>
    public class YearWeek {
        private int year;
        private int weekNumber;
        private DateTime startDate;

        public YearWeek(int year, int weekNumber, DateTime startDate) {
            this.year = year;
            this.weekNumber = weekNumber;
            this.startDate = startDate;
        }

        public YearWeek() : this(0, 0, DateTime.MinValue) { }

        /// <summary>年度</summary>
        public int Year {
            get { return year; }
            set { year = value; }
        }

        /// <summary>週番号</summary>
        public int WeekNumber {
            get { return weekNumber; }
            set { weekNumber = value; }
        }

        /// <summary>週の開始日</summary>
        public DateTime StartDate {
            get { return startDate; }
            set { startDate = value; }
        }

        /// <summary>週の終了日（開始日の6日後）</summary>
        public DateTime EndDate {
            // Always 6 days after the start, so the week is 7 days including both ends. A start of
            // 2024/01/07 gives 2024/01/13.
            get { return startDate.AddDays(6); }
        }

        /// <summary>
        /// 週の期間の文字列（例 "2024/01/07～2024/01/13"）
        /// </summary>
        public string ToDateString() {
            return ToDateString("yyyy/MM/dd");
        }

        /// <summary>
        /// 週の期間の文字列（開始日と終了日を書式 format で書く）
        /// </summary>
        public string ToDateString(string format) {
            return startDate.ToString(format) + "～" + EndDate.ToString(format);
        }

        /// <summary>
        /// 年週の文字列（例 "2024年 第3週"）
        /// </summary>
        public string ToLongString() {
            // The default instance gives "0年 第0週".
            return year + "年 第" + weekNumber + "週";
        }

        /// <summary>
        /// 同じ年週か
        /// </summary>
        public static bool Same(YearWeek a, YearWeek b) {
            // Only year and week number are compared, so different start dates still count as the
            // same. A null argument throws.
            return a.Year == b.Year && a.WeekNumber == b.WeekNumber;
        }

        /// <summary>
        /// a が b より後の年週か（年、次に週番号で比べる）
        /// </summary>
        public static bool operator >(YearWeek a, YearWeek b) {
            // Year is compared first, then week number. For example, 2024 week 1 is after 2023
            // week 52.
            return a.Year > b.Year || (a.Year == b.Year && a.WeekNumber > b.WeekNumber);
        }

        /// <summary>
        /// a が b より前の年週か
        /// </summary>
        public static bool operator <(YearWeek a, YearWeek b) {
            // Defined through > with the arguments swapped. C# requires < and > to be declared
            // together.
            return b > a;
        }
    }
}
