/*
 * Builds a SQL WHERE fragment that matches "multi date" rows against a date range. Each row has
 * Kind, Year, Month and Day columns, and its kind decides which of those parts are compared.
 * GetSearchConditionSQL splits the range by year: GetSameYearCond produces the year, month and day
 * tests for the part that falls in one year, and GetCond wraps each test with GetOppositeKindCond,
 * so rows whose kind ignores that part pass. ExistLeap decides whether a 29 February exclusion is
 * added, and GetMaxDays bounds the day test for whole months in between.
 */
using System;
using System.Text;

namespace Cloud.SalonFactory.Client.Logic
{
    /// <summary>
    /// マルチ日付判定ロジッククラス
    /// </summary>
    public class MultiDateLogic
    {
        /// <summary>
        /// Column prefix; table "T" and target "Start" give T.StartKind, T.StartYear, T.StartMonth
        /// and T.StartDay.
        /// </summary>
        private string field = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="table">テーブル名</param>
        /// <param name="target">対象項目</param>
        public MultiDateLogic(string table, string target)
        {
            // A null or empty table name drops both the prefix and the dot.
            field = (string.IsNullOrEmpty(table)) ? target : table + "." + target;
        }

        /// <summary>
        /// 指定された期間を元にマルチ日付の検索条件文字列を
        /// 作成する。日付は年月日のみ考慮し時分秒は無視する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>検索条件文字列</returns>
        public string GetSearchConditionSQL(DateTime startDate, DateTime endDate)
        {
            // 時分秒は無視する
            DateTime sDate = startDate.Date;
            // Both bounds are truncated to midnight, so times of day never affect the comparison
            // or the leap-day checks.
            DateTime eDate = endDate.Date;

            // サンチェック
            // 開始日が終了日より後の場合は検索を行わない
            if (sDate > eDate)
            {
                // A reversed range returns an empty string instead of a condition, so the caller
                // gets no filter text.
                return "";
            }

            // 完全に同一年の場合（年含み）
            int yearDiff = eDate.Year - sDate.Year;
            StringBuilder sb = new StringBuilder();
            // yearDiff is never negative after the check above. From 30 December to 2 January, the
            // one-year branch ORs 30 to 31 December of the first year with 1 to 2 January of the
            // next.
            if (yearDiff == 0)
            {
                sb.Append(this.GetSameYearCond(sDate, eDate));
            }
            // 年が1年だけ違う場合（年含み）
            else if (yearDiff == 1)
            {
                //年より小さい指定子について最初の年
                sb.Append("((" + this.GetSameYearCond(sDate, new DateTime(sDate.Year, 12, 31)) + ") OR ");
                //年より小さい指定子について最後の年
                sb.Append("(" + this.GetSameYearCond(new DateTime(eDate.Year, 1, 1), eDate) + "))");
            }
            // 年が2年以上違う場合
            else if (yearDiff >= 2)
            {
                // 閏年問題対策
                // 開始日と終了日の間に閏年が一つもなければ年
                // より小さい指定子について閏年日付の除外条件を
                // 付与する。閏年が一つでもあればそのままの条件で
                // 行う
                if (!this.ExistLeap(sDate, eDate))
                {
                    // Kinds 1 to 3 carry no year, and a span of two or more calendar years covers
                    // every month and day, so those kinds match outright. The one exception is
                    // kind 3 on 2/29, which is excluded when ExistLeap finds no 29 February in the
                    // range.
                    sb.Append("(((" + this.field + "Kind != '3' OR " + this.field + "Month != 2 OR " + this.field + "Day != 29) AND ");
                    sb.Append(this.GetOppositeKindCond("Year") + ") OR ");
                }
                else
                {
                    // A 29 February lies in the range, so kinds 1 to 3 match with no exclusion.
                    sb.Append("(" + this.GetOppositeKindCond("Year") + " OR ");
                }

                //年より小さい指定子について最初の年
                sb.Append("(" + this.GetSameYearCond(sDate, new DateTime(sDate.Year, 12, 31)) + ") OR ");
                //年より小さい指定子について最初の年と最後の年の間にある年の指定子
                sb.Append("(" + this.GetOppositeKindCond("NotYear") + " AND " + this.field + "Year >= " + (sDate.Year + 1) + " AND " + this.field + "Year <= " + (eDate.Year - 1) + ") OR ");
                //年より小さい指定子について最後の年
                sb.Append("(" + this.GetSameYearCond(new DateTime(eDate.Year, 1, 1), eDate) + "))");
            }

            // The result is the OR of these parts, or the single same-year condition.
            return sb.ToString();
        }

