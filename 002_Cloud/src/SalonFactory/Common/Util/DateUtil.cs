using System;
using System.Collections.Generic;
using System.Globalization;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Common.Util
{
    /// <summary>
    /// 日付の計算（年齢、週・月の範囲、閏日、年度、六曜）です。NULL_DATE は「日付なし」です。
    /// </summary>
    public static class DateUtil
    {
        /// <summary>六曜（旧暦の月＋日を6で割った余りの順）</summary>
        private static readonly string[] ROKUYO = new string[] { "大安", "赤口", "先勝", "友引", "先負", "仏滅" };

        /// <summary>旧暦</summary>
        private static readonly JapaneseLunisolarCalendar LUNISOLAR = new JapaneseLunisolarCalendar();

        /// <summary>
        /// 日付なし（NULL_DATE）か
        /// </summary>
        public static bool IsNullDate(DateTime date)
        {
            return date == SalonFactoryCommon.NULL_DATE;
        }

        /// <summary>
        /// 開始日から終了日まで（両端を含む）の日付がすべてリストにあるか
        /// </summary>
        public static bool ExistAllDate(IList<DateTime> dateList, DateTime startDate, DateTime endDate)
        {
            // Entries are matched by exact DateTime, so list values with a time of day never
            // match. A start after the end gives true.
            for (DateTime date = startDate.Date; date <= endDate.Date; date = date.AddDays(1))
            {
                if (!dateList.Contains(date))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 今日の満年齢。誕生日がない（NULL_DATE）か今日より後ならば -1 です。
        /// </summary>
        public static int GetAge(DateTime birthday)
        {
            DateTime today = DateTime.Today;
            // A future birthday also gives -1, so callers can treat any negative value as unknown.
            if (IsNullDate(birthday) || birthday.Date > today)
            {
                return -1;
            }
            int age = today.Year - birthday.Year;
            // Subtract one until this year's birthday arrives. Born 2000/05/10 means 23 on
            // 2024/05/09 and 24 on 2024/05/10. Someone born on Feb 29 turns older on Mar 1 in a
            // common year.
            if (today.Month < birthday.Month || (today.Month == birthday.Month && today.Day < birthday.Day))
            {
                age--;
            }
            return age;
        }

        /// <summary>
        /// 満年齢の文字列。年齢が求められないときは空文字です。
        /// </summary>
        public static string GetAgeString(DateTime birthday)
        {
            return GetAgeString(birthday, "");
        }

        /// <summary>
        /// 満年齢に単位（"歳"など）を付けた文字列。年齢が求められないときは空文字です。
        /// </summary>
        public static string GetAgeString(DateTime birthday, string unit)
        {
            int age = GetAge(birthday);
            return age < 0 ? "" : age + unit;
        }

        /// <summary>
        /// 満年齢に単位を付けた文字列。年月日がそろっていないときは空文字です。
        /// </summary>
        public static string GetAgeString(MultiDate birthday, string unit)
        {
            return birthday == null ? "" : GetAgeString(birthday.ToDate(), unit);
        }

        /// <summary>
        /// 日付の文字列（yyyy/MM/dd）。日付なしは空文字です。
        /// </summary>
        public static string ParseDateString(DateTime date)
        {
            return IsNullDate(date) ? "" : date.ToString(SalonFactoryCommon.DATE_FORMAT);
        }

        /// <summary>
        /// 日付を含む週（日曜日から土曜日）の初日と末日
        /// </summary>
        public static DateTime[] GetWeekRange(DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so this steps back to Sunday and drops the time.
            // Wednesday 2024/01/10 gives 2024/01/07 to 2024/01/13.
            DateTime start = date.Date.AddDays(-(int)date.DayOfWeek);
            return new DateTime[] { start, start.AddDays(6) };
        }

        /// <summary>
        /// 日付を含む月の初日と末日
        /// </summary>
        public static DateTime[] GetMonthRange(DateTime date)
        {
            DateTime start = new DateTime(date.Year, date.Month, 1);
            // The first of next month minus one day covers 28 to 31 day months. February 2024 ends
            // on the 29th.
            return new DateTime[] { start, start.AddMonths(1).AddDays(-1) };
        }

        /// <summary>
        /// 日付以降で最初の閏日（2月29日）
        /// </summary>
        public static DateTime GetFirstLeapDay(DateTime date)
        {
            int year = date.Year;
            // Returns the date itself when it is a Feb 29, ignoring the time. 2024/03/01 gives
            // 2028/02/29. Past 9996/02/29 the year leaves DateTime's range and this throws.
            while (!DateTime.IsLeapYear(year) || new DateTime(year, 2, 29) < date.Date)
            {
                year++;
            }
            return new DateTime(year, 2, 29);
        }

        /// <summary>
        /// 日付の月が month 月より前ならばその年、month 月以降ならば翌年
        /// </summary>
        private static int GetNendoUnder(DateTime date, int month)
        {
            // With month 4, 2024/03/31 gives 2024 and 2024/04/01 gives 2025.
            return date.Month < month ? date.Year : date.Year + 1;
        }

        /// <summary>
        /// 日付の月が month 月以前ならばその年、month 月より後ならば翌年
        /// </summary>
        private static int GetNendoOver(DateTime date, int month)
        {
            // With month 6, 2024/06/30 gives 2024 and 2024/07/01 gives 2025.
            return date.Month > month ? date.Year + 1 : date.Year;
        }

        /// <summary>4月より前ならばその年、4月以降ならば翌年（1月の成人式の年）</summary>
        public static int GetNendoUnder4(DateTime date)
        {
            return GetNendoUnder(date, 4);
        }

        /// <summary>6月より前ならばその年、6月以降ならば翌年</summary>
        public static int GetNendoUnder6(DateTime date)
        {
            return GetNendoUnder(date, 6);
        }

        /// <summary>6月以前ならばその年、7月以降ならば翌年</summary>
        public static int GetNendoOver6(DateTime date)
        {
            return GetNendoOver(date, 6);
        }

        /// <summary>
        /// 六曜。旧暦の（月＋日）を6で割った余りで決まります。旧暦の範囲外の日付は空文字です。
        /// </summary>
        public static string GetRokuyo(DateTime date)
        {
            // The calendar's methods throw outside its supported range, so an empty string is
            // returned first.
            if (date < LUNISOLAR.MinSupportedDateTime || date > LUNISOLAR.MaxSupportedDateTime)
            {
                return "";
            }
            int year = LUNISOLAR.GetYear(date);
            int month = LUNISOLAR.GetMonth(date);
            int leapMonth = LUNISOLAR.GetLeapMonth(year);
            // 閏月がある年は、閏月とそれより後の月の番号が1つずれるので戻す（閏月は前の月と同じ番号）
            if (leapMonth > 0 && month >= leapMonth)
            {
                // If the leap month follows the fourth month, GetLeapMonth returns 5, and months 5
                // to 13 become 4 to 12.
                month--;
            }
            // Month plus day is at most 42, and % 6 keeps the index in 0 to 5. Lunar 1/1 gives (1
            // + 1) % 6 = 2, which is 先勝.
            return ROKUYO[(month + LUNISOLAR.GetDayOfMonth(date)) % 6];
        }
    }
}
