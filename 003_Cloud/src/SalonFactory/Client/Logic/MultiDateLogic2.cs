/*
 * Builds SQL WHERE fragments for rows that store a date as separate Year, Month, Day and Kind
 * columns under one shared column prefix, and tests whether a date span contains a leap day. The
 * constructor sets the prefix. Each public builder appends column suffixes to it and ANDs in a
 * Kind IN (...) check from GetKindCond, so only rows whose kind holds the compared parts can
 * match. GetSearchConditionSQL compares against a start and end MultiDate, and the two year
 * builders turn year lists into IN lists. ExistLeap is static and uses no instance state.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Logic {
    public class MultiDateLogic2 {
        private string field = "";
        public MultiDateLogic2(string table, string target) {
            // Column names are formed by appending directly to this prefix, so table "t" and
            // target "Birth" give t.BirthDay, t.BirthMonth and t.BirthKind.
            this.field = string.IsNullOrEmpty(table) ? target : table + "." + target;
        }
        /// <summary>
        /// The comparison is chosen by sDate.Kind alone; eDate's kind is never read. An unknown
        /// kind returns an empty string, and the date parts are concatenated into the SQL as
        /// numbers.
        /// </summary>
        public string GetSearchConditionSQL(MultiDate sDate, MultiDate eDate) {
            StringBuilder buf = new StringBuilder();
            MultiDateKind kind = sDate.Kind;
            string opr = "";
            switch (kind.Kind) {
                case "1":
                    // A start day after the end day means the range wraps past month end, so the
                    // bounds are ORed: start 25 and end 5 give Day >= 25 OR Day <= 5.
                    if (sDate.Day > eDate.Day) {
                        opr = " OR ";
                    }
                    else {
                        opr = " AND ";
                    }
                    buf.Append("(" + GetKindCond("Day") + " AND (" + this.field + "Day >= " + sDate.Day + opr + this.field + "Day <= " + eDate.Day + "))");
                    break;
                case "2":
                    // Same wraparound rule for months: November to February becomes Month >= 11 OR
                    // Month <= 2.
                    if (sDate.Month > eDate.Month) {
                        opr = " OR ";
                    }
                    else {
                        opr = " AND ";
                    }
                    buf.Append("(" + GetKindCond("Month") + " AND (" + this.field + "Month >= " + sDate.Month + opr + this.field + "Month <= " + eDate.Month + "))");
                    break;
                case "3":
                    // Compares (month, day) pairs; 12/20 to 1/10 has the later start, so a row
                    // matches if it is on or after 12/20 OR on or before 1/10.
                    if (sDate.Month > eDate.Month || (sDate.Month == eDate.Month && sDate.Day > eDate.Day)) {
                        opr = " OR ";
                    }
                    else {
                        opr = " AND ";
                    }
                    buf.Append("(" + GetKindCond("MonthDay") + " AND ((" + this.field + "Month > " + sDate.Month + " OR (" + this.field + "Month = " + sDate.Month + " AND " + this.field + "Day >= " + sDate.Day + "))" + opr + "(" + this.field + "Month < " + eDate.Month + " OR (" + this.field + "Month = " + eDate.Month + " AND " + this.field + "Day <= " + eDate.Day + "))))");
                    break;
                case "4":
                    // Year bounds are always ANDed with no wraparound check, and the same holds
                    // for kinds 6 and 7 below.
                    buf.Append("(" + GetKindCond("Year") + " AND (" + this.field + "Year >= " + sDate.Year + " AND " + this.field + "Year <= " + eDate.Year + "))");
                    break;
                case "5":
                    if (sDate.Day > eDate.Day) {
                        opr = " OR ";
                    }
                    else {
                        opr = " AND ";
                    }
                    buf.Append("(" + GetKindCond("YearDay") + " AND (" + this.field + "Year >= " + sDate.Year + " AND " + this.field + "Year <= " + eDate.Year + ") AND (" + this.field + "Day >= " + sDate.Day + opr + this.field + "Day <= " + eDate.Day + "))");
                    break;
                case "6":
                    // Lexicographic bounds: 2023/11 to 2024/02 accepts 2023 from month 11 on and
                    // 2024 up to month 2; kind 7 adds day as a third level.
                    buf.Append("(" + GetKindCond("YearMonth") + " AND ((" + this.field + "Year > " + sDate.Year + " OR (" + this.field + "Year = " + sDate.Year + " AND " + this.field + "Month >= " + sDate.Month + ")) AND (" + this.field + "Year < " + eDate.Year + " OR (" + this.field + "Year = " + eDate.Year + " AND " + this.field + "Month <= " + eDate.Month + "))))");
                    break;
                case "7":
                    buf.Append("(" + GetKindCond("YearMonthDay") + " AND ((" + this.field + "Year > " + sDate.Year + " OR (" + this.field + "Year = " + sDate.Year
                        + " AND (" + this.field + "Month > " + sDate.Month + " OR (" + this.field + "Month = " + sDate.Month + " AND " + this.field + "Day >= " + sDate.Day + ")))) AND (" + this.field + "Year < " + eDate.Year + " OR (" + this.field + "Year = " + eDate.Year
                        + " AND (" + this.field + "Month < " + eDate.Month + " OR (" + this.field + "Month = " + eDate.Month + " AND " + this.field + "Day <= " + eDate.Day + "))))))");
                    break;
            }
            return buf.ToString();
        }
        /// <summary>
        /// Sorts the caller's list in place and emits the years as one IN list limited to kinds 4
        /// to 7; an empty list gives an empty string.
        /// </summary>
        public string GetNormalYearsSearchConditionSQL(List<int> years) {
            if (years.Count == 0) {
                return "";
            }
            string yearStr = "";
            years.Sort();
            int lastYear = -1;
            foreach (int year in years) {
                if (year != lastYear) {
                    yearStr += year + ", ";
                }
            }
            if (yearStr.Length >= 2) {
                // Drops the loop's trailing ", ", so "2020, 2021, " becomes "2020, 2021".
                yearStr = yearStr.Substring(0, yearStr.Length - 2);
                return "(" + GetKindCond("Year") + " AND " + this.field + "Year IN (" + yearStr + "))";
            }
            return "";
        }
        /// <summary>
        /// For each distinct year Y in the sorted list, collects Y-1, Y and Y+1, plus the years
        /// that directly follow the previous distinct year.
        /// </summary>
        public string GetSchoolYearsSearchConditionSQL(List<int> years) {
            if (years.Count == 0) {
                return "";
            }
            string befYearStr = "";
            string yearStr = "";
            string aftYearStr = "";
            string solidYearStr = "";
            years.Sort();
            int lastYear = -1;
            foreach (int year in years) {
                if (year != lastYear) {
                    befYearStr += (year - 1) + ", ";
                    yearStr += year + ", ";
                    aftYearStr += (year + 1) + ", ";
                    // lastYear starts at -1, so the first year never counts as following another:
                    // [2019, 2020, 2021] gives 2020, 2021, while [2019, 2021] gives nothing.
                    if (lastYear >= 0 && (year == lastYear + 1)) {
                        solidYearStr += year + ", ";
                    }
                    lastYear = year;
                }
            }
            if (befYearStr.Length >= 2) {
                befYearStr = befYearStr.Substring(0, befYearStr.Length - 2);
            }
            if (yearStr.Length >= 2) {
                yearStr = yearStr.Substring(0, yearStr.Length - 2);
            }
            if (aftYearStr.Length >= 2) {
                aftYearStr = aftYearStr.Substring(0, aftYearStr.Length - 2);
            }
            if (solidYearStr.Length >= 2) {
                solidYearStr = solidYearStr.Substring(0, solidYearStr.Length - 2);
            }
            string condSQL = "";
            // The lists are non-empty for any non-empty input. This block matches kind 6 or 7 rows
            // in Y from April and rows in Y+1 up to March, plus kind 7 rows in Y other than April
            // 1 and kind 7 rows on April 1 of Y+1.
            if (befYearStr != "" && yearStr != "" && aftYearStr != "") {
                condSQL += "(" + GetKindCond("YearMonth") + " AND ((" + this.field + "Year IN (" + yearStr + ") AND " + this.field + "Month >=  4"
                                                   + ") OR (" + this.field + "Year IN (" + aftYearStr + ") AND " + this.field + "Month <= 3"
                                                   + ") OR (" + GetKindCond("YearMonthDay") + " AND " + this.field + "Year IN (" + yearStr + ") AND !(" + this.field + "Month = 4 AND " + this.field + "Day = 1)))) OR ";
                condSQL += "(" + GetKindCond("YearMonthDay") + " AND " + this.field + "Year IN (" + aftYearStr + ") AND (" + this.field + "Month = 4 AND " + this.field + "Day = 1)) OR ";
            }
            if (solidYearStr != "") {
                condSQL += "(" + GetKindCond("Year") + " AND " + this.field + "Year IN (" + solidYearStr + ")) OR ";
            }
            // Strips the last " OR " (four characters) and wraps all the alternatives in one pair
            // of parentheses.
            if (condSQL.Length >= 4) {
                condSQL = "(" + condSQL.Substring(0, condSQL.Length - 4) + ")";
            }
            return condSQL;
        }
        /// <summary>
        /// Kind codes act as sums of Day 1, Month 2 and Year 4, so each name lists every code that
        /// contains those parts; "Month" gives 2, 3, 6 and 7. Any other name gives Kind IN ('').
        /// </summary>
        private string GetKindCond(string type) {
            string str = "";
            switch (type) {
                case "Day":
                    str = "'1', '3', '5', '7'";
                    break;
                case "Month":
                    str = "'2', '3', '6', '7'";
                    break;
                case "MonthDay":
                    str = "'3', '7'";
                    break;
                case "Year":
                    str = "'4', '5', '6', '7'";
                    break;
                case "YearDay":
                    str = "'5', '7'";
                    break;
                case "YearMonth":
                    str = "'6', '7'";
                    break;
                case "YearMonthDay":
                    str = "'7'";
                    break;
                default:
                    str = "''";
                    break;
            }
            return field + "Kind IN (" + str + ")";
        }
        /// <summary>
        /// True when 29 February of some year lies within the span, inclusive; a start year after
        /// the end year returns false.
        /// </summary>
        public static bool ExistLeap(DateTime startDate, DateTime endDate) {
            int startYear = startDate.Year;
            int endYear = endDate.Year;
            if (startYear == endYear) {
                if (DateTime.IsLeapYear(startYear) && startDate <= new DateTime(startYear, 2, 29) && endDate >= new DateTime(endYear, 2, 29)) {
                    return true;
                }
            }
            else if (startYear < endYear) {
                // && binds tighter than ||, so either clause alone is enough: a leap start year
                // with the start on or before 29 Feb, or a leap end year with the end on or after
                // it.
                if (DateTime.IsLeapYear(startYear) && startDate <= new DateTime(startYear, 2, 29)
                        || DateTime.IsLeapYear(endYear) && endDate >= new DateTime(endYear, 2, 29)) {
                    return true;
                }
                // Any year strictly between holds its whole February, so 2023-03-01 to 2025-01-10
                // returns true through 2024.
                if (endYear - startYear >= 2) {
                    for (int i = startYear + 1; i < endYear; i++) {
                        if (DateTime.IsLeapYear(i)) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
