using System;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// チケット統計データコンテナ型
	/// </summary>
	/// <remarks>
	/// <para>T1 : チケット統計データコンテナ型</para>
	/// </remarks>
	public sealed class TotalSlipChargeAnalyze : IDto
	{
		#region フィールド

		/// <summary>
		/// One entry per employee: Key is the employee code alone.
		/// </summary>
		private string employeeCode;	// 社員コード
		private DateTime firstDate;	// 先日
		private DateTime lastDate;	// 前日
		/// <summary>
		/// Separate counts are kept for net and total customers and are filled by the caller.
		/// Nothing here derives one from the other.
		/// </summary>
		private int netCustomerCount;	// 実客数
		private int totalCustomerCount;	// 総客数
		/// <summary>
		/// Decimal, unlike the double amounts in SlipTotal.
		/// </summary>
		private decimal totalPrice;	// 合計金額

		#endregion

		#region プロパティ

		/// <summary>
		/// 社員コード
		/// </summary>
		public string EmployeeCode 
		{
			get { return employeeCode; }
			set { employeeCode = value; }
		}
		/// <summary>
		/// 先日
		/// </summary>
		public DateTime FirstDate 
		{
			get { return firstDate; }
			set { firstDate = value; }
		}
		/// <summary>
		/// 前日
		/// </summary>
		public DateTime LastDate 
		{
			get { return lastDate; }
			set { lastDate = value; }
		}
		/// <summary>
		/// 実客数
		/// </summary>
		public int NetCustomerCount 
		{
			get { return netCustomerCount; }
			set { netCustomerCount = value; }
		}
		/// <summary>
		/// 総客数
		/// </summary>
		public int TotalCustomerCount
		{
			get { return totalCustomerCount; }
			set { totalCustomerCount = value; }
		}
		/// <summary>
		/// 合計金額
		/// </summary>
		public decimal TotalPrice
		{
			get { return totalPrice; }
			set { totalPrice = value; }
		}
		/// <summary>
		/// ハッシュキー
		/// </summary>
		public string Key
		{
			get { return CreateKey(this.employeeCode); }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// キーを作成する
		/// </summary>
		/// <param name="employeeCode">社員コード</param>
		/// <returns>キー</returns>
		public static string CreateKey(string employeeCode)
		{
			// Returns the code unchanged, so a null employee code gives a null key.
			return employeeCode;
		}

		#endregion
	}

}