        /// <summary>
        /// 日付が同一年であることを前提とした
        /// マルチ日付条件文字列を生成する
        /// </summary>
        /// <param name="sDate">開始日</param>
        /// <param name="eDate">終了日</param>
        /// <returns>マルチ日付条件文字列</returns>
        private string GetSameYearCond(DateTime sDate, DateTime eDate)
        {
            // Only meant for two dates in the same year; if the years differ, it returns an empty
            // string.
            StringBuilder sb = new StringBuilder();

            // 同一年チェック
            if (eDate.Year == sDate.Year)
            {
                // monthDiff is 0 or more, because the caller passes sDate no later than eDate
                // within one year.
                int monthDiff = eDate.Month - sDate.Month;
                // Each part starts with the year test, which kinds 1 to 3 always pass.
                sb.Append(this.GetCond("Year", sDate.Year) + " AND ");

                // 月チェック
                if (monthDiff == 0)
                {
                    // 月同一
                    sb.Append(this.GetCond("Month", sDate.Month) + " AND ");
                    // 5 to 20 March gives Month = 3 and Day from 5 to 20 inclusive.
                    sb.Append(this.GetCond("Day", sDate.Day, eDate.Day));
                }
                else if (monthDiff == 1)
                {
                    // 月の差分が1
                    sb.Append("((" + this.GetCond("Month", sDate.Month) + " AND ");
                    // DaysInMonth gives the last day of the start month, for example 30 for April
                    // or 29 for February in a leap year.
                    sb.Append(this.GetCond("Day", sDate.Day, DateTime.DaysInMonth(sDate.Year, sDate.Month)) + ") OR ");
                    sb.Append("(" + this.GetCond("Month", eDate.Month) + " AND ");
                    sb.Append(this.GetCond("Day", 1, eDate.Day) + "))");

                }
                else
                {
                    // 月の差分が2以上（月＋）
                    // 閏年問題対策
                    // 開始日と終了日の間に閏年が一つもなければ
                    // 閏年日付の除外条件を付与する
                    // 閏年が一つでもあればそのままの条件で行う
                    if (!this.ExistLeap(sDate, eDate))
                    {
                        // The middle-month part allows days up to 31 even for February, so a kind
                        // 3 row on 2/29 would match in a year with no leap day in range; this
                        // clause removes it.
                        sb.Append("(" + this.field + "Kind != '3' OR " + this.field + "Month != 2 OR " + this.field + "Day != 29) AND ");
                    }
                    // 月がある指定子
                    sb.Append("((" + this.GetCond("Month", sDate.Month) + " AND ");
                    sb.Append(this.GetCond("Day", sDate.Day, DateTime.DaysInMonth(sDate.Year, sDate.Month)) + ") OR ");
                    // With includeEqual set to false the bounds are strict, so months 2 and 5 give
                    // Month > 2 and Month < 5, which means March and April.
                    sb.Append("(" + this.GetCond("Month", sDate.Month, eDate.Month, false) + " AND ");
                    // The upper day bound comes from GetMaxDays, which scans the whole range,
                    // start month included.
                    sb.Append(this.GetCond("Day", 1, this.GetMaxDays(sDate, eDate)) + ") OR ");
                    sb.Append("(" + this.GetCond("Month", eDate.Month) + " AND ");
                    sb.Append(this.GetCond("Day", 1, eDate.Day) + "))");
                }
            }
            // Empty when the years differ.
            return sb.ToString();
        }

        /// <summary>
        /// 判定対象が単一値のマルチ日付判定文字列を
        /// 生成する
        /// </summary>
        /// <param name="type">対象タイプ</param>
        /// <param name="val">値</param>
        /// <returns>検索条件文字列</returns>
        private string GetCond(string type, int val)
        {
            // With field "T.Start", type "Month" and value 3, this gives "(T.StartKind IN ('1',
            // '4', '5') OR T.StartMonth = 3)".
            return "(" + this.GetOppositeKindCond(type) + " OR " + this.field + type + " = " + val + ")";
        }

        /// <summary>
        /// 判定対象が範囲（開始/終了値）の
        /// 場合のマルチ日付判定文字列を生成する
        /// </summary>
        /// <param name="type">対象タイプ</param>
        /// <param name="sVal">開始値</param>
        /// <param name="eVal">終了値</param>
        /// <returns>検索条件文字列</returns>
        private string GetCond(string type, int sVal, int eVal)
        {
            // Both bounds are inclusive.
            return GetCond(type, sVal, eVal, true);
        }

