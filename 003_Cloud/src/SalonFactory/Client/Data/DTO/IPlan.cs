using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// IPlan インターフェイスです。
	/// </summary>
	public interface IPlan
	{
		/// <summary>
		/// 表示順を取得または設定します。
		/// </summary>
		int Sequence { get; set;}
		/// <summary>
		/// 計画期間を取得または設定します。
		/// </summary>
		PlanTermKind PlanTermKind { get; set;}
		/// <summary>
		/// 曜日フラグを取得または設定します。
		/// </summary>
		DayOfWeekFlag DayOfWeekFlag { get; set;}
		/// <summary>
		/// 週間隔を取得または設定します。
		/// </summary>
		int WeekInterval { get; set;}
		/// <summary>
		/// 週番を取得または設定します。
		/// </summary>
		int WeekNumber { get; set;}
		/// <summary>
		/// 適用開始月を取得または設定します。
		/// </summary>
		int TermStartMonth { get; set;}
		/// <summary>
		/// 適用開始日を取得または設定します。
		/// </summary>
		int TermStartDay { get; set;}
		/// <summary>
		/// 適用終了月を取得または設定します。
		/// </summary>
		int TermEndMonth { get; set;}
		/// <summary>
		/// 適用終了日を取得または設定します。
		/// </summary>
		int TermEndDay { get; set;}
		/// <summary>
		/// 休業日取扱区分を取得または設定します。
		/// </summary>
		HolidayPriorityKind HolidayPriorityKind { get; set;}
		/// <summary>
		/// 終日設定区分を取得または設定します。
		/// </summary>
		AllDayKind AllDayKind { get; set;}
		/// <summary>
		/// 適用開始日を取得または設定します。
		/// </summary>
		DateTime TargetStartDate { get; set;}
		/// <summary>
		/// 適用終了日を取得または設定します。
		/// </summary>
		DateTime TargetEndDate { get; set; }
		/// <summary>
		/// 開始時刻を取得または設定します。
		/// </summary>
		Time StartTime { get; set;}
		/// <summary>
		/// 終了時刻を取得または設定します。
		/// </summary>
		Time EndTime { get; set;}
		/// <summary>
		/// 予定名を取得または設定します。
		/// </summary>
		string PlanName { get; set;}
		/// <summary>
		/// 備考を取得または設定します。
		/// </summary>
		string Remark { get; set;}
		/// <summary>
		/// 作成日時を取得または設定します。
		/// </summary>
		DateTime InsertDateTime { get; set; }
	}

	/// <summary>
	/// IPlan2 インターフェイスです。
	/// </summary>
	public interface IPlan2
	{
		/// <summary>
		/// 適用日を取得または設定します。
		/// </summary>
		DateTime TargetDate { get; set;}
		/// <summary>
		/// 開始時刻を取得または設定します。
		/// </summary>
		Time StartTime { get; set;}
		/// <summary>
		/// 終了時刻を取得または設定します。
		/// </summary>
		Time EndTime { get; set;}
	}
}
