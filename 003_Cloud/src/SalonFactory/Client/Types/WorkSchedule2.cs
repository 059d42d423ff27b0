/*
 * Holds one employee's schedule for a business date and turns two status characters into the work
 * and reservation ranges, text and colour to show. holidayChar and workOffDayChar are checked
 * first, in a fixed order. Only when neither suppresses the day do the stored ranges, the base
 * class's GetTimeRangesString or the existWorkPlan and existReservePlan flags decide the result.
 * Holiday '1' and off-day 'P', 'A' and 'X' suppress both work and reservations, while holiday '2'
 * and off-day '2' suppress reservations only.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Types {
    public sealed class WorkSchedule2 : AbstractTimeScheduleBase {
        private char workOffDayChar;
        private Employee employee;
        private bool existWorkPlan;
        private IList<TimeRange> workTimeRanges;
        /// <summary>
        /// The shorter constructors chain to the full one, passing a space for each unset status
        /// character and null for each unset range list.
        /// </summary>
        public WorkSchedule2(DateTime businessDate, Employee employee)
            : this(businessDate, employee, ' ', ' ', null, null) {
        }
        public WorkSchedule2(DateTime businessDate, Employee employee, char holidayChar)
            : this(businessDate, employee, holidayChar, ' ', null, null) {
        }
        public WorkSchedule2(DateTime businessDate, Employee employee, char holidayChar, char workOffDayChar, IList<TimeRange> workTimeRanges)
            : this(businessDate, employee, holidayChar, workOffDayChar, workTimeRanges, null) {
        }
        /// <summary>
        /// existWorkPlan is not set here and stays false until its property is assigned.
        /// </summary>
        public WorkSchedule2(DateTime businessDate, Employee employee, char holidayChar, char workOffDayChar, IList<TimeRange> workTimeRanges, IList<TimeRange> reserveTimeRanges) {
            this.businessDate = businessDate;
            this.employee = employee;
            this.holidayChar = holidayChar;
            this.workOffDayChar = workOffDayChar;
            this.workTimeRanges = workTimeRanges;
            this.reserveTimeRanges = reserveTimeRanges;
        }
        public Employee Employee {
            get { return this.employee; }
            set { this.employee = value; }
        }
        public char WorkOffDayChar {
            get { return this.workOffDayChar; }
            set { this.workOffDayChar = value; }
        }
        public bool ExistWorkPlan {
            get { return this.existWorkPlan; }
            set { this.existWorkPlan = value; }
        }
        public IList<TimeRange> WorkTimeRanges {
            get { return this.workTimeRanges; }
            set { this.workTimeRanges = value; }
        }
        /// <summary>
        /// Suppressed days return null rather than an empty list, so callers must check for null.
        /// Holiday '2' and off-day '2' still return the work ranges.
        /// </summary>
        public IList<TimeRange> GetWorkTimeRanges() {
            if (this.holidayChar.Equals('1')) {
                return null;
            }
            else if (this.workOffDayChar.Equals('P')) {
                return null;
            }
            else if (this.workOffDayChar.Equals('A')) {
                return null;
            }
            else if (this.workOffDayChar.Equals('X')) {
                return null;
            }
            return this.workTimeRanges;
        }
        /// <summary>
        /// Checks more codes than GetWorkTimeRanges: holiday '2' and off-day '2' also return null
        /// here.
        /// </summary>
        public override IList<TimeRange> GetReserveTimeRanges() {
            if (this.holidayChar.Equals('1')) {
                return null;
            }
            else if (this.holidayChar.Equals('2')) {
                return null;
            }
            else if (this.workOffDayChar.Equals('P')) {
                return null;
            }
            else if (this.workOffDayChar.Equals('A')) {
                return null;
            }
            else if (this.workOffDayChar.Equals('X')) {
                return null;
            }
            else if (this.workOffDayChar.Equals('2')) {
                return null;
            }
            return this.reserveTimeRanges;
        }
        /// <summary>
        /// Holiday '1' gives empty text, and the three leave codes give fixed labels (paid leave,
        /// absence, other leave). Any other day formats the work ranges.
        /// </summary>
        public string GetWorkText() {
            if (this.holidayChar.Equals('1')) {
                return "";
            }
            else if (this.workOffDayChar.Equals('P')) {
                return "有給休暇";
            }
            else if (this.workOffDayChar.Equals('A')) {
                return "欠勤";
            }
            else if (this.workOffDayChar.Equals('X')) {
                return "その他休暇";
            }
            return this.GetTimeRangesString(this.workTimeRanges);
        }
        /// <summary>
        /// Every suppressing code gives empty text except off-day '2', which shows a label meaning
        /// reservations are not possible.
        /// </summary>
        public override string GetReserveText() {
            if (this.holidayChar.Equals('1')) {
                return "";
            }
            else if (this.holidayChar.Equals('2')) {
                return "";
            }
            else if (this.workOffDayChar.Equals('P')) {
                return "";
            }
            else if (this.workOffDayChar.Equals('A')) {
                return "";
            }
            else if (this.workOffDayChar.Equals('X')) {
                return "";
            }
            else if (this.workOffDayChar.Equals('2')) {
                return "予約不可";
            }
            return this.GetTimeRangesString(this.reserveTimeRanges);
        }
        /// <summary>
        /// enabled picks the first colour of each pair. Leave codes take the R pair, holiday '1'
        /// takes the plain pair, and an ordinary day takes the B pair only when existWorkPlan is
        /// set.
        /// </summary>
        public Color GetWorkColor(bool enabled) {
            if (this.holidayChar.Equals('1')) {
                if (enabled) {
                    return colorO;
                }
                return colorX;
            }
            else if (this.workOffDayChar.Equals('P') ||
                    this.workOffDayChar.Equals('A') ||
                    this.workOffDayChar.Equals('X')) {
                if (enabled) {
                    return colorRO;
                }
                return colorRX;
            }
            if (existWorkPlan) {
                if (enabled) {
                    return colorBO;
                }
                return colorBX;
            }
            if (enabled) {
                return colorO;
            }
            return colorX;
        }
        /// <summary>
        /// Unlike the work colour, holidays and leave codes fall back to the plain pair here, and
        /// only off-day '2' takes the R pair. existReservePlan comes from the base class.
        /// </summary>
        public override Color GetReserveColor(bool enabled) {
            if (this.holidayChar.Equals('1') ||
                this.holidayChar.Equals('2')) {
                if (enabled) {
                    return colorO;
                }
                return colorX;
            }
            else if (workOffDayChar.Equals('P') ||
                     this.workOffDayChar.Equals('A') ||
                     this.workOffDayChar.Equals('X')) {
                if (enabled) {
                    return colorO;
                }
                return colorX;
            }
            else if (this.workOffDayChar.Equals('2')) {
                if (enabled) {
                    return colorRO;
                }
                return colorRX;
            }
            if (existReservePlan) {
                if (enabled) {
                    return colorBO;
                }
                return colorBX;
            }
            if (enabled) {
                return colorO;
            }
            return colorX;
        }
    }
}
