using System;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Common.Util
{
    public class WeekUtil
    {
        #region Constructor
        private WeekUtil()
        {
        }
        #endregion

        /// <summary>
        /// 年の週数を取得します
        /// </summary>
        public static int WeeksInYear(int year, int startMonth, WeekStartDayKind weekStartDayKind, WeekStartKind weekStartKind)
        {
            DateTime reference = WeekUtil.GetYearStartDate(year, startMonth, weekStartDayKind, weekStartKind);
            DateTime referenceNext = WeekUtil.GetYearStartDate(year + 1, startMonth, weekStartDayKind, weekStartKind);
            // Integer division drops a leftover partial week, so a 366-day gap gives 52.
            return (referenceNext - reference).Days / 7;
        }

        public static DateTime GetYearStartDate(int year, int startMonth, WeekStartDayKind weekStartDayKind, WeekStartKind weekStartKind)
        {
            return WeekUtil.GetWeekStartDate(year, startMonth, weekStartDayKind, weekStartKind, 1);
        }

        public static DateTime GetWeekStartDate(int year, int startMonth, WeekStartDayKind weekStartDayKind, WeekStartKind weekStartKind, int weekNumber)
        {
            // 週 開始日
            int weekStartDayInt = weekStartKind.ToInt();
            // A week start value of 0 yields NULL_DATE instead of a date, and callers must check
            // for it.
            if (weekStartDayInt == 0)
            {
                return SalonFactoryCommon.NULL_DATE;
            }

            DateTime startDate = new DateTime(year, startMonth, 1);
            // Offset from the first of the start month back to the chosen weekday on or before it;
            // it ranges from -6 to 0, so the week holding the first has 7 + s days in the month.
            int s = weekStartDayKind.WeekIndex - (int)startDate.DayOfWeek;
            if (s > 0)
            {
                s -= 7;
            }
            int sp = (weekNumber - 1) * 7;
            // When that week has fewer days in the month than the start value, week 1 is the next
            // week; e.g. with s = -3 and a start value of 5, 7 + s is 4, so week 1 starts on day 5
            // of the month.
            if (7 + s >= weekStartDayInt)
            {
                return startDate.AddDays(s + sp);
            }
            else
            {
                return startDate.AddDays(7 + s + sp);
            }
        }

        /// <summary>
        /// 年週を取得します
        /// </summary>
        /// <param name="date">日付</param>
        /// <param name="startMonth">年開始月</param>
        /// <param name="weekStartDayKind">週開始曜日</param>
        /// <param name="weekStartKind">週始まり</param>
        public static YearWeek GetYearWeek(DateTime date, int startMonth, WeekStartDayKind weekStartDayKind, WeekStartKind weekStartKind)
        {
            int year = date.Year;
            // Dates before the start month belong to the fiscal year that began in the previous
            // calendar year.
            if (date.Month < startMonth)
            {
                year--;
            }
            DateTime yearStartDate = WeekUtil.GetYearStartDate(year, startMonth, weekStartDayKind, weekStartKind);
            if (yearStartDate == SalonFactoryCommon.NULL_DATE)
            {
                return null;
            }

            // Dates before week 1 belong to the last week of the previous year.
            if (date < yearStartDate)
            {
                year--;
                yearStartDate = WeekUtil.GetYearStartDate(year, startMonth, weekStartDayKind, weekStartKind);
            }

            int week;

            week = (date - yearStartDate).Days / 7 + 1;
            int addDays = (week - 1) * 7 - (date - yearStartDate).Days;
            // addDays moves the date back to the start of its week, so the third value is that
            // week's first day.
            return new YearWeek(year, week, date.AddDays(addDays));
        }
    }
}
