

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 担当別伝票料金内訳。
	/// </summary>
	public sealed class EmployeeSlipChargeAnalyze : IDto
	{
		/// <summary>
		/// 担当者名
		/// </summary>
		private Name employeeName = new Name();

		/// <summary>
		/// 料金項目名
		/// </summary>
		private string chargeCode = "";
		/// <summary>
		/// 料金項目名
		/// </summary>
		public string ChargeCode
		{
			get
			{
				return this.chargeCode;
			}
			set
			{
				this.chargeCode = value;
			}
		}



		/// <summary>
		/// 担当者コード。
		/// </summary>
		private string employeeCode;
		/// <summary>
		/// 売上金額計。
		/// </summary>
		private decimal totalPrice;
		/// <summary>
		/// 本数売上計。
		/// </summary>
		private int mainCount;
		/// <summary>
		/// 本数サービス計。
		/// </summary>
		private int serviceCount;


		/// <summary>
		/// 担当者コード。
		/// </summary>
		public string EmployeeCode
		{
			get
			{
				return this.employeeCode;
			}
			set
			{
				this.employeeCode = value;
			}
		}
		/// <summary>
		/// 担当者名。
		/// </summary>
		public Name EmployeeName
		{
			get
			{
				return this.employeeName;
			}
			set
			{
				this.employeeName = value;
			}
		}
		/// <summary>
		/// 売上金額計。
		/// </summary>
		public decimal TotalPrice
		{
			get
			{
				return this.totalPrice;
			}
			set
			{
				this.totalPrice = value;
			}
		}
		/// <summary>
		/// 本数売上計。
		/// </summary>
		public int MainCount
		{
			get
			{
				return this.mainCount;
			}
			set
			{
				this.mainCount = value;
			}
		}
		/// <summary>
		/// 本数サービス計。
		/// </summary>
		public int ServiceCount
		{
			get
			{
				return this.serviceCount;
			}
			set
			{
				this.serviceCount = value;
			}
		}


		/// <summary>
		/// キー
		/// </summary>
		public string Key
		{
			// Built fresh from both codes on every read, so changing either code changes the key.
			get
			{
				return CreateKey(employeeCode, chargeCode);
			}
		}


		/// <summary>
		/// キーを生成
		/// </summary>
		/// <param name="employeeCode">担当者コード</param>
		/// <param name="chargeCode">料金項目名</param>
		/// <returns></returns>
		public static string CreateKey(string employeeCode, string chargeCode)
		{
			// Plain concatenation: employee "001" and charge "A" give the key "001A".
			return employeeCode + chargeCode;
		}
	}
}
