namespace Cloud.SalonFactory.Main.Employees
{
    partial class UserSearchForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSearchForm));
            this.newButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.userSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.userSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.newButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpread_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // newButton
            // 
            this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newButton.ForeImage = null;
            this.newButton.Location = new System.Drawing.Point(248, 12);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(140, 32);
            this.newButton.TabIndex = 1;
            this.newButton.Text = "新しい利用者の登録";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.ForeImage = null;
            this.updateButton.Location = new System.Drawing.Point(392, 12);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(140, 32);
            this.updateButton.TabIndex = 2;
            this.updateButton.Text = "利用者の変更";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(545, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.userSpread);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(521, 412);
            this.frame1.TabIndex = 3;
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(214, 26);
            this.title1.TabIndex = 2;
            this.title1.TabStop = false;
            this.title1.Text = "サロファク利用者の編集";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.EmployeeIcon;
            // 
            // userSpread
            // 
            this.userSpread.AccessibleDescription = "userSpread, Sheet1, Row 0, Column 0, ";
            this.userSpread.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.userSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userSpread.BackColor = System.Drawing.Color.White;
            this.userSpread.Location = new System.Drawing.Point(30, 62);
            this.userSpread.Name = "userSpread";
            this.userSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.userSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.userSpread_Sheet1});
            this.userSpread.Size = new System.Drawing.Size(459, 316);
            this.userSpread.TabIndex = 0;
            // 
            // userSpread_Sheet1
            // 
            this.userSpread_Sheet1.Reset();
            this.userSpread_Sheet1.SheetName = "Sheet1";
            // 
            // UserSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 504);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.defaultMenu);
            this.Name = "UserSearchForm";
            this.Text = "サロファク利用者の編集";
            ((System.ComponentModel.ISupportInitialize)(this.newButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpread_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Button newButton;
        private Cloud.SalonFactory.Client.Controls.Button updateButton;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Main.Common.FpSpread2 userSpread;
        private FarPoint.Win.Spread.SheetView userSpread_Sheet1;
        private Cloud.SalonFactory.Client.Controls.Title title1;
        private Cloud.SalonFactory.Main.Common.SpreadCellButton spreadCellButton;
        private Cloud.SalonFactory.Main.Common.SpreadCellLayout userCellLayout;
    }
}
