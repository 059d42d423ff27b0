using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 時と分を入力するコントロールです。
	/// 分は MinMinuteUnit の倍数に丸め、上下キーで MinuteIncrement ずつ増減します（60分を超えると時に繰り上げます）。
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class TimeHMBase : AbstractControlBase
	{
		protected NumericBase2 hour;
		protected LabelEx hourLabel;
		protected NumericBase2 minute;
		protected LabelEx minuteLabel;
		private decimal minuteIncrement = 1m;
		private decimal minMinuteUnit = 1m;
		private bool zeroReturn = false;
		/// <summary>
		/// Re-entry guard. part_ValueChanged writes hour and minute back, which raises their
		/// ValueChanged again; the Value setter uses the same flag to apply both parts as one
		/// change.
		/// </summary>
		private bool changing = false;

		/// <summary>
		/// 値が変わったときに発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// TimeHMBaseクラスの新しいインスタンスを初期化します。
		/// </summary>
		public TimeHMBase()
		{
			// Layout is suspended while the four children are built, and resumed once they are all
			// added.
			this.SuspendLayout();
			this.hour = new NumericBase2(2, 0, 23, 0);
			this.hour.TabIndex = 0;
			this.hour.ValueChanged += new EventHandler(this.part_ValueChanged);
			this.hourLabel = new LabelEx();
			this.hourLabel.AutoSize = true;
			this.hourLabel.Text = "時";
			// 60 と -1 は繰り上げ・繰り下げのために一時的に入ります。
			this.minute = new NumericBase2(2, -1, 60, 0);
			this.minute.TabIndex = 1;
			this.minute.ValueChanged += new EventHandler(this.part_ValueChanged);
			this.minute.KeyDown += new KeyEventHandler(this.minute_KeyDown);
			this.minuteLabel = new LabelEx();
			this.minuteLabel.AutoSize = true;
			this.minuteLabel.Text = "分";
			this.Controls.AddRange(new Control[] { this.hour, this.hourLabel, this.minute, this.minuteLabel });
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region プロパティ
		/// <summary>時を取得、設定します。</summary>
		public int Hour
		{
			get { return this.hour.Value; }
			set { this.hour.Value = value; }
		}

		/// <summary>分を取得、設定します。</summary>
		public int Minutes
		{
			get { return this.minute.Value; }
			set { this.minute.Value = value; }
		}

		/// <summary>時刻を取得、設定します。</summary>
		[Browsable(false)]
		public Time Value
		{
			get { return new Time(this.hour.Value, this.minute.Value); }
			set
			{
				if (value == null) return;
				this.changing = true;
				this.hour.Value = value.Hour;
				this.minute.Value = value.Minute;
				this.changing = false;
				// Runs once, after both parts are set, so the new time is rounded and carried and
				// ValueChanged fires a single time.
				this.part_ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>上下キーでの分の増減幅を取得、設定します。</summary>
		public decimal MinuteIncrement
		{
			get { return this.minuteIncrement; }
			// Never below 1. Only the whole-number part is used as the step.
			set { this.minuteIncrement = Math.Max(1m, value); }
		}

		/// <summary>分の最小単位を取得、設定します。分はこの倍数に丸めます。</summary>
		public decimal MinMinuteUnit
		{
			get { return this.minMinuteUnit; }
			// Changing the unit re-rounds the current minutes at once, e.g. 37 becomes 30 when the
			// unit is set to 15.
			set { this.minMinuteUnit = Math.Max(1m, value); this.part_ValueChanged(this, EventArgs.Empty); }
		}

		/// <summary>23:59 を超えたとき 0:00 に戻すかを取得、設定します（false のときは 23時台で止めます）。</summary>
		[DefaultValue(false)]
		public bool ZeroReturn
		{
			get { return this.zeroReturn; }
			set { this.zeroReturn = value; }
		}
		#endregion

		/// <summary>
		/// 大きさを設定します（派生クラスが子コントロールを並べた後で使います）。
		/// </summary>
		protected void SetSize(Size size)
		{
			base.Size = size;
		}

		private void minute_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
			// The decimal is truncated by the cast, e.g. 2.5 steps by 2.
			int step = (int)this.minuteIncrement * (e.KeyCode == Keys.Up ? 1 : -1);
			// Clamped to the minute field's range of -1 to 60. part_ValueChanged then carries,
			// e.g. 58 + 5 gives 60, which becomes 0 in the next hour.
			this.minute.Value = Math.Min(60, Math.Max(-1, this.minute.Value + step));
			e.Handled = true;
		}

		/// <summary>
		/// 分の繰り上げ・繰り下げと丸めをして、ValueChanged を発生させます。
		/// </summary>
		private void part_ValueChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			this.changing = true;
			int h = this.hour.Value;
			int m = this.minute.Value;
			int unit = (int)this.minMinuteUnit;
			// 60 or more carries to the next hour. Below 0 borrows and takes the last unit of the
			// previous hour, e.g. 45 for a unit of 15.
			if (m >= 60) { m = 0; h++; }
			else if (m < 0) { m = 60 - unit; h--; }
			// Rounds down to a multiple of the unit, e.g. 37 with a unit of 15 gives 30.
			m = m / unit * unit;
			// Without ZeroReturn the time stops at the last slot of the day, e.g. 23:45 for a unit
			// of 15. Below 0:00 it stops at 0:00.
			if (h > 23) { if (this.zeroReturn) h = 0; else { h = 23; m = 60 - unit; } }
			else if (h < 0) { if (this.zeroReturn) h = 23; else { h = 0; m = 0; } }
			this.hour.Value = h;
			this.minute.Value = m;
			this.changing = false;
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			this.hourLabel.ForeColor = this.ForeColor;
			this.minuteLabel.ForeColor = this.ForeColor;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			this.hourLabel.Location = new Point(this.hour.Right, this.hour.Height - this.hourLabel.Height);
			this.minute.Location = new Point(this.hourLabel.Right, 0);
			this.minuteLabel.Location = new Point(this.minute.Right, this.minute.Height - this.minuteLabel.Height);
			// The control ends at the minute label and takes the hour field's height.
			base.Size = new Size(this.minuteLabel.Right, this.hour.Height);
		}
	}
}
