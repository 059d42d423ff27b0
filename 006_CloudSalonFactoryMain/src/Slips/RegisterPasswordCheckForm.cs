/*
 * Asks the cash-register employee for a password and compares it with the employee's stored
 * register password. On a match, OK sets Result to Selected and closes the form. On a mismatch, it
 * shows a red error, keeps the form open and returns focus to the masked text box. Cancel closes
 * the form without changing Result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// レジ担当者パスワードチェック
    /// </summary>
    public class RegisterPasswordCheckForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// Must be non-null before OK is clicked, because okeyButton_Click reads CashRegPassword
        /// from it without a check.
        /// </summary>
        private Employee employee;

        private System.ComponentModel.IContainer components;
        private LimitTextBox passwordTextBox;
        private System.Windows.Forms.Label msgLabel;
        private Cloud.SalonFactory.Client.Controls.Button cancelButton;
        private Cloud.SalonFactory.Client.Controls.Button okeyButton;
        private Frame frame1;

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="employee"></param>
        public RegisterPasswordCheckForm(Employee employee)
        {
            InitializeComponent();
            this.employee = employee;
            Initialize();
        }

        private void Initialize()
        {
            SuspendLayout();

            //ダイアログタイトル設定
            base.Text = "パスワード";

            //Initialize
            InitializeForm(base.Text);

            // DialogResult stays Cancel here, and okeyButton_Click changes only Result. The caller
            // therefore has to read Result to tell success from cancellation.
            DialogResult = DialogResult.Cancel;

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region キャンセルボタン
        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region OKボタン
        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okeyButton_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (employee.CashRegPassword != passwordTextBox.Text)
            {
                // The comparison is an exact, case-sensitive string match. If CashRegPassword is
                // null, it never equals the box text, even when the box is empty. The prompt label
                // is replaced with this two-line error.
                msgLabel.Text = "レジ担当パスワードが間違っています。" + "\r\n" + "もう一度入力してください。";
                msgLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
                // The form stays open so the user can retry; the text box is not emptied.
                passwordTextBox.Focus();
                return;
            }

            // 選択成功とみなして終了
            Result = DetailResult.Selected;
            // Close comes after Result is set, so the caller sees Selected once the dialog
            // returns.
            Close();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PasswordChar '*' masks the typed password, and the TabIndex values put the password box
        /// before OK and OK before Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterPasswordCheckForm));
            this.passwordTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.msgLabel = new System.Windows.Forms.Label();
            this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.okeyButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.SuspendLayout();
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(64, 70);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(150, 19);
            this.passwordTextBox.TabIndex = 13;
            // 
            // msgLabel
            // 
            this.msgLabel.Location = new System.Drawing.Point(25, 24);
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new System.Drawing.Size(228, 40);
            this.msgLabel.TabIndex = 12;
            this.msgLabel.Text = "レジ担当パスワードを入力してください";
            this.msgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cancelButton
            // 
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(153, 103);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okeyButton
            // 
            this.okeyButton.ForeImage = null;
            this.okeyButton.Location = new System.Drawing.Point(49, 103);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(80, 32);
            this.okeyButton.TabIndex = 14;
            this.okeyButton.Text = "OK";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Controls.Add(this.passwordTextBox);
            this.frame1.Controls.Add(this.okeyButton);
            this.frame1.Controls.Add(this.msgLabel);
            this.frame1.Location = new System.Drawing.Point(12, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(281, 176);
            this.frame1.TabIndex = 16;
            // 
            // RegisterPasswordCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 200);
            this.Controls.Add(this.frame1);
            this.Name = "RegisterPasswordCheckForm";
            this.Text = "RegisterPasswordCheckForm";
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
