/*
 * Reads and writes membership-applicant records through the inherited DAO helpers. Queries named
 * by codes such as APAS000010 return an IDataReader, whose columns are copied into
 * ApplicantAddress, Mail or CertificateKind objects, and writes send the same applicant fields as
 * "?"-prefixed parameters. Each operation calls InitializeParameter first, then adds its own
 * parameters, then runs a query, update or procedure; SetApplicantAddressParameters is the
 * parameter builder shared by Insert and InsertWithConvert. InsertWithConvert does not use the
 * inherited execute helpers but sends a BinaryRequest through
 * ResourceManager.CommunicationController, and a null reader becomes a null result (or -1 for the
 * history number) rather than an exception.
 */
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Net.Data;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO {

	/// <summary>
	///	入会DAO（新規入会：APA,アップデート：APL,履歴新規入会：APAS）
	/// </summary>
	public sealed class ApplicantDao : AbstractDaoBase {

		/// <summary>
		/// プライベートコンストラクタ
		/// </summary>
		private ApplicantDao() {
		}

		/// <summary>
		///	ApplicantDao インスタンスの作成
		/// </summary>
		/// <returns> 作成したApplicantDaoを返す</returns>
		public static ApplicantDao Create() {
			// Instances can only be obtained through this factory because the constructor is
			// private, and each call returns a new DAO.
			return new ApplicantDao();
		}

		#region SELECT系
		/// <summary>
		///	最新の入会ステータス取得処理（APAS000010）
		/// </summary>
		/// <returns>申込者情報</returns>
		public ApplicantAddress GetApplicantAddress()
		{
			//パラメータ情報
			InitializeParameter();	

			//DBアクセス
			IDataReader reader = GetReader("APAS000010", 0, 1);
			// A null reader from GetReader is returned as null, the same result as the no-row case
			// below, so callers cannot tell the two apart.
			if (reader == null) {
				return null;
			}

			ApplicantAddress applicantAddress = null;

			//データ取得処理
			if (reader.Read())
			{
				// Only the first row is mapped; any further rows are ignored.
				applicantAddress = GetApplicantAddressDto(reader);
			}
			return applicantAddress;
		}

		/// <summary>
		///	申込者情報ＤＴＯ取得処理
		/// </summary>
		/// <param name="reader">SQL実行リーダー</param>
		/// <returns>申込者情報ＤＴＯ</returns>
		private ApplicantAddress GetApplicantAddressDto(IDataReader reader) {

			// Nested members such as ShopMgrName, ShopAddress and ShopTel are written into
			// directly, so the ApplicantAddress constructor must already have created them or
			// these assignments would throw NullReferenceException.
			ApplicantAddress applicantAddress = new ApplicantAddress();

			//申込者情報項目の取得
			applicantAddress.ApplicantCode = GetString(reader, "ApplicantCode");
			applicantAddress.ShopName = GetString(reader, "ShopName");
			applicantAddress.ShopKanaName = GetString(reader, "ShopKanaName");
			applicantAddress.ShopMgrName.Surname = GetString(reader, "ShopMgrNameS");
			applicantAddress.ShopMgrName.Firstname = GetString(reader, "ShopMgrNameF");
			applicantAddress.ShopMgrKanaName.Surname = GetString(reader, "ShopMgrKanaNameS");
			applicantAddress.ShopMgrKanaName.Firstname = GetString(reader, "ShopMgrKanaNameF");
			// Column names here match the parameter names in SetApplicantAddressParameters without
			// the "?" prefix; shop fields carry no prefix, while the corporate fields below use
			// "Corp".
			applicantAddress.ShopAddress.Number.High = GetString(reader, "AddressNumberH");
			applicantAddress.ShopAddress.Number.Low = GetString(reader, "AddressNumberL");
			applicantAddress.ShopAddress.Kind.Kind = GetString(reader, "AddressKind");
			applicantAddress.ShopAddress.Name1 = GetString(reader, "AddressName1");
			applicantAddress.ShopAddress.Name2 = GetString(reader, "AddressName2");
			applicantAddress.ShopAddress.Name3 = GetString(reader, "AddressName3");
			applicantAddress.ShopAddress.Name4 = GetString(reader, "AddressName4");
			applicantAddress.ShopTel.Tel1 = GetString(reader, "Tel1");
			applicantAddress.ShopTel.Tel2 = GetString(reader, "Tel2");
			applicantAddress.ShopTel.Tel3 = GetString(reader, "Tel3");
			applicantAddress.ShopFax.Tel1 = GetString(reader, "Fax1");
			applicantAddress.ShopFax.Tel2 = GetString(reader, "Fax2");
			applicantAddress.ShopFax.Tel3 = GetString(reader, "Fax3");
			// The mail address is stored as separate user and domain parts, and the domain comes
			// from the EmailServer column.
			applicantAddress.ShopMail.User = GetString(reader, "EmailUser");
			applicantAddress.ShopMail.Domain = GetString(reader, "EmailServer");
			applicantAddress.BusinessKind.Kind = GetString(reader, "BusinessKind");
			applicantAddress.BusinessKindOther = GetString(reader, "BusinessKindOther");
			applicantAddress.CorpFormKind.Kind = GetString(reader, "CorpFormKind");
			applicantAddress.CorpName = GetString(reader, "CorpName");
			applicantAddress.CorpKanaName = GetString(reader, "CorpKanaName");
			applicantAddress.PresidentName.Surname = GetString(reader, "PresidentNameS");
			applicantAddress.PresidentName.Firstname = GetString(reader, "PresidentNameF");
			applicantAddress.PresidentKanaName.Surname = GetString(reader, "PresidentKanaNameS");
			applicantAddress.PresidentKanaName.Firstname = GetString(reader, "PresidentKanaNameF");
			applicantAddress.CorpAddress.Number.High = GetString(reader, "CorpAddressNumberH");
			applicantAddress.CorpAddress.Number.Low = GetString(reader, "CorpAddressNumberL");
			applicantAddress.CorpAddress.Kind.Kind = GetString(reader, "CorpAddressKind");
			applicantAddress.CorpAddress.Name1 = GetString(reader, "CorpAddressName1");
			applicantAddress.CorpAddress.Name2 = GetString(reader, "CorpAddressName2");
			applicantAddress.CorpAddress.Name3 = GetString(reader, "CorpAddressName3");
			applicantAddress.CorpAddress.Name4 = GetString(reader, "CorpAddressName4");
			applicantAddress.CorpTel.Tel1 = GetString(reader, "CorpTel1");
			applicantAddress.CorpTel.Tel2 = GetString(reader, "CorpTel2");
			applicantAddress.CorpTel.Tel3 = GetString(reader, "CorpTel3");
			applicantAddress.CorpFax.Tel1 = GetString(reader, "CorpFax1");
			applicantAddress.CorpFax.Tel2 = GetString(reader, "CorpFax2");
			applicantAddress.CorpFax.Tel3 = GetString(reader, "CorpFax3");
			applicantAddress.CorpMail.User = GetString(reader, "CorpEmailUser");
			applicantAddress.CorpMail.Domain = GetString(reader, "CorpEmailServer");
			return applicantAddress;
		}
		#endregion

		#region INSERTSPROC系
		/// <summary>
		///	入会・主メインテナンス申込（APA000010）
		/// </summary>
		/// <param name="applicantAddress">申込者情報</param>
		/// <returns>入会・主メインテナンス申込件数</returns>
		public int Insert(ApplicantAddress applicantAddress) {

			//パラメータ情報
			InitializeParameter();
			// Besides adding parameters, this call assigns a new RowID to the caller's
			// applicantAddress object.
			SetApplicantAddressParameters(applicantAddress);

			//DBアクセス
			return ExecuteProcedure(10);
		}

		/// <summary>
		///	入会・主メインテナンス申込コンバート（TAP000030）
		/// </summary>
		/// <param name="applicantAddress">申込者情報</param>
		/// <param name="trialConvertKind">仮会→正会コンバート</param>
		/// <returns>shop_code / shop_password</returns>
		public string[] InsertWithConvert(ApplicantAddress applicantAddress, TrialConvertKind trialConvertKind) {
			//パラメータ情報
			InitializeParameter();
			// The convert flag is added before the applicant fields, so it comes first in the
			// parameter list.
			AddParameter("?TrialConvertKind", trialConvertKind.Kind);
			SetApplicantAddressParameters(applicantAddress);

			// リクエスト送信
			IRequest request = new BinaryRequest(Request.RequestType.DbProcedure, parameterCollection.ParamsList.Count);
			request.ParameterCollection = parameterCollection;

			// サーバから返ってくるSQLデータを取得
			IDataReader reader = ResourceManager.CommunicationController.TrialConvert(request);
			if (reader == null) {
				return null;
			}

			// If the reader has no row, it is still closed and null is returned.
			string[] result = null;
			if (reader.Read()) {
				// The direct casts require both columns to hold strings; element 0 is the shop
				// code and element 1 the shop password.
				result = new string[2] {
					(string)reader["ShopCode"],
					(string)reader["ShopPassword"]
				};
			}
			reader.Close();

			return result;
		}

		#endregion

		/// <summary>
		///	申込者情報パラメータ設定処理
		/// </summary>
		/// <param name="applicantAddress">申込者情報ＤＴＯ</param>
		private void SetApplicantAddressParameters(ApplicantAddress applicantAddress) {
			// The new row ID is written back onto the DTO, so the caller keeps the ID that the
			// insert used.
			applicantAddress.RowID = GetNewRowID();
			AddParameter("?NewRowID", applicantAddress.RowID);
			// ApplicantCode is sent only when it is non-empty; a null or empty code leaves the
			// parameter out entirely rather than sending an empty value.
			if (!string.IsNullOrEmpty(applicantAddress.ApplicantCode)) {
				AddParameter("?ApplicantCode", applicantAddress.ApplicantCode);
			}
			// HistoryNumber is sent as its string form, so 3 is sent as "3".
			AddParameter("?HistoryNumber", applicantAddress.HistoryNumber.ToString());
			AddParameter("?ShopName", applicantAddress.ShopName);
			AddParameter("?ShopKanaName", applicantAddress.ShopKanaName);
			AddParameter("?ShopMgrNameS", applicantAddress.ShopMgrName.Surname);
			AddParameter("?ShopMgrNameF", applicantAddress.ShopMgrName.Firstname);
			AddParameter("?ShopMgrKanaNameS", applicantAddress.ShopMgrKanaName.Surname);
			AddParameter("?ShopMgrKanaNameF", applicantAddress.ShopMgrKanaName.Firstname);
			AddParameter("?AddressNumberH", applicantAddress.ShopAddress.Number.High);
			AddParameter("?AddressNumberL", applicantAddress.ShopAddress.Number.Low);
			AddParameter("?AddressKind", applicantAddress.ShopAddress.Kind.Kind);
			AddParameter("?AddressName1", applicantAddress.ShopAddress.Name1);
			AddParameter("?AddressName2", applicantAddress.ShopAddress.Name2);
			AddParameter("?AddressName3", applicantAddress.ShopAddress.Name3);
			AddParameter("?AddressName4", applicantAddress.ShopAddress.Name4);
			AddParameter("?Tel1", applicantAddress.ShopTel.Tel1);
			AddParameter("?Tel2", applicantAddress.ShopTel.Tel2);
			AddParameter("?Tel3", applicantAddress.ShopTel.Tel3);
			AddParameter("?Fax1", applicantAddress.ShopFax.Tel1);
			AddParameter("?Fax2", applicantAddress.ShopFax.Tel2);
			AddParameter("?Fax3", applicantAddress.ShopFax.Tel3);
			AddParameter("?EmailUser", applicantAddress.ShopMail.User);
			AddParameter("?EmailServer", applicantAddress.ShopMail.Domain);
			AddParameter("?BusinessKind", applicantAddress.BusinessKind.Kind);
			AddParameter("?BusinessKindOther", applicantAddress.BusinessKindOther);
			AddParameter("?CorpFormKind", applicantAddress.CorpFormKind.Kind);
			AddParameter("?CorpName", applicantAddress.CorpName);
			AddParameter("?CorpKanaName", applicantAddress.CorpKanaName);
			AddParameter("?PresidentNameS", applicantAddress.PresidentName.Surname);
			AddParameter("?PresidentNameF", applicantAddress.PresidentName.Firstname);
			AddParameter("?PresidentKanaNameS", applicantAddress.PresidentKanaName.Surname);
			AddParameter("?PresidentKanaNameF", applicantAddress.PresidentKanaName.Firstname);
			AddParameter("?CorpAddressNumberH", applicantAddress.CorpAddress.Number.High);
			AddParameter("?CorpAddressNumberL", applicantAddress.CorpAddress.Number.Low);
			AddParameter("?CorpAddressKind", applicantAddress.CorpAddress.Kind.Kind);
			AddParameter("?CorpAddressName1", applicantAddress.CorpAddress.Name1);
			AddParameter("?CorpAddressName2", applicantAddress.CorpAddress.Name2);
			AddParameter("?CorpAddressName3", applicantAddress.CorpAddress.Name3);
			AddParameter("?CorpAddressName4", applicantAddress.CorpAddress.Name4);
			AddParameter("?CorpTel1", applicantAddress.CorpTel.Tel1);
			AddParameter("?CorpTel2", applicantAddress.CorpTel.Tel2);
			AddParameter("?CorpTel3", applicantAddress.CorpTel.Tel3);
			AddParameter("?CorpFax1", applicantAddress.CorpFax.Tel1);
			AddParameter("?CorpFax2", applicantAddress.CorpFax.Tel2);
			AddParameter("?CorpFax3", applicantAddress.CorpFax.Tel3);
			AddParameter("?CorpEmailUser", applicantAddress.CorpMail.User);
			AddParameter("?CorpEmailServer", applicantAddress.CorpMail.Domain);
		}

		/// <summary>
		///	依託証書発行停止区分取得
		/// </summary>
		/// <returns>証書発行停止区分</returns>
		public CertificateKind GetCertificateKind()
		{
			//パラメータ情報
			InitializeParameter();	
			//DBアクセス
			IDataReader reader = GetReader("APLS000020");
			if (reader == null) {
				return null;
			}

			CertificateKind certificateKind = null;
			//データ取得処理
			if (reader.Read())
			{
				// A row yields a CertificateKind whose Kind is the column value as text. No row,
				// like a null reader, yields null, and IsTrial treats that as the trial state.
				certificateKind = CertificateKind.None;
				certificateKind.Kind = reader["CertificateKind"].ToString();

			}

			reader.Close();
			return certificateKind;
		}

		/// <summary>
		///	証書発行停止区分更新（待ち状態／停止状態）
		/// </summary>
		/// <param name="applicantAddress">申込者情報ＤＴＯ</param>
		/// <param name="certificateKind">証書発行停止区分</param>
		/// <returns> 証書発行停止区分</returns>
		public CertificateKind UpdateCertificateKind(ApplicantAddress applicantAddress, CertificateKind certificateKind) {
			// Only kinds for which IsHold or IsStop is true are changed and written. For these,
			// the passed object itself is modified by SetHoldRevise or SetStopRevise before the
			// update runs.
			if (certificateKind.IsHold()) { // 「１：証書発行待ち」の場合、
				certificateKind.SetHoldRevise();
			} else if (certificateKind.IsStop()) {
				certificateKind.SetStopRevise();
			} else {
				// Any other kind returns the same object unchanged, without any database access.
				return certificateKind; // 証書発行停止区分が変更無しならDBアップデート無しで終了する
			}

			//パラメータ情報
			InitializeParameter();	
			AddParameter("?ApplicantCode", applicantAddress.ApplicantCode);
			AddParameter("?CertificateKind", certificateKind.Kind);
			//DBアクセス
			if(ExecuteUpdate("APLU000010", 1) == 1) {		//アップデート件数
				return certificateKind;
			}
			else {
				return null;
			}
		}

		/// <summary>
		/// 新規履歴番号取得処理
		/// </summary>
		/// <returns>新規履歴番号</returns>
		public int GetNewHistoryNumber(ApplicantAddress applicantAddress) {
			//パラメータ情報
			InitializeParameter();
			// The latest history number is looked up for this ApplicantCode.
			AddParameter("?ApplicantCode", applicantAddress.ApplicantCode);
			//DBアクセス
			IDataReader reader = GetReader("APAS000020", 0, 1);
			if (reader == null) {
				// -1 means the query could not be read; history numbers produced by this method
				// otherwise start at 1.
				return -1;
			}

			//データ取得処理
			//今回の履歴番号
			int oldHistoryNumber = -1; 
			if (reader.Read()) {
				oldHistoryNumber = System.Convert.ToInt32(reader["HistoryNumber"]);
			}
			reader.Close();
			int newHistoryNumber = -1; //新規履歴番号の初期化
			//新規履歴番号
			if(oldHistoryNumber != -1) { 
				newHistoryNumber = oldHistoryNumber + 1;
			} else {
				newHistoryNumber = 1; //新規履歴番号 = 1
			}
			return newHistoryNumber;
		}

		/// <summary>
		/// ショップマネージャに対してメールするのはTrial（仮会）のメールアドレスのみ。
		///	なので、仮会メールアドレスを取得してくる。
		/// </summary>
		/// <returns>Trial申込者テーブルのメール情報（ユーザ名、ドメイン名）</returns>
		public Mail GetTrialShopMailFromTrial() {
			//パラメータ情報
			InitializeParameter();	
			//DBアクセス
			IDataReader reader = GetReader("TAPS000030", 0, 1);
			if (reader == null) {
				return null;
			}

			// The Mail object is created before the row check, so a missing row returns an empty
			// Mail rather than null; only a null reader gives null.
			Mail mail = new Mail();

			//データ取得処理
			if (reader.Read()) {
				mail.User = GetString(reader, "EmailUser");
				mail.Domain = GetString(reader, "EmailServer");
			}

			reader.Close();
			return mail;
		}

		/// <summary>
		/// 仮会状態以外の時にのみ情報を取りに行くメソッド
		/// </summary>
		/// <returns>試験店用申込者テーブルのメール情報（ユーザ名、ドメイン名）</returns>
		public Mail GetTrialShopMailFromMain() {
			//パラメータ情報
			InitializeParameter();	
			//DBアクセス
			IDataReader reader = GetReader("APLS000040", 0, 1);
			if (reader == null) {
				return null;
			}

			// Follows the same pattern as GetTrialShopMailFromTrial, but reads the Trial-prefixed
			// columns from APLS000040.
			Mail mail = new Mail();

			//データ取得処理
			if (reader.Read()) {
				mail.User = GetString(reader, "TrialEmailUser");
				mail.Domain = GetString(reader, "TrialEmailServer");
			}

			reader.Close();
			return mail;
		}

		/// <summary>
		/// Returns true whenever GetCertificateKind returns null, which covers both a null reader
		/// and a missing APLS000020 row. Each call runs that query again.
		/// </summary>
		public bool IsTrial() {
			CertificateKind kind = GetCertificateKind();

			return (kind == null);
		}
	}
}
