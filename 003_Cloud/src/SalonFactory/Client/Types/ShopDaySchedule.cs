/*
 * Builds the shop-level list of schedules for one day. GetBusinessSchedule chooses the business
 * entry: for a virtual holiday group it may return Schedule.VirtualHolidaySchedule; otherwise it
 * returns a clone of the business schedule when that schedule has a plan, and null when it does
 * not. GetScheduleList copies the free schedules and puts the reserve clone and then the business
 * entry at the front. The resulting order is business, reserve, then free schedules. The date,
 * holiday characters, reserve schedule and free schedule list are inherited from
 * AbstractScheduleBase.
 */
using System;
using System.Collections.Generic;

namespace Cloud.SalonFactory.Client.Types
{
    /// <summary>
    /// 指定日の店割のスケジュールを保持します。
    /// </summary>
    public sealed class ShopDaySchedule : AbstractScheduleBase
    {

        private Schedule businessSchedule;
        /// <summary>
        /// 店営業時間
        /// </summary>
        public Schedule BusinessSchedule
        {
            get { return this.businessSchedule; }
            set { this.businessSchedule = value; }
        }

        /// <summary>
        /// <paramref name="businessDate"/>を初期値として初期化します。
        /// </summary>
        /// <param name="businessDate"></param>
        public ShopDaySchedule(DateTime businessDate)
            : this(businessDate, ' ', new Schedule(Schedule.ScheduleTypes.Business), new Schedule(Schedule.ScheduleTypes.Reserve))
        {
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="businessDate"></param>
        /// <param name="virtualHolidayChar"></param>
        /// <param name="businessSchedule"></param>
        /// <param name="reserveSchedule"></param>
        public ShopDaySchedule(DateTime businessDate, char virtualHolidayChar, Schedule businessSchedule, Schedule reserveSchedule)
        {
            // The date is stored with its time of day as passed in and is not truncated.
            this.businessDate = businessDate;
            this.virtualHolidayChar = virtualHolidayChar;
            this.businessSchedule = businessSchedule;
            this.reserveSchedule = reserveSchedule;
        }

        /// <summary>
        /// 店営業のスケジュールを取得します。
        /// </summary>
        /// <returns>店営業のスケジュールが存在しない場合は<b>null</b>を返します。</returns>
        public Schedule GetBusinessSchedule()
        {
            if (IsVirtualHolidayGroup())
            {
                // && binds tighter than ||, so this reads: no plan, or (holidayChar is '1' and
                // planHolidayChar is not H, T or D). For example, with a plan, holidayChar '1' and
                // planHolidayChar 'H', the test fails and the code falls through to the clone.
                if (!businessSchedule.ExistPlan || holidayChar == '1' &&
                                                   planHolidayChar != 'H' &&
                                                   planHolidayChar != 'T' &&
                                                   planHolidayChar != 'D')
                {
                    // Returned as is, without the Clone applied to the business schedule below.
                    return Schedule.VirtualHolidaySchedule;
                }
            }
            if (businessSchedule.ExistPlan)
            {
                return businessSchedule.Clone();
            }

            // Reached when no virtual holiday entry applies and the business schedule has no plan,
            // so GetScheduleList leaves out the business entry.
            return null;
        }

        /// <summary>
        ///　店割用のスケジュールを取得します。
        /// </summary>
        /// <returns>臨時休業スケジュールも含んだスケジュールの一覧を返します。
        ///  空きスケジュールは、スケジュールの内容が確定した際に生成されるため、
        /// リスト内に含まれません。
        /// </returns>
        public override IList<Schedule> GetScheduleList()
        {
            // new List copies the entries, so the inserts below do not change the stored free
            // schedule list.
            IList<Schedule> scheduleList = new List<Schedule>(this.freeScheduleList);
            if (reserveSchedule.ExistPlan)
            {
                // This local hides the field of the same name, which is why the field is reached
                // through this.
                Schedule reserveSchedule = this.reserveSchedule.Clone();
                //指名表示の方が優先
                scheduleList.Insert(0, reserveSchedule);
            }
            // This runs after the reserve insert so that the business entry takes index 0 ahead of
            // it. With both present and two free schedules, the list has four items.
            Schedule businessSchedule = GetBusinessSchedule();
            if (businessSchedule != null)
            {
                scheduleList.Insert(0, businessSchedule);
            }

            return scheduleList;
        }
    }
}
