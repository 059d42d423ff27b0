namespace Cloud.SalonFactory.Main.Analyzes {
    partial class SlipReportForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlipReportForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.ageSettingButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.timeZoneSettingButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timeZoneSpread = new Cloud.SalonFactory.Main.Analyzes.Controls.ReportTimeZoneSpread();
            this.ageSpread = new Cloud.SalonFactory.Main.Analyzes.Controls.ReportAgeRangeSpread();
            this.mainSpread = new Cloud.SalonFactory.Main.Analyzes.Controls.ReportMainSpread();
            this.executeButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.csvButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.employeeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.reportShowItemsControl = new Cloud.SalonFactory.Main.Analyzes.Controls.ReportShowItemsControl();
            this.reportKindControl = new Cloud.SalonFactory.Main.Analyzes.Controls.ReportKindControl();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.rangeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ageSettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneSettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.executeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(985, 80);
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
            this.frame1.Controls.Add(this.rangeLabel);
            this.frame1.Controls.Add(this.ageSettingButton);
            this.frame1.Controls.Add(this.timeZoneSettingButton);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.timeZoneSpread);
            this.frame1.Controls.Add(this.ageSpread);
            this.frame1.Controls.Add(this.mainSpread);
            this.frame1.Controls.Add(this.executeButton);
            this.frame1.Controls.Add(this.csvButton);
            this.frame1.Controls.Add(this.employeeComboBox);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.reportShowItemsControl);
            this.frame1.Controls.Add(this.reportKindControl);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(961, 604);
            this.frame1.TabIndex = 1;
            // 
            // ageSettingButton
            // 
            this.ageSettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ageSettingButton.Location = new System.Drawing.Point(829, 398);
            this.ageSettingButton.Name = "ageSettingButton";
            this.ageSettingButton.Size = new System.Drawing.Size(102, 22);
            this.ageSettingButton.TabIndex = 13;
            this.ageSettingButton.Text = "範囲設定";
            this.ageSettingButton.Click += new System.EventHandler(this.ageSettingButton_Click);
            // 
            // timeZoneSettingButton
            // 
            this.timeZoneSettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeZoneSettingButton.Location = new System.Drawing.Point(829, 217);
            this.timeZoneSettingButton.Name = "timeZoneSettingButton";
            this.timeZoneSettingButton.Size = new System.Drawing.Size(102, 22);
            this.timeZoneSettingButton.TabIndex = 12;
            this.timeZoneSettingButton.Text = "範囲設定";
            this.timeZoneSettingButton.Click += new System.EventHandler(this.timeZoneSettingButton_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(676, 405);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "年齢別来店数";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(676, 224);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "時間帯別来店数";
            // 
            // timeZoneSpread
            // 
            this.timeZoneSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeZoneSpread.Location = new System.Drawing.Point(678, 242);
            this.timeZoneSpread.Name = "timeZoneSpread";
            this.timeZoneSpread.Size = new System.Drawing.Size(253, 147);
            this.timeZoneSpread.TabIndex = 9;
            this.timeZoneSpread.Text = "reportEachTimeZoneSpread1";
            // 
            // ageSpread
            // 
            this.ageSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ageSpread.Location = new System.Drawing.Point(678, 423);
            this.ageSpread.Name = "ageSpread";
            this.ageSpread.Size = new System.Drawing.Size(253, 147);
            this.ageSpread.TabIndex = 8;
            this.ageSpread.Text = "reportEachAgeSpread1";
            // 
            // mainSpread
            // 
            this.mainSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainSpread.Location = new System.Drawing.Point(30, 217);
            this.mainSpread.Name = "mainSpread";
            this.mainSpread.NotShowMenuKindList = ((System.Collections.Generic.IList<string>)(resources.GetObject("mainSpread.NotShowMenuKindList")));
            this.mainSpread.Size = new System.Drawing.Size(627, 353);
            this.mainSpread.TabIndex = 7;
            // 
            // executeButton
            // 
            this.executeButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.executeButton.Location = new System.Drawing.Point(667, 96);
            this.executeButton.Name = "executeButton";
            this.executeButton.Size = new System.Drawing.Size(264, 67);
            this.executeButton.TabIndex = 6;
            this.executeButton.Text = "集計";
            this.executeButton.Click += new System.EventHandler(this.executeButton_Click);
            // 
            // csvButton
            // 
            this.csvButton.ForeImage = null;
            this.csvButton.IsAvailable = false;
            this.csvButton.Location = new System.Drawing.Point(530, 129);
            this.csvButton.Name = "csvButton";
            this.csvButton.Size = new System.Drawing.Size(130, 32);
            this.csvButton.Space = 6;
            this.csvButton.TabIndex = 5;
            this.csvButton.Text = "CSVファイル出力";
            this.csvButton.Click += new System.EventHandler(this.csvButton_Click);
            // 
            // employeeComboBox
            // 
            this.employeeComboBox.DisplayMember = "Name";
            this.employeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.employeeComboBox.FormattingEnabled = true;
            this.employeeComboBox.Location = new System.Drawing.Point(404, 134);
            this.employeeComboBox.Name = "employeeComboBox";
            this.employeeComboBox.Size = new System.Drawing.Size(121, 20);
            this.employeeComboBox.TabIndex = 4;
            this.employeeComboBox.ValueMember = "EmployeeCode";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(320, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "スタッフ別に表示";
            // 
            // reportShowItemsControl
            // 
            this.reportShowItemsControl.Location = new System.Drawing.Point(25, 170);
            this.reportShowItemsControl.Name = "reportShowItemsControl";
            this.reportShowItemsControl.Size = new System.Drawing.Size(342, 42);
            this.reportShowItemsControl.TabIndex = 2;
            // 
            // reportKindControl
            // 
            this.reportKindControl.Location = new System.Drawing.Point(30, 75);
            this.reportKindControl.Name = "reportKindControl";
            this.reportKindControl.Size = new System.Drawing.Size(631, 48);
            this.reportKindControl.TabIndex = 1;
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(112, 37);
            this.title1.TabIndex = 0;
            this.title1.TabStop = false;
            this.title1.Text = "売上報告";
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // rangeLabel
            // 
            this.rangeLabel.AutoSize = true;
            this.rangeLabel.Location = new System.Drawing.Point(373, 184);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(82, 12);
            this.rangeLabel.TabIndex = 14;
            this.rangeLabel.Text = "スタッフ別に表示";
            // 
            // SlipReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(985, 702);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "SlipReportForm";
            this.Text = "SlipReportForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ageSettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneSettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.executeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Client.Controls.DefaultMenu defaultMenu;
        private Client.Controls.Frame frame1;
        private Client.Controls.Title title1;
        private Client.Controls.ButtonB executeButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox employeeComboBox;
        private Client.Controls.OptionButton csvButton;
        private Controls.ReportTimeZoneSpread timeZoneSpread;
        private Controls.ReportAgeRangeSpread ageSpread;
        private Controls.ReportMainSpread mainSpread;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Controls.ReportKindControl reportKindControl;
        private Controls.ReportShowItemsControl reportShowItemsControl;
        private Client.Controls.ButtonS ageSettingButton;
        private Client.Controls.ButtonS timeZoneSettingButton;
        private Client.Data.DAO.AnalyzeRangeDao analyzeRangeDao;
        private System.Windows.Forms.Label rangeLabel;
    }
}
