using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 整数を入力するテキストボックスです（年・月などの部品）。
	/// 値は Minimum から Maximum に収めます。上下キーで 1 ずつ増減します。
	/// </summary>
	public class NumericBase2 : LimitTextBox
	{
		private int minimum;
		private int maximum;
		private int value;
		private bool empty;
		private bool allowEmpty;

		/// <summary>
		/// 値が変わったときに発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// 4桁、0～9999 の入力欄を作ります。
		/// </summary>
		public NumericBase2()
			: this(4, 0, 9999, 0)
		{
		}

		/// <param name="digits">桁数（入力できる文字数と幅になります）</param>
		/// <param name="minimum">最小値</param>
		/// <param name="maximum">最大値</param>
		/// <param name="value">初期値</param>
		public NumericBase2(int digits, int minimum, int maximum, int value)
		{
			this.LimitType = LimitType.NumberOnly;
			this.TextAlign = HorizontalAlignment.Right;
			this.MaxLength = digits;
			// Width fits the given number of '0' characters in the current font, plus 8 px. With
			// digits 4 it measures "0000". A later font change does not resize it.
			this.Width = TextRenderer.MeasureText(new string('0', digits), this.Font).Width + 8;
			this.minimum = minimum;
			this.maximum = maximum;
			// The initial value is clamped into range. For example, (2, 1, 12, 0) starts at 1 and
			// shows "1".
			this.value = Math.Min(maximum, Math.Max(minimum, value));
			this.Text = this.value.ToString();
		}

		/// <summary>
		/// 最小値を取得、設定します。今の値が下回るときは値も合わせます。
		/// </summary>
		public int Minimum
		{
			get { return this.minimum; }
			set
			{
				this.minimum = value;
				// Raising Minimum above Maximum pulls Maximum up with it, so the range never
				// inverts. While empty, the stored value is left as it is.
				if (this.maximum < value) this.maximum = value;
				if (!this.empty && this.value < value) this.Value = value;
			}
		}

		/// <summary>
		/// 最大値を取得、設定します。今の値が上回るときは値も合わせます。
		/// </summary>
		public int Maximum
		{
			get { return this.maximum; }
			set
			{
				this.maximum = value;
				if (this.minimum > value) this.minimum = value;
				if (!this.empty && this.value > value) this.Value = value;
			}
		}

		/// <summary>
		/// 空欄を許すかを取得、設定します。
		/// </summary>
		[DefaultValue(false)]
		public bool AllowEmpty
		{
			get { return this.allowEmpty; }
			set { this.allowEmpty = value; }
		}

		/// <summary>
		/// 空欄かどうかを取得します。
		/// </summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			get { return this.empty; }
		}

		/// <summary>
		/// 値を取得、設定します。範囲外の値は Minimum か Maximum になります。
		/// </summary>
		public int Value
		{
			get { return this.value; }
			set
			{
				int v = Math.Min(this.maximum, Math.Max(this.minimum, value));
				// Leaving the empty state counts as a change, so ValueChanged fires even when the
				// number equals the old one.
				bool changed = (v != this.value || this.empty);
				this.value = v;
				this.empty = false;
				// Text is rewritten even when nothing changed, so typed input such as "007" is
				// shown again as "7".
				this.Text = v.ToString();
				if (changed) this.OnValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// 空欄にします。
		/// </summary>
		public void SetEmpty()
		{
			// The event fires only on the transition into empty. Unlike Numeric.SetEmpty, this
			// does not check AllowEmpty.
			bool changed = !this.empty;
			this.empty = true;
			this.Text = "";
			if (changed) this.OnValueChanged(EventArgs.Empty);
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null) this.ValueChanged(this, e);
		}

		/// <summary>
		/// 入力された文字を値にします。空欄は AllowEmpty のときだけ残し、ほかは元の値に戻します。
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			int v;
			// Order matters. Blank text becomes empty only with AllowEmpty. Parsable text goes
			// through Value and is clamped. Unparsable text keeps a blank that is already allowed,
			// and otherwise the last value is restored.
			if (this.Text.Length == 0 && this.allowEmpty) this.SetEmpty();
			else if (int.TryParse(this.Text, out v)) this.Value = v;
			else if (this.empty && this.allowEmpty) this.Text = "";
			else this.Text = this.value.ToString();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// A key already handled by the base or a KeyDown handler is left alone.
			if (e.Handled) return;
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				int v;
				// Stepping starts from the text as typed, before validation. Blank or unparsable
				// text steps from the stored value. Value clamps, so Up at Maximum stays at
				// Maximum.
				if (!int.TryParse(this.Text, out v)) v = this.value;
				this.Value = v + (e.KeyCode == Keys.Up ? 1 : -1);
				e.Handled = true;
			}
		}
	}

	/// <summary>
	/// 数値を入力するコントロールです。入力欄・増減ボタン・単位の文字からなります。
	/// 値は Minimum から Maximum に収め、その範囲の MinUnit の倍数に丸めます。
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class Numeric : AbstractControlBase
	{
		private readonly TextBox textBox;
		private readonly VScrollBar upDown;
		private readonly Label unitLabel;
		private decimal minimum = 0m;
		private decimal maximum = 100m;
		private decimal increment = 1m;
		private decimal minUnit = 1m;
		private decimal value = 0m;
		private int decimalPlaces = 0;
		private bool allowEmpty = false;
		private bool empty = false;
		private bool buttonVisible = true;
		private int buttonPosition = 3;

		/// <summary>
		/// 値が変わったときに発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Numericクラスの新しいインスタンスを初期化します。
		/// </summary>
		public Numeric()
		{
			this.textBox = new TextBox();
			this.textBox.TextAlign = HorizontalAlignment.Right;
			this.textBox.ImeMode = ImeMode.Disable;
			this.textBox.Validating += new CancelEventHandler(this.textBox_Validating);
			this.textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
			this.upDown = new VScrollBar();
			this.upDown.Width = 16;
			this.upDown.TabStop = false;
			// A 0..2 range with LargeChange 1 kept at 1 means every arrow click moves to 0 or 2.
			// upDown_Scroll then resets it to 1.
			this.upDown.Minimum = 0;
			this.upDown.Maximum = 2;
			this.upDown.LargeChange = 1;
			this.upDown.Value = 1;
			this.upDown.Scroll += new ScrollEventHandler(this.upDown_Scroll);
			this.unitLabel = new Label();
			this.unitLabel.AutoSize = true;
			this.unitLabel.BackColor = Color.Transparent;
			this.Controls.AddRange(new Control[] { this.textBox, this.upDown, this.unitLabel });
			this.ShowValue();
		}

		#region プロパティ
		/// <summary>値を取得、設定します。</summary>
		public decimal Value
		{
			get { return this.value; }
			// Assigning Value always clears the empty state.
			set { this.SetValue(value, false); }
		}
		/// <summary>最小値を取得、設定します。</summary>
		public decimal Minimum
		{
			get { return this.minimum; }
			// Re-applying the current value re-clamps and re-rounds it and keeps the empty state.
			// ValueChanged fires if the stored value moves.
			set { this.minimum = value; if (this.maximum < value) this.maximum = value; this.SetValue(this.value, this.empty); }
		}
		/// <summary>最大値を取得、設定します。</summary>
		public decimal Maximum
		{
			get { return this.maximum; }
			set { this.maximum = value; if (this.minimum > value) this.minimum = value; this.SetValue(this.value, this.empty); }
		}
		/// <summary>増減ボタン・上下キーでの増減幅を取得、設定します。</summary>
		public decimal Increment
		{
			get { return this.increment; }
			set { this.increment = value; }
		}
		/// <summary>値の最小単位を取得、設定します。値はこの倍数に丸めます。</summary>
		public decimal MinUnit
		{
			get { return this.minUnit; }
			set { this.minUnit = value; this.SetValue(this.value, this.empty); }
		}
		/// <summary>小数点以下の桁数を取得、設定します。</summary>
		[DefaultValue(0)]
		public int DecimalPlaces
		{
			get { return this.decimalPlaces; }
			set { this.decimalPlaces = value; this.ShowValue(); }
		}
		/// <summary>空欄を許すかを取得、設定します。</summary>
		[DefaultValue(false)]
		public bool AllowEmpty
		{
			get { return this.allowEmpty; }
			set { this.allowEmpty = value; }
		}
		/// <summary>空欄かどうかを取得します。</summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			get { return this.empty; }
		}
		/// <summary>増減ボタンを表示するかを取得、設定します。</summary>
		[DefaultValue(true)]
		public bool ButtonVisible
		{
			get { return this.buttonVisible; }
			set { this.buttonVisible = value; this.upDown.Visible = value; this.PerformLayout(); }
		}
		/// <summary>入力欄と増減ボタンの間（ピクセル）を取得、設定します。</summary>
		[DefaultValue(3)]
		public int ButtonPosition
		{
			get { return this.buttonPosition; }
			set { this.buttonPosition = value; this.PerformLayout(); }
		}
		/// <summary>値の後ろに表示する単位を取得、設定します。</summary>
		[DefaultValue("")]
		public string UnitText
		{
			get { return this.unitLabel.Text; }
			set { this.unitLabel.Text = value; this.PerformLayout(); }
		}
		/// <summary>入力欄の文字を取得します。</summary>
		[Browsable(false)]
		public override string Text
		{
			get { return this.textBox.Text; }
			// Writes are dropped. The text comes only from ShowValue.
			set { }
		}
		/// <summary>入力欄の文字の配置を取得、設定します。</summary>
		public HorizontalAlignment TextAlign
		{
			get { return this.textBox.TextAlign; }
			set { this.textBox.TextAlign = value; }
		}
		#endregion

		/// <summary>
		/// 空欄にします（AllowEmpty でなければ何もしません）。
		/// </summary>
		public void SetEmpty()
		{
			// The stored value is kept while empty, and the event fires on entering empty.
			if (this.allowEmpty) this.SetValue(this.value, true);
		}

		/// <summary>
		/// 値を範囲に収め、最小単位に丸めて設定します。
		/// </summary>
		private void SetValue(decimal v, bool toEmpty)
		{
			v = Math.Min(this.maximum, Math.Max(this.minimum, v));
			// A MinUnit of zero or less turns rounding off.
			if (this.minUnit > 0m)
			{
				// 丸めて範囲を出たときは、範囲の内側の最小単位の倍数にします。
				v = Math.Round(v / this.minUnit, MidpointRounding.AwayFromZero) * this.minUnit;
				// With Maximum 1 and MinUnit 0.4, 1 rounds to 1.2 and steps back to 0.8.
				if (v > this.maximum) v -= this.minUnit;
				if (v < this.minimum) v += this.minUnit;
				// If the range is narrower than MinUnit, this clamp wins and the result may not be
				// a multiple. With 0.1..0.2 and MinUnit 1, the result is 0.2.
				v = Math.Min(this.maximum, Math.Max(this.minimum, v));
			}
			bool changed = (v != this.value || toEmpty != this.empty);
			this.value = v;
			this.empty = toEmpty;
			this.ShowValue();
			// The event is raised after ShowValue, so handlers read the new text.
			if (changed && this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		private void ShowValue()
		{
			// DecimalPlaces only affects display. With 2 places, 1.5 shows as "1.50". The stored
			// value is not rounded to the places.
			this.textBox.Text = this.empty ? "" : this.value.ToString("F" + this.decimalPlaces, CultureInfo.InvariantCulture);
		}

		private void textBox_Validating(object sender, CancelEventArgs e)
		{
			// Full-width characters are narrowed and commas dropped, so "１，２００" parses as 1200.
			// Unparsable text just restores the display. Cancel is never set, so focus can always
			// leave.
			string text = Microsoft.VisualBasic.Strings.StrConv(this.textBox.Text.Trim(), Microsoft.VisualBasic.VbStrConv.Narrow, 0).Replace(",", "");
			decimal v;
			if (text.Length == 0 && this.allowEmpty) this.SetValue(this.value, true);
			else if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out v)) this.SetValue(v, false);
			else this.ShowValue();
		}

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Marking the key handled stops the TextBox from also moving the caret.
			if (e.KeyCode == Keys.Up) { this.Step(1); e.Handled = true; }
			else if (e.KeyCode == Keys.Down) { this.Step(-1); e.Handled = true; }
		}

		private void upDown_Scroll(object sender, ScrollEventArgs e)
		{
			// On a vertical scrollbar the up arrow lowers the value, so below 1 means Up. Step
			// then rounds to MinUnit, so an Increment smaller than MinUnit can leave the value
			// unchanged.
			if (e.NewValue < 1) this.Step(1);
			else if (e.NewValue > 1) this.Step(-1);
			e.NewValue = 1;
		}

		/// <summary>
		/// 増減幅の分だけ値を増減します。
		/// </summary>
		private void Step(int direction)
		{
			this.SetValue(this.value + this.increment * direction, false);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			this.unitLabel.ForeColor = this.ForeColor;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			this.textBox.Enabled = this.Enabled;
			this.upDown.Enabled = this.Enabled;
		}

		/// <summary>
		/// 入力欄・増減ボタン・単位を左から並べます。入力欄は残りの幅を使います。
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int unitWidth = this.unitLabel.Text.Length > 0 ? this.unitLabel.PreferredWidth : 0;
			int buttonWidth = this.buttonVisible ? this.upDown.Width + this.buttonPosition : 0;
			this.textBox.Location = new Point(0, 0);
			// The text box keeps at least 10 px even when the unit and button take all the width.
			this.textBox.Width = Math.Max(10, this.Width - unitWidth - buttonWidth);
			this.upDown.Location = new Point(this.textBox.Right + this.buttonPosition, 0);
			this.upDown.Height = this.textBox.Height;
			// The unit label is bottom-aligned with the text box, after the button and its gap.
			this.unitLabel.Location = new Point(this.textBox.Right + buttonWidth, this.textBox.Height - this.unitLabel.Height);
			// Setting Height re-enters layout. The check stops it once the heights match.
			if (this.Height != this.textBox.Height) this.Height = this.textBox.Height;
		}
	}

	/// <summary>
	/// 単位付きの数値入力コントロールです。
	/// </summary>
	public class Numeric2 : Numeric
	{
	}

	/// <summary>
	/// 小数を入力できる数値入力コントロールです。
	/// </summary>
	public class Numeric3 : Numeric
	{
	}

	/// <summary>
	/// 小数と単位を入力できる数値入力コントロールです。
	/// </summary>
	public class Numeric4 : Numeric
	{
	}
}
