using Cloud.SalonFactory.Client.Controls;
namespace Cloud.SalonFactory.Main.Options
{
    partial class UserRegFlowForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        //
        // ユーザー登録の方法を表示するブラウザ
        //
        private Cloud.SalonFactory.Main.Common.BrowserForm webBrowser;
        private UserRegFlowControl userRegFlowControl1;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.userRegFlowControl1 = new Cloud.SalonFactory.Client.Controls.UserRegFlowControl();
            this.SuspendLayout();
            // 
            // userRegFlowControl1
            // 
            this.userRegFlowControl1.Location = new System.Drawing.Point(12, 12);
            this.userRegFlowControl1.Name = "userRegFlowControl1";
            this.userRegFlowControl1.Size = new System.Drawing.Size(374, 672);
            this.userRegFlowControl1.TabIndex = 0;
            this.userRegFlowControl1.UserRegButtonEnabled = true;
            this.userRegFlowControl1.UserRegMethodLinkClick += new System.EventHandler(this.userRegFlowControl1_UserRegMethodLinkClick);
            this.userRegFlowControl1.CloseButtonClick += new System.EventHandler(this.userRegFlowControl1_CloseButtonClick);
            this.userRegFlowControl1.UserRegButtonClick += new System.EventHandler(this.userRegFlowControl1_UserRegButtonClick);
            // 
            // UserRegFlowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 692);
            this.Controls.Add(this.userRegFlowControl1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "UserRegFlowForm";
            this.Text = "UserRegFlowForm";
            this.SizeChanged += new System.EventHandler(this.UserRegFlowForm_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
