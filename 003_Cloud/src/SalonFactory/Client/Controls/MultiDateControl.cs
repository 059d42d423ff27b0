/*
 * Extends the Date picker with a check box before each of the year, month and day fields, so any
 * part can be left unspecified. Unchecking a part disables its field and label. The weekday label,
 * the button and change notification stay active only while all three are checked. MultiValue
 * converts between the field texts and a MultiDate whose kind encodes which parts are present, and
 * OnLayout places every check box, field and label in one row.
 */
using System;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 年月日選択コントロール(多様日付用)
	/// </summary>
	public class MultiDateControl : Date
	{
        /// <summary>年指定チェック</summary>
		private CheckBox yearCheck;
        /// <summary>月指定チェック</summary>
		private CheckBox monthCheck;
        /// <summary>日指定チェック</summary>
		private CheckBox dayCheck;

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public MultiDateControl()
            : base()
		{
			SuspendLayout();

			yearCheck = new CheckBox();
			yearCheck.AutoSize = true;
			// Checked is set before the handler is attached, so construction raises no
			// CheckedChanged.
			yearCheck.Checked = true;
			yearCheck.CheckedChanged += yearCheck_CheckedChanged;

			monthCheck = new CheckBox();
			monthCheck.AutoSize = true;
			monthCheck.Checked = true;
			monthCheck.CheckedChanged += monthCheck_CheckedChanged;

			dayCheck = new CheckBox();
			dayCheck.AutoSize = true;
			dayCheck.Checked = true;
			dayCheck.CheckedChanged += dayCheck_CheckedChanged;

			Controls.AddRange(new Control[] { yearCheck, monthCheck, dayCheck });

			ResumeLayout(false);
			PerformLayout();
		}

        /// <summary>
        /// 設定された値を多様日付で取得、設定します
        /// </summary>
        public MultiDate MultiValue
        {
            get
            {
                int year = 0;
                int month = 0;
                int day = 0;
                int intKind = 0;
                // Kind is a bit sum taken from which texts are non-empty, not from the check
                // boxes: year 4, month 2, day 1. A blank month with year and day filled gives 5.
                if (this.year.Text.Length != 0)
                {
                    intKind = 4;
                    year = this.year.Value;
                }
                if (this.month.Text.Length != 0)
                {
                    intKind += 2;
                    month = this.month.Value;
                }
                if (this.day.Text.Length != 0)
                {
                    intKind += 1;
                    day = this.day.Value;
                }
                MultiDateKind kind = MultiDateKind.None;
                kind.Kind = intKind.ToString();
                return new MultiDate(kind, year, month, day);
            }
            set
            {
                // The getter yields 0 for missing parts, which DateTime rejects, so each is raised
                // to 1 before SetValue and its text is blanked afterwards.
                int year = Math.Max(value.Year, 1);
                int month = Math.Max(value.Month, 1);
                int day = Math.Max(value.Day, 1);
                int intKind = value.Kind.ToInt();
                SetValue(new DateTime(year, month, day));
                // Each bit of the kind is tested. For kind 3 (month and day), 3 < 4 blanks the
                // year, while 3 % 4 = 3 and 3 % 2 = 1 keep month and day. The check boxes are not
                // changed here.
                if (intKind < 4)
                {
                    this.year.Text = "";
                }
                if (intKind % 4 < 2)
                {
                    this.month.Text = "";
                }
                if (intKind % 2 < 1)
                {
                    this.day.Text = "";
                }
            }
        }

        /// <summary>
        /// いずれかの年月日が未指定かどうか判定します
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsUnclear()
        {
            // All three blank counts as not unclear. Only a mix of blank and filled parts returns
            // true, for example a filled year with a blank month.
            if ((year.Text.Length == 0)
                && (month.Text.Length == 0)
                && (day.Text.Length == 0))
            {
                return false;
            }
            return (year.Text.Length == 0) || (month.Text.Length == 0) || (day.Text.Length == 0);
        }

        /// <summary>
        /// 年指定チェックの値が変更された場合に処理を行います
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
		private void yearCheck_CheckedChanged(object sender, EventArgs e)
		{
			bool check = yearCheck.Checked;
			year.Enabled = check;
			yearLabel.Enabled = check;
			if (check)
			{
				// With the year specified, the month range widens to 0–13; without it, the range
				// is held to 1–12.
				month.Minimum = 0;
				month.Maximum = 13;
			}
			else
			{
				month.Minimum = 1;
				month.Maximum = 12;
			}
			DateCheckedChanged();
		}

        /// <summary>
        /// 月指定チェックの値が変更された場合に処理を行います
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
		private void monthCheck_CheckedChanged(object sender, EventArgs e)
		{
			bool check = monthCheck.Checked;
			month.Enabled = check;
			monthLabel.Enabled = check;
			if (check)
			{
				day.Minimum = 0;
				day.Maximum = 32;
			}
			else
			{
				day.Minimum = 1;
				day.Maximum = 31;
			}
			DateCheckedChanged();
		}

        /// <summary>
        /// 年月日選択の月値が変更された場合に処理を行います
        /// </summary>
		protected override void MonthValueChange()
		{
			// The base month handling runs only while the year is specified.
			if (yearCheck.Checked)
			{
				base.MonthValueChange();
			}
		}

        /// <summary>
        /// 日指定チェックの値が変更された場合に処理を行います
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
		private void dayCheck_CheckedChanged(object sender, EventArgs e)
		{
			bool check = dayCheck.Checked;
			day.Enabled = check;
			dayLabel.Enabled = check;
			DateCheckedChanged();
		}

        /// <summary>
        /// 年月日選択の日値が変更された場合に処理を行います
        /// </summary>
		protected override void DayValueChange()
		{
			if (monthCheck.Checked)
			{
				base.DayValueChange();
			}
		}

        /// <summary>
        /// 年、月、日のいずれかが変更された場合に処理を行います
        /// </summary>
		private void DateCheckedChanged()
		{
			// The weekday label and its button are usable only when a full date is specified;
			// SetWeek then fills or clears the weekday.
			bool check = yearCheck.Checked && monthCheck.Checked && dayCheck.Checked;
			label.Enabled = check;
			button.Enabled = check;
			SetWeek();
		}

        /// <summary>
        /// 曜日ラベルが有効な場合は曜日を設定し、無効な場合は曜日を空にします
        /// </summary>
        protected override void SetWeek()
        {
			if (label.Enabled)
			{
				base.SetWeek();
			}
			else
			{
				label.Text = "";
			}
		}

        /// <summary>
        /// 年、月、日のすべてが指定されている場合に、値の変更を通知します
        /// </summary>
		protected override void ValueChange()
		{
            if (yearCheck.Checked && monthCheck.Checked && dayCheck.Checked)
			{
                base.ValueChange();
            }
		}
	
        /// <summary>
        /// 内容物のレイアウトを変更した場合に配置処理を行います
        /// </summary>
        /// <param name="levent">イベント発生情報</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// OnLayout can run during the base constructor, before these fields are assigned.
			if (label == null || yearCheck == null)
			{
				return;
			}
			int h = year.Height;
			//年
			year.Left = yearCheck.Right;
			// This offset aligns the bottom of each unit label with the bottom of its field.
			int dy = h - yearLabel.Height;
			yearLabel.Location = new System.Drawing.Point(year.Right, dy);
			//月
			monthCheck.Left = yearLabel.Right + 1;
			month.Left = monthCheck.Right;
			monthLabel.Location = new System.Drawing.Point(month.Right, dy);
			//日
			dayCheck.Left = monthLabel.Right + 1;
			day.Left = dayCheck.Right;
			dayLabel.Location = new System.Drawing.Point(day.Right, dy);
			//曜日
			label.Left = dayLabel.Right + 1;
			//ボタン
			button.Left = label.Right + 1;
			//コントロールサイズの設定
			Width = button.Right;
			// Control width follows the last element, and height matches one field.
			Height = h;
		}
	}
}
