/*
 * Combines two date pickers, a range-kind combo box and a clear button into a single range
 * selector. Edits to either date go through Date_ValueChanged, which keeps the start no later than
 * the end. Changes are reported through OnValueChanged, which raises ValueChanged unless the
 * changing flag is set. The combo box is bound to a list of DRangeKind items, and its selected
 * value is a kind code. That code enables the second date and decides what GetStartDate,
 * GetEndDate and GetText return. Clear restores the stored default date and kind and raises one
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls {
    /// <summary>
    /// ２つの日付を直列に連結した日付範囲コントロール
    /// </summary>
    public partial class DateRangeControl : UserControl {
        public event EventHandler ValueChanged;

        /// <summary>
        /// While true, OnValueChanged raises nothing; Clear sets it so that its several inner
        /// changes produce only one event.
        /// </summary>
        private bool changing;

        /// <summary>
        /// Must stay the same list as the combo box's DataSource, because SelectedDRangeKind
        /// indexes this list with the combo's SelectedIndex.
        /// </summary>
        private IList<DRangeKind> rangeKindList = DRangeKind.RangeKinds;
        private DRangeKind defaultDRangeKind = DRangeKind.Between;

        // デフォルトの日付
        private DateTime defaultDate = DateTime.Today;

        /// <summary>
        /// The date handlers are attached before the defaults are set, so the SetValue calls below
        /// pass through Date_ValueChanged.
        /// </summary>
        public DateRangeControl() {
            InitializeComponent();

            //状況の変更に関するイベントを設定します。
            date1.ValueChanged += new EventHandler(this.Date_ValueChanged);
            date2.ValueChanged += new EventHandler(this.Date_ValueChanged);

            // デフォルト値を表示
            rangeKindComboBox.DataSource = rangeKindList;
            // SelectedValue matches against the Kind property, which the designer sets as
            // ValueMember.
            rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;

            // デフォルト表示開始日設定
            date1.SetValue(defaultDate);
            date2.SetValue(defaultDate);
        }

        /// <summary>
        /// Places the combo box and button 6 pixels right of the date fields. With the designer's
        /// 218-pixel dates, both land at x = 224, and the control ends at the button's right edge.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            // コンボボックスとクリアボタンの位置を再設定
            rangeKindComboBox.Left = date1.Right + 6;

            clearButtonS.Left = date2.Right + 6;
            Width = clearButtonS.Right;
        }

        // 開始日を DateTime で直接取得/設定を可能にします。
        [Browsable(false)]
        public DateTime Date1 {
            get {
                return date1.GetValue();
            }
            set {
                date1.SetValue(value);
            }
        }

        // 終了日を DateTime で直接取得/設定を可能にします。
        [Browsable(false)]
        public DateTime Date2 {
            get {
                return date2.GetValue();
            }
            set {
                date2.SetValue(value);
            }
        }

        /// <summary>
        /// DateRangeを取得します。
        /// </summary>
        /// <returns></returns>
        public DateRange GetDateRange() {
            // The kind may be null when the combo box has no valid selection.
            return new DateRange(Date1, Date2, SelectedDRangeKind);
        }

        /// <summary>
        /// DateRangeを設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetDateRange(DateRange value) {
            Date1 = value.Date1;
            Date2 = value.Date2;
            SelectedDRangeKind = value.RangeKind;
        }

        /// <summary>
        /// DateRangeKindのデフォルト値を設定、取得
        /// </summary>
        public DRangeKind DefaultDRangeKind {
            get {
                return defaultDRangeKind;
            }
            set {
                this.defaultDRangeKind = value;
            }
        }

        /// <summary>
        /// デフォルトの日付を設定、取得をします。
        /// </summary>
        /// <returns></returns>
        public DateTime GetDefaultDate() {
            return defaultDate;
        }

        /// <summary>
        /// Only Clear reads the stored default afterwards, so the dates already shown do not
        /// change.
        /// </summary>
        public void SetDefaultDate(DateTime value) {
            defaultDate = value;
        }

        /// <summary>
        /// DateRangeKindListを設定します。
        /// </summary>
        /// <param name="rangeKindList"></param>
        public void SetRangeKindList(IList<DRangeKind> rangeKindList) {
            // Rebinding the combo box here keeps the index-based lookup in SelectedDRangeKind
            // aligned with the new list.
            this.rangeKindList = rangeKindList;
            rangeKindComboBox.DataSource = this.rangeKindList;
        }

        /// <summary>
        /// 選択されているRangeKindを取得、設定をします。
        /// </summary>
        [Browsable(false)]
        public DRangeKind SelectedDRangeKind {
            get {
                // SelectedIndex is -1 when nothing is selected; that case and an index past the
                // list's end both yield null.
                if (rangeKindList.Count > rangeKindComboBox.SelectedIndex && rangeKindComboBox.SelectedIndex > -1) {
                    return rangeKindList[rangeKindComboBox.SelectedIndex];
                } else {
                    return null;
                }
            }
            set {
                // A null value throws here because its Kind is read.
                rangeKindComboBox.SelectedValue = value.Kind;
            }
        }

        [Category("表示")]
        [DefaultValue(true)]
        [Description("「？」ボタンを表示するかを指定します。")]
        public bool ButtonVisible {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// 現在選択されている日付範囲の開始日を取得します。
        /// </summary>
        /// <returns></returns>
        public DateTime GetStartDate() {
            // The selected kind code is read as a string from the combo box, so a selection must
            // exist.
            DRangeKind drangeKind = DRangeKind.Between;
            drangeKind.Kind = rangeKindComboBox.SelectedValue.ToString();

            // For code "B" no start date is given, and the NULL_DATE marker is returned.
            if (drangeKind.Kind.Equals("B")) {
                return SalonFactoryCommon.NULL_DATE;
            }
            return date1.GetValue();
        }

        /// <summary>
        /// 現在選択されている日付範囲の終了日を取得します。
        /// </summary>
        /// <returns></returns>
        public DateTime GetEndDate() {
            DRangeKind drangeKind = DRangeKind.Between;
            drangeKind.Kind = rangeKindComboBox.SelectedValue.ToString();

            // Code "N" reuses the first date as the end, and code "S" returns NULL_DATE; any other
            // code uses the second date.
            if (drangeKind.Kind.Equals("N")) {
                return date1.GetValue();
            }
            if (drangeKind.Kind.Equals("S")) {
                return SalonFactoryCommon.NULL_DATE;
            }
            return date2.GetValue();
        }

        /// <summary>
        /// 開始日、終了日をシステム日付に設定します。
        /// </summary>
        public void SetToday() {
            SetDate(DateTime.Today);
        }

        /// <summary>
        /// 開始日、終了日を指定したDateTimeパラメータのものに設定します。
        /// </summary>
        /// <param name="date"></param>
        public void SetDate(DateTime date) {
            SetDate(date, date);
        }

        /// <summary>
        /// 開始日、終了日を指定したDateTimeパラメータのものに設定します。
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public void SetDate(DateTime startDate, DateTime endDate) {
            // Date_ValueChanged may run for each assignment before the single event raised below.
            Date1 = startDate;
            Date2 = endDate;
            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 指定したパラメータ年月の開始日、終了日を設定します。
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        public void SetMonth(int year, int month) {
            Date1 = new DateTime(year, month, 1);
            // DaysInMonth gives the last day, so February of a leap year ends on the 29th.
            Date2 = new DateTime(year, month, DateTime.DaysInMonth(year, month));
            OnValueChanged(EventArgs.Empty);
        }

        private void OnValueChanged(EventArgs e) {
            if (!changing && ValueChanged != null) {
                this.ValueChanged(this, e);
            }
        }

        private void clearButtonS_Click(object sender, EventArgs e) {
            Clear();
        }

        /// <summary>
        /// コンボボックスをデフォルトに戻し、日付をデフォルト日付にします。
        /// </summary>
        public void Clear() {
            // Suppresses the events from SetDate and the combo box change, so listeners see only
            // the final state.
            changing = true;

            SetDate(defaultDate);
            rangeKindComboBox.SelectedValue = defaultDRangeKind.Kind;

            changing = false;
            OnValueChanged(EventArgs.Empty);
        }

        private void rangeKindComboBox_SelectedValueChanged(object sender, EventArgs e) {
            // The end date is editable only for code "D"; with no selection it is disabled.
            date2.Enabled = rangeKindComboBox.SelectedValue != null && rangeKindComboBox.SelectedValue.Equals("D");
            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// このコントロールで選択された日付、日付範囲を指定したフォーマットで文字列にして返す
        /// </summary>
        /// <param name="fomat">日時文字列のフォーマット</param>
        /// <returns></returns>
        public string GetText(string fomat) {
            StringBuilder text = new StringBuilder();
            DRangeKind kind = DRangeKind.Between;
            // Code "D" prints both dates, and any other code prints the first date followed by the
            // kind object's Name.
            kind.Kind = rangeKindComboBox.SelectedValue.ToString();
            if (kind.Kind == "D") {
                // 選択されている日付
                text.Append(GetDateRangeString(date1.GetValue(), date2.GetValue(), fomat));
            } else {
                // 選択されている日付範囲の名前
                text.Append(date1.GetValue().ToString(fomat) + " " + kind.Name);
            }
            return text.ToString();
        }

        /// <summary>
        /// Equal dates print once with the Only kind's name; otherwise the result is "start ～ end".
        /// </summary>
        private string GetDateRangeString(DateTime date1, DateTime date2, string fomat) {
            if (date1 == date2) {
                return date1.ToString(fomat) + " " + DRangeKind.Only.Name;
            } else {
                return date1.ToString(fomat) + " ～ " + date2.ToString(fomat);
            }
        }

        private void Date_ValueChanged(object sender, EventArgs e) {
            // The date just edited wins. If date1 moves to the 10th while date2 is the 5th, date2
            // becomes the 10th; editing date2 earlier instead pulls date1 down.
            if (date1.GetValue() > date2.GetValue()) {
                if (sender.Equals(date1)) {
                    date2.SetValue(date1.GetValue());
                } else {
                    date1.SetValue(date2.GetValue());
                }
            }
            OnValueChanged(EventArgs.Empty);
        }
    }
}
