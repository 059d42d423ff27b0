/*
 * Holds one customer's summed slip figures (customer and member codes, name, total amount,
 * main-designation count, visit count and visit interval) as plain settable properties. Its key is
 * the customer code alone. The static CreateKey builds that key, so callers can make the same key
 * from a bare code without an instance. GetCustomerIdentifyCode picks the member code or the
 * customer code according to the user configuration.
 */
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 得意先伝票分析DTOクラス
	/// </summary>
	public sealed class CustomerSlipChargeAnalyze : IDto
	{
		#region フィールド

		// 得意先コード
		private string customerCode;
		public string CustomerCode
		{
			get{ return customerCode;}
			set{ customerCode = value;}
		}

		// 会員コード
		private string memberCode;
		public string MemberCode
		{
			get{ return memberCode;}
			set{ memberCode = value;}
		}

		// 得意先名
		private Name customerName = new Name();
		public Name CustomerName
		{
			get{ return customerName;}
			set{ customerName = value;}
		}

		// 合計金額
		private decimal totalPrice;
		public decimal TotalPrice
		{
			get{ return totalPrice;}
			set{ totalPrice = value;}
		}

		// 本指名数
		private int mainCount;
		public int MainCount
		{
			get{ return mainCount;}
			set{ mainCount = value;}
		}

		// 来店数
		private int comingCount;
		public int ComingCount
		{
			get{ return comingCount;}
			set{ comingCount = value;}
		}

		// 間隔
		private int comingInterval;
		public int ComingInterval
		{
			get{ return comingInterval;}
			set{ comingInterval = value;}
		}

		#endregion

		#region public Methods

		/// <summary>
		/// 顧客識別コードを取得します
		/// </summary>
		/// <returns></returns>
		public string GetCustomerIdentifyCode()
		{
			// With member codes enabled, the member code is returned even if it was never set;
			// otherwise the customer code is returned.
			if ( ResourceManager.UserConfig.Customer.UseMemberCode )
				return this.memberCode;

			return this.customerCode;
		}

		#endregion

		#region IDto Members

		public string Key
		{
			// Always built from the customer code, whatever the member-code setting is, so two
			// rows with the same customer code share a key.
			get { return CreateKey(this.customerCode); }
		}

		#endregion

		/// <summary>
		/// キーを作成します。
		/// </summary>
		/// <param name="customerCode"></param>
		/// <returns></returns>
		public static string CreateKey(string customerCode)
		{
			return customerCode;
		}
	}
}
