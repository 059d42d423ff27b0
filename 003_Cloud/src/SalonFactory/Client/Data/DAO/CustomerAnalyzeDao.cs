/*
 * Reads customer-analysis data for the salon client and maps it into AnalyzeCustomer objects,
 * using the parameter and reader helpers of AbstractDaoBase. Each public method first calls
 * InitializeParameter, then adds its own parameters, and then runs a configured SQL statement. For
 * the analysis list, a column list, an ORDER BY clause and caller-supplied conditions become
 * parameters. The caller's receive-field list is kept on the instance so that the per-row mapper
 * reads only those columns. A separate query fetches direct-mail details for a set of customer
 * codes. CSV export runs one query that returns a file key, a hash and an FTP login. It then
 * downloads the file, checks its MD5 hash, and a later call reports the export as finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using System.IO;

using Cloud.SalonFactory.Client.Data.DTO;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using log4net;
using System.Reflection;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 顧客分析テーブルのDaoです。
    /// </summary>
    public sealed class CustomerAnalyzeDao : AbstractDaoBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 受け取るフィールドリスト
        /// </summary>
        private IList<string> receiveFieldList;

        /// <summary>
        /// generator
        /// </summary>
        private CustomerAnalyzeDao() { }

        /// <summary>
        /// CustomerAnalyzeDaoインスタンス作成
        /// </summary>
        /// <returns>CustomerAnalyzeDaoインスタンス</returns>
        public static CustomerAnalyzeDao Create()
        {
            // The constructor is private, so this is the only way to get an instance, and each
            // call returns a new one. Because GetAnalyzeCustomerList stores per-call state on the
            // instance, a separate instance keeps that state apart from other callers.
            return new CustomerAnalyzeDao();
        }

        /// <summary>
        /// 条件に該当する顧客一覧を取得します
        /// </summary>
        /// <param name="sqlFieldList">取得項目</param>
        /// <param name="conditionsList">条件リスト</param>
        /// <param name="orderList">ソート順リスト</param>
        /// <param name="receiveFieldList">受取項目</param>
        /// <param name="offset">オフセット</param>
        /// <param name="count">取得件数</param>
        /// <returns>条件に該当した顧客リスト</returns>
        public IList<AnalyzeCustomer> GetAnalyzeCustomerList(IList<string> sqlFieldList, IList<KeyValuePair<string, string>> conditionsList,
                                                             IList<string> orderList, IList<string> receiveFieldList, int offset, int count)
        {
            // Stored on the instance because GetAnalyzeCustomer reads it for every row. That
            // mapper therefore only works after this assignment. A null list would make its
            // Contains checks throw.
            this.receiveFieldList = receiveFieldList;

            // パラメータの初期化
            InitializeParameter();
            // Both values are SQL fragments built from the caller's strings and passed under the
            // names ?Fields and ?Orders. For example, fields ["A", "B"] and orders ["A DESC"] give
            // "A, B" and " ORDER BY A DESC".
            AddParameter("?Fields", GetFieldSQL(sqlFieldList)); // 取得対象カラムSQL
            AddParameter("?Orders", GetOrderSQL(orderList)); // 並び順SQL
            // Condition keys are used exactly as the caller gives them, so they must match the
            // parameter names that the configured SQL expects. A duplicate key is added twice.
            foreach (KeyValuePair<string, string> pair in conditionsList)
            {
                AddParameter(pair.Key, pair.Value);
            }

            // SQL実行
            IDataReader reader = GetReader(CommonSQLConfigList.SearchAnalyzeCustomer, offset, count);
            // A null reader means the query could not be run. Callers get null, not an empty list,
            // so they can tell a failure from zero matches.
            if (reader == null)
            {
                return null;
            }

            // 顧客一覧へ格納
            IList<AnalyzeCustomer> custoemrList = new List<AnalyzeCustomer>();
            // Each row becomes one AnalyzeCustomer. When no rows match, the result is an empty
            // list.
            while (reader.Read())
            {
                custoemrList.Add(GetAnalyzeCustomer(reader));
            }

            // リーダークローズ
            reader.Close();

            return custoemrList;
        }

        /// <summary>
        /// 分析顧客を取得します
        /// </summary>
        /// <param name="reader">データリーダー</param>
        /// <returns>分析顧客</returns>
        private AnalyzeCustomer GetAnalyzeCustomer(IDataReader reader)
        {
            // CustomerCode is always read. Every other property is read only when its column name
            // is in receiveFieldList, and the rest keep the defaults of a new AnalyzeCustomer.
            // Requesting a name whose column is missing from the result set would make the reader
            // helpers fail.
            AnalyzeCustomer customer = new AnalyzeCustomer();

            // 固定追加
            customer.CustomerCode = GetString(reader, "CustomerCode");

            // 来店日
            if (receiveFieldList.Contains("AgainDate"))
            {
                customer.AgainDate = GetDateTime(reader, "AgainDate");
            }
            // 平均店頭価格
            if (receiveFieldList.Contains("AveragePrice"))
            {
                customer.AveragePrice = GetDecimal(reader, "AveragePrice");
            }
            // 誕生日区分
            if (receiveFieldList.Contains("BirthKind"))
            {
                customer.Birthday.Kind.Kind = GetString(reader, "BirthKind");
            }
            // 誕生日年
            if (receiveFieldList.Contains("BirthYear"))
            {
                customer.Birthday.Year = GetInteger(reader, "BirthYear");
            }
            // 誕生日月
            if (receiveFieldList.Contains("BirthMonth"))
            {
                customer.Birthday.Month = GetInteger(reader, "BirthMonth");
            }
            // 誕生日日
            if (receiveFieldList.Contains("BirthDay"))
            {
                customer.Birthday.Day = GetInteger(reader, "BirthDay");
            }
            // 来店回数
            if (receiveFieldList.Contains("ComingCount"))
            {
                customer.ComingCount = GetDecimal(reader, "ComingCount");
            }
            // 再来店
            if (receiveFieldList.Contains("IsAgain"))
            {
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces.
                // Any other text in this column throws FormatException, and a null string throws
                // ArgumentNullException.
                customer.IsAgain = bool.Parse(GetString(reader, "IsAgain"));
            }
            // フリガナ姓
            if (receiveFieldList.Contains("KanaNameS"))
            {
                customer.KanaName.Surname = GetString(reader, "KanaNameS");
            }
            // フリガナ名
            if (receiveFieldList.Contains("KanaNameF"))
            {
                customer.KanaName.Firstname = GetString(reader, "KanaNameF");
            }
            // 最終来店日
            if (receiveFieldList.Contains("LastDate"))
            {
                customer.LastComingDate = GetDateTime(reader, "LastDate");
            }
            // 会員コード
            if (receiveFieldList.Contains("MemberCode"))
            {
                customer.MemberCode = GetString(reader, "MemberCode");
            }
            // 姓
            if (receiveFieldList.Contains("NameS"))
            {
                customer.Name.Surname = GetString(reader, "NameS");
            }
            // 名
            if (receiveFieldList.Contains("NameF"))
            {
                customer.Name.Firstname = GetString(reader, "NameF");
            }
            // 性別区分
            if (receiveFieldList.Contains("SexKind"))
            {
                customer.SexKind.Kind = GetString(reader, "SexKind");
            }
            // 合計店頭価格
            if (receiveFieldList.Contains("TotalPrice"))
            {
                customer.TotalPrice = GetDecimal(reader, "TotalPrice");
            }
            return customer;
        }

        /// <summary>
        /// 引数で指定した顧客コードのリストと合致するDM用の顧客情報を取得します
        /// </summary>
        /// <param name="customerCodeList">顧客コードのリスト</param>
        /// <returns>引数で指定した顧客コードのリストと合致するDM用の顧客情報</returns>
        public IList<AnalyzeCustomer> GetDMCustomerList(IList<string> customerCodeList)
        {
            InitializeParameter();

            // Builds a quoted, comma-separated list that is meant to be placed inside an IN (...)
            // clause by the configured SQL. For example, ["A1", "O'K"] becomes "'A1', 'O''K'".
            string customerCodes = "";
            foreach (string customerCode in customerCodeList)
            {
                if (customerCodes != "")
                {
                    customerCodes += ", ";
                }
                // A null code becomes '' and each single quote is doubled, following the SQL
                // string-literal rule. This keeps a quote inside a code from ending the literal
                // early.
                customerCodes += "'" + (customerCode ?? "").Replace("'", "''") + "'";
            }

            // An empty code list leaves this parameter as an empty string.
            AddParameter("CustomerCodes", customerCodes);

            // SQL実行
            IDataReader reader = GetReader(CommonSQLConfigList.SearchDMCustomerForCsv);

            // As in GetAnalyzeCustomerList, null means the query failed, which is different from
            // an empty list.
            if (reader == null)
            {
                return null;
            }

            // 顧客一覧へ格納
            IList<AnalyzeCustomer> customerList = new List<AnalyzeCustomer>();
            while (reader.Read())
            {
                AnalyzeCustomer customer = new AnalyzeCustomer();

                //住所区分
                customer.Address.Kind.Kind = GetString(reader, "AddressKind");
                //住所名称1
                customer.Address.Name1 = GetString(reader, "AddressName1");
                //住所名称2
                customer.Address.Name2 = GetString(reader, "AddressName2");
                //住所名称3
                customer.Address.Name3 = GetString(reader, "AddressName3");
                //住所名称4
                customer.Address.Name4 = GetString(reader, "AddressName4");
                //住所番地H
                customer.Address.Number.High = GetString(reader, "AddressNumberH");
                //住所番地L
                customer.Address.Number.Low = GetString(reader, "AddressNumberL");
                //平均店頭金額
                customer.AveragePrice = GetDecimal(reader, "Average");
                //誕生日区分
                customer.Birthday.Kind.Kind = GetString(reader, "BirthKind");
                //誕生日月
                customer.Birthday.Month = GetInteger(reader, "BirthMonth");
                //誕生日年
                customer.Birthday.Year = GetInteger(reader, "BirthYear");
                //誕生日日
                customer.Birthday.Day = GetInteger(reader, "BirthDay");
                //来店回数
                customer.ComingCount = GetInteger(reader, "ComingCount");
                //顧客コード
                customer.CustomerCode = GetString(reader, "CustomerCode");
                //DM用電子メール区分
                customer.DMMailKind.Kind = GetString(reader, "DMEmailKind");
                //DM用郵送区分
                customer.DMPostKind.Kind = GetString(reader, "DMPostKind");
                //最終来店日
                customer.LastComingDate = GetDateTime(reader, "LastDate");
                //メールドメイン
                customer.Mail.Domain = GetString(reader, "EmailServer");
                //メールユーザ
                customer.Mail.User = GetString(reader, "EmailUser");
                //会員コード
                customer.MemberCode = GetString(reader, "MemberCode");
                //名
                customer.Name.Firstname = GetString(reader, "NameF");
                //姓
                customer.Name.Surname = GetString(reader, "NameS");
                //性別区分
                customer.SexKind.Kind = GetString(reader, "SexKind");
                //電話番号1
                customer.Tel.Tel1 = GetString(reader, "Tel1");
                //電話番号2
                customer.Tel.Tel2 = GetString(reader, "Tel2");
                //電話番号3
                customer.Tel.Tel3 = GetString(reader, "Tel3");

                // Unlike GetAnalyzeCustomer, this path always reads every address, mail, phone and
                // birthday column. The query's result set must therefore supply all of them.
                customerList.Add(customer);
            }

            // リーダークローズ
            reader.Close();

            return customerList;
        }

        /// <summary>
        /// 取得項目SQLを返却します
        /// </summary>
        /// <param name="sqlFieldList">取得項目SQLリスト</param>
        /// <returns>取得項目SQL</returns>
        private string GetFieldSQL(IList<string> sqlFieldList)
        {
            // Joins the non-empty field names with ", ". For example, ["A", "", "B"] first gives
            // "A, B, ", and the trailing separator is then cut to leave "A, B".
            StringBuilder fileldSQLBuilder = new StringBuilder();
            foreach (string field in sqlFieldList)
            {
                if (field != "")
                {
                    fileldSQLBuilder.Append(field + ", ");
                }
            }
            // The length check stops Remove from throwing when nothing was appended, for example
            // when the list is empty or holds only empty strings. In that case an empty string is
            // returned.
            if (fileldSQLBuilder.Length >= ", ".Length)
            {
                fileldSQLBuilder.Remove(fileldSQLBuilder.Length - (", ".Length), ", ".Length);
            }
            return fileldSQLBuilder.ToString();
        }

        /// <summary>
        /// 並び順SQLを取得します
        /// </summary>
        /// <param name="orderList">並び順長リスト</param>
        /// <returns>並び順SQL</returns>
        private string GetOrderSQL(IList<string> orderList)
        {
            StringBuilder orderSQLBuilder = new StringBuilder();

            // With no sort keys, no ORDER BY clause is produced at all. This matters because a
            // bare " ORDER BY " would be invalid SQL.
            if (orderList.Count == 0)
            {
                return "";
            }
            // ORDER BY句
            orderSQLBuilder.Append(" ORDER BY ");
            // Empty entries are not skipped here, unlike in GetFieldSQL. For example, ["X ASC",
            // "Y"] gives " ORDER BY X ASC, Y" once the trailing ", " is removed.
            foreach (string order in orderList)
            {
                orderSQLBuilder.Append(order + ", ");
            }
            orderSQLBuilder.Remove(orderSQLBuilder.Length - ", ".Length, ", ".Length);
            return orderSQLBuilder.ToString();
        }

        /// <summary>
        /// エクスポートのダウンロードてす
        /// </summary>
        public ExportInfo ExportDownload(IList<string> sqlFieldList, IList<KeyValuePair<string, string>> conditionsList, IList<string> orderList, string fileName)
        {
            // パラメータの初期化
            InitializeParameter();
            AddParameter("?Fields", GetFieldSQL(sqlFieldList)); // 取得対象カラムSQL
            AddParameter("?Orders", GetOrderSQL(orderList)); // 並び順SQL
            foreach (KeyValuePair<string, string> pair in conditionsList)
            {
                AddParameter(pair.Key, pair.Value);
            }
            // The punctuation kind comes from the user's export settings and is passed to the
            // export query together with the search conditions.
            AddParameter("?PunctuationKind", UserConfig.Export.PunctuationKind);

            // SQL実行
            IDataReader reader = GetReader(CommonSQLConfigList.SearchAnalyzeCustomerForCsv);
            if (reader == null)
            {
                return null;
            }

            ExportInfo exportInfo = new ExportInfo();
            // Only the first row is read. It carries the file key, the expected hash and the FTP
            // login that the download below depends on. If there is no row, these fields keep
            // their defaults.
            if (reader.Read())
            {
                exportInfo.ExportKind = ExportKind.Customer;
                exportInfo.FileKey = reader["FileKey"].ToString();
                exportInfo.HashValue = reader["HashValue"].ToString();
                exportInfo.FtpUser = reader["FtpUser"].ToString();
                exportInfo.FtpPass = reader["FtpPass"].ToString();
            }

            // リーダークローズ
            reader.Close();

            // Any exception raised while downloading or reading the file is logged and turns into
            // a null result. A hash mismatch also returns null, so callers see a single failure
            // value either way.
            try
            {
                // ファイルのダウンロード・ハッシュ値の確認
                {
                    // ファイルダウンロード
                    WebClient wc = new WebClient();
                    wc.Credentials = new NetworkCredential(exportInfo.FtpUser, exportInfo.FtpPass);
                    // The remote path joins the first configured main server host, the export's
                    // file tag, the shop code, "_", the file key and the file extension. The file
                    // is saved to the caller's fileName, and an existing file there is replaced.
                    wc.DownloadFile("ftp://" + ClientConfigs.NewworkSettings.MainServers[0].Host + "/" + exportInfo.FileTag + Sys.ResourceManager.Shop.Code + "_" + exportInfo.FileKey + exportInfo.FileExtension, fileName);
                    wc.Dispose();

                    // ハッシュ値の確認
                    StreamReader sr = new StreamReader(fileName, SalonFactoryCommon.DefaultEncoding);
                    string csvData = "";
                    // Peek returns -1 for an empty file. In that case the hash is taken over an
                    // empty string.
                    if (sr.Peek() > -1)
                    {
                        csvData = sr.ReadToEnd();
                    }
                    sr.Close();
                    // The downloaded text, read with the application's default encoding, is hashed
                    // and then compared as a string with the hash returned by the query. The two
                    // match only if the file decodes to the same text the server hashed.
                    string hashValue = CryptoUtil.GetMD5Hash(csvData);
                    if (hashValue != exportInfo.HashValue)
                    {
                        logger.Error("ハッシュ値が一致しませんでした。：" + hashValue);
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Debug(e);
                logger.Error("CSVファイルの取得に失敗。");
                return null;
            }

            return exportInfo;
        }

        /// <summary>
        /// エクスポート完了通知
        /// </summary>
        public bool ExportUserDispose(ExportInfo exportInfo)
        {
            // パラメータの初期化
            InitializeParameter();
            // Sends back the same key, hash and login that ExportDownload received. This lets the
            // server identify which export has finished.
            AddParameter("?ExportKind", exportInfo.ExportKind.Kind);
            AddParameter("?FileKey", exportInfo.FileKey);
            AddParameter("?HashValue", exportInfo.HashValue);
            AddParameter("?FtpUser", exportInfo.FtpUser);
            AddParameter("?FtpPass", exportInfo.FtpPass);

            // SQL実行
            IDataReader reader = GetReader(WebAPISQLConfigList.ExportUserDispose);
            // Success means only that a reader was returned. No rows are read from it.
            if (reader == null)
            {
                return false;
            }

            // リーダークローズ
            reader.Close();

            return true;
        }
    }
}
