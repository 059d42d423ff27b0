/*
 * Carries point figures for one shop: points granted, points used, an adjustment, the used
 * discount amount and a list of Point records, keyed by shop code. The Get methods derive totals
 * from these fields. GetPaidTotalPointDiscountPrice multiplies by
 * ResourceManager.Shop.PointDiscount, so its result depends on that global shop setting at the
 * time of the call.
 */
using System.Collections.Generic;


using Cloud.SalonFactory.Common.Types;
using System.Collections;

using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// ポイント変更データ型
	/// </summary>
	public sealed class PointChange : IDto
	{
		#region フィールド

		decimal point;
		decimal pointUse;
		decimal pointDiscountPrice;
		decimal adjustPoint;

		/// <summary>
		/// Starts empty and nothing in this class assigns it, so Key is always built from this
		/// initial value.
		/// </summary>
		string shopCode = "";

		IList<Point> pointList;

		#endregion

		#region プロパティ
		/// <summary>
		/// ポイント
		/// </summary>
		public decimal Point
		{
			get { return point; }
			set { point = value; }
		}

		public decimal PointUse
		{
			get { return pointUse; }
			set { pointUse = value; }
		}

		public decimal PointDiscountPrice
		{
			get { return pointDiscountPrice; }
			set { pointDiscountPrice = value; }
		}
		public decimal AdjustPoint
		{
			get { return adjustPoint; }
			set { adjustPoint = value; }
		}
		/// <summary>
		/// ハッシュキー
		/// </summary>
		public string Key
		{
			get { return CreateKey(this.shopCode); }
		}

		/// <summary>
		/// Pointリスト
		/// </summary>
		public IList<Point> PointList
		{
			get { return pointList; }
			set { pointList = value; }
		}

		#endregion
		/// <summary>
		/// 付与済みポイント合計
		/// </summary>
		public decimal GetPaidTotalPoint()
		{
			// Paid total is point plus AdjustPoint; for example, point 100 with adjustPoint -10
			// gives 90.
			return point + AdjustPoint;
		}

		/// <summary>
		/// 使用済みポイント合計
		/// </summary>
		public decimal GetUsedTotalPoint()
		{
			return this.pointUse;
		}

		/// <summary>
		/// 未使用ポイント合計
		/// </summary>
		public decimal GetUnusedTotalPoint()
		{
			// Adds the paid total to GetUsedTotalPoint with no subtraction, so the sign stored in
			// pointUse decides whether the result grows or shrinks.
			return GetPaidTotalPoint() + GetUsedTotalPoint();
		}

		/// <summary>
		/// 付与済みポイント割引合計
		/// </summary>
		public decimal GetPaidTotalPointDiscountPrice()
		{
			// The shop rate is cast to decimal before multiplying; for example, a paid total of 90
			// at a rate of 1.5 gives 135.
			return GetPaidTotalPoint() * (decimal)ResourceManager.Shop.PointDiscount;
		}

		/// <summary>
		/// 使用済みポイント割引合計
		/// </summary>
		public decimal GetUsedTotalPointDiscountPrice()
		{
			return this.PointDiscountPrice;
		}

		/// <summary>
		/// 未使用ポイント割引合計
		/// </summary>
		public decimal GetUnusedTotalPointDiscountPrice()
		{
			return GetPaidTotalPointDiscountPrice() + GetUsedTotalPointDiscountPrice();
		}
		#region メソッド
		/// <summary>
		/// キーを作成する
		/// </summary>
		/// <param name="shopCode">店舗コード</param>
		/// <returns>キー</returns>
		public static string CreateKey(string shopCode)
		{
			// The key is the shop code unchanged, so a null code gives a null key.
			return shopCode;
		}
		#endregion

	}
}
