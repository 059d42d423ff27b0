using System.Collections.Generic;
using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Types
{
    /// <summary>
    /// 販売管理スケジュール情報
    /// </summary>
    public interface ISchedule
    {
        /// <summary>
        /// 営業日付
        /// </summary>
        DateTime BusinessDate { get; set; }

        /// <summary>
        /// 休店文字
        /// </summary>
        char VirtualHolidayChar { get; }

        /// <summary>
        /// スケジュール
        /// </summary>
        Schedule ReserveSchedule { get; set; }

        /// <summary>
        /// スケジュール情報を取得
        /// </summary>
        /// <returns></returns>
        IList<Schedule> GetScheduleList();

    }
}
