/*
 * Keeps one year's temporary-holiday flags as twelve VirtualHolidayFlag entries, with index 0 for
 * January. The entries start empty or are built from a stored Holiday record. AddBusinessPlans
 * walks each day of a shop plan that falls inside the year and writes the plan's holiday character
 * into that month's PlanHolidayFlag. The month accessors take 1 to 12 and ignore or default any
 * other value.
 */
using System;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Types
{
	/// <summary>
	/// 臨時休日
	/// </summary>
	public sealed class VirtualHoliday
	{
		/// <summary>
		/// 対象年
		/// </summary>
		private string targetYear = "";

		/// <summary>
		/// 対象年
		/// </summary>
		public string TargetYear
		{
			get
			{
				return this.targetYear;
			}
			set
			{
				this.targetYear = value;
			}
		}

		/// <summary>
		/// 臨時休日フラグ一覧
		/// </summary>
		private VirtualHolidayFlag[] monthVirtualHolidayFlags;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualHoliday()
		{
			monthVirtualHolidayFlags = new VirtualHolidayFlag[12];

			for (int i = 0; i < 12; i++)
			{
				this.monthVirtualHolidayFlags[i] = new VirtualHolidayFlag();
			}
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="holiday">DB休日情報</param>
		public VirtualHoliday(Holiday holiday)
		{
			// A null holiday is replaced by a new Holiday, so the year and flags come from its
			// defaults.
			if (holiday == null)
			{
				holiday = new Holiday();
			}

			this.targetYear = holiday.TargetYear;

			this.monthVirtualHolidayFlags = new VirtualHolidayFlag[12];
			for (var i = 0; i < 12; i++)
			{
				// GetMonthHolidayFlag takes a 1-based month, hence i + 1.
				this.monthVirtualHolidayFlags[i] = new VirtualHolidayFlag(holiday.GetMonthHolidayFlag(i +1),null);
			}
		}
		/// <summary>
		/// 指定した月の臨時休日フラグを返す
		/// </summary>
		/// <param name="month">1以上12以下の値</param>
		public VirtualHolidayFlag GetMonthVirtualHolidayFlag(int month)
		{
			if (month >= 1 && month <= 12)
			{
				return this.monthVirtualHolidayFlags[month - 1];
			}
			// An out-of-range month gets a new flag that is not stored, so changes to it are lost.
			return new VirtualHolidayFlag();
		}

		/// <summary>
		/// 指定した月の臨時休日フラグを更新する
		/// </summary>
		/// <param name="month">1以上12以下の値</param>
		/// <param name="virtualHolidayFlag">臨時休日フラグ</param>
		public void SetMonthVirtualHolidayFlag(int month, VirtualHolidayFlag virtualHolidayFlag)
		{
			// An out-of-range month or a null flag is ignored, and the existing entry stays in
			// place.
			if (month >= 1 && month <= 12 && virtualHolidayFlag != null)
			{
				this.monthVirtualHolidayFlags[month - 1] = virtualHolidayFlag;
			}
		}

		/// <summary>
		/// 臨時休日を追加
		/// </summary>
		/// <param name="shopPlan"></param>
		public void AddBusinessPlans(ShopPlan shopPlan)
		{
			// With no target year nothing is added. A year that is not a number makes
			// Convert.ToInt32 throw.
			if (string.IsNullOrEmpty(this.targetYear))
			{
				return;
			}
			// 対象年度の開始日
			var startDate = new DateTime(Convert.ToInt32(this.targetYear), 1, 1);
			// 対象年度の終了日
			var endDate = new DateTime(Convert.ToInt32(this.targetYear), 12, 31);
			//対象となる開店日：対象年度の開始日と開店日で遅い日付を対象日とする
			var sdate = shopPlan.TargetStartDate > startDate ? shopPlan.TargetStartDate : startDate;
			// 対象となる閉店日：対象年度の終了日と閉店日で早い日付を対象日とする
			var edate = (shopPlan.TargetEndDate != SalonFactoryCommon.NULL_DATE) && (shopPlan.TargetEndDate < endDate) ? shopPlan.TargetEndDate : endDate;
			// 休日かどうか
			var ph = shopPlan.GetPlanHolidayChar();

			// befMonth starts at 0, so on the first day the write-back is rejected and the flag
			// for that day's month is loaded. Each later month change writes the current flag back
			// before loading the next. The write after the loop stores the last month.
			VirtualHolidayFlag monthVH = null;
			int befMonth = 0;
			// Example: for year 2024 and a plan starting 2024-03-15 with no end date, the loop
			// runs from 15 March to 31 December.
			for (var date = sdate; date <= edate; date = date.AddDays(1))
			{
				if (befMonth < date.Month)
				{
					SetMonthVirtualHolidayFlag(befMonth, monthVH);

					monthVH = GetMonthVirtualHolidayFlag(date.Month);
					befMonth = date.Month;
				}
				if (shopPlan.IncludeTargetDay(date))
				{
					// && binds tighter than ||. A day is marked when the plan kind and its reason
					// are both holidays. Otherwise it is marked unless holiday priority is set and
					// the day is already in a temporary-holiday group.
					if (shopPlan.ShopPlanKind.IsHoliday() && shopPlan.ShopPlanReasonKind.IsHoliday()
						|| !(shopPlan.HolidayPriorityKind.IsHolidayPriority() && monthVH.IsVirtualHolidayGroup(date.Day)))
					{
						//営業日かつ臨時休日グループ＞臨時休日はスキップする
						monthVH.PlanHolidayFlag.SetFlag(date.Day, ph);
					}
				}
			}
			SetMonthVirtualHolidayFlag(befMonth, monthVH);
		}
		/// <summary>
		/// 何も情報がないかどうか
		/// </summary>
		/// <returns></returns>
		public bool IsEmpty()
		{
			// The year is empty only when all twelve months report empty.
			for (var i = 0; i < 12; i++)
			{
				if (monthVirtualHolidayFlags[i].IsEmpty() == false)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>生成したクローン</returns>
		public VirtualHoliday Clone()
		{
			// Each month's flag is cloned, so the copy can change without touching this instance.
			// A null entry is skipped by SetMonthVirtualHolidayFlag, which leaves the clone's new
			// default flag.
			VirtualHoliday clone = new VirtualHoliday();
			clone.TargetYear = this.targetYear;

			for (int i = 0; i < 12; i++)
			{
				if (this.monthVirtualHolidayFlags[i] == null)
				{
					clone.SetMonthVirtualHolidayFlag(i + 1, null);
				}
				else
				{
					clone.SetMonthVirtualHolidayFlag(i + 1, this.monthVirtualHolidayFlags[i].Clone());
				}
			}

			return clone;
		}

		/// <summary>
		/// キーを取得します
		/// </summary>
		public string Key
		{
			get
			{
				return CreateKey(this.targetYear);
			}
		}
		/// <summary>
		/// キーを生成
		/// </summary>
		/// <param name="targetYear"></param>
		/// <returns></returns>
		public static string CreateKey(string targetYear)
		{
			// The key is the target year string, unchanged.
			return targetYear;
		}
	}
}
