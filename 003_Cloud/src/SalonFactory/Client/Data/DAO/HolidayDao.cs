/*
 * Keeps one shared, cached set of yearly holiday records, each holding a target year, twelve
 * monthly holiday flags and a row id. Creating the instance loads the records returned by the base
 * class's query. GetHoliday fetches a missing year from the database on demand and adds it to the
 * same cache. Update inserts a record that has no row id and updates one that has, giving the
 * record a new row id in both cases. The list overload queues every statement and runs them
 * together through TransactionExecute.
 */
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    // *************************************************************
    /// <summary>
    /// 休日 DAOクラス
    /// </summary>
    // *************************************************************
    public sealed class HolidayDao : AbstractCacheDaoBase
    {

        #region メンバ変数


        // *************************************************************
        static HolidayDao instance = new HolidayDao();

        #endregion

        #region コンストラクタ

        // *************************************************************
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // *************************************************************
        private HolidayDao()
            : base("HOLS000010")
        {
        }

        // *************************************************************
        /// <summary>
        /// インスタンスの取得
        /// </summary>
        /// <returns>インスタンス</returns>
        // *************************************************************
        public static HolidayDao Create()
        {
            // Every call returns the same instance, whose cache was filled when the type was
            // initialized.
            return HolidayDao.instance;
        }

        #endregion

        #region プライベートメソッド

        // *************************************************************
        /// <summary>
        /// 休日情報を取得する
        /// </summary>
        /// <param name="year">対象年</param>
        /// <param name="onlyCache">キャッシュのみを参照する場合はtrue</param>
        /// <returns>休日オブジェクト</returns>
        // *************************************************************
        public Holiday GetHoliday(int year, bool onlyCache)
        {

            // The key comes from Holiday.CreateKey, so a year is found only in the form that
            // method produces.
            Holiday holiday = (Holiday)GetDto(Holiday.CreateKey(year.ToString()));
            if (holiday != null)
            {
                return holiday;
            }
            // With onlyCache set, a missing year yields a new empty Holiday for that year without
            // running a query, never null.
            if (onlyCache)
            {
                return new Holiday(year.ToString());
            }

            // Fetches only the requested year; every row returned is cached, and AddCache throws
            // if a row's key is already present.
            InitializeParameter();
            AddParameter("?TargetYear", year.ToString());

            IDataReader reader = GetReader("HOLS000020");
            if (reader == null)
            {
                // Null signals that no reader was obtained, unlike the empty Holiday returned when
                // the year simply has no row.
                return null;
            }
            // The using block disposes the reader even if building or caching a row throws.
            using (reader)
            {
                for (; reader.Read(); )
                {
                    Holiday h = GetHolidayDto(reader);
                    AddCache(h);
                }
            }

            // Looked up again so the caller receives the cached object itself, and later calls for
            // the same year are served from the cache.
            holiday = (Holiday)GetDto(Holiday.CreateKey(year.ToString()));
            if (holiday != null)
            {
                return holiday;
            }
            return new Holiday(year.ToString());
        }

        // *************************************************************
        public HolidayFlag GetHolidayFlag(int year, int month)
        {
            // Reads the cache only, so a year never loaded gives the flag of a new empty Holiday
            // instead of triggering a query.
            Holiday holiday = GetHoliday(year, true);
            if (holiday == null)
            {
                return null;
            }

            return holiday.GetMonthHolidayFlag(month);
        }

        // *************************************************************
        /// <summary>
        /// 休日情報を生成する
        /// </summary>
        /// <param name="reader">データリーダ</param>
        /// <returns>休日オブジェクト</returns>
        // *************************************************************
        private Holiday GetHolidayDto(IDataReader reader)
        {
            // Columns MonthHolidayFlag1 through MonthHolidayFlag12 map to months 1 to 12 in order.
            Holiday holiday = new Holiday();

            holiday.TargetYear = GetString(reader, "TargetYear");
            for (int i = 1; i <= 12; i++)
            {
                holiday.SetMonthHolidayFlag(i, new HolidayFlag(GetString(reader, "MonthHolidayFlag" + i)));
            }
            holiday.RowID = GetString(reader, "RowID");

            return holiday;
        }

        // *************************************************************
        /// <summary>
        /// キャッシュされた休日一覧を取得する
        /// </summary>
        /// <returns>キーと休日オブジェクトのディクショナリ</returns>
        // *************************************************************
        public IDictionary<string, Holiday> GetHolidayList()
        {
            // Builds a new dictionary, so callers can add or remove entries without touching
            // cacheTable, but the Holiday values are the cached objects.
            IDictionary<string, Holiday> holidayList = new Dictionary<string, Holiday>();
            foreach (KeyValuePair<string, IDto> ele in cacheTable)
            {
                Holiday holiday = ele.Value as Holiday;
                if (holiday != null)
                {
                    holidayList.Add(ele.Key, holiday);
                }
            }
            return holidayList;
        }

        // *************************************************************
        public int Update(Holiday holiday)
        {
            // A null record counts as zero rows affected.
            if (holiday == null)
            {
                return 0;
            }
            // An empty row id marks a record never saved; InsertHoliday gives it a new id before
            // the insert runs.
            if (string.IsNullOrEmpty(holiday.RowID))
            {
                InsertHoliday(holiday);
                return ExecuteInsert("HOLI000010", 1);
            }
            UpdateHoliday(holiday);
            return ExecuteUpdate("HOLU000010", 1);
        }

        // *************************************************************
        public int Update(IList<Holiday> holidayList)
        {
            // Each item's parameters are built immediately before its TransactionAdd, null items
            // are skipped, and nothing runs until TransactionExecute.
            foreach (Holiday holiday in holidayList)
            {
                if (holiday != null)
                {
                    if (string.IsNullOrEmpty(holiday.RowID))
                    {
                        InsertHoliday(holiday);
                        TransactionAdd("HOLI000010", 1);
                    }
                    else
                    {
                        UpdateHoliday(holiday);
                        TransactionAdd("HOLU000010", 1);
                    }
                }
            }
            return TransactionExecute();
        }

        // *************************************************************
        private void InsertHoliday(Holiday holiday)
        {
            InitializeParameter();

            // The new id is written into the record before binding, so the record carries it even
            // if the insert later fails.
            holiday.RowID = GetNewRowID();
            AddParameter("?NewRowID", holiday.RowID);
            AddParameter("?TargetYear", holiday.TargetYear);
            for (int i = 1; i <= 12; i++)
            {
                AddParameter("?MonthHolidayFlag" + i.ToString(), holiday.GetMonthHolidayFlag(i).ToString());
            }
        }

        // *************************************************************
        private void UpdateHoliday(Holiday holiday)
        {
            InitializeParameter();

            // The current row id is bound as ?RowID first, then replaced by a fresh id bound as
            // ?NewRowID, so after this call the record holds the new id.
            AddParameter("?TargetYear", holiday.TargetYear);
            AddParameter("?RowID", holiday.RowID);
            holiday.RowID = GetNewRowID();
            AddParameter("?NewRowID", holiday.RowID);
            for (int i = 1; i <= 12; i++)
            {
                AddParameter("?MonthHolidayFlag" + i.ToString(), holiday.GetMonthHolidayFlag(i).ToString());
            }
        }

        protected override IDto GetCacheDto(IDataReader reader)
        {
            // Used by the base Initialize to turn each row of the initial load into a Holiday.
            return GetHolidayDto(reader);
        }

        public IDictionary<string, IList<HolidayFlag>> GetHolidayFlagDictionary()
        {
            IDictionary<string, IList<HolidayFlag>> answer = new Dictionary<string, IList<HolidayFlag>>();
            // Returns an empty result when the cache was never created.
            if (cacheList == null)
            {
                return answer;
            }

            foreach (IDto dto in cacheList)
            {
                Holiday holiday = dto as Holiday;
                IList<HolidayFlag> list = new List<HolidayFlag>();
                for (int j = 1; j <= 12; j++)
                {
                    // Stores Clone() results rather than the cached flag objects.
                    list.Add(holiday.GetMonthHolidayFlag(j).Clone());
                }
                // Keyed by TargetYear, so two cached records with the same year make Add throw.
                answer.Add(holiday.TargetYear, list);
            }
            return answer;
        }

        // *************************************************************
        public bool IsCacheContains(int year)
        {
            // Looks up the plain year text as the key, without going through Holiday.CreateKey.
            return GetDto(year.ToString()) != null;
        }

        #endregion
    }
}
