/*
 * Issues, checks, rolls back and replaces the latest number for each code kind: customer code,
 * member code, slip number and reservation number. Create returns one shared static instance, so
 * every caller that uses Create works through the same parameter state. Each method calls
 * InitializeParameter before adding its own parameters. The issue and check methods all delegate
 * to GetNewCodeNumber, and they differ only in the kind they pass and whether they pass a target
 * number. A LatestNumber returned here carries a RowID. ReturnNewCodeNumber and Update pass that
 * RowID back when they change the stored row.
 */
using System.Data;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using log4net;
using System.Reflection;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 最新コード・番号テーブルのDaoです。
    /// </summary>
    public sealed class InternalLatestNumberDao : AbstractDaoBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 最新コード・番号Daoインスタンス
        /// </summary>
        private static InternalLatestNumberDao instance = new InternalLatestNumberDao();

        /// <summary>
        /// default constructor
        /// </summary>
        public InternalLatestNumberDao() { }

        /// <summary>
        /// InternalLatestNumberDaoインスタンス作成
        /// </summary>
        /// <returns>InternalLatestNumberDaoインスタンス</returns>
        public static InternalLatestNumberDao Create()
        {
            // Returns the same static instance on every call, even though the public constructor
            // still allows separate instances.
            return instance;
        }

        #region 発行

        /// <summary>
        /// 顧客コードを取得する
        /// </summary>
        public LatestNumber GetNewCustomerCode()
        {
            return GetNewCodeNumber(CodeNumberKind.CustomerCode);
        }

        /// <summary>
        /// 会員コードを取得する
        /// </summary>
        public LatestNumber GetNewMemberCode()
        {
            return GetNewCodeNumber(CodeNumberKind.MemberCode);
        }

        /// <summary>
        /// 伝票番号を取得する
        /// </summary>
        public LatestNumber GetNewSlipNumber()
        {
            return GetNewCodeNumber(CodeNumberKind.SlipNumber);
        }

        /// <summary>
        /// 予約番号を取得する
        /// </summary>
        public LatestNumber GetNewReserveNumber()
        {
            return GetNewCodeNumber(CodeNumberKind.ReserveNumber);
        }

        #endregion

        #region 確認

        /// <summary>
        /// 顧客コードの存在を確認する
        /// </summary>
        public LatestNumber CheckCustomerCode(string targetNumber)
        {
            return GetNewCodeNumber(CodeNumberKind.CustomerCode, targetNumber);
        }

        /// <summary>
        /// 会員コードを取得する
        /// </summary>
        public LatestNumber CheckMemberCode(string targetNumber)
        {
            return GetNewCodeNumber(CodeNumberKind.MemberCode, targetNumber);
        }

        /// <summary>
        /// 伝票番号を取得する
        /// </summary>
        public LatestNumber CheckSlipNumber(string targetNumber)
        {
            return GetNewCodeNumber(CodeNumberKind.SlipNumber, targetNumber);
        }

        /// <summary>
        /// 予約番号を取得する
        /// </summary>
        public LatestNumber CheckReserveNumber(string targetNumber)
        {
            return GetNewCodeNumber(CodeNumberKind.ReserveNumber, targetNumber);
        }

        #endregion

        /// <summary>
        /// 引数で指定した種類の新規コードを取得する
        /// </summary>
        /// <param name="kind">コード種類</param>
        /// <returns>引数で指定した種類の新規コード</returns>
        private LatestNumber GetNewCodeNumber(CodeNumberKind kind)
        {
            // A null target number means no TargetNumber parameter is added, so the query runs in
            // issue mode rather than check mode.
            return GetNewCodeNumber(kind, null);
        }

        /// <summary>
        /// 引数で指定した先頭番号、種類の新規コードを取得する
        /// </summary>
        /// <param name="kind">コードの種類</param>
        /// <param name="targetNumber">先頭番号（存在確認を行う場合のみ使用）</param>
        private LatestNumber GetNewCodeNumber(CodeNumberKind kind, string targetNumber)
        {
            // パラメータを初期化する
            InitializeParameter();

            // パラメータをセットする
            AddParameter("CodeNumberKind", kind.Kind);

            // 先頭番号が指定されている場合
            if (targetNumber != null)
            {
                // 先頭番号を指定する
                AddParameter("TargetNumber", targetNumber);
            }
            // SQLを実行しリーダを取得する
            IDataReader reader = GetReader(CommonSQLConfigList.SearchCodeListForNewCode);
            // Null signals that the query failed. When the query succeeds but returns no row, the
            // result is a LatestNumber whose kind is set and whose number and RowID keep their
            // defaults.
            if (reader == null)
            {
                return null;
            }
            LatestNumber latestNumber = new LatestNumber();
            latestNumber.CodeNumberKind.Kind = kind.Kind;

            if (reader.Read())
            {
                // int.Parse throws if the column is null-valued as text or is not an integer. The
                // RowID is kept so that ReturnNewCodeNumber or Update can match this exact row
                // later.
                latestNumber.LatestCodeNumber = int.Parse(reader["LatestCodeNumber"].ToString());
                latestNumber.RowID = reader["RowID"].ToString();
            }

            // リーダークローズ
            reader.Close();

            return latestNumber;
        }

        /// <summary>
        /// コードを戻します（１つ前の番号）
        /// </summary>
        public bool ReturnNewCodeNumber(LatestNumber latestNumber)
        {
            // A null input returns false without running any SQL. For any non-null input, the
            // method returns true whatever the delete or update calls return.
            if (latestNumber == null)
            {
                return false;
            }
            // パラメータを初期化する
            InitializeParameter();

            // 戻すコードの条件設定
            AddParameter("?CodeNumberKind", latestNumber.CodeNumberKind.Kind);
            AddParameter("?LatestCodeNumber", latestNumber.LatestCodeNumber.ToString());
            AddParameter("?RowID", latestNumber.RowID);

            // SQLを実行する
            if (latestNumber.LatestCodeNumber == latestNumber.CodeNumberKind.Min)
            {
                // When the number already equals the kind's Min, it cannot step back, so the row
                // is deleted instead. For example, with Min = 1 and a latest number of 1, the row
                // is removed. With a latest number of 15, the row is updated to 14 and given a new
                // RowID.
                ExecuteDelete("ILND000001");
            }
            else
            {
                AddParameter("?NewLatestCodeNumber", (latestNumber.LatestCodeNumber - 1).ToString());
                AddParameter("?NewRowID", GetNewRowID());

                ExecuteUpdate("ILNU000001");
            }

            return true;
        }

        /// <summary>
        ///現在の最新コード情報を取得する
        /// </summary>
        public LatestNumber GetCurrentLatestNumber(CodeNumberKind kind)
        {
            // パラメータを初期化する
            InitializeParameter();

            AddParameter("?CodeNumberKind", kind.Kind);
           
            // SQLを実行しリーダを取得する
            IDataReader reader = GetReader("ILNS000001");
            if (reader == null)
            {
                return null;
            }

            LatestNumber latestNumber = new LatestNumber();
            latestNumber.CodeNumberKind.Kind = kind.Kind;
            // As in GetNewCodeNumber, an empty result leaves the number and RowID at their
            // defaults rather than returning null.
            if (reader.Read())
            {
                latestNumber.LatestCodeNumber = int.Parse(reader["LatestCodeNumber"].ToString());
                latestNumber.RowID = reader["RowID"].ToString();
            }

            // リーダークローズ
            reader.Close();

            return latestNumber;
        }

        /// <summary>
        /// 最新コード・番号テーブルを更新します。
        /// </summary>
        /// <param name="latestNumber">更新前最新コード</param>
        /// <param name="newLatestNumber">更新後最新番号</param>
        /// <returns>更新結果</returns>
        public int Update(LatestNumber latestNumber, int newLatestNumber)
        {
            #region 旧データの削除

            // パラメータの初期化
            InitializeParameter();
            // The old row is matched by kind, number and RowID. Both SQL steps are only queued
            // here, and nothing is executed until TransactionExecute runs.
            AddParameter("?CodeNumberKind", latestNumber.CodeNumberKind.Kind); // 検索条件-最新コード・番号種類
            AddParameter("?LatestCodeNumber", latestNumber.LatestCodeNumber.ToString()); // 検索条件-最新コード・番号

            AddParameter("?RowID", latestNumber.RowID);

            // 更新SQLをトランザクションへ格納
            TransactionAdd("ILND000001");

            #endregion

            #region 新データの挿入

            // 新コード
            latestNumber.LatestCodeNumber = newLatestNumber;

            // パラメータの初期化
            InitializeParameter();

            // The caller's LatestNumber is changed in place, both its number and its RowID, before
            // the transaction runs. It keeps these new values even if the transaction fails.
            latestNumber.RowID = GetNewRowID();

            AddParameter("?NewRowID", latestNumber.RowID);
            AddParameter("?CodeNumberKind", latestNumber.CodeNumberKind.Kind); // 検索条件-最新コード・番号種類
            AddParameter("?LatestCodeNumber", latestNumber.LatestCodeNumber.ToString()); // 検索条件-最新コード・番号

            // 更新SQLをトランザクションへ格納
            TransactionAdd("ILNI000001", 1);

            #endregion

            // Runs the queued delete and insert together and returns whatever integer
            // TransactionExecute reports.
            return TransactionExecute();
        }
    }
}
