using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 数値の範囲（以上・以下・から・のみ）を入力するコントロールです。2つ目の数値は「から」のときだけ使います。
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class NumericRangeControl : AbstractControlBase
	{
		private Numeric2 numeric1;
		private LabelEx waveLabel;
		private Numeric2 numeric2;
		private ComboBox rangeKindComboBox;
		/// <summary>
		/// Set while several parts are changed together, so ValueChanged is raised once at the end
		/// rather than per part.
		/// </summary>
		private bool changing;

		/// <summary>値が変わったときに発生します。</summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// NumericRangeControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public NumericRangeControl()
		{
			this.SuspendLayout();
			this.numeric1 = new Numeric2();
			this.numeric1.Width = 90;
			this.numeric1.TabIndex = 0;
			// All three parts share one handler, so the enabled state of the second number is
			// refreshed whichever part changes.
			this.numeric1.ValueChanged += new EventHandler(this.part_ValueChanged);
			this.waveLabel = new LabelEx();
			this.waveLabel.AutoSize = true;
			this.waveLabel.Text = "～";
			this.numeric2 = new Numeric2();
			this.numeric2.Width = 90;
			this.numeric2.TabIndex = 1;
			this.numeric2.ValueChanged += new EventHandler(this.part_ValueChanged);
			this.rangeKindComboBox = new ComboBox();
			this.rangeKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.rangeKindComboBox.Width = 60;
			this.rangeKindComboBox.TabIndex = 2;
			this.rangeKindComboBox.DisplayMember = "Name";
			this.rangeKindComboBox.ValueMember = "Kind";
			this.rangeKindComboBox.DataSource = NRangeKind.RangeKinds;
			// The handler is attached after DataSource, so the selection made by data binding
			// during construction raises no ValueChanged.
			this.rangeKindComboBox.SelectedIndexChanged += new EventHandler(this.part_ValueChanged);
			this.Controls.AddRange(new Control[] { this.numeric1, this.waveLabel, this.numeric2, this.rangeKindComboBox });
			this.ResumeLayout(false);
			// This runs OnLayout, which places the parts and sizes the control to fit them.
			this.PerformLayout();
		}

		#region プロパティ
		/// <summary>1つ目の数値を取得、設定します。</summary>
		public decimal Numeric1 { get { return this.numeric1.Value; } set { this.numeric1.Value = value; } }
		/// <summary>2つ目の数値を取得、設定します。</summary>
		public decimal Numeric2 { get { return this.numeric2.Value; } set { this.numeric2.Value = value; } }
		/// <summary>1つ目の数値の最小値を取得、設定します。</summary>
		public decimal Numeric1Minimum { get { return this.numeric1.Minimum; } set { this.numeric1.Minimum = value; } }
		/// <summary>1つ目の数値の最大値を取得、設定します。</summary>
		public decimal Numeric1Maximum { get { return this.numeric1.Maximum; } set { this.numeric1.Maximum = value; } }
		/// <summary>1つ目の数値の増減幅を取得、設定します。</summary>
		public decimal Numeric1Increment { get { return this.numeric1.Increment; } set { this.numeric1.Increment = value; } }
		/// <summary>2つ目の数値の最小値を取得、設定します。</summary>
		public decimal Numeric2Minimum { get { return this.numeric2.Minimum; } set { this.numeric2.Minimum = value; } }
		/// <summary>2つ目の数値の最大値を取得、設定します。</summary>
		public decimal Numeric2Maximum { get { return this.numeric2.Maximum; } set { this.numeric2.Maximum = value; } }
		/// <summary>2つ目の数値の増減幅を取得、設定します。</summary>
		public decimal Numeric2Increment { get { return this.numeric2.Increment; } set { this.numeric2.Increment = value; } }

		/// <summary>入力欄と増減ボタンの間を取得、設定します。</summary>
		public int ButtonPosition
		{
			get { return this.numeric1.ButtonPosition; }
			// The getter reads only numeric1, and the setter keeps both numbers the same.
			set { this.numeric1.ButtonPosition = value; this.numeric2.ButtonPosition = value; }
		}

		/// <summary>数値の単位を取得、設定します。</summary>
		public string UnitText
		{
			get { return this.numeric1.UnitText; }
			// OnLayout is re-run so the positions and overall size are recomputed after the unit
			// changes.
			set { this.numeric1.UnitText = value; this.numeric2.UnitText = value; this.PerformLayout(); }
		}

		/// <summary>範囲の区分（NRangeKind の Kind）を取得、設定します。空のときは最初の区分になります。</summary>
		public string RangeKind
		{
			// When nothing is selected, or the value is not a string, "" is returned.
			get { return this.rangeKindComboBox.SelectedValue as string ?? ""; }
			set
			{
				// An empty value selects the first kind, but only if the list has entries. Any
				// other value is handed to SelectedValue as it is.
				if (string.IsNullOrEmpty(value)) { if (this.rangeKindComboBox.Items.Count > 0) this.rangeKindComboBox.SelectedIndex = 0; }
				else this.rangeKindComboBox.SelectedValue = value;
			}
		}
		#endregion

		/// <summary>数値の範囲を取得します。</summary>
		public NumericRange GetNumericRange()
		{
			// The second number is included even when the kind is not "D".
			return new NumericRange(this.numeric1.Value, this.numeric2.Value, new NRangeKind(this.RangeKind));
		}

		/// <summary>入力を消します（それぞれの最小値と最初の区分に戻します）。</summary>
		public void Clear()
		{
			// The final call below still updates the enabled states and raises ValueChanged
			// exactly once.
			this.changing = true;
			this.numeric1.Value = this.numeric1.Minimum;
			this.numeric2.Value = this.numeric2.Minimum;
			this.RangeKind = "";
			this.changing = false;
			this.part_ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>数値の範囲を設定します。</summary>
		public void SetNumericRange(NumericRange range)
		{
			this.changing = true;
			this.numeric1.Value = range.Numeric1;
			this.numeric2.Value = range.Numeric2;
			// A null kind falls back to the first kind, just as "" does.
			this.RangeKind = range.RangeKind == null ? "" : range.RangeKind.Kind;
			this.changing = false;
			this.part_ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// 範囲を文にします（「10日以上」「10日から20日」など）。
		/// </summary>
		/// <param name="unitText">数値の後ろに付ける単位</param>
		public string GetText(string unitText)
		{
			NRangeKind kind = new NRangeKind(this.RangeKind);
			string text1 = this.numeric1.Text + unitText;
			// Only the "D" kind uses both numbers. With unit 日, this gives 10日 + name + 20日. The
			// displayed Text is used, not Value.
			if (kind.Kind == "D") return text1 + kind.Name + this.numeric2.Text + unitText;
			return text1 + kind.Name;
		}

		private void part_ValueChanged(object sender, EventArgs e)
		{
			bool between = this.RangeKind == "D";
			// The enabled states are updated before the changing check, so they are correct even
			// during Clear and SetNumericRange. waveLabel ignores this.Enabled.
			this.numeric2.Enabled = between && this.Enabled;
			this.waveLabel.Enabled = between;
			if (this.changing) return;
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// numeric2.Enabled depends on this.Enabled, so it has to be recomputed here.
			this.part_ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Layout can run before the constructor has created every part. rangeKindComboBox is
			// created last, so null means the parts are incomplete.
			if (this.rangeKindComboBox == null) return;
			// h is the taller of the number box and the combo box. The label is centred in it, so
			// h 24 with a label 12 high gives y 6.
			int h = Math.Max(this.numeric1.Height, this.rangeKindComboBox.Height);
			this.numeric1.Location = new Point(0, 0);
			this.rangeKindComboBox.Location = new Point(this.numeric1.Right + 3, 0);
			this.waveLabel.Location = new Point(this.rangeKindComboBox.Right + 3, (h - this.waveLabel.Height) / 2);
			this.numeric2.Location = new Point(this.waveLabel.Right + 3, 0);
			// The control sizes itself to the right edge of the last part, with 3 px gaps between
			// the parts.
			this.Width = this.numeric2.Right;
			this.Height = h;
		}
	}

	/// <summary>
	/// 期間（日付の範囲）を入力するコントロールです。区分は RangeKind（DRangeKind の Kind）で読めます。
	/// </summary>
	public class DateRangeControl2 : DateRangeControl
	{
		/// <summary>選んでいる範囲の区分（DRangeKind の Kind）を取得します。</summary>
		[Browsable(false)]
		public string RangeKind
		{
			// With no selected kind, "" is returned.
			get { return this.SelectedDRangeKind == null ? "" : this.SelectedDRangeKind.Kind; }
		}

		/// <summary>範囲の区分を選びます。</summary>
		public void SetRangeKind(DRangeKind kind)
		{
			this.SelectedDRangeKind = kind;
		}
	}

	/// <summary>
	/// 時間帯（開始時刻～終了時刻）を入力するコントロールです。時刻は Range の中に収めます。
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class TimeRangeControl : AbstractControlBase
	{
		private TimeHMControl startTime;
		private LabelEx waveLabel;
		private TimeHMControl endTime;
		/// <summary>
		/// When true, Adjust keeps End at or after Start.
		/// </summary>
		private bool endTimeLate = false;
		private bool changing;

		/// <summary>開始時刻・終了時刻のどちらかが変わったときに発生します。</summary>
		public event EventHandler ValueChanged;
		/// <summary>開始時刻が変わったときに発生します。</summary>
		public event EventHandler StartTimeChanged;
		/// <summary>終了時刻が変わったときに発生します。</summary>
		public event EventHandler EndTimeChanged;

		/// <summary>
		/// TimeRangeControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public TimeRangeControl()
		{
			this.SuspendLayout();
			this.startTime = new TimeHMControl();
			this.startTime.TabIndex = 0;
			this.startTime.ValueChanged += new EventHandler(this.startTime_ValueChanged);
			this.waveLabel = new LabelEx();
			this.waveLabel.AutoSize = true;
			this.waveLabel.Text = "～";
			this.endTime = new TimeHMControl();
			this.endTime.TabIndex = 1;
			this.endTime.ValueChanged += new EventHandler(this.endTime_ValueChanged);
			this.Controls.AddRange(new Control[] { this.startTime, this.waveLabel, this.endTime });
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>開始時刻を取得、設定します。</summary>
		[Browsable(false)]
		public Time Start
		{
			get { return this.startTime.Value; }
			set { this.startTime.Value = value; }
		}

		/// <summary>終了時刻を取得、設定します。</summary>
		[Browsable(false)]
		public Time End
		{
			get { return this.endTime.Value; }
			set { this.endTime.Value = value; }
		}

		/// <summary>終了時刻の入力コントロールを取得します。</summary>
		[Browsable(false)]
		public TimeHMControl EndControl
		{
			get { return this.endTime; }
		}

		/// <summary>開始時刻から終了時刻までの時間帯を取得、設定します。</summary>
		[Browsable(false)]
		public TimeRange Range
		{
			get { return new TimeRange(this.Start.Clone(), this.End.Clone()); }
			// A null value is ignored. Start is set before End, so with EndTimeLate an early End
			// can first be pulled up to the new Start and is then overwritten by value.EndTime.
			set { if (value == null) return; this.Start = value.StartTime; this.End = value.EndTime; }
		}

		/// <summary>終了時刻を開始時刻より後に保つかを取得、設定します。</summary>
		[DefaultValue(false)]
		public bool EndTimeLate
		{
			get { return this.endTimeLate; }
			// Adjust(true) runs with startMoved true, so switching this on moves an earlier End up
			// to Start.
			set { this.endTimeLate = value; this.Adjust(true); }
		}

		/// <summary>上下キーでの分の増減幅を取得、設定します（開始・終了の両方）。</summary>
		public decimal MinuteIncriment
		{
			get { return this.startTime.MinuteIncrement; }
			set { this.startTime.MinuteIncrement = value; this.endTime.MinuteIncrement = value; }
		}

		/// <summary>分の最小単位を取得、設定します（開始・終了の両方）。</summary>
		public decimal MinuteUnit
		{
			get { return this.startTime.MinMinuteUnit; }
			set { this.startTime.MinMinuteUnit = value; this.endTime.MinMinuteUnit = value; }
		}

		/// <summary>
		/// EndTimeLate のときは終了時刻を開始時刻以降にします。
		/// </summary>
		/// <param name="startMoved">開始時刻が動いたか（終了時刻を合わせる側）</param>
		private void Adjust(bool startMoved)
		{
			// Writing the parts below raises their ValueChanged. The handlers return on changing,
			// which prevents recursion and extra events.
			if (this.changing) return;
			this.changing = true;
			Time start = this.startTime.Value;
			Time end = this.endTime.Value;
			// Equal times are allowed. With start 10:00 and end 9:30, moving start gives end
			// 10:00, and moving end gives start 9:30.
			if (this.endTimeLate && end < start)
			{
				if (startMoved) end = start.Clone(); else start = end.Clone();
			}
			// Only values that actually differ are written back.
			if (!Time.Same(start, this.startTime.Value)) this.startTime.Value = start;
			if (!Time.Same(end, this.endTime.Value)) this.endTime.Value = end;
			this.changing = false;
		}

		private void startTime_ValueChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			this.Adjust(true);
			// Adjust runs before the events, so subscribers see the corrected pair.
			if (this.StartTimeChanged != null) this.StartTimeChanged(this, EventArgs.Empty);
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		private void endTime_ValueChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			this.Adjust(false);
			if (this.EndTimeChanged != null) this.EndTimeChanged(this, EventArgs.Empty);
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// endTime is created last, so null means the constructor has not finished.
			if (this.endTime == null) return;
			int h = this.startTime.Height;
			this.startTime.Location = new Point(0, 0);
			this.waveLabel.Location = new Point(this.startTime.Right + 2, (h - this.waveLabel.Height) / 2);
			this.endTime.Location = new Point(this.waveLabel.Right + 2, 0);
			this.Width = this.endTime.Right;
			this.Height = h;
		}
	}
}
