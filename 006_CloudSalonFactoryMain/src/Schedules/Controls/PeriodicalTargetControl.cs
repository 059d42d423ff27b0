using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Schedules.Controls
{
	/// <summary>
	/// 定期的な予定（周期区分、曜日、週間隔、第n週、月日）の入力コントロールです。
	/// </summary>
	public class PeriodicalTargetControl : UserControl
	{
		// 周期区分
		private PlanTermKindControl planTermKindControl;
		// 曜日
		private WeekCheckControl weekCheckControl;
		// 週間隔（毎週）
		private NumericUpDown weekIntervalUpDown;
		// 第n週（毎月週、毎年週）
		private NumericUpDown weekNumberUpDown;
		// 開始月・開始日・終了月・終了日（毎月は日のみ、毎年は月日）
		private NumericUpDown startMonthUpDown;
		private NumericUpDown startDayUpDown;
		private NumericUpDown endMonthUpDown;
		private NumericUpDown endDayUpDown;
		private Label weekIntervalLabel;
		private Label weekNumberLabel;
		private Label dateLabel;

		// 毎月、毎年それぞれの月日（開始月、開始日、終了月、終了日）
		private int[] monthDates = new int[4];
		private int[] yearDates = new int[4];

		// 値の設定中は変更を通知しない
		private bool setting;

		/// <summary>
		/// 値が変更されると発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PeriodicalTargetControl()
		{
			this.SuspendLayout();
			this.planTermKindControl = new PlanTermKindControl();
			this.weekCheckControl = new WeekCheckControl();
			// 1 to 9 weeks. GetText shows 1 as "毎週".
			this.weekIntervalUpDown = NewUpDown(1, 9);
			this.weekNumberUpDown = NewUpDown(1, 5);
			this.startMonthUpDown = NewUpDown(1, 12);
			this.startDayUpDown = NewUpDown(1, 31);
			this.endMonthUpDown = NewUpDown(1, 12);
			this.endDayUpDown = NewUpDown(1, 31);
			this.weekIntervalLabel = new Label();
			this.weekNumberLabel = new Label();
			this.dateLabel = new Label();

			this.planTermKindControl.Location = new Point(0, 0);
			this.weekCheckControl.Location = new Point(0, 24);
			this.weekIntervalLabel.Text = "週ごと";
			this.weekNumberLabel.Text = "第　　週";
			this.dateLabel.Text = "月　日 ～ 　月　日";
			this.weekIntervalLabel.AutoSize = this.weekNumberLabel.AutoSize = this.dateLabel.AutoSize = true;
			this.weekIntervalUpDown.Location = new Point(0, 48);
			this.weekIntervalLabel.Location = new Point(44, 51);
			this.weekNumberUpDown.Location = new Point(100, 48);
			this.weekNumberLabel.Location = new Point(144, 51);
			this.startMonthUpDown.Location = new Point(0, 72);
			this.startDayUpDown.Location = new Point(44, 72);
			this.endMonthUpDown.Location = new Point(100, 72);
			this.endDayUpDown.Location = new Point(144, 72);
			this.dateLabel.Location = new Point(190, 75);

			this.planTermKindControl.CheckedChanged += delegate(object sender, EventArgs e)
			{
				// The kind being left is saved before the new one is loaded, or its unsaved edits
				// are lost. shownKind is initialized before the constructor body runs even though
				// it is declared below.
				this.SaveDates(this.shownKind);
				this.ShowKind(this.planTermKindControl.GetKind());
				this.OnValueChanged(e);
			};
			this.weekCheckControl.CheckedChanged += delegate(object sender, EventArgs e) { this.OnValueChanged(e); };

			this.Controls.AddRange(new Control[] {
				this.planTermKindControl, this.weekCheckControl,
				this.weekIntervalUpDown, this.weekIntervalLabel, this.weekNumberUpDown, this.weekNumberLabel,
				this.startMonthUpDown, this.startDayUpDown, this.endMonthUpDown, this.endDayUpDown, this.dateLabel });
			this.Size = new Size(420, 96);
			// Starts with every input hidden.
			this.ShowKind(PlanTermKind.None);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// 表示中の周期区分
		private PlanTermKind shownKind = PlanTermKind.None;

		private NumericUpDown NewUpDown(int min, int max)
		{
			NumericUpDown upDown = new NumericUpDown();
			upDown.Minimum = min;
			upDown.Maximum = max;
			upDown.Size = new Size(40, 19);
			upDown.ValueChanged += delegate(object sender, EventArgs e) { this.OnValueChanged(e); };
			return upDown;
		}

		/// <summary>
		/// 値の変更を通知します。
		/// </summary>
		protected void OnValueChanged(EventArgs e)
		{
			if (!this.setting && this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		// 周期区分に合わせて入力欄を切り替える
		private void ShowKind(PlanTermKind kind)
		{
			string code = kind.Kind;
			this.shownKind = kind;
			// Weekday checks are used for weekly, monthly-by-week and yearly-by-week.
			bool week = (code == PlanTermKind.CodeEveryWeek || code == PlanTermKind.CodeEveryMonthWeek || code == PlanTermKind.CodeEveryYearWeek);
			bool month = (code == PlanTermKind.CodeEveryMonth);
			bool year = (code == PlanTermKind.CodeEveryYear || code == PlanTermKind.CodeEveryYearWeek);
			this.weekCheckControl.Visible = week;
			this.weekIntervalUpDown.Visible = this.weekIntervalLabel.Visible = (code == PlanTermKind.CodeEveryWeek);
			this.weekNumberUpDown.Visible = this.weekNumberLabel.Visible = (code == PlanTermKind.CodeEveryMonthWeek || code == PlanTermKind.CodeEveryYearWeek);
			// Start day is shown for monthly and yearly. Yearly-by-week shows only the start month
			// together with the week number.
			this.startDayUpDown.Visible = month || (code == PlanTermKind.CodeEveryYear);
			this.startMonthUpDown.Visible = year;
			this.endMonthUpDown.Visible = this.endDayUpDown.Visible = (code == PlanTermKind.CodeEveryYear);
			this.dateLabel.Visible = month || year;
			// The previous flag is restored instead of false, because callers such as
			// SetPlanTermKind already hold it true.
			bool old = this.setting;
			this.setting = true;
			// Kinds without stored dates leave the up-downs as they are.
			if (month)
			{
				SetUpDowns(this.monthDates);
			}
			else if (year)
			{
				SetUpDowns(this.yearDates);
			}
			this.setting = old;
		}

		private void SetUpDowns(int[] dates)
		{
			SetUpDown(this.startMonthUpDown, dates[0]);
			SetUpDown(this.startDayUpDown, dates[1]);
			SetUpDown(this.endMonthUpDown, dates[2]);
			SetUpDown(this.endDayUpDown, dates[3]);
		}

		private static void SetUpDown(NumericUpDown upDown, int value)
		{
			// Values are clamped because monthly month slots hold 0 while the minimum is 1. For
			// example 0 becomes 1 and 40 becomes 31.
			upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, value));
		}

		// 表示中の月日を周期区分ごとの記憶に戻す
		private void SaveDates(PlanTermKind kind)
		{
			// None, weekly and monthly-by-week keep no dates.
			int[] dates = kind.IsEveryMonth() ? this.monthDates : (kind.IsEveryYear() || kind.IsEveryYearWeek()) ? this.yearDates : null;
			if (dates != null)
			{
				dates[0] = (int)this.startMonthUpDown.Value;
				dates[1] = (int)this.startDayUpDown.Value;
				dates[2] = (int)this.endMonthUpDown.Value;
				dates[3] = (int)this.endDayUpDown.Value;
			}
		}

		/// <summary>
		/// 周期区分を設定します。
		/// </summary>
		public void SetPlanTermKind(PlanTermKind planTermKind)
		{
			this.setting = true;
			this.SaveDates(this.shownKind);
			// If SetKind raises CheckedChanged, the handler still runs, but setting keeps it from
			// notifying.
			this.planTermKindControl.SetKind(planTermKind);
			this.ShowKind(this.planTermKindControl.GetKind());
			// Reset to false rather than the previous value, so this must not be called while
			// setting is already held true.
			this.setting = false;
		}

		/// <summary>
		/// 周期区分を取得します。
		/// </summary>
		public PlanTermKind GetPlanTermKind()
		{
			return this.planTermKindControl.GetKind();
		}

		/// <summary>
		/// 曜日を設定します。
		/// </summary>
		public void SetDayOfWeekFlag(DayOfWeekFlag dayOfWeekFlag)
		{
			this.setting = true;
			this.weekCheckControl.SetFlag(dayOfWeekFlag);
			this.setting = false;
		}

		/// <summary>
		/// 曜日を取得します。
		/// </summary>
		public DayOfWeekFlag GetDayOfWeekFlag()
		{
			return this.weekCheckControl.GetFlag();
		}

		/// <summary>
		/// 週間隔を設定します。
		/// </summary>
		public void SetWeekInterval(int weekInterval)
		{
			this.setting = true;
			SetUpDown(this.weekIntervalUpDown, weekInterval);
			this.setting = false;
		}

		/// <summary>
		/// 週間隔を取得します。
		/// </summary>
		public int GetWeekInterval()
		{
			return (int)this.weekIntervalUpDown.Value;
		}

		/// <summary>
		/// 第n週を設定します。
		/// </summary>
		public void SetWeekNumber(int weekNumber)
		{
			this.setting = true;
			SetUpDown(this.weekNumberUpDown, weekNumber);
			this.setting = false;
		}

		/// <summary>
		/// 第n週を取得します。
		/// </summary>
		public int GetWeekNumber()
		{
			return (int)this.weekNumberUpDown.Value;
		}

		/// <summary>
		/// 毎月・毎年の既定の月日を設定します。
		/// </summary>
		public void SetDefaultDate(int month, int day)
		{
			// Example: (4, 15) gives monthly {0,15,0,15} and yearly {4,15,4,15}. Monthly months
			// are always 0.
			this.monthDates = new int[] { 0, day, 0, day };
			this.yearDates = new int[] { month, day, month, day };
			this.setting = true;
			// Refreshes the up-downs only if the shown kind is monthly or yearly. Values on screen
			// are overwritten without being saved first.
			this.ShowKind(this.shownKind);
			this.setting = false;
		}

		/// <summary>
		/// 周期区分（毎月、毎年）の月日を設定します。
		/// </summary>
		public void SetDate(PlanTermKind planTermKind, int startMonth, int startDay, int endMonth, int endDay)
		{
			int[] dates = new int[] { startMonth, startDay, endMonth, endDay };
			// Any kind that is not monthly stores into yearDates.
			if (planTermKind.IsEveryMonth())
			{
				this.monthDates = dates;
			}
			else
			{
				this.yearDates = dates;
			}
			this.setting = true;
			this.ShowKind(this.shownKind);
			this.setting = false;
		}

		/// <summary>開始月を取得します。</summary>
		public int GetStartMonth() { return this.GetDate(0); }
		/// <summary>開始日を取得します。</summary>
		public int GetStartDay() { return this.GetDate(1); }
		/// <summary>終了月を取得します。</summary>
		public int GetEndMonth() { return this.GetDate(2); }
		/// <summary>終了日を取得します。</summary>
		public int GetEndDay() { return this.GetDate(3); }

		// 表示中の周期区分の月日（毎月は月が0、毎年週は開始月のみ）
		private int GetDate(int index)
		{
			// Saves the visible up-downs first, so the getters return what is on screen.
			this.SaveDates(this.shownKind);
			PlanTermKind kind = this.GetPlanTermKind();
			if (kind.IsEveryMonth())
			{
				// For monthly, the month indexes (0 and 2) always return 0.
				return (index % 2 == 0) ? 0 : this.monthDates[index];
			}
			if (kind.IsEveryYear() || kind.IsEveryYearWeek())
			{
				return this.yearDates[index];
			}
			// Weekly, monthly-by-week and None have no dates and return 0.
			return 0;
		}

		/// <summary>
		/// 定期的な予定を表す文字列を返します。
		/// </summary>
		public string GetText()
		{
			PlanTermKind kind = this.GetPlanTermKind();
			switch (kind.Kind)
			{
				case PlanTermKind.CodeEveryWeek:
					// An interval of 1 reads "毎週", and 2 reads "2週ごと", followed by the weekday
					// text.
					return (this.GetWeekInterval() <= 1 ? "毎週" : this.GetWeekInterval() + "週ごと") + " " + this.weekCheckControl.GetText();
				case PlanTermKind.CodeEveryMonth:
					return "毎月" + this.GetStartDay() + "日";
				case PlanTermKind.CodeEveryMonthWeek:
					return "毎月第" + this.GetWeekNumber() + "週 " + this.weekCheckControl.GetText();
				case PlanTermKind.CodeEveryYear:
					return "毎年" + this.GetStartMonth() + "月" + this.GetStartDay() + "日～" + this.GetEndMonth() + "月" + this.GetEndDay() + "日";
				case PlanTermKind.CodeEveryYearWeek:
					return "毎年" + this.GetStartMonth() + "月第" + this.GetWeekNumber() + "週 " + this.weekCheckControl.GetText();
				default:
					// Kinds without their own format, such as None, show the kind's name.
					return kind.Name;
			}
		}
	}
}
