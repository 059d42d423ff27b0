using System;
using System.ComponentModel;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    /// <summary>
    /// 店舗運営日報のメール送信条件の一行です（有効のチェックと条件名）。
    /// 選ばれている行では条件名を編集できます。
    /// </summary>
    public class MailConditionPanel : Panel
    {
        private CheckBox activeCheck;
        private Label nameLabel;
        private TextBox nameTextBox;
        /// <summary>
        /// The setting starts as a new object so name edits have somewhere to go before a setting
        /// is assigned.
        /// </summary>
        private ReportMailSetting reportMailSetting = new ReportMailSetting();
        private bool isValueChanged;
        private bool isSetting;

        /// <summary>行がクリックされたとき（キャンセルすると選択は変わりません）</summary>
        public event CancelEventHandler PanelClick;
        /// <summary>有効のチェックが変わったとき</summary>
        public event EventHandler CheckedChanged;
        /// <summary>値が変わったとき</summary>
        public event EventHandler ValueChanged;

        public MailConditionPanel()
        {
            activeCheck = new CheckBox();
            activeCheck.AutoSize = true;
            activeCheck.Location = new Point(6, 9);
            activeCheck.CheckedChanged += new EventHandler(activeCheck_CheckedChanged);
            nameLabel = new Label();
            nameLabel.Location = new Point(26, 10);
            nameLabel.Size = new Size(300, 16);
            nameLabel.Click += new EventHandler(panel_Click);
            nameTextBox = new TextBox();
            nameTextBox.Location = new Point(26, 6);
            nameTextBox.Size = new Size(300, 20);
            nameTextBox.MaxLength = 20;
            // The text box stays hidden until the row is chosen; ChangeVisible swaps it with the
            // label.
            nameTextBox.Visible = false;
            nameTextBox.TextChanged += new EventHandler(nameTextBox_TextChanged);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.AddRange(new Control[] { activeCheck, nameLabel, nameTextBox });
            this.Click += new EventHandler(panel_Click);
        }

        /// <summary>メール送信条件</summary>
        public ReportMailSetting ReportMailSetting
        {
            get { return reportMailSetting; }
            set
            {
                reportMailSetting = value;
                // Assigning the text box raises TextChanged; the flag makes that handler return,
                // so loading a setting neither marks the row changed nor writes the name back.
                // value must not be null.
                isSetting = true;
                nameLabel.Text = nameTextBox.Text = value.Name;
                isSetting = false;
            }
        }

        /// <summary>有効にチェックが付いているか</summary>
        public bool IsChecked
        {
            get { return activeCheck.Checked; }
            set { activeCheck.Checked = value; }
        }

        /// <summary>有効区分（チェックの状態）</summary>
        public ActiveKind ActiveKind
        {
            get { return activeCheck.Checked ? ActiveKind.Active : ActiveKind.Deactive; }
        }

        /// <summary>値が変わったか</summary>
        public bool IsValueChanged
        {
            get { return isValueChanged; }
            set { isValueChanged = value; }
        }

        /// <summary>条件名が入力されているか</summary>
        public bool IsNameCorrect()
        {
            // A name of only spaces counts as not entered.
            return nameTextBox.Text.Trim().Length > 0;
        }

        /// <summary>
        /// 条件名を編集できる表示（選ばれている行）と、できない表示を切り替えます。
        /// </summary>
        public void ChangeVisible(bool isEdit)
        {
            nameTextBox.Visible = isEdit;
            nameLabel.Visible = !isEdit;
        }

        private void panel_Click(object sender, EventArgs e)
        {
            CancelEventArgs ce = new CancelEventArgs();
            if (PanelClick != null) PanelClick(this, ce);
            // A PanelClick handler that sets Cancel keeps the row in label mode; with no handler
            // the row always goes into edit mode.
            if (!ce.Cancel) ChangeVisible(true);
        }

        private void activeCheck_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when IsChecked is set from code, so that marks the row
            // changed too.
            isValueChanged = true;
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (isSetting) return;
            // The label gets the edited name as well, so it shows the new name once the row leaves
            // edit mode.
            reportMailSetting.Name = nameLabel.Text = nameTextBox.Text;
            isValueChanged = true;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }
}
