using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	///分析設定データ転送オブジェクトクラス
	/// </summary>
	/// <create>2008/01/09</create>
	public sealed class AnalyzeSetting : AbstractDtoBase
	{
		/// <summary>
		/// 対象年フィールド
		/// </summary>
		private YearKind yearKind;

		/// <summary>
		/// 対象年開始月フィールド
		/// </summary>
		private int yearStartMonth;

		/// <summary>
		/// 対象年月開始（曜日）区分フィールド
		/// </summary>
		private WeekStartDayKind weekStartDayKind;

		/// <summary>
		/// 対象年月開始（週）区分フィールド
		/// </summary>
		private WeekStartKind weekStartKind;

		/// <summary>
		/// 前年対比区分フィールド
		/// </summary>
		private CompareKind compareKind;

		/// <summary>
		/// 顧客離反日数フィールド
		/// </summary>
		private int lostDays;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AnalyzeSetting()
		{
			// Defaults for a new setting: the year starts in month 1, weeks start on Sunday, the
			// week start rule is One, comparison is weekly, and a customer counts as lost after
			// 180 days.
			this.YearKind = YearKind.Year;
			this.YearStartMonth = 1;
			this.WeekStartDayKind = WeekStartDayKind.Sunday;
			this.WeekStartKind = WeekStartKind.One;
			this.CompareKind = CompareKind.Week;
			this.lostDays = 180;
		}

		/// <summary>
		/// 対象年プロパティ
		/// </summary>
		public YearKind YearKind
		{
			get { return this.yearKind; }
			set { this.yearKind = value; }
		}

		/// <summary>
		/// 対象年開始月プロパティ
		/// </summary>
		public int YearStartMonth
		{
			get { return this.yearStartMonth; }
			set { this.yearStartMonth = value; }
		}

		/// <summary>
		/// 対象年月開始（曜日）区分プロパティ
		/// </summary>
		public WeekStartDayKind WeekStartDayKind
		{
			get { return this.weekStartDayKind; }
			set { this.weekStartDayKind = value; }
		}

		/// <summary>
		/// 対象年月開始（週）区分プロパティ
		/// </summary>
		public WeekStartKind WeekStartKind
		{
			get { return this.weekStartKind; }
			set { this.weekStartKind = value; }
		}

		/// <summary>
		/// 前年対比区分プロパティ
		/// </summary>
		public CompareKind CompareKind
		{
			get { return this.compareKind; }
			set { this.compareKind = value; }
		}

		/// <summary>
		/// 顧客離反日数プロパティ
		/// </summary>
		public int LostDays
		{
			get { return this.lostDays; }
			set { this.lostDays = value; }
		}

		/// <summary>
		/// キーを取得するプログラムです。
		/// </summary>
		public override string Key
		{
			// This setting has no key of its own, so an empty string is returned.
			get { return ""; }
		}

		/// <summary>
		/// コピーするメソッド
		/// </summary>
		/// <param name="dto">コピーするDTO</param>
		public AnalyzeSetting Copy(AnalyzeSetting dto)
		{
			// The copy writes into the given instance and returns that same instance. The kind
			// objects are cloned, so the target does not share them with this setting. A null
			// target or a null kind field throws here.
			dto.YearKind = this.yearKind.Clone();
			dto.YearStartMonth = this.YearStartMonth;
			dto.WeekStartDayKind = this.weekStartDayKind.Clone();
			dto.WeekStartKind = this.weekStartKind.Clone();
			dto.CompareKind = this.compareKind.Clone();
			dto.LostDays = this.lostDays;
			dto.RowID = this.rowId;

			return dto;
		}

		/// <summary>
		/// ディープコピーするメソッド
		/// </summary>
		public AnalyzeSetting Clone()
		{
			// Clone is Copy applied to a fresh instance. A field added later must be added to
			// Copy, or clones will silently keep the constructor default.
			return Copy(new AnalyzeSetting());
		}

		/// <summary>
		/// 指定した年の週数を取得します。
		/// </summary>
		public int GetWeeksInYear(int year)
		{
			return Common.Util.WeekUtil.WeeksInYear(year, YearStartMonth,
				WeekStartDayKind, WeekStartKind);
		}

		/// <summary>
		/// 会計年度(対象年)開始日を取得します。
		/// </summary>
		public DateTime GetYearStartDate(int year)
		{
			// The start of the year is defined as the start date of week 1. It therefore follows
			// the week rules, not the first calendar day of YearStartMonth.
			return this.GetWeekStartDate(year, 1);
		}

		/// <summary>
		/// 週度開始日を取得します。
		/// </summary>
		public DateTime GetWeekStartDate(int year, int weekNumber)
		{
			return Common.Util.WeekUtil.GetWeekStartDate(
				year, YearStartMonth, WeekStartDayKind, WeekStartKind, weekNumber);
		}

		/// <summary>
		/// 週度を取得します。
		/// </summary>
		public YearWeek GetYearWeek(DateTime date)
		{
			return Common.Util.WeekUtil.GetYearWeek(date, YearStartMonth, WeekStartDayKind, WeekStartKind);
		}

		/// <summary>
		/// 年と週番号から週度を取得します。
		/// </summary>
		public YearWeek GetYearWeek(int year, int weekNumber)
		{
			// The start date is computed from this setting's week rules. It is not taken from any
			// date passed in.
			return new YearWeek(year, weekNumber, GetWeekStartDate(year, weekNumber));
		}

		/// <summary>
		/// 前年比較日を取得します。
		/// </summary>
		/// <remarks>
		/// <para>前年比較区分により、週次比較か日次比較をします。</para>
		/// <para>differentYearは比較年数</para>
		/// </remarks>
		public DateTime GetCompareDate(DateTime date, int differentYear)
		{
			// nullなら処理しない。
			if (date == Common.Sys.SalonFactoryCommon.NULL_DATE)
				return date;

			// 日次比較なら単純に年を変えて返す。
			if (compareKind.IsSameKind(CompareKind.Day))
				return date.AddYears(differentYear);

			// 週次比較から比較日にするには計算が必要。
			// 対象のWeekNumberを取得する
			YearWeek yearWeek = this.GetYearWeek(date);

			// 年の開始日を取得するため年を算出する
			int year = yearWeek.Year + differentYear;

			// 曜日位置の調整する
			int dayOfWeekIndex = (int)date.DayOfWeek;

			// The result is the start of the same week number in the target year, shifted to the
			// weekday that date falls on. Example: WeekIndex 0 and a Wednesday date give week
			// start + (3 − 0) = 3 days after the week start. This relies on WeekIndex and
			// DayOfWeek using the same numbering.
			return this.GetWeekStartDate(year, yearWeek.WeekNumber).AddDays((dayOfWeekIndex - weekStartDayKind.WeekIndex + 7) % 7);
		}
	}
}
