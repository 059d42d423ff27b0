/*
 * Loads the current shop's work-time rows into a shared cache, queues changes to them as database
 * transactions, and works out per-employee time ranges and earliest and latest times. A single
 * static instance is handed out, built on a cache base that is given the query id "WOTS000010".
 * GetCacheDto turns each reader row into a WorkTime and files that same object into two side
 * indexes: one keyed by employee, week kind and work/reserve kind, and one keyed by employee
 * alone. Initialize resets both indexes, and the lookup methods call it lazily when the indexes
 * are still null. The time methods treat any time earlier than the shop's start base time as
 * belonging to the next day by adding 24 hours.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 勤務時間のためのDataAccessObject
    /// </summary>
    public sealed class WorkTimeDao : AbstractCacheDaoBase
    {
        #region 内部フィールド

        /// <summary>
        /// インスタンス
        /// </summary>
        private static WorkTimeDao instance = new WorkTimeDao();

        #endregion              /内部フィールド

        #region プロパティ

        /// <summary>
        /// 勤務時間 サブリストテーブル
        /// <para>サブ分類のインスタンスのリストを取得するためのテーブルを取得します</para>
        /// </summary>
        private IDictionary<string, IList<WorkTime>> cacheSubListCollection;

        /// <summary>
        /// 勤務時間 サブリストテーブル
        /// <para>従業員サブ分類のインスタンスのリストを取得するためのテーブルを取得します</para>
        /// </summary>
        private IDictionary<string, IList<WorkTime>> cacheEmployeeSubListCollection;

        #endregion      /プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private WorkTimeDao() : base( "WOTS000010" ) {}

        #endregion      /コンストラクタ

        #region メソッド

        #region 全般

        /// <summary>
        /// インスタンスを作成します
        /// </summary>
        /// <returns>インスタンス</returns>
        public static WorkTimeDao Create()
        {
            // The same static instance is always returned, so every caller shares one cache and
            // one set of side indexes.
            return instance;
        }

        /// <summary>
        /// 初期化を行います
        /// </summary>
        public override void Initialize()
        {
            // Both indexes are replaced with empty dictionaries before base.Initialize runs.
            // GetCacheDto only ever appends, so reusing the old dictionaries on a later Initialize
            // would leave each row listed twice.
            cacheSubListCollection = new Dictionary<string, IList<WorkTime>>();
            cacheEmployeeSubListCollection = new Dictionary<string, IList<WorkTime>>();
            base.Initialize();
        }

        #endregion      /全般
        #region キャッシュ

        #region キャッシュ用

        /// <summary>
        /// キャッシュ用のデータセットから必要なデータを作成して返します
        /// </summary>
        /// <param name="reader">キャッシュ用テーブルのリーダ</param>
        /// <returns>必要なデータのDTO</returns>
        protected override IDto GetCacheDto( IDataReader reader )
        {
            // Code comes from the current shop rather than from the reader, so every cached entry
            // carries the shop code that was active when it was loaded.
            WorkTime dto = new WorkTime();
            dto.Code = ResourceManager.Shop.Code;
            dto.EmployeeCode = AbstractDaoBase.GetString( reader, "EmployeeCode" );
            dto.WeekKind.Kind = AbstractDaoBase.GetString( reader, "WeekKind" );
            dto.WRKind.Kind = AbstractDaoBase.GetString( reader, "WRKind" );
            dto.StartTime = AbstractDaoBase.GetTime( reader, "StartTime" );
            dto.EndTime = AbstractDaoBase.GetTime( reader, "EndTime" );
            dto.RowID = AbstractDaoBase.GetString( reader, "RowID");

            ///サブリストテーブルにサブ情報を登録していきます
            string subKey = WorkTime.CreateSubKey( dto.EmployeeCode, dto.WeekKind, dto.WRKind );///サブリストのキーを作成します
            // Rows with the same employee, week kind and work/reserve kind share one list, kept in
            // reader order. A list is created only when its first row arrives, so a cached list is
            // never empty when it is built.
            if ( ! cacheSubListCollection.ContainsKey( subKey ) )
            {///登録が無い場合
                cacheSubListCollection.Add( subKey, new List<WorkTime>() );
            }
            ///従業員サブリストテーブルに登録していきます
            string empKey = dto.EmployeeCode;///サブリストのキーを作成します
            if ( ! cacheEmployeeSubListCollection.ContainsKey( empKey ) )
            {///登録が無い場合
                cacheEmployeeSubListCollection.Add( empKey, new List<WorkTime>() );
            }

            ///各リストへ登録
            cacheSubListCollection[subKey].Add( dto );
            // The same DTO object goes into both indexes, so any change made to it through one
            // list is seen through the other.
            cacheEmployeeSubListCollection[empKey].Add( dto );

            return dto;
        }

        #endregion      /キャッシュ用

        /// <summary>
        /// 特定の主キーを基に設定情報を取得
        /// </summary>
        /// <param name="key">設定の主キー</param>
        /// <returns>設定情報</returns>
        public WorkTime GetWorkTime( string key )
        {
            // The as cast yields null instead of throwing when the cached object is not a
            // WorkTime.
            return GetDto( key ) as WorkTime;
        }

        #endregion      /キャッシュ
        #region データベース操作

        #region 更新

        /// <summary>
        /// 勤務時間の更新を行います
        /// </summary>
        /// <param name="insertList">登録リスト</param>
        /// <param name="deleteList">削除リスト</param>
        /// <returns>成否</returns>
        public bool Update( List<WorkTime> insertList, List<WorkTime> deleteList ) 
        {
            ///削除リストは削除、登録リストは登録
            foreach ( WorkTime dto in deleteList )
            {///勤務時間の削除
                // The parameters are cleared for each statement so that a queued statement carries
                // only its own row's values.
                InitializeParameter();
                AddParameter( "?EmployeeCode", dto.EmployeeCode );
                AddParameter( "?WeekKind", dto.WeekKind.Kind );
                AddParameter( "?WRKind", dto.WRKind.Kind );
                AddParameter( "?RowID", dto.RowID );
                // A delete matches on RowID together with employee, week kind and work/reserve
                // kind.
                TransactionAdd( "WOTD000010" );
            }
            // Inserts are queued after all deletes in the same transaction. The result is true
            // only when TransactionExecute reports one count per statement: for example, 2 deletes
            // plus 3 inserts must return 5. The cached indexes are not changed here and stay as
            // they were until Initialize reloads them.
            foreach ( WorkTime dto in insertList )
            {///勤務時間の登録
                InitializeParameter();
                // The new RowID is written back into the caller's DTO, so after Update each object
                // in insertList carries the id it was stored with.
                dto.RowID = GetNewRowID();
                AddParameter("?NewRowID", dto.RowID );

                AddParameter( "?EmployeeCode", dto.EmployeeCode );
                AddParameter( "?WeekKind", dto.WeekKind.Kind );
                AddParameter( "?WRKind", dto.WRKind.Kind );
                // Times are passed as the text produced by Time.ToString.
                AddParameter( "?StartTime", dto.StartTime.ToString() );
                AddParameter( "?EndTime", dto.EndTime.ToString() );

                TransactionAdd( "WOTI000010" );
            }
            
            ///結果確認
            return insertList.Count + deleteList.Count == TransactionExecute();
        }

        #endregion      /更新
        #region 取得

        /// <summary>
        /// 従業員ごとのリストを取得します
        /// </summary>
        /// <param name="employee">抽出したい従業員のDTO</param>
        /// <returns>対象のリストのインスタンスのリスト</returns>
        public IList<WorkTime> GetSubList( Employee employee )
        {
            // A lookup made before any Initialize call builds the cache on demand.
            if ( cacheEmployeeSubListCollection == null ) { Initialize(); }///本体のリストが無い場合

            string key = employee.EmployeeCode;///キーの作成

            // A missing key gives null, not an empty list. GetTimeRanges relies on this null to
            // decide when to fall back.
            if ( ! cacheEmployeeSubListCollection.ContainsKey( key ) ) { return null; }///もし対象リストが存在しない場合はnull

            // The live cached list is returned, so any edit a caller makes to it changes the
            // cache.
            return cacheEmployeeSubListCollection[key];
        }

        /// <summary>
        /// 従業員、勤務時間種別ごとのリストを取得します
        /// </summary>
        /// <param name="employee">抽出したい従業員のDTO</param>
        /// <param name="weekKind">抽出したい勤務時間種別</param>
        /// <param name="wrKind">抽出したい予備か否か</param>
        /// <returns>対象のリストのインスタンスのリスト</returns>
        public IList<WorkTime> GetSubList( Employee employee, WeekKind weekKind, WorkReserveKind wrKind )
        {
            if ( cacheSubListCollection == null ) { Initialize(); }///本体のリストが無い場合

            string key = WorkTime.CreateSubKey( employee.EmployeeCode, weekKind, wrKind );///キーの作成

            if ( ! cacheSubListCollection.ContainsKey( key ) ) { return null; }///もし対象リストが存在しない場合はnull

            return cacheSubListCollection[key];
        }

        /// <summary>
        /// サブリストの対象文字列セットを取得します
        /// </summary>
        /// <returns>勤務時間サブリストの対象文字列セット</returns>
        public IDictionary<string, IList<WorkTime>> GetSubListCollection()
        {
            if ( cacheSubListCollection == null ) { Initialize(); }///本体のリストが無い場合

            // The live dictionary is returned, so callers see and can alter the cache directly.
            return cacheSubListCollection;
        }

        #endregion      /取得
        #region 営業時間

        /// <summary>
        /// 特定の従業員の特定用途の時間帯リストを取得します。
        /// </summary>
        /// <param name="employee">従業員</param>
        /// <param name="weekKind">開業種別</param>
        /// <param name="wrKind">予約/開店か否か</param>
        /// <returns>特定従業員の特定用途の時間帯のリスト</returns>
        public IList<TimeRange> GetTimeRanges( Employee employee, WeekKind weekKind, WorkReserveKind wrKind )
        {
            // Fallback order for a reserve lookup is: the same week kind with Work, then Base with
            // the original reserve kind. Base combined with Work is never tried. A non-reserve
            // lookup tries only Base with the same work/reserve kind.
            IList<WorkTime> list = GetSubList( employee, weekKind, wrKind );///現用途の勤務時間をその従業員のその週種のその勤務用途から取得
            if ( list == null )
            {///取得できない場合
                if ( wrKind.IsReserve() )
                {///予約関連での取得不可なら予約なのに設定が無い場所なので開店用で再取得を試みます
                    list = GetSubList( employee, weekKind, WorkReserveKind.Work );
                    if ( list == null )
                    {///未設定の場合
                        list = GetSubList( employee, WeekKind.Base, wrKind );///基準での取得
                    }
                }
                else
                {///予約関連以外なら未設定の場所なので基準で再取得を試みます
                    list = GetSubList( employee, WeekKind.Base, wrKind );///基準での取得
                }
            }
            // The range list stays empty when every fallback finds nothing.
            IList<TimeRange> rangeList = new List<TimeRange>();///戻り値の時間帯

            TimeRange range;
            // If every fallback also finds nothing, list is still null here, and the empty
            // range list is returned.
            if ( list != null )
            foreach ( WorkTime wot in list )
            {
                // Ranges keep the stored times as they are, without the 24-hour shift used by
                // GetWorkFirstTime and GetWorkLastTime.
                range = new TimeRange( wot.StartTime, wot.EndTime );
                rangeList.Add( range );
            }

            return rangeList;
        }

        /// <summary>
        /// 範囲文字列を生成します
        /// </summary>
        /// <param name="employee">従業員</param>
        /// <param name="weekKind">営業週種別</param>
        /// <param name="wrKind">予約営業区分</param>
        /// <returns>範囲文字列</returns>
        public string GetFullTimeRangeText( Employee employee, WeekKind weekKind, WorkReserveKind wrKind )
        {
            // First and last are resolved separately, each with its own fallback, so they can come
            // from different lists.
            Time first = GetWorkFirstTime( employee, weekKind, wrKind );
            Time last = GetWorkLastTime( employee, weekKind, wrKind );

            return new TimeRange( first, last ).ToString();
        }

        /// <summary>
        /// 特定の従業員の特定の用途での勤務最初時間を取得します。
        /// </summary>
        /// <param name="employee">従業員</param>
        /// <param name="weekKind">開業種別</param>
        /// <param name="wrKind">予約/開店か否か</param>
        /// <returns>特定従業員の特定用途の勤務最初時間</returns>
        public Time GetWorkFirstTime( Employee employee, WeekKind weekKind, WorkReserveKind wrKind )
        {
            if ( cacheSubListCollection == null ) { Initialize(); }///本体のリストが無い場合

            // Times earlier than this base time count as the following day's hours of the same
            // business day.
            Time startBaseTime = ResourceManager.Shop.ShopStartBaseTime;
            string key = WorkTime.CreateSubKey( employee.EmployeeCode, weekKind, wrKind );
            if( ! cacheSubListCollection.ContainsKey( key ) ) {
                key = WorkTime.CreateSubKey( employee.EmployeeCode, WeekKind.Base, wrKind );
                if ( !cacheSubListCollection.ContainsKey( key ) ) {
                    // Unlike GetTimeRanges, only the Base week kind is tried and the work/reserve
                    // kind is never swapped. With no list for either key, the answer comes from
                    // the employee's own WorkTime set against the shop base time.
                    return Time.Late( employee.WorkTime, startBaseTime );///もし対象リストが存在しない場合は従業員の勤務開始時刻と比較
                }
            }
            IList<WorkTime> list = cacheSubListCollection[key];///対象リストを取得


            Time first = null;
            Time temp;
            foreach ( WorkTime time in list )
            {
                temp = time.StartTime;
                // For example, with a base of 09:00, a start of 01:30 becomes 25:30, so it sorts
                // after 22:00. The returned time can therefore have an hour of 24 or more.
                if ( temp < startBaseTime ) { temp = new Time( temp.Hour + 24, temp.Minute ); }///基準時間前なら24時間プラスする
                if ( first == null || temp < first ) { first = temp; }///firstが無いか、今のファーストよりも小さかったらファーストに今のテンプレートを突っ込む
            }

            // This stays null only if a caller emptied a list obtained through GetSubList, because
            // cached lists are created non-empty.
            return first;
        }

        /// <summary>
        /// 特定の従業員の特定の用途での勤務最後の時間を取得します。
        /// </summary>
        /// <param name="employee">従業員</param>
        /// <param name="weekKind">開業種別</param>
        /// <param name="wrKind">予約/開店か否か</param>
        /// <returns>特定従業員の特定用途の勤務最後の時間</returns>
        public Time GetWorkLastTime( Employee employee, WeekKind weekKind, WorkReserveKind wrKind ) 
        {
            if ( cacheSubListCollection == null ) { Initialize(); }///本体のリストが無い場合
            Time startBaseTime = ResourceManager.Shop.ShopStartBaseTime;
            string key = WorkTime.CreateSubKey( employee.EmployeeCode, weekKind, wrKind );
            if ( ! cacheSubListCollection.ContainsKey( key ) ) 
            {
                key = WorkTime.CreateSubKey( employee.EmployeeCode, WeekKind.Base, wrKind );
                if ( ! cacheSubListCollection.ContainsKey( key ) )
                {
                    // The bound is the end of the business day, which is the base time plus 24
                    // hours. For example, a base of 09:00 gives 33:00.
                    return Time.Fast( employee.LeaveTime, new Time( startBaseTime.Hour + 24, startBaseTime.Minute ) );///もし対象リストが存在しない場合は従業員の勤務終了時刻と比較
                }
            }
            IList<WorkTime> list = cacheSubListCollection[key];///対象リストを取得

            Time last = null;
            Time temp;
            foreach ( WorkTime time in list )
            {
                temp = time.EndTime;
                // For example, with a base of 09:00, an end of 02:00 becomes 26:00. An end exactly
                // at the base time is not shifted, because the test is strictly less-than.
                if ( temp < startBaseTime ) { temp = new Time( temp.Hour + 24, temp.Minute ); }///基準時間前なら24時間プラスする
                if ( last == null || temp > last ) { last = temp; }///lastが無いか、今のラストよりも大きかったらラストに今のテンプレートを突っ込む
            }

            return last;
        }

        #endregion      /営業時間
        #region 従業員チェック

        /// <summary>
        /// 従業員に付いている勤務時間数を取得（データベースアクセス）
        /// </summary>
        /// <param name="employee">対象の従業員</param>
        /// <returns>勤務時間数</returns>
        public int EmployeeWorkTimeCount( Employee employee )
        {
            InitializeParameter();
            AddParameter( "?EmployeeCode", employee.EmployeeCode );
            // This reads the database directly with query "WOTS000012" and does not use the cache,
            // so it reflects rows that the cache has not yet reloaded.
            IDataReader reader = GetReader( "WOTS000012" );
            // A value of -1 marks that no row came back, which keeps it apart from a real count of
            // zero.
            int count = -1;
            if ( reader.Read() ) {
                // The COUNT column is read as text and parsed. Text that is not an integer, such
                // as an empty string, makes int.Parse throw.
                count = int.Parse( reader["COUNT"].ToString() );
            }
            reader.Close();
            return count;
        }

        #endregion      /従業員チェック

        #endregion      /データベース操作
        #endregion      /メソッド
    }
}
