/*
 * Lets the user pick a range of year-weeks with two YearWeekBase pickers and a combo box of range
 * kinds, and shows the resulting dates in a label beside them. Changes from either picker, the
 * combo box, SetDate or Clear all funnel into OnValueChanged. It refreshes the label through
 * SetDateRange and then raises ValueChanged unless the changing flag is set. Date_ValueChanged
 * keeps the first week not later than the second, and the second picker is enabled only for kind
 * D. OnLayout lines up the combo, clear button and label to the right of the pickers and sizes the
 * control to end at the label.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls {
    /// <summary>
    /// 年週レンジコントロールクラスです
    /// </summary>
    public class YearWeekRangeControl : System.Windows.Forms.UserControl {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox rangeKindComboBox;
        private ButtonS clearButtonS;
        private YearWeekBase yearWeekControl1;
        private YearWeekBase yearWeekControl2;
        private LabelEx label;
        /// <summary>
        /// Backing delegate for the ValueChanged event, invoked only from OnValueChanged.
        /// </summary>
        private EventHandler valueChanged;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public YearWeekRangeControl() {
            InitializeComponent();

            // イベントハンドラの登録
            this.yearWeekControl1.ValueChanged += new EventHandler(Date_ValueChanged);
            // The combo's SelectedValueChanged handler is already wired in InitializeComponent, so
            // any SelectedValueChanged raised by the binding and default selection below is
            // handled like a user choice and refreshes the label.
            this.yearWeekControl2.ValueChanged += new EventHandler(Date_ValueChanged);


            // コンボボックスの追加
            this.rangeKindComboBox.DataSource = rangeKindList;
            // デフォルトのレンジ種別を選択する
            this.rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;

            // defaultDate holds DateTime.Today as of when the field initializers ran, not the day
            // Clear is later called.
            yearWeekControl1.SetValue(defaultDate);
            yearWeekControl2.SetValue(defaultDate);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.rangeKindComboBox = new System.Windows.Forms.ComboBox();
            this.label = new LabelEx();
            this.yearWeekControl2 = new YearWeekBase();
            this.yearWeekControl1 = new YearWeekBase();
            this.clearButtonS = new ButtonS();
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
            this.label.Location = new System.Drawing.Point(207, 25);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(155, 20);
            this.label.TabIndex = 6;
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // yearWeekControl2
            // 
            this.yearWeekControl2.Location = new System.Drawing.Point(0, 25);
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
            this.clearButtonS.Location = new System.Drawing.Point(141, 24);
            this.clearButtonS.Name = "clearButtonS";
            this.clearButtonS.Size = new System.Drawing.Size(60, 22);
            this.clearButtonS.TabIndex = 3;
            this.clearButtonS.TabStop = false;
            this.clearButtonS.Text = "クリア";
            this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
            // 
            // YearWeekRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Controls.Add(this.yearWeekControl2);
            this.Controls.Add(this.yearWeekControl1);
            this.Controls.Add(this.clearButtonS);
            this.Controls.Add(this.rangeKindComboBox);
            this.Name = "YearWeekRangeControl";
            this.Size = new System.Drawing.Size(365, 47);
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// サマリーを設定します
        /// </summary>
        protected virtual void SetDateRange() {

            StringBuilder sb = new StringBuilder();
            DRangeKind rKind = DRangeKind.Between;
            // SelectedValue is the Kind string because the combo's ValueMember is Kind.
            rKind.Kind = this.rangeKindComboBox.SelectedValue.ToString();

            // D shows the start of YearWeek1 to the end of YearWeek2; N shows YearWeek1's own date
            // string; S gives an open end from YearWeek1's start; B gives an open start up to
            // YearWeek1's end. Any other kind leaves the label empty.
            if (rKind.Kind == "D") {
                sb.Append(YearWeek1.StartDate.ToString("yyyy/MM/dd") + " ～ " + YearWeek2.EndDate.ToString("yyyy/MM/dd"));
            }
            else if (rKind.Kind == "N") {
                sb.Append(YearWeek1.ToDateString("yyyy/MM/dd"));
            }
            else if (rKind.Kind == "S") {
                sb.Append(YearWeek1.StartDate.ToString("yyyy/MM/dd") + " ～ ");
            }
            else if (rKind.Kind == "B") {
                sb.Append(" ～ " + YearWeek1.EndDate.ToString("yyyy/MM/dd"));
            }

            this.label.Text = sb.ToString();
        }

        /// <summary>
        /// Listeners are kept in valueChanged and raised only through OnValueChanged, so none of them are
        /// called while Clear has changing set.
        /// </summary>
        public event EventHandler ValueChanged {
            // Synchronized locks on the instance, so concurrent adds and removes cannot lose a
            // handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { valueChanged += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { valueChanged -= value; }
        }


        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent) {
            base.OnLayout(levent);

            // With both pickers 138 wide at x=0, the combo and clear button go to 144, the 60-wide
            // button ends at 204, the label goes to 210, and Width becomes 210+155=365, the
            // designer size.
            this.rangeKindComboBox.Left = this.yearWeekControl1.Right + 6;

            this.clearButtonS.Left = this.yearWeekControl2.Right + 6;

            // ラベルの位置を変更
            this.label.Left = clearButtonS.Right + 6;

            this.Width = label.Right;
        }


        /// <summary>
        /// 年週１のプロパティです
        /// </summary>
        public YearWeek YearWeek1 {
            get {return this.yearWeekControl1.GetValue();}
            set { this.yearWeekControl1.SetValue(value); }
        }

        /// <summary>
        /// 年週２のプロパティです
        /// </summary>
        public YearWeek YearWeek2 {
            get { return this.yearWeekControl2.GetValue(); }
            set { this.yearWeekControl2.SetValue(value); }
        }


        /// <summary>
        /// 年週レンジを返します
        /// </summary>
        /// <returns>年週レンジ</returns>
        public YearWeekRange GetYearWeekRange() {
            // The kind is null when nothing valid is selected, as in SelectedDRangeKind.
            return new YearWeekRange(YearWeek1, YearWeek2, SelectedDRangeKind);
        }

        /// <summary>
        /// 年週レンジを設定します
        /// </summary>
        /// <param name="value">年週レンジ</param>
        public void SetYearWeekRange(YearWeekRange value) {
            YearWeek1 = value.YearWeek1;
            YearWeek2 = value.YearWeek2;
            // The kind is set after the weeks, so if its change handler runs, the label is rebuilt
            // from the new weeks.
            SelectedDRangeKind = value.RangeKind;
        }




        /// <summary>
        /// Defaults to DRangeKind.RangeKinds and is bound to the combo in the constructor.
        /// </summary>
        private IList<DRangeKind> rangeKindList = DRangeKind.RangeKinds;
        private DRangeKind defaultDRangeKind = DRangeKind.Between;
        private DateTime defaultDate = DateTime.Today;

        /// <summary>
        /// デフォルトのレンジ種別を設定または返します 
        /// </summary>
        public DRangeKind DefaultDRangeKind {
            // Read once by the constructor and afterwards only by Clear, so a value set after
            // construction takes effect on the next Clear.
            get { return defaultDRangeKind; }
            set { defaultDRangeKind = value; }
        }


        /// <summary>
        /// デフォルトの日付
        /// </summary>
        public DateTime GetDefaultDate() {
            return defaultDate;
        }
        public void SetDefaultDate(DateTime value) {
            defaultDate = value;
        }

        /// <summary>
        /// Replaces and rebinds together, because SelectedDRangeKind indexes this field by the
        /// combo's SelectedIndex and the two must refer to the same list.
        /// </summary>
        public void SetRangeKindList(IList<DRangeKind> rangeKindList) {
            this.rangeKindList = rangeKindList;
            this.rangeKindComboBox.DataSource = this.rangeKindList;
        }

        /// <summary>
        /// 選択中のDRangeを設定または返します 
        /// </summary>
        public DRangeKind SelectedDRangeKind {
            get { 
                // The bounds check covers SelectedIndex -1 (no selection) and an index beyond the
                // list; both return null.
                if (this.rangeKindList.Count > rangeKindComboBox.SelectedIndex && rangeKindComboBox.SelectedIndex > -1) {
                    return this.rangeKindList[rangeKindComboBox.SelectedIndex];
                }
                return null;
            }
            // Selects the item whose Kind equals value.Kind, through the combo's ValueMember.
            set { rangeKindComboBox.SelectedValue = value.Kind; }
        }

        /// <summary>
        /// ヘルプボタンを表示するかどうかをセットします
        /// </summary>
        [global::System.ComponentModel.Category("表示")]
        [global::System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [global::System.ComponentModel.Description("「？」ボタンを表示するかを指定します。")]
        public bool ButtonVisible {
            get { 
                return true;
            }
            set { 
            }
        }


        /// <summary>
        /// 日付を今日に設定します
        /// </summary>
        public void SetToday() {
            // Uses the current day, unlike Clear, which uses defaultDate.
            SetDate(DateTime.Today);
        }

        /// <summary>
        /// 日付を設定します
        /// </summary>
        /// <param name="date">日付</param>
        public void SetDate(DateTime date) {
            SetDate(date, date);
        }

        /// <summary>
        /// 日付を設定します
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        public void SetDate(DateTime startDate, DateTime endDate) {
            // Both pickers are set before the single OnValueChanged call, so listeners are
            // notified once the pair is complete.
            yearWeekControl1.SetValue(startDate);
            yearWeekControl2.SetValue(endDate);

            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 範囲の種別を設定します
        /// </summary>
        /// <param name="kind">種別</param>
        public void SetRangeKind(DRangeKind kind) {
            // Scans the whole list and keeps the last index whose Kind matches; when none matches,
            // the selection is left unchanged.
            int i = 0;
            foreach (DRangeKind k in rangeKindList) {
                if (k.Kind == kind.Kind) {
                    this.rangeKindComboBox.SelectedIndex = i;
                }
                i++;
            }
        }


        // 親にイベントを渡す
        bool changing = false;
        private void OnValueChanged(EventArgs e) {
            // The label is refreshed on every change, even while changing is set, so it stays
            // current during Clear.
            this.SetDateRange();

            if (!changing) {
                if (valueChanged != null) {
                    valueChanged(this, e);
                }
            }
        }

        /// <summary>
        /// ボタンがクリックされた場合の処理です
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void clearButtonS_Click(object sender, EventArgs e) {
            Clear();
        }

        /// <summary>
        /// 日付とレンジ種別をデフォルトに戻します
        /// </summary>
        public void Clear() {
            // While changing is set, the OnValueChanged calls made by SetDate and by the combo's
            // change handler only refresh the label; listeners get one notification at the end.
            changing = true;

            SetDate(defaultDate);
            this.rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;
            
            changing = false;
            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 選択値が変わった時の処理です  
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void rangeKindComboBox_SelectedValueChanged(object sender, EventArgs e) {
            // Only kind D uses YearWeek2 in SetDateRange and GetText, so the second picker is
            // disabled for every other kind.
            this.yearWeekControl2.Enabled = this.rangeKindComboBox.SelectedValue.Equals("D");
            OnValueChanged(EventArgs.Empty);
        }



        /// <summary>
        /// レンジ種別のテキストを返します
        /// </summary>
        /// <returns>レンジ種別のテキスト</returns>
        public string GetText() {

            StringBuilder sb = new StringBuilder();
            DRangeKind rKind = DRangeKind.Between;
            rKind.Kind = this.rangeKindComboBox.SelectedValue.ToString();

            // D gives a from–to text, or one week followed by the Only name when both weeks are
            // the same; other kinds give YearWeek1's long text followed by the kind's Name.
            if (rKind.Kind == "D") {
                sb.Append(GetYearWeekRangeString(yearWeekControl1.GetValue(), yearWeekControl2.GetValue()));
            }
            else {
                sb.Append(yearWeekControl1.GetValue().ToLongString() + " " + rKind.Name);
            }
            return sb.ToString();
        }

        // 日付の文字列を取得します
        private string GetYearWeekRangeString(YearWeek yearWeek1, YearWeek yearWeek2) {
            if (YearWeek.Same(yearWeek1, yearWeek2)) {
                return yearWeek1.ToLongString() + " " + DRangeKind.Only.Name;
            }
            else {
                return yearWeek1.ToLongString() + " ～ " + yearWeek2.ToLongString();
            }
        }

        /// <summary>
        /// 日付コントロールの値が変わった場合の処理です
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void Date_ValueChanged(object sender, EventArgs e) {
            // Keeps YearWeek1 no later than YearWeek2 by moving the picker that was not edited.
            // For example, raising week 1 to 10 while week 2 is 8 sets week 2 to 10, and lowering
            // week 2 to 3 while week 1 is 5 sets week 1 to 3.
            if (this.yearWeekControl1.GetValue() > this.yearWeekControl2.GetValue()) {
                if (sender.Equals(this.yearWeekControl1)) {
                    this.yearWeekControl2.SetValue(this.yearWeekControl1.GetValue());
                }
                else {
                    this.yearWeekControl1.SetValue(this.yearWeekControl2.GetValue());
                }
            }

            OnValueChanged(EventArgs.Empty);
        }
    }
}
