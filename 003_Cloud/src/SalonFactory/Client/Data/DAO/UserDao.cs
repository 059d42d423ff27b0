/*
 * Reads and writes user accounts through the cached access base class, and keeps one shared
 * instance that every caller gets from Create. Lookups combine the cached rows with the root
 * account held by ResourceManager.Shop. That root account is put first in the user list and is
 * returned directly for its own code. Writes fill parameters and send the current RowID with a new
 * one, writing the new one back onto the User. Other methods check whether a user name or a staff
 * member is already used, make the next seven-digit user code, and compare passwords against the
 * in-memory object.
 */
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// ユーザデータアクセスオブジェクトです。
	/// </summary>
	public sealed class UserDao : AbstractCacheDaoBase
	{
		/// <summary>
		/// シングルトンインスタンス
		/// </summary>
		private static UserDao instance = new UserDao();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private UserDao()
			: base("USRS063001")
		{
		}

		/// <summary>
		/// アクセスオブジェクトのインスタンスを生成します。
		/// </summary>
		/// <returns>生成したアクセスオブジェクトを返します。</returns>
		public static UserDao Create()
		{
			return instance;
		}

		/// <summary>
		/// キャッシュを取得するための判定とユーザデータ取得を行ないます。
		/// </summary>
		/// <param name="reader">データソースリーダー</param>
		/// <returns>ユーザデータを返します。</returns>
		protected override IDto GetCacheDto(IDataReader reader)
		{
			// Each authorization column is wrapped in its own flag type built from the column's
			// string.
			User user = new User();

			user.UserCode = GetString(reader, "UserCode");
			user.UserName = GetString(reader, "UserName");
			user.UserPassword = GetString(reader, "UserPassword");
			user.EmployeeCode = GetString(reader, "EmployeeCode");
			user.AuthorizeFlag = new Cloud.SalonFactory.Common.Types.AuthorizeFlag(GetString(reader, "AuthorizeFlag"));
			user.MainPanelAuthorizeFlag = new Cloud.SalonFactory.Common.Types.MainPanelAuthorizeFlag(GetString(reader, "MainPanelAuthorizeFlag"));
			user.OptionOfferAuthorizeFlag = new Cloud.SalonFactory.Common.Types.OptionOfferAuthorizeFlag(GetString(reader, "OptionOfferAuthorizeFlag"));
			user.ExportAuthorizeFlag = new Cloud.SalonFactory.Common.Types.ExportAuthorizeFlag(GetString(reader, "ExportAuthorizeFlag"));
			user.DMAuthorizeFlag = new Cloud.SalonFactory.Common.Types.DMAuthorizeFlag(GetString(reader, "DMAuthorizeFlag"));
			user.RowID = GetString(reader, "RowID");

			return user;
		}

		/// <summary>
		/// ユーザリストを取得します。
		/// （リストの先頭は、システムにより設定されるルートアカウント）
		/// </summary>
		/// <returns>ユーザ情報のリストを返します。</returns>
		public IList<IDto> GetUserList()
		{
			// Loads the cache on first use, then copies it so inserting the root account at index
			// 0 leaves cacheList unchanged.
			if (this.cacheList == null) this.Initialize();

			IList<IDto> userList = new List<IDto>(cacheList);
			userList.Insert(0, Cloud.SalonFactory.Client.Sys.ResourceManager.Shop.Root);

			return userList;
		}

		/// <summary>
		/// キーに合致するユーザ情報を取得します。
		/// （キーが、ルートアカウントのコードと合致する場合は、システムにより設定されるルートアカウントを返す）
		/// </summary>
		/// <param name="key">ユーザコード</param>
		/// <returns>ユーザ情報を返します。</returns>
		public User GetUser(string key)
		{
			// The root account's code is checked before the cache, so that code never reaches
			// GetDto.
			if (key == Cloud.SalonFactory.Client.Sys.ResourceManager.Shop.Root.UserCode)
			{
				return Cloud.SalonFactory.Client.Sys.ResourceManager.Shop.Root;
			}
			return this.GetDto(key) as User;
		}

		/// <summary>
		/// ユーザレコードを登録します。
		/// </summary>
		/// <param name="User">ユーザレコードオブジェクト</param>
		/// <returns>sql処理結果</returns>
		public int Insert(User user)
		{
			this.InitializeParameter();

			// Unlike the reservation menu insert, the generated RowID is also stored on the user
			// object.
			user.RowID = this.GetNewRowID();
			this.AddParameter("?NewRowID", user.RowID);

			this.AddParameter("?UserCode", user.UserCode);
			this.AddParameter("?UserName", user.UserName);
			this.AddParameter("?UserPassword", user.UserPassword);
			this.AddParameter("?EmployeeCode", user.EmployeeCode);
			this.AddParameter("?AuthorizeFlag", user.AuthorizeFlag.ToString());
			this.AddParameter("?MainPanelAuthorizeFlag", user.MainPanelAuthorizeFlag.ToString());
			this.AddParameter("?OptionOfferAuthorizeFlag", user.OptionOfferAuthorizeFlag.ToString());
			this.AddParameter("?ExportAuthorizeFlag", user.ExportAuthorizeFlag.ToString());
			this.AddParameter("?DMAuthorizeFlag", user.DMAuthorizeFlag.ToString());
			return this.ExecuteInsert("USRI064001");
		}

		/// <summary>
		/// ユーザレコードの権限を更新します。
		/// </summary>
		/// <param name="User">ユーザレコードオブジェクト</param>
		/// <returns>sql処理結果</returns>
		public int UpdateAuthorize(User user)
		{
			this.InitializeParameter();

			this.AddParameter("?UserCode", user.UserCode);
			this.AddParameter("?RowID", user.RowID);

			// This updates only RowID and the authorization flags; name, password and staff are
			// left to Update(User).
			user.RowID = this.GetNewRowID();
			this.AddParameter("?NewRowID", user.RowID);

			this.AddParameter("?AuthorizeFlag", user.AuthorizeFlag.ToString());
			this.AddParameter("?MainPanelAuthorizeFlag", user.MainPanelAuthorizeFlag.ToString());
			this.AddParameter("?OptionOfferAuthorizeFlag", user.OptionOfferAuthorizeFlag.ToString());
			this.AddParameter("?ExportAuthorizeFlag", user.ExportAuthorizeFlag.ToString());
			this.AddParameter("?DMAuthorizeFlag", user.DMAuthorizeFlag.ToString());
			return this.ExecuteUpdate("USRU063001");
		}

		/// <summary>
		/// ユーザレコードの権限を一括で更新します。
		/// </summary>
		/// <param name="User">ユーザレコード配列</param>
		/// <returns>sql処理結果</returns>
		public int UpdateAuthorize(System.Collections.IList users)
		{
			// Each element is cast to User by foreach, so a non-User element throws
			// InvalidCastException before the batch runs.
			foreach (User user in users)
			{
				this.InitializeParameter();

				this.AddParameter("?UserCode", user.UserCode);
				this.AddParameter("?RowID", user.RowID);

				user.RowID = this.GetNewRowID();
				this.AddParameter("?NewRowID", user.RowID);

				this.AddParameter("?AuthorizeFlag", user.AuthorizeFlag.ToString());
				this.AddParameter("?MainPanelAuthorizeFlag", user.MainPanelAuthorizeFlag.ToString());
				this.AddParameter("?OptionOfferAuthorizeFlag", user.OptionOfferAuthorizeFlag.ToString());
				this.AddParameter("?ExportAuthorizeFlag", user.ExportAuthorizeFlag.ToString());
				this.AddParameter("?DMAuthorizeFlag", user.DMAuthorizeFlag.ToString());
				this.TransactionAdd("USRU063001", 1);
			}
			return this.TransactionExecute();
		}

		/// <summary>
		/// ユーザレコードを更新します。
		/// </summary>
		/// <param name="User">ユーザレコードオブジェクト</param>
		/// <returns>sql処理結果</returns>
		public int Update(User user)
		{
			// This changes name, password and staff code but not the authorization flags.
			this.InitializeParameter();

			this.AddParameter("?UserCode", user.UserCode);
			this.AddParameter("?RowID", user.RowID);

			user.RowID = this.GetNewRowID();
			this.AddParameter("?NewRowID", user.RowID);

			this.AddParameter("?UserName", user.UserName);
			this.AddParameter("?UserPassword", user.UserPassword);
			this.AddParameter("?EmployeeCode", user.EmployeeCode);
			return this.ExecuteUpdate("USRU064001");
		}

		/// <summary>
		/// ユーザレコードを削除します。
		/// </summary>
		/// <param name="user">ユーザレコードオブジェクト</param>
		/// <returns>sql処理結果</returns>
		public int Delete(User user)
		{
			this.InitializeParameter();

			this.AddParameter("?UserCode", user.UserCode);
			this.AddParameter("?RowID", user.RowID);
			return this.ExecuteDelete("USRD064001");
		}


		/// <summary>
		/// 使用中か判定する
		/// </summary>
		/// <param name="user">使用中判定データの条件となるレコード情報</param>
		/// <returns>使用中判定結果　（使用中:true／未使用:false）</returns>
		public bool UserNameExistCheck(User user, bool isUpdateMode)
		{
			this.InitializeParameter();

			// 名称は常にデータベースにあるので条件にセット
			this.AddParameter("?UserName", user.UserName);

			IDataReader reader = null;

			// Update mode adds the user's own code and uses a different query.
			if (isUpdateMode == true)
			{
				// アップデートモードの時は現在使用中のコードを確認しておく必要がある
				this.AddParameter("?UserCode", user.UserCode);
				reader = this.GetReader("CUSS064012");
			}
			else
			{
				reader = this.GetReader("CUSS064011");
			}

			if (reader == null)
			{
				// A failed query is reported as "in use", which blocks the name instead of
				// allowing a possible duplicate.
				return true;
			}

			// With no row the count stays -1 and the name counts as free.
			int count = -1;
			if (reader.Read())
			{
				count = int.Parse(reader["NAM_COUNT"].ToString());
			}
			reader.Close();

			return (count > 0);
		}

		/// <summary>
		/// スタッフが使用中か判定する
		/// </summary>
		/// <param name="user">使用中判定データの条件となるレコード情報</param>
		/// <returns>使用中判定結果　（使用中:スタッフ名のリスト／未使用:null）</returns>
		public IList<string> EmployeeExistCheck(User user, bool isUpdateMode)
		{
			this.InitializeParameter();

			// 当該スタッフは常にデータベースにあるので条件にセット
			this.AddParameter("?EmployeeCode", user.EmployeeCode);

			IList<string> returnList = new List<string>();

			IDataReader reader = this.GetReader("CUSS064013");

			if (reader == null)
			{
				return null;
			}

			while (reader.Read())
			{
				string userName = reader["UserName"].ToString();

				Cloud.SalonFactory.Common.Types.Name name = new Cloud.SalonFactory.Common.Types.Name();
				name.Surname = reader["NameS"].ToString();
				name.Firstname = reader["NameF"].ToString();

				string employeeName = name.ToString();
				// A staff member with an empty formatted name is shown as "？" in the message.
				employeeName = (employeeName != "") ? employeeName : "？";

				returnList.Add("利用者名：" + userName + " [ スタッフ名：" + employeeName + " ]");
			}
			reader.Close();

			// In update mode one matching row is allowed, because it can be the user being edited.
			// For example, one row in update mode gives null, and two rows give the list.
			int checkNum = (isUpdateMode == true) ? 1 : 0;
			return (returnList.Count > checkNum) ? returnList : null;
		}

		/// <summary>
		/// 新ユーザコードを取得します。（ユーザコードの現在値の最大値＋１）
		/// </summary>
		/// <returns>新ユーザコード</returns>
		public string GetNewUserCode()
		{
			this.InitializeParameter();

			IDataReader reader = this.GetReader("USRS064001", 0, 1);

			if (reader == null)
			{
				return null;
			}

			string maxCode = null;

			if (reader.Read())
			{
				maxCode = reader["UserCode"].ToString();
			}
			reader.Close();

			string newCode = null;

			if (maxCode != null)
			{
				// Adds one to the highest code, so "0000041" becomes "0000042"; with no rows the
				// result is "0000001".
				newCode = ((int.Parse(maxCode) + 1).ToString("0000000"));
			}
			else
			{
				newCode = ("0000001");
			}

			// "9999999" plus one formats as eight digits, so null is returned.
			if (newCode.Length > 7)
			{
				return null;
			}
			return newCode;
		}

		/// <summary>
		/// パスワードを確認する
		/// </summary>
		/// <param name="user">ユーザーレコードオブジェクト</param>
		/// <param name="password">パスワード</param>
		/// <returns>パスワード判定結果　（一致:true／不一致:false）</returns>
		public bool PasswordCheck(User user, string password)
		{
			this.InitializeParameter();

			// Compares with the password already held on the User object using ordinal string
			// equality; no query is run.
			return user.UserPassword == password;
		}

		/// <summary>
		/// エンプロイーコードからユーザ情報を取得します。
		/// </summary>
		/// <param name="employeeCode">エンプロイーコード</param>
		/// <returns>エンプロイーコードで指定したユーザ情報を返します。</returns>
		public User GetUserFromEmployeeCode(string employeeCode)
		{
			// Reads cacheList directly without loading it, as GetUserList does, so the cache must
			// already be filled; the root account is not searched.
			foreach (IDto dto in cacheList)
			{
				User user = dto as User;
				if (user.EmployeeCode == employeeCode)
				{
					return user;
				}
			}

			//該当ユーザなし
			return null;
		}
	}
}
