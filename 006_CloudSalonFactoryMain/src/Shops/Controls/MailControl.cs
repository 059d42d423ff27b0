/*
 * Wraps a client mail input with a selection check box and a delete button, and exposes them to a
 * parent list as one row. Edits in the inner mail input or toggling the check box are forwarded as
 * this control's ValueChanged event. Pressing delete raises DeleteButtonClick and then disposes
 * this control. GetReportMailAddress and SetReportMailAddress convert between the row and a
 * ReportMailAddress, using the check box as the active flag.
 */
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using System;

namespace Cloud.SalonFactory.Main.Shops.Controls {

    /// <summary>
    /// メール登録ユーザーコントロール
    /// </summary>
    public partial class MailControl : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 削除ボタンの表示を設定
        /// </summary>
        public Boolean DeleteButtonVisible
        {
            get { return this.deleteButton.Visible; }
            set { this.deleteButton.Visible = value; }
        }

        /// <summary>
        /// チェックボックスの表示を設定
        /// </summary>
        public Boolean CheckBoxVisible
        {
            get { return this.checkBox1.Visible; }
            set { this.checkBox1.Visible = value; }
        }

        /// <summary>
        /// 削除ボタンが押されたときのイベント
        /// </summary>
        public event EventHandler DeleteButtonClick;

        /// <summary>
        /// 状態が変更されたとき
        /// </summary>
        public event System.EventHandler ValueChanged;

        /// <summary>
        /// 入力値が変更されたとき
        /// </summary>
        private void mailControl1_ValueChanged(object sender, EventArgs e)
        {
            // Any edit in the inner mail input shows both the delete button and the check box,
            // even if a caller hid them earlier through DeleteButtonVisible or CheckBoxVisible.
            this.deleteButton.Visible = true;
            this.checkBox1.Visible = true;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 削除ボタンが押されたとき
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // The event is raised before disposing, so handlers can still read this control, for
            // example through GetReportMailAddress. They must not use it after this call.
            if (DeleteButtonClick != null) DeleteButtonClick(this, EventArgs.Empty);
            base.Dispose();
        }

        /// <summary>
        /// 選択状態が変更されたとき
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// チェック状態を取得・設定
        /// </summary>
        public Boolean Checked
        {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }

        /// <summary>
        /// メールアドレスを取得
        /// </summary>
        public Mail GetMail()
        {
            return mailControl1.GetMail();
        }

        /// <summary>
        /// ドメインを返却します。
        /// </summary>
        public ReportMailAddress GetReportMailAddress()
        {
            // The check box maps to the active kind. A checked box gives ActiveKind.Active, and an
            // unchecked box gives ActiveKind.Deactive.
            return new ReportMailAddress()
            {
                Mail = this.mailControl1.GetMail(),
                ActiveKind = checkBox1.Checked ? ActiveKind.Active : ActiveKind.Deactive
            };
        }

        /// <summary>
        /// ドメインを設定します
        /// </summary>
        public void SetReportMailAddress(ReportMailAddress dto)
        {
            mailControl1.SetMail(dto.Mail);
            // If this assignment changes the check state, CheckedChanged runs and raises
            // ValueChanged. Loading a DTO can therefore notify listeners.
            checkBox1.Checked = dto.ActiveKind.IsActive();
        }

    }
}
