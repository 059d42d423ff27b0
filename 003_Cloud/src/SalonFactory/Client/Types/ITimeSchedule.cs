using System.Collections.Generic;
using System;
using Cloud.SalonFactory.Common.Types;
using System.Drawing;

namespace Cloud.SalonFactory.Client.Types
{
    /// <summary>
    /// 販売管理スケジュール情報
    /// </summary>
    public interface ITimeSchedule
    {
        /// <summary>
        /// 営業日付
        /// </summary>
        DateTime BusinessDate { get; set; }

        /// <summary>
        /// 休日文字
        /// </summary>
        char HolidayChar { get; set; }

        /// <summary>
        /// 予約可能時間がＮＵＬＬか否か
        /// </summary>
        bool ExistReservePlan { get; set; }

        /// <summary>
        /// 予約可能時間
        /// </summary>
        System.Collections.Generic.IList<TimeRange> ReserveTimeRanges { get; set; }

        /// <summary>
        /// 予約可能時間を取得
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IList<TimeRange> GetReserveTimeRanges();

        /// <summary>
        /// 予約可能時間を表示用文字列として取得
        /// </summary>
        /// <returns></returns>
        string GetReserveText();

        /// <summary>
        /// 色を取得
        /// </summary>
        /// <returns></returns>
        System.Drawing.Color GetReserveColor(bool enabled);
    }
}
