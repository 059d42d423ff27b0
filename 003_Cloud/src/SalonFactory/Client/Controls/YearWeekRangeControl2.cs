/*
 * Provides a WinForms control for picking a range of year-weeks: two week pickers, a range-kind
 * combo box, a clear button and a label showing the resulting dates. Changes from either picker,
 * the combo box or the public setters all go through OnValueChanged, which refreshes the label and
 * then raises ValueChanged. The changing flag lets Clear apply several updates and raise
 * ValueChanged only once. OnLayout places the child controls left to right, and the width of the
 * whole control follows from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls {
	/// <summary>
	/// 年週入力と期間指定が一緒になったコントロールです。
	/// </summary>
	public class YearWeekRangeControl2 : UserControl {
		/// <summary>
		/// Feeds the combo box and also serves as the index lookup for SelectedDRangeKind, so both
		/// must stay the same list.
		/// </summary>
		private IList<DRangeKind> rangeKindList = DRangeKind.RangeKinds;
		private DRangeKind defaultDRangeKind = DRangeKind.Between;
		/// <summary>
		/// Used once in the constructor and again on each Clear; changing it later affects only
		/// Clear.
		/// </summary>
		private DateTime defaultDate = DateTime.Today;

		/// <summary>
		/// ValueChangedイベントです。
		/// 値が変更されたときに発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// YearWeekRangeControl2の新しいインスタンスを初期化します。
		/// </summary>
		public YearWeekRangeControl2() {
			InitializeComponent();
			this.yearWeekControl1.ValueChanged += Date_ValueChanged;
			this.yearWeekControl2.ValueChanged += Date_ValueChanged;
			// The data source is bound first, because SelectedValue can only pick among items that
			// are already bound.
			rangeKindComboBox.DataSource = rangeKindList;
			rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;
			yearWeekControl1.SetValue(defaultDate);
			yearWeekControl2.SetValue(defaultDate);
		}

		/// <summary>
		/// ラベルの値をセットします。
		/// </summary>
		protected virtual void SetDateRange() {
			var sb = new StringBuilder();
			var dRange = DRangeKind.Between;
			dRange.Kind = rangeKindComboBox.SelectedValue.ToString();
			// Kind "D" spans from the start of week 1 to the end of week 2, "S" shows only a start
			// date, "B" shows only the end of week 1, and "N" shows week 1 as a date string; any
			// other kind leaves the label empty.
			if (dRange.Kind == "D") {
				sb.Append(YearWeek1.StartDate.ToString("yyyy/MM/dd") + " ～ " +
				          YearWeek2.EndDate.ToString("yyyy/MM/dd"));
			} else if (dRange.Kind == "N") {
				sb.Append(YearWeek1.ToDateString("yyyy/MM/dd"));
			} else if (dRange.Kind == "S") {
				sb.Append(YearWeek1.StartDate.ToString("yyyy/MM/dd") + " ～ ");
			} else if (dRange.Kind == "B") {
				sb.Append(" ～ " + YearWeek1.EndDate.ToString("yyyy/MM/dd"));
			}
			label.Text = sb.ToString();
		}

		/// <summary>
		///  親コントロールのレイアウトが完了したときに、親コントロールがレイアウトを行うときに発生します。
		/// </summary>
		/// <param name="levent">イベントデータ</param>
		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			// Each child is placed 6 pixels right of the previous one. With the designer sizes,
			// the combo box sits at 144, the second picker at 210, the button at 354 and the label
			// at 420, so the width becomes 575.
			rangeKindComboBox.Left = yearWeekControl1.Right + 6;
			yearWeekControl2.Left = rangeKindComboBox.Right + 6;
			clearButtonS.Left = yearWeekControl2.Right + 6;
			label.Left = clearButtonS.Right + 6;
			this.Width = label.Right;
		}

		/// <summary>
		/// 年週1を取得・設定します。
		/// 年週2=年週1 かつ 期間選択=単が選択されている場合には1年週のみを示します。
		/// </summary>
		public YearWeek YearWeek1 {
			get { return yearWeekControl1.GetValue(); }
			set { yearWeekControl1.SetValue(value); }
		}

		/// <summary>
		/// 年週2を取得・設定します。
		/// 年週2=年週1 かつ 期間選択=単が選択されている場合には1年週のみを示します。
		/// </summary>
		public YearWeek YearWeek2 {
			get { return yearWeekControl2.GetValue(); }
			set { yearWeekControl2.SetValue(value); }
		}
		
		/// <summary>
		/// YearWeekRangeを取得します。
		/// </summary>
		/// <returns>YearWeekRangeを返します。</returns>
		public YearWeekRange GetYearWeekRange() {
			return new YearWeekRange(YearWeek1, YearWeek2, SelectedDRangeKind);
		}

		/// <summary>
		/// YearWeekRangeを設定します。
		/// </summary>
		/// <param name="value">YearWeekRangeを指定します。</param>
		public void SetYearWeekRange(YearWeekRange value) {
			// The weeks are set before the kind, so the label is refreshed again once the kind
			// changes.
			YearWeek1 = value.YearWeek1;
			YearWeek2 = value.YearWeek2;
			SelectedDRangeKind = value.RangeKind;
		}

		/// <summary>
		/// デフォルトの期間区分を設定します。
		/// </summary>
		public DRangeKind DefaultDRangeKind {
			get { return defaultDRangeKind; }
			set { defaultDRangeKind = value; }
		}

		/// <summary>
		/// デフォルトの日付を取得します。
		/// </summary>
		/// <returns>デフォルトの日付を返します。</returns>
		public DateTime GetDefaultDate() {
			return defaultDate;
		}

		/// <summary>
		/// デフォルトの日付を設定します。
		/// </summary>
		/// <param name="value">デフォルトの日付</param>
		public void SetDefaultDate(DateTime value) {
			defaultDate = value;
		}

		/// <summary>
		/// 期間区分リストをセットします。
		/// </summary>
		/// <param name="rangeKindList">期間区分リスト</param>
		public void SetRangeKindList(IList<DRangeKind> rangeKindList) {
			this.rangeKindList = rangeKindList;
			rangeKindComboBox.DataSource = this.rangeKindList;
		}

		/// <summary>
		/// 選択されている期間区分を取得します。
		/// </summary>
		public DRangeKind SelectedDRangeKind {
			get {
				// Returns null when nothing is selected (index -1) or when the index falls outside
				// the list.
				if (rangeKindList.Count > rangeKindComboBox.SelectedIndex
				    && rangeKindComboBox.SelectedIndex > -1) {
					return rangeKindList[rangeKindComboBox.SelectedIndex];
				}
				return null;
			}
			set {
				// Selects by Kind through the combo box's ValueMember, not by object identity.
				rangeKindComboBox.SelectedValue = (value).Kind;
			}
		}

		/// <summary>
		/// 「？」ボタンを表示するかどうかを取得、または設定します。
		/// </summary>
		[Category("表示")]
		[Description("「？」ボタンを表示するかを指定します。")]
		[DefaultValue(typeof(bool), "true")]
		public bool ButtonVisible {
			get { return true; }
			set { }
		}

		/// <summary>
		/// 今日の日付を設定します。
		/// </summary>
		public void SetToday() {
			SetDate(DateTime.Today);
		}

		/// <summary>
		/// 指定した日を設定します。
		/// </summary>
		/// <param name="date">指定した日</param>
		public void SetDate(DateTime date) {
			SetDate(date, date);
		}

		/// <summary>
		/// 指定した日を設定します。
		/// </summary>
		/// <param name="startDate">開始日</param>
		/// <param name="endDate">終了日</param>
		public void SetDate(DateTime startDate, DateTime endDate) {
			yearWeekControl1.SetValue(startDate);
			yearWeekControl2.SetValue(endDate);

			// Raised once after both pickers are set; while Clear is running, changing suppresses
			// the event.
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// 指定した期間区分を設定します。
		/// </summary>
		/// <param name="kind">指定した期間区分</param>
		public void SetRangeKind(DRangeKind kind) {
			int pos = 0;
			foreach (var rk in rangeKindList) {
				// There is no break, so if two entries share a Kind the last one is selected; if
				// none match, the selection stays unchanged.
				if (rk.Kind == kind.Kind) {
					rangeKindComboBox.SelectedIndex = pos;
				}
				pos += 1;
			}
		}

		/// <summary>
		/// While true, OnValueChanged still refreshes the label but does not raise ValueChanged.
		/// </summary>
		private bool changing;
		private void OnValueChanged(EventArgs e) {
			SetDateRange();
			if (!changing && this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		private void clearButtonS_Click(object sender, EventArgs e) {
			Clear();
		}

		/// <summary>
		/// クリアします。
		/// </summary>
		public void Clear() {
			// Setting the date and then the combo box would each raise ValueChanged; the flag
			// holds both back so listeners get a single event after the reset.
			changing = true;
			SetDate(defaultDate);
			rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;
			changing = false;
			OnValueChanged(EventArgs.Empty);
		}

		private void rangeKindComboBox_SelectedValueChanged(object sender, EventArgs e) {
			// The second week picker is enabled only for kind "D"; every other kind uses week 1
			// alone.
			yearWeekControl2.Enabled = rangeKindComboBox.SelectedValue.Equals("D");
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// テキスト表現を取得します。
		/// </summary>
		/// <returns>テキストを返します。</returns>
		public string GetText() {
			var sb = new StringBuilder();
			var dRange = DRangeKind.Between;
			dRange.Kind = rangeKindComboBox.SelectedValue.ToString();
			if (dRange.Kind == "D") {
				// For "D", if both weeks are the same, GetYearWeekRangeString prints one week
				// followed by the name of DRangeKind.Only instead of a range.
				sb.Append(GetYearWeekRangeString(yearWeekControl1.GetValue(), yearWeekControl2.GetValue()));
			} else {
				// Kinds other than "D" describe only week 1, followed by the name held by dRange.
				sb.Append(yearWeekControl1.GetValue().ToLongString() + " " + dRange.Name);
			}
			return sb.ToString();
		}
		private string GetYearWeekRangeString(YearWeek yearWeek1, YearWeek yearWeek2) {
			if (YearWeek.Same(yearWeek1, yearWeek2)) {
				return yearWeek1.ToLongString() + " " + DRangeKind.Only.Name;
			}
			return yearWeek1.ToLongString() + " ～ " + yearWeek2.ToLongString();
		}
		private void Date_ValueChanged(object sender, EventArgs e) {
			// Keeps week 1 no later than week 2: the picker the user did not touch is pulled to
			// match. For example, moving week 1 past week 2 sets week 2 equal to week 1.
			if (yearWeekControl1.GetValue() > yearWeekControl2.GetValue()) {
				if (sender.Equals(yearWeekControl1)) {
					yearWeekControl2.SetValue(yearWeekControl1.GetValue());
				} else {
					yearWeekControl1.SetValue(yearWeekControl2.GetValue());
				}
			}
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.rangeKindComboBox = new System.Windows.Forms.ComboBox();
			this.label = new Cloud.SalonFactory.Client.Controls.LabelEx();
			this.yearWeekControl2 = new Cloud.SalonFactory.Client.Controls.YearWeekBase();
			this.yearWeekControl1 = new Cloud.SalonFactory.Client.Controls.YearWeekBase();
			this.clearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
			((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).BeginInit();
			this.SuspendLayout();
			// 
			// rangeKindComboBox
			// 
			this.rangeKindComboBox.DisplayMember = "Name";
			this.rangeKindComboBox.FormattingEnabled = true;
			this.rangeKindComboBox.Location = new System.Drawing.Point(141, 0);
			this.rangeKindComboBox.Name = "rangeKindComboBox";
			this.rangeKindComboBox.Size = new System.Drawing.Size(60, 20);
			this.rangeKindComboBox.TabIndex = 2;
			this.rangeKindComboBox.ValueMember = "Kind";
			this.rangeKindComboBox.SelectedValueChanged += new System.EventHandler(this.rangeKindComboBox_SelectedValueChanged);
			// 
			// label
			// 
			this.label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label.Location = new System.Drawing.Point(417, 0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(155, 20);
			this.label.TabIndex = 6;
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// yearWeekControl2
			// 
			this.yearWeekControl2.Location = new System.Drawing.Point(207, 0);
			this.yearWeekControl2.Name = "yearWeekControl2";
			this.yearWeekControl2.Size = new System.Drawing.Size(138, 19);
			this.yearWeekControl2.TabIndex = 5;
			this.yearWeekControl2.Text = "yearWeekBase1";
			// 
			// yearWeekControl1
			// 
			this.yearWeekControl1.Location = new System.Drawing.Point(0, 0);
			this.yearWeekControl1.Name = "yearWeekControl1";
			this.yearWeekControl1.Size = new System.Drawing.Size(138, 19);
			this.yearWeekControl1.TabIndex = 4;
			this.yearWeekControl1.Text = "yearWeekBase1";
			// 
			// clearButtonS
			// 
			this.clearButtonS.Location = new System.Drawing.Point(351, -1);
			this.clearButtonS.Name = "clearButtonS";
			this.clearButtonS.Size = new System.Drawing.Size(60, 22);
			this.clearButtonS.TabIndex = 3;
			this.clearButtonS.TabStop = false;
			this.clearButtonS.Text = "クリア";
			this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
			// 
			// YearWeekRangeControl2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label);
			this.Controls.Add(this.yearWeekControl2);
			this.Controls.Add(this.yearWeekControl1);
			this.Controls.Add(this.clearButtonS);
			this.Controls.Add(this.rangeKindComboBox);
			this.Name = "YearWeekRangeControl2";
			this.Size = new System.Drawing.Size(575, 22);
			((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
			this.ResumeLayout(false);

		}
		private ButtonS clearButtonS;
		private YearWeekBase yearWeekControl1;
		private YearWeekBase yearWeekControl2;
		private LabelEx label;
		private ComboBox rangeKindComboBox;
		private IContainer components;
		#endregion
	}
}
