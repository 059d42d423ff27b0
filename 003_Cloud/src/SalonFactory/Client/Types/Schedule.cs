/*
 * Holds one schedule entry of a fixed type (business, work, reservation or free plan), with a plan
 * flag, name, ordering key, time ranges and a short remark. The display helpers return the plan
 * name only when a plan exists, abbreviate it to one or two characters, and join the time ranges
 * with commas. VirtualHolidaySchedule builds a business entry marked by sequence -1 with a holiday
 * name. Clone copies every field into a new instance, giving it a new list of time ranges.
 */
using System;
using System.Collections.Generic;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Types
{
	/// <summary>
	/// 予定を表します。
	/// </summary>
	public sealed class Schedule
	{
		/// <summary>
		/// スケジュールの種別を表します。
		/// </summary>
		public enum ScheduleTypes : int
		{
			/// <summary>
			/// 営業を表します。
			/// </summary>
			Business = 0,

			/// <summary>
			/// 労働を表します。
			/// </summary>
			Work,

			/// <summary>
			/// 予約を表します。
			/// </summary>
			Reserve,

            /// <summary>
            /// 予定を表します。
            /// </summary>
            FreePlan
		}

		/// <summary>
		/// 仮想定休日扱いの順番キーです。
		/// </summary>
		public const int VIRTUAL_HOLIDAY_SEQUENCE = -1;

		/// <summary>
		/// 仮想定休日扱いの欠勤を返します。
		/// </summary>
		public static Schedule VirtualHolidaySchedule
		{
			get
			{
				// A new instance on each access, so callers can change it without affecting
				// others.
				Schedule schedule = new Schedule(Schedule.ScheduleTypes.Business);
				schedule.ExistPlan = true;
				// Sequence -1 distinguishes this virtual-holiday entry from ordinary schedules.
				schedule.Sequence = Schedule.VIRTUAL_HOLIDAY_SEQUENCE;
				schedule.ScheduleName = HolidayFlag.GetName('1');
				return schedule;
			}
		}

		private ScheduleTypes scheduleType;
		private int sequence;
		private bool existPlan;
		private string scheduleName;
		private bool existPlanTime;
		private IList<TimeRange> timeRanges;
		private string partialRemark;

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public Schedule(ScheduleTypes scheduleType)
		{
			// The type is fixed here; no member changes it afterwards.
			this.scheduleType = scheduleType;
		}

		/// <summary>
		/// 順番キーを取得または設定します。
		/// </summary>
		public int Sequence
		{
			get
			{
				return this.sequence;
			}
			set
			{
				this.sequence = value;
			}
		}

		/// <summary>
		/// 予定名を取得または設定します。
		/// </summary>
		public string ScheduleName
		{
			get
			{
				return this.scheduleName;
			}
			set
			{
				this.scheduleName = value;
			}
		}

		/// <summary>
		/// 予定の有無を取得または設定します。
		/// </summary>
		public bool ExistPlan
		{
			get
			{
				return this.existPlan;
			}
			set
			{
				this.existPlan = value;
			}
		}

		/// <summary>
		/// 予定時間の有無を取得または設定します。
		/// </summary>
		public bool ExistPlanTime
		{
			get
			{
				return existPlanTime;
			}
			set
			{
				existPlanTime = value;
			}
		}

		/// <summary>
		/// 時間範囲リストを取得または設定します。
		/// </summary>
		public IList<TimeRange> TimeRanges
		{
			get
			{
				return timeRanges;
			}
			set
			{
				timeRanges = value;
			}
		}

		/// <summary>
		/// 一部備考を取得または設定します。
		/// </summary>
		public string PartialRemark
		{
			get
			{
				return this.partialRemark;
			}
			set
			{
				// Empty input is stored as null; longer text is cut to 35 characters, e.g. a
				// 50-character remark keeps its first 35.
				if(string.IsNullOrEmpty(value))
				{
					this.partialRemark = null;
				}
				else
				{
					this.partialRemark = value.Substring(0, Math.Min(35, value.Length));
				}
			}
		}

		/// <summary>
		/// 営業かどうかを返します。
		/// </summary>
		public bool IsBusiness()
		{
			return this.scheduleType == Schedule.ScheduleTypes.Business;
		}

		/// <summary>
		/// 労働かどうかを返します。
		/// </summary>
		public bool IsWork()
		{
			return this.scheduleType == Schedule.ScheduleTypes.Work;
		}

		/// <summary>
		/// 予約かどうかを返します。
		/// </summary>
		public bool IsReserve()
		{
			return this.scheduleType == Schedule.ScheduleTypes.Reserve;
		}

        /// <summary>
        /// 予定かどうかを返します。
        /// </summary>
        public bool IsFreePlan()
        {
            return this.scheduleType == Schedule.ScheduleTypes.FreePlan;
        }

		/// <summary>
		/// 予定名を返します。
		/// </summary>
		/// <returns>予定名。</returns>
		public string GetPlanName()
		{
			// Returns "" whenever existPlan is false, even if a name has been set.
			if(this.existPlan)
			{
				return this.scheduleName;
			}

			return "";
		}

		/// <summary>
		/// 予定短縮名を返します。
		/// </summary>
		/// <returns>予定短縮名。</returns>
		public string GetPlanShortName()
		{
			string text = this.GetPlanName();

			if(text == "")
			{
				return "";
			}

			// This combined name gets a two-character abbreviation instead of just its first
			// character.
			if(text == "遅刻、早退")
			{
				return "遅早";
			}

			return text.Substring(0, 1);
		}

		/// <summary>
		/// このインスタンスのコピーを作成します。
		/// </summary>
		/// <returns>このインスタンスのコピー。</returns>
		public Schedule Clone()
		{
			Schedule schedule = new Schedule(this.scheduleType);

			schedule.ExistPlan = this.existPlan;
			schedule.Sequence = this.sequence;
			schedule.ScheduleName = this.scheduleName;
			schedule.ExistPlanTime = this.existPlanTime;
			// The clone gets a new list holding the same elements, so adding or removing ranges on
			// one does not affect the other.
			schedule.TimeRanges = this.timeRanges == null ? null : new List<TimeRange>(this.timeRanges);
			// Passes through the setter, but the value is already at most 35 characters and stays
			// unchanged.
			schedule.PartialRemark = this.partialRemark;

			return schedule;
		}

		/// <summary>
		/// 時間範囲の文字列を返します。
		/// </summary>
		/// <returns>時間範囲の文字列。</returns>
		public string GetTimeRangesString()
		{
			string s = "";

			if(this.timeRanges == null)
			{
				// With no ranges, a free plan shows the all-day name and other types show "".
				return this.IsFreePlan() ? AllDayKind.AllDay.Name : s;
			}

			foreach(var i in this.timeRanges)
			{
				// Each range is followed by ", "; two ranges "A" and "B" give "A, B, " before the
				// trim below.
				s += i.ToString() + ", ";
			}

			// Removes the trailing ", "; an empty list leaves s empty and skips the removal.
			if(s.Length >= 2)
			{
				s = s.Remove(s.Length - 2, 2);
			}

			return s;
		}
	}
}