        /// <summary>
        /// 判定対象が範囲（開始/終了値）の
        /// 場合のマルチ日付判定文字列を生成する
        /// </summary>
        /// <param name="type">対象タイプ</param>
        /// <param name="sVal">開始値</param>
        /// <param name="eVal">終了値</param>
        /// <param name="includeEqual">境界値を範囲に含めるかどうか</param>
        /// <returns>検索条件文字列</returns>
        private string GetCond(string type, int sVal, int eVal, bool includeEqual)
        {
            // eq turns the comparisons into >= and <=, or into the strict > and <.
            string eq = includeEqual ? "=" : "";

            // Rows whose kind ignores this part pass whatever the column holds; all others must
            // fall within the bounds.
            return "(" + this.GetOppositeKindCond(type) +
                " OR (" + this.field + type + " >" + eq + " " + sVal +
                " AND " + this.field + type + " <" + eq + " " + eVal + "))";
        }

        /// <summary>
        /// 指定された対象項目に対する判定対象外である
        /// マルチ日付設定タイプからなるマルチ日付条件を
        /// 生成する
        /// </summary>
        /// <param name="type">対象項目</param>
        /// <returns>マルチ日付条件文字列</returns>
        private string GetOppositeKindCond(string type)
        {
            // This class only passes "Year", "Month", "Day" and "NotYear".
            string kindCode = "";

            switch (type)
            {
                case "Year":
                    // Kinds 1, 2 and 3 have no year check.
                    kindCode = "'1', '2', '3'";
                    break;
                case "Month":
                    // Kinds 1, 4 and 5 have no month check.
                    kindCode = "'1', '4', '5'";
                    break;
                case "Day":
                    // Kinds 2, 4 and 6 have no day check.
                    kindCode = "'2', '4', '6'";
                    break;
                case "NotYear":
                    // Kinds 4 to 7 are the kinds that do check the year, the complement of the
                    // Year list among kinds 1 to 7; they are used for the whole years in between.
                    return this.field + "Kind IN ('4', '5', '6', '7')";
                default:
                    break;
            }

            return this.field + "Kind IN (" + kindCode + ")";
        }

        /// <summary>
        /// 指定された期間内の最大日付を返却する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>期間内最大日付</returns>
        private int GetMaxDays(DateTime startDate, DateTime endDate)
        {
            DateTime date = startDate;
            // Stays -1 if startDate is after endDate, because the loop never runs.
            int max = -1;

            while (date <= endDate)
            {
                int day = date.Day;
                if (day > max)
                {
                    max = day;
                }

                // 31日を超えるものはない
                if (max == 31)
                {
                    // The highest day-of-month is 31, so the scan stops as soon as it reaches one.
                    break;
                }

                date = date.AddDays(1);
            }

            // From 20 February to 10 April, the scan passes 31 March and returns 31.
            return max;
        }

        /// <summary>
        /// 指定期間中に閏年が含まれるかどうかを判定する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>true=含まれる、false=含まれない</returns>
        private bool ExistLeap(DateTime startDate, DateTime endDate)
        {
            // 年
            int sYear = startDate.Year;
            // Both dates arrive truncated to midnight, so comparing them with midnight on 29
            // February is exact.
            int eYear = endDate.Year;
            if (sYear == eYear)
            {
                // IsLeapYear is checked first because new DateTime(year, 2, 29) throws
                // ArgumentOutOfRangeException in any other year.
                if (DateTime.IsLeapYear(sYear))
                {
                    // Inclusive on both sides, so a range that starts or ends on 29 February
                    // counts.
                    if (startDate <= new DateTime(sYear, 2, 29) && endDate >= new DateTime(eYear, 2, 29))
                    {
                        return true;
                    }
                }
            }
            else if (sYear < eYear)
            {
                // The short-circuit && builds 29 February only for a leap start or end year; this
                // covers a leap day in the first or the last partial year.
                if ((DateTime.IsLeapYear(sYear) && startDate <= new DateTime(sYear, 2, 29)) ||
                    (DateTime.IsLeapYear(eYear) && endDate >= new DateTime(eYear, 2, 29)))
                {
                    return true;
                }

                // 開始年と終了年の間に閏年があるか
                // 例：2008と2014の間には2012がある
                if (eYear - sYear >= 2)
                {
                    // Every day of a year strictly between the two lies in the range, so any leap
                    // year there means 29 February is included.
                    for (int i = sYear + 1; i < eYear; i++)
                    {
                        if (DateTime.IsLeapYear(i))
                        {
                            return true;
                        }
                    }
                }
            }

            // Also reached when sYear is greater than eYear, which the callers rule out.
            return false;
        }
    }
}
