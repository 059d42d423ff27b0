using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// 年・月・日の分からない部分を空欄にできる２つの日付と範囲区分による日付範囲コントロールです（誕生日の検索など）。
    /// 区分が「から」のときだけ２つ目の日付を使います。
    /// </summary>
    public class MultiDateRangeControl : UserControl
    {
        public event EventHandler ValueChanged;

        private MultiDateControl2 date1;
        private MultiDateControl2 date2;
        private ComboBox rangeKindComboBox;
        private ButtonS clearButtonS;
        /// <summary>
        /// While this is true, OnValueChanged is suppressed, so a multi-part update made in code
        /// raises no per-part events.
        /// </summary>
        private bool changing;

        public MultiDateRangeControl()
        {
            this.SuspendLayout();
            this.date1 = new MultiDateControl2();
            this.date2 = new MultiDateControl2();
            this.rangeKindComboBox = new ComboBox();
            this.clearButtonS = new ButtonS();
            this.date1.Location = new System.Drawing.Point(0, 0);
            this.date1.Size = new System.Drawing.Size(218, 20);
            this.date2.Location = new System.Drawing.Point(0, 25);
            this.date2.Size = new System.Drawing.Size(218, 20);
            this.rangeKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rangeKindComboBox.DisplayMember = "Name";
            this.rangeKindComboBox.ValueMember = "Kind";
            this.rangeKindComboBox.Size = new System.Drawing.Size(60, 20);
            this.clearButtonS.Size = new System.Drawing.Size(60, 22);
            this.clearButtonS.Text = "クリア";
            this.Controls.AddRange(new Control[] { this.date1, this.date2, this.rangeKindComboBox, this.clearButtonS });
            this.Size = new System.Drawing.Size(283, 48);
            this.ResumeLayout(false);

            // The handlers are attached after the data source, so the binding's initial selection
            // does not reach them.
            this.rangeKindComboBox.DataSource = DRangeKind.RangeKinds;
            this.date1.ValueChanged += new EventHandler(this.Part_ValueChanged);
            this.date2.ValueChanged += new EventHandler(this.Part_ValueChanged);
            this.rangeKindComboBox.SelectedValueChanged += new EventHandler(this.rangeKindComboBox_SelectedValueChanged);
            this.clearButtonS.Click += new EventHandler(this.clearButtonS_Click);
            // This sets the initial state without raising ValueChanged.
            this.SetEmpty();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Both positions follow the date controls' right edges, so resizing a date control
            // moves the combo box and the button.
            this.rangeKindComboBox.Location = new System.Drawing.Point(this.date1.Right + 6, 0);
            this.clearButtonS.Location = new System.Drawing.Point(this.date2.Right + 6, 24);
        }

        /// <summary>開始日（区分「以前」では終了日）を取得します。</summary>
        [Browsable(false)]
        public MultiDate Date1
        {
            get { return this.date1.GetMultiValue(); }
        }

        /// <summary>終了日（区分「から」のときのみ）を取得します。</summary>
        [Browsable(false)]
        public MultiDate Date2
        {
            get { return this.date2.GetMultiValue(); }
        }

        /// <summary>範囲区分のコード（B:以前、S:以降、D:から、N:のみ）を取得します。</summary>
        [Browsable(false)]
        public string RangeKind
        {
            // A null selection yields "", which is not BETWEEN, so date2 is disabled.
            get { return this.rangeKindComboBox.SelectedValue == null ? "" : this.rangeKindComboBox.SelectedValue.ToString(); }
        }

        /// <summary>カレンダーのボタンを表示するかを取得、設定します。</summary>
        [DefaultValue(true)]
        public bool ButtonVisible
        {
            // Only date1 is read here. The setter keeps both date controls equal.
            get { return this.date1.ButtonVisible; }
            set
            {
                this.date1.ButtonVisible = value;
                this.date2.ButtonVisible = value;
            }
        }

        public MultiDateRange GetMultiDateRange()
        {
            return new MultiDateRange(this.Date1, this.Date2, new DRangeKind(this.RangeKind));
        }

        public void SetMultiDateRange(MultiDateRange value)
        {
            this.changing = true;
            this.date1.SetMultiValue(value.MultiDate1);
            this.date2.SetMultiValue(value.MultiDate2);
            this.rangeKindComboBox.SelectedValue = value.RangeKind.Kind;
            this.changing = false;
            this.OnValueChanged(EventArgs.Empty);
        }

        /// <summary>日付を空欄、範囲区分を「から」にします（ValueChanged は発生しません）。</summary>
        public void SetEmpty()
        {
            this.changing = true;
            this.date1.SetMultiValue(MultiDate.None);
            this.date2.SetMultiValue(MultiDate.None);
            this.rangeKindComboBox.SelectedValue = DRangeKind.Between.Kind;
            this.changing = false;
        }

        /// <summary>日付を空欄に戻し、ValueChanged を１回発生させます。</summary>
        public void Clear()
        {
            this.SetEmpty();
            this.OnValueChanged(EventArgs.Empty);
        }

        /// <summary>条件一覧に表示する文字列を取得します。</summary>
        public string GetText()
        {
            return this.GetMultiDateRange().ToString();
        }

        private void OnValueChanged(EventArgs e)
        {
            if (!this.changing && this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void Part_ValueChanged(object sender, EventArgs e)
        {
            this.OnValueChanged(e);
        }

        private void rangeKindComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // For any other kind, date2 is disabled but keeps its value, and GetMultiDateRange
            // still passes that value on.
            this.date2.Enabled = DRangeKind.BETWEEN.Equals(this.RangeKind);
            this.OnValueChanged(e);
        }

        private void clearButtonS_Click(object sender, EventArgs e)
        {
            this.Clear();
        }
    }
}
