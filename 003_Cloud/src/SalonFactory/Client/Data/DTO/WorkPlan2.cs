/*
 * Records one employee's attendance or reservation slot for a day, with its kind and time range,
 * and derives lookup keys from those values. SubKey joins the date, employee code and kind; Key
 * appends the start time, so several slots of one employee, day and kind share a SubKey but differ
 * in Key. Clone builds a copy through the property setters, cloning the kind and times.
 */
using System;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 従業員の出勤時間、従業員の予約の情報を保持するクラス
    /// </summary>
    public sealed class WorkPlan2 : AbstractPlanBase2
    {
        private string employeeCode;
        /// <summary>
        /// The parameterless constructor leaves this default, so a plan built that way is a work
        /// entry until WRKind is set.
        /// </summary>
        private WorkReserveKind wrKind = WorkReserveKind.Work;

        /// <summary>
        /// Writes the inherited protected fields directly instead of the base setters.
        /// </summary>
        public WorkPlan2(DateTime targetDate, string employeeCode, WorkReserveKind wrKind, Time startTime, Time endTime)
        {
            this.targetDate = targetDate;
            this.employeeCode = employeeCode;
            this.wrKind = wrKind;
            this.startTime = startTime;
            this.endTime = endTime;
        }
        public WorkPlan2()
        { }
        public string EmployeeCode
        {
            get
            {
                return employeeCode;
            }
            set
            {
                employeeCode = value;
            }
        }
        public WorkReserveKind WRKind
        {
            get
            {
                return wrKind;
            }
            set
            {
                wrKind = value;
            }

        }
        public override string Key
        {
            get { return CreateKey(targetDate, employeeCode, wrKind, startTime); }
        }
        public string SubKey
        {
            get { return CreateSubKey(targetDate, employeeCode, wrKind); }
        }

        public static string CreateKey(DateTime targetDate, string employeeCode, WorkReserveKind wrKind, Time startTime)
        {
            // Appends the start time's string form right after the SubKey with no separator.
            return CreateSubKey(targetDate, employeeCode, wrKind) + startTime;
        }

        public static string CreateSubKey(DateTime targetDate, string employeeCode, WorkReserveKind wrKind)
        {
            // The "/" in the custom format is replaced by the current culture's date separator, so
            // the key's date text depends on culture.
            return targetDate.ToString("yyyy/MM/dd") + employeeCode + wrKind.Kind;
        }

        public WorkPlan2 Clone()
        {
            WorkPlan2 ret = new WorkPlan2();
            ret.TargetDate = this.TargetDate;
            ret.EmployeeCode = this.employeeCode;
            // Each reference is cloned only when present, so a missing kind or time stays null in
            // the copy; the employee code string is shared.
            ret.WRKind = (this.wrKind == null) ? null : this.wrKind.Clone();
            ret.StartTime = (this.startTime == null) ? null : this.startTime.Clone();
            ret.EndTime = (this.endTime == null) ? null : this.endTime.Clone();
            // RowID is carried over from the inherited rowId field, so the copy keeps the same row
            // identity.
            ret.RowID = this.rowId;

            return ret;
        }

    }
}
