/*
 * Holds one business day's schedule: a date with its time of day cut off, one shop schedule
 * object, and a dictionary of employee work schedules keyed by employee code. HolidayChar and the
 * two time-range lists read and write straight through to the shop schedule object, so assigning a
 * new ShopSchedule changes what they return. The indexer turns an Employee into its EmployeeCode
 * and reads or writes the dictionary with it.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Types
{
    /// <summary>
    /// 1日のスケジュールを保持します。
    /// </summary>
    public class OneDaySchedule2
    {
        /// <summary>
        /// Kept at midnight of its day, because both the constructor and the setter store only the
        /// date part.
        /// </summary>
        private DateTime businessDate;

        /// <summary>
        /// 店のスケジュール
        /// </summary>
        private ShopSchedule2 shopSchedule;

        /// <summary>
        /// 従業員のスケジュール
        /// </summary>
        private IDictionary<string, WorkSchedule2> workScheduleList;

        /// <summary>
        /// 指定日を初期値として、インスタンスを初期化します。
        /// </summary>
        /// <param name="businessDate"></param>
        public OneDaySchedule2(DateTime businessDate)
        {
            this.businessDate = businessDate.Date;
            // The shop schedule gets the same date part, but the BusinessDate setter below assigns
            // only this field and does not pass a new date to the shop schedule.
            this.shopSchedule = new ShopSchedule2(businessDate.Date);
            // Starts empty; entries are added through the indexer or by replacing the whole
            // dictionary.
            this.workScheduleList = new Dictionary<string, WorkSchedule2>();
        }

        public DateTime BusinessDate
        {
            get { return businessDate; }
            // A value carrying 14:30 is stored as 0:00 of the same day.
            set { this.businessDate = value.Date; }
        }

        /// <summary>
        /// 休日種別を取得または設定します。
        /// </summary>
        public char HolidayChar
        {
            // These pass-throughs need shopSchedule to be non-null; if ShopSchedule is set to
            // null, each of them throws NullReferenceException.
            get { return this.shopSchedule.HolidayChar; }
            set { this.shopSchedule.HolidayChar = value; }
        }

        /// <summary>
        /// 店の営業時間帯の一覧を取得または設定します。
        /// </summary>
        public IList<TimeRange> ShopBusinessTimeRanges
        {
            get { return shopSchedule.BusinessTimeRanges; }
            set { shopSchedule.BusinessTimeRanges = value; }
        }

        /// <summary>
        /// 店の指名取りの空きスケジュールの時間帯の一覧を取得または設定します。
        /// </summary>
        public IList<TimeRange> ShopReserveTimeRanges
        {
            get { return shopSchedule.ReserveTimeRanges; }
            set { shopSchedule.ReserveTimeRanges = value; }
        }

        /// <summary>
        /// 店のスケジュールを取得または設定します。
        /// </summary>
        public ShopSchedule2 ShopSchedule
        {
            get { return this.shopSchedule; }
            set { this.shopSchedule = value; }
        }

        /// <summary>
        /// 従業員のスケジュールの一覧を取得または設定します。
        /// </summary>
        public IDictionary<string, WorkSchedule2> WorkScheduleList
        {
            get { return this.workScheduleList; }
            set { this.workScheduleList = value; }
        }

        /// <summary>
        /// 指定した<paramref name="employee"/>の従業員のスケジュールを取得または設定します。
        /// </summary>
        public WorkSchedule2 this[Employee employee]
        {
            // With the default Dictionary, the getter throws KeyNotFoundException for an employee
            // that has no entry, while the setter adds a new entry or replaces an existing one.
            get { return this.workScheduleList[employee.EmployeeCode]; }
            set { this.workScheduleList[employee.EmployeeCode] = value; }
        }

    }
}
