using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 店舗時間（曜日ごとの営業時間・予約受付時間）のためのDataAccessObject
    /// </summary>
    public sealed class ShopTimeDao : AbstractCacheDaoBase
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static ShopTimeDao instance = new ShopTimeDao();

        /// <summary>
        /// 曜日・用途ごとのリスト
        /// </summary>
        private IDictionary<string, IList<ShopTime>> cacheSubListCollection;

        private ShopTimeDao() : base("SHTS000010") { }

        /// <summary>
        /// インスタンスを取得します
        /// </summary>
        public static ShopTimeDao Create()
        {
            return instance;
        }

        /// <summary>
        /// 初期化を行います
        /// </summary>
        public override void Initialize()
        {
            // A new dictionary drops sub-lists from earlier loads. It is created before
            // base.Initialize so it exists for any rows read there.
            cacheSubListCollection = new Dictionary<string, IList<ShopTime>>();
            base.Initialize();
        }

        /// <summary>
        /// キャッシュ用のリーダーからDTOを作成します
        /// </summary>
        protected override IDto GetCacheDto(IDataReader reader)
        {
            ShopTime dto = new ShopTime();
            // The code comes from the current shop, not from the row.
            dto.Code = ResourceManager.Shop.Code;
            dto.WeekKind.Kind = AbstractDaoBase.GetString(reader, "WeekKind");
            dto.BRKind.Kind = AbstractDaoBase.GetString(reader, "BRKind");
            dto.StartTime = AbstractDaoBase.GetTime(reader, "StartTime");
            dto.EndTime = AbstractDaoBase.GetTime(reader, "EndTime");
            dto.RowID = AbstractDaoBase.GetString(reader, "RowID");

            string subKey = ShopTime.CreateSubKey(dto.WeekKind, dto.BRKind);
            if (!cacheSubListCollection.ContainsKey(subKey))
            {
                cacheSubListCollection.Add(subKey, new List<ShopTime>());
            }
            cacheSubListCollection[subKey].Add(dto);
            return dto;
        }

        /// <summary>
        /// キャッシュされている店舗時間の件数
        /// </summary>
        public int GetCacheListCount()
        {
            return GetDtoList().Count;
        }

        /// <summary>
        /// 曜日・用途ごとのリストを取得します（無い場合はnull）
        /// </summary>
        private IList<ShopTime> GetSubList(WeekKind weekKind, BusinessReserveKind brKind)
        {
            // Lazily initializes if nothing has loaded the cache yet.
            if (cacheSubListCollection == null) { Initialize(); }
            string key = ShopTime.CreateSubKey(weekKind, brKind);
            // Null means nothing is set for this key, which is not the same as an empty list.
            // GetTimeRanges relies on null to try its fallbacks.
            if (!cacheSubListCollection.ContainsKey(key)) { return null; }
            return cacheSubListCollection[key];
        }

        /// <summary>
        /// 曜日・用途の時間帯リストを取得します。
        /// 設定の無い曜日は基本の時間帯、予約受付の設定が無いときは営業時間を使います。
        /// </summary>
        public IList<TimeRange> GetTimeRanges(WeekKind weekKind, BusinessReserveKind brKind)
        {
            // Fallback order: the exact day and use, then the same day's business hours for a
            // reserve kind, then the base day with the same use, then the base day's business
            // hours.
            IList<ShopTime> list = GetSubList(weekKind, brKind);
            if (list == null && brKind.IsReserve())
            {
                list = GetSubList(weekKind, BusinessReserveKind.Business);
            }
            if (list == null)
            {
                list = GetSubList(WeekKind.Base, brKind);
            }
            if (list == null && brKind.IsReserve())
            {
                list = GetSubList(WeekKind.Base, BusinessReserveKind.Business);
            }
            // This is empty, never null, when no setting is found at any fallback level.
            IList<TimeRange> rangeList = new List<TimeRange>();
            if (list != null)
            {
                foreach (ShopTime shopTime in list)
                {
                    rangeList.Add(new TimeRange(shopTime.StartTime, shopTime.EndTime));
                }
            }
            return rangeList;
        }

        /// <summary>
        /// 曜日・用途の最初から最後までの時間帯を取得します
        /// </summary>
        public TimeRange GetFullTimeRangeText(WeekKind weekKind, BusinessReserveKind brKind)
        {
            return new TimeRange(GetShopFirstTime(weekKind, brKind), GetShopLastTime(weekKind, brKind));
        }

        /// <summary>
        /// 曜日・用途の最初の時間を取得します。
        /// 店舗の開始基準時間より前の時間は翌日（24時間加算）として扱います。
        /// </summary>
        public Time GetShopFirstTime(WeekKind weekKind, BusinessReserveKind brKind)
        {
            Time startBaseTime = ResourceManager.Shop.ShopStartBaseTime;
            Time first = null;
            foreach (TimeRange range in GetTimeRanges(weekKind, brKind))
            {
                Time temp = range.StartTime;
                // Times before the shop's start base time count as the next day. With a base of
                // 5:00, a 2:00 start becomes 26:00, so it sorts after 23:00.
                if (temp < startBaseTime) { temp = new Time(temp.Hour + 24, temp.Minute); }
                if (first == null || temp < first) { first = temp; }
            }
            // With no ranges the day starts at the base time.
            return first ?? new Time(startBaseTime.Hour, startBaseTime.Minute);
        }

        /// <summary>
        /// 曜日・用途の最後の時間を取得します。
        /// 店舗の開始基準時間より前の時間は翌日（24時間加算）として扱います。
        /// </summary>
        public Time GetShopLastTime(WeekKind weekKind, BusinessReserveKind brKind)
        {
            Time startBaseTime = ResourceManager.Shop.ShopStartBaseTime;
            Time last = null;
            foreach (TimeRange range in GetTimeRanges(weekKind, brKind))
            {
                Time temp = range.EndTime;
                if (temp < startBaseTime) { temp = new Time(temp.Hour + 24, temp.Minute); }
                if (last == null || temp > last) { last = temp; }
            }
            // With no ranges the day runs a full 24 hours from the base time. A base of 5:00 gives
            // 29:00.
            return last ?? new Time(startBaseTime.Hour + 24, startBaseTime.Minute);
        }

        /// <summary>
        /// 基本と異なる営業時間を持つ曜日を、営業時間ごとにまとめて取得します
        /// </summary>
        public IDictionary<TimeRange, IList<WeekKind>> GetTimeRangeCollection()
        {
            IDictionary<TimeRange, IList<WeekKind>> collection = new Dictionary<TimeRange, IList<WeekKind>>();
            foreach (WeekKind weekKind in WeekKind.WeekKinds)
            {
                // Base days and days without their own business hours are skipped, since they
                // follow the base hours.
                if (weekKind.IsBase() || GetSubList(weekKind, BusinessReserveKind.Business) == null)
                {
                    continue;
                }
                TimeRange range = GetFullTimeRangeText(weekKind, BusinessReserveKind.Business);
                TimeRange key = null;
                // Keys are matched with TimeRange.Same, so days with equal ranges share one entry
                // even when the TimeRange objects differ.
                foreach (TimeRange k in collection.Keys)
                {
                    if (TimeRange.Same(k, range)) { key = k; break; }
                }
                if (key == null)
                {
                    key = range;
                    collection.Add(key, new List<WeekKind>());
                }
                collection[key].Add(weekKind);
            }
            return collection;
        }
    }
}
