using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Types
{
    /// <summary>
    /// 指定日のスタッフのスケジュールを保持します。
    /// </summary>
    public sealed class WorkDaySchedule : AbstractScheduleBase
    {
        /// <summary>有給休暇</summary>
        public const char WORK_OFF_PAID = 'P';
        /// <summary>欠勤</summary>
        public const char WORK_OFF_ABSENT = 'A';
        /// <summary>慶弔</summary>
        public const char WORK_OFF_CONGRAT_CONDO = 'X';
        /// <summary>予約受付不可</summary>
        public const char WORK_NO_RESERVE = 'N';
        /// <summary>予約受付可</summary>
        public const char WORK_RESERVE = 'R';

        private Employee employee;
        private Schedule workSchedule;
        /// <summary>
        /// Starts as a space, which matches none of the codes above. Until
        /// SetVirtualWorkOffDayChars runs, IsVirtualWorkOffDay depends only on
        /// IsVirtualHolidayGroup.
        /// </summary>
        private char workOffDayChar = ' ';

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public WorkDaySchedule(DateTime businessDate, Employee employee)
        {
            this.businessDate = businessDate;
            this.employee = employee;
            // Both schedules are created here, so GetWorkSchedule and GetScheduleList can read
            // ExistPlan without a null check.
            this.workSchedule = new Schedule(Schedule.ScheduleTypes.Work);
            this.reserveSchedule = new Schedule(Schedule.ScheduleTypes.Reserve);
        }

        /// <summary>
        /// スタッフ
        /// </summary>
        public Employee Employee
        {
            get { return this.employee; }
        }

        /// <summary>
        /// 勤務のスケジュール
        /// </summary>
        public Schedule WorkSchedule
        {
            get { return this.workSchedule; }
            set { this.workSchedule = value; }
        }

        /// <summary>
        /// 仮想個人休フラグから指定日の文字を設定します。
        /// </summary>
        public void SetVirtualWorkOffDayChars(VirtualWorkOffDayFlag virtualWorkOffDayFlag, int day)
        {
            // The first flag that holds wins. A day flagged as both paid holiday and absent gets
            // 'P', and a day with no flag gets 'R'.
            if (virtualWorkOffDayFlag.IsVirtualPaidHoliday(day))
            {
                this.workOffDayChar = WORK_OFF_PAID;
            }
            else if (virtualWorkOffDayFlag.IsVirtualAbsent(day))
            {
                this.workOffDayChar = WORK_OFF_ABSENT;
            }
            else if (virtualWorkOffDayFlag.IsVirtualCongratCondo(day))
            {
                this.workOffDayChar = WORK_OFF_CONGRAT_CONDO;
            }
            else if (virtualWorkOffDayFlag.IsVirtualNoReserve(day))
            {
                this.workOffDayChar = WORK_NO_RESERVE;
            }
            else
            {
                this.workOffDayChar = WORK_RESERVE;
            }
        }

        /// <summary>
        /// 休み（店休、有給、欠勤、慶弔）かどうか
        /// </summary>
        public bool IsVirtualWorkOffDay()
        {
            // 'N' and 'R' do not count as off, so a day closed only to bookings is still a working
            // day.
            return IsVirtualHolidayGroup()
                || this.workOffDayChar == WORK_OFF_PAID
                || this.workOffDayChar == WORK_OFF_ABSENT
                || this.workOffDayChar == WORK_OFF_CONGRAT_CONDO;
        }

        /// <summary>
        /// 勤務のスケジュールを取得します。店休日で勤務の予定が無い日は仮想定休日のスケジュールです。
        /// </summary>
        /// <returns>勤務のスケジュールが存在しない場合は<b>null</b>を返します。</returns>
        public Schedule GetWorkSchedule()
        {
            // The && binds tighter than ||. On a holiday-group day the virtual holiday schedule is
            // used when there is no work plan, or when the holiday code is '1' and the plan code
            // is none of H, T or D.
            if (IsVirtualHolidayGroup())
            {
                if (!workSchedule.ExistPlan || holidayChar == '1' &&
                                               planHolidayChar != 'H' &&
                                               planHolidayChar != 'T' &&
                                               planHolidayChar != 'D')
                {
                    return Schedule.VirtualHolidaySchedule;
                }
            }
            if (workSchedule.ExistPlan)
            {
                // A clone is returned, so callers can change it without touching the stored
                // schedule.
                return workSchedule.Clone();
            }
            return null;
        }

        /// <summary>
        /// スタッフのスケジュールの一覧（勤務、予約、予定の順）を取得します。
        /// </summary>
        public override IList<Schedule> GetScheduleList()
        {
            // The free schedules come first. Each Insert at 0 then goes in front, so the final
            // order is work, reserve, then free, and each appears only when it exists.
            IList<Schedule> scheduleList = new List<Schedule>(this.freeScheduleList);
            if (reserveSchedule.ExistPlan)
            {
                scheduleList.Insert(0, reserveSchedule.Clone());
            }
            Schedule work = GetWorkSchedule();
            if (work != null)
            {
                scheduleList.Insert(0, work);
            }
            return scheduleList;
        }
    }
}
