using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 年月日を入力するコントロールです。曜日を表示し、ボタンでカレンダー（DateForm）を開きます。
	/// 月の 0・13、日の 0・末日+1 は前後の年・月に繰り下げ・繰り上げます。
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class Date : AbstractControlBase
	{
		/// <summary>
		/// Indexed by DayOfWeek, where Sunday is 0.
		/// </summary>
		private static readonly string WEEK_TEXT = "日月火水木金土";

		protected NumericBase2 year;
		protected LabelEx yearLabel;
		protected NumericBase2 month;
		protected LabelEx monthLabel;
		protected NumericBase2 day;
		protected LabelEx dayLabel;
		/// <summary>曜日の表示です。</summary>
		protected LabelEx label;
		/// <summary>カレンダーを開くボタンです。</summary>
		protected PictureBox button;
		/// <summary>子コントロールの値を合わせている間は true です。</summary>
		protected bool changing;

		/// <summary>
		/// 値が変わったときに発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Dateクラスの新しいインスタンスを初期化します。今日の日付になります。
		/// </summary>
		public Date()
		{
			DateTime today = DateTime.Today;
			this.SuspendLayout();
			this.year = new NumericBase2(4, 1, 9998, today.Year);
			this.year.TabIndex = 0;
			this.year.ValueChanged += new EventHandler(this.year_ValueChanged);
			this.yearLabel = this.CreateLabel("年");
			this.month = new NumericBase2(2, 0, 13, today.Month);
			this.month.TabIndex = 1;
			this.month.ValueChanged += new EventHandler(this.month_ValueChanged);
			this.monthLabel = this.CreateLabel("月");
			this.day = new NumericBase2(2, 0, 32, today.Day);
			this.day.TabIndex = 2;
			this.day.ValueChanged += new EventHandler(this.day_ValueChanged);
			this.dayLabel = this.CreateLabel("日");
			this.label = this.CreateLabel("");
			this.label.AutoSize = false;
			this.label.Size = new Size(24, 20);
			this.label.TextAlign = ContentAlignment.MiddleCenter;
			this.button = new PictureBox();
			this.button.Image = Cloud.SalonFactory.Client.Properties.Resources.Calendar;
			this.button.Size = new Size(20, 20);
			this.button.SizeMode = PictureBoxSizeMode.CenterImage;
			this.button.Cursor = Cursors.Hand;
			this.button.Click += new EventHandler(this.button_Click);
			this.Controls.AddRange(new Control[] { this.year, this.yearLabel, this.month, this.monthLabel, this.day, this.dayLabel, this.label, this.button });
			this.ResumeLayout(false);
			this.PerformLayout();
			this.SetWeek();
		}

		private LabelEx CreateLabel(string text)
		{
			LabelEx l = new LabelEx();
			l.AutoSize = true;
			l.Text = text;
			return l;
		}

		/// <summary>
		/// 日付を取得します。
		/// </summary>
		public DateTime GetValue()
		{
			// Out-of-range fields are clamped rather than rejected. For example, year 2023, month
			// 2, day 31 gives 2023-02-28, and month 0 is read as 1.
			int y = Math.Max(1, this.year.Value);
			int m = Math.Min(12, Math.Max(1, this.month.Value));
			int d = Math.Min(DateTime.DaysInMonth(y, m), Math.Max(1, this.day.Value));
			return new DateTime(y, m, d);
		}

		/// <summary>
		/// 日付を設定します。
		/// </summary>
		public virtual void SetValue(DateTime value)
		{
			// With changing set, the child handlers do not clamp or roll intermediate
			// combinations, such as day 31 still in place when the month moves to February. Only
			// one ValueChanged is raised, at the end.
			this.changing = true;
			this.year.Value = value.Year;
			this.month.Value = value.Month;
			this.day.Value = value.Day;
			this.changing = false;
			this.ValueChange();
		}

		private void year_ValueChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			// Handlers set changing so their own writes to year, month and day do not re-enter
			// them.
			this.changing = true;
			this.ClampDay();
			this.changing = false;
			this.ValueChange();
		}

		private void month_ValueChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			this.changing = true;
			this.MonthValueChange();
			this.changing = false;
			this.ValueChange();
		}

		private void day_ValueChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			this.changing = true;
			this.DayValueChange();
			this.changing = false;
			this.ValueChange();
		}

		/// <summary>
		/// 月の 0・13 を前年 12 月・翌年 1 月にし、日を月の末日までに収めます。
		/// </summary>
		protected virtual void MonthValueChange()
		{
			if (this.month.Value <= 0)
			{
				// At the minimum year the month stops at 1 instead of carrying, and the same holds
				// for 12 at the maximum year.
				if (this.year.Value > this.year.Minimum) { this.year.Value--; this.month.Value = 12; }
				else this.month.Value = 1;
			}
			else if (this.month.Value >= 13)
			{
				if (this.year.Value < this.year.Maximum) { this.year.Value++; this.month.Value = 1; }
				else this.month.Value = 12;
			}
			// For example, 31 March moved to April becomes 30 April.
			this.ClampDay();
		}

		/// <summary>
		/// 日の 0 を前月の末日に、末日を超えた日を翌月 1 日にします。
		/// </summary>
		protected virtual void DayValueChange()
		{
			// Month and year are clamped so the DateTime constructor does not throw while the
			// month is 0 or 13.
			DateTime first = new DateTime(Math.Max(1, this.year.Value), Math.Min(12, Math.Max(1, this.month.Value)), 1);
			int last = DateTime.DaysInMonth(first.Year, first.Month);
			DateTime date;
			if (this.day.Value <= 0)
				date = (first > DateTime.MinValue.AddDays(1)) ? first.AddDays(-1) : first;
			else if (this.day.Value > last)
				date = (first.Year < this.year.Maximum || first.Month < 12) ? first.AddMonths(1) : first.AddDays(last - 1);
			else
				return;
			this.year.Value = date.Year;
			this.month.Value = date.Month;
			this.day.Value = date.Day;
		}

		private void ClampDay()
		{
			int m = Math.Min(12, Math.Max(1, this.month.Value));
			int last = DateTime.DaysInMonth(Math.Max(1, this.year.Value), m);
			if (this.day.Value > last) this.day.Value = last;
		}

		/// <summary>
		/// 曜日の表示を合わせます。
		/// </summary>
		protected virtual void SetWeek()
		{
			// DayOfWeek's numbering matches the order of WEEK_TEXT.
			this.label.Text = "(" + WEEK_TEXT.Substring((int)this.GetValue().DayOfWeek, 1) + ")";
		}

		/// <summary>
		/// 値が変わったときの処理です。曜日を合わせ、ValueChanged を発生させます。
		/// </summary>
		protected virtual void ValueChange()
		{
			this.SetWeek();
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		private void button_Click(object sender, EventArgs e)
		{
			using (DateForm form = new DateForm(this.GetValue()))
			{
				if (form.ShowDialog() == DialogResult.OK) this.SetValue(form.SelectDate);
			}
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			foreach (Control c in this.Controls) c.ForeColor = this.ForeColor;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// The button is assigned after the other children, so a non-null button means all of
			// them exist. Layout can run before that.
			if (this.button == null) return;
			int h = this.year.Height;
			// Each unit label is bottom-aligned to the height of the numeric field.
			this.yearLabel.Location = new Point(this.year.Right, h - this.yearLabel.Height);
			this.month.Left = this.yearLabel.Right;
			this.monthLabel.Location = new Point(this.month.Right, h - this.monthLabel.Height);
			this.day.Left = this.monthLabel.Right;
			this.dayLabel.Location = new Point(this.day.Right, h - this.dayLabel.Height);
			this.label.Location = new Point(this.dayLabel.Right, 0);
			this.label.Height = h;
			this.button.Location = new Point(this.label.Right, 0);
			this.button.Height = h;
			this.Width = this.button.Visible ? this.button.Right : this.label.Right;
			this.Height = h;
		}
	}

	/// <summary>
	/// 年・月・日のうち表示する部分を Mode で選べる日付コントロールです。表示しない部分はない（不明な）日付として扱います。
	/// </summary>
	public class DateYMD : Date
	{
		/// <summary>
		/// 表示する部分です（年 4・月 2・日 1 の和）。
		/// </summary>
		public enum DateMode
		{
			Day = 1,
			Month = 2,
			MonthDay = 3,
			Year = 4,
			YearDay = 5,
			YearMonth = 6,
			YearMonthDay = 7,
			Y = Year,
			YEAR_ONLY = Year,
			YM = YearMonth,
			YEAR_MONTH = YearMonth,
			YMD = YearMonthDay,
			YEAR_MONTH_DAY = YearMonthDay,
			All = YearMonthDay,
			YearMonthWeekDay = YearMonthDay
		}

		private DateMode mode = DateMode.YearMonthDay;

		/// <summary>
		/// 表示する部分を取得、設定します。
		/// </summary>
		[DefaultValue(typeof(DateMode), "YearMonthDay")]
		public DateMode Mode
		{
			get { return this.mode; }
			set
			{
				this.mode = value;
				int bits = (int)value;
				// Each bit shows one part. For example, YearDay (5) shows the year and the day but
				// hides the month.
				this.year.Visible = this.yearLabel.Visible = (bits & 4) != 0;
				this.month.Visible = this.monthLabel.Visible = (bits & 2) != 0;
				this.day.Visible = this.dayLabel.Visible = (bits & 1) != 0;
				// The weekday is shown only when all three parts are visible.
				this.label.Visible = (value == DateMode.YearMonthDay);
				this.PerformLayout();
			}
		}

		/// <summary>
		/// カレンダーのボタンを表示するかを取得、設定します。
		/// </summary>
		[DefaultValue(true)]
		public bool ButtonVisible
		{
			get { return this.button.Visible; }
			set { this.button.Visible = value; this.PerformLayout(); }
		}

		/// <summary>年を取得します。</summary>
		public int YearValue { get { return this.year.Value; } }
		/// <summary>月を取得します。</summary>
		public int MonthValue { get { return this.month.Value; } }
		/// <summary>日を取得します。</summary>
		public int DayValue { get { return this.day.Value; } }
		/// <summary>年を設定します。</summary>
		public void SetYear(int value) { this.year.Value = value; }
		/// <summary>月を設定します。</summary>
		public void SetMonth(int value) { this.month.Value = value; }
		/// <summary>日を設定します。</summary>
		public void SetDay(int value) { this.day.Value = value; }
		/// <summary>今日の日付にします。</summary>
		public void SetToday() { this.SetValue(DateTime.Today); }

		/// <summary>
		/// 表示している部分の日付（年・月・日のうち分かっている部分）を取得します。
		/// </summary>
		public virtual MultiDate GetMultiValue()
		{
			// Visible parts that are empty are dropped from the sum. Mode 7 with an empty month
			// gives 5, stored as the string "5", and month 0.
			int bits = (int)this.mode;
			if ((bits & 4) != 0 && this.year.IsEmpty) bits -= 4;
			if ((bits & 2) != 0 && this.month.IsEmpty) bits -= 2;
			if ((bits & 1) != 0 && this.day.IsEmpty) bits -= 1;
			MultiDateKind kind = MultiDateKind.None;
            kind.Kind = bits.ToString();
			return new MultiDate(kind,
				(bits & 4) != 0 ? this.year.Value : 0,
				(bits & 2) != 0 ? this.month.Value : 0,
				(bits & 1) != 0 ? this.day.Value : 0);
		}

		/// <summary>
		/// 年・月・日のうち分かっている部分の日付を設定します。分からない部分は空欄にします。
		/// </summary>
		public virtual void SetMultiValue(MultiDate value)
		{
			// The kind is read as the same sum: year 4, month 2, day 1.
			int kind = value.Kind.ToInt();
			this.changing = true;
			// Unknown parts arrive as 0, so they are raised to 1 before being emptied. Parts that
			// cannot be empty keep the 1.
			this.year.Value = Math.Max(1, value.Year);
			this.month.Value = Math.Max(1, value.Month);
			this.day.Value = Math.Max(1, value.Day);
			if ((kind & 4) == 0 && this.year.AllowEmpty) this.year.SetEmpty();
			if ((kind & 2) == 0 && this.month.AllowEmpty) this.month.SetEmpty();
			if ((kind & 1) == 0 && this.day.AllowEmpty) this.day.SetEmpty();
			this.changing = false;
			this.ValueChange();
		}

		/// <summary>
		/// 年を表示しないときは、月を年をまたがずに 1～12 で回します。
		/// </summary>
		protected override void MonthValueChange()
		{
			// With no visible year, the month wraps with no carry: 0 becomes 12 and 13 becomes 1.
			if (this.year.Visible) { base.MonthValueChange(); return; }
			if (this.month.Value <= 0) this.month.Value = 12;
			else if (this.month.Value >= 13) this.month.Value = 1;
		}

		/// <summary>
		/// 月を表示しないときは、日を月をまたがずに 1～31 で回します。
		/// </summary>
		protected override void DayValueChange()
		{
			if (this.month.Visible) { base.DayValueChange(); return; }
			// With no visible month, the day wraps 0 to 31 and 32 to 1, whatever the month's
			// length.
			if (this.day.Value <= 0) this.day.Value = 31;
			else if (this.day.Value >= 32) this.day.Value = 1;
		}
	}

	/// <summary>
	/// 年・月・日のそれぞれを空欄（不明）にできる日付コントロールです（誕生日など）。
	/// </summary>
	public class MultiDateControl2 : DateYMD
	{
		/// <summary>
		/// MultiDateControl2クラスの新しいインスタンスを初期化します。
		/// </summary>
		public MultiDateControl2()
		{
			this.year.AllowEmpty = true;
			this.month.AllowEmpty = true;
			this.day.AllowEmpty = true;
		}

		/// <summary>
		/// 曜日は年月日がすべて分かっているときだけ表示します。
		/// </summary>
		protected override void SetWeek()
		{
			// An empty part would be replaced by a clamped value in GetValue, so no weekday is
			// shown.
			if (this.year.IsEmpty || this.month.IsEmpty || this.day.IsEmpty) this.label.Text = "";
			else base.SetWeek();
		}
	}
}
