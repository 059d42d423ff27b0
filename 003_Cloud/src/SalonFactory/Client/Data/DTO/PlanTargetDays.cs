using System;
using System.Collections.Generic;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 予定（店舗予定・スタッフ予定）の該当日の一覧です。
	/// </summary>
	public static class PlanTargetDays
	{
		/// <summary>
		/// 開始日から終了日までのうち、予定の対象日（IncludeTargetDay）を日付順に返します。
		/// </summary>
		/// <param name="plan">予定</param>
		/// <param name="startDate">開始日</param>
		/// <param name="endDate">終了日</param>
		/// <returns>該当日の一覧</returns>
		public static IList<DateTime> GetTargetDays(this AbstractPlanBase plan, DateTime startDate, DateTime endDate)
		{
			IList<DateTime> days = new List<DateTime>();
			// Both ends are cut to midnight and included, so one day gives at most one entry. An
			// end date before the start date gives an empty list.
			for (DateTime date = startDate.Date; date <= endDate.Date; date = date.AddDays(1))
			{
				// A null plan throws here, but only when the range holds at least one day.
				if (plan.IncludeTargetDay(date))
				{
					days.Add(date);
				}
			}
			return days;
		}
	}
}
