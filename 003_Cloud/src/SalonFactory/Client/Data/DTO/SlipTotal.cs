using System;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 売上伝票集計データ型
	/// </summary>
	/// <remarks>
	/// <para>T1 : 売上伝票集計データ型</para>
	/// </remarks>
	public sealed class SlipTotal : IDto
	{

		#region フィールド

		private DateTime date;	// 日付
		private string dateText;	// 日付テキスト
		private int reserve;	// 予約数
		private int cancel;	// 取消数
		private int instate;	// 入店数
		private double totalPrice;	// 総売上金額
		private double totalPayCash;	// 売上金額

		#endregion
		
		#region プロパティ

		/// <summary>
		/// 日付
		/// </summary>
		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// 日付テキスト
		/// </summary>
		public string DateText
		{
			get { return dateText; }
			set { dateText = value; }
		}

		/// <summary>
		/// 予約数
		/// </summary>
		public int Reserve
		{
			get { return reserve; }
			set { reserve = value; }
		}

		/// <summary>
		/// 取消数
		/// </summary>
		public int Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}

		/// <summary>
		/// 入店数
		/// </summary>
		public int Instate
		{
			get { return instate; }
			set { instate = value; }
		}

		/// <summary>
		/// 売上金額
		/// </summary>
		public double TotalPrice
		{
			// TotalPrice is backed by totalPrice. The field comments differ from the summaries, so
			// go by the property names.
			get { return totalPrice; }
			set { totalPrice = value; }
		}

		/// <summary>
		/// 総売上金額
		/// </summary>
		public double TotalPayCash
		{
			get { return totalPayCash; }
			set { totalPayCash = value; }
		}

		/// <summary>
		/// ハッシュキー
		/// </summary>
		public string Key
		{
			get { return CreateKey(this.date); }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// キーを作成する
		/// </summary>
		/// <param name="date">日付</param>
		/// <returns>キー</returns>
		public static string CreateKey(DateTime date)
		{
			// DateTime.ToString uses the current culture and includes the time. The key format
			// therefore depends on culture, and two values on the same day with different times
			// give different keys.
			return date.ToString();
		}

		#endregion
	}
}
