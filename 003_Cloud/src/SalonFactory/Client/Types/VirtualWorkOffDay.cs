/*
 * Holds one year's work-off-day flags for a target year and employee, with one
 * VirtualWorkOffDayFlag per month. It can be created empty or from a WorkOffDay, and AddWorkPlans
 * then writes a work plan's day mark onto the monthly flags, skipping virtual holidays when the
 * plan gives holidays priority. The public methods address months 1 to 12 and store them at index
 * month - 1. A set with an out-of-range month is ignored, and a get with one returns a new empty
 * flag. Key joins the year and the employee code.
 */
using System;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Types
{
	/// <summary>
	/// 仮想休業日型
	/// </summary>
	/// <remarks>
	/// <para>雇用休日型、社員休日型の統合型</para>
	/// </remarks>
	public sealed class VirtualWorkOffDay
	{
		private string targetYear = "";
		private string employeeCode = "";

		/// <summary>
		/// Both constructors fill all 12 slots, and the setter refuses null, so no slot is ever
		/// null.
		/// </summary>
		private VirtualWorkOffDayFlag[] monthVirtualWorkOffDayFlags;

		//================================================================
		// コンストラクタ
		//================================================================
	
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualWorkOffDay()
		{
			monthVirtualWorkOffDayFlags = new VirtualWorkOffDayFlag[12];

			for (int i = 0; i < 12; i++)
			{
				monthVirtualWorkOffDayFlags[i] = new VirtualWorkOffDayFlag();
			}
		}
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="workOffDay">勤務休日</param>
		public VirtualWorkOffDay(WorkOffDay workOffDay)
		{
			// A null input is replaced by a new WorkOffDay, so construction continues from its
			// default values.
			if (workOffDay == null)
			{
				workOffDay = new WorkOffDay();
			}

			// Only the year is taken from the input; employeeCode stays "".
			targetYear = workOffDay.TargetYear;

			monthVirtualWorkOffDayFlags = new VirtualWorkOffDayFlag[12];

			for (int i = 0; i < 12; i++)
			{
				// Passes months 1 to 12 to WorkOffDay while filling array slots 0 to 11.
				monthVirtualWorkOffDayFlags[i] = new VirtualWorkOffDayFlag(workOffDay.GetMonthWorkOffDayFlag(i + 1), null);
			}
		}

		//================================================================
		// プロパティ
		//================================================================
		
		/// <summary>
		/// 対象年
		/// </summary>
		public string TargetYear
		{
			get
			{
				return this.targetYear;
			}
			set
			{
				this.targetYear = value;
			}
		}

		/// <summary>
		/// 社員コード
		/// </summary>
		public string EmployeeCode
		{
			get
			{
				return this.employeeCode;
			}
			set
			{
				this.employeeCode = value;
			}
		}
		
		//================================================================
		// パブリックメソッド
		//================================================================
   
		/// <summary>
		/// 月仮想休業日フラグの取得
		/// </summary>
		public VirtualWorkOffDayFlag GetMonthVirtualWorkOffDayFlag(int month)
		{
			if (month >= 1 && month <= 12)
			{
				return this.monthVirtualWorkOffDayFlags[month - 1];
			}

			// The returned flag is not stored in the array, so any change made to it is lost.
			return new VirtualWorkOffDayFlag();
		}
		
		/// <summary>
		/// 月仮想休業日フラグの設定
		/// </summary>
		public void SetMonthVirtualWorkOffDayFlag(int month, VirtualWorkOffDayFlag virtualWorkOffDayFlag)
		{
			if (month >= 1 && month <= 12)
			{
				// A null flag is ignored and the existing month is kept.
				if (virtualWorkOffDayFlag != null)
				{
					monthVirtualWorkOffDayFlags[month - 1] = virtualWorkOffDayFlag;
				}
			}
		}

		/// <summary>
		/// 勤務予定の加算
		/// </summary>
		/// <param name="workPlan">勤務予定</param>
		public void AddWorkPlans(WorkPlan workPlan, VirtualHoliday virtualHoliday)
		{
			// Without a target year nothing is added. A year that is not numeric makes
			// Convert.ToInt32 throw FormatException.
			if (string.IsNullOrEmpty(targetYear) == true)
			{
				return;
			}

			int targetYearInt = Convert.ToInt32(targetYear);

			DateTime targetStartDate = new DateTime(targetYearInt, 1, 1);
			DateTime targetEndDate = new DateTime(targetYearInt, 12, 31);

			// The range is clipped to the plan. An end date equal to NULL_DATE counts as
			// open-ended, so a plan that starts mid-year with no end is applied from its start day
			// through 31 December.
			if (workPlan.TargetStartDate > targetStartDate)
			{
				targetStartDate = workPlan.TargetStartDate;
			}

			if (workPlan.TargetEndDate != Common.Sys.SalonFactoryCommon.NULL_DATE &&
				workPlan.TargetEndDate < targetEndDate)
			{
				targetEndDate = workPlan.TargetEndDate;
			}

			// 勤務予定区分
			char workPlanWorkOffDayChar = workPlan.GetPlanWorkOffDayChar();

			// These hold the flags of the month the loop is currently writing, so each month is
			// fetched only once.
			VirtualWorkOffDayFlag prevVirtualWorkOffDayFlag = null;
			VirtualHolidayFlag prevVirtualHolidayFlag = null;

			int prevMonth = 0;

			for (DateTime t = targetStartDate; t <= targetEndDate; t = t.AddDays(1))
			{
				// When the month changes, the previous month's flag is stored back first. On the
				// first pass prevMonth is 0, which the setter ignores. The range stays inside one
				// year, so the month only increases.
				if (prevMonth < t.Month)
				{
					SetMonthVirtualWorkOffDayFlag(prevMonth, prevVirtualWorkOffDayFlag);

					prevVirtualWorkOffDayFlag = GetMonthVirtualWorkOffDayFlag(t.Month);
					// virtualHoliday must not be null, or this call throws.
					prevVirtualHolidayFlag = virtualHoliday.GetMonthVirtualHolidayFlag(t.Month);

					prevMonth = t.Month;
				}
				
				// 対象日の設定
				if (workPlan.IncludeTargetDay(t))
				{
					// 祝日優先フラグを使用していて，祝日の時は，設定しない
					if (workPlan.HolidayPriorityKind.IsHolidayPriority() == true &&
						prevVirtualHolidayFlag.IsVirtualHolidayGroup(t.Day) == true)
					{
						// The day is left unmarked because holiday priority is on and the day
						// falls in the virtual holiday group.
						continue;
					}

					// This changes the flag object taken from the array in place, so the
					// write-back that follows stores the same reference.
					prevVirtualWorkOffDayFlag.PlanWorkOffDayFlag.SetFlag
						(t.Day, workPlanWorkOffDayChar);
				}
			}

			// Stores the last month. If the start date is after the end date, the loop never runs,
			// prevMonth stays 0 and this does nothing.
			SetMonthVirtualWorkOffDayFlag(prevMonth, prevVirtualWorkOffDayFlag);
		}

		/// <summary>
		/// Returns true only when all 12 monthly flags report empty.
		/// </summary>
		public bool IsEmpty()
		{
			for (int i = 1; i <= 12; i++)
			{
				if (monthVirtualWorkOffDayFlags[i - 1].IsEmpty() == false)
				{
					return false;
				}
			}

			return true;
		}

		public string Key
		{
			get
			{
				return CreateKey(targetYear, employeeCode);
			}
		}

		/// <summary>
		/// Joins the year and employee code with no separator.
		/// </summary>
		public static string CreateKey(string targetYear, string employeeCode)
		{
			return targetYear + employeeCode;
		}
		
		/// <summary>
		/// 仮想休業日の複製
		/// </summary>
		/// <returns>VirtualWorkOffDay</returns>
		public VirtualWorkOffDay Clone()
		{
			// The new instance comes with 12 fresh flags, which the loop replaces with clones of
			// this object's months. GetMonthVirtualWorkOffDayFlag never returns null for months 1
			// to 12, so the null branch is not taken.
			VirtualWorkOffDay virtualWorkOffDay = new VirtualWorkOffDay();

			virtualWorkOffDay.TargetYear = targetYear;
			virtualWorkOffDay.EmployeeCode = employeeCode;

			for (int i = 1; i <= 12; i++)
			{
				virtualWorkOffDay.SetMonthVirtualWorkOffDayFlag(i,
					(GetMonthVirtualWorkOffDayFlag(i) == null) ? null : GetMonthVirtualWorkOffDayFlag(i).Clone());
			}

			return virtualWorkOffDay;
		}
	}
}
