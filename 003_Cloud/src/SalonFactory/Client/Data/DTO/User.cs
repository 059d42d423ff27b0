/*
 * Holds one login user: code, name, password, linked employee code and five permission flags,
 * keyed by user code. Most properties are virtual so that a subclass like Root can pin their
 * values. Key and Clone read the private fields directly rather than the virtual properties.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// ユーザー型
	/// </summary>
	/// <remarks>
	/// <para>User : ユーザー型</para>
	/// </remarks>
	public class User : AbstractDtoBase
	{
		#region フィールド

		/// <summary>
		/// These strings start empty rather than null.
		/// </summary>
		private string userCode = "";
		private string userName = "";
		private string userPassword = "";
		private string employeeCode = "";

		/// <summary>
		/// Each flag starts at its type's Default value until a permission is assigned.
		/// </summary>
		private AuthorizeFlag authorizeFlag = AuthorizeFlag.Default;
		private MainPanelAuthorizeFlag mainPanelAuthorizeFlag = MainPanelAuthorizeFlag.Default;
		private OptionOfferAuthorizeFlag optionOfferAuthorizeFlag = OptionOfferAuthorizeFlag.Default;
		private ExportAuthorizeFlag exportAuthorizeFlag = ExportAuthorizeFlag.Default;
		private DMAuthorizeFlag dmAuthorizeFlag = DMAuthorizeFlag.Default;

		#endregion

		#region プロパティ

		/// <summary>
		/// ユーザーコード
		/// </summary>
		public virtual string UserCode
		{
			get { return userCode; }
			set { userCode = value; }
		}

		/// <summary>
		/// ユーザー名
		/// </summary>
		public virtual string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		/// <summary>
		/// パスワード
		/// </summary>
		public string UserPassword
		{
			// Not virtual, so Root keeps the ordinary stored password.
			get { return userPassword; }
			set { userPassword = value; }
		}

		/// <summary>
		/// 社員コード
		/// </summary>
		public virtual string EmployeeCode
		{
			get { return employeeCode; }
			set { employeeCode = value; }
		}

		/// <summary>
		/// 全体権限フラグ
		/// </summary>
		public virtual AuthorizeFlag AuthorizeFlag
		{
			get { return authorizeFlag; }
			set { authorizeFlag = value; }
		}

		/// <summary>
		/// メイン画面権限フラグ
		/// </summary>
		public virtual MainPanelAuthorizeFlag MainPanelAuthorizeFlag
		{
			get { return mainPanelAuthorizeFlag; }
			set { mainPanelAuthorizeFlag = value; }
		}

		/// <summary>
		/// オプション画面権限フラグ
		/// </summary>
		public virtual OptionOfferAuthorizeFlag OptionOfferAuthorizeFlag
		{
			get { return optionOfferAuthorizeFlag; }
			set { optionOfferAuthorizeFlag = value; }
		}

		/// <summary>
		/// エクスポート権限フラグ
		/// </summary>
		public virtual ExportAuthorizeFlag ExportAuthorizeFlag
		{
			get { return exportAuthorizeFlag; }
			set { exportAuthorizeFlag = value; }
		}
		
		/// <summary>
		/// DM権限フラグ
		/// </summary>
		public virtual DMAuthorizeFlag DMAuthorizeFlag
		{
			get { return dmAuthorizeFlag; }
			set { dmAuthorizeFlag = value; }
		}

		/// <summary>
		/// ハッシュキー
		/// </summary>
		public override string Key
		{
			// Reads the private userCode, not the virtual UserCode, so overriding UserCode alone
			// does not change the key; Root overrides Key as well.
			get { return CreateKey(userCode); }
		}
		#endregion

		#region メソッド

		/// <summary>
		/// キーを作成する
		/// </summary>
		/// <param name="userCode">ユーザーコード</param>
		/// <returns>キー</returns>
		public static string CreateKey(string userCode)
		{
			// Returns the code unchanged, so a null code gives a null key.
			return userCode;
		}

		#endregion

		#region コピーメソッド

		/// <summary>
		/// コピーを返します。
		/// </summary>
		public User Clone()
		{
			// Always creates a plain User and reads the private fields. Called on a Root through a
			// User reference, this therefore copies the base fields' default values, not the
			// pinned root values.
			User user = new User();

			user.UserCode							= this.userCode;
			user.UserName							= this.userName;
			user.UserPassword						= this.userPassword;
			user.EmployeeCode						= this.employeeCode;
			user.AuthorizeFlag						= (this.authorizeFlag == null) ? null : this.authorizeFlag.Clone();
			user.MainPanelAuthorizeFlag				= (this.mainPanelAuthorizeFlag == null) ? null : this.mainPanelAuthorizeFlag.Clone();
			user.OptionOfferAuthorizeFlag			= (this.optionOfferAuthorizeFlag == null) ? null : this.optionOfferAuthorizeFlag.Clone();
			user.ExportAuthorizeFlag				= (this.exportAuthorizeFlag == null) ? null : this.exportAuthorizeFlag.Clone();
			user.DMAuthorizeFlag					= (this.dmAuthorizeFlag == null) ? null : this.dmAuthorizeFlag.Clone();
			user.RowID								= this.rowId;
			
			return user;
		}

		#endregion
	}
}
