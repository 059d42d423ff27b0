/*
 * A composite WinForms control for entering a year and a month in two numeric boxes, each followed
 * by a label, with both values capped by MaxDate. Changes to the month box roll over the year:
 * stepping below January moves to December of the previous year, and stepping past December moves
 * to January of the next year unless the MaxDate year is already reached. A shared flag keeps the
 * two handlers from reacting to the corrections they make themselves, and only changes that pass
 * these checks raise ValueChanged. OnLayout lines the parts up in a row and sizes the control to
 * fit, leaving out the month part in Year mode.
 */
namespace Cloud.SalonFactory.Client.Controls
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;

	/// <summary>
	/// 年月のコントロールです
	/// </summary>
	public sealed class DateYM : AbstractControlBase
	{
		/// <summary>
		/// 表示モード
		/// </summary>
		public enum DateMode
		{
			/// <summary>
			/// 年のみ表示
			/// </summary>
			Year,
			/// <summary>
			/// 年月を表示
			/// </summary>
			Month,
			/// <summary>
			/// 表示に失敗
			/// </summary>
			None,
		}

		private NumericBase2 year;
		private LabelEx yearLabel;
		private NumericBase2 month;
		private LabelEx monthLabel;
		private DateMode mode;
		/// <summary>
		/// Set while either box handler is running, so the value corrections a handler makes, which
		/// fire the boxes' own ValueChanged again, return at once instead of recursing or raising
		/// the event twice.
		/// </summary>
		private bool startEvent;

		/// <summary>
		/// 値が変更されました。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// 最大日付
		/// </summary>
		private DateTime maxDate = new DateTime(9998, 12, 31);

		/// <summary>
		/// 年月コントロール
		/// ローカルタイムになります。
		/// </summary>
		public DateYM()
		{
			this.mode = DateMode.Month;
			DateTime today = DateTime.Today;
			this.SuspendLayout();
			this.year = new NumericBase2(4, DateTime.MinValue.Year, DateTime.MaxValue.Year, today.Year);
			this.year.TabIndex = 0;
			this.year.ValueChanged += new System.EventHandler(this.year_ValueChanged);
			this.yearLabel = new LabelEx();
			this.yearLabel.AutoSize = true;
			this.yearLabel.Text = "年";
			// The values 0 and 13 lie one step past each real month, and month_ValueChanged treats
			// them as the signal to roll the year back or forward.
			this.month = new NumericBase2(2, 0, 13, today.Month);
			this.month.Location = new System.Drawing.Point(70, 0);
			this.month.TabIndex = 1;
			this.month.ValueChanged += new System.EventHandler(this.month_ValueChanged);
			this.monthLabel = new LabelEx();
			this.monthLabel.AutoSize = true;
			this.monthLabel.Text = "月";
			this.Controls.AddRange(new Control[] {
				this.year,
				this.yearLabel,
				this.month,
				this.monthLabel,
			});
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 入力できる最大の年、月を設定します。
		/// 意図しない値が入った場合は、year,monthの大きいほうになります。
		/// DateModeがYearの場合、monthの値には意味はありません。
		/// </summary>
		public DateTime MaxDate
		{
			get { return this.maxDate; }
			set
			{
				this.maxDate = value;
				// Year and month are clamped separately, so with a MaxDate of March 2020 a value
				// of November 2019 becomes March 2019.
				if (this.year.Value > this.maxDate.Year)
				{
					this.year.Value = this.maxDate.Year;
				}
				if (this.month.Value > this.maxDate.Month)
				{
					this.month.Value = this.maxDate.Month;
				}
			}
		}

		/// <summary>
		/// 年の変更を検知
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void year_ValueChanged(object sender, EventArgs e)
		{
			if (this.startEvent) return;
			this.startEvent = true;
			// A year above the MaxDate year is pulled back, and the handler returns without
			// raising ValueChanged for the rejected value.
			if (this.maxDate.Year < this.year.Value)
			{
				this.year.Value = this.maxDate.Year;
				this.startEvent = false;
				return;
			}
			this.OnValueChanged(e);
			this.startEvent = false;
		}

		/// <summary>
		/// 月の変更を検知
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void month_ValueChanged(object sender, EventArgs e)
		{
			if (this.startEvent) return;
			this.startEvent = true;
			// If the year is above its minimum, month 0 becomes December of the previous year; at
			// the minimum year, the month is held at 1.
			if (this.month.Value <= 0)
			{
				if (this.year.Value > this.year.Minimum)
				{
					this.month.Value = 12;
					this.year.Value--;
				}
				else
				{
					this.month.Value = 1;
				}
			}
			else if (this.month.Value >= 13)
			{
				if (this.year.Value < this.year.Maximum)
				{
					// When the year already equals or exceeds the MaxDate year, stepping past
					// December stays in that year and falls back to the MaxDate month, with no
					// event raised.
					if (this.maxDate.Year <= this.year.Value)
					{
						this.month.Value = this.maxDate.Month;
						this.startEvent = false;
						return;
					}
					else
					{
						this.month.Value = 1;
						this.year.Value++;
					}
				}
				else
				{
					this.month.Value = 12;
				}
			}
			// year,monthで大きい方がいれた時
			else if (this.year.Value == this.maxDate.Year && this.month.Value > this.maxDate.Month)
			{
				// This keeps a month typed or stepped above the maximum within the MaxDate year,
				// and no event is raised for it.
				this.month.Value = this.maxDate.Month;
				this.startEvent = false;
				return;
			}

			// A roll-over also reaches this point, so a combined year and month change raises one
			// ValueChanged.
			this.OnValueChanged(e);
			this.startEvent = false;
		}

		/// <summary>
		/// 年を取得
		/// </summary>
		public int YearValue
		{
			get { return this.year.Value; }
		}

		/// <summary>
		/// 年を設定
		/// </summary>
		/// <param name="value"></param>
		public void SetYear(int value)
		{
			// The new value passes through year_ValueChanged, so it is clamped to MaxDate and
			// raises ValueChanged when accepted.
			this.year.Value = value;
		}

		/// <summary>
		/// 月を取得
		/// </summary>
		public int MonthValue
		{
			get { return this.month.Value; }
		}

		/// <summary>
		/// 月を設定
		/// </summary>
		/// <param name="value"></param>
		public void SetMonth(int value)
		{
			// This goes through month_ValueChanged, so 0 or 13 roll the year as a step would.
			this.month.Value = value;
		}

		/// <summary>
		/// 年のエディットボックスのテキストを返します。
		/// </summary>
		public string YearText
		{
			get { return this.year.Text; }
		}

		/// <summary>
		/// 月のエディットボックスのテキストを返します。
		/// </summary>
		public string MonthText
		{
			get { return this.month.Text; }
		}

		/// <summary>
		/// 表示モードを取得、設定
		/// </summary>
		public DateMode Mode
		{
			get { return this.mode; }
			set
			{
				this.mode = value;
				this.month.Visible = (this.mode == DateMode.Month);
				this.monthLabel.Visible = (this.mode == DateMode.Month);
			}
		}

		/// <summary>
		/// 今日の日付を設定
		/// </summary>
		public void SetToday()
		{
			DateTime today = DateTime.Today;
			// Year and month are set one after the other, so each can raise its own ValueChanged.
			this.year.Value = today.Year;
			this.month.Value = today.Month;
		}

		// ++++++++++++++++++++++++++
		// オーバーライド
		// ++++++++++++++++++++++++++

		/// <summary>
		/// 表示サイズを取得、設定
		/// 変更不可
		/// </summary>
		[ReadOnly(true)]
		public new Size Size
		{
			get { return base.Size; }
			// Any assigned size is ignored, because OnLayout computes the size from the child
			// controls.
			set { }
		}

		/// <summary>
		/// 値の変更時に
		/// </summary>
		/// <param name="e"></param>
		private void OnValueChanged(EventArgs e)
		{
			// 0年はありえないので
			if (this.year.Value == 1)
			{
				// With month 0 unavailable in year 1, the month box cannot step into a roll-back
				// that month_ValueChanged would refuse anyway.
				this.month.Minimum = 1;
			}
			else
			{
				this.month.Minimum = 0;
			}

			if (this.ValueChanged != null) this.ValueChanged(this, e);
		}

		/// <summary>
		/// 前景色が変更された時
		/// </summary>
		/// <param name="e"></param>
		protected override void OnForeColorChanged(System.EventArgs e)
		{
			base.OnForeColorChanged(e);

			Color color = this.ForeColor;
			this.year.ForeColor = color;
			this.yearLabel.ForeColor = color;
			this.month.ForeColor = color;
			this.monthLabel.ForeColor = color;
		}

		/// <summary>
		/// レイアウトが変更された時
		/// </summary>
		/// <param name="levent"></param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			// The labels are bottom-aligned to the year box, and the month box starts right after
			// the year label.
			this.yearLabel.Location = new Point(this.year.Right, this.year.Height - this.yearLabel.Height);
			this.month.Location = new Point(this.yearLabel.Right, 0);
			this.monthLabel.Location = new Point(this.month.Right, this.year.Height - this.monthLabel.Height);

			this.Height = this.year.Height;
			// In Year mode the month label is hidden, so the width ends at the year label.
			this.Width = (this.monthLabel.Visible ? this.monthLabel.Right : this.yearLabel.Right);
		}
	}
}
