using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 振替休日データアクセスオブジェクトのクラスです。
    /// </summary>
    public sealed class WorkOffDayDao : AbstractDaoBase
    {
        /// <summary>
        /// シングルトンのコンストラクタメソッドです。
        /// </summary>
        private WorkOffDayDao()
        {
        }

        /// <summary>
        /// テーブルの情報を取得するためのデータアクセスオブジェクトを
        /// インスタンス化し、返します。
        /// </summary>
        /// <returns>データアクセスオブジェクトのインスタンス</returns>
        public static WorkOffDayDao Create()
        {
            // Returns a new instance on every call, not a shared one.
            return new WorkOffDayDao();
        }

        private DateTime lastUpdateDateTime = DateTime.MinValue;

        /// <summary>
        /// データの最終更新日時を取得します。
        /// </summary>
        /// <returns>
        /// データの最終更新日時
        /// </returns>
        public DateTime LastUpdateDateTime
        {
            // Nothing in this class changes the value, so it stays DateTime.MinValue.
            get { return lastUpdateDateTime; }
        }

        /// <summary>
        /// 休業日情報を取得します。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="employeeCode">スタッフコード</param>
        /// <returns>休業日</returns>
        public WorkOffDay GetWorkOffDay(int year, string employeeCode)
        {
            // Always returns a new, empty record, whatever the year and staff code.
            return new WorkOffDay();
        }

        /// <summary>
        /// 休業日情報リストを取得します。
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>休業日情報リスト</returns>
        public IDictionary<string, WorkOffDay> GetWorkOffDayList(int year)
        {
            // Always returns an empty dictionary, so callers must handle a staff code that has no
            // entry.
            return new Dictionary<string, WorkOffDay>();
        }
    }
}
