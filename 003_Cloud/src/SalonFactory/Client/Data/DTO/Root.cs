/*
 * Represents the fixed administrator user: a User whose code, name, employee code and five
 * permission flags are pinned to constants or Admin values. Each overridden property returns its
 * fixed value and has an empty setter, so assignments made through a User reference have no effect
 * on a Root. Key is computed from ROOT_CODE instead of the base field.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// ルート型 (ユーザー管理のルートユーザー型)
	/// </summary>
	/// <remarks>
	/// <para>Root : ルート型</para>
	/// </remarks>
	public sealed class Root : User
	{
		#region 定数

		/// <summary> ルートユーザコード </summary>
		public const string ROOT_CODE = "0000000";
		/// <summary> ルートユーザ名 </summary>
		public const string ROOT_NAME = "管理者";
		/// <summary> ルートユーザ社員コード </summary>
		public const string ROOT_EMP_CODE = "";

		#endregion

		#region フィールド

		/// <summary>
		/// Unlike the other four flag fields, this one is public and not readonly, so outside code
		/// can replace it and the AuthorizeFlag getter will then return the new value.
		/// </summary>
		public AuthorizeFlag ROOT_AUTH_FLAG = AuthorizeFlag.Admin;
		private MainPanelAuthorizeFlag ROOT_MAIN_PANEL_AUTH_FLAG = MainPanelAuthorizeFlag.Admin;
		private OptionOfferAuthorizeFlag ROOT_OPTION_OFFER_AUTH_FLAG = OptionOfferAuthorizeFlag.Admin;
		private ExportAuthorizeFlag ROOT_EXPORT_AUTH_FLAG = ExportAuthorizeFlag.Admin;
		private DMAuthorizeFlag ROOT_DM_AUTH_FLAG = DMAuthorizeFlag.Admin;

		#endregion

		#region プロパティ
		/// <summary>
		/// ユーザコード
		/// </summary>
		public override string UserCode
		{
			get { return ROOT_CODE; }
			// The empty setter drops the value, so UserCode always reads ROOT_CODE.
			set { }
		}

		/// <summary>
		/// ユーザ名
		/// </summary>
		public override string UserName
		{
			get { return ROOT_NAME; }
			set { }
		}

		/// <summary>
		/// 社員コード
		/// </summary>
		public override string EmployeeCode
		{
			get { return ROOT_EMP_CODE; }
			set { }
		}

		/// <summary>
		/// 全体権限フラグ
		/// </summary>
		public override AuthorizeFlag AuthorizeFlag
		{
			get { return ROOT_AUTH_FLAG; }
			set { }
		}

		/// <summary>
		/// メイン画面権限フラグ
		/// </summary>
		public override MainPanelAuthorizeFlag MainPanelAuthorizeFlag
		{
			get { return ROOT_MAIN_PANEL_AUTH_FLAG; }
			set { }
		}

		/// <summary>
		/// オプション画面権限フラグ
		/// </summary>
		public override OptionOfferAuthorizeFlag OptionOfferAuthorizeFlag
		{
			get { return ROOT_OPTION_OFFER_AUTH_FLAG; }
			set { }
		}

		/// <summary>
		/// エクスポート権限フラグ
		/// </summary>
		public override ExportAuthorizeFlag ExportAuthorizeFlag
		{
			get { return ROOT_EXPORT_AUTH_FLAG; }
			set { }
		}
		
		/// <summary>
		/// DM権限フラグ
		/// </summary>
		public override DMAuthorizeFlag DMAuthorizeFlag
		{
			get { return ROOT_DM_AUTH_FLAG; }
			set { }
		}

		/// <summary>
		/// ハッシュキー
		/// </summary>
		public override string Key
		{
			// ROOT_CODE.ToString returns the same string, so the key equals what User.CreateKey
			// gives for the root code.
			get { return User.CreateKey(ROOT_CODE.ToString()); }
		}
		#endregion

		#region コピーメソッド
		/// <summary>
		/// コピーを返します。
		/// </summary>
		public Root Clone()
		{
			// The new Root already returns the constants, so the assignments to UserCode,
			// UserName, EmployeeCode and the five flags fall into empty setters. Only UserPassword
			// and RowID actually carry over to the copy.
			Root root = new Root();

			root.UserCode							= UserCode;
			root.UserName							= UserName;
			root.UserPassword						= this.UserPassword;
			root.EmployeeCode						= this.EmployeeCode;
			root.AuthorizeFlag						= (AuthorizeFlag == null) ? null : AuthorizeFlag.Clone();
			root.MainPanelAuthorizeFlag				= (MainPanelAuthorizeFlag == null) ? null : MainPanelAuthorizeFlag.Clone();
			root.OptionOfferAuthorizeFlag			= (OptionOfferAuthorizeFlag == null) ? null : OptionOfferAuthorizeFlag.Clone();
			root.ExportAuthorizeFlag				= (ExportAuthorizeFlag == null) ? null : ExportAuthorizeFlag.Clone();
			root.DMAuthorizeFlag					= (DMAuthorizeFlag == null) ? null : DMAuthorizeFlag.Clone();
			root.RowID								= this.rowId;
			
			return root;
		}

		#endregion

	}
}
