/*
 * Reads and writes promotional mailing history headers and their per-customer detail rows through
 * statement ids run by the base class. Every query follows the same sequence: InitializeParameter
 * resets the parameters, AddParameter binds named values, GetReader runs a statement id, and rows
 * are copied into DTOs before the reader is closed. Writes instead queue one statement for the
 * header and one per detail with TransactionAdd, then run them together with TransactionExecute
 * and compare its result with the number queued. Several helpers build SQL fragments as text for
 * callers to splice into list queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Reflection;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Data.DTO;
namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 宣伝広報履歴データアクセスオブジェクト。
    /// </summary>
    public sealed class DMHistoryDao : AbstractDaoBase
    {
        /// <summary>
        /// ロギングクラスのインスタンス化
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 宣伝広報履歴データアクセスオブジェクトのインスタンスを生成します。
        /// </summary>
        private DMHistoryDao() { }

        /// <summary>
        /// 宣伝広報履歴データアクセスオブジェクトのインスタンスを生成します。
        /// </summary>
        /// <returns>宣伝広報履歴データアクセスオブジェクトのインスタンス</returns>
        public static DMHistoryDao Create()
        {
            // The constructor is private, so this factory is the only way to get an instance, and
            // each call returns a new one.
            return new DMHistoryDao();
        }

        /// <summary>
        /// 新しい宣伝広報履歴番号を取得します。
        /// </summary>
        /// <returns>新しい宣伝広報履歴番号</returns>
        public int GetNewHistoryNumber()
        {
            // Starts at 1, so a query with no row, or a MaxNumber that does not parse as an
            // integer (for example on an empty table), yields 1.
            int newHistoryNumber = 1;

            //(0)事前準備
            this.InitializeParameter();

            //(1)本番
            IDataReader reader = this.GetReader("DMHS056001");
            // A null reader returns -1 instead of a number, so callers must treat -1 as a failed
            // lookup, not as a usable history number.
            if (reader == null) { return -1; }
            if (reader.Read())
            {
                int nowNumber = 1;
                // MaxNumber is read as text and parsed; a null or empty value fails TryParse and
                // keeps the default. With MaxNumber 41 the result is 42.
                if (int.TryParse(GetString(reader, "MaxNumber"), out nowNumber))
                {
                    newHistoryNumber = nowNumber + 1;
                }
            }

            //(2)終了処理
            reader.Close();
            return newHistoryNumber;
        }

        /// <summary>
        /// 宣伝広報履歴情報をデータベースに登録します。
        /// </summary>
        /// <param name="dmHistory">宣伝広報履歴</param>
        /// <returns>処理結果</returns>
        public bool Insert(DMHistory dmHistory)
        {
            //処理件数
            int executeCount = 0;

            // The header is queued first and each detail after it, all in one transaction;
            // executeCount counts the queued statements for the final comparison.
            this.InitializeParameter();

            // 宣伝広報履歴情報
            this.AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
            this.AddParameter("?SettingNumber", dmHistory.SettingNumber.ToString());
            this.AddParameter("?DMKind", dmHistory.DMKind.Kind);
            this.AddParameter("?EmployeeCode", dmHistory.Employee.EmployeeCode);
            this.AddParameter("?Remark", dmHistory.Remark);
            // The new RowID is written into the caller's DTO before execution, so the object holds
            // it even if the transaction later fails.
            dmHistory.RowID = this.GetNewRowID();
            this.AddParameter("?RowID", dmHistory.RowID);
            this.AddParameter("?Overview", dmHistory.Overview);

            this.TransactionAdd("DMHI056002");
            executeCount++;

            foreach (DMHistory.Detail detail in dmHistory.Details)
            {
                // Each detail statement starts from a fresh parameter set holding only its own
                // values, so nothing from the header or the previous detail is bound.
                this.InitializeParameter();
                this.AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
                this.AddParameter("?CustomerCode", detail.Customer.CustomerCode);
                this.AddParameter("?ReplyKind", detail.ReplyKind.Kind);
                this.AddParameter("?Remark", detail.Remark);
                detail.RowID = this.GetNewRowID();
                this.AddParameter("?RowID", detail.RowID);
                this.TransactionAdd("DMDI056012");

                executeCount++;
            }

            // With a header and three details the expected result is 4; any other value makes the
            // method return false.
            return this.TransactionExecute() == executeCount;
        }

        /// <summary>
        /// Chooses the date column by kind: non-'E' rows are matched on PrintDatetime and 'E' rows
        /// on EmailSendStartDatetime, each formatted as yyyy/mm/dd text, and rows with a null date
        /// are excluded. The DateRange fragment is appended directly after DATE_FORMAT(...), so it
        /// has to continue the expression, such as a comparison. The query must alias the history
        /// table as DMH.
        /// </summary>
        public string GetRangeKindConditionSql(DateRange dateRange)
        {
            string baseStr = dateRange.GetRangeKindConditionSql();
            return "((DMH.DMKind != 'E' AND DMH.PrintDatetime IS NOT NULL AND DATE_FORMAT(DMH.PrintDatetime, '%Y/%m/%d')" + baseStr
                 + ") OR (DMH.DMKind = 'E' AND DMH.EmailSendStartDatetime IS NOT NULL AND DATE_FORMAT(DMH.EmailSendStartDatetime, '%Y/%m/%d')" + baseStr + "))";
        }


        /// <summary>
        /// Fields and conditions are bound as SQL text, not as values; offset and count go to
        /// GetReader for paging. DMHistoryNumber and SettingNumber are always read, and every other
        /// column only when its name is in receiveFieldList, which should match the columns
        /// selected through sqlFieldList. A null reader returns null; no rows gives an empty list.
        /// </summary>
        public IList<DMHistory> GetList(IList<string> sqlFieldList, IList<string>[] conditionsList, IList<string> orderList, IList<string> receiveFieldList, int offset, int count)
        {
            IList<DMHistory> retList = new List<DMHistory>();

            this.InitializeParameter();

            this.AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            // The ORDER BY text is appended after the conditions, so any HAVING clause from
            // GetConditionSQL comes before it.
            this.AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));

            IDataReader reader = this.GetReader("DMHS056003", offset, count);
            if (reader == null) { return null; }
            while (reader.Read())
            {
                DMHistory dmHistory = new DMHistory();

                dmHistory.DMHistoryNumber = GetInteger(reader, "DMHistoryNumber");
                dmHistory.SettingNumber = GetInteger(reader, "SettingNumber");
                // receiveFieldList must not be null, since Contains is called on it for every row.
                if (receiveFieldList.Contains("DMEmailKind"))
                {
                    dmHistory.DMEmailKind.Kind = GetString(reader, "DMEmailKind");
                }
                if (receiveFieldList.Contains("DMKind"))
                {
                    dmHistory.DMKind.Kind = GetString(reader, "DMKind");
                }
                if (receiveFieldList.Contains("EmailSendEndDatetime"))
                {
                    dmHistory.EmailSendEndDatetime = GetDateTime(reader, "EmailSendEndDatetime");
                }
                if (receiveFieldList.Contains("EmailSendStartDatetime"))
                {
                    dmHistory.EmailSendStartDatetime = GetDateTime(reader, "EmailSendStartDatetime");
                }
                if (receiveFieldList.Contains("Remark"))
                {
                    dmHistory.Remark = GetString(reader, "Remark");
                }
                if (receiveFieldList.Contains("PrintDatetime"))
                {
                    dmHistory.PrintDatetime = GetDateTime(reader, "PrintDatetime");
                }
                if (receiveFieldList.Contains("EmployeeCode"))
                {
                    dmHistory.Employee.EmployeeCode = GetString(reader, "EmployeeCode");
                }
                if (receiveFieldList.Contains("NameS"))
                {
                    dmHistory.Employee.Name.Surname = GetString(reader, "NameS");
                }
                if (receiveFieldList.Contains("NameF"))
                {
                    dmHistory.Employee.Name.Firstname = GetString(reader, "NameF");
                }
                if (receiveFieldList.Contains("Count"))
                {
                    dmHistory.Count = GetInteger(reader, "Count");
                }
                if (receiveFieldList.Contains("Overview"))
                {
                    dmHistory.Overview = GetString(reader, "Overview");
                }
                retList.Add(dmHistory);
            }

            reader.Close();

            return retList;
        }


        /// <summary>
        /// Joins the names with ", " and trims the final separator; null or an empty list gives "".
        /// For example, A and B yield "A, B".
        /// </summary>
        private string GetFieldSQL(IList<string> sqlFieldList)
        {
            if (sqlFieldList == null) { return ""; }
            StringBuilder builder = new StringBuilder();
            foreach (string field in sqlFieldList)
            {
                builder.Append(field + ", ");
            }
            if (builder.Length >= 2)
            {
                builder.Remove(builder.Length - 2, 2);
            }

            return builder.ToString();
        }

        /// <summary>
        /// conditionsList needs at least two entries: index 0 holds filters, each prefixed with "
        /// AND " so the text only fits after an existing condition, and index 1 holds HAVING terms
        /// joined with AND.
        /// </summary>
        private string GetConditionSQL(IList<string>[] conditionsList)
        {
            StringBuilder builder = new StringBuilder();

            // 通常条件文を設定
            IList<string> filterList = conditionsList[0];
            // Remove drops only the first empty string and changes the caller's list in place.
            filterList.Remove("");
            foreach (string filter in filterList)
            {
                builder.Append(" AND " + filter);
            }

            // ＨＡＶＩＮＧ文を設定
            IList<string> havingList = conditionsList[1];
            if (havingList.Count > 0)
            {
                builder.Append(" HAVING ");
                foreach (string having in havingList)
                {
                    builder.Append(having + " AND ");
                }
                // Strips the final " AND " (five characters); terms a and b become " HAVING a AND
                // b".
                builder = builder.Remove(builder.Length - 5, 5);
            }
            return builder.ToString();
        }

        private string GetOrderSQL(IList<string> orderList)
        {
            StringBuilder builder = new StringBuilder();
            // orderList must not be null; an empty list adds no ORDER BY clause.
            if (orderList.Count == 0) { return ""; }

            builder.Append(" ORDER BY ");
            foreach (string order in orderList)
            {
                builder.Append(order + ", ");
            }
            builder.Remove(builder.Length - 2, 2);
            return builder.ToString();
        }

        /// <summary>
        /// "all" returns "" to mean no filter. Both arguments are comma-separated lists inserted as
        /// written, so quoting must already be in them, and neither may be null. Example: dmKinds
        /// "'P','H'" with dmMailKinds "'1'" gives "(DMKind IN ('P','H') OR (DMKind = 'E' AND
        /// DMEmailKind = '1' ))"; with dmKinds "" it gives "DMKind = 'E' AND DMEmailKind = '1'".
        /// Two empty strings give "".
        /// </summary>
        public string GetDMKindSql(string dmKinds, string dmMailKinds)
        {
            if (dmKinds == "all") { return ""; }

            string sql = "";
            bool normalKind = false;
            bool mailKind = false;

            if (dmKinds != "")
            {
                // 通常の宣伝広報種別の入力あり
                sql += dmKinds.Contains(",") ? "DMKind IN (" + dmKinds + ")" : "DMKind = " + dmKinds;
                normalKind = true;
            }
            if (dmMailKinds != "")
            {
                // Emailの場合の宣伝広報種別の入力あり
                if (normalKind) { sql += " OR ("; }
                sql += "DMKind = 'E' AND ";
                sql += dmMailKinds.Contains(",") ? "DMEmailKind IN (" + dmMailKinds + ")" : "DMEmailKind = " + dmMailKinds;
                if (normalKind) { sql += " )"; }
                mailKind = true;
            }
            // 通常の宣伝広報種別の入力あり＋Emailの場合の宣伝広報種別の入力ありの場合は()で括る
            return (normalKind && mailKind ? "(" + sql + ")" : sql);
        }

        /// <summary>
        /// Replaces dmHistory.Details with rows for its DMHistoryNumber. DMKind must be set first,
        /// because it picks both the statement (DMDS056011 for email, DMDS056012 otherwise) and
        /// whether address, subject, body and send status are read.
        /// </summary>
        public void SetDMHistoryDetails(DTO.DMHistory dmHistory)
        {
            // 既に設定されたデータは削除
            dmHistory.Details.Clear();

            this.InitializeParameter();
            this.AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());

            IDataReader reader = this.GetReader(dmHistory.DMKind.IsEmail() ? "DMDS056011" : "DMDS056012");
            // Details were already cleared, so a null reader leaves the list empty rather than
            // unchanged.
            if (reader == null) { return; }
            while (reader.Read())
            {
                DMHistory.Detail detail = new DMHistory.Detail();
                detail.Customer.CustomerCode = GetString(reader, "CustomerCode");
                detail.Customer.MemberCode = GetString(reader, "MemberCode");
                detail.Customer.Name.Surname = GetString(reader, "NameS");
                detail.Customer.Name.Firstname = GetString(reader, "NameF");
                if (dmHistory.DMKind.IsEmail())
                {
                    detail.Customer.Mail.User = GetString(reader, "EmailUser");
                    detail.Customer.Mail.Domain = GetString(reader, "EmailServer");
                }
                detail.Remark = GetString(reader, "Remark");
                detail.ReplyKind.Kind = GetString(reader, "ReplyKind");
                detail.RowID = GetString(reader, "RowID");
                // 送信履歴の場合はメール情報を設定
                if (dmHistory.DMKind.IsEmail())
                {
                    // Subject and body pass through XMLUtil.ReverseEscape before being kept on the
                    // detail; the other text columns are kept as read.
                    detail.Body = XMLUtil.ReverseEscape(GetString(reader, "Body"));
                    detail.EmailSendError = GetString(reader, "EmailSendError");
                    detail.EmailSendStatus.Kind = GetString(reader, "EmailSendStatus");
                    detail.Subject = XMLUtil.ReverseEscape(GetString(reader, "Subject"));
                }
                // 設定データ登録
                dmHistory.Details.Add(detail);
            }
            reader.Close();
        }

        /// <summary>
        /// Builds counts per reply kind for one history, keyed by the raw ReplyKind text; only
        /// AddressUnknown, ComingShop and Question rows are kept and other kinds are skipped. A
        /// null reader gives an empty dictionary, not null. Dictionary.Add throws if the same kind
        /// comes back twice.
        /// </summary>
        public IDictionary<string, int> GetCountDictionary(DTO.DMHistory dmHistory)
        {
            // 戻り値のオブジェクトを生成
            IDictionary<string, int> dictionary = new Dictionary<string, int>();

            this.InitializeParameter();
            this.AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());

            // SQLの実行
            IDataReader reader = this.GetReader("DMDS056013");
            if (reader == null) { return dictionary; }
            while (reader.Read())
            {
                string replyKind = GetString(reader, "ReplyKind");
                if (ReplyKind.AddressUnknown.IsSameKind(replyKind)
                    || ReplyKind.ComingShop.IsSameKind(replyKind)
                    || ReplyKind.Question.IsSameKind(replyKind))
                {
                    dictionary.Add(replyKind, GetInteger(reader, "Count"));
                }
            }
            reader.Close();
            return dictionary;
        }

        /// <summary>
        /// Updates the header and the details in list, not those in dmHistory.Details. Each
        /// statement is bound with the current RowID and a freshly generated NewRowID, and the new
        /// value is written back to the DTO before execution, even if the transaction fails. A
        /// header plus two details expects 3.
        /// </summary>
        public bool UpdateDetails(DMHistory dmHistory, IList<DMHistory.Detail> list)
        {
            int executeCount = 0;

            this.InitializeParameter();
            this.AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
            // The current RowID is bound here because the next lines replace it in the DTO.
            this.AddParameter("?RowID", dmHistory.RowID);
            this.AddParameter("?Overview", dmHistory.Overview);
            this.AddParameter("?Remark", dmHistory.Remark);
            dmHistory.RowID = this.GetNewRowID();
            this.AddParameter("?NewRowID", dmHistory.RowID);
            this.TransactionAdd("DMHU056002");
            executeCount++;

            foreach (DMHistory.Detail detail in list)
            {
                this.InitializeParameter();
                this.AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
                this.AddParameter("?CustomerCode", detail.Customer.CustomerCode);
                // As for the header, the detail's current RowID is bound before GetNewRowID
                // overwrites it.
                this.AddParameter("?RowID", detail.RowID);
                this.AddParameter("?ReplyKind", detail.ReplyKind.Kind);
                this.AddParameter("?Remark", detail.Remark);
                detail.RowID = this.GetNewRowID();
                this.AddParameter("?NewRowID", detail.RowID);

                this.TransactionAdd("DMDU056011");
                executeCount++;
            }

            return this.TransactionExecute() == executeCount;
        }

        /// <summary>
        /// 宣伝広報設定番号から宣伝広報履歴情報(宣伝広報履歴明細を含む)を取得します。
        /// </summary>
        /// <param name="settingNumber">宣伝広報設定番号</param>
        /// <returns>宣伝広報履歴情報(宣伝広報履歴明細を含む)</returns>
        public DTO.DMHistory GetDMHistoryFromSettingNumber(int settingNumber)
        {
            // SQLの初期化
            this.InitializeParameter();
            // Only the first row is read. With no row, the returned object has only SettingNumber
            // set, and SetDMHistoryDetails then runs with the default history number and kind.
            this.AddParameter("?SettingNumber", settingNumber.ToString());
            // SQLの実行
            IDataReader reader = GetReader("DMHS056002");
            if (reader == null) { return null; }
            DTO.DMHistory dmHistory = new DTO.DMHistory();
            dmHistory.SettingNumber = settingNumber;
            if (reader.Read())
            {
                dmHistory.DMHistoryNumber = GetInteger(reader, "DMHistoryNumber");
                dmHistory.DMKind.Kind = GetString(reader, "DMKind");
                dmHistory.DMEmailKind.Kind = GetString(reader, "DMEmailKind");
                dmHistory.RowID = GetString(reader, "RowID");
            }
            reader.Close();
            // Details depend on DMKind read above, which selects the detail statement and the
            // columns read.
            SetDMHistoryDetails(dmHistory);

            return dmHistory;
        }

        /// <summary>
        /// Reads one history by number from its first row; no row returns a DTO left at its
        /// defaults, while a null reader returns null.
        /// </summary>
        public DTO.DMHistory GetDMHistory(int historyNumber)
        {
            // SQLの初期化
            this.InitializeParameter();
            this.AddParameter("?DMHistoryNumber", historyNumber.ToString());
            // SQLの実行
            IDataReader reader = GetReader("DMHS056003");
            if (reader == null) { return null; }
            DTO.DMHistory dmHistory = new DTO.DMHistory();
            if (reader.Read())
            {
                dmHistory.DMEmailKind.Kind = GetString(reader, "DMEmailKind");
                dmHistory.DMHistoryNumber = GetInteger(reader, "DMHistoryNumber");
                dmHistory.DMKind.Kind = GetString(reader, "DMKind");
                dmHistory.EmailSendEndDatetime = GetDateTime(reader, "EmailSendEndDatetime");
                dmHistory.EmailSendStartDatetime = GetDateTime(reader, "EmailSendStartDatetime");
                dmHistory.Employee.EmployeeCode = GetString(reader, "EmployeeCode");
                dmHistory.PrintDatetime = GetDateTime(reader, "PrintDatetime");
                dmHistory.Remark = GetString(reader, "Remark");
                dmHistory.RowID = GetString(reader, "RowID");
                dmHistory.SettingNumber = GetInteger(reader, "SettingNumber");
                dmHistory.Overview = GetString(reader, "Overview");
            }
            reader.Close();
            return dmHistory;
        }

        /// <summary>
        /// Returns null for a null reader but an empty list when the customer has no rows, so
        /// callers must handle both.
        /// </summary>
        public IList<CustomerDMHistory> GetCustomerDMHistoryList(string customerCode)
        {
            IList<CustomerDMHistory> dmHistoryList = new List<CustomerDMHistory>();

            // SQLの初期化
            this.InitializeParameter();
            this.AddParameter("?CustomerCode", customerCode);

            // SQLの実行
            IDataReader reader = GetReader("DMHS038001");
            if (reader == null) { return null; }
            while (reader.Read())
            {
                // Each row is mapped by GetCustomerDMHistory while the reader is positioned on it.
                dmHistoryList.Add(GetCustomerDMHistory(reader));
            }
            reader.Close();
            return dmHistoryList;
        }

        private DTO.CustomerDMHistory GetCustomerDMHistory(IDataReader reader)
        {
            DTO.CustomerDMHistory dmHistory = new CustomerDMHistory();
            // DMHistoryNumber is read as text and parsed with int.Parse, which throws on null or
            // non-numeric text.
            dmHistory.DMHistoryNumber = int.Parse(GetString(reader, "DMHistoryNumber"));

            dmHistory.DMDateTime = GetDateTime(reader, "DMDateTime");
            dmHistory.DMKind.Kind = GetString(reader, "DMKind");
            dmHistory.DMMailKind.Kind = GetString(reader, "DMEmailKind");
            dmHistory.MailSendStatus.Kind = GetString(reader, "EmailSendStatus");
            dmHistory.MailSendError = GetString(reader, "EmailSendError");
            dmHistory.ReplyKind.Kind = GetString(reader, "ReplyKind");
            dmHistory.OverView = GetString(reader, "OverView");
            dmHistory.Remark = GetString(reader, "Remark");
            dmHistory.Subject = GetString(reader, "Subject");
            dmHistory.Body = GetString(reader, "Body");
            dmHistory.RowID = GetString(reader, "RowID");

            // The object holds the values read from the current row only; the caller advances the
            // reader.
            return dmHistory;
        }
    }
}
