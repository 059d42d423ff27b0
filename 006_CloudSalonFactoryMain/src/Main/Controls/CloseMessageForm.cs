/*
 * Asks for confirmation before closing, offering exit, cancel, or backup-then-exit on top of the
 * shared MessageForm layout. ShowQuestion turns plain text into RTF in the common fore color and
 * font, builds the form and returns its modal result. The backup button runs an automatic backup
 * form and then ends the dialog as Yes, so callers see the same result as pressing exit.
 */
using Cloud.SalonFactory.Client.Sys;
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;
using System.Drawing;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    /// <summary>
    /// クローズメッセージフォーム
    /// </summary>
    public class CloseMessageForm : MessageForm
    {
        private Cloud.SalonFactory.Client.Controls.OptionButton backupButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rtfMessage"></param>
        public CloseMessageForm(string rtfMessage)
        {
            this.InitializeComponent();
            // IsAvailable follows the export option, while Enabled below follows the current
            // user's ExportData permission.
            backupButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            backupButton.Enabled = ResourceManager.CurrentUser.AuthorizeFlag.IsAble(AuthorizeKey.ExportData);
            // Moves the dummy text to twice the form width, outside the visible area.
            dummyText.Left = this.Width * 2;

            //RTFを設定
            this.richTextBox.Rtf = rtfMessage;

            //メッセージ設定
            this.wordWrapLabel.Font = new Font("MS UI Gothic", 11, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(128)));
            // Reads plain text from the RTF set above, so the RichTextBox must be filled first.
            this.wordWrapLabel.Text = this.richTextBox.Text;

            //タイトル
            this.Text = "確認";

            base.SetQuestionROBO();
        }

        #region Component Designer generated code
        /// <summary>
        /// 設計者サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseMessageForm));
            this.backupButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).BeginInit();
            this.frame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesButton)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame
            // 
            this.frame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame.BackgroundImage")));
            this.frame.Controls.Add(this.backupButton);
            this.frame.Size = new System.Drawing.Size(322, 180);
            this.frame.Controls.SetChildIndex(this.yesButton, 0);
            this.frame.Controls.SetChildIndex(this.backupButton, 0);
            this.frame.Controls.SetChildIndex(this.noButton, 0);
            this.frame.Controls.SetChildIndex(this.dummyText, 0);
            this.frame.Controls.SetChildIndex(this.pictureBox, 0);
            this.frame.Controls.SetChildIndex(this.panel, 0);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(16, 27);
            // 
            // noButton
            // 
            this.noButton.Location = new System.Drawing.Point(215, 118);
            this.noButton.Text = "キャンセル";
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(131, 118);
            this.yesButton.Text = "終了";
            // 
            // panel
            // 
            this.panel.Size = new System.Drawing.Size(163, 45);
            this.wordWrapLabel.MaximumSize = new System.Drawing.Size(160, 40);
            // 
            // richTextBox
            // 
            this.richTextBox.Location = new System.Drawing.Point(81, 14);
            this.richTextBox.MaximumSize = new System.Drawing.Size(175, 45);
            // 
            // dummyText
            // 
            this.dummyText.Location = new System.Drawing.Point(16, 146);
            // 
            // backupButton
            // 
            this.backupButton.ForeImage = null;
            this.backupButton.IsAvailable = false;
            this.backupButton.Location = new System.Drawing.Point(132, 82);
            this.backupButton.Name = "backupButton";
            this.backupButton.Size = new System.Drawing.Size(163, 32);
            this.backupButton.Space = 12;
            this.backupButton.TabIndex = 5;
            this.backupButton.Text = "バックアップして終了";
            this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
            // 
            // CloseMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(341, 198);
            this.Name = "CloseMessageForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame)).EndInit();
            this.frame.ResumeLayout(false);
            this.frame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesButton)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupButton)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 確認ダイアログを表示
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestion(string message)
        {
            //メッセージをRTFで保持
            Color color = SalonFactoryCommon.FORE_COLOR;
            Font font = new Font("MS UI Gothic", 11, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(128)));
            // The message is converted to RTF first, then colored, then given the font.
            string rtf = RtfUtil.RichFont(RtfUtil.RichColor(RtfUtil.ToRtf(message), color), font);

            CloseMessageForm msgForm = new CloseMessageForm(rtf);
            return msgForm.ShowDialog();
        }

        #region イベントハンドラ

        /// <summary>
        /// バックアップして閉じるボタンクリック
        /// </summary>
        private void backupButton_Click(object sender, EventArgs e)
        {
            //オプション起動の確認
            if (ResourceManager.Option.IsExportAvailable() == false)
            {
                Options.OptionLockForm frm = new Options.OptionLockForm("EXP");
                frm.ShowDialog();
                // Returns without setting DialogResult, leaving this dialog open.
                return;
            }

            //ログアウトバックアップ実行
            LogoutBackup();

            // Yes is set even when LogoutBackup returned early on an initialization error.
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }
        # endregion

        #region privateメソッド

        /// <summary>
        /// ログアウト時のバックアップ
        /// </summary>
        private void LogoutBackup()
        {

            // Auto mode starts the backup form in its automatic mode for logout.
            Cloud.SalonFactory.Main.Exports.BackupForm frm = new Cloud.SalonFactory.Main.Exports.BackupForm(Cloud.SalonFactory.Main.Exports.BackupForm.FormMode.Auto);

            //初期化に失敗した場合は画面を開かない
            if (frm.IsInitializeError())
                return;

            // Modal, so this dialog closes only after the backup form is dismissed.
            frm.ShowDialog();
        }

        #endregion
    }
}
