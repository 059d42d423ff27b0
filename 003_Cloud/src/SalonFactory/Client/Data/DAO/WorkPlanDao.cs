/*
 * Serves work plans and their assigned employees from the database through one shared instance,
 * and keeps them in memory keyed by plan and by a date-employee-kind link key. Reads go through
 * GetWorkPlansList, which runs the employee query and then the plan query. It maps each row with
 * GetCacheDto and GetWorkPlanEmployee, expands each plan day by day over the requested range, and
 * records which dates are loaded so later range lookups can be answered from the caches. Insert,
 * Update and Delete queue statements with TransactionAdd and run them with TransactionExecute.
 * Public readers call Initialize to create the caches when they are still null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{

    /// <summary>
    /// WorkPlanのDaoクラスです。
    /// </summary>
    public sealed class WorkPlanDao : AbstractCacheDaoBase
    {
        #region Private Fields
        /// <summary>
        /// The one shared instance handed out by Create. The private constructor stops any other
        /// instance being made, so every caller works on the same caches.
        /// </summary>
        private static WorkPlanDao instance = new WorkPlanDao();
        /// <summary>
        /// Dates already loaded by the four-argument GetWorkPlansList. Before querying again,
        /// CreateBusinessDatePlanRange and CreateWorkPlanCache ask DateUtil.ExistAllDate whether
        /// this list covers the requested range.
        /// </summary>
        IList<DateTime> gotDateList;
        /// <summary>
        /// Maps a link key, built by WorkPlan.CreateLinkKey from a date, an employee code and a
        /// plan kind, to the Key values of plans that fall on that date. Only the four-argument
        /// GetWorkPlansList fills it.
        /// </summary>
        private IDictionary<string, IList<string>> linkListCollection;
        /// <summary>
        /// 日付の鍵/WorkPlanの辞書
        /// </summary>
        private IDictionary<string, WorkPlan> subCollection;
        /// <summary>
        /// WorkPlanの鍵/WorkPlanEmployeeの辞書
        /// </summary>
        private IDictionary<string, IList<WorkPlanEmployee>> subEmployeeCollection;
        /// <summary>
        /// 前回のキャッシュ作成時の更新時刻
        /// </summary>
        private DateTime lastUpdateDateTime = DateTime.MinValue;
        #endregion

        #region Constructor
        /// <summary>
        /// プライベートなデフォルトコンストラクタです。
        /// </summary>
        private WorkPlanDao()
            : base("WPLS053111")
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 生成処理を実行します。
        /// </summary>
        /// <returns>WorkPlanDaoインスタンス</returns>
        public static WorkPlanDao Create()
        {
            // Returns the same instance on every call, so the loaded dates, the caches and
            // lastUpdateDateTime are shared by all callers.
            return instance;
        }
        #endregion

        /// <summary>
        /// 前回のキャッシュ作成時の更新時刻を返します。
        /// </summary>
        public DateTime LastUpdateDateTime
        {
            // The latest UpdateDateTime seen in any plan or employee row read so far. It is only
            // raised, never lowered, and Initialize leaves it as it is.
            get
            {
                return lastUpdateDateTime;
            }
        }

        /// <summary>
        /// Daoを初期化します。
        /// </summary>
        public override void Initialize()
        {
            // Replaces all four caches with empty ones, so gotDateList no longer holds any loaded
            // date and every link and cached plan is dropped.
            gotDateList = new List<DateTime>();
            linkListCollection = new Dictionary<string, IList<string>>();
            subCollection = new Dictionary<string, WorkPlan>();
            subEmployeeCollection = new Dictionary<string, IList<WorkPlanEmployee>>();
        }
        /// <summary>
        /// キャッシュ用の抽象メソッドで、派生クラスでDiBaseクラス生成の関数を実装してください。
        /// データリーダから、関連オブジェクトを生成する辞書を登録し、DTOの配列に格納して返します。
        /// </summary>
        /// <param name="reader">データリーダ</param>
        /// <returns>DTOの配列</returns>
        protected override IDto GetCacheDto(System.Data.IDataReader reader)
        {
            // Maps one row of the plan query onto a new WorkPlan. Numeric columns are read as
            // strings and converted with Convert.ToInt32, and kind columns are set through the
            // Kind property of objects the WorkPlan already holds.
            WorkPlan workPlan = new WorkPlan();
            // リーダーのデータを各DTOにセットします。
            workPlan.Sequence = Convert.ToInt32(GetString(reader, "Sequence"));
            workPlan.PlanTermKind.Kind = GetString(reader, "PlanTermKind");
            workPlan.DayOfWeekFlag = new DayOfWeekFlag(GetString(reader, "DayWeekFlag"));
            workPlan.WeekInterval = Convert.ToInt32(GetString(reader, "WeekInterval"));
            workPlan.WeekNumber = Convert.ToInt32(GetString(reader, "WeekNumber"));
            workPlan.TermStartMonth = Convert.ToInt32(GetString(reader, "TermStartMonth"));
            workPlan.TermStartDay = Convert.ToInt32(GetString(reader, "TermStartDay"));
            workPlan.TermEndMonth = Convert.ToInt32(GetString(reader, "TermEndMonth"));
            workPlan.TermEndDay = Convert.ToInt32(GetString(reader, "TermEndDay"));
            workPlan.HolidayPriorityKind.Kind = GetString(reader, "HolidayPriorityKind");
            workPlan.AllDayKind.Kind = GetString(reader, "AllDayKind");
            workPlan.TargetStartDate = GetDateTime(reader, "TargetStartDate");
            workPlan.TargetEndDate = GetDateTime(reader, "TargetEndDate");
            workPlan.StartTime = GetTime(reader, "StartTime");
            workPlan.EndTime = GetTime(reader, "EndTime");
            workPlan.PlanName = GetString(reader, "PlanName");
            workPlan.Remark = GetString(reader, "Remark");
            workPlan.WorkPlanKind.Kind = GetString(reader, "WorkPlanKind");
            workPlan.WorkPlanReasonKind.Kind = GetString(reader, "WorkPlanReasonKind");
            workPlan.WorkPlanMgrNumber = GetString(reader, "WorkPlanMgrNumber");
            workPlan.RowID = GetString(reader, "RowID");
            workPlan.InsertDateTime = GetDateTime(reader, "InsertDateTime");
            DateTime updateDateTime = GetDateTime(reader, "UpdateDateTime");
            // Keeps the newest row update time. For example, rows updated at 10:00 and then at
            // 09:00 leave it at 10:00.
            if (updateDateTime > lastUpdateDateTime) {
                lastUpdateDateTime = updateDateTime;
            }

            // Only the first WorkPlan read for a given Key is cached. A later read of the same
            // plan returns its own new object, while subCollection keeps the earlier one.
            string key = workPlan.Key;
            if (!subCollection.ContainsKey(key))
            {
                subCollection.Add(key, workPlan);
            }

            return workPlan;
        }

        /// <summary>
        /// Maps one row of the employee query onto a WorkPlanEmployee, raises lastUpdateDateTime
        /// the same way GetCacheDto does, and appends the employee to subEmployeeCollection under
        /// its SubKey.
        /// </summary>
        private IDto GetWorkPlanEmployee(System.Data.IDataReader reader)
        {
            WorkPlanEmployee workPlanEmployee = new WorkPlanEmployee();

            // リーダーのデータを各DTOにセットします。
            workPlanEmployee.Sequence = Convert.ToInt32(GetString(reader, "Sequence"));
            workPlanEmployee.EmployeeCode = GetString(reader, "EmployeeCode");
            workPlanEmployee.Name.Surname = GetString(reader, "NameS");
            workPlanEmployee.Name.Firstname = GetString(reader, "NameF");
            workPlanEmployee.RowID = GetString(reader, "RowID");
            DateTime updateDateTime = GetDateTime(reader, "UpdateDateTime");
            if (updateDateTime > lastUpdateDateTime)
            {
                lastUpdateDateTime = updateDateTime;
            }

            // Unlike subCollection, this list is appended to on every read, with no check for an
            // entry already present.
            string subKey = workPlanEmployee.SubKey;
            if (!subEmployeeCollection.ContainsKey(subKey))
            {
                subEmployeeCollection.Add(subKey, new List<WorkPlanEmployee>());
            }
            subEmployeeCollection[subKey].Add(workPlanEmployee);

            return workPlanEmployee;
        }
        /// <summary>
        /// Looks a plan up by Key in subCollection alone. The indexer throws KeyNotFoundException
        /// for a key no load has cached, and this method does not call Initialize.
        /// </summary>
        public WorkPlan GetWorkPlan(string key)
        {
            return subCollection[key];
        }

        /// <summary>
        /// サブ項目に関するリストを返します。
        /// </summary>
        /// <param name="businessDate">営業日</param>
        /// <param name="employeeCode">社員コード</param>
        /// <param name="workPlanKind">計画種別</param>
        /// <returns>WorkPlanの配列</returns>
        public IList<WorkPlan> GetSubList(DateTime businessDate, string employeeCode, WorkPlanKind workPlanKind)
        {
            // Creates the caches on first use, because CreateBusinessDatePlanRange reads
            // gotDateList and linkListCollection without checking them for null.
            if (subCollection == null)
            {
                Initialize();
            }
            // Drops the time of day, so the same link key is built whatever time businessDate
            // carries.
            DateTime workDate = businessDate.Date;

            IDictionary<string, IList<WorkPlan>> wkTable = CreateBusinessDatePlanRange(workDate, workDate, employeeCode, workPlanKind);
            // Null means the plan query gave no reader. An empty list below means the data loaded
            // but nothing is planned for this employee, date and kind.
            if (wkTable == null)
            {
                return null;
            }
            string key = WorkPlan.CreateLinkKey(workDate, employeeCode, workPlanKind);
            // A key missing from the table gives an empty list rather than null. On the cache path
            // this happens whenever no plan was linked for that day.
            if (wkTable.ContainsKey(key))
            {
                return wkTable[key];
            }
            return new List<WorkPlan>();
        }
        public IDictionary<string, IList<WorkPlan>> GetSubListRange(DateTime startDate, DateTime endDate, string employeeCode, WorkPlanKind workPlanKind)
        {
            if (subCollection == null)
            {
                Initialize();
            }
            // Returns the whole table, keyed by link key per day, rather than a single list. The
            // range is widened by one day inside CreateBusinessDatePlanRange.
            return CreateBusinessDatePlanRange(startDate.Date, endDate.Date, employeeCode, workPlanKind);
        }
        private IDictionary<string, IList<WorkPlan>> CreateBusinessDatePlanRange(DateTime startDate, DateTime endDate, string employeeCode, WorkPlanKind workPlanKind)
        {
            // The end is pushed one day later, so both the coverage check and the lookup include
            // the day after endDate. For startDate = endDate = D, the loop below visits D and D+1.
            DateTime targetEndDate = endDate.AddDays(1);
            bool bAllDateExist = DateUtil.ExistAllDate(gotDateList, startDate, targetEndDate);
            IDictionary<string, IList<WorkPlan>> wkTable = new Dictionary<string, IList<WorkPlan>>();
            // If any date is not yet loaded, the whole range is queried again and the table is
            // built from the rows. Otherwise it is assembled from linkListCollection and
            // subCollection with no database call.
            if (bAllDateExist == false)
            {
                // 指定日の一覧が不足している場合、更新する
                wkTable = GetWorkPlansList(startDate, targetEndDate, employeeCode, workPlanKind);
            } else
            {
                // This path returns only plans already linked to each day. An employee with
                // nothing that day gets no entry at all, whereas the query path adds an empty list
                // for each matched employee.
                for (DateTime wkDate = startDate; wkDate <= targetEndDate; wkDate = wkDate.AddDays(1.0))
                {
                    string key = WorkPlan.CreateLinkKey(wkDate, employeeCode, workPlanKind);
                    if (linkListCollection.ContainsKey(key))
                    {
                        foreach (string subKey in linkListCollection[key])
                        {
                            // Plan keys are resolved through subCollection, so the objects
                            // returned are the first ones cached for each Key.
                            if (subCollection.ContainsKey(subKey))
                            {
                                if (!wkTable.ContainsKey(key))
                                {
                                    wkTable.Add(key, new List<WorkPlan>());
                                }
                                wkTable[key].Add(subCollection[subKey]);
                            }
                        }
                    }
                }
            }
            return wkTable;
        }
        /// <summary>
        /// Loads the range for every employee and kind with no filter and discards the built table.
        /// It is called only for its effect on the caches and on gotDateList.
        /// </summary>
        public void CreateWorkPlanCache(DateTime startDate, DateTime endDate)
        {
            if (subCollection == null)
            {
                Initialize();
            }
            // Uses the same one-day widening and coverage check as CreateBusinessDatePlanRange, so
            // a range that is already loaded triggers no query.
            DateTime targetEndDate = endDate.AddDays(1);
            bool bAllDateExist = DateUtil.ExistAllDate(gotDateList, startDate, targetEndDate);
            if (bAllDateExist == false)
            {
                // 指定日の一覧が不足している場合、更新する
                GetWorkPlansList(startDate, targetEndDate, null, null);
            }
        }

        /// <summary>
        /// Builds a table keyed by link key from the employee rows and plan rows of the range, and
        /// fills linkListCollection and gotDateList along the way. employeeCode and workPlanKind
        /// only filter the returned table; the link cache is filled for every employee and kind.
        /// </summary>
        private IDictionary<string, IList<WorkPlan>> GetWorkPlansList(DateTime startDate, DateTime endDate, string employeeCode, WorkPlanKind workPlanKind)
        {
            // 社員辞書を作成
            IDictionary<string, IList<WorkPlanEmployee>> workPlanEmployees = GetWorkPlanEmployeesList(startDate, endDate);

            IDictionary<string, IList<WorkPlan>> wkTable = new Dictionary<string, IList<WorkPlan>>();

            InitializeParameter();
            AddParameter("?StartDate", startDate);
            AddParameter("?EndDate", endDate);
            System.Data.IDataReader reader = GetReader(sqlId);
            // When the plan query gives no reader, null is returned before any date is marked as
            // loaded.
            if (reader == null)
            {
                return null;
            }
            while (reader.Read())
            {
                WorkPlan workPlan = (WorkPlan)GetCacheDto(reader);
                string key = workPlan.Key;
                // Clamps the plan's own period to the requested range and treats NULL_DATE as
                // having no end. For a plan that starts before the range, has NULL_DATE as its
                // end, and a range of D to D+2, the days visited are D, D+1 and D+2.
                DateTime wkStartDate = (workPlan.TargetStartDate < startDate) ? startDate : workPlan.TargetStartDate;
                DateTime wkEndDate = (workPlan.TargetEndDate == SalonFactoryCommon.NULL_DATE ||
                    workPlan.TargetEndDate > endDate) ? endDate : workPlan.TargetEndDate;
                for (DateTime wkDate = wkStartDate; wkDate <= wkEndDate; wkDate = wkDate.AddDays(1.0))
                {
                    // 週の決められた曜日の時刻指定自由に対応するために毎日の計画編集が必要
                    bool isNewDate = !gotDateList.Contains(wkDate);
                    {
                        // IncludeTargetDay decides whether the plan applies on this day. Days it
                        // rejects still create empty link lists and table entries below.
                        bool isTarget = workPlan.IncludeTargetDay(wkDate);
                        if (workPlanEmployees.ContainsKey(key)) {
                            // The plan gets the list object held in workPlanEmployees itself. A
                            // plan with no employee rows is neither linked nor returned.
                            workPlan.WorkPlanEmployeeList = workPlanEmployees[key];

                            // 関連ビジネス計画との辞書作成
                            foreach (WorkPlanEmployee wkEmployee in workPlan.WorkPlanEmployeeList)
                            {
                                string linkKey =  WorkPlan.CreateLinkKey(wkDate, wkEmployee.EmployeeCode, workPlan.WorkPlanKind);
                                // An empty link list is created even on days the plan does not
                                // apply, so the key exists for every employee and day the plan
                                // spans.
                                if (!linkListCollection.ContainsKey(linkKey))
                                {
                                    linkListCollection.Add(linkKey, new List<string>());
                                }

                                // 計画日に該当する場合は、従業員リンクに登録する
                                if (isTarget && isNewDate) {
                                    linkListCollection[linkKey].Add(key);
                                }

                                // 指定従業員の計画日の抽出
                                if (employeeCode == null || wkEmployee.EmployeeCode == employeeCode) {
                                    if (!wkTable.ContainsKey(linkKey)) {
                                        wkTable.Add(linkKey, new List<WorkPlan>());
                                    }

                                    // 計画日
                                    if (isTarget) {
                                        // 対象の計画種別か
                                        if (workPlanKind == null || workPlan.WorkPlanKind.Equals(workPlanKind)) {
                                            // キャッシュする社員別計画配列に追加する
                                            wkTable[linkKey].Add(workPlan);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            reader.Close();

            // 検索済みの日付に落とし込む
            for (DateTime wkDate = startDate; wkDate <= endDate; wkDate = wkDate.AddDays(1.0))
            {
                // Every date from startDate to endDate, including the extra widened day, is
                // recorded as loaded once the rows are read, whether or not any plan fell on it.
                if (!gotDateList.Contains(wkDate))
                {
                    gotDateList.Add(wkDate);
                }
            }
            return wkTable;
        }

        /// <summary>
        /// 指定期間のビジネス計画社員リストを返します。
        /// 但し、一般-勤務計画以外は重複リストとなります。
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>WorkPlan-社員リストの辞書</returns>
        private IDictionary<string, IList<WorkPlanEmployee>> GetWorkPlanEmployeesList(DateTime startDate, DateTime endDate)
        {
            // Groups employee rows by SubKey, which both GetWorkPlansList overloads match against
            // each plan's Key. GetWorkPlanEmployee also appends each employee to
            // subEmployeeCollection.
            IDictionary<string, IList<WorkPlanEmployee>> wkTable = new Dictionary<string, IList<WorkPlanEmployee>>();

            InitializeParameter();
            AddParameter("?StartDate", startDate);
            AddParameter("?EndDate", endDate);
            // Runs its own query id with the same StartDate and EndDate values as the plan query,
            // and returns null when no reader is produced.
            System.Data.IDataReader reader = GetReader("WPLS053112");
            if (reader == null)
            {
                return null;
            }
            while (reader.Read())
            {
                WorkPlanEmployee workPlanEmployee = GetWorkPlanEmployee(reader) as WorkPlanEmployee;
                string key = workPlanEmployee.SubKey;
                if (!wkTable.ContainsKey(key))
                {
                    wkTable.Add(key, new List<WorkPlanEmployee>());
                }
                wkTable[key].Add(workPlanEmployee);
            }
            reader.Close();
            return wkTable;
        }

        /// <summary>サブ項目を登録順に返します。
        /// （キー順ではない）
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, WorkPlan> GetSubListCollection()
        {
            if (subCollection == null)
            {
                Initialize();
            }
            // Returns the live cache dictionary itself, not a copy, so any change the caller makes
            // also changes what GetWorkPlan and the range lookups see.
            return subCollection;
        }

        /// <summary>指定したビジネス予定トランザクションビジネス計画Worker店員トランザクションを挿入します。
        /// </summary>
        /// <param name="workPlan">ビジネス予定トランザクション</param>
        /// <returns></returns>
        public int Insert(WorkPlan workPlan)
        {
            InitializeParameter();

            // Each insert takes a fresh RowID, writes it back onto the plan, and reuses it below
            // as WorkPlanMgrNumber, so a new plan's management number equals its row id.
            workPlan.RowID = GetNewRowID();
            AddParameter("?NewRowID", workPlan.RowID);
            AddParameter("?Sequence", workPlan.Sequence.ToString());
            AddParameter("?WorkPlanKind", workPlan.WorkPlanKind.Kind);
            AddParameter("?PlanTermKind", workPlan.PlanTermKind.Kind);
            AddParameter("?DayWeekFlag", workPlan.DayOfWeekFlag.ToString());
            AddParameter("?WeekInterval", workPlan.WeekInterval.ToString());
            AddParameter("?WeekNumber", workPlan.WeekNumber.ToString());
            AddParameter("?TermStartMonth", workPlan.TermStartMonth.ToString());
            AddParameter("?TermStartDay", workPlan.TermStartDay.ToString());
            AddParameter("?TermEndMonth", workPlan.TermEndMonth.ToString());
            AddParameter("?TermEndDay", workPlan.TermEndDay.ToString());
            AddParameter("?HolidayPriorityKind", workPlan.HolidayPriorityKind.Kind);
            AddParameter("?AllDayKind", workPlan.AllDayKind.Kind);
            AddParameter("?TargetStartDate", workPlan.TargetStartDate.ToString("yyyy/MM/dd"));
            AddParameter("?TargetEndDate", workPlan.TargetEndDate.ToString("yyyy/MM/dd"));
            AddParameter("?StartTime", workPlan.StartTime.ToString());
            AddParameter("?EndTime", workPlan.EndTime.ToString());
            AddParameter("?WorkPlanReasonKind", workPlan.WorkPlanReasonKind.Kind);
            AddParameter("?PlanName", workPlan.PlanName);
            AddParameter("?Remark", workPlan.Remark);
            workPlan.WorkPlanMgrNumber = workPlan.RowID;
            AddParameter("?WorkPlanMgrNumber", workPlan.WorkPlanMgrNumber);
            // Statements are only queued here. The plan insert and every employee insert reach the
            // database when TransactionExecute runs them, and its result is returned.
            TransactionAdd("WPLI053111", 1);

            foreach (WorkPlanEmployee workPlanEmployee in workPlan.WorkPlanEmployeeList)
            {
                InitializeParameter();
                // Each employee row gets its own RowID and takes the plan's Sequence. These values
                // are written onto the passed objects before execution and stay there whatever
                // TransactionExecute does.
                workPlanEmployee.RowID = GetNewRowID();
                AddParameter("?NewRowID", workPlanEmployee.RowID);
                workPlanEmployee.Sequence = workPlan.Sequence;
                AddParameter("?Sequence", workPlanEmployee.Sequence.ToString());
                AddParameter("?EmployeeCode", workPlanEmployee.EmployeeCode);
                TransactionAdd("WPEI053111", 1);
            }
            return TransactionExecute();
        }

        /// <summary>指定したビジネス予定トランザクション、ビジネス予定Worker店員トランザクションを更新します。
        /// </summary>
        /// <param name="workPlan">ビジネス予定トランザクション、ビジネス予定Worker店員トランザクション</param>
        /// <returns></returns>
        public int Update(WorkPlan workPlan, IList<WorkPlanEmployee> pastWorkPlanEmployeeList)
        {
            // ビジネス予定(MERGE)
            InitializeParameter();
            AddParameter("?Sequence", workPlan.Sequence.ToString());
            AddParameter("?WorkPlanMgrNumber", workPlan.WorkPlanMgrNumber);
            // The current RowID is bound first so the statement can find the existing row, and
            // only then is a new RowID assigned and bound. Swapping these steps would bind the new
            // id to both parameters.
            AddParameter("?RowID", workPlan.RowID);
            workPlan.RowID = GetNewRowID();
            AddParameter("?NewRowID", workPlan.RowID);
            AddParameter("?WorkPlanKind", workPlan.WorkPlanKind.Kind);
            AddParameter("?PlanTermKind", workPlan.PlanTermKind.Kind);
            AddParameter("?DayWeekFlag", workPlan.DayOfWeekFlag.ToString());
            AddParameter("?WeekInterval", workPlan.WeekInterval.ToString());
            AddParameter("?WeekNumber", workPlan.WeekNumber.ToString());
            AddParameter("?TermStartMonth", workPlan.TermStartMonth.ToString());
            AddParameter("?TermStartDay", workPlan.TermStartDay.ToString());
            AddParameter("?TermEndMonth", workPlan.TermEndMonth.ToString());
            AddParameter("?TermEndDay", workPlan.TermEndDay.ToString());
            AddParameter("?HolidayPriorityKind", workPlan.HolidayPriorityKind.Kind);
            AddParameter("?AllDayKind", workPlan.AllDayKind.Kind);
            AddParameter("?TargetStartDate", workPlan.TargetStartDate.ToString("yyyy/MM/dd"));
            AddParameter("?TargetEndDate", workPlan.TargetEndDate.ToString("yyyy/MM/dd"));
            AddParameter("?StartTime", workPlan.StartTime.ToString());
            AddParameter("?EndTime", workPlan.EndTime.ToString());
            AddParameter("?WorkPlanReasonKind", workPlan.WorkPlanReasonKind.Kind);
            AddParameter("?PlanName", workPlan.PlanName);
            AddParameter("?Remark", workPlan.Remark);
            TransactionAdd("WPLU053111", 1);

            // ビジネス予定Worker店員(DELETE)
            foreach (WorkPlanEmployee workPlanEmployee in pastWorkPlanEmployeeList)
            {
                // Every employee row the plan had before is removed by its old RowID, Sequence and
                // code, and the current list is then inserted with fresh row ids. An unchanged
                // employee is therefore still deleted and added again.
                InitializeParameter();
                AddParameter("?RowID", workPlanEmployee.RowID);
                AddParameter("?Sequence", workPlanEmployee.Sequence.ToString());
                AddParameter("?EmployeeCode", workPlanEmployee.EmployeeCode);
                TransactionAdd("WPED053111", 1);
            }
            // ビジネス予定Worker店員(INSERT)
            foreach (WorkPlanEmployee workPlanEmployee in workPlan.WorkPlanEmployeeList)
            {
                InitializeParameter();
                workPlanEmployee.RowID = GetNewRowID();
                AddParameter("?NewRowID", workPlanEmployee.RowID);
                workPlanEmployee.Sequence = workPlan.Sequence;
                AddParameter("?Sequence", workPlanEmployee.Sequence.ToString());
                AddParameter("?EmployeeCode", workPlanEmployee.EmployeeCode);
                TransactionAdd("WPEI053111", 1);
            }
            // Returns the result of running the plan update, every delete and every insert, in the
            // order they were queued.
            return TransactionExecute();
        }

        /// <summary>指定したビジネス予定トランザクション、ビジネス予定Worker店員トランザクションを削除します。
        /// </summary>
        /// <param name="workPlan">ビジネス予定トランザクション、ビジネス予定Worker店員トランザクション</param>
        /// <returns></returns>
        public int Delete(WorkPlan workPlan)
        {
            // ビジネス予定(DELETE)
            InitializeParameter();
            // Deleting needs the plan's Sequence, WorkPlanMgrNumber and RowID as last loaded or
            // written. After an Update, the object holds the new RowID that Update assigned.
            AddParameter("?Sequence", workPlan.Sequence.ToString());
            AddParameter("?WorkPlanMgrNumber", workPlan.WorkPlanMgrNumber);
            AddParameter("?RowID", workPlan.RowID);
            TransactionAdd("WPLD053111", 1);

            // ビジネス予定Worker店員(DELETE)
            foreach (WorkPlanEmployee workPlanEmployee in workPlan.WorkPlanEmployeeList)
            {
                // Employee rows are deleted from the plan's current WorkPlanEmployeeList, so only
                // employees attached to this object are removed.
                InitializeParameter();
                AddParameter("?RowID", workPlanEmployee.RowID);
                AddParameter("?Sequence", workPlanEmployee.Sequence.ToString());
                AddParameter("?EmployeeCode", workPlanEmployee.EmployeeCode);
                TransactionAdd("WPED053111", 1);
            }
            return TransactionExecute();
        }

        /// <summary>
        /// ビジネス予定の最新Sequenceを返します。
        /// </summary>
        /// <returns></returns>
        public int GetNewSequence()
        {
            InitializeParameter();
            // Reads only the first row of the sequence query and adds one to it. A value of 41
            // gives 42, and no row at all gives 1.
            System.Data.IDataReader reader = GetReader("WPLS053121", 0, 1);
            string sequence = null;
            if (reader.Read())
            {
                // The column is read through ToString and parsed with int.Parse, so it must hold
                // an integer.
                sequence = reader["Sequence"].ToString();
            }
            reader.Close();

            int newSequence = -1;
            if (sequence != null)
            {
                newSequence = int.Parse(sequence) + 1;
            }
            else
            {
                newSequence = 1;
            }
            return newSequence;
        }



        /// <summary>
        /// 指定した年の公休計画を返します。
        /// </summary>
        /// <returns>公休計画</returns>
        public IDictionary<string, VirtualWorkOffDay> GetVirtualWorkOffDays(int year, IDictionary<int, IDictionary<string, WorkOffDay>> workOffDaysList, VirtualHoliday virtualHoliday)
        {
            if (subCollection == null)
            {
                Initialize();
            }
            // The range runs from the first to the last day of the given year inclusive. It is
            // passed without the extra day that the other range methods add.
            DateTime startTargetYearDate = new DateTime(year, 1, 1);
            DateTime endTargetYearDate = new DateTime(year, 12, 31);

            // Uses the two-argument overload, which groups plans by SubKey and neither reads nor
            // records gotDateList or linkListCollection. It still fills subCollection and
            // subEmployeeCollection through the row mappers.
            IDictionary<string, IList<WorkPlan>> plansList = GetWorkPlansList(startTargetYearDate, endTargetYearDate);
            if (plansList == null) {
                return null;

            }

            List<WorkPlan> tmpwork = new List<WorkPlan>();
            // Groups are gathered in the order W, V, R, N, but the sort below decides the final
            // order.
            if (plansList.ContainsKey("W"))
            {
                tmpwork.AddRange(plansList["W"]);
            }
            if (plansList.ContainsKey("V"))
            {
                tmpwork.AddRange(plansList["V"]);
            }

            if (plansList.ContainsKey("R"))
            {
                tmpwork.AddRange(plansList["R"]);
            }
            if (plansList.ContainsKey("N"))
            {
                tmpwork.AddRange(plansList["N"]);
            }

            //出力リストを含む辞書を各店員の分を算出
            IDictionary<string, VirtualWorkOffDay> wkTable = new Dictionary<string, VirtualWorkOffDay>();

            WorkOffDay wkWorkOffDay = null;


            // PlanComparer sets the order in which each employee's plans reach AddWorkPlans.
            tmpwork.Sort(new WorkPlan.PlanComparer());
            foreach (WorkPlan plan in tmpwork) {
                foreach (WorkPlanEmployee workPlanEmployee in plan.WorkPlanEmployeeList)
                {
                    string employeeCode = workPlanEmployee.EmployeeCode;

                    // Each employee gets one VirtualWorkOffDay on first appearance, tagged with
                    // the year as a string. Every later plan for that employee is added to it
                    // together with virtualHoliday.
                    if (!wkTable.ContainsKey(employeeCode))
                    {
                        VirtualWorkOffDay wkVirtualWorkOffDay = new VirtualWorkOffDay(wkWorkOffDay);

                        wkVirtualWorkOffDay.TargetYear = year.ToString();
                        wkVirtualWorkOffDay.EmployeeCode = employeeCode;
                        wkTable.Add(employeeCode, wkVirtualWorkOffDay);
                    }

                        wkTable[employeeCode].AddWorkPlans(plan, virtualHoliday);
                }
            }

            return wkTable;
        }

        private IDictionary<string, IList<WorkPlan>> GetWorkPlansList(DateTime startDate, DateTime endDate)
        {
            // 社員辞書を作成
            IDictionary<string, IList<WorkPlanEmployee>> workPlanEmployees = GetWorkPlanEmployeesList(startDate, endDate);
            IDictionary<string, IList<WorkPlan>> wkTable = new Dictionary<string, IList<WorkPlan>>();

            InitializeParameter();
            AddParameter("?StartDate", startDate);
            AddParameter("?EndDate", endDate);
            System.Data.IDataReader reader = GetReader(sqlId);
            if (reader == null)
            {
                return null;
            }

            // Plans are grouped by SubKey as read, with no expansion by day, no IncludeTargetDay
            // check and no marking of loaded dates.
            IDictionary<string, IList<WorkPlan>> tmpTable = new Dictionary<string, IList<WorkPlan>>();

            while (reader.Read())
            {
                WorkPlan workPlan = (WorkPlan)GetCacheDto(reader);
                string key = workPlan.Key;

                //添付関連社員トランザクションを検索して添付する処理
                if (workPlanEmployees.ContainsKey(key))
                {
                    // A plan without matching employee rows keeps the WorkPlanEmployeeList it was
                    // created with, and is still added to its group.
                    workPlan.WorkPlanEmployeeList = workPlanEmployees[key];
                }

                //サブキーで辞書を作成して入れ込む
                string subKey = workPlan.SubKey;

                if (!tmpTable.ContainsKey(subKey))
                {
                    tmpTable.Add(subKey, new List<WorkPlan>());
                }

                tmpTable[subKey].Add(workPlan);
            }
            reader.Close();

            // Returns null only when the plan query gives no reader. Otherwise it returns the
            // grouped table, which may be empty.
            return tmpTable;
        }
    }
}
