/*
 * Describes one work plan entry on top of AbstractPlanBase, adding the employees it applies to, a
 * plan kind, a reason kind and a management number. The kind's one-letter code drives GetPlanName,
 * ExistPlanTime and GetPlanWorkOffDayChar. Each is a switch on "W", "R", "N", "V" and "F", and the
 * reason kind refines "W" and "V". Key uses the sequence, SubKey the kind code, and CreateLinkKey
 * combines date, employee and kind. Clone copies the entry with its own employee list, and
 * PlanComparer orders entries by insert time.
 */
using System;
using System.Collections.Generic;

using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 予定処理を担当するDTOクラスです。
	/// </summary>
	public sealed class WorkPlan : AbstractPlanBase
	{
		#region 構成項目

		/// <summary>
		/// Left null by the parameterless constructor; the other constructors store the given list
		/// object itself.
		/// </summary>
		private IList<WorkPlanEmployee> workPlanEmployeeList;
		/// <summary>
		/// The initializers give Work and None, which the parameterless constructor keeps and the
		/// full constructor overwrites.
		/// </summary>
		private WorkPlanKind workPlanKind = WorkPlanKind.Work;
		private WorkPlanReasonKind workPlanReasonKind = WorkPlanReasonKind.None;

		private string workPlanMgrNumber;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		/// <param name="targetStartDate">予定開始日</param>
		/// <param name="targetEndDate">予定終了日</param>
		/// <param name="workPlanEmployeeList">対象者リスト</param>
		public WorkPlan(DateTime targetStartDate, DateTime targetEndDate, List<WorkPlanEmployee> workPlanEmployeeList)
			: this(targetStartDate, targetEndDate, workPlanEmployeeList, WorkPlanKind.Work, WorkPlanReasonKind.None)
		{

		}

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		/// <param name="targetStartDate">予定開始日</param>
		/// <param name="targetEndDate">予定終了日</param>
		/// <param name="workPlanEmployeeList">対象者リスト</param>
		/// <param name="workPlanKind">予定種別</param>
		/// <param name="workPlanReasonKind">予定理由種別</param>
		public WorkPlan(
			DateTime targetStartDate,
			DateTime targetEndDate,
			List<WorkPlanEmployee> workPlanEmployeeList,
			WorkPlanKind workPlanKind,
			WorkPlanReasonKind workPlanReasonKind)
		{
			this.targetStartDate = targetStartDate;
			this.targetEndDate = targetEndDate;
			this.workPlanEmployeeList = workPlanEmployeeList;
			this.workPlanKind = workPlanKind;
			this.workPlanReasonKind = workPlanReasonKind;
		}

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public WorkPlan()
		{

		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 勤務予定者リストを取得または設定します。
		/// </summary>
		public IList<WorkPlanEmployee> WorkPlanEmployeeList
		{
			set { this.workPlanEmployeeList = value; }
			get { return this.workPlanEmployeeList; }
		}

		/// <summary>
		/// 勤務予定種別を取得または設定します。
		/// </summary>
		public WorkPlanKind WorkPlanKind
		{
			set { this.workPlanKind = value; }
			get { return this.workPlanKind; }
		}

		/// <summary>
		/// 勤務予定理由種別を取得または設定します。
		/// </summary>
		public WorkPlanReasonKind WorkPlanReasonKind
		{
			set { this.workPlanReasonKind = value; }
			get { return this.workPlanReasonKind; }
		}

		/// <summary>
		/// 勤務予定管理番号を取得または設定します。
		/// </summary>
		public string WorkPlanMgrNumber
		{
			set { this.workPlanMgrNumber = value; }
			get { return this.workPlanMgrNumber; }
		}

		/// <summary>
		/// キー
		/// </summary>
		public override string Key
		{
			get { return CreateKey(this.sequence); }
		}

		/// <summary>
		/// サブキー
		/// </summary>
		public string SubKey
		{
			get { return CreateSubKey(this.workPlanKind); }
		}

		#endregion

		#region 静的メソッド

		/// <summary>
		/// 勤務予定データの関連キーを生成して返します。
		/// </summary>
		/// <param name="targetDate">対象日</param>
		/// <param name="employeeCode">従業員コード</param>
		/// <param name="workPlanKind">勤務予定種別</param>
		/// <returns>キー</returns>
		public static string CreateLinkKey(DateTime targetDate, string employeeCode, WorkPlanKind workPlanKind)
		{
			// In the custom format "yyyy/MM/dd" the slash is replaced by the current culture's
			// date separator; employee code and kind code follow with no separator.
			return targetDate.ToString("yyyy/MM/dd") + employeeCode + workPlanKind.Kind;
		}

		/// <summary>
		/// キーを生成します。
		/// </summary>
		/// <param name="sequence">順序</param>
		/// <returns>キー</returns>
		public static string CreateKey(int sequence)
		{
			return sequence.ToString();
		}

		/// <summary>
		/// サブキーを生成します。
		/// </summary>
		/// <param name="workPlanKind">勤務予定区分</param>
		/// <returns>サブキー</returns>
		public static string CreateSubKey(WorkPlanKind workPlanKind)
		{
			return workPlanKind.Kind;
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 予定名称を返します。
		/// </summary>
		/// <returns></returns>
		public string GetPlanName()
		{
			switch (this.workPlanKind.Kind)
			{
				case "W":
					// For "W" and "V" the reason's name is used unless the reason is none, "R" and
					// "N" use the kind's name, "F" returns the planName field, and any other code
					// gives null.
					return this.workPlanReasonKind.IsNone() ? this.workPlanKind.Name : this.workPlanReasonKind.Name;
				case "R":
					return this.workPlanKind.Name;
				case "N":
					return this.workPlanKind.Name;
				case "V":
					return this.workPlanReasonKind.IsNone() ? this.workPlanKind.Name : this.workPlanReasonKind.Name;
				case "F":
					return this.planName;
				default:
					return null;
			}
		}

		/// <summary>
		/// 予定時間帯情報があれば、真を返します。
		/// </summary>
		/// <returns></returns>
		public bool ExistPlanTime()
		{
			switch (this.workPlanKind.Kind)
			{
				case "W":
					// "W" and "R" have a time band when start and end differ by Time.Same, "F" has
					// one only when it is not all-day and the times differ, and "N", "V" and other
					// codes never do.
					return !Time.Same(this.startTime, this.endTime);
				case "R":
					return !Time.Same(this.startTime, this.endTime);
				case "N":
					return false;
				case "V":
					return false;
				case "F":
					return this.allDayKind.IsAllDay() ? false : !Time.Same(this.startTime, this.endTime);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// 予定に表示する文字(全角1文字)を取得します。
		/// </summary>
		/// <returns></returns>
		public char GetPlanWorkOffDayChar()
		{
			switch (this.workPlanKind.Kind)
			{
				case "W":
					// The reason checks run in order and the first match wins: IsLateEnter gives
					// 'L', IsEarlyLeave 'E', IsShortWork 'S', anything else 'R'; for "V"
					// IsPaidHoliday gives 'P', IsCongratCondo 'C', else 'A'; "F" and unknown codes
					// fall to '\0'.
					return this.workPlanReasonKind.IsLateEnter() ? 'L' : (this.workPlanReasonKind.IsEarlyLeave() ? 'E' : (this.workPlanReasonKind.IsShortWork() ? 'S' : 'R'));
				case "V":
					return this.workPlanReasonKind.IsPaidHoliday() ? 'P' : (this.workPlanReasonKind.IsCongratCondo() ? 'C' : 'A');
				case "R":
					return 'R';
				case "N":
					return 'N';
				default:
					return '\0';
			}
		}

		/// <summary>
		/// クローンを返します。
		/// </summary>
		/// <returns>一時予約DTO</returns>
		public WorkPlan Clone()
		{
			WorkPlan clone = new WorkPlan();

			clone.Sequence = this.sequence;
			// The new list holds the same WorkPlanEmployee objects, so only the list itself is
			// copied.
			clone.WorkPlanEmployeeList = this.workPlanEmployeeList == null ? null : new List<WorkPlanEmployee>(this.workPlanEmployeeList);
			// Kind and time objects are cloned when present and stay null when null.
			clone.PlanTermKind = this.planTermKind == null ? null : this.planTermKind.Clone();
			clone.DayOfWeekFlag = this.dayOfWeekFlag == null ? null : this.dayOfWeekFlag.Clone();
			clone.WeekInterval = this.weekInterval;
			clone.WeekNumber = this.weekNumber;
			clone.TermStartMonth = this.termStartMonth;
			clone.TermStartDay = this.termStartDay;
			clone.TermEndMonth = this.termEndMonth;
			clone.TermEndDay = this.termEndDay;
			clone.HolidayPriorityKind = this.holidayPriorityKind == null ? null : this.holidayPriorityKind.Clone();
			clone.AllDayKind = this.allDayKind == null ? null : this.allDayKind.Clone();
			clone.TargetStartDate = this.targetStartDate;
			clone.TargetEndDate = this.targetEndDate;
			clone.StartTime = this.startTime == null ? null : this.startTime.Clone();
			clone.EndTime = this.endTime == null ? null : this.endTime.Clone();
			clone.PlanName = this.planName;
			clone.Remark = this.remark;
			clone.WorkPlanKind = this.workPlanKind == null ? null : this.workPlanKind.Clone();
			clone.WorkPlanReasonKind = this.workPlanReasonKind == null ? null : this.workPlanReasonKind.Clone();
			clone.WorkPlanMgrNumber = this.workPlanMgrNumber;
			clone.RowID = this.rowId;
			// InsertDateTime is copied so the clone sorts in the same place under PlanComparer.
			clone.InsertDateTime = this.insertDateTime;

			return clone;
		}

		#endregion

		#region 内部クラス

		/// <summary>
		/// 勤務予定を比較するクラスです。
		/// </summary>
		public class PlanComparer : IComparer<WorkPlan>
		{
			/// <summary>
			/// 比較した値を返す。
			/// </summary>
			/// <param name="x">X</param>
			/// <param name="y">Y</param>
			/// <returns>比較値</returns>
			public int Compare(WorkPlan x, WorkPlan y)
			{
				// Orders by InsertDateTime ascending; equal times give 0, and List.Sort does not
				// keep the original order of such ties; neither argument may be null.
				if (x.InsertDateTime > y.InsertDateTime)
				{
					return 1;
				}
				else if (x.InsertDateTime < y.InsertDateTime)
				{
					return -1;
				}
				return 0;
			}
		}

		#endregion
	}
}
