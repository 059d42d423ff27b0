using System;
using System.Security.Cryptography;

namespace Cloud.Commons
{
	/// <summary>
	/// 数値演算機能を提供するクラスです。
	/// </summary>
	public static class MathUtil
	{
		/// <summary>
		/// 小数点以下iDigitsで値を切り上げる
		/// </summary>
		/// <param name="dValue">対象の値</param>
		/// <param name="iDigits">小数点以下の桁数</param>
		/// <returns>
		/// 切り上げた値
		/// </returns>
		public static double ToRoundUp(double dValue, int iDigits)
		{
			// Example with 2 digits: 1.231 becomes 1.24 and -1.231 becomes -1.24, rounding away
			// from zero.
			double dCoef = System.Math.Pow(10, iDigits);

			double dScaled = dValue * dCoef;
			if (dValue > 0)
			{
				double dLower = System.Math.Floor(dScaled);
				return dLower / dCoef == dValue ? dLower / dCoef : System.Math.Ceiling(dScaled) / dCoef;
			}
			double dUpper = System.Math.Ceiling(dScaled);
			return dUpper / dCoef == dValue ? dUpper / dCoef : System.Math.Floor(dScaled) / dCoef;
		}

		/// <summary>
		/// 整数に四捨五入する（0.5は0から遠い方へ）
		/// </summary>
		public static decimal ToHalfAdjust(double dValue)
		{
			return System.Math.Round((decimal)dValue, 0, System.MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 10のiDigits乗の位に四捨五入する（-1なら小数第1位まで）
		/// </summary>
		public static decimal ToHalfAdjust(decimal dValue, int iDigits)
		{
			return System.Math.Round(dValue, System.Math.Max(0, -iDigits), System.MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 整数に切り上げる（0から遠い方へ）
		/// </summary>
		public static decimal ToRoundUp(double dValue)
		{
			return (decimal)ToRoundUp(dValue, 0);
		}

		/// <summary>
		/// 整数に切り捨てる（0に近い方へ）
		/// </summary>
		public static decimal ToRoundDown(double dValue)
		{
			return System.Math.Truncate((decimal)dValue);
		}

		/// <summary>
		/// 10のiDigits乗の位に切り捨てる（-1なら小数第1位まで、例 34.56 → 34.5）
		/// </summary>
		public static double ToRoundDown(double dValue, int iDigits)
		{
			decimal dCoef = (decimal)System.Math.Pow(10, -iDigits);
			return (double)(System.Math.Truncate((decimal)dValue * dCoef) / dCoef);
		}

		/// <summary>
		/// 全体に対する割合（％、小数第1位まで四捨五入）。全体が0なら0。
		/// </summary>
		public static double GetPercent(decimal value, decimal total)
		{
			if (total == 0)
			{
				return 0;
			}
			return (double)ToHalfAdjust(value * 100 / total, -1);
		}

		/// <summary>
		/// 全体に対する割合の文字列（例 "12.3%"）。全体が0なら空文字。
		/// </summary>
		public static string GetPercentText(decimal value, decimal total)
		{
			return GetPercentText(value, total, -1);
		}

		/// <summary>
		/// 全体に対する割合の文字列（10のiDigits乗の位に四捨五入）。全体が0なら空文字。
		/// </summary>
		public static string GetPercentText(decimal value, decimal total, int iDigits)
		{
			if (total == 0)
			{
				return "";
			}
			return ToHalfAdjust(value * 100 / total, iDigits).ToString() + "%";
		}

		/// <summary>
		/// ミリメートルをインチにする
		/// </summary>
		public static float MilimeterToInch(float milimeter)
		{
			return milimeter / 25.4F;
		}
	}
}
