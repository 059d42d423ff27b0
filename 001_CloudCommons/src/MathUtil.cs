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

			return dValue > 0 ? System.Math.Ceiling(dValue * dCoef) / dCoef :
				System.Math.Floor(dValue * dCoef) / dCoef;
		}
	}
}
