using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 年と週番号（週度）を入力するコントロールです。週の区切りは分析設定に従います。
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class YearWeekBase : AbstractControlBase
	{
		/// <summary>1年の最大の週番号です。</summary>
		private const int MAX_WEEK = 53;

		protected NumericBase2 year;
		protected LabelEx yearLabel;
		protected NumericBase2 weekNumber;
		protected LabelEx weekLabel;
		/// <summary>週の区切りを決める分析設定です。</summary>
		protected AnalyzeSetting analyzeSetting;
		/// <summary>
		/// Guards against re-entry, because writing year or weekNumber from part_ValueChanged or
		/// SetValue raises their ValueChanged again.
		/// </summary>
		private bool changing = false;

		/// <summary>
		/// 値が変わったときに発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// YearWeekBaseクラスの新しいインスタンスを初期化します。今日を含む週度になります。
		/// </summary>
		public YearWeekBase()
		{
			// Falls back to a default AnalyzeSetting when there is no cached one.
			this.analyzeSetting = AnalyzeSettingDao.Create().Cache ?? new AnalyzeSetting();
			YearWeek today = this.analyzeSetting.GetYearWeek(DateTime.Today);
			this.SuspendLayout();
			// The upper bound of 9998 keeps y + 1 in the roll-forward check at 9999 or less.
			this.year = new NumericBase2(4, 1, 9998, today.Year);
			this.year.TabIndex = 0;
			this.year.ValueChanged += new EventHandler(this.part_ValueChanged);
			this.yearLabel = new LabelEx();
			this.yearLabel.AutoSize = true;
			this.yearLabel.Text = "年";
			// 0 と MAX_WEEK + 1 は前年・翌年への繰り下げ・繰り上げのために一時的に入ります。
			this.weekNumber = new NumericBase2(2, 0, MAX_WEEK + 1, today.WeekNumber);
			this.weekNumber.TabIndex = 1;
			this.weekNumber.ValueChanged += new EventHandler(this.part_ValueChanged);
			this.weekLabel = new LabelEx();
			this.weekLabel.AutoSize = true;
			this.weekLabel.Text = "週";
			this.Controls.AddRange(new Control[] { this.year, this.yearLabel, this.weekNumber, this.weekLabel });
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>年を取得します。</summary>
		public int YearValue { get { return this.year.Value; } }
		/// <summary>週番号を取得します。</summary>
		public int WeekValue { get { return this.weekNumber.Value; } }
		/// <summary>年を設定します。</summary>
		public void SetYear(int value) { this.year.Value = value; }
		/// <summary>週番号を設定します。</summary>
		public void SetWeek(int value) { this.weekNumber.Value = value; }

		/// <summary>
		/// 週度を取得します。
		/// </summary>
		public YearWeek GetValue()
		{
			return this.analyzeSetting.GetYearWeek(this.year.Value, this.weekNumber.Value);
		}

		/// <summary>
		/// 週度を設定します。年度の無い週度（画面設計の初期値 new YearWeek()）は今の値を残します。
		/// </summary>
		public void SetValue(YearWeek value)
		{
			// A year of 0 or less counts as unset. Nothing changes and no event is raised.
			if (value.Year <= 0) return;
			// changing skips the carry logic in part_ValueChanged while both parts are written.
			// The given week is stored as it is, and a single ValueChanged follows.
			this.changing = true;
			this.year.Value = value.Year;
			this.weekNumber.Value = value.WeekNumber;
			this.changing = false;
			this.ValueChange();
		}

		/// <summary>
		/// 日付を含む週度を設定します。
		/// </summary>
		public void SetValue(DateTime date)
		{
			this.SetValue(this.analyzeSetting.GetYearWeek(date));
		}

		/// <summary>
		/// 日付を含む週度を設定します（SetValue と同じ）。
		/// </summary>
		public void SetYearWeek(DateTime date)
		{
			this.SetValue(date);
		}

		private void part_ValueChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			this.changing = true;
			int y = this.year.Value;
			int w = this.weekNumber.Value;
			// Week 0 rolls back to the previous year's last week, which is found from the day
			// before this year's week 1 starts. In the minimum year it is clamped to week 1
			// instead.
			if (w < 1 && y > this.year.Minimum)
			{
				// 前年の最後の週
				YearWeek last = this.analyzeSetting.GetYearWeek(this.analyzeSetting.GetYearWeek(y, 1).StartDate.AddDays(-1));
				y = last.Year; w = last.WeekNumber;
			}
			else if (w < 1)
			{
				w = 1;
			}
			else if (w > 1 && this.analyzeSetting.GetYearWeek(y, w).StartDate >= this.analyzeSetting.GetYearWeek(y + 1, 1).StartDate)
			{
				// 翌年の最初の週
				y++; w = 1;
			}
			// Both values are written back even when unchanged. changing keeps these writes from
			// re-entering.
			this.year.Value = y;
			this.weekNumber.Value = w;
			this.changing = false;
			this.ValueChange();
		}

		/// <summary>
		/// 値が変わったときの処理です。ValueChanged を発生させます。
		/// </summary>
		protected virtual void ValueChange()
		{
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			this.yearLabel.ForeColor = this.ForeColor;
			this.weekLabel.ForeColor = this.ForeColor;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			this.yearLabel.Location = new Point(this.year.Right, this.year.Height - this.yearLabel.Height);
			this.weekNumber.Location = new Point(this.yearLabel.Right, 0);
			this.weekLabel.Location = new Point(this.weekNumber.Right, this.weekNumber.Height - this.weekLabel.Height);
			this.Width = this.weekLabel.Right;
			this.Height = this.year.Height;
		}
	}
}
