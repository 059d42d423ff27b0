/*
 * Stores and reads cash register in/out entries and prepares their CSV export. Insert and Update
 * bind an entry's fields and give it a new row id, while GetHistoryNumber, GetAmount and GetList
 * read entries back. GetList and ExportDownload build select-list, filter and ordering text
 * through the private builders and bind it as ?Fields and ?Conditions. Exporting takes two steps
 * in order. First, ExportDownload gets a file key, hash and FTP login from a query, downloads that
 * file to a local path and checks its MD5 hash. Then ExportUserDispose records the finished export
 * with the same values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Data;
using System.Net;
using System.IO;
using log4net;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Util;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    // *************************************************************
    public class RegisterInOutDao : AbstractDaoBase
    {
        // *************************************************************
        /// <summary>
        /// ロガー
        /// </summary>
        // *************************************************************
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region //コントラスト

        // *************************************************************
        private RegisterInOutDao()
        {

        }

        // *************************************************************
        public static RegisterInOutDao Create()
        {
            // Each call returns a new instance with its own parameter state.
            return new RegisterInOutDao();
        }
        #endregion

        #region //公開メソッド

        // *************************************************************
        /// <summary>
        /// 入出金情報を登録する
        /// </summary>
        /// <param name="dto">入出金詳細情報</param>
        /// <returns>登録成功：True、登録失敗：False</returns>
        // *************************************************************
        public bool Insert(RegisterInOut dto)
        {
            InitializeParameter();
            // Dates are bound through the formatted overload as year/month/day text, while times
            // and money go in through ToString.
            AddParameter("RegisterCode", dto.RegisterCode);
            AddParameter("HistoryNumber", dto.HistoryNumber);
            AddParameter("InOutKind", dto.InOutKind.Kind);
            AddParameter("TargetDate", dto.TargetDate, "yyyy/MM/dd");
            AddParameter("TargetTime", dto.TargetTime.ToString());
            AddParameter("OpenDate", dto.OpenDate, "yyyy/MM/dd");
            AddParameter("OpenTime", dto.OpenTime.ToString());
            AddParameter("EmployeeCode", dto.EmployeeCode);
            AddParameter("UserCode", dto.UserCode);
            AddParameter("Money", dto.Money.ToString());
            AddParameter("Remark", dto.Remark);

            // The new row id is stored on the dto before the insert, so the dto keeps it even when
            // the insert fails; success means exactly one row affected.
            dto.RowID = GetNewRowID();
            AddParameter("RowID", dto.RowID);

            return ExecuteInsert("RIOI000001") == 1;
        }

        // *************************************************************
        /// <summary>
        /// 入出金情報を更新
        /// </summary>
        /// <param name="dto">入出金情報</param>
        /// <returns>更新成功：True、更新失敗：False</returns>
        // *************************************************************
        public bool Update(RegisterInOut dto)
        {
            InitializeParameter();

            // The current row id identifies the row, then a fresh id replaces it on the dto and is
            // bound as NewRowID.
            AddParameter("RowID", dto.RowID);
            AddParameter("RegisterCode", dto.RegisterCode);
            AddParameter("HistoryNumber", dto.HistoryNumber);
            AddParameter("InOutKind", dto.InOutKind.Kind);
            AddParameter("TargetDate", dto.TargetDate, "yyyy/MM/dd");
            AddParameter("TargetTime", dto.TargetTime.ToString());
            AddParameter("OpenDate", dto.OpenDate, "yyyy/MM/dd");
            AddParameter("OpenTime", dto.OpenTime.ToString());
            AddParameter("EmployeeCode", dto.EmployeeCode);
            AddParameter("UserCode", dto.UserCode);
            AddParameter("Money", dto.Money.ToString());
            AddParameter("Remark", dto.Remark);

            dto.RowID = GetNewRowID();
            AddParameter("NewRowID", dto.RowID);

            // Runs through ExecuteInsert and reports success only when exactly one row is
            // affected.
            return ExecuteInsert("RIOU000001") == 1;
        }

        // *************************************************************
        /// <summary>
        /// 入出金履歴番号を取得する
        /// </summary>
        /// <returns>入出金履歴番号</returns>
        // *************************************************************
        public string GetHistoryNumber()
        {
            // Defaults to 1, which is used when there is no row or MaxHistoryNumber is not a
            // number.
            decimal result = 1;
            InitializeParameter();

            //SQLを実行しリーダオブジェクトを取得する
            IDataReader reader = base.GetReader("RIOS000001");

            if (null == reader)
            {
                // Null means no reader was obtained, as opposed to a numeric result.
                return null;
            }

            if (reader.Read())
            {
                string number = GetString(reader, "MaxHistoryNumber");
                decimal maxNumber = 0;
                // TryParse avoids an exception on empty or non-numeric text; for example, a
                // maximum of 41 yields 42.
                if (Decimal.TryParse(number, out maxNumber))
                {
                    result = maxNumber + 1;
                }
            }

            reader.Close();
            return result.ToString();
        }

        // *************************************************************
        /// <summary>
        /// 指定日時及び指定レジコードで集計した実績を返す、
        /// </summary>
        /// <param name="startDate">開始日付</param>
        /// <param name="startTime">開始時間</param>
        /// <param name="endDate">終了日付</param>
        /// <param name="endTime">終了時間</param>
        /// <returns>配列０には入金、配列１には出金を表す</returns>
        // *************************************************************
        public decimal[] GetAmount(DateTime startDate, Time startTime, DateTime endDate, Time endTime)
        {
            InitializeParameter();
            AddParameter("?StartDate", startDate, "yyyy/MM/dd");
            AddParameter("?StartTime", startTime.ToString());
            AddParameter("?EndDate", endDate, "yyyy/MM/dd");
            AddParameter("?EndTime", endTime.ToString());
            // The register code comes from the receipt settings rather than from an argument.
            AddParameter("?RegisterCode", ReceiptConfig.Receipt.UseRegisterCode);

            //SQLを実行しリーダオブジェクトを取得する
            IDataReader reader = base.GetReader("RIOS000002");
            if (reader == null)
            {
                // Null means no reader; a query without rows yields two zeros instead.
                return null;
            }

            if (reader.Read())
            {
                // Index 0 holds the in total and index 1 the out total, both read as integers and
                // widened to decimal.
                decimal inTotal = (decimal)GetInteger(reader, "InTotal");
                decimal outTotal = (decimal)GetInteger(reader, "OutTotal");

                decimal[] returnVal = new decimal[2];
                returnVal[0] = inTotal;
                returnVal[1] = outTotal;

                reader.Close();
                return returnVal;
            }
            reader.Close();
            return new decimal[2];
        }

        // *************************************************************
        /// <summary>
        /// 一覧表示用の取得を取得する。
        /// </summary>
        /// <param name="sqlFieldList"></param>
        /// <param name="conditionsList"></param>
        /// <param name="orderList"></param>
        /// <param name="receiveFieldList"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        // *************************************************************
        public IList<RegisterInOut> GetList(
            IList<string> sqlFieldList,                         // 取得項目
            IList<string>[] conditionsList,                     // 条件
            IList<string> orderList, 
            IList<string> receiveFieldList,                     // 受け取り項目
            int offset,
            int count)
        {
            IList<RegisterInOut> list = new List<RegisterInOut>();

            InitializeParameter();

            // The field list and the combined condition and ordering text are built here and bound
            // as parameter values.
            AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));

            // offset and count are passed together with the query id to GetReader.
            IDataReader reader = GetReader(SqlId.RIOS000003List, offset, count);
            if (reader == null)
            {
                // Null means no reader; no rows give an empty list.
                return null;
            }
            for (; reader.Read(); )
            {
                // Each row fills a new entry, with the name parts written into its existing
                // EmployeeName object; only the columns listed below are read.
                RegisterInOut data = new RegisterInOut();

                // DataReaderから値を読み込み
                data.EmployeeName.Surname = GetString(reader, "NameS");
                data.EmployeeName.Firstname = GetString(reader, "NameF");
                data.HistoryNumber = GetString(reader, "HistoryNumber"); 
                data.InOutKind.Kind = GetString(reader, "InOutKind");
                // Money is read as an integer and widened to decimal.
                data.Money = (decimal)GetInteger(reader, "Money");
                data.Remark = GetString(reader, "Remark");
                data.TargetDate = GetDateTime(reader, "TargetDate");
                data.TargetTime = GetTime(reader, "TargetTime");
                data.UserName = GetString(reader, "UserName");
                data.UserCode = GetString(reader, "UserCode");
                list.Add(data);
            }
            reader.Close();


            return list;
        }

        // *************************************************************
        /// <summary>
        /// ＣＳＶを出力用のデータを取得する
        /// </summary>
        // *************************************************************
        public ExportInfo ExportDownload(
            IList<string> sqlFieldList,                         // 取得項目
            IList<string>[] conditionsList,                     // 条件
            IList<string> orderList,
            string fileName)
        {
            InitializeParameter();

            AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));
            // The punctuation kind from the export settings is passed to the query along with the
            // field and condition text.
            AddParameter("?PunctuationKind", UserConfig.Export.PunctuationKind);

            IDataReader reader = GetReader(SqlId.USRS000022ExportDownload);
            if (reader == null)
            {
                return null;
            }
            // When the query returns no row, these fields keep their defaults and the download
            // below still runs with them.
            ExportInfo exportInfo = new ExportInfo();
            if (reader.Read())
            {
                exportInfo.ExportKind = ExportKind.RegisterInOutHistory;
                exportInfo.FileKey = reader["FileKey"].ToString();
                exportInfo.HashValue = reader["HashValue"].ToString();
                exportInfo.FtpUser = reader["FtpUser"].ToString();
                exportInfo.FtpPass = reader["FtpPass"].ToString();
            }
            reader.Close();

            try
            {
                // ファイルダウンロード
                WebClient myWebClient = new WebClient();
                myWebClient.Credentials = new NetworkCredential(exportInfo.FtpUser, exportInfo.FtpPass);
                // The address is the first configured main server followed by FileTag, the shop
                // code, an underscore, FileKey and FileExtension; the file is saved to fileName,
                // overwriting any file already there.
                myWebClient.DownloadFile("ftp://" + ClientConfigs.NewworkSettings.MainServers[0].Host + "/" + exportInfo.FileTag + Sys.ResourceManager.Shop.Code + "_" + exportInfo.FileKey + exportInfo.FileExtension, fileName);
                myWebClient.Dispose();

                string readText = "";
                // ファイル読み込みで文字列を取得
                StreamReader sr = new StreamReader(fileName, EncodingKind.ShiftJIS.GetEncoding());
                // Peek returns -1 for an empty file, so readText stays empty and an empty file is
                // hashed as empty text.
                if (sr.Peek() > -1)
                {
                    readText = sr.ReadToEnd();
                }
                sr.Close();

                // ハッシュ値を計算
                string hashValue = CryptoUtil.GetMD5Hash(readText);

                // ハッシュ値が一致するかチェック
                if (hashValue != exportInfo.HashValue)
                {
                    // A mismatch logs the computed hash and returns null, and the downloaded file
                    // stays at fileName.
                    logger.Error("ハッシュ値が一致しませんでした。：" + hashValue);
                    return null;
                }
            }

            catch (Exception ex)
            {
                // Any failure in downloading, reading or hashing is logged and turned into a null
                // result, so callers see only null.
                logger.Debug(ex);
                logger.Error("CSVファイルの取得に失敗。");
                return null;
            }

            return exportInfo;
        }

        // *************************************************************
        /// <summary>
        /// データ出力完了したことをSQLサーバに記録する
        /// </summary>
        /// <param name="exportInfo">エクスポート情報</param>
        /// <returns>true:成功 false:失敗</returns>
        // *************************************************************
        public bool ExportUserDispose(ExportInfo exportInfo)
        {
            // Binds back the kind, key, hash and FTP login taken from ExportDownload's result.
            InitializeParameter();

            AddParameter("?ExportKind", exportInfo.ExportKind.Kind);
            AddParameter("?FileKey", exportInfo.FileKey);
            AddParameter("?HashValue", exportInfo.HashValue);
            AddParameter("?FtpUser", exportInfo.FtpUser);
            AddParameter("?FtpPass", exportInfo.FtpPass);

            // The query runs through GetReader and its rows are never read, so success means only
            // that a reader was obtained.
            IDataReader reader = GetReader(SqlId.USRS000023ExportUserDispose);
            if (reader == null)
            {
                return false;
            }
            reader.Close();
            return true;
        }

        #endregion
        #region //プライベート

        // *************************************************************
        private string GetFieldSQL(IList<string> sqlFieldList)
        {
            // Joins the names with commas: ["A", "B"] gives "A, B", while null or an empty list
            // gives empty text.
            if (null == sqlFieldList)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();
            foreach (string str in sqlFieldList)
            {
                sql.Append(str + ", ");
            }

            // Strips the trailing comma and space left by the loop.
            if (2 <= sql.Length)
            {
                sql.Remove(sql.Length - 2, 2);
            }

            return sql.ToString();
        }

        // *************************************************************
        private string GetConditionSQL(IList<string>[] conditionsList)
        {
            StringBuilder sql = new StringBuilder();
            // Expects an array of at least two non-null lists, otherwise indexing or iteration
            // throws. Index 0 holds row filters, each prefixed with AND, and index 1 holds group
            // filters joined after HAVING.
            IList<string> conditionList1 = conditionsList[0];
            
            foreach (string str in conditionList1)
            {
                sql.Append(" AND " + str);
            }

            IList<string> conditionList2 = conditionsList[1];            
            if (0 < conditionList2.Count)
            {   
                sql.Append(" HAVING ");
            }
            foreach (string str in conditionList2)
            {   
                sql.Append(str + " AND ");
            }
            if (0 < conditionList2.Count)
            {   
                // Removes the final " AND "; for example, ["x=1"] and ["SUM(y)>0", "COUNT(*)>1"]
                // give " AND x=1 HAVING SUM(y)>0 AND COUNT(*)>1".
                sql = sql.Remove(sql.Length - 5, 5);
            }

            return sql.ToString();
        }

        // *************************************************************
        private string GetOrderSQL(IList<string> orderList)
        {
            StringBuilder sql = new StringBuilder();
            // orderList must not be null, and an empty list adds no ORDER BY.
            if (0 == orderList.Count)
            {
                return "";
            }

            sql.Append(" ORDER BY ");
            foreach (string str in orderList)
            {
                sql.Append(str + ", ");
            }

            // For example, ["a", "b DESC"] gives " ORDER BY a, b DESC".
            sql.Remove(sql.Length - 2, 2);

            return sql.ToString();
        }

        // *************************************************************
        public string GetRangeKindConditionSql(DateRange dateRange)
        {
            // Prefixes the entry date column RIO.TargetDate to the comparison text that DateRange
            // produces for its range kind.
            return "RIO.TargetDate" + dateRange.GetRangeKindConditionSql();
        }

        #endregion
    }
}
