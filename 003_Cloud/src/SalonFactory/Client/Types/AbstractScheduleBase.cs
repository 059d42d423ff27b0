using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Types
{
    /// <summary>
    /// 1日分のスケジュール（店舗・スタッフ）の親クラスです。
    /// </summary>
    public abstract class AbstractScheduleBase : ISchedule
    {
        /// <summary>営業日付</summary>
        protected DateTime businessDate;
        /// <summary>仮想定休日文字（VirtualHolidayFlag の R/N/H/T）</summary>
        protected char virtualHolidayChar = ' ';
        /// <summary>定休日文字（HolidayFlag のその日の文字）</summary>
        protected char holidayChar = ' ';
        /// <summary>予定定休日文字（PlanHolidayFlag のその日の文字）</summary>
        protected char planHolidayChar = ' ';
        /// <summary>予約のスケジュール</summary>
        protected Schedule reserveSchedule;
        /// <summary>予定のスケジュール</summary>
        protected IList<Schedule> freeScheduleList = new List<Schedule>();

        /// <summary>
        /// 営業日付
        /// </summary>
        public DateTime BusinessDate
        {
            get { return this.businessDate; }
            set { this.businessDate = value; }
        }

        /// <summary>
        /// 仮想定休日文字
        /// </summary>
        public char VirtualHolidayChar
        {
            get { return this.virtualHolidayChar; }
        }

        /// <summary>
        /// 予約のスケジュール
        /// </summary>
        public Schedule ReserveSchedule
        {
            get { return this.reserveSchedule; }
            // Has no initializer, so it stays null until assigned.
            set { this.reserveSchedule = value; }
        }

        /// <summary>
        /// 予定のスケジュール一覧
        /// </summary>
        public IList<Schedule> FreeScheduleList
        {
            get { return this.freeScheduleList; }
            // The setter stores the given list, so the empty list made at construction is only the
            // starting value.
            set { this.freeScheduleList = value; }
        }

        /// <summary>
        /// 仮想定休日フラグから指定日の文字を設定します。
        /// </summary>
        public void SetVirtualHolidayChars(VirtualHolidayFlag virtualHolidayFlag, int day)
        {
            // Day is 1-based, as GetDayChar expects; a day outside a flag string leaves a space,
            // the same as the fields' initial value.
            this.virtualHolidayChar = virtualHolidayFlag.GetVirtualHolidayChar(day);
            this.holidayChar = GetDayChar(virtualHolidayFlag.HolidayFlag.ToString(), day);
            this.planHolidayChar = GetDayChar(virtualHolidayFlag.PlanHolidayFlag.ToString(), day);
        }

        /// <summary>
        /// 仮想定休グループ（定休日・臨時休業）かどうか
        /// </summary>
        public bool IsVirtualHolidayGroup()
        {
            // A schedule whose flags were never set keeps the initial space and so is never in the
            // group.
            return this.virtualHolidayChar == VirtualHolidayFlag.VIRTUAL_HOLIDAY
                || this.virtualHolidayChar == VirtualHolidayFlag.VIRTUAL_EXTRA_HOLIDAY;
        }

        /// <summary>
        /// スケジュールの一覧を取得します。
        /// </summary>
        public abstract IList<Schedule> GetScheduleList();

        /// <summary>
        /// 1日1文字のフラグ文字列から指定日（1始まり）の文字を返します。無い日は空白です。
        /// </summary>
        protected static char GetDayChar(string flags, int day)
        {
            // For example flags "abc" give 'a' for day 1 and ' ' for day 0 or day 4.
            if (flags == null || day < 1 || day > flags.Length)
            {
                return ' ';
            }
            return flags[day - 1];
        }
    }
}
