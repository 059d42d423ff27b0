/*
 * Holds a customer record built on AbstractPersonBase, adding a row number, password, member code,
 * remark, a MultiDate birthday and a member-code assignment kind. GetIdentifyCode returns the
 * member code or the customer code according to ResourceManager.UserConfig.Customer.UseMemberCode,
 * so its answer depends on global configuration at the time of the call. Clone copies the fields
 * and clones the object members that are not null.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// テンポラリ顧客型
	/// </summary>
	/// <remarks>
	/// <para>TempCustomer: テンポラリ顧客型</para>
	/// </remarks>
	public sealed class TempCustomer : AbstractPersonBase
	{
		#region フィールド

		/// <summary>
		/// -1 marks a row number that has not been assigned. Clone does not copy it, so a copy
		/// always has -1.
		/// </summary>
		int rowNum = -1;

		string customerPassword = "";
		string memberCode = "";
		string remark = "";
		
		MultiDate birthday = new MultiDate();

		MemberCodingKind memberCodingKind = MemberCodingKind.Auto;

		#endregion

		#region プロパティ

		/// <summary>
		/// 行番号
		/// </summary>
		public int RowNum
		{
			get { return rowNum; }
			set { rowNum = value; }
		}

		/// <summary>
		/// 顧客コード
		/// </summary>
		public string CustomerCode
		{
			// Maps onto the inherited code field, so CustomerCode and the base code are one value.
			get { return code; }
			set { code = value; }
		}

		/// <summary>
		/// 顧客パスワード
		/// </summary>
		public string CustomerPassword
		{
			get { return customerPassword; }
			set { customerPassword = value; }
		}

		/// <summary>
		/// 会員コード
		/// </summary>
		public string MemberCode
		{
			get { return memberCode; }
			set { memberCode = value; }
		}

		/// <summary>
		/// 生年月日
		/// </summary>
		public MultiDate Birthday
		{
			get { return birthday; }
			set { birthday = value; }
		}

		/// <summary>
		/// 備考
		/// </summary>
		public string Remark
		{
			get { return remark; }
			set { remark = value; }
		}
		
		/// <summary>
		/// 会員コード付与区分
		/// </summary>
		public MemberCodingKind MemberCodingKind
		{
			get
			{
				return this.memberCodingKind;
			}
			set
			{
				this.memberCodingKind = value;
			}
		}

		#endregion

		#region パブリックメソッド
		/// <summary>
		/// 識別コードの取得
		/// </summary>
		/// <returns>識別コード（会員コードもしくは顧客コード）</returns>
		public string GetIdentifyCode()
		{
			// When member codes are turned off, the customer code is returned. Otherwise
			// memberCode is returned, and it is "" if it was never set.
			if (Sys.ResourceManager.UserConfig.Customer.UseMemberCode == false)
			{
				return code;
			}

			return memberCode;
		}
		#endregion

		#region コピーメソッド

		/// <summary>
		/// コピーを返します。
		/// </summary>
		public TempCustomer Clone()
		{
			TempCustomer tempCustomer = new TempCustomer();

			tempCustomer.CustomerPassword			= this.customerPassword;
			tempCustomer.MemberCode					= this.memberCode;
			tempCustomer.Remark						= this.remark;
			tempCustomer.MemberCodingKind			= (this.memberCodingKind == null) ? null : this.memberCodingKind.Clone();
			tempCustomer.Address					= (this.address == null) ? null : this.address.Clone();

			tempCustomer.CustomerCode				= this.code;
			tempCustomer.Name						= (this.name == null) ? null : this.name.Clone();
			tempCustomer.KanaName					= (this.kanaName == null) ? null : this.kanaName.Clone();
			tempCustomer.SexKind					= (this.sexKind == null) ? null : this.sexKind.Clone();
			// The MultiDate birthday is cloned when present and stays null otherwise.
			tempCustomer.Birthday					= (this.birthday == null) ? null : this.birthday.Clone();
			tempCustomer.Address					= (this.address == null) ? null : this.address.Clone();
			tempCustomer.Tel						= (this.tel == null) ? null : this.tel.Clone();
			tempCustomer.Cellular					= (this.cellular == null) ? null : this.cellular.Clone();
			tempCustomer.Mail						= (this.mail == null) ? null : this.mail.Clone();
			tempCustomer.RowID						= this.rowId;

			return tempCustomer;
		}
		#endregion
	}
}
