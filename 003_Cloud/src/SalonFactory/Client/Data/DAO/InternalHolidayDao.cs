using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 祝日（全店舗共通の祝日マスタ）のためのDataAccessObject
    /// </summary>
    public sealed class InternalHolidayDao : AbstractCacheDaoBase
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static InternalHolidayDao instance = new InternalHolidayDao();

        /// <summary>
        /// The cache is filled from IHOS000001. Because there is one instance, every caller shares
        /// it.
        /// </summary>
        private InternalHolidayDao() : base("IHOS000001") { }

        /// <summary>
        /// インスタンスを取得します
        /// </summary>
        public static InternalHolidayDao Create()
        {
            return instance;
        }

        /// <summary>
        /// キャッシュ用のリーダーからDTOを作成します
        /// </summary>
        protected override IDto GetCacheDto(IDataReader reader)
        {
            InternalHoliday dto = new InternalHoliday();
            dto.HolidayDate = AbstractDaoBase.GetDateTime(reader, "HolidayDate");
            dto.HolidayName = AbstractDaoBase.GetString(reader, "HolidayName");
            return dto;
        }

        /// <summary>
        /// 祝日かどうか
        /// </summary>
        public bool IsHoliday(DateTime date)
        {
            // Only the cache is consulted, so a date not in the cache counts as a non-holiday.
            return GetDto(InternalHoliday.CreateKey(date)) != null;
        }

        /// <summary>
        /// 祝日名を取得します（祝日でなければ空文字）
        /// </summary>
        public string GetHolidayName(DateTime date)
        {
            InternalHoliday holiday = GetDto(InternalHoliday.CreateKey(date)) as InternalHoliday;
            // Returns "" instead of null so callers can use the result without a null check.
            return holiday == null ? "" : holiday.HolidayName;
        }

        /// <summary>
        /// 指定年月の祝日の一覧を取得します
        /// </summary>
        public IList<DateTime> GetHolidayList(int year, int month)
        {
            IList<DateTime> list = new List<DateTime>();
            // This scans the whole cache on every call. The cast holds because GetCacheDto only
            // creates InternalHoliday objects.
            foreach (InternalHoliday holiday in GetDtoList())
            {
                if (holiday.HolidayDate.Year == year && holiday.HolidayDate.Month == month)
                {
                    list.Add(holiday.HolidayDate);
                }
            }
            return list;
        }
    }
}
