namespace Cloud.SalonFactory.Main.DM {
	partial class DMHistorySearchForm {

		private global::System.ComponentModel.IContainer components = null;
		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}


		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMHistorySearchForm));
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.pageControl2 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.pageControl1 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.countTitleLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.displaySettingButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dmKindCheckList1 = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckList();
            this.spread = new FarPoint.Win.Spread.FpSpread();
            this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.searchButton = new Cloud.SalonFactory.Client.Controls.SearchButton();
            this.employeeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.dateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl2();
            this.detailButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.pageControl2);
            this.frame1.Controls.Add(this.pageControl1);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Controls.Add(this.displaySettingButton);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.dmKindCheckList1);
            this.frame1.Controls.Add(this.spread);
            this.frame1.Controls.Add(this.searchButton);
            this.frame1.Controls.Add(this.employeeComboBox);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.dateRangeControl);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(717, 604);
            this.frame1.TabIndex = 0;
            // 
            // pageControl2
            // 
            this.pageControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl2.DisplayCount = 100;
            this.pageControl2.Enabled = false;
            this.pageControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.pageControl2.Location = new System.Drawing.Point(25, 556);
            this.pageControl2.MaxPageCount = 0;
            this.pageControl2.Name = "pageControl2";
            this.pageControl2.RecordCount = 0;
            this.pageControl2.SelectedPageNumber = 1;
            this.pageControl2.ShowDisplayCountControl = true;
            this.pageControl2.Size = new System.Drawing.Size(660, 23);
            this.pageControl2.StartPage = 1;
            this.pageControl2.TabIndex = 42;
            this.pageControl2.Text = "pageControl2";
            this.pageControl2.DisplayCountChanged += new System.EventHandler(this.pageControl2_DisplayCountChanged);
            this.pageControl2.PageChanged += new System.EventHandler(this.pageControl2_PageChanged);
            this.pageControl2.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
            // 
            // pageControl1
            // 
            this.pageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl1.DisplayCount = 100;
            this.pageControl1.Enabled = false;
            this.pageControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.pageControl1.Location = new System.Drawing.Point(25, 288);
            this.pageControl1.MaxPageCount = 0;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.RecordCount = 0;
            this.pageControl1.SelectedPageNumber = 1;
            this.pageControl1.ShowDisplayCountControl = false;
            this.pageControl1.Size = new System.Drawing.Size(660, 23);
            this.pageControl1.StartPage = 1;
            this.pageControl1.TabIndex = 41;
            this.pageControl1.Text = "pageControl1";
            this.pageControl1.PageChanged += new System.EventHandler(this.pageControl2_PageChanged);
            this.pageControl1.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.SearchTitle;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.countTitleLabel);
            this.panel2.Controls.Add(this.countLabel);
            this.panel2.Location = new System.Drawing.Point(30, 250);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(531, 32);
            this.panel2.TabIndex = 40;
            // 
            // countTitleLabel
            // 
            this.countTitleLabel.AutoSize = true;
            this.countTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.countTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.countTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.countTitleLabel.Location = new System.Drawing.Point(7, 10);
            this.countTitleLabel.Name = "countTitleLabel";
            this.countTitleLabel.Size = new System.Drawing.Size(57, 12);
            this.countTitleLabel.TabIndex = 0;
            this.countTitleLabel.Text = "検索結果";
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.BackColor = System.Drawing.Color.Transparent;
            this.countLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.countLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.countLabel.Location = new System.Drawing.Point(69, 10);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(25, 12);
            this.countLabel.TabIndex = 1;
            this.countLabel.Text = "0件";
            // 
            // displaySettingButton
            // 
            this.displaySettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.displaySettingButton.ForeImage = null;
            this.displaySettingButton.Location = new System.Drawing.Point(567, 250);
            this.displaySettingButton.Name = "displaySettingButton";
            this.displaySettingButton.Size = new System.Drawing.Size(120, 32);
            this.displaySettingButton.TabIndex = 39;
            this.displaySettingButton.Text = "表示項目の選択";
            this.displaySettingButton.Click += new System.EventHandler(this.displaySettingButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(28, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "対象日";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(28, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "ＤＭ区分";
            // 
            // dmKindCheckList1
            // 
            this.dmKindCheckList1.Location = new System.Drawing.Point(25, 157);
            this.dmKindCheckList1.Name = "dmKindCheckList1";
            this.dmKindCheckList1.Size = new System.Drawing.Size(558, 80);
            this.dmKindCheckList1.TabIndex = 16;
            // 
            // spread
            // 
            this.spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.Location = new System.Drawing.Point(25, 317);
            this.spread.Name = "spread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.Size = new System.Drawing.Size(660, 233);
            this.spread.TabIndex = 15;
            this.spread_Sheet.Reset();
            this.spread_Sheet.SheetName = "Sheet1";
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(620, 82);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(65, 64);
            this.searchButton.TabIndex = 14;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // employeeComboBox
            // 
            this.employeeComboBox.DisplayMember = "Name";
            this.employeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.employeeComboBox.FormattingEnabled = true;
            this.employeeComboBox.Location = new System.Drawing.Point(483, 122);
            this.employeeComboBox.Name = "employeeComboBox";
            this.employeeComboBox.Size = new System.Drawing.Size(121, 20);
            this.employeeComboBox.TabIndex = 13;
            this.employeeComboBox.ValueMember = "EmployeeCode";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(391, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "作成者別に表示";
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(156, 37);
            this.title1.TabIndex = 11;
            this.title1.TabStop = false;
            this.title1.Text = "ＤＭ履歴一覧";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // dateRangeControl
            // 
            this.dateRangeControl.Date1 = new System.DateTime(2009, 5, 13, 0, 0, 0, 0);
            this.dateRangeControl.Date2 = new System.DateTime(2009, 5, 13, 0, 0, 0, 0);
            dRangeKind1.Kind = "D";
            this.dateRangeControl.DefaultDRangeKind = dRangeKind1;
            this.dateRangeControl.Location = new System.Drawing.Point(30, 86);
            this.dateRangeControl.Name = "dateRangeControl";
            dRangeKind2.Kind = "D";
            this.dateRangeControl.SelectedDRangeKind = dRangeKind2;
            this.dateRangeControl.Size = new System.Drawing.Size(579, 22);
            this.dateRangeControl.TabIndex = 0;
            // 
            // detailButton
            // 
            this.detailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detailButton.ForeImage = null;
            this.detailButton.Location = new System.Drawing.Point(605, 12);
            this.detailButton.Name = "detailButton";
            this.detailButton.Size = new System.Drawing.Size(120, 32);
            this.detailButton.TabIndex = 19;
            this.detailButton.Text = "ＤＭ履歴詳細";
            this.detailButton.Click += new System.EventHandler(this.detailButton_Click);
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(741, 80);
            this.defaultMenu1.TabIndex = 1;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // DMHistorySearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 702);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.detailButton);
            this.Controls.Add(this.defaultMenu1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "DMHistorySearchForm";
            this.Text = "DMHistorySearchForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailButton)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.DateRangeControl2 dateRangeControl;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
		private Cloud.SalonFactory.Client.Controls.SearchButton searchButton;
		private System.Windows.Forms.ComboBox employeeComboBox;
		private System.Windows.Forms.Label label1;
		private FarPoint.Win.Spread.FpSpread spread;
		private FarPoint.Win.Spread.SheetView spread_Sheet;
		private Cloud.SalonFactory.Main.DM.Controls.DMKindCheckList dmKindCheckList1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
		private Cloud.SalonFactory.Client.Controls.Button detailButton;
		private Cloud.SalonFactory.Client.Controls.Button displaySettingButton;
		private Cloud.SalonFactory.Client.Controls.PageControl pageControl1;
        private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label countTitleLabel;
		private System.Windows.Forms.Label countLabel;
		private Cloud.SalonFactory.Client.Controls.PageControl pageControl2;

    }
}
