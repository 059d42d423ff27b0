/*
 * Reads shop plan rows into a per-day cache and writes plans and holidays. GetCacheDto turns each
 * row into a ShopPlan and stores it in subCollection by Key. The three-argument GetShopPlansList
 * then records, for each day and plan kind, a link key that lists the plans IncludeTargetDay
 * accepts, and marks the days in gotDateList. GetSubList and GetSubListRange go through
 * CreateBusinessDatePlanRange, which queries only when some day is missing from gotDateList and
 * fills the other days from the link lists. The write methods bind ?-named parameters and give
 * rows new RowIDs; the holiday overloads collect statements with TransactionAdd before
 * TransactionExecute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 店舗予定マスタのDAOクラスです
    /// </summary>
    public sealed class ShopPlanDao : AbstractCacheDaoBase
    {
        #region "定数、変数"
        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        static private ShopPlanDao instance = new ShopPlanDao();

        /// <summary>
        /// Days whose plans have already been processed. GetShopPlansList skips these days while
        /// reading rows, then adds every day of the queried range.
        /// </summary>
        private IList<System.DateTime> gotDateList = null;
        /// <summary>
        /// Maps a link key, built by ShopPlan.CreateLinkKey from a day and a plan kind, to the Keys
        /// of plans valid on that day. An empty list means that day and kind were seen but no plan
        /// was included.
        /// </summary>
        private IDictionary<String, IList<String>> linkListCollection = null;

        /// <summary>
        /// Maps a plan Key to the first ShopPlan read with that Key; later rows with an equal Key
        /// are not stored.
        /// </summary>
        private IDictionary<String, ShopPlan> subCollection = null;
        #endregion

        #region "プロパティ"
        /// <summary>
        /// The latest UpdateDateTime among all rows read by GetCacheDto. It starts at MinValue and
        /// Initialize does not reset it.
        /// </summary>
        private System.DateTime lastUpdateDateTime = System.DateTime.MinValue;

        /// <summary>
        /// この店舗予定マスタ情報の最終更新日時
        /// </summary>
        public System.DateTime LastUpdateDateTime
        {
            get { return lastUpdateDateTime; }
        }
        #endregion

        /// <summary>
        /// Private, so the instance returned by Create is the only one; its cached collections are
        /// shared by every caller.
        /// </summary>
        private ShopPlanDao()
            : base("SPLS053111")
        {
        }

        public static ShopPlanDao Create()
        {
            return instance;
        }

        /// <summary>
        /// コレクションを初期化します
        /// </summary>
        public override void Initialize()
        {
            // Replaces all three collections, which drops cached days, link lists and plans. The
            // public getters call this when subCollection is still null.
            this.gotDateList = new List<System.DateTime>();
            this.linkListCollection = new Dictionary<String, IList<String>>();
            this.subCollection = new Dictionary<String, ShopPlan>();
        }

        /// <summary>
        /// Maps one reader row to a ShopPlan. As side effects it raises lastUpdateDateTime and
        /// stores the plan in subCollection, so every row read through this method enters the
        /// cache. subCollection must be initialized before this runs.
        /// </summary>
        protected override IDto GetCacheDto(IDataReader reader)
        {
            ShopPlan shopPlan = new ShopPlan();

            // Integer columns are read as strings and converted. Convert.ToInt32 gives 0 for a
            // null string and throws FormatException for non-numeric text.
            shopPlan.Sequence = Convert.ToInt32(GetString(reader, "Sequence"));
            shopPlan.PlanTermKind.Kind = GetString(reader, "PlanTermKind");
            shopPlan.DayOfWeekFlag = new DayOfWeekFlag(GetString(reader, "DayWeekFlag"));
            shopPlan.WeekInterval = Convert.ToInt32(GetString(reader, "WeekInterval"));
            shopPlan.WeekNumber = Convert.ToInt32(GetString(reader, "WeekNumber"));
            shopPlan.TermStartMonth = Convert.ToInt32(GetString(reader, "TermStartMonth"));
            shopPlan.TermStartDay = Convert.ToInt32(GetString(reader, "TermStartDay"));
            shopPlan.TermEndMonth = Convert.ToInt32(GetString(reader, "TermEndMonth"));
            shopPlan.TermEndDay = Convert.ToInt32(GetString(reader, "TermEndDay"));
            shopPlan.HolidayPriorityKind.Kind = GetString(reader, "HolidayPriorityKind");
            shopPlan.AllDayKind.Kind = GetString(reader, "AllDayKind");
            shopPlan.TargetStartDate = GetDateTime(reader, "TargetStartDate");
            shopPlan.TargetEndDate = GetDateTime(reader, "TargetEndDate");
            shopPlan.StartTime = GetTime(reader, "StartTime");
            shopPlan.EndTime = GetTime(reader, "EndTime");
            shopPlan.PlanName = GetString(reader, "PlanName");
            shopPlan.Remark = GetString(reader, "Remark");
            shopPlan.ShopPlanKind.Kind = GetString(reader, "ShopPlanKind");
            shopPlan.ShopPlanReasonKind.Kind = GetString(reader, "ShopPlanReasonKind");
            shopPlan.ShopPlanMgrNumber = GetString(reader, "ShopPlanMgrNumber");

            shopPlan.RowID = GetString(reader, "RowID");
            shopPlan.InsertDateTime = GetDateTime(reader, "InsertDateTime");
            DateTime ut = GetDateTime(reader, "UpdateDateTime");
            // Keeps the maximum. For example, rows with update times 10:00, 12:00 and 11:00 leave
            // 12:00.
            if (ut > this.lastUpdateDateTime)
            {
                this.lastUpdateDateTime = ut;
            }

            String key = shopPlan.Key;
            // The first row with a given Key wins. A later row with the same Key is still returned
            // to the caller but does not replace the cached plan.
            if (!subCollection.ContainsKey(key))
            {
                this.subCollection.Add(key, shopPlan);
            }

            return shopPlan;
        }


        /// <summary>
        /// 指定キーによる個別情報の取得
        /// </summary>
        /// <param name="key">検索条件キー</param>
        /// <returns>サブ情報</returns>
        public ShopPlan GetShopPlan(String key)
        {
            // The text "-1" is a sentinel that yields null. Any other key indexes subCollection
            // directly, and a key that is not cached makes the indexer throw KeyNotFoundException.
            if (key == (-1).ToString())
            {
                return null;
            }
            return subCollection[key];
        }

        /// <summary>
        /// 指定キーによるサブ情報のリストの取得
        /// </summary>
        /// <param name="businessDate">検索条件：予定日</param>
        /// <returns>該当するリスト情報</returns>
        public IList<ShopPlan> GetSubList(DateTime businessDate, ShopPlanKind shopPlanKind)
        {
            // Initialize creates gotDateList and linkListCollection as well, which
            // CreateBusinessDatePlanRange needs.
            if (this.subCollection == null)
            {
                this.Initialize();
            }

            // Start and end are the same midnight value, so the range covers exactly one day.
            // Dropping the time part keeps gotDateList lookups matching.
            DateTime startDate = businessDate.Date;
            DateTime endDate = businessDate.Date;

            IDictionary<String, IList<ShopPlan>> dateRangeDic = this.CreateBusinessDatePlanRange(startDate, endDate, shopPlanKind);
            // Null only comes back when the database reader was null.
            if (dateRangeDic == null)
            {
                return null;
            }

            String linKkey = ShopPlan.CreateLinkKey(startDate, shopPlanKind);
            // When no list was built for this day and kind, the result is null rather than an
            // empty list.
            if (dateRangeDic.ContainsKey(linKkey))
            {
                return dateRangeDic[linKkey];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 指定キーによるサブ情報のリストの取得
        /// </summary>
        /// <param name="startDate">検索条件キー</param>
        /// <param name="endDate">検索条件キー</param>
        /// <returns>該当するリスト情報</returns>
        public IDictionary<String, IList<ShopPlan>> GetSubListRange(DateTime startDate, DateTime endDate, ShopPlanKind shopPlanKind)
        {
            if (this.subCollection == null)
            {
                this.Initialize();
            }

            // Both ends are truncated with .Date. The result is keyed by link key and has entries
            // only for days and kinds that produced a list.
            return this.CreateBusinessDatePlanRange(startDate.Date, endDate.Date, shopPlanKind);
        }

        /// <summary>
        /// スケジュール対象の予定キーリストを作成する
        /// </summary>
        /// <param name="startDate">対象となる業務日（開始）</param>
        /// <param name="endDate">対象となる業務日（終了）</param>
        /// <returns></returns>
        private IDictionary<String, IList<ShopPlan>> CreateBusinessDatePlanRange(DateTime startDate, DateTime endDate,ShopPlanKind shopPlanKind)
        {
            // Days missing from gotDateList are first queried from the database. Days cached
            // before that query are then added from the cache.
            DateTime endTmpDate = endDate;
            // When ExistAllDate reports the whole range as already fetched, no query runs and the
            // dictionary starts empty; it is then built entirely from linkListCollection and
            // subCollection.
            bool existAllDate = DateUtil.ExistAllDate(gotDateList, startDate, endTmpDate);
            IDictionary<String, IList<ShopPlan>> shopPlanInBuiVList = new Dictionary<string, IList<ShopPlan>>();

            // 対象となる業務日に取り込まれた情報があるかどうかで処理分岐
            if (!existAllDate)
            {
                //　その業務日に取込み済みの予定単位（リンクキー単位）の情報を取得するメソッド
                shopPlanInBuiVList = GetShopPlansList(startDate, endTmpDate,shopPlanKind);
            }
            // Null here means the query's reader was null. That null is passed to the caller
            // without consulting the cache.
            if (shopPlanInBuiVList != null)
            {
                // リンクリストからサブ情報を作成する
                for (DateTime tmpDate = startDate; tmpDate <= endTmpDate; tmpDate = tmpDate.AddDays(1))
                {
                    String linkKey = ShopPlan.CreateLinkKey(tmpDate, shopPlanKind);
                    // Fills only link keys the query did not produce. Example: the range is day 1
                    // to day 3 and day 1 is already in gotDateList. The query skips day 1 while
                    // reading rows, so day 1's plans come from the cached link list here.
                    if (!shopPlanInBuiVList.ContainsKey(linkKey) && linkListCollection.ContainsKey(linkKey))
                    {
                        IList<string> linkList = linkListCollection[linkKey];
                        foreach (String key in linkList)
                        {
                            // Keys missing from subCollection are skipped. A link key whose keys
                            // are all missing gets no entry.
                            if (subCollection.ContainsKey(key))
                            {
                                // 予定リスト作成
                                if (!shopPlanInBuiVList.ContainsKey(linkKey))
                                {
                                    shopPlanInBuiVList.Add(linkKey, new List<ShopPlan>());
                                }
                                shopPlanInBuiVList[linkKey].Add(subCollection[key]);
                            }
                        }
                    }
                }

            }
            return shopPlanInBuiVList;
        }

        /// <summary>
        /// 指定された業務日のリンクリストを作成する
        /// </summary>
        /// <param name="startDate">対象となる業務日（開始）</param>
        /// <param name="endDate">対象となる業務日（終了）</param>
        public void CreateShopPlanCache(DateTime startDate, DateTime endDate)
        {
            // The kind filter is null, so the returned dictionary is discarded and the call is
            // made only to fill the cache. The dates are used as given, without .Date truncation.
            DateTime endTmpDate = endDate;
            bool existAllDate = DateUtil.ExistAllDate(gotDateList, startDate, endTmpDate);

            // その日業務日に取り込まれた情報があるかどうかで処理分岐
            if (!existAllDate)
            {
                // その業務日に取込み済みの予定単位（リンクキー単位）の情報を取得するメソッド
                this.GetShopPlansList(startDate, endTmpDate, null);
            }
        }

        /// <summary>
        /// 指定された業務日の予定情報を取得し、リンクリスト、リンク情報を作成する
        /// </summary>
        /// <param name="startDate">検索条件業務日（開始）</param>
        /// <param name="endDate">検索条件業務日（終了）</param>
        /// <param name="shopPlanKind">予定種別(null:全ての予定単位)</param>
        /// <returns>指定された業務日で有効な予定情報のDictionary(リンクキー, 予定情報リスト) </returns>
        private IDictionary<String, IList<ShopPlan>> GetShopPlansList(System.DateTime startDate, System.DateTime endDate, ShopPlanKind shopPlanKind)
        {
            
            // Holds only the plans for the requested kind on the days processed by this call; the
            // cache collections receive every kind.
            IDictionary<String, IList<ShopPlan>> beatShopPlansList = new Dictionary<String, IList<ShopPlan>>();
                      
            base.InitializeParameter();
            base.AddParameter("?StartDate", startDate);
            base.AddParameter("?EndDate", endDate);
            
            // this.sqlId is a member of the base class; the query is bound with ?StartDate and
            // ?EndDate.
            IDataReader reader = GetReader(this.sqlId);
            if (reader == null)
            {
                // Returns before gotDateList is updated, so the same days will be queried again on
                // the next request.
                return null;
            }

            while (reader.Read())
            {
                ShopPlan wkShopPlan = (ShopPlan)GetCacheDto(reader);
                String key = wkShopPlan.Key;

                // 業務日を至近でサーチしていく
                // 日付単位の処理
                DateTime startTmpDate = (wkShopPlan.TargetStartDate < startDate) ? startDate : wkShopPlan.TargetStartDate;
                // Clips the plan's target range to the requested range, and a NULL_DATE end counts
                // as open-ended. Example: a plan from day 5 with a NULL_DATE end, queried for days
                // 10 to 12, is walked over days 10, 11 and 12. When the plan starts after endDate,
                // the loop runs zero times.
                DateTime endTmpDate = ((wkShopPlan.TargetEndDate == SalonFactoryCommon.NULL_DATE) || (wkShopPlan.TargetEndDate) > endDate) ? endDate : wkShopPlan.TargetEndDate;
                for (DateTime tmpDate = startTmpDate; tmpDate <= endTmpDate; tmpDate = tmpDate.AddDays(1))
                {
                    // 過去に取得した日付は処理を行わない
                    if (!gotDateList.Contains(tmpDate))
                    {
                        // 有効な予定であるかどうかの判定
                        bool include = wkShopPlan.IncludeTargetDay(tmpDate);
                        // Uses the plan's own kind, not the filter, so the cache covers every kind
                        // even when the caller asked for one.
                        String linkKey = ShopPlan.CreateLinkKey(tmpDate, wkShopPlan.ShopPlanKind);

                        // The list is created even when the plan is excluded on this day, so the
                        // day and kind are recorded as seen.
                        if (!linkListCollection.ContainsKey(linkKey))
                        {
                            linkListCollection.Add(linkKey, new List<String>());
                        }
                        if (include)
                        {
                            linkListCollection[linkKey].Add(key);
                        }

                        // The result likewise gains an entry, possibly empty, for each kind seen
                        // on a day, including kinds the filter rejects.
                        if (!beatShopPlansList.ContainsKey(linkKey))
                        {
                            beatShopPlansList.Add(linkKey, new List<ShopPlan>());
                        }

                        if (include)
                        {
                            // The kind filter applies only to the returned dictionary; a null
                            // shopPlanKind accepts every kind.
                            if (shopPlanKind == null || wkShopPlan.ShopPlanKind.Equals(shopPlanKind))
                            {
                                beatShopPlansList[linkKey].Add(wkShopPlan);
                            }
                        }
                    }
                }
            }

            reader.Close();

            // 取得済み日付リストを更新する
            for (DateTime tmpDate = startDate; tmpDate <= endDate; tmpDate = tmpDate.AddDays(1))
            {
                // Marks every day of the range, including days with no plans, so later requests
                // skip the query. This runs after all rows are read, so every row sees the same
                // set of unmarked days.
                if (!gotDateList.Contains(tmpDate))
                {
                    gotDateList.Add(tmpDate);
                }
            }

            return beatShopPlansList;
        }

        /// <summary>
        /// 管理情報（キーのリストとデータ行のリスト）の複製情報を取得します
        /// </summary>
        public IDictionary<String, ShopPlan> GetSubCollection()
        {
            // Returns the live dictionary that GetCacheDto fills, not a copy, so a caller's
            // changes alter the cache.
            if (this.subCollection == null)
            {
                this.Initialize();
            }
            return subCollection;
        }
        /// <summary>
        /// 行を挿入するのメソッド
        /// </summary>
        /// <param name="shopPlan">挿入処理対象アイテム</param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(ShopPlan shopPlan)
        {
            // パラメータを初期化します。  
            base.InitializeParameter();

            // The new RowID is written back into shopPlan before it is bound as ?NewRowID.
            shopPlan.RowID = GetNewRowID();              
            //?NewRowID=ROW_ID
            base.AddParameter("?NewRowID", shopPlan.RowID);               
            //?Sequence=SEQUENCE
            base.AddParameter("?Sequence", shopPlan.Sequence.ToString());          
            //?ShopPlanKind=SHOP_PLAN_KIND
            base.AddParameter("?ShopPlanKind", shopPlan.ShopPlanKind.Kind);     
            //?PlanTermKind=PLAN_TERM_KIND
            base.AddParameter("?PlanTermKind", shopPlan.PlanTermKind.Kind); 
           
            //?DayWeekFlag=DAY_WEEK_FLAG
            base.AddParameter("?DayWeekFlag", shopPlan.DayOfWeekFlag.ToString());           
           
            //?WeekInterval=WEEK_INTERVAL
            base.AddParameter("?WeekInterval", shopPlan.WeekInterval.ToString());            
            //?WeekNumber=WEEK_NUMBER
            base.AddParameter("?WeekNumber", shopPlan.WeekNumber.ToString());            
            //?TermStartMonth=TERM_START_MONTH
            base.AddParameter("?TermStartMonth", shopPlan.TermStartMonth.ToString());  
            //?TermStartDay=TERM_START_DAY
            base.AddParameter("?TermStartDay", shopPlan.TermStartDay.ToString());         
            //?TermEndMonth=TERM_END_MONTH
            base.AddParameter("?TermEndMonth", shopPlan.TermEndMonth.ToString());            
            //?TermEndDay=TERM_END_DAY
            base.AddParameter("?TermEndDay", shopPlan.TermEndDay.ToString());           
            //?HolidayPriorityKind=HOLIDAY_PRIORITY_KIND
            base.AddParameter("?HolidayPriorityKind", shopPlan.HolidayPriorityKind.Kind);
            //?AllDayKind=ALL_DAY_KIND
            base.AddParameter("?AllDayKind", shopPlan.AllDayKind.Kind);
           
            //?TargetStartDate=TARGET_START_DATE
            base.AddParameter("?TargetStartDate", shopPlan.TargetStartDate.ToString("yyyy/MM/dd"));  
            //?TargetEndDate=TARGET_END_DATE
            base.AddParameter("?TargetEndDate", shopPlan.TargetEndDate.ToString("yyyy/MM/dd"));     
                   
            //?StartTime=START_TIME
            base.AddParameter("?StartTime", shopPlan.StartTime.ToString());  
            //?EndTime=END_TIME
            base.AddParameter("?EndTime", shopPlan.EndTime.ToString());          
            //?ShopPlanReasonKind=SHOP_PLAN_REASON_KIND
            base.AddParameter("?ShopPlanReasonKind", shopPlan.ShopPlanReasonKind.Kind); 
            
            //?PlanName=PLAN_NAME
            base.AddParameter("?PlanName", shopPlan.PlanName);                 
            //?Remark=REMARK
            base.AddParameter("?Remark", shopPlan.Remark);               

            //?ShopPlanMgrNumber=SHOP_PLAN_MGR_NUMBER
            shopPlan.ShopPlanMgrNumber = shopPlan.RowID;
            // On insert the management number is set equal to the new RowID. Update later replaces
            // RowID but binds ShopPlanMgrNumber unchanged, so after an update the two values
            // differ.
            base.AddParameter("?ShopPlanMgrNumber", shopPlan.ShopPlanMgrNumber);    

            return ExecuteInsert("SPLI053111",1);
        }

        /// <summary>
        /// 行を挿入するメソッド(祝日登録含む)
        /// </summary>
        /// <param name="shopPlan"></param>
        /// <param name="holidayList"></param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(ShopPlan shopPlan, IList<Holiday> holidayList)
        {
            // パラメータを初期化します。  
            base.InitializeParameter();

            // The plan's parameters are built the same way as in the single-argument Insert; the
            // statement goes through TransactionAdd instead of ExecuteInsert.
            shopPlan.RowID = GetNewRowID();              
            //?NewRowID=ROW_ID
            base.AddParameter("?NewRowID", shopPlan.RowID);               
            //?Sequence=SEQUENCE
            base.AddParameter("?Sequence", shopPlan.Sequence.ToString());          
            //?ShopPlanKind=SHOP_PLAN_KIND
            base.AddParameter("?ShopPlanKind", shopPlan.ShopPlanKind.Kind);     
            //?PlanTermKind=PLAN_TERM_KIND
            base.AddParameter("?PlanTermKind", shopPlan.PlanTermKind.Kind); 
           
            //?DayWeekFlag=DAY_WEEK_FLAG
            base.AddParameter("?DayWeekFlag", shopPlan.DayOfWeekFlag.ToString());           
           
            //?WeekInterval=WEEK_INTERVAL
            base.AddParameter("?WeekInterval", shopPlan.WeekInterval.ToString());            
            //?WeekNumber=WEEK_NUMBER
            base.AddParameter("?WeekNumber", shopPlan.WeekNumber.ToString());            
            //?TermStartMonth=TERM_START_MONTH
            base.AddParameter("?TermStartMonth", shopPlan.TermStartMonth.ToString());  
            //?TermStartDay=TERM_START_DAY
            base.AddParameter("?TermStartDay", shopPlan.TermStartDay.ToString());         
            //?TermEndMonth=TERM_END_MONTH
            base.AddParameter("?TermEndMonth", shopPlan.TermEndMonth.ToString());            
            //?TermEndDay=TERM_END_DAY
            base.AddParameter("?TermEndDay", shopPlan.TermEndDay.ToString());           
            //?HolidayPriorityKind=HOLIDAY_PRIORITY_KIND
            base.AddParameter("?HolidayPriorityKind", shopPlan.HolidayPriorityKind.Kind);
            //?AllDayKind=ALL_DAY_KIND
            base.AddParameter("?AllDayKind", shopPlan.AllDayKind.Kind);
           
            //?TargetStartDate=TARGET_START_DATE
            base.AddParameter("?TargetStartDate", shopPlan.TargetStartDate.ToString("yyyy/MM/dd"));
            //?TargetEndDate=TARGET_END_DATE
            base.AddParameter("?TargetEndDate", shopPlan.TargetEndDate.ToString("yyyy/MM/dd"));     

            //?StartTime=START_TIME
            base.AddParameter("?StartTime", shopPlan.StartTime.ToString());  
            //?EndTime=END_TIME
            base.AddParameter("?EndTime", shopPlan.EndTime.ToString());          
            //?ShopPlanReasonKind=SHOP_PLAN_REASON_KIND
            base.AddParameter("?ShopPlanReasonKind", shopPlan.ShopPlanReasonKind.Kind); 
            
            //?PlanName=PLAN_NAME
            base.AddParameter("?PlanName", shopPlan.PlanName);                 
            //?Remark=REMARK
            base.AddParameter("?Remark", shopPlan.Remark);

            //?ShopPlanMgrNumber=SHOP_PLAN_MGR_NUMBER
            shopPlan.ShopPlanMgrNumber = shopPlan.RowID;
            base.AddParameter("?ShopPlanMgrNumber", shopPlan.ShopPlanMgrNumber);  

            // 予定登録
            TransactionAdd("SPLI053111",1);

            // A null list leaves only the plan statement for TransactionExecute.
            if (holidayList != null)
            {
                // パラメータを初期化します。  
                base.InitializeParameter();

                //祝日登録
                foreach (Holiday holiday in holidayList)
                {
                    // Null entries are skipped. An empty or null RowID means the holiday is new;
                    // any other RowID is updated.
                    if (holiday != null)
                    {
                        if (string.IsNullOrEmpty(holiday.RowID))
                        {
                            // 新規登録
                            this.InsertHoliday(holiday);
                            // InsertHoliday resets and fills the parameters immediately before
                            // TransactionAdd, so each helper call must come directly before its
                            // TransactionAdd.
                            TransactionAdd("HOLI000010");
                        }
                        else
                        {
                            // 更新
                            this.UpdateHoliday(holiday);
                            TransactionAdd("HOLU000010");
                        }
                    }
                }
            }

            // The int returned by TransactionExecute is passed back to the caller.
            return TransactionExecute();
        }

        /// <summary>
        /// Clears parameters, gives the holiday a new RowID and binds ?TargetYear plus
        /// ?MonthHolidayFlag1 to ?MonthHolidayFlag12 from GetMonthHolidayFlag(1..12). It does not
        /// run a statement itself.
        /// </summary>
        private void InsertHoliday(Holiday holiday)
        {
            // パラメータを初期化する。  
            base.InitializeParameter();

            holiday.RowID = GetNewRowID();
            //?NewRowID=ROW_ID
            base.AddParameter("?NewRowID", holiday.RowID);

            //# 祝日年度
            //$this->TargetYear=TARGET_YEAR
            base.AddParameter("?TargetYear", holiday.TargetYear);

            //# 各月祝日フラグ
            /**
		        * 祝日情報
		        */
            for (int i = 1; i <= 12; i++)
            {
                //?MonthHolidayFlag?=MONTH_HOLIDAY_FLAG?
                base.AddParameter("?MonthHolidayFlag" + i.ToString(), holiday.GetMonthHolidayFlag(i).ToString());
            }
        }

        /// <summary>
        /// Binds the holiday's current RowID as ?RowID, then replaces it with a new one bound as
        /// ?NewRowID, so the holiday object carries the new ID afterwards. The twelve month flags
        /// are bound as in InsertHoliday.
        /// </summary>
        private void UpdateHoliday(Holiday holiday)
        {
            //?TargetYear=TARGET_YEAR
            base.InitializeParameter();
            base.AddParameter("?TargetYear", holiday.TargetYear);
            //?RowID=ROW_ID
            base.AddParameter("?RowID", holiday.RowID);
            holiday.RowID = GetNewRowID();
            //?NewRowID=ROW_ID
            base.AddParameter("?NewRowID", holiday.RowID);

            //?MonthHolidayFlag?=MONTH_HOLIDAY_FLAG?
            for (int i = 1; i <= 12; i++)
            {
                base.AddParameter("?MonthHolidayFlag" + i.ToString(), holiday.GetMonthHolidayFlag(i).ToString());
            }

        }

        /// <summary>
        /// 行を更新するのメソッド
        /// </summary>
        /// <param name="shopPlan">更新処理対象アイテム</param>
        /// <returns>影響を受けた行数</returns>
        public int Update(ShopPlan shopPlan)
        {
            // パラメータを初期化する。  
            base.InitializeParameter();

            //?Sequence=SEQUENCE
            base.AddParameter("?Sequence", shopPlan.Sequence.ToString()); 
            //?ShopPlanMgrNumber=SHOP_PLAN_MGR_NUMBER
            base.AddParameter("?ShopPlanMgrNumber", shopPlan.ShopPlanMgrNumber);  
            //?RowID=ROW_ID
            base.AddParameter("?RowID", shopPlan.RowID);               
            // ?RowID was bound with the old ID just above; from here on shopPlan.RowID is the new
            // one. Sequence, ShopPlanMgrNumber and the old RowID are bound first.
            shopPlan.RowID = GetNewRowID();
            //?NewRowID=ROW_ID
            base.AddParameter("?NewRowID", shopPlan.RowID);               
            //?ShopPlanKind=SHOP_PLAN_KIND
            base.AddParameter("?ShopPlanKind", shopPlan.ShopPlanKind.Kind);     
            //?PlanTermKind=PLAN_TERM_KIND
            base.AddParameter("?PlanTermKind", shopPlan.PlanTermKind.Kind); 
           
            //?DayWeekFlag=DAY_WEEK_FLAG
            base.AddParameter("?DayWeekFlag", shopPlan.DayOfWeekFlag.ToString());           
           
            //?WeekInterval=WEEK_INTERVAL
            base.AddParameter("?WeekInterval", shopPlan.WeekInterval.ToString());            
            //?WeekNumber=WEEK_NUMBER
            base.AddParameter("?WeekNumber", shopPlan.WeekNumber.ToString());            
            //?TermStartMonth=TERM_START_MONTH
            base.AddParameter("?TermStartMonth", shopPlan.TermStartMonth.ToString());  
            //?TermStartDay=TERM_START_DAY
            base.AddParameter("?TermStartDay", shopPlan.TermStartDay.ToString());         
            //?TermEndMonth=TERM_END_MONTH
            base.AddParameter("?TermEndMonth", shopPlan.TermEndMonth.ToString());            
            //?TermEndDay=TERM_END_DAY
            base.AddParameter("?TermEndDay", shopPlan.TermEndDay.ToString());           
            //?HolidayPriorityKind=HOLIDAY_PRIORITY_KIND
            base.AddParameter("?HolidayPriorityKind", shopPlan.HolidayPriorityKind.Kind);
            //?AllDayKind=ALL_DAY_KIND
            base.AddParameter("?AllDayKind", shopPlan.AllDayKind.Kind);
           
            //?TargetStartDate=TARGET_START_DATE
            base.AddParameter("?TargetStartDate", shopPlan.TargetStartDate.ToString("yyyy/MM/dd"));  
            //?TargetEndDate=TARGET_END_DATE
            base.AddParameter("?TargetEndDate", shopPlan.TargetEndDate.ToString("yyyy/MM/dd"));     
                   
            //?StartTime=START_TIME
            base.AddParameter("?StartTime", shopPlan.StartTime.ToString());  
            //?EndTime=END_TIME
            base.AddParameter("?EndTime", shopPlan.EndTime.ToString());          
            //?ShopPlanReasonKind=SHOP_PLAN_REASON_KIND
            base.AddParameter("?ShopPlanReasonKind", shopPlan.ShopPlanReasonKind.Kind); 
            
            //?PlanName=PLAN_NAME
            base.AddParameter("?PlanName", shopPlan.PlanName);                 
            //?Remark=REMARK
            base.AddParameter("?Remark", shopPlan.Remark);               

            // Unlike Insert, this leaves ShopPlanMgrNumber as it was.
            return ExecuteUpdate("SPLU053111",1);
        }

        /// <summary>
        /// 行を削除するのメソッド
        /// </summary>
        /// <param name="shopPlan">削除処理対象アイテム</param>
        /// <returns>影響を受けた行数</returns>
        public int Delete(ShopPlan shopPlan)
        {
            // パラメータを初期化する。  
            base.InitializeParameter();

            //?Sequence=SEQUENCE
            base.AddParameter("?Sequence", shopPlan.Sequence.ToString()); 
            //?ShopPlanMgrNumber=SHOP_PLAN_MGR_NUMBER
            base.AddParameter("?ShopPlanMgrNumber", shopPlan.ShopPlanMgrNumber);  
            //?RowID=ROW_ID
            base.AddParameter("?RowID", shopPlan.RowID);               

            // The row is identified by Sequence, ShopPlanMgrNumber and RowID together.
            return ExecuteDelete("SPLD053111",1);
        }

        /// <summary>
        /// 祝日情報を削除する
        /// </summary>
        /// <param name="holidayList"></param>
        /// <returns></returns>
        public int Delete(IList<Holiday> holidayList)
        {
            // Each non-null holiday is handled as in Insert(ShopPlan, IList<Holiday>): an empty
            // RowID adds HOLI000010 and any other adds HOLU000010. A null list goes straight to
            // TransactionExecute.
            if (holidayList != null)
            {
                // パラメータを初期化する。  
                base.InitializeParameter();

                //祝日処理
                foreach (Holiday holiday in holidayList)
                {
                    if (holiday != null)
                    {
                        if (String.IsNullOrEmpty(holiday.RowID))
                        {
                            // 新規登録
                            this.InsertHoliday(holiday);
                            TransactionAdd("HOLI000010");
                        }
                        else
                        {
                            // 更新
                            this.UpdateHoliday(holiday);
                            TransactionAdd("HOLU000010");
                        }
                    }
                }
            }

            return TransactionExecute();
        }

        /// <summary>
        /// 予定シーケンス番号を取得する
        /// </summary>
        /// <returns></returns>
        public int GetNewSequence()
        {
            // パラメータを初期化する。  
            base.InitializeParameter();

            // Reads one row from SPLS053121 and returns its Sequence plus one.
            String sqlId = "SPLS053121";

            // 検索
            IDataReader reader = GetReader(sqlId, 0, 1);

            String sequence = null;

            // With no row, sequence stays null and the result is 1.
            if (reader.Read())
            {
                sequence = reader["Sequence"].ToString();
            }

            reader.Close();

            int newSeq = -1;

            if (sequence != null)
            {
                // Example: a stored Sequence of 41 gives 42.
                newSeq = int.Parse(sequence) + 1;
            }
            else
            {
                newSeq = 1;
            }

            return newSeq;
        }

        /// <summary>
        /// Loads every plan row for the calendar year and builds a VirtualHoliday from the year's
        /// Holiday. Plans whose SubKey is B, H, D or C are fed to the VirtualHoliday in
        /// PlanComparer order.
        /// </summary>
        public VirtualHoliday GetVirtualHoliday(int year, IDictionary<String, Holiday> holidays)
        {
            DateTime startDate = new DateTime(year, 1, 1);
            DateTime endDate = new DateTime(year, 12, 31);

            // The two-argument overload groups rows by SubKey without date clipping. It fills
            // subCollection and lastUpdateDateTime through GetCacheDto but leaves gotDateList and
            // linkListCollection unchanged.
            IDictionary<String, IList<ShopPlan>> subShopPlansList = GetShopPlansList(startDate, endDate);
            if (subShopPlansList == null)
            {
                return null;
            }

            List<ShopPlan> subShopPlansBH = new List<ShopPlan>();
            // Lists are appended in the order B, H, D, C, and the Sort further down then decides
            // the final order.
            if (subShopPlansList.ContainsKey("B"))
            {
                subShopPlansBH.AddRange(subShopPlansList["B"]);
            }
            if (subShopPlansList.ContainsKey("H"))
            {
                subShopPlansBH.AddRange(subShopPlansList["H"]);
            }
            if (subShopPlansList.ContainsKey("D"))
            {
                subShopPlansBH.AddRange(subShopPlansList["D"]);
            }
            if (subShopPlansList.ContainsKey("C"))
            {
                subShopPlansBH.AddRange(subShopPlansList["C"]);
            }

            List<ShopPlan> subShopPlansBF = new List<ShopPlan>();
            if (subShopPlansList.ContainsKey("R"))
            {
                subShopPlansBF.AddRange(subShopPlansList["R"]);
            }
            if (subShopPlansList.ContainsKey("N"))
            {
                subShopPlansBF.AddRange(subShopPlansList["N"]);
            }

            Holiday holiday = null;
            // When the year has no entry, TryGetValue leaves holiday null and VirtualHoliday is
            // built with null.
            holidays.TryGetValue(Holiday.CreateKey(year.ToString()), out holiday);

            VirtualHoliday virtualHoliday = new VirtualHoliday(holiday);
            virtualHoliday.TargetYear = year.ToString();

            // PlanComparer fixes the order in which AddBusinessPlans receives the plans. List.Sort
            // is not stable, so plans the comparer ranks as equal may end up in any order.
            subShopPlansBH.Sort(new ShopPlan.PlanComparer());

            foreach (ShopPlan subBH in subShopPlansBH)
            {
                virtualHoliday.AddBusinessPlans(subBH);
            }

            return virtualHoliday;
        }

        /// <summary>
        /// 指定された期間の予定情報を取得し、予定単位ごとのリストを作成する
        /// </summary>
        /// <param name="startDate">検索条件開始日</param>
        /// <param name="endDate">検索条件終了日</param>
        /// <returns>予定単位(kind)（サブ情報リスト）のリスト(Dictionary{String,List{IDto}})</returns>
        private IDictionary<String, IList<ShopPlan>> GetShopPlansList(System.DateTime startDate, System.DateTime endDate)
        {
            //変数初期化
            IDictionary<String, IList<ShopPlan>> wkDic = new Dictionary<String, IList<ShopPlan>>();

            // Binds the same ?StartDate and ?EndDate parameters and uses the same base query as
            // the three-argument overload.
            base.InitializeParameter();
            base.AddParameter("?StartDate", startDate);
            base.AddParameter("?EndDate", endDate);
           
            //検索
            IDataReader reader = GetReader(this.sqlId);
            //検索結果チェック
            if (reader == null)
            {
                // A null reader gives a null result, which GetVirtualHoliday passes on as null.
                return null;
            }

            //検索結果のループ
            while (reader.Read())
            {
                ShopPlan wkShopPlan = (ShopPlan)GetCacheDto(reader);
                // Rows are grouped by SubKey. Each row lands in exactly one list, whatever its
                // target date range.
                String wkShopPlanKind = wkShopPlan.SubKey;
                if (!wkDic.ContainsKey(wkShopPlanKind))
                {
                    wkDic.Add(wkShopPlanKind, new List<ShopPlan>());
                }

                wkDic[wkShopPlanKind].Add(wkShopPlan);
            }

            reader.Close();

            return wkDic;

        }
    }
}
