/*
 * A date-range input built from two DateYMD pickers, a range-kind combo box and a clear button.
 * Edits to either picker pass through Date_ValueChanged, which keeps the first date no later than
 * the second. Every change is then re-raised as this control's ValueChanged, except while the
 * changing flag is set during Clear. The combo box is bound to rangeKindList, and
 * SelectedDRangeKind reads the chosen item by index from that same list, so the two must stay in
 * step. GetText turns the current state into display text and splits month/day ranges that wrap
 * past the year end into two parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 年月日付を範囲で入力するコメント
	/// </summary>
	public class DateYMDRangeControl : UserControl
	{
		/// <summary>
		/// While true, OnValueChanged raises nothing; Clear sets it so that its several updates end
		/// in a single ValueChanged.
		/// </summary>
		private bool changing;
		private System.ComponentModel.IContainer components;

		private DateYMD date1;
		private DateYMD date2;
		private System.Windows.Forms.ComboBox rangeKindComboBox;
		private ButtonS clearButtonS;
		
		/// <summary>値変更時に発生します。</summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Holds both the combo box items and the list that SelectedDRangeKind indexes into;
		/// SetRangeKindList replaces both together.
		/// </summary>
		private IList<DRangeKind> rangeKindList = DRangeKind.RangeKinds;
		private DRangeKind defaultDRangeKind = DRangeKind.Between;
		/// <summary>
		/// Read once when the control is built; the constructor and Clear reset both pickers to
		/// this date.
		/// </summary>
		private DateTime defaultDate = DateTime.Today;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DateYMDRangeControl()
		{
			// Must run first, because it creates date1, date2, the combo box and the button that
			// the lines below use.
			InitializeComponent();

			//年月日付コントロールの値変更時に自分もののを通知
			date1.ValueChanged += Date_ValueChanged;
			date2.ValueChanged += Date_ValueChanged;

			//範囲種別コンボボックスの初期値とリスト設定
			rangeKindComboBox.DataSource = rangeKindList;
			rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;

			//年月日付コントロールの初期化
			date1.SetMultiValue(new MultiDate(defaultDate));
			date2.SetMultiValue(new MultiDate(defaultDate));
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			// The combo box goes 6 pixels right of date1 and the clear button 6 pixels right of
			// date2, which sits on the second row; the control's width then ends at the button.
			rangeKindComboBox.Left = date1.Right + 6;
			clearButtonS.Left = date2.Right + 6;
			this.Width = clearButtonS.Right;
		}

		/// <summary>
		/// 日付1プロパティ
		/// </summary>
		public MultiDate MultiDate1
		{
			get { return date1.GetMultiValue(); }
			set { date1.SetMultiValue(value); }
		}

		/// <summary>
		/// 日付2プロパティ
		/// </summary>
		public MultiDate MultiDate2
		{
			get { return date2.GetMultiValue(); }
			set { date2.SetMultiValue(value); }
		}

		/// <summary>
		/// 範囲種別を伴う年月日付範囲の取得。
		/// </summary>
		/// <remarks>
		/// 意味のある「年月日付範囲」を取りたい場合はこちらを使用する。
		/// </remarks>
		/// <returns>範囲種別を伴う年月日付範囲</returns>
		public MultiDateRange GetMultiDateRange()
		{
			return new MultiDateRange(
				MultiDate1, MultiDate2, SelectedDRangeKind);
		}

		/// <summary>
		/// 範囲種別を伴う年月日付範囲のセット
		/// </summary>
		/// <remarks>
		/// 意味のある「年月日付範囲」をセットしたい場合はこちらを使用する。
		/// </remarks>
		/// <param name="value">範囲種別を伴う年月日付範囲</param>
		public void SetMultiDateRange(MultiDateRange value)
		{
			// Both dates are assigned before the range kind; value and its RangeKind must be
			// non-null, because their members are read here and in the setter.
			MultiDate1 = value.MultiDate1;
			MultiDate2 = value.MultiDate2;
			SelectedDRangeKind = value.RangeKind;
		}
		
		/// <summary>
		/// 初期範囲条件プロパティ
		/// </summary>
		public DRangeKind DefaultDRangeKind
		{
			get { return defaultDRangeKind; }
			set { defaultDRangeKind = value; }
		}
		
		/// <summary>
		/// 初期日付の取得
		/// </summary>
		/// <returns>初期日付</returns>
		public DateTime GetDefaultDate()
		{
			return defaultDate;
		}
		
		/// <summary>
		/// 初期日付のセット
		/// </summary>
		/// <param name="value">初期日付</param>
		public void SetDefaultDate(DateTime value)
		{
			defaultDate = value;
		}

		/// <summary>
		/// 年月日表示形式モード
		/// </summary>
		public DateYMD.DateMode Mode
		{
			get { return date1.Mode; }
			// Both pickers share one mode, and the layout pass runs again so positions follow
			// whatever size the pickers take in the new mode.
			set { date1.Mode = value; date2.Mode = value; OnLayout(new LayoutEventArgs(this, null)); }
		}
		
		/// <summary>
		/// 範囲条件リストのセット
		/// </summary>
		/// <param name="rangeKindList">範囲条件リスト</param>
		public void SetRangeKindList(IList<DRangeKind> rangeKindList)
		{
			this.rangeKindList = rangeKindList;
			rangeKindComboBox.DataSource = this.rangeKindList;
		}
		
		/// <summary>
		/// 範囲条件プロパティ
		/// </summary>
		public DRangeKind SelectedDRangeKind
		{
			// Returns null when nothing is selected (index -1) or when the index lies past the end
			// of rangeKindList; otherwise returns the item at that index.
			get	{ return rangeKindList.Count > rangeKindComboBox.SelectedIndex && rangeKindComboBox.SelectedIndex > -1 ?
							rangeKindList[rangeKindComboBox.SelectedIndex] : null; }
			set { rangeKindComboBox.SelectedValue = value.Kind; }
		}

		[DefaultValue(typeof(bool), "true")]
		[Description("「？」ボタンを表示するかを指定します。")]
		[Category("表示")]
		public bool ButtonVisible
		{
			// Always reports true and ignores any value assigned.
			get { return true; }
			set {}
		}

		/// <summary>
		/// 今日をセット
		/// </summary>
		public void SetToday()
		{
			SetDate(DateTime.Today);
		}

		/// <summary>
		/// 日付をセット
		/// </summary>
		/// <param name="date">セットする日付</param>
		public void SetDate(DateTime date)
		{
			SetDate(date, date);
		}

		/// <summary>
		/// 日付をセット
		/// </summary>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		public void SetDate(DateTime startDate, DateTime endDate)
		{
			date1.SetValue(startDate);
			date2.SetValue(endDate);
			// Raised once, after both pickers are set; it stays silent while Clear has changing
			// set.
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// 期間の種類をセット
		/// </summary>
		/// <param name="kind"></param>
		public void SetRangeKind(DRangeKind kind)
		{
			// Scans the whole list, so if several items share the Kind the last one is selected;
			// with no match the selection stays as it was.
			int i = 0;
			foreach (DRangeKind drk in rangeKindList) {
				if (drk.Kind == kind.Kind)
				{
					rangeKindComboBox.SelectedIndex = i;
				}
				i++;
			}
		}

		private void OnValueChanged(EventArgs e)
		{
			if (!changing) {
				if (ValueChanged != null) {
					ValueChanged(this, e);
				}
			}
		}

		#region イベント

		//年月日付コントロールを初期化
		private void clearButtonS_Click(object sender, EventArgs e)
		{
			Clear();
		}

		//年月日付コントロールを初期化
		public void Clear()
		{
			// Dates and range kind are reset with notifications held back, then ValueChanged is
			// raised once here.
			changing = true;
			SetDate(defaultDate);
			rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;
			changing = false;
			OnValueChanged(EventArgs.Empty);
		}

		//期間指定プルダウンの値が変更された
		private void rangeKindComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// The end date is editable only for the kind whose value is "D"; the other kinds use
			// date1 alone, as GetText shows.
			date2.Enabled = rangeKindComboBox.SelectedValue.Equals("D");
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// 定同士の年月日付範囲のテキスト形式の取得
		/// </summary>
		/// <returns>定同士年月日付範囲テキスト</returns>
		public string GetText()
		{
			StringBuilder sb = new StringBuilder();
			DRangeKind dRangeKind = DRangeKind.Between;
			dRangeKind.Kind = rangeKindComboBox.SelectedValue.ToString();


			// Kind "D" produces a from-to range; any other kind produces date1 followed by the
			// kind's name.
			if (dRangeKind.Kind == "D")
			{
				switch (date1.Mode)
				{
					case DateYMD.DateMode.Year:
					case DateYMD.DateMode.YearDay:
					case DateYMD.DateMode.YearMonth:
					case DateYMD.DateMode.YearMonthDay:
						sb.Append(GetMultiDateRangeString(date1.GetMultiValue(), date2.GetMultiValue()));
						break;
					case DateYMD.DateMode.Day:
					case DateYMD.DateMode.Month:
					case DateYMD.DateMode.MonthDay:
						MultiDate date1m = date1.GetMultiValue();
						MultiDate date2m = date2.GetMultiValue();
						// Math.Max lifts a month or day of 0 or less to 1 so the DateTime below
						// can be built; year 4 is a leap year, so 29 February is accepted.
						int month1 = Math.Max(date1m.Month, 1);
						int day1 = Math.Max(date1m.Day, 1);
						int month2 = Math.Max(date2m.Month, 1);
						int day2 = Math.Max(date2m.Day, 1);
						// The comparison ignores the year. Example: 11/1 to 2/28 fails this test,
						// so the else branch writes 1/1 to 2/28 first, then 11/1 to 12/31, joined
						// by "、".
						if (new DateTime(4, month1, day1) <= new DateTime(4, month2, day2))
						{
							sb.Append(GetMultiDateRangeString(date1m, date2m));
						}
						else
						{
							sb.Append(GetMultiDateRangeString(
								new MultiDate(date1m.Kind, 4, 1, 1), date2m) + "、");
							sb.Append(GetMultiDateRangeString(
								date1m, new MultiDate(date1m.Kind, 4, 12, 31)));
						}
						break;
				}
			}
			else
			{
				sb.Append(date1.GetMultiValue().ToLongString() + " " + dRangeKind.Name);
			}

			return sb.ToString();
		}

		#endregion

		/// <summary>
		/// 2つのMultiDateから、"2009年9月1日～2009年10月31日"のような文字列を生成する
		/// </summary>
		/// <param name="multiDate1">日付1</param>
		/// <param name="multiDate2">日付2</param>
		/// <returns>テキスト</returns>
		private string GetMultiDateRangeString(MultiDate multiDate1, MultiDate multiDate2)
		{
			// When both dates are the same, the text is a single date followed by the name of
			// DRangeKind.Only rather than a range from a date to itself.
			if (MultiDate.Same(multiDate1, multiDate2))
			{
				return multiDate1.ToLongString() + " " + DRangeKind.Only.Name;
			}
			else
			{
				return multiDate1.ToLongString() + " ～ " + multiDate2.ToLongString();
			}
		}

		private void Date_ValueChanged(object sender, EventArgs e)
		{
			// Keeps date1 no later than date2 by moving the picker that was not edited: raising
			// date1 past date2 pulls date2 up to it, and lowering date2 below date1 pulls date1
			// down.
			if (date1.GetValue() > date2.GetValue()) {
				if (sender.Equals(date1)) {
					date2.SetValue(date1.GetValue());
				}
				else {
					date1.SetValue(date2.GetValue());
				}
			}
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here; the base UserControl disposes the child
			// controls.
			if (disposing && (components != null)) {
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
            this.clearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.date2 = new Cloud.SalonFactory.Client.Controls.DateYMD();
            this.date1 = new Cloud.SalonFactory.Client.Controls.DateYMD();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).BeginInit();
            this.SuspendLayout();
            // 
            // rangeKindComboBox
            // 
            this.rangeKindComboBox.DisplayMember = "Name";
            this.rangeKindComboBox.FormattingEnabled = true;
            this.rangeKindComboBox.Location = new System.Drawing.Point(222, 0);
            this.rangeKindComboBox.Name = "rangeKindComboBox";
            this.rangeKindComboBox.Size = new System.Drawing.Size(60, 20);
            this.rangeKindComboBox.TabIndex = 2;
            this.rangeKindComboBox.ValueMember = "Kind";
            this.rangeKindComboBox.SelectedValueChanged += new System.EventHandler(this.rangeKindComboBox_SelectedValueChanged);
            // 
            // clearButtonS
            // 
            this.clearButtonS.Location = new System.Drawing.Point(222, 24);
            this.clearButtonS.Name = "clearButtonS";
            this.clearButtonS.Size = new System.Drawing.Size(60, 22);
            this.clearButtonS.TabIndex = 3;
            this.clearButtonS.TabStop = false;
            this.clearButtonS.Text = "クリア";
            this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
            // 
            // date2
            // 
            this.date2.ButtonVisible = true;
            this.date2.Location = new System.Drawing.Point(0, 25);
            this.date2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthDay;
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(217, 20);
            this.date2.TabIndex = 1;
            // 
            // date1
            // 
            this.date1.ButtonVisible = true;
            this.date1.Location = new System.Drawing.Point(0, 0);
            this.date1.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthDay;
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(217, 20);
            this.date1.TabIndex = 0;
            // 
            // DateYMDRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clearButtonS);
            this.Controls.Add(this.rangeKindComboBox);
            this.Controls.Add(this.date2);
            this.Controls.Add(this.date1);
            this.Name = "DateYMDRangeControl";
            this.Size = new System.Drawing.Size(283, 48);
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
