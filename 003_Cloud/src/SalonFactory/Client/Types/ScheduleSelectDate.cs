/*
 * One selectable entry in the reservation schedule display, which is either a date or an employee.
 * With no employee code, Text shows the date followed by a weekday label. With an employee code,
 * Text shows the employee name and EmployeeOrder parses the code as a number for sorting.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Types
{
    /// <summary>
    /// 予約スケジュール表示で選択する日付を保持します。
    /// </summary>
    public sealed class ScheduleSelectDate
    {
        /// <summary>
        /// Date-only entry: the employee fields stay null, so Text shows the date.
        /// </summary>
        public ScheduleSelectDate(DateTime date)
        {
            this.date = date;
        }

        public ScheduleSelectDate(DateTime date, IList<ITimeSchedule> timeSchedules)
        {
            this.date = date;
            this.timeSchedules = timeSchedules;
        }

        /// <param name="employee">スケジュールを表示する従業員。</param>
        public ScheduleSelectDate(DateTime date, Employee employee)
        {
            this.date = date;
            // A null employee leaves code and name null, so the entry behaves like a date entry.
            if (employee != null)
            {
                this.employeeCode = employee.EmployeeCode;
                this.employeeName = employee.Name.ToString();
            }
        }

        public ScheduleSelectDate() : this(SalonFactoryCommon.NULL_DATE) { }


        /// <summary>
        /// Indexed by (int)DayOfWeek, which runs from Sunday = 0 to Saturday = 6, so the array must
        /// begin with Sunday.
        /// </summary>
        private static string[] weeks = { "日", "月", "火", "水", "木", "金", "土" };

        private DateTime date;
        public DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        private IList<ITimeSchedule> timeSchedules;
        public IList<ITimeSchedule> TimeSchedules
        {
            get { return this.timeSchedules; }
            set { this.timeSchedules = value; }
        }

        private string employeeCode;
        /// <summary>
        /// スケジュールを表示する従業員のコード。
        /// </summary>
        public string EmployeeCode
        {
            get { return this.employeeCode; }
            set { this.employeeCode = value; }
        }

        private string employeeName;

        /// <summary>
        /// 従業員の表示順を取得します。
        /// </summary>
        public int EmployeeOrder
        {
            get
            {
                if (employeeCode == null)
                {
                    return 0;
                }
                // Codes must be numeric: "0012" gives 12, while a non-numeric or empty code throws
                // FormatException.
                return int.Parse(employeeCode);
            }
        }

        public string Text
        {
            get 
            {
                if (employeeCode == null)
                {
                    // The '/' in the format is the current culture's date separator, and the
                    // weekday label is added in parentheses.
                    return date.ToString("yyyy/MM/dd") + "(" + weeks[(int)date.DayOfWeek] + ")";
                }
                // This is null when EmployeeCode was set through the property rather than through
                // the Employee constructor, because employeeName has no setter.
                return employeeName;
            }
        }
    }
}
