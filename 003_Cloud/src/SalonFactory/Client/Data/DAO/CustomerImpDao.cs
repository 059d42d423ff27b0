/*
 * Runs the database and file-transfer steps of one customer import, each keyed by an import
 * history number. CreateNewCustomerImpHistory inserts a history row under a row ID made on the
 * client and reads it back. CustomerImpUpload fetches FTP credentials from the server, uploads the
 * local file, then asks the server to import it. CustomerImp returns either progress counts or the
 * rows that could not be imported. Other queries find existing member codes, postal-code addresses
 * and used member numbers, and number allocation goes to an internal latest-number DAO. Each query
 * method starts with InitializeParameter, so calls on one instance must not interleave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using Cloud.SalonFactory.Client.Data.DTO;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// Built only through Create, because the constructor is private; each call gives a new
	/// instance with its own latest-number DAO and parameter set.
	/// </summary>
	public sealed class CustomerImpDao : AbstractDaoBase
	{
		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);		// ロガー

		/** 最新番号取得用DAO */
		private InternalLatestNumberDao internalLatestNumberDao = InternalLatestNumberDao.Create();


		#region 作成
		/// <summary>
		/// このクラスの新しいインスタンスを作成します。
		/// </summary>
		/// <returns>このクラスの新しいインスタンス。</returns>
		public static CustomerImpDao Create()
		{
			return new CustomerImpDao();
		}





		/// <summary>
		/// コンストラクタ。
		/// </summary>
		private CustomerImpDao()
		{
		}
		#endregion

		#region 仮登録前顧客情報取得
		/// <summary>
		/// 仮登録前顧客情報の一覧を取得します。
		/// </summary>
		/// <param name="historyNumber">顧客情報取込履歴番号</param>
		/// <param name="offset">取得開始位置。</param>
		/// <param name="count">取得件数。0の場合すべて。</param>
		/// <returns>取得した仮登録前顧客情報。</returns>
		public IList<TempCustomer> GetTempCustomerList(long historyNumber, int offset, int count)
		{
			IList<TempCustomer> tempCustomerList = new List<TempCustomer>();

			InitializeParameter();

			AddParameter("?HistoryNumber", historyNumber.ToString());


			// The offset and count page the result; per the parameter doc, a count of 0 returns
			// every row. A null reader is passed on as null, so callers can tell a failed query
			// (null) from an import with no rows (empty list).
			IDataReader reader = GetReader("CUIS010001", offset, count);
			if (reader == null)
			{
				return null;
			}

			while (reader.Read())
			{
				tempCustomerList.Add(GetTempCustomer(reader));
			}

			// The reader is closed only after every row has been read; an exception in
			// GetTempCustomer skips this close.
			reader.Close();

			return tempCustomerList;
		}

		/// <summary>
		/// IDataRederから仮登録前顧客情報を取得します。
		/// </summary>
		/// <param name="reader">データリーダー</param>
		/// <returns>仮登録前顧客情報。</returns>
		public TempCustomer GetTempCustomer(IDataReader reader)
		{
			TempCustomer tempCustomer = new TempCustomer();

			// Numeric columns are read as text and converted. A null string becomes 0, but an
			// empty or non-numeric string throws FormatException and aborts the whole list read.
			tempCustomer.RowNum = Convert.ToInt32(GetString(reader, "RowNumber"));
			tempCustomer.CustomerCode = GetString(reader, "CustomerCode");
			tempCustomer.CustomerPassword = GetString(reader, "CustomerPassword");
			tempCustomer.MemberCode = GetString(reader, "MemberCode");
			tempCustomer.Name.Surname = GetString(reader, "NameS");
			tempCustomer.Name.Firstname = GetString(reader, "NameF");
			tempCustomer.KanaName.Surname = GetString(reader, "KanaNameS");
			tempCustomer.KanaName.Firstname = GetString(reader, "KanaNameF");
			tempCustomer.SexKind.Kind = GetString(reader, "SexKind");
			// The birthday is stored as separate kind, year, month and day columns; the same
			// conversion rule applies to the three numeric parts.
			tempCustomer.Birthday.Kind.Kind = GetString(reader, "BirthKind");
			tempCustomer.Birthday.Year = Convert.ToInt32(GetString(reader, "BirthYear"));
			tempCustomer.Birthday.Month = Convert.ToInt32(GetString(reader, "BirthMonth"));
			tempCustomer.Birthday.Day = Convert.ToInt32(GetString(reader, "BirthDay"));
			tempCustomer.Address.Number.High = GetString(reader, "AddressNumberH");
			tempCustomer.Address.Number.Low = GetString(reader, "AddressNumberL");
			tempCustomer.Address.Kind.Kind = GetString(reader, "AddressKind");
			tempCustomer.Address.Name1 = GetString(reader, "AddressName1");
			tempCustomer.Address.Name2 = GetString(reader, "AddressName2");
			tempCustomer.Address.Name3 = GetString(reader, "AddressName3");
			tempCustomer.Address.Name4 = GetString(reader, "AddressName4");
			tempCustomer.Tel.Tel1 = GetString(reader, "Tel1");
			tempCustomer.Tel.Tel2 = GetString(reader, "Tel2");
			tempCustomer.Tel.Tel3 = GetString(reader, "Tel3");
			tempCustomer.Cellular.Tel1 = GetString(reader, "Cellular1");
			tempCustomer.Cellular.Tel2 = GetString(reader, "Cellular2");
			tempCustomer.Cellular.Tel3 = GetString(reader, "Cellular3");
			tempCustomer.Mail.User = GetString(reader, "EmailUser");
			// The EmailServer column fills the Domain part of the mail address.
			tempCustomer.Mail.Domain = GetString(reader, "EmailServer");
			tempCustomer.Remark = GetString(reader, "Remark");
			tempCustomer.MemberCodingKind.Kind = GetString(reader, "MemberCodingKind");
			tempCustomer.RowID = GetString(reader, "RowID");

			return tempCustomer;
		}
		#endregion


		#region ファイル取込
		/// <summary>
		/// 顧客情報ファイルの取込処理を行います。
		/// </summary>
		/// <param name="historyNumber">顧客情報取込履歴番号</param>
		/// <param name="fileName">取込送信ファイル名（フルパス）</param>
		/// <param name="fileKey">取込送信ファイル名キー</param>
		/// <param name="hashValue">ファイルハッシュ値</param>
		/// <returns>処理結果が正常に終了した場合は0を返し、エラーの場合はエラーコードを返します。</returns>
		public int CustomerImpUpload(long historyNumber, string fileName, string fileKey, string hashValue)
		{
			InitializeParameter();
			AddParameter("?HistoryNumber", historyNumber.ToString());
			AddParameter("?HashValue", hashValue);
			AddParameter("?FileKey", fileKey);

			// サーバーから、FTP情報（ユーザID,パスワード）、フルファイル名を取得する
			IDataReader reader = GetReader(15);
			// This returns -1, the same value as a failed transfer, so the value alone does not
			// show which step failed.
			if (reader == null)
			{
				return -1;
			}
			
			// ユーザID、パスワードを取得
			string ftpUser = "";
			string ftpPass = "";
			// If the reader yields no row, both credentials stay empty strings and the upload is
			// still attempted with them.
			if (reader.Read())
			{
				ftpUser = reader["FtpUser"].ToString();
				ftpPass = reader["FtpPass"].ToString();
			}

			// ファイル送信
			try
			{
				WebClient wc = new WebClient();
				wc.Credentials = new NetworkCredential(ftpUser, ftpPass);
				wc.UploadFile("ftp://" + ClientConfigs.NewworkSettings.MainServers[0].Host	// FTP接続する際はFTPメインサーバ指定
										+ "/cstimp_" + Sys.ResourceManager.Shop.Code + "_" + historyNumber + ".sql.gz", fileName);
				wc.Dispose();
			}
			catch (Exception ex)
			{
				// The full exception is logged only at Debug level; the Error level gets a fixed
				// message.
				logger.Debug(ex);
				logger.Error("ファイルの送信に失敗。");
				return -1;
			}

			// アップロード完了を通知し、インポートを実施
			InitializeParameter();
			// The same three parameters are added again after the reset, so the completion call
			// receives exactly the values the credential lookup did.
			AddParameter("?HistoryNumber", historyNumber.ToString());
			AddParameter("?HashValue", hashValue);
			AddParameter("?FileKey", fileKey);

			// The procedure's result is returned unchanged; per the method contract, 0 means
			// success.
			return ExecuteProcedure(13);
		}
		#endregion


		#region 顧客情報取込履歴
		/// <summary>
		/// 顧客情報取込履歴に新規レコードを追加します。
		/// </summary>
		/// <returns>取得した顧客情報取込履歴。</returns>
		public CustomerImpHistory CreateNewCustomerImpHistory()
		{
			InitializeParameter();

			// The row ID made here is the only link between the insert and the read-back below.
			string newRowID = GetNewRowID();
			AddParameter("?NewRowID", newRowID);

			// Exactly one inserted row is required; any other count returns null without reading
			// anything.
			int count = ExecuteInsert("CIHI010001", 1);
			if (count == 1)
			{
				// 挿入した顧客情報取込履歴取得用パラメータ設定
				InitializeParameter();
				AddParameter("?RowID", newRowID);


				// 顧客情報取込履歴取得処理の実行
				IDataReader reader = GetReader("CIHS010001", 0, 1);
				if (reader == null)
				{
					return null;
				}

				CustomerImpHistory customerImpHistory = null;
				// If the read-back finds no row, null is returned after the reader is closed.
				if (reader.Read())
				{
					customerImpHistory = GetCustomerImpHistory(reader);
				}
				reader.Close();

				return customerImpHistory;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 顧客情報取込履歴を更新します。
		/// </summary>
		/// <param name="customerImpHistory">顧客情報取込履歴。</param>
		/// <returns>処理結果が正常に終了した場合は0を返し、エラーの場合はエラーコードを返します。</returns>
		public int UpdateCustomerImpHistory(CustomerImpHistory customerImpHistory)
		{
			InitializeParameter();
			// Only the history number, status kind and row ID are sent; other history fields are
			// not written by this method.
			AddParameter("?HistoryNumber", customerImpHistory.HistoryNumber.ToString());
			AddParameter("?ImportStatusKind", customerImpHistory.ImportStatusKind.Kind);
			AddParameter("?RowID", customerImpHistory.RowID);

			return ExecuteUpdate("CIHU010001", 1);
		}

		/// <summary>
		/// IDataRederから顧客情報取込履歴を取得します。
		/// </summary>
		/// <param name="reader">データリーダー</param>
		/// <returns>顧客情報取込履歴。</returns>
		public CustomerImpHistory GetCustomerImpHistory(IDataReader reader)
		{
			CustomerImpHistory customerImpHistory = new CustomerImpHistory();

			// The history number goes through the string form into a long, with the same null and
			// format rules as the other numeric columns.
			customerImpHistory.HistoryNumber = Convert.ToInt64(GetString(reader, "HistoryNumber"));
			customerImpHistory.StartDateTime = GetDateTime(reader, "StartDateTime");
			customerImpHistory.UploadStartDateTime = GetDateTime(reader, "UploadStartDateTime");
			customerImpHistory.TempRegStartDateTime = GetDateTime(reader, "TempRegStartDateTime");
			customerImpHistory.CustomerRegStartDateTime = GetDateTime(reader, "CustomerRegStartDateTime");
			customerImpHistory.EndDateTime = GetDateTime(reader, "EndDateTime");
			customerImpHistory.ImportStatusKind.Kind = GetString(reader, "ImportStatusKind");
			customerImpHistory.HashValue = GetString(reader, "HashValue");
			customerImpHistory.FileKey = GetString(reader, "FileKey");
			customerImpHistory.RegCount = Convert.ToInt32(GetString(reader, "RegCount"));
			customerImpHistory.RowID = GetString(reader, "RowID");

			return customerImpHistory;
		}
		#endregion


		#region 顧客情報取込処理
		/// <summary>
		/// 顧客情報の取込処理を行います。
		/// </summary>
		/// <param name="historyNumber">顧客情報取込履歴番号</param>
		/// <param name="impTimeCount">インポートループ時間</param>
		/// <returns>処理中の場合は取込件数の配列（今回件数・総件数）、それ以外はエラー情報のリスト</returns>
		public object CustomerImp(long historyNumber, int impTimeCount)
		{
			InitializeParameter();
			AddParameter("?HistoryNumber", historyNumber.ToString());
			AddParameter("?ImpTimeCount", impTimeCount.ToString());

			IDataReader reader = null;
			try
			{
				// The long timeout covers only this read. The finally block restores the short
				// timeout even if GetReader throws, so later calls on this instance do not keep
				// the long timeout.
				SetLongTimeout();
				reader = GetReader(14);
			}
			finally
			{
				SetShortTimeOut();
			}
			if (reader == null)
			{
				return null;
			}

			// ループ取込制御戻り値用：処理中カウント
			int[] impArray = null;

			// EXCEPTION戻り値用HashtableList
			IList<HashtableList> errorResult = new List<HashtableList>();

			while (reader.Read())
			{
				// The row shape decides the meaning. A row with exactly two columns is a progress
				// row and is returned at once as {this pass, total so far}, so a row (500, 1500)
				// gives {500, 1500}. Any other shape is an error row and is collected.
				if (reader.FieldCount == 2)
				{
					// ループ取込制御戻り値=処理中カウント
					impArray = new int[] {
					Convert.ToInt32(reader["ImpCount"]),		// 今回取込件数
					Convert.ToInt32(reader["TotalCount"])		// 現在までに取込んだ総件数
					};

					// The reader is closed before the early return, because the close at the end
					// is skipped on this path.
					reader.Close();

					return impArray;
				}
				else
				{
					HashtableList errorHash = new HashtableList();
					// 主要項目をHashtableに追加
					errorHash.Add("RowNumber", reader["RowNumber"].ToString());				// ※RowNumber追加の理由：今回の取込で同一会員CDのデータが存在すると2件目以降で取込不可
					errorHash.Add("MemberCode", reader["MemberCode"].ToString());
					errorHash.Add("MemberCodingKind", reader["MemberCodingKind"].ToString());
					errorHash.Add("NameS", reader["NameS"].ToString());
					errorHash.Add("NameF", reader["NameF"].ToString());
					errorHash.Add("KanaNameS", reader["KanaNameS"].ToString());
					errorHash.Add("KanaNameF", reader["KanaNameF"].ToString());
					errorResult.Add(errorHash);
				}
			}
			reader.Close();

			// The error list is returned when no progress row appeared; it is empty if the reader
			// had no rows.
			return errorResult;
		}
		#endregion


		#region 会員判別・住所取得
		/// <summary>
		/// 指定した会員番号のうち、既に存在する会員番号を取得します。
		/// </summary>
		/// <param name="historyNumber">顧客情報取込履歴番号</param>
		/// <param name="memberCodeList">会員判別を行う対象の会員番号平文リスト</param>
		/// <returns>既に存在する会員番号のリスト。</returns>
		public IList<string> GetExistMemberCodes(long historyNumber, ICollection<string> memberCodeList)
		{
			// 取得数が0の場合, ここで戻り値を作ってリターン
			if (memberCodeList.Count == 0)
			{
				// An empty input returns an empty list without contacting the server.
				return new List<string>();
			}

			// パラメーターMemberCodesをを加工
			StringBuilder memberCodeBuilder = new StringBuilder();
			foreach (string memberCode in memberCodeList)
			{
				// Each code is quoted, with inner single quotes doubled, and followed by ", ". For
				// example, A1 and O'B give 'A1', 'O''B'. A null code throws
				// NullReferenceException.
				memberCodeBuilder.Append("'" + memberCode.Replace("'", "''") + "', ");
			}
			if (memberCodeBuilder.Length >= 2)
			{
				// This strips the trailing ", " left by the last item.
				memberCodeBuilder.Remove(memberCodeBuilder.Length - 2, 2);
			}


			InitializeParameter();
			AddParameter("?HistoryNumber", historyNumber.ToString());
			AddParameter("?MemberCodes", memberCodeBuilder.ToString());

			IDataReader reader = GetReader(12);
			if (reader == null)
			{
				return null;
			}

			// 戻り値形成
			IList<string> result = new List<string>();

			while (reader.Read())
			{
				result.Add(reader["MemberCode"].ToString());	// 会員コードの抽出
			}

			reader.Close();

			return result;
		}

		/// <summary>
		/// 住所情報を取得します。
		/// </summary>
		/// <param name="historyNumber">顧客情報取込履歴番号</param>
		/// <param name="addressNumberList">郵便番号のリスト</param>
		/// <returns>郵便番号をキーとした住所情報。</returns>
		public IDictionary<string, Address> GetAddressList(long historyNumber, IList<string> addressNumberList)
		{
			// 取得数が0の場合, ここで戻り値を作ってリターン
			if (addressNumberList.Count == 0)
			{
				return new Dictionary<string, Address>();
			}

			// パラメーターAddressNumbersをを加工
			StringBuilder addressNumberBuilder = new StringBuilder();
			foreach (string addressNumber in addressNumberList)
			{
				// A null postal code becomes '' because string concatenation treats the null as
				// empty. For example, 123 and null give '123', ''.
				addressNumberBuilder.Append("'" + (addressNumber == null ? null : addressNumber.Replace("'", "''")) + "', ");
			}
			if (addressNumberBuilder.Length >= 2)
			{
				addressNumberBuilder.Remove(addressNumberBuilder.Length - 2, 2);
			}


			InitializeParameter();
			AddParameter("?HistoryNumber", historyNumber.ToString());
			AddParameter("?AddressNumbers", addressNumberBuilder.ToString());

			IDataReader reader = GetReader(12);
			if (reader == null)
			{
				return null;
			}

			// 戻り値形成
			IDictionary<string, Address> result = new Dictionary<string, Address>();

			while (reader.Read())
			{
				Address address = new Address();
				address.Number.High = reader["AddressNumberH"].ToString();
				address.Number.Low = reader["AddressNumberL"].ToString();
				address.Kind.Kind = reader["AddressKind"].ToString();
				// Dictionary.Add throws ArgumentException if two rows produce the same formatted
				// postal-code key.
				result.Add(address.Number.ToString(""), address);
			}

			reader.Close();

			return result;
		}
		#endregion


		#region 最新番号取得
		/// <summary>
		/// 新しい顧客番号を取得します。
		/// </summary>
		/// <returns>新しい顧客番号。</returns>
		public LatestNumber GetNewCustomerCode()
		{
			// A failure is detected through the inner DAO's IsError and recorded here by setting
			// errorCode to -1; the number is returned either way.
			LatestNumber latestNumber = internalLatestNumberDao.GetNewCustomerCode();
			if (internalLatestNumberDao.IsError())
			{
				errorCode = -1;
			}

			return latestNumber;
		}

		/// <summary>
		/// 新しい会員番号を取得します。
		/// </summary>
		/// <returns>新しい会員番号。</returns>
		public LatestNumber GetNewMemberCode()
		{
			// This uses the same error mapping as GetNewCustomerCode.
			LatestNumber latestNumber = internalLatestNumberDao.GetNewMemberCode();
			if (internalLatestNumberDao.IsError())
			{
				errorCode = -1;
			}

			return latestNumber;
		}

		/// <summary>
		/// 新規採番番号を返却します。
		/// </summary>
		/// <param name="latestNumber">新規採番番号</param>
		/// <returns>成功、失敗</returns>
		public bool ReturnNewCodeNumber(LatestNumber latestNumber)
		{
			// The call is passed straight to the inner DAO; errorCode is not touched on failure.
			return internalLatestNumberDao.ReturnNewCodeNumber(latestNumber);
		}
		#endregion


		#region 会員番号チェック
		/// <summary>
		/// 指定した会員番号以降の番号のうち、すでに使用されている番号を取得する。
		/// </summary>
		/// <param name="baseMemberCodeNumber">検索対象となる基準会員番号の数値部。検索を行わない場合は0。</param>
		/// <returns>すでに使用されている番号の数値部。</returns>
		public IList<Int64> GetInvalidMemberCodeNumbers(Int64 baseMemberCodeNumber)
		{
			// 戻り値初期化
			IList<Int64> result = new List<Int64>();

			InitializeParameter();
			// The base number is sent as text; per the parameter doc, 0 means no search.
			AddParameter("?BaseMemberCode", baseMemberCodeNumber.ToString());

			IDataReader reader = GetReader("CUSS010011");
			if (reader == null)
			{
				return null;
			}

			while (reader.Read())
			{
				// Each member code must be numeric text; otherwise Convert.ToInt64 throws
				// FormatException.
				result.Add(Convert.ToInt64(reader["MemberCode"].ToString()));
			}

			reader.Close();

			return result;
		}
		#endregion
	}
}
