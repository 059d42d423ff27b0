/*
 * A WinForms user control that edits one analysis range row: a start and an end input, a combo box
 * choosing the comparison kind, and a delete button. The inputs are either numeric fields or
 * hour/minute time fields, depending on whether the range kind is time. SetAnalyzeRange loads a
 * range, switches the visible inputs, the combo source and the unit text, then SetValue copies the
 * range's values into the inputs. GetAnalyzeRange reads the inputs back into a clone of the held
 * range. Edits raise ValueChanged, and entering any input or clicking the control raises
 * ControlClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Analyzes.Controls {
	public class AnalyzeRangeControl : UserControl {

		private System.ComponentModel.IContainer components;

		private Cloud.SalonFactory.Client.Controls.TimeHMControl startTime;

		private Cloud.SalonFactory.Client.Controls.TimeHMControl endTime;

		private System.Windows.Forms.ComboBox rangeKindComboBox;

		private Cloud.SalonFactory.Client.Controls.ButtonBase2 deleteButton;

		private Cloud.SalonFactory.Client.Controls.Numeric2 start;

		private Cloud.SalonFactory.Client.Controls.Numeric2 end;

		/// <summary>
		/// Gate checked by value_Changed. It stays false while the constructor binds the combo box
		/// and while SetValue loads a range, so programmatic updates do not raise ValueChanged.
		/// </summary>
		private bool isEvent;

		private IList<DRangeKind> rangeKindList = DRangeKind.RangeKinds;

		private NRangeKind defaultDRangeKind = NRangeKind.Between;

		private AnalyzeRange analyzeRange = new AnalyzeRange();

		/// <summary>
		/// Initializes a new instance of the <see cref="AnalyzeRangeControl"/> class.
		/// </summary>
		public AnalyzeRangeControl() {
			this.InitializeComponent();

			this.rangeKindComboBox.DataSource = this.rangeKindList;
			// Matches against the list's ValueMember, Kind, so this selects the entry whose Kind
			// equals the default's Kind.
			this.rangeKindComboBox.SelectedValue = this.defaultDRangeKind.Kind;

			// 値変更
			this.start.ValueChanged += value_Changed;
			this.startTime.ValueChanged += value_Changed;
			// A kind change counts as a value change, just like the four inputs.
			this.rangeKindComboBox.SelectedValueChanged += value_Changed;
			this.end.ValueChanged += value_Changed;
			this.endTime.ValueChanged += value_Changed;

			// クリック
			this.start.Enter += cotrol_Click;
			this.startTime.Enter += cotrol_Click;
			this.rangeKindComboBox.Enter += cotrol_Click;
			this.end.Enter += cotrol_Click;
			this.endTime.Enter += cotrol_Click;

			this.Click += cotrol_Click;

			this.isEvent = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Cloud.SalonFactory.Common.Types.Time endTimeValue = new Cloud.SalonFactory.Common.Types.Time();
			Cloud.SalonFactory.Common.Types.Time startTimeValue = new Cloud.SalonFactory.Common.Types.Time();
			this.rangeKindComboBox = new System.Windows.Forms.ComboBox();
			this.end = new Client.Controls.Numeric2();
			this.start = new Client.Controls.Numeric2();
			this.deleteButton = new Cloud.SalonFactory.Client.Controls.ButtonBase2();
			this.endTime = new Client.Controls.TimeHMControl();
			this.startTime = new Client.Controls.TimeHMControl();
			((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
			this.SuspendLayout();
			// 
			// rangeKindComboBox
			// 
			this.rangeKindComboBox.DisplayMember = "Name";
			this.rangeKindComboBox.FormattingEnabled = true;
			this.rangeKindComboBox.Location = new System.Drawing.Point(112, 3);
			this.rangeKindComboBox.Name = "rangeKindComboBox";
			this.rangeKindComboBox.Size = new System.Drawing.Size(60, 20);
			this.rangeKindComboBox.TabIndex = 3;
			this.rangeKindComboBox.ValueMember = "Kind";
			this.rangeKindComboBox.SelectedValueChanged += new System.EventHandler(this.rangeKindComboBox_SelectedValueChanged);
			// 
			// end
			// 
			this.end.AllowEmpty = false;
			this.end.ButtonPosition = 3;
			this.end.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.end.Location = new System.Drawing.Point(177, 3);
			this.end.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.end.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.end.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.end.Name = "end";
			this.end.Size = new System.Drawing.Size(106, 20);
			this.end.TabIndex = 6;
			this.end.UnitText = "円";
			this.end.Value = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			// 
			// start
			// 
			this.start.AllowEmpty = false;
			this.start.ButtonPosition = 3;
			this.start.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.start.Location = new System.Drawing.Point(2, 3);
			this.start.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.start.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.start.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.start.Name = "start";
			this.start.Size = new System.Drawing.Size(106, 20);
            this.start.TabIndex = 5;
			this.start.UnitText = "円";
			this.start.Value = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			// 
			// deleteButton
			// 
			this.deleteButton.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonD;
			this.deleteButton.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonD;
			this.deleteButton.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonF;
			this.deleteButton.Location = new System.Drawing.Point(286, 2);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(22, 22);
			this.deleteButton.TabIndex = 4;
			this.deleteButton.Text = "buttonBase21";
			this.deleteButton.UnenableImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonC;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// endTime
			// 
			this.endTime.Hour = 13;
			this.endTime.Location = new System.Drawing.Point(178, 3);
			this.endTime.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.endTime.MinuteIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.endTime.Minutes = 18;
			this.endTime.Name = "endTime";
            this.endTime.Size = new System.Drawing.Size(104, 20);
			this.endTime.TabIndex = 1;
			endTimeValue.Hour = 13;
			endTimeValue.Minute = 18;
			this.endTime.Value = endTimeValue;
			this.endTime.ZeroReturn = false;
			// 
			// startTime
			// 
			this.startTime.Hour = 13;
			this.startTime.Location = new System.Drawing.Point(2, 3);
			this.startTime.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.startTime.MinuteIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.startTime.Minutes = 18;
			this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(104, 20);
			this.startTime.TabIndex = 0;
			startTimeValue.Hour = 13;
			startTimeValue.Minute = 18;
			this.startTime.Value = startTimeValue;
			this.startTime.ZeroReturn = false;
			// 
			// AnalyzeRangeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.end);
			this.Controls.Add(this.start);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.rangeKindComboBox);
			this.Controls.Add(this.endTime);
			this.Controls.Add(this.startTime);
			this.Name = "AnalyzeRangeControl";
			this.Size = new System.Drawing.Size(310, 26);
			this.SizeChanged += new System.EventHandler(this.AnalyzeRangeTimeControl_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
			this.ResumeLayout(false);

		}

		public event EventHandler ValueChanged;

		public event EventHandler ControlClick;

		#region プロパティ

		/// <summary>
		/// 削除ボタン情報表示属性取得/設定
		/// </summary>
		public bool DeleteButtonVisible {
			get {
				return this.deleteButton.Visible;
			}
			set {
				this.deleteButton.Visible = value;
			}
		}

		/// <summary>
		/// 順番
		/// </summary>
		public int Index {
			get {
				return this.index;
			}
			set {
				this.index = value;
			}
		}

		#endregion プロパティ


		private int index;

		public void SetBackColor(Color color) {
			this.BackColor = color;
		}

		public void SetAnalyzeRange(AnalyzeRange range) {
			this.analyzeRange = range;
			this.isEvent = false;

			// Decides which input pair is shown and which kind list backs the combo box, so the
			// choice of inputs follows the loaded range.
			bool isTime = this.analyzeRange.AnalyzeRangeKind.IsSameKind(AnalyzeRangeKind.Time);

			this.start.Visible = !isTime;
			this.end.Visible = !isTime;
			this.startTime.Visible = isTime;
			this.endTime.Visible = isTime;

			if (isTime) {
				this.rangeKindComboBox.DataSource = DRangeKind.RangeKinds;
			} else {
				this.rangeKindComboBox.DataSource = NRangeKind.RangeKinds;
			}

			// Sets the unit text by kind code: "CC" uses days, "AG" uses years of age, and any
			// other code uses yen. "TM" leaves the units unchanged because the numeric fields are
			// hidden.
			switch (this.analyzeRange.AnalyzeRangeKind.Kind) {
				case "TM":
					break;
				case "CC":
					this.start.UnitText = "日";
					this.end.UnitText = "日";
					break;
				case "AG":
					this.start.UnitText = "歳";
					this.end.UnitText = "歳";
					break;
				default:
					this.start.UnitText = "円";
					this.end.UnitText = "円";
                    break;
			}

			this.SetValue(false);
		
		}
		
		public AnalyzeRange GetAnalyzeRange() {
			// The held range is not modified; the caller gets a clone with the current inputs. For
			// example, Index 2 becomes Sequence "2".
			AnalyzeRange range = this.analyzeRange.Clone();
			range.Sequence = this.index.ToString(); 

			if (this.analyzeRange.AnalyzeRangeKind.IsSameKind(AnalyzeRangeKind.Time)) {
				range.StartTime = this.startTime.Value;
				range.EndTime = this.endTime.Value;
				// Assumes the combo box has a selection, since SelectedValue is dereferenced here.
				range.DRangeKind.Kind = this.rangeKindComboBox.SelectedValue.ToString();
			} else {
				range.StartValue = this.start.Value;
				range.EndValue = this.end.Value;
				range.NRangeKind.Kind = this.rangeKindComboBox.SelectedValue.ToString();
			}

			return range;
		}

		private void SetValue(bool isEvent) {
			this.isEvent = isEvent;

			if (this.analyzeRange.AnalyzeRangeKind.IsSameKind(AnalyzeRangeKind.Time)) {
				this.startTime.Value = this.analyzeRange.StartTime.Clone();
				this.endTime.Value = this.analyzeRange.EndTime.Clone();
				this.rangeKindComboBox.SelectedValue = this.analyzeRange.DRangeKind.Kind;
			} else {
				this.start.Value = this.analyzeRange.StartValue;
				this.end.Value = this.analyzeRange.EndValue;
				this.rangeKindComboBox.SelectedValue = this.analyzeRange.NRangeKind.Kind;
			}

			// After a silent load, events are switched back on so later user edits are reported.
			if (!this.isEvent) {
				this.isEvent = true;
			}
		}

		private void value_Changed(object sender, EventArgs e) {
			if (this.ValueChanged != null && this.isEvent) {
				this.ValueChanged(this, EventArgs.Empty);

				// Any reported edit shows the delete button again, even if DeleteButtonVisible had
				// hidden it.
				this.deleteButton.Visible = true;

			}
		}

		private void deleteButton_Click(object sender, EventArgs e) {
			// Disposing the control also removes it from its parent's controls, which deletes this
			// row from the containing layout.
			this.Dispose();
		}

		#region -
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void AnalyzeRangeTimeControl_SizeChanged(object sender, EventArgs e) {
			foreach (Control control in this.Controls) {
				// Centers each child vertically. For example, a height of 26 with a 20-high child
				// gives a top of (26 - 20) / 2 = 3.
				control.Location = new Point(control.Left, (this.Height - control.Height) / 2);
			}
		}

		/// <param name="sender">イベント発生元</param>
		/// <param name="e">このイベントのデータ</param>
		private void rangeKindComboBox_SelectedValueChanged(object sender, EventArgs e) {
			// The end bound is editable only when the selected kind value is "D". A null
			// selection, as during rebinding, disables it.
			this.end.Enabled =
				this.rangeKindComboBox.SelectedValue != null &&
				this.rangeKindComboBox.SelectedValue.ToString() == "D";

			this.endTime.Enabled = this.end.Enabled;
		}

		/// <summary>
		/// Raised on Enter of each input and on Click of the control itself, with this control as
		/// the sender.
		/// </summary>
		private void cotrol_Click(object sender, EventArgs e) {
			if (this.ControlClick != null) {
				this.ControlClick(this, EventArgs.Empty);
			}
		}

		#endregion

	}
}
