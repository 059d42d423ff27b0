using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 予定（店舗予定・スタッフ予定）の親クラスです。
	/// </summary>
	public abstract class AbstractPlanBase : AbstractDtoBase, IPlan
	{
		#region フィールド
		protected int sequence;
		protected PlanTermKind planTermKind = PlanTermKind.None;
		protected DayOfWeekFlag dayOfWeekFlag = DayOfWeekFlag.None;
		protected int weekInterval;
		protected int weekNumber;
		protected int termStartMonth;
		protected int termStartDay;
		protected int termEndMonth;
		protected int termEndDay;
		protected HolidayPriorityKind holidayPriorityKind = HolidayPriorityKind.None;
		protected AllDayKind allDayKind = AllDayKind.None;
		protected DateTime targetStartDate = SalonFactoryCommon.NULL_DATE;
		protected DateTime targetEndDate = SalonFactoryCommon.NULL_DATE;
		protected Time startTime = new Time();
		protected Time endTime = new Time();
		protected string planName = "";
		protected string remark = "";
		protected DateTime insertDateTime = SalonFactoryCommon.NULL_DATE;
		#endregion

		#region プロパティ
		/// <summary>表示順</summary>
		public int Sequence { get { return sequence; } set { sequence = value; } }
		/// <summary>計画期間</summary>
		public PlanTermKind PlanTermKind { get { return planTermKind; } set { planTermKind = value; } }
		/// <summary>曜日フラグ</summary>
		public DayOfWeekFlag DayOfWeekFlag { get { return dayOfWeekFlag; } set { dayOfWeekFlag = value; } }
		/// <summary>週間隔</summary>
		public int WeekInterval { get { return weekInterval; } set { weekInterval = value; } }
		/// <summary>週番（月の第何週か）</summary>
		public int WeekNumber { get { return weekNumber; } set { weekNumber = value; } }
		/// <summary>適用開始月</summary>
		public int TermStartMonth { get { return termStartMonth; } set { termStartMonth = value; } }
		/// <summary>適用開始日</summary>
		public int TermStartDay { get { return termStartDay; } set { termStartDay = value; } }
		/// <summary>適用終了月</summary>
		public int TermEndMonth { get { return termEndMonth; } set { termEndMonth = value; } }
		/// <summary>適用終了日</summary>
		public int TermEndDay { get { return termEndDay; } set { termEndDay = value; } }
		/// <summary>休業日取扱区分</summary>
		public HolidayPriorityKind HolidayPriorityKind { get { return holidayPriorityKind; } set { holidayPriorityKind = value; } }
		/// <summary>終日設定区分</summary>
		public AllDayKind AllDayKind { get { return allDayKind; } set { allDayKind = value; } }
		/// <summary>予定開始日</summary>
		public DateTime TargetStartDate { get { return targetStartDate; } set { targetStartDate = value; } }
		/// <summary>予定終了日（NULL_DATE は終了日なし）</summary>
		public DateTime TargetEndDate { get { return targetEndDate; } set { targetEndDate = value; } }
		/// <summary>開始時刻</summary>
		public Time StartTime { get { return startTime; } set { startTime = value; } }
		/// <summary>終了時刻</summary>
		public Time EndTime { get { return endTime; } set { endTime = value; } }
		/// <summary>予定名</summary>
		public string PlanName { get { return planName; } set { planName = value; } }
		/// <summary>備考</summary>
		public string Remark { get { return remark; } set { remark = value; } }
		/// <summary>作成日時</summary>
		public DateTime InsertDateTime { get { return insertDateTime; } set { insertDateTime = value; } }
		#endregion

		#region メソッド
		/// <summary>
		/// 指定日がこの予定の対象日かどうかを返します。
		/// 予定期間（開始日～終了日、終了日なしは以降）の中で、計画期間の決まり（毎日、毎週、毎月、
		/// 毎月第n週、毎年、毎年の期間、毎年n月第n週）に当たる日が対象日です。
		/// </summary>
		public bool IncludeTargetDay(DateTime date)
		{
			// Drop the time of day so that every comparison below is by calendar date only.
			date = date.Date;
			if (date < targetStartDate.Date)
			{
				return false;
			}
			// NULL_DATE means the plan has no end date, so only a real end date limits the range.
			if (targetEndDate != SalonFactoryCommon.NULL_DATE && date > targetEndDate.Date)
			{
				return false;
			}
			// A null or None kind counts as every day.
			if (planTermKind == null || planTermKind.IsNone() || planTermKind.Kind == PlanTermKind.CodeEveryDay)
			{
				return true;
			}
			if (planTermKind.Kind == PlanTermKind.CodeEveryWeek)
			{
				if (!IsSelectDayOfWeek(date))
				{
					return false;
				}
				// 週間隔は予定開始日の週から数えます（0、1は毎週）
				if (weekInterval <= 1)
				{
					return true;
				}
				// Both dates are moved back to their Sunday, so weeks are counted from Sunday here
				// whatever days the flag selects. Dates before the start were rejected above, so
				// the difference is never negative. For example, with an interval of 2, a date
				// three weeks after the start week gives 3 % 2 = 1 and is not a target.
				DateTime baseWeek = targetStartDate.Date.AddDays(-(int)targetStartDate.DayOfWeek);
				DateTime week = date.AddDays(-(int)date.DayOfWeek);
				return ((week - baseWeek).Days / 7) % weekInterval == 0;
			}
			if (planTermKind.Kind == PlanTermKind.CodeEveryMonth)
			{
				// Only the start day is used. In a month shorter than termStartDay, such as day 31
				// in a 30-day month, no day matches.
				return date.Day == termStartDay;
			}
			if (planTermKind.Kind == PlanTermKind.CodeEveryMonthWeek)
			{
				return IsSelectDayOfWeek(date) && GetWeekNumberOfMonth(date) == weekNumber;
			}
			if (planTermKind.Kind == PlanTermKind.CodeEveryYear)
			{
				return date.Month == termStartMonth && date.Day == termStartDay;
			}
			if (planTermKind.Kind == PlanTermKind.CodeEveryYearSpan)
			{
				// Month and day are packed as month × 100 + day, so 12/25 becomes 1225 and 1/5
				// becomes 105, and plain integer order matches calendar order within a year.
				int target = date.Month * 100 + date.Day;
				int start = termStartMonth * 100 + termStartDay;
				int end = termEndMonth * 100 + termEndDay;
				// 年をまたぐ期間（例：12/25～1/5）
				if (start > end)
				{
					// For a span that crosses the new year, a date matches if it falls on or after
					// the start or on or before the end.
					return target >= start || target <= end;
				}
				return target >= start && target <= end;
			}
			if (planTermKind.Kind == PlanTermKind.CodeEveryYearWeek)
			{
				return date.Month == termStartMonth && IsSelectDayOfWeek(date) && GetWeekNumberOfMonth(date) == weekNumber;
			}
			// An unknown kind matches no day.
			return false;
		}

		/// <summary>
		/// 期間（開始日～終了日）の中で、この予定の対象日を返します。
		/// </summary>
		public IList<DateTime> GetTargetDays(DateTime startDate, DateTime endDate)
		{
			List<DateTime> days = new List<DateTime>();
			// Both ends are inclusive. If endDate is earlier than startDate, the list is empty.
			for (DateTime date = startDate.Date; date <= endDate.Date; date = date.AddDays(1))
			{
				if (IncludeTargetDay(date))
				{
					days.Add(date);
				}
			}
			return days;
		}

		/// <summary>
		/// 曜日フラグで指定日の曜日が選ばれているかどうか
		/// </summary>
		private bool IsSelectDayOfWeek(DateTime date)
		{
			// A null flag selects no weekday, so weekly and week-of-month plans then never match.
			return dayOfWeekFlag != null && dayOfWeekFlag.IsSelect((int)date.DayOfWeek);
		}

		/// <summary>
		/// 指定日がその月の第何曜日か（1日～7日が第1）を返します。
		/// </summary>
		private static int GetWeekNumberOfMonth(DateTime date)
		{
			// Days 1 to 7 give 1, and day 8 gives (8 − 1) / 7 + 1 = 2. Day 29 and later give 5.
			return (date.Day - 1) / 7 + 1;
		}
		#endregion
	}
}
