namespace Cloud.SalonFactory.Main.Shops
{
    partial class HolidayForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.beforeYearButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.nextYearButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.mondayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.sundayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.fridayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.thursdayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.wednesdayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.tuesdayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.saturdayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.yearLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.holidayControl = new Cloud.SalonFactory.Main.Shops.Controls.HolidayControl();
            ((System.ComponentModel.ISupportInitialize)(this.beforeYearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextYearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mondayButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sundayButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fridayButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thursdayButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wednesdayButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuesdayButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturdayButton)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(743, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // beforeYearButton
            // 
            this.beforeYearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beforeYearButton.ForeImage = null;
            this.beforeYearButton.Location = new System.Drawing.Point(424, 52);
            this.beforeYearButton.Name = "beforeYearButton";
            this.beforeYearButton.Size = new System.Drawing.Size(39, 32);
            this.beforeYearButton.TabIndex = 4;
            this.beforeYearButton.Text = "前年";
            this.beforeYearButton.Click += new System.EventHandler(this.year_ChangeEvent);
            // 
            // nextYearButton
            // 
            this.nextYearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextYearButton.ForeImage = null;
            this.nextYearButton.Location = new System.Drawing.Point(469, 52);
            this.nextYearButton.Name = "nextYearButton";
            this.nextYearButton.Size = new System.Drawing.Size(39, 32);
            this.nextYearButton.TabIndex = 5;
            this.nextYearButton.Text = "翌年";
            this.nextYearButton.Click += new System.EventHandler(this.year_ChangeEvent);
            // 
            // mondayButton
            // 
            this.mondayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mondayButton.ForeImage = null;
            this.mondayButton.Location = new System.Drawing.Point(544, 52);
            this.mondayButton.Name = "mondayButton";
            this.mondayButton.Size = new System.Drawing.Size(24, 32);
            this.mondayButton.TabIndex = 7;
            this.mondayButton.Tag = "1";
            this.mondayButton.Text = "月";
            this.mondayButton.Click += new System.EventHandler(this.dayNameButton_Click);
            // 
            // sundayButton
            // 
            this.sundayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sundayButton.ForeImage = null;
            this.sundayButton.Location = new System.Drawing.Point(514, 52);
            this.sundayButton.Name = "sundayButton";
            this.sundayButton.Size = new System.Drawing.Size(24, 32);
            this.sundayButton.TabIndex = 6;
            this.sundayButton.Tag = "0";
            this.sundayButton.Text = "日";
            this.sundayButton.Click += new System.EventHandler(this.dayNameButton_Click);
            // 
            // fridayButton
            // 
            this.fridayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fridayButton.ForeImage = null;
            this.fridayButton.Location = new System.Drawing.Point(664, 52);
            this.fridayButton.Name = "fridayButton";
            this.fridayButton.Size = new System.Drawing.Size(24, 32);
            this.fridayButton.TabIndex = 11;
            this.fridayButton.Tag = "5";
            this.fridayButton.Text = "金";
            this.fridayButton.Click += new System.EventHandler(this.dayNameButton_Click);
            // 
            // thursdayButton
            // 
            this.thursdayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.thursdayButton.ForeImage = null;
            this.thursdayButton.Location = new System.Drawing.Point(634, 52);
            this.thursdayButton.Name = "thursdayButton";
            this.thursdayButton.Size = new System.Drawing.Size(24, 32);
            this.thursdayButton.TabIndex = 10;
            this.thursdayButton.Tag = "4";
            this.thursdayButton.Text = "木";
            this.thursdayButton.Click += new System.EventHandler(this.dayNameButton_Click);
            // 
            // wednesdayButton
            // 
            this.wednesdayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wednesdayButton.ForeImage = null;
            this.wednesdayButton.Location = new System.Drawing.Point(604, 52);
            this.wednesdayButton.Name = "wednesdayButton";
            this.wednesdayButton.Size = new System.Drawing.Size(24, 32);
            this.wednesdayButton.TabIndex = 9;
            this.wednesdayButton.Tag = "3";
            this.wednesdayButton.Text = "水";
            this.wednesdayButton.Click += new System.EventHandler(this.dayNameButton_Click);
            // 
            // tuesdayButton
            // 
            this.tuesdayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tuesdayButton.ForeImage = null;
            this.tuesdayButton.Location = new System.Drawing.Point(574, 52);
            this.tuesdayButton.Name = "tuesdayButton";
            this.tuesdayButton.Size = new System.Drawing.Size(24, 32);
            this.tuesdayButton.TabIndex = 8;
            this.tuesdayButton.Tag = "2";
            this.tuesdayButton.Text = "火";
            this.tuesdayButton.Click += new System.EventHandler(this.dayNameButton_Click);
            // 
            // saturdayButton
            // 
            this.saturdayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saturdayButton.ForeImage = null;
            this.saturdayButton.Location = new System.Drawing.Point(694, 52);
            this.saturdayButton.Name = "saturdayButton";
            this.saturdayButton.Size = new System.Drawing.Size(24, 32);
            this.saturdayButton.TabIndex = 12;
            this.saturdayButton.Tag = "6";
            this.saturdayButton.Text = "土";
            this.saturdayButton.Click += new System.EventHandler(this.dayNameButton_Click);
            // 
            // yearLabel
            // 
            this.yearLabel.AutoSize = true;
            this.yearLabel.Location = new System.Drawing.Point(314, 65);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(35, 12);
            this.yearLabel.TabIndex = 1;
            this.yearLabel.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(350, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "年";
            // 
            // holidayControl
            // 
            this.holidayControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.holidayControl.Location = new System.Drawing.Point(9, 96);
            this.holidayControl.Name = "holidayControl";
            this.holidayControl.Size = new System.Drawing.Size(724, 487);
            this.holidayControl.TabIndex = 3;
            this.holidayControl.Text = "holidayControl1";
            // 
            // HolidayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 617);
            this.Controls.Add(this.saturdayButton);
            this.Controls.Add(this.fridayButton);
            this.Controls.Add(this.thursdayButton);
            this.Controls.Add(this.wednesdayButton);
            this.Controls.Add(this.tuesdayButton);
            this.Controls.Add(this.mondayButton);
            this.Controls.Add(this.sundayButton);
            this.Controls.Add(this.nextYearButton);
            this.Controls.Add(this.beforeYearButton);
            this.Controls.Add(this.holidayControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.yearLabel);
            this.Controls.Add(this.defaultMenu);
            this.Name = "HolidayForm";
            this.Text = "HolidayForm";
            ((System.ComponentModel.ISupportInitialize)(this.beforeYearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextYearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mondayButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sundayButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fridayButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thursdayButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wednesdayButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuesdayButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturdayButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Button beforeYearButton;
        private Cloud.SalonFactory.Client.Controls.Button nextYearButton;
        private Cloud.SalonFactory.Client.Controls.Button mondayButton;
        private Cloud.SalonFactory.Client.Controls.Button sundayButton;
        private Cloud.SalonFactory.Client.Controls.Button fridayButton;
        private Cloud.SalonFactory.Client.Controls.Button thursdayButton;
        private Cloud.SalonFactory.Client.Controls.Button wednesdayButton;
        private Cloud.SalonFactory.Client.Controls.Button tuesdayButton;
        private Cloud.SalonFactory.Client.Controls.Button saturdayButton;
        private System.Windows.Forms.Label yearLabel;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Main.Shops.Controls.HolidayControl holidayControl;
    }
}
