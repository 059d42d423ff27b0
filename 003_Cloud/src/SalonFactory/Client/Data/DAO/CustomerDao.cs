/*
 * Reads and writes customer master rows through the AbstractDaoBase helpers. Each method that runs
 * a statement first calls InitializeParameter, then AddParameter for every named value, and only
 * then runs a named statement or a numbered reader, so values never carry over between calls.
 * Search and export build field, condition and ORDER BY text from caller lists and send it as the
 * ?Fields and ?Conditions parameters. GetDto turns rows into Customer objects and reads only the
 * columns named in the shared receiveFieldList field when that field is set. Insert draws codes
 * through InternalLatestNumberDao and hands replaced numbers back when it does not succeed. Update
 * queues the customer row and its DM history rows for one TransactionExecute, and ExportDownload
 * fetches a CSV over FTP and checks its MD5 hash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using Cloud.SalonFactory.Client.Data.DTO;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using log4net;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 顧客マスタにアクセスするDaoクラスです。
	/// </summary>
    public sealed class CustomerDao : AbstractDaoBase
	{
		/// <summary>
		/// Class-wide log4net logger named after the declaring type; in this class only
		/// ExportDownload writes to it, for hash mismatches and download failures.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		
			/// <summary>
			/// 受信データ項目リストを扱います。
			/// </summary>
		private IList<string> receiveFieldList = null;

		/// <summary>
		/// 採番処理用Daoを取得します。
		/// </summary>
		private InternalLatestNumberDao internalLatestNumberDao = InternalLatestNumberDao.Create();

		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		private CustomerDao() {}

		/// <summary>
		/// CustomerDaoクラスの新しいインスタンスを返します。
		/// </summary>
		/// <returns></returns>
		public static CustomerDao Create()
		{
			// The constructor is private, so instances come only from this factory, each with its
			// own receive list and numbering helper.
			return new CustomerDao();
		}


		/// <summary>
		/// 顧客マスタから顧客を取得します
		/// </summary>
		/// <param name="customerCode">顧客コード</param>
		/// <returns>顧客DTO</returns>
		public Customer GetCustomer(string customerCode)
		{
			// Defaults to lookup by customer code, which uses the ?CustomerCode tag and statement
			// CUSS032001.
			return this.GetCustomer(customerCode, true);
		}
		/// <summary>
		///  顧客マスタから顧客を取得します
		/// </summary>
		/// <param name="customerCode">顧客コード</param>
		/// <param name="byCustomerCode">trueのとき顧客コードで、falseのとき会員番号で取得する。</param>
		/// <returns>顧客DTO</returns>
		public Customer GetCustomer(string customerCode, bool byCustomerCode)
		{
			// Cleared so GetDto maps every column, whatever an earlier GetList call left in the
			// field.
			receiveFieldList = null;

			this.InitializeParameter();

			// The flag picks the parameter tag and the statement together; false looks the same
			// value up as a member number through ?MemberCode and CUSS032002.
			string tagName = byCustomerCode ? "?CustomerCode" : "?MemberCode";
			string sqlName = byCustomerCode ? "CUSS032001" : "CUSS032002";

			this.AddParameter(tagName, customerCode);

			IDataReader reader = this.GetReader(sqlName);
			// A null reader and a query with no rows both give null, so the return value alone
			// does not tell the two cases apart.
			if (reader == null)
            {
				return null;
			}

            Customer dto = null;
			// Only the first row is mapped; any further rows are ignored.
			if (reader.Read())
			{
				dto = this.GetDto(reader);
			}
			reader.Close();

			return dto;
        }

		/// <summary>
		/// 顧客リストを取得します
		/// </summary>
		/// <param name="sqlFieldList"></param>
		/// <param name="conditionsList"></param>
		/// <param name="orderList"></param>
		/// <param name="receiveFieldList"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		/// <returns>顧客DTOリスト</returns>
		public IList<Customer> GetList(IList<string> sqlFieldList, HashtableList conditionsList,
			IList<string> orderList, IList<string> receiveFieldList, int offset, int count)
		{
			// Stored on the instance so that GetDto, called once per row below, reads only these
			// columns; the field stays set after this call returns and affects later GetDto calls.
			this.receiveFieldList = receiveFieldList;
			IList<Customer> dtoList = new List<Customer>();

			// ヘルパに必要/不要なパラメータの設定をさせる
			this.InitializeParameter();

			// GetFieldSQL joins the column list with commas; for example ["CST.NameS", "CST.Tel1"]
			// becomes "CST.NameS, CST.Tel1".
			this.AddParameter("?Fields", this.GetFieldSQL(sqlFieldList));
			// Conditions and ordering travel as one text value: WHERE ["CST.SexKind = '1'"], an
			// empty HAVING list and order ["CST.Tel1"] give " AND CST.SexKind = '1' GROUP BY
			// CST.CustomerCode ORDER BY CST.Tel1".
			this.AddParameter("?Conditions", this.GetConditionSQL(conditionsList) +
								                 this.GetOrderSQL(orderList));

			// The optional nested TERM table carries extra condition texts. TERM_COND, SLM_COND
			// and SLC_COND are added whenever their key exists, even when empty, while MAIL_COND
			// and PRINT_COND are added only when their text is non-empty. These tags have no "?"
			// prefix, unlike the other parameters.
			if (conditionsList.ContainsKey("TERM"))
			{
				HashtableList termList = conditionsList["TERM"] as HashtableList;
				if (termList.ContainsKey("TERM_COND"))
				{
					this.AddParameter("TERM_COND", termList["TERM_COND"].ToString());
				}

                if (termList.ContainsKey("MAIL_COND") && !String.IsNullOrEmpty(termList["MAIL_COND"].ToString()))
                {
                    this.AddParameter("MAIL_COND", termList["MAIL_COND"].ToString());
                }

                if (termList.ContainsKey("PRINT_COND") && !String.IsNullOrEmpty(termList["PRINT_COND"].ToString()))
                {
                    this.AddParameter("PRINT_COND", termList["PRINT_COND"].ToString());
                }

                if (termList.ContainsKey("SLM_COND"))
				{
					this.AddParameter("SLM_COND", termList["SLM_COND"].ToString());
				}
				if (termList.ContainsKey("SLC_COND"))
				{
					this.AddParameter("SLC_COND", termList["SLC_COND"].ToString());
				}
			}

			
			// Numbered query with paging; offset and count are passed through to the base reader
			// unchanged.
			IDataReader reader = this.GetReader(1, offset, count);
			// A null reader yields null, while a query with no rows yields an empty list, so
			// callers can tell the two apart.
			if (reader == null) 
			{
				return null;
			}

			while (reader.Read())
			{
				// Each row passes through GetDto, which honours the receiveFieldList stored above.
				dtoList.Add(this.GetDto(reader));
			}
			reader.Close();

			return dtoList;
		}

		/// <summary>
		/// 顧客エクスポートを実行してexportInfoを取得します
		/// </summary>
		/// <param name="sqlFieldList">SQLフィールドリスト</param>
		/// <param name="conditionsList">条件リスト</param>
		/// <param name="orderList">並び順リスト</param>
		/// <param name="fileName">ファイル名</param>
		/// <returns></returns>
		public ExportInfo ExportDownload(IList<string> sqlFieldList, HashtableList conditionsList,
			IList<string> orderList, string fileName)
		{
		    // Builds the same ?Fields, ?Conditions and TERM parameters as GetList, but leaves
		    // receiveFieldList untouched because no Customer objects are mapped here.
		    this.InitializeParameter();

			this.AddParameter("?Fields", this.GetFieldSQL(sqlFieldList));
			this.AddParameter("?Conditions", this.GetConditionSQL(conditionsList) +
												 this.GetOrderSQL(orderList));

            // Same TERM rules as in GetList: three tags whenever present, MAIL_COND and PRINT_COND
            // only when non-empty.
            if (conditionsList.ContainsKey("TERM"))
            {
                HashtableList termList = conditionsList["TERM"] as HashtableList;
                if (termList.ContainsKey("TERM_COND"))
                {
                    this.AddParameter("TERM_COND", termList["TERM_COND"].ToString());
                }

                if (termList.ContainsKey("MAIL_COND") && !String.IsNullOrEmpty(termList["MAIL_COND"].ToString()))
                {
                    this.AddParameter("MAIL_COND", termList["MAIL_COND"].ToString());
                }

                if (termList.ContainsKey("PRINT_COND") && !String.IsNullOrEmpty(termList["PRINT_COND"].ToString()))
                {
                    this.AddParameter("PRINT_COND", termList["PRINT_COND"].ToString());
                }

                if (termList.ContainsKey("SLM_COND"))
                {
                    this.AddParameter("SLM_COND", termList["SLM_COND"].ToString());
                }
                if (termList.ContainsKey("SLC_COND"))
                {
                    this.AddParameter("SLC_COND", termList["SLC_COND"].ToString());
                }
            }

            // The punctuation kind comes from the user's export configuration and is sent with the
            // query.
            this.AddParameter("?PunctuationKind", UserConfig.Export.PunctuationKind);

            // The first row of this query supplies the file key, the expected hash and the FTP
            // login used below.
            IDataReader reader = this.GetReader(24);
            if (reader == null)
            {
                return null;
            }

            ExportInfo exportInfo = new ExportInfo();
            // If no row is returned, none of these fields are set, ExportKind included, and the
            // download below runs with the defaults of a new ExportInfo.
            if (reader.Read())
            {
                exportInfo.ExportKind = ExportKind.Customer;
                exportInfo.FileKey = reader["FileKey"].ToString();
                exportInfo.HashValue = reader["HashValue"].ToString();
                exportInfo.FtpUser = reader["FtpUser"].ToString();
                exportInfo.FtpPass = reader["FtpPass"].ToString();
            }
            reader.Close();

            try
            {
                WebClient ftp = new WebClient();
                ftp.Credentials = new NetworkCredential( exportInfo.FtpUser, exportInfo.FtpPass );
                ftp.DownloadFile(
                    "ftp://" + ClientConfigs.NewworkSettings.MainServers[0].Host
                    + "/" + exportInfo.FileTag + Sys.ResourceManager.Shop.Code + "_" + exportInfo.FileKey + exportInfo.FileExtension,
                    fileName);
                ftp.Dispose();

                // The whole file is read back as one string in the application's default encoding
                // so its MD5 hash can be compared; an empty file leaves csvBody as "" and that
                // empty text is hashed.
                StreamReader sr = new StreamReader(fileName, SalonFactoryCommon.DefaultEncoding);
                string csvBody = "";
                if (sr.Peek() > -1)
                {
                    csvBody = sr.ReadToEnd();
                }
                sr.Close();

                string hashValue = CryptoUtil.GetMD5Hash(csvBody);
                // On a mismatch the computed hash is logged and null is returned; the downloaded
                // file is left at fileName.
                if (hashValue != exportInfo.HashValue)
                {
                    logger.Error("ハッシュ値が一致しませんでした。：" + hashValue);
                    return null;
                }
            }
            catch ( Exception exception )
            {
                // Any exception from the download, the read or the hashing is logged and turned
                // into null, the same result callers get for a hash mismatch.
                logger.Debug(exception);
                logger.Error("CSVファイルの取得に失敗。");
                return null;
            }

            // The returned info still holds ExportKind, FileKey, HashValue and the FTP login,
            // which ExportUserDispose sends back afterwards.
            return exportInfo;
		}

        /// <summary>
        /// エクスポートの後処理を実行します
        /// </summary>
        /// <param name="exportInfo">ExportInfoクラス</param>
        /// <returns></returns>
        public bool ExportUserDispose(ExportInfo exportInfo)
        {
            // Sends back the five values that identify an export, taken from an ExportInfo such as
            // the one ExportDownload returns.
            this.InitializeParameter();

            this.AddParameter("?ExportKind", exportInfo.ExportKind.Kind);
            this.AddParameter("?FileKey",    exportInfo.FileKey);
            this.AddParameter("?HashValue",  exportInfo.HashValue);
            this.AddParameter("?FtpUser",    exportInfo.FtpUser);
            this.AddParameter("?FtpPass",     exportInfo.FtpPass);

            // Success means only that a reader came back; its rows are not read.
            IDataReader reader = this.GetReader(23);
            if (reader == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
		/// 指定したSQLフィールドで検索を行うSQL文を取得します
		/// </summary>
		/// <param name="sqlFieldList">使用するSQLフィールド一覧</param>
		/// <returns>SQLフィールドのSQL文</returns>
		private string GetFieldSQL (IList<string> sqlFieldList)
		{
			// Example: ["A", "B"] builds "A, B, " and the trailing ", " is cut to give "A, B"; an
			// empty list gives "".
			StringBuilder conditions = new StringBuilder(); 

			foreach (string field in sqlFieldList)
			{
				conditions.Append(field + ", ");
			}

			// The guard keeps Remove from getting a negative start when the list is empty.
			if (conditions.Length >= 2)
			{
				conditions.Remove((conditions.Length - 2), 2);
			}

			return conditions.ToString();
		}

		/// <summary>
		/// 指定した条件で検索を行うSQL文を取得します
		/// </summary>
		/// <param name="conditionsList">条件 (キーはWHEREもしくはHAVING。未使用の場合は空のList)</param>
		/// <returns>条件入りのSQL文</returns>
		private string GetConditionSQL (HashtableList conditionsList)
		{
			StringBuilder conditions = new StringBuilder();

			// Both the WHERE and HAVING entries must be present and hold List<string>, since the
			// casts and loops use them directly; GetEasySearchedCustomerList always adds both.
			IList<string> whereList = (List<string>)conditionsList["WHERE"];
			foreach (string condition in whereList)
			{
				// Each condition gets a leading " AND ", so ["A = 1", "B = 2"] gives " AND A = 1
				// AND B = 2".
				conditions.Append(" AND " + condition);
			}
			IList<string> havingList = (List<string>)conditionsList["HAVING"];
			foreach (string condition in havingList)
			{
				conditions.Append(" AND " + condition);
			}

			// The grouping by customer code is appended every time, so two empty lists still give
			// " GROUP BY CST.CustomerCode".
			conditions.Append(" GROUP BY CST.CustomerCode");

			return conditions.ToString();
		}

		/// <summary>
		/// 指定した並び順で表示を行うSQL文を取得します
		/// </summary>
		/// <param name="orderList">並び順リスト</param>
		/// <returns>条件入りのSQL文</returns>
		private string GetOrderSQL (IList<string> orderList)
		{
			StringBuilder conditions = new StringBuilder();

			// An empty list yields "", so nothing follows the GROUP BY in ?Conditions.
			if (orderList.Count == 0)
			{
				return "";
			}

			conditions.Append(" ORDER BY ");

			foreach (string order in orderList)
			{
				conditions.Append(order + ", ");
			}
			// Cuts the trailing ", " left by the loop; for example ["CST.KanaNameS", "CST.SexKind
			// DESC"] gives " ORDER BY CST.KanaNameS, CST.SexKind DESC".
			conditions.Remove((conditions.Length - 2), 2);

			return conditions.ToString(); ;
		}


		/// <summary>
		/// IDataReaderの情報からDTOを取得します
		/// </summary>
		/// <param name="reader">リーダー</param>
		/// <returns>DTO</returns>
		public Customer GetDto(IDataReader reader)
		{
			// Every property is read through the GetContains helpers, so columns missing from
			// receiveFieldList keep "", 0 or DateTime.MinValue and are never requested from the
			// reader. With a null list every column named below is requested.
			Customer dto = new Customer();

            dto.CustomerCode      = this.GetContainsString(reader, "CustomerCode");
            dto.MemberCode        = this.GetContainsString(reader, "MemberCode");
            dto.Name.Surname      = this.GetContainsString(reader, "NameS");
            dto.Name.Firstname    = this.GetContainsString(reader, "NameF");
            dto.KanaName.Surname  = this.GetContainsString(reader, "KanaNameS");
            dto.KanaName.Firstname = this.GetContainsString(reader, "KanaNameF");
            dto.SexKind.Kind      = this.GetContainsString(reader, "SexKind");
            dto.Birthday.Kind.Kind = this.GetContainsString(reader, "BirthKind");
            dto.Birthday.Year     = this.GetContainsInt(reader, "BirthYear");
            dto.Birthday.Month    = this.GetContainsInt(reader, "BirthMonth");
            dto.Birthday.Day      = this.GetContainsInt(reader, "BirthDay");
            dto.AgeCode           = this.GetContainsString(reader, "AgeCode");
            dto.AgeName           = this.GetContainsString(reader, "AgeName");
            dto.Address.Number.High = this.GetContainsString(reader, "AddressNumberH");
            dto.Address.Number.Low = this.GetContainsString(reader, "AddressNumberL");
            dto.Address.Kind.Kind = this.GetContainsString(reader, "AddressKind");
            dto.Address.Name1     = this.GetContainsString(reader, "AddressName1");
            dto.Address.Name2     = this.GetContainsString(reader, "AddressName2");
            dto.Address.Name3     = this.GetContainsString(reader, "AddressName3");
            dto.Address.Name4     = this.GetContainsString(reader, "AddressName4");
            dto.Tel.Tel1          = this.GetContainsString(reader, "Tel1");
            dto.Tel.Tel2          = this.GetContainsString(reader, "Tel2");
            dto.Tel.Tel3          = this.GetContainsString(reader, "Tel3");
            dto.Cellular.Tel1     = this.GetContainsString(reader, "Cellular1");
            dto.Cellular.Tel2     = this.GetContainsString(reader, "Cellular2");
            dto.Cellular.Tel3     = this.GetContainsString(reader, "Cellular3");
            dto.Mail.User         = this.GetContainsString(reader, "EmailUser");
            dto.Mail.Domain       = this.GetContainsString(reader, "EmailServer");
            dto.IntroducerCode    = this.GetContainsString(reader, "IntroducerCode");
            dto.IntroducerMemberCode = this.GetContainsString(reader, "IntroducerMemberCode");
            dto.IntroducerName.Surname = this.GetContainsString(reader, "IntroducerNameS");
            dto.IntroducerName.Firstname = this.GetContainsString(reader, "IntroducerNameF");
            dto.IntroducerKanaName.Surname = this.GetContainsString(reader, "IntroducerKanaNameS");
            dto.IntroducerKanaName.Firstname = this.GetContainsString(reader, "IntroducerKanaNameF");
            dto.ChargeCode        = this.GetContainsString(reader, "ChargeCode");
            dto.ChargeName.Surname = this.GetContainsString(reader, "ChargeNameS");
            dto.ChargeName.Firstname = this.GetContainsString(reader, "ChargeNameF");
            dto.DMMailKind.Kind   = this.GetContainsString(reader, "DMEmailKind");
            dto.DMPostKind.Kind   = this.GetContainsString(reader, "DMPostKind");
            dto.AttentionKind.Kind = this.GetContainsString(reader, "AttentionKind");
            dto.Remark            = this.GetContainsString(reader, "Remark");
            dto.ActiveKind.Kind   = this.GetContainsString(reader, "ActiveKind");
            dto.WorkCode          = this.GetContainsString(reader, "WorkCode");
            dto.WorkName          = this.GetContainsString(reader, "WorkName");
            dto.MarriageCode      = this.GetContainsString(reader, "MarriageCode");
            dto.MarriageName      = this.GetContainsString(reader, "MarriageName");
            dto.HobbyCode         = this.GetContainsString(reader, "HobbyCode");
            dto.HobbyName         = this.GetContainsString(reader, "HobbyName");
            dto.MotiveCode        = this.GetContainsString(reader, "MotiveCode");
            dto.MotiveName        = this.GetContainsString(reader, "MotiveName");
            dto.PersonalityCode   = this.GetContainsString(reader, "PersonalityCode");
            dto.PersonalityName   = this.GetContainsString(reader, "PersonalityName");
            dto.Free1Code         = this.GetContainsString(reader, "Free1Code");
            dto.Free1Name         = this.GetContainsString(reader, "Free1Name");
            dto.Free2Code         = this.GetContainsString(reader, "Free2Code");
            dto.Free2Name         = this.GetContainsString(reader, "Free2Name");
            dto.Free3Code         = this.GetContainsString(reader, "Free3Code");
            dto.Free3Name         = this.GetContainsString(reader, "Free3Name");
            dto.Free4Code         = this.GetContainsString(reader, "Free4Code");
            dto.Free4Name         = this.GetContainsString(reader, "Free4Name");
            dto.Free5Code         = this.GetContainsString(reader, "Free5Code");
            dto.Free5Name         = this.GetContainsString(reader, "Free5Name");
			// The visit count and amount use upper-case column names and are kept as strings, not
			// numbers.
			dto.InstateCount      = this.GetContainsString(reader, "INSTATE_COUNT");
			dto.Amount		      = this.GetContainsString(reader, "AMOUNT");
            dto.FirstInBusinessDate = this.GetContainsDateTime(reader, "FIRST_INBSDATE");
            dto.LastInBusinessDate = this.GetContainsDateTime(reader, "LAST_INBSDATE");
            dto.RowID             = this.GetContainsString(reader, "RowID");
            dto.CustomerRegKind.Kind = this.GetContainsString(reader, "CustomerRegKind");			
  
			return dto;
		}

		/// <summary>
		/// 収集の必要がある情報なら、受信データから収集します。
		/// </summary>
		/// <param name="reader">指定したデータリーダー</param>
		/// <param name="key">指定したキー</param>
		/// <returns>DateTime型の情報</returns>
		private DateTime GetContainsDateTime(IDataReader reader, string key)
		{
            // A null list means no filtering, so every key is read; otherwise only listed keys
            // are, and unlisted dates return new DateTime(), which equals DateTime.MinValue.
            if (this.receiveFieldList == null || this.receiveFieldList.Contains(key))
            {
                return AbstractDaoBase.GetDateTime(reader, key);
            }

			return new DateTime();
		}

		/// <summary>
		/// 収集の必要がある情報なら、受信データから収集します。
		/// </summary>
		/// <param name="reader">指定したデータリーダー</param>
		/// <param name="key">指定したキー</param>
		/// <returns>string型の情報</returns>
		private string GetContainsString(IDataReader reader, string key)
		{
			// Unlisted keys give "", never null.
			if (this.receiveFieldList == null || this.receiveFieldList.Contains(key))
			{
				return AbstractDaoBase.GetString(reader, key);
			}

			return "";
		}

		/// <summary>
		/// 収集の必要がある情報なら、受信データから収集します。
		/// </summary>
		/// <param name="reader">指定したデータリーダー</param>
		/// <param name="key">指定したキー</param>
		/// <returns>int型の情報</returns>
		private int GetContainsInt(IDataReader reader, string key)
		{
			if (this.receiveFieldList == null || this.receiveFieldList.Contains(key))
			{
				// The column is read as text and then converted: a null string becomes 0 under
				// Convert.ToInt32, and text that is not an integer throws FormatException.
				// Unlisted keys give 0.
				return Convert.ToInt32(AbstractDaoBase.GetString(reader, key));
			}

			return 0;
		}

		/// <summary>
		/// 顧客情報を追加します。
		/// </summary>
		/// <param name="customer"></param>
		/// <param name="memberCodeAuto"></param>
		public int Insert(Customer customer, bool memberCodeAuto)
		{
			// Collects the numbers this call puts in place of the caller's codes, so they can be
			// passed back if the insert does not return 1.
			IList<LatestNumber> restoreLatestNumberList = new List<LatestNumber>();

			// CheckCustomerCode returns a LatestNumber for the proposed code. If the helper
			// reports an error, an empty code aborts with errorCode and result -1, while a
			// non-empty code is kept as given. Without an error, a different formatted number
			// replaces the code and is remembered.
			LatestNumber ln = this.internalLatestNumberDao.CheckCustomerCode(customer.CustomerCode);
			if (this.internalLatestNumberDao.IsError())
			{
				if (String.IsNullOrEmpty(customer.CustomerCode))
				{
					this.errorCode = -1;
					return -1;
				}
			}
			else if (customer.CustomerCode != ln.ForamtedLatestCodeNumber)
			{
				customer.CustomerCode = ln.ForamtedLatestCodeNumber;
				restoreLatestNumberList.Add(ln);
			}

			// Member codes go through the same check only when memberCodeAuto is true; otherwise
			// the caller's MemberCode is sent unchanged.
			if (memberCodeAuto)
			{
				ln = this.internalLatestNumberDao.CheckMemberCode(customer.MemberCode);
				if (this.internalLatestNumberDao.IsError())
				{
					if (String.IsNullOrEmpty(customer.MemberCode))
					{
						this.errorCode = -1;
						return -1;
					}
				}
				else if (customer.MemberCode != ln.ForamtedLatestCodeNumber)
				{
					customer.MemberCode = ln.ForamtedLatestCodeNumber;
					restoreLatestNumberList.Add(ln);
				}
			}

			this.InitializeParameter();
		    
            // A fresh RowID is generated and written back to customer before the insert runs, so
            // the object holds it even when the insert fails.
            customer.RowID = this.GetNewRowID();
            this.AddParameter("?NewRowID", customer.RowID);
			this.AddParameter("?CustomerCode", customer.CustomerCode);
			this.AddParameter("?MemberCode", customer.MemberCode);
			this.AddParameter("?NameS", customer.Name.Surname);
			this.AddParameter("?NameF", customer.Name.Firstname);
			this.AddParameter("?KanaNameS", customer.KanaName.Surname);
			this.AddParameter("?KanaNameF", customer.KanaName.Firstname);
			this.AddParameter("?SexKind", customer.SexKind.Kind);
			// The birth parts are sent as text, so a part that is 0 goes in as "0".
			this.AddParameter("?BirthYear", customer.Birthday.Year.ToString());
			this.AddParameter("?BirthMonth", customer.Birthday.Month.ToString());
			this.AddParameter("?BirthDay", customer.Birthday.Day.ToString());
			this.AddParameter("?BirthKind", customer.Birthday.Kind.Kind);
			this.AddParameter("?AgeCode", customer.AgeCode);
            this.AddParameter("?AddressNumberH", customer.Address.Number.High);
			this.AddParameter("?AddressNumberL", customer.Address.Number.Low);
			this.AddParameter("?AddressKind", customer.Address.Kind.Kind);
			this.AddParameter("?AddressName1", customer.Address.Name1);
			this.AddParameter("?AddressName2", customer.Address.Name2);
			this.AddParameter("?AddressName3", customer.Address.Name3);
			this.AddParameter("?AddressName4", customer.Address.Name4);
			this.AddParameter("?Tel1", customer.Tel.Tel1);
			this.AddParameter("?Tel2", customer.Tel.Tel2);
			this.AddParameter("?Tel3", customer.Tel.Tel3);
			this.AddParameter("?Cellular1", customer.Cellular.Tel1);
			this.AddParameter("?Cellular2", customer.Cellular.Tel2);
			this.AddParameter("?Cellular3", customer.Cellular.Tel3);
			this.AddParameter("?EmailUser", customer.Mail.User);
			this.AddParameter("?EmailServer", customer.Mail.Domain);
			this.AddParameter("?IntroducerCode", customer.IntroducerCode);
			this.AddParameter("?ChargeCode", customer.ChargeCode);
			this.AddParameter("?DMEmailKind", customer.DMMailKind.Kind);
			this.AddParameter("?DMPostKind", customer.DMPostKind.Kind);
			this.AddParameter("?AttentionKind", customer.AttentionKind.Kind);
			this.AddParameter("?Remark", customer.Remark);
			this.AddParameter("?ActiveKind", customer.ActiveKind.Kind);
			this.AddParameter("?WorkCode", customer.WorkCode);
			this.AddParameter("?MarriageCode", customer.MarriageCode);
			this.AddParameter("?HobbyCode", customer.HobbyCode);
			this.AddParameter("?MotiveCode", customer.MotiveCode);
			this.AddParameter("?PersonalityCode", customer.PersonalityCode);
			this.AddParameter("?Free1Code", customer.Free1Code);
			this.AddParameter("?Free2Code", customer.Free2Code);
			this.AddParameter("?Free3Code", customer.Free3Code);
			this.AddParameter("?Free4Code", customer.Free4Code);
			this.AddParameter("?Free5Code", customer.Free5Code);

			// Only code fields are sent; names such as AgeName or WorkName, which GetDto reads,
			// are not parameters here. Exactly 1 counts as success and returns at once.
			int result = this.ExecuteInsert("CUSI034001", 1);

			if (result == 1)
			{
				return result;
			}
            // For any other result, each replaced number goes back through ReturnNewCodeNumber in
            // the order it was taken, and the result is then returned unchanged.
            foreach (LatestNumber restoreLn in restoreLatestNumberList)
            {
                this.internalLatestNumberDao.ReturnNewCodeNumber(restoreLn);
            }
			return result;
		}

		/// <summary>
		/// 顧客情報を更新します。
		/// </summary>
		/// <param name="customer">顧客情報</param>
		/// <param name="changedCustomerDMHistorys">顧客DM履歴情報</param>
		public int Update(Customer customer, IList<CustomerDMHistory> changedCustomerDMHistorys)
        {
			this.InitializeParameter();

			// The current RowID goes in as ?RowID and a freshly generated one as ?NewRowID.
			// customer.RowID is overwritten before the transaction runs, so after a failed update
			// it no longer holds the value read from the database.
			this.AddParameter("?CustomerCode", customer.CustomerCode);
		    this.AddParameter("?RowID", customer.RowID);
            customer.RowID = this.GetNewRowID();
            this.AddParameter("?NewRowID", customer.RowID);


            this.AddParameter("?MemberCode", customer.MemberCode);
			this.AddParameter("?NameS", customer.Name.Surname);
			this.AddParameter("?NameF", customer.Name.Firstname);
			this.AddParameter("?KanaNameS", customer.KanaName.Surname);
			this.AddParameter("?KanaNameF", customer.KanaName.Firstname);
			this.AddParameter("?SexKind", customer.SexKind.Kind);
			this.AddParameter("?BirthYear", customer.Birthday.Year.ToString());
			this.AddParameter("?BirthMonth", customer.Birthday.Month.ToString());
			this.AddParameter("?BirthDay", customer.Birthday.Day.ToString());
			this.AddParameter("?BirthKind", customer.Birthday.Kind.Kind);
			this.AddParameter("?AgeCode", customer.AgeCode);
            this.AddParameter("?AddressNumberH", customer.Address.Number.High);
			this.AddParameter("?AddressNumberL", customer.Address.Number.Low);
			this.AddParameter("?AddressKind", customer.Address.Kind.Kind);
			this.AddParameter("?AddressName1", customer.Address.Name1);
			this.AddParameter("?AddressName2", customer.Address.Name2);
			this.AddParameter("?AddressName3", customer.Address.Name3);
			this.AddParameter("?AddressName4", customer.Address.Name4);
			this.AddParameter("?Tel1", customer.Tel.Tel1);
			this.AddParameter("?Tel2", customer.Tel.Tel2);
			this.AddParameter("?Tel3", customer.Tel.Tel3);
			this.AddParameter("?Cellular1", customer.Cellular.Tel1);
			this.AddParameter("?Cellular2", customer.Cellular.Tel2);
			this.AddParameter("?Cellular3", customer.Cellular.Tel3);
			this.AddParameter("?EmailUser", customer.Mail.User);
			this.AddParameter("?EmailServer", customer.Mail.Domain);
			this.AddParameter("?IntroducerCode", customer.IntroducerCode);
			this.AddParameter("?ChargeCode", customer.ChargeCode);
			this.AddParameter("?DMEmailKind", customer.DMMailKind.Kind);
			this.AddParameter("?DMPostKind", customer.DMPostKind.Kind);
			this.AddParameter("?AttentionKind", customer.AttentionKind.Kind);
			this.AddParameter("?Remark", customer.Remark);
			this.AddParameter("?ActiveKind", customer.ActiveKind.Kind);
			this.AddParameter("?WorkCode", customer.WorkCode);
			this.AddParameter("?MarriageCode", customer.MarriageCode);
			this.AddParameter("?HobbyCode", customer.HobbyCode);
			this.AddParameter("?MotiveCode", customer.MotiveCode);
			this.AddParameter("?PersonalityCode", customer.PersonalityCode);
			this.AddParameter("?Free1Code", customer.Free1Code);
			this.AddParameter("?Free2Code", customer.Free2Code);
			this.AddParameter("?Free3Code", customer.Free3Code);
			this.AddParameter("?Free4Code", customer.Free4Code);
			this.AddParameter("?Free5Code", customer.Free5Code);

			// Queued rather than run, so the customer update and the history updates below all
			// execute in TransactionExecute.
			this.TransactionAdd("CUSU034001", 1);


			// 顧客DM履歴テーブルの排他の為それぞれ個別にトランザクションを確保
			if (changedCustomerDMHistorys != null)
		    {
		        // A null list skips the history updates. Each history row resets the parameters
		        // and is queued as its own statement, with its new RowID written back to cdh
		        // before execution, just as for the customer row.
		        foreach (CustomerDMHistory cdh in changedCustomerDMHistorys)
		        {

		            // パラメータ初期化
		            this.InitializeParameter();

		            // SQL文IN項目
		            this.AddParameter("?DMHistoryNumber", cdh.DMHistoryNumber.ToString());
		            // Every history row is tied to this customer's code, not to any code held on
		            // cdh.
		            this.AddParameter("?CustomerCode",    customer.CustomerCode);
		            this.AddParameter("?RowID",           cdh.RowID);

		            cdh.RowID = this.GetNewRowID();
		            this.AddParameter("?NewRowID", cdh.RowID);

		            this.AddParameter("?ReplyKind",       cdh.ReplyKind.Kind);
		            this.AddParameter("?Remark",          cdh.Remark);

		            this.TransactionAdd("DMDU056011", 1);

		        }
		    }

            // Runs every queued statement in queue order and returns its result to the caller
            // unchanged.
            return this.TransactionExecute();
		}

		/// <summary>
		/// 顧客情報を削除します。
		/// </summary>
		/// <param name="customer">顧客情報</param>
		public int Delete(Customer customer)
        {
            this.InitializeParameter();

            // The delete carries both the code and the RowID held on the object.
            this.AddParameter("?CustomerCode", customer.CustomerCode);
            this.AddParameter("?RowID",        customer.RowID);

            return this.ExecuteDelete("CUSD034001", 1);
        }

        /// <summary>
        /// 入力された顧客情報が現在使用出来ないか(予約、売上の情報を使用されているか)を取得します。
        /// </summary>
        /// <param name="customer">顧客情報</param>
        public IList<string> UsingCheck(Customer customer)
        {
            this.InitializeParameter();

            this.AddParameter("?CustomerCode", customer.CustomerCode);

            // A single row with reservation and sales counts for the customer is expected.
            IDataReader reader = this.GetReader("CUSS034011");
            if (reader == null)
            {
                return null;
            }

            // -1 marks "no row read"; in that case neither label is added and the returned list is
            // empty.
            int reserveCount = -1;
            int salesCount = -1;

            if (reader.Read())
            {
                // int.Parse throws if either count column holds NULL or text that is not a number.
                reserveCount = int.Parse(reader["RSV_COUNT"].ToString());
                salesCount = int.Parse(reader["SLP_COUNT"].ToString());
            }
            reader.Close();

            IList<string> resource = new List<string>();
            // Labels are added only for positive counts, so an empty list means both counts were
            // zero or no row came back; null means no reader came back.
            if (reserveCount > 0)
            {
                resource.Add("予約情報（顧客）");
            }
            if (salesCount > 0)
            {
                resource.Add("売上情報（顧客）");
            }

            return resource;
        }

        /// <summary>
        /// 会員番号の件数を取得します
        /// </summary>
        /// <param name="customer">顧客情報</param>
        /// <returns></returns>
        public int MemberCodeCount(Customer customer)
        {
            this.InitializeParameter();

            this.AddParameter("?CustomerCode", customer.CustomerCode);
            this.AddParameter("?MemberCode", customer.MemberCode);

            // Returns -1 for a null reader or an empty result, otherwise the COUNT column of the
            // first row.
            IDataReader reader = this.GetReader("CUSS034012");
            if (reader == null)
            {
                return -1;
            }

            int count = -1;

            if (reader.Read())
            {
                count = int.Parse(reader["COUNT"].ToString());
            }
            reader.Close();

            return count;
        }


        /// <summary>
        /// 予約一覧、会計精算での顧客マスタ新規登録の際に簡易登録する登録情報を追加します
        /// </summary>
        /// <param name="customer">顧客情報</param>
        public bool CustomerTempInsert(Customer customer)
        {
            this.InitializeParameter();

            // Stores only the codes, names and phone parts; the new RowID goes in as ?RowID and,
            // unlike Insert, is not written back to customer.
            this.AddParameter("?CustomerCode", customer.CustomerCode);
            this.AddParameter("?MemberCode", customer.MemberCode);
            this.AddParameter("?NameS", customer.Name.Surname);
            this.AddParameter("?NameF", customer.Name.Firstname);
            this.AddParameter("?KanaNameS", customer.KanaName.Surname);
			this.AddParameter("?KanaNameF", customer.KanaName.Firstname);
            this.AddParameter("?Tel1", customer.Tel.Tel1);
            this.AddParameter("?Tel2", customer.Tel.Tel2);
            this.AddParameter("?Tel3", customer.Tel.Tel3);
            this.AddParameter("?RowID", this.GetNewRowID());

            // True only when ExecuteInsert reports exactly one row; the numbering helper is not
            // consulted here.
            return this.ExecuteInsert("CUSI021001") == 1;
        }

        /// <summary>
        /// 顧客コードを発番します。
        /// </summary>
        public LatestNumber GetNewCustomerCode()
        {
            // On error errorCode is set to -1, yet the LatestNumber is still returned, so callers
            // must check the error state as well as the value.
            LatestNumber ln = this.internalLatestNumberDao.GetNewCustomerCode();
            if (this.internalLatestNumberDao.IsError())
            {
                this.errorCode = -1;
            }
            return ln;
        }

        /// <summary>
        /// 会員番号を発番します。
        /// </summary>
        public LatestNumber GetNewMemberCode()
        {
            // Same error handling as GetNewCustomerCode, for member numbers.
            LatestNumber ln = this.internalLatestNumberDao.GetNewMemberCode();
            if (this.internalLatestNumberDao.IsError())
            {
                this.errorCode = -1;
            }
            return ln;
        }

        /// <summary>
        /// 一度取得した新規番号は使われない（保存されない場合）ため保存は行わず新規番号を取得した時点を予約する。
        /// ただし、前回の番号と比較して、より大きな番号が確保された場合は保存を行う。
        /// </summary>
        public bool ReturnNewCodeNumber(LatestNumber latestNumber)
        {
            // Delegates to the numbering helper; Insert makes the same call to hand back numbers
            // after an unsuccessful insert.
            return this.internalLatestNumberDao.ReturnNewCodeNumber(latestNumber);
        }

       /// <summary>
		/// 顧客の簡易検索結果を取得します。
       /// </summary>
		/// <param name="sexKind">性別</param>
		/// <param name="kanaName">検索条件：顧客かな氏名</param>
		/// <param name="tel">検索条件：顧客電話番号</param>
		/// <returns>顧客リスト</returns>
		public IList<Customer> GetEasySearchedCustomerList(SexKind sexKind, Name kanaName, Tel tel)
		{

			// Both lists cover the same twelve columns. The field list holds them as one
			// pre-joined string, which GetFieldSQL passes on with only its trailing ", " trimmed.
			// The receive list makes GetDto fill just these columns.
			IList<string> sqlFieldList = new List<string>();
			// This local shadows the field, but GetList stores it into the field, so after this
			// search GetDto keeps reading only these twelve columns until GetCustomer or another
			// GetList replaces the list.
			IList<string> receiveFieldList = new List<string>();

			sqlFieldList.Add(@"CST.NameS, CST.NameF, CST.CustomerRegKind, CST.Tel1, CST.Tel2, CST.Tel3, CST.SexKind, CST.CustomerCode, CST.MemberCode, CST.Remark, CST.ChargeCode, CST.RowID");
			receiveFieldList.Add("NameS");
			receiveFieldList.Add("NameF");
			receiveFieldList.Add("CustomerRegKind");
			receiveFieldList.Add("Tel1");
			receiveFieldList.Add("Tel2");
			receiveFieldList.Add("Tel3");
			receiveFieldList.Add("SexKind");
			receiveFieldList.Add("CustomerCode");
			receiveFieldList.Add("MemberCode");
			receiveFieldList.Add("Remark");
			receiveFieldList.Add("ChargeCode");
			receiveFieldList.Add("RowID");

			List<string> whereList = new List<string>();
			List<string> orderList = new List<string>();

			// Each non-empty input adds a prefix LIKE condition and an ORDER BY column, in this
			// fixed order; for example the surname O'Ha gives "CST.KanaNameS LIKE 'O''Ha%'". A
			// null part is not equal to "", and since EscapeLiteral returns null it yields LIKE
			// '%'.
			if (kanaName.Surname != "")
			{
				whereList.Add("CST.KanaNameS LIKE '" + this.EscapeLiteral(kanaName.Surname) + "%'");
				orderList.Add("CST.KanaNameS");
			}
			if (kanaName.Firstname != "")
			{
				whereList.Add("CST.KanaNameF LIKE '" + this.EscapeLiteral(kanaName.Firstname) + "%'");
				orderList.Add("CST.KanaNameF");
			}
			if (tel.Tel1 != "")
			{
				whereList.Add("CST.Tel1 LIKE '" + this.EscapeLiteral(tel.Tel1) + "%'");
				orderList.Add("CST.Tel1");
			}
			if (tel.Tel2 != "")
			{
				whereList.Add("CST.Tel2 LIKE '" + this.EscapeLiteral(tel.Tel2) + "%'");
				orderList.Add("CST.Tel2");
			}
			if (tel.Tel3 != "")
			{
				whereList.Add("CST.Tel3 LIKE '" + this.EscapeLiteral(tel.Tel3) + "%'");
				orderList.Add("CST.Tel3");
			}
			// Sex is matched exactly, and only when it differs from SexKind.None.
			if (sexKind.Kind != SexKind.None.Kind)
			{
				whereList.Add("CST.SexKind = '" + sexKind.Kind + "'");
				orderList.Add("CST.SexKind DESC");
			}

			// With no conditions at all, the fixed default order is used and every customer
			// qualifies, up to the 100-row limit below.
			if (orderList.Count == 0)
			{
				orderList.Add("CST.KanaNameS");
				orderList.Add("CST.KanaNameF");
				orderList.Add("CST.Tel1");
				orderList.Add("CST.Tel2");
				orderList.Add("CST.Tel3");
				orderList.Add("CST.SexKind DESC");
			}

			// HAVING is added even though it is empty, because GetConditionSQL reads both keys.
			HashtableList conditionsList = new HashtableList();
			conditionsList.Add("WHERE", whereList);
			conditionsList.Add("HAVING", new List<string>());


			// Offset 0 and count 100 ask the base reader for the first page of at most 100 rows.
			return this.GetList(sqlFieldList, conditionsList, orderList, receiveFieldList, 0, 100);

		}

		/// <summary>
		/// SQL文字列リテラル内のバックスラッシュと引用符をエスケープします。
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>エスケープ済みの値</returns>
		private string EscapeLiteral(string value)
		{
			// Backslashes are doubled first and single quotes second, so a\'b becomes a\\''b; null
			// is returned as null.
			return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
		}
	}
}
