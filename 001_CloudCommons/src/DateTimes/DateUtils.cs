using System;

namespace Cloud.Commons.DateTimes
{
	/// <summary>
	/// 日付の操作をサポートします。
	/// </summary>
	public static class DateUtils
	{
		/// <summary>
		/// 日付を比較します。
		/// </summary>
		/// <param name="dt1">
		/// 比較対象 1
		/// </param>
		/// <param name="dt2">
		/// 比較対象 2
		/// </param>
		/// <returns>
		/// このインスタンスが value より前である場合は-1　、このインスタンスが value と同じ場合は0　、または
		/// このインスタンスが value よりあとである場合は1　の
		/// いずれか。
		/// </returns>
		public static int DateCompareTo(DateTime dt1, DateTime dt2)
		{
			// Only the date parts are kept so two times on the same day compare as equal.
			DateTime start = new DateTime(dt1.Year, dt1.Month, dt1.Day, 0 , 0, 0);
			DateTime finish = new DateTime(dt2.Year, dt2.Month, dt2.Day, 0 , 0, 0);
			// The result is -1 when dt1 is earlier than dt2 and 1 when it is later.
			return start.CompareTo(finish);
		}


		/// <summary>
		/// 会計年度を返します。
		/// </summary>
		/// <param name="date">
		/// 対象になる日付
		/// </param>
		/// <returns>
		/// 年　年度
		/// </returns>
		public static int GetFiscalYear(DateTime date)
		{
			// The fiscal year starts in April, so 2024-03-31 belongs to fiscal year 2023 and
			// 2024-04-01 to 2024.
			if(date.Month < 4)
			{
				// 1月から3月まで
				return date.Year - 1;
			}

			// 4月から12月まで
			return date.Year;
		}
	}
}
