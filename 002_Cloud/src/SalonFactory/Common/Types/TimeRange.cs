/*
 * Represents a span between a start and an end Time, and converts it to and from text of the form
 * "hh:mm～hh:mm". The ordering operators compare two ranges by their start hour and minute only.
 * Same and SameList check start and end times, one range at a time, in list order. MergeList
 * builds a list of the overlaps between every range in one list and every range in another.
 */
using System;
using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types
{
    /// <summary>
    /// 時間範囲
    /// </summary>
    /// <remarks>
    /// 指定した時間（Time型）の時間範囲を、開始時間・終了時間
    /// </remarks>
    public class TimeRange 
    {
        /// <summary>
        /// 開始時間
        /// </summary>
        private Time startTime;

        /// <summary>
        /// 終了時間
        /// </summary>
        private Time endTime;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startTime">開始時間</param>
        /// <param name="endTime">終了時間</param>
        public TimeRange(Time startTime, Time endTime)
        {
            this.startTime = startTime;
            this.endTime = endTime;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startHour">開始時</param>
        /// <param name="startMinute">開始分</param>
        /// <param name="endHour">終了時</param>
        /// <param name="endMinute">終了分</param>
        public TimeRange(int startHour, int startMinute, int endHour, int endMinute)
        {
            // The two-argument and no-argument constructors chain down to this one, so a range
            // built from only a start, or from nothing, ends at hour 0, minute 0.
            startTime = new Time(startHour, startMinute);
            endTime = new Time(endHour, endMinute);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startTime">開始時間</param>
        public TimeRange(Time startTime)
            : this(startTime, new Time())
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startHour">開始時</param>
        /// <param name="startMinute">開始分</param>
        public TimeRange(int startHour, int startMinute)
            : this(startHour, startMinute, 0, 0)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeRange()
            : this(0, 0)
        {
        }

        /// <summary>
        /// 開始時間プロパティ
        /// </summary>
        public Time StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// 終了時間プロパティ
        /// </summary>
        public Time EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }


        /// <summary>
        /// 時間範囲.幅（単位：分）
        /// </summary>
        public int Width
        {
            get
            {
                // The result is negative when the end's TotalMinute is below the start's; nothing
                // here orders or checks the two times.
                return endTime.TotalMinute - startTime.TotalMinute;
            }
        }


        /// <summary>
        /// システム共通書式の文字列からTimeRange型に変換する 
        /// </summary>
        /// <remarks>
        /// システム共通書式
        /// hh:mm～hh:mm (例 10:00～22:00)
        /// </remarks>
        /// <param name="timeRange">システム共通書式の文字列</param>
        /// <returns>変換結果</returns>
        public static TimeRange Parse(string timeRange)
        {
            try
            {
                // Split on the full-width wave dash. Only the first two pieces are read, so in
                // "a～b～c" the "c" is ignored. Trim removes the spaces that ToString puts around
                // the separator, so text written by ToString(format) can be read back here when
                // Time.Parse accepts that format.
                string[] splitRange = timeRange.Split('～');
                Time startTime = Time.Parse(splitRange[0].Trim());
                Time endTime = Time.Parse(splitRange[1].Trim());
                return new TimeRange(startTime, endTime);
            }
            catch
            {
                // Any exception gives null. That includes null input, text with no "～"
                // (splitRange[1] is then out of range) and any exception thrown by Time.Parse, so
                // callers must check for null rather than catch.
                return null;
            }
        }

        /// <summary>
        /// デフォルトのフォーマット (24:00) で文字列化する
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ToString()
        {
            return ToString("24:00");
        }

        /// <summary>
        /// 指定したフォーマットで文字列化する
        /// </summary>
        /// <param name="format">フォーマット</param>
        /// <returns>変換結果</returns>
        public string ToString(string format)
        {
            return ToString(format, false);
        }

        /// <summary>
        /// 指定したフォーマットと時の0埋め指定で文字列化する
        /// </summary>
        /// <param name="format">フォーマット</param>
        /// <param name="hourZeroSuply">時の0埋めを行うかどうか</param>
        /// <returns>変換結果</returns>
        public string ToString(string format, bool hourZeroSuply)
        {
            // Each time is written with Time.ToString using the same format and zero-padding flag,
            // and the two are joined by " ～ ".
            return startTime.ToString(format, hourZeroSuply) + " ～ " + endTime.ToString(format, hourZeroSuply);
        }


        /// <summary>
        /// TimeRangeの大小を比較演算する（小なり判定）
        /// </summary>
        /// <param name="a">TimeRange型</param>
        /// <param name="b">TimeRange型</param>
        /// <returns>比較結果</returns>
        public static bool operator <(TimeRange a, TimeRange b)
        {
            Time start1 = a.startTime;
            Time start2 = b.startTime;

            // Only the start times are compared, hour first and then minute, and the end times are
            // ignored. For example, 10:00～12:00 < 10:30～11:00 is true. Either operand being null
            // throws. The other three operators follow the same pattern, and == is not overloaded,
            // so it still compares references.
            return (start1.Hour < start2.Hour  // 時刻が１より２が大きいか
                || (start1.Hour == start2.Hour && start1.Minute < start2.Minute));
        }

        /// <summary>
        /// TimeRangeの大小を比較演算する（小なりイコール判定）
        /// </summary>
        /// <param name="a">TimeRange型</param>
        /// <param name="b">TimeRange型</param>
        /// <returns>比較結果</returns>
        public static bool operator <=(TimeRange a, TimeRange b)
        {
            Time start1 = a.startTime;
            Time start2 = b.startTime;

            return (start1.Hour < start2.Hour // 時刻が１より２が大きいか
                 || (start1.Hour == start2.Hour && start1.Minute <= start2.Minute));
        }

        /// <summary>
        /// TimeRangeの大小を比較演算する（大なり判定）
        /// </summary>
        /// <param name="a">TimeRange型</param>
        /// <param name="b">TimeRange型</param>
        /// <returns>比較結果</returns>
        public static bool operator >(TimeRange a, TimeRange b)
        {
            Time start1 = a.startTime;
            Time start2 = b.startTime;

            return (start1.Hour > start2.Hour  // 時刻が２より１が大きいか
                || (start1.Hour == start2.Hour && start1.Minute > start2.Minute));
        }

        /// <summary>
        /// TimeRangeの大小を比較演算する（大なりイコール判定）
        /// </summary>
        /// <param name="a">TimeRange型</param>
        /// <param name="b">TimeRange型</param>
        /// <returns>比較結果</returns>
        public static bool operator >=(TimeRange a, TimeRange b)
        {
            Time start1 = a.startTime;
            Time start2 = b.startTime;

            return (start1.Hour > start2.Hour // 時刻が２より１が大きいか
                || (start1.Hour == start2.Hour && start1.Minute >= start2.Minute));
        }

        /// <summary>
        /// 指定された2つのタイムレンジのパラメータが同じか判定
        /// </summary>
        /// <param name="timeRangeA">タイムレンジ</param>
        /// <param name="timeRangeB">タイムレンジ</param>
        /// <returns>同じならtrue、異なるならfalse</returns>
        public static bool Same(TimeRange timeRangeA, TimeRange timeRangeB)
        {
            // Both the start and end pairs must pass Time.Same. A null range throws here rather
            // than returning false.
            return Time.Same(timeRangeA.StartTime, timeRangeB.StartTime)
                && Time.Same(timeRangeA.EndTime, timeRangeB.EndTime);
        }

        /// <summary>
        /// 指定された2つのタイムレンジリストが同じか判定
        /// </summary>
        /// <param name="timeRangesA">タイムレンジリスト</param>
        /// <param name="timeRangesB">タイムレンジリスト</param>
        /// <returns>同じならtrue、異なるならfalse</returns>
        public static bool SameList(IList<TimeRange> timeRangesA,
            IList<TimeRange> timeRangesB)
        {
            // Two null lists count as equal. If only one is null, or the counts differ, the result
            // is false before any element is read.
            if (timeRangesA == null && timeRangesB == null)
            {
                return true;
            }
            else if (timeRangesA == null || timeRangesB == null || timeRangesA.Count != timeRangesB.Count)
            {
                return false;
            }
            // Elements are matched by index, so [A, B] and [B, A] are not the same even when they
            // hold the same ranges.
            for (int i = 0; i < timeRangesA.Count; i++)
            {
                if (!Same(timeRangesA[i], timeRangesB[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 指定された2つのタイムレンジリストを統合する
        /// </summary>
        /// <param name="timeRangesA">タイムレンジリスト</param>
        /// <param name="timeRangesB">タイムレンジリスト</param>
        /// <returns>統合タイムレンジリスト</returns>
        public static IList<TimeRange> MergeList(IList<TimeRange> timeRangesA,
            IList<TimeRange> timeRangesB)
        {
            // Either list being null gives null, not an empty list. Two empty lists give an empty
            // list.
            if (timeRangesA == null || timeRangesB == null)
            {
                return null;
            }
            IList<TimeRange> result = new List<TimeRange>();
            foreach (TimeRange timeRangeA in timeRangesA)
            {
                foreach (TimeRange timeRangeB in timeRangesB)
                {
                    // A pair is skipped when B starts at or after A's end, or ends at or before
                    // A's start. Ranges that only touch, such as 10:00～12:00 and 12:00～14:00,
                    // therefore add nothing. This test relies on Time's >= and <= operators.
                    if (timeRangeB.StartTime >= timeRangeA.EndTime
                        || timeRangeB.EndTime <= timeRangeA.StartTime)
                    {
                        continue;
                    }
                    // The default constructor's times are replaced at once. The start comes from
                    // Time.Late of the two starts, and the end from Time.Fast of the two ends.
                    TimeRange timeRange = new TimeRange();
                    timeRange.StartTime = Time.Late(timeRangeB.StartTime, timeRangeA.StartTime);
                    timeRange.EndTime = Time.Fast(timeRangeB.EndTime, timeRangeA.EndTime);
                    result.Add(timeRange);
                }
            }
            // Results are in A-major, B-minor order, one entry for each overlapping pair, so there
            // can be up to timeRangesA.Count × timeRangesB.Count entries. Overlaps that duplicate
            // or touch each other are not combined.
            return result;
        }
    }
}
