/*
 * Caches work-plan rows per day and serves them by date range, employee and reservation kind.
 * gotDateList records which days have been loaded, and subListCollection holds the cached rows
 * grouped by SubKey; Initialize creates both, and the public readers call it lazily. A range
 * request first asks DateUtil.ExistAllDate whether all its days are loaded. If not, it queries the
 * database through GetWorkPlansList, which passes every row to GetCacheDto to fill the cache;
 * otherwise it builds the answer from the cache alone. LastUpdateDateTime tracks the newest
 * UpdateDateTime seen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 予約データアクセス
    /// </summary>
    public sealed class WorkPlan2Dao : AbstractCacheDaoBase
    {
        #region フィールド

        /// <summary>前回更新日時</summary>
        private DateTime lastUpdateDateTime = DateTime.MinValue;

        /// <summary>取得済日付リスト</summary>
        private IList<DateTime> gotDateList;

        /// <summary>予約リスト</summary>
        private IDictionary<string, IList<WorkPlan2>> subListCollection;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private WorkPlan2Dao()
            : base("WPLS053001")
        {
        }

        /// <summary>
        /// インスタンスを生成し、SQLファイル、カタログファイルの初期化を行います。
        /// </summary>
        /// <returns>インスタンス</returns>
        public static WorkPlan2Dao Create()
        {
            return new WorkPlan2Dao();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 前回更新日時プロパティ
        /// </summary>
        public DateTime LastUpdateDateTime
        {
            // Starts at DateTime.MinValue and only grows as GetCacheDto reads rows; Initialize
            // does not reset it.
            get { return lastUpdateDateTime; }
        }
        #endregion

        #region 実装メソッド

        /// <summary>
        /// 予約データアクセスクラスインスタンス初期化
        /// </summary>
        public override void Initialize()
        {
            // 取得済日付リスト初期化
            gotDateList = new List<DateTime>();
            // 予約リスト初期化
            subListCollection = new Dictionary<string, IList<WorkPlan2>>();
        }
        /// <summary>
        /// キャッシュ用データ取得クラス
        /// </summary>
        /// <param name="reader">読み込みデータリーダー</param>
        /// <returns></returns>
        protected override IDto GetCacheDto(IDataReader reader)
        {
            // Maps one row and files it into subListCollection under its SubKey, but only for
            // dates not yet in gotDateList. GetWorkPlansList adds the queried dates to gotDateList
            // after reading, so rows of newly queried days are cached while rows of days loaded
            // earlier are not added twice.
            WorkPlan2 dto = new WorkPlan2();

            // 日付
            dto.TargetDate = AbstractDaoBase.GetDateTime(reader, "TargetDate");
            // 従業員コード
            dto.EmployeeCode = AbstractDaoBase.GetString(reader, "EmployeeCode");
            // 予約区分
            dto.WRKind.Kind = AbstractDaoBase.GetString(reader, "WRKind");
            // 予約開始時間
            dto.StartTime = AbstractDaoBase.GetTime(reader, "StartTime");
            // 予約終了時間
            dto.EndTime = AbstractDaoBase.GetTime(reader, "EndTime");
            // 行INDEX
            dto.RowID = AbstractDaoBase.GetString(reader, "RowID");
            // 更新日時
            DateTime dt = AbstractDaoBase.GetDateTime(reader, "UpdateDateTime");
            // Rows of already cached dates still raise LastUpdateDateTime, because this check runs
            // before the date test.
            if (dt > lastUpdateDateTime)
            {
                lastUpdateDateTime = dt;
            }

            // プロパティキー
            string key = dto.SubKey;
            // 取得済日付の場合はキャッシュへ追加しない
            if (gotDateList.Contains(dto.TargetDate.Date))
            {
                return dto;
            }
            // キーなしの場合
            if (!subListCollection.ContainsKey(key))
            {
                // 新規作成・追加
                subListCollection.Add(key, new List<WorkPlan2>());
            }

            // リスト追加
            subListCollection[key].Add(dto);

            // 結果返却
            return dto;
        }
        /// <summary>
        /// 予約データ取得
        /// </summary>
        /// <param name="key">予約データキー</param>
        /// <returns>予約データ</returns>
        public WorkPlan2 GetWorkPlan(string key)
        {
            // The as-cast gives null when GetDto's result is not a WorkPlan2.
            return GetDto(key) as WorkPlan2;
        }

        /// <summary>
        /// 予約リスト取得
        /// </summary>
        /// <param name="businessDate">営業日の</param>
        /// <param name="employeeCode">従業員コード</param>
        /// <param name="wrKind">予約区分</param>
        /// <returns>予約リスト</returns>
        public IList<WorkPlan2> GetSubList(
            DateTime businessDate,
            string employeeCode,
            WorkReserveKind wrKind)
        {
            // 初期化
            if (subListCollection == null)
            {
                // Initialize creates both gotDateList and subListCollection, so checking one of
                // them is enough here.
                Initialize();
            }

            // The time part is dropped so the date matches the midnight values kept in gotDateList
            // and used in sub keys.
            DateTime targetDate = businessDate.Date;
            IDictionary<string, IList<WorkPlan2>> result
                = CreateBusinessDatePlanRange(targetDate, targetDate, employeeCode, wrKind);

            // キー項目生成
            string subKey = WorkPlan2.CreateSubKey(targetDate, employeeCode, wrKind);
            // キー項目がディクショナリ内に存在する場合
            if (result.ContainsKey(subKey))
            {
                // 取得リストを返却
                return result[subKey];
            }
            // Null means no plans for that day, employee and kind, so callers must handle null as
            // well as a list.
            return null;
        }

        /// <summary>
        /// 予約リスト取得
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="employeeCode">従業員コード</param>
        /// <param name="wrKind">予約区分</param>
        /// <returns>予約リスト</returns>
        public IDictionary<string, IList<WorkPlan2>> GetSubListRange(
            DateTime startDate,
            DateTime endDate,
            string employeeCode,
            WorkReserveKind wrKind)
        {
            if (subListCollection == null)
            {
                Initialize();
            }

            // Both ends are truncated to midnight before the range is checked and loaded.
            return CreateBusinessDatePlanRange(startDate.Date, endDate.Date, employeeCode, wrKind);
        }


        /// <summary>
        /// 営業日の予約情報を生成する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="employeeCode">従業員コード</param>
        /// <param name="wrKind">予約区分</param>
        /// <returns>予約情報</returns>
        private IDictionary<string, IList<WorkPlan2>> CreateBusinessDatePlanRange(
            DateTime startDate,
            DateTime endDate,
            string employeeCode,
            WorkReserveKind wrKind)
        {
            // 終了日の取得
            DateTime endDatem1 = endDate.AddDays(1);

            // The range checked and loaded runs from startDate to endDate plus one day. Example: a
            // one-day request for day D checks D and D+1, and on a miss loads both and marks both
            // in gotDateList.
            bool found = DateUtil.ExistAllDate(gotDateList, startDate, endDatem1);

            // 取得結果リスト
            IDictionary<string, IList<WorkPlan2>> result
                = new Dictionary<string, IList<WorkPlan2>>();

            // 1つでも取得されていない場合
            if (!found)
            {
                // DBから取得
                result = GetWorkPlansList(startDate, endDatem1, employeeCode, wrKind);
            }
            else
            {
                // キャッシュから取得
                for (DateTime dt = startDate; dt <= endDatem1; dt = dt.AddDays(1))
                {
                    // キーの作成
                    string subKey = WorkPlan2.CreateSubKey(dt, employeeCode, wrKind);

                    // キー項目がある場合
                    if (subListCollection.ContainsKey(subKey)
                        && subListCollection[subKey][0].EmployeeCode == employeeCode)
                    {
                        // 結果へ追加
                        result.Add(subKey, subListCollection[subKey]);
                    }
                }
            }

            // On a cache hit, a sub key is included only if its first cached entry has the
            // requested employee code, and the lists returned are the cache's own lists, not
            // copies.
            return result;
        }

        /// <summary>
        /// 予約情報をキャッシュに読み込む
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        public void CreateWorkPlanCache(DateTime startDate, DateTime endDate)
        {
            // 終了日の取得
            DateTime endDatem1 = endDate.AddDays(1);

            // Loads every employee and kind for the range, with the same one-day extension, and
            // discards the filtered result, so the rows remain only in the cache.
            bool found = DateUtil.ExistAllDate(gotDateList, startDate, endDatem1);

            if (!found)
            {
                // DBから取得
                GetWorkPlansList(startDate, endDatem1, null, null);
            }
        }

        /// <summary>
        /// 営業日の予約情報を取得する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="employeeCode">従業員コード</param>
        /// <param name="wrKind">予約区分</param>
        /// <returns>予約情報</returns>
        private IDictionary<string, IList<WorkPlan2>> GetWorkPlansList(
            DateTime startDate,
            DateTime endDate,
            string employeeCode,
            WorkReserveKind wrKind)
        {
            // The returned dictionary is separate from the cache; filtering by employee and kind
            // applies only to it, while GetCacheDto files every row of a date not loaded before
            // into the cache.
            IDictionary<string, IList<WorkPlan2>> result = new Dictionary<string, IList<WorkPlan2>>();

            // 初期化
            InitializeParameter();

            // パラメータ追加
            AddParameter("?StartDate", startDate);
            // endDate here is already the extended end passed in by the callers.
            AddParameter("?EndDate", endDate);

            // クエリ取得
            IDataReader reader = GetReader(sqlId);

            // 取得結果を返却
            while (reader.Read())
            {
                // Data Transfer Objectを取得
                WorkPlan2 dto = (WorkPlan2)GetCacheDto(reader);

                // A null employeeCode keeps every employee; otherwise only matching rows reach the
                // result.
                if (employeeCode == null || dto.EmployeeCode == employeeCode)
                {
                    string subKey = dto.SubKey;
                    // キーなしの場合
                    if (!result.ContainsKey(subKey))
                    {
                        // 新規作成・追加
                        result.Add(subKey, new List<WorkPlan2>());
                    }

                    // The key is created before the kind test, so a key can appear in the result
                    // with an empty list when all its rows fail that test.
                    if (wrKind == null || dto.WRKind.Equals(wrKind))
                    {
                        // リスト追加
                        result[subKey].Add(dto);
                    }
                }
            }

            // 終了
            reader.Close();

            // 取得済日付を設定する
            for (DateTime dt = startDate; dt <= endDate; dt = dt.AddDays(1))
            {
                // 取得済日付リストに含まれていない場合
                if (!gotDateList.Contains(dt))
                {
                    // 取得済日付リスト追加
                    gotDateList.Add(dt);
                }
            }

            // Days are marked as loaded even when they returned no rows, so an empty day is not
            // queried again.
            return result;
        }

        /// <summary>
        /// 予約リスト取得
        /// </summary>
        /// <returns>予約リスト</returns>
        public IDictionary<string, IList<WorkPlan2>> GetSubListCollection()
        {
            // 初期化
            if (subListCollection == null)
            {
                Initialize();
            }
            // Returns the live cache dictionary itself, so changes made by callers alter the
            // cache.
            return subListCollection;
        }

        #endregion
    }
}
