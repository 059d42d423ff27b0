/*
 * Holds one business day's schedule: a shop-wide ShopDaySchedule and per-staff WorkDaySchedule
 * entries keyed by employee code. The date is stored without its time of day. The shop's business
 * and reserve time ranges and its provisional-holiday data are read through the shop schedule.
 * Staff entries are reached by code or by Employee, and a missing code gives null.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Types {
    /// <summary>ある日の予定のスケジュール情報です</summary>
    public class OneDaySchedule {
        private DateTime businessDate;
        private ShopDaySchedule shopDaySchedule;
        private IDictionary<string, WorkDaySchedule> workDayScheduleList;

        public OneDaySchedule(DateTime businessDate) {
            // Both the stored date and the shop schedule get the date with its time stripped.
            this.businessDate = businessDate.Date;
            this.shopDaySchedule = new ShopDaySchedule(businessDate.Date);

            this.workDayScheduleList = new Dictionary<string, WorkDaySchedule>();
        }

        /// <summary>営業日です。</summary>
        public DateTime BusinessDate {
            get { return businessDate; }
            // Only this object's date changes; the shop schedule keeps the date it was built with.
            set { businessDate = value.Date; }
        }

        /// <summary>仮休です</summary>
        public char VirtualHolidayChar {
            get {
                return this.shopDaySchedule.VirtualHolidayChar;
            }
        }

        /// <summary>仮休グループかどうかを返します。</summary>
        public bool IsVirtualHolidayGroup() {
            return shopDaySchedule.IsVirtualHolidayGroup();
        }

        /// <summary>店舗の営業時間帯です。</summary>
        public IList<TimeRange> ShopBusinessTimeRanges {
            // These pass straight through to the shop schedule's nested schedules, so replacing
            // ShopDaySchedule changes what they read and write.
            get { return shopDaySchedule.BusinessSchedule.TimeRanges; }
            set { shopDaySchedule.BusinessSchedule.TimeRanges = value; }
        }

        /// <summary>店舗の予約可能時間帯です。</summary>
        public IList<TimeRange> ShopReserveTimeRanges {
            get { return shopDaySchedule.ReserveSchedule.TimeRanges; }
            set { shopDaySchedule.ReserveSchedule.TimeRanges = value; }
        }

        /// <summary>店舗のスケジュールです。</summary>
        public ShopDaySchedule ShopDaySchedule {
            get { return shopDaySchedule; }
            set { shopDaySchedule = value; }
        }

        /// <summary>スタッフのスケジュールです。</summary>
        public IDictionary<string, WorkDaySchedule> WorkDayScheduleList {
            // The dictionary itself is exposed, so callers can change entries directly; the setter
            // replaces it whole.
            get { return workDayScheduleList; }
            set { workDayScheduleList = value; }
        }


        /// <summary>指定したスタッフのスケジュールです。</summary>
        public WorkDaySchedule this[Employee employee] {
            get {
                return GetWorkDaySchedule(employee.EmployeeCode);
            }
            set {
                // Adds a new entry or overwrites the one for that code.
                workDayScheduleList[employee.EmployeeCode] = value;
            }
        }

        /// <summary>指定したスタッフのスケジュールです。</summary>
        public WorkDaySchedule GetWorkDaySchedule(string employeeCode) {
            // A missing code returns null instead of letting the dictionary throw
            // KeyNotFoundException.
            if (!workDayScheduleList.ContainsKey(employeeCode)) {
                return null;
            }
            return workDayScheduleList[employeeCode];
        }
    }
}
