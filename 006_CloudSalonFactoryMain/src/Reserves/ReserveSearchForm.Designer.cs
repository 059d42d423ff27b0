using Cloud.SalonFactory.Main.Common;
namespace Cloud.SalonFactory.Main.Reserves
{
    partial class ReserveSearchForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReserveSearchForm));
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind9 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind10 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            this.reserveListSpread = new FarPoint.Win.Spread.FpSpread();
            this.reserveListSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.updateReserveButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.insertReserveButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.dayLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.weekLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.monthLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.countTitleLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.dateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl2();
            this.displaySettingButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.searchButton = new Cloud.SalonFactory.Client.Controls.SearchButton();
            this.employeeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dateRangeLabel = new System.Windows.Forms.Label();
            this.pageControl2 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.pageControl1 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            ((System.ComponentModel.ISupportInitialize)(this.reserveListSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveListSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateReserveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertReserveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // reserveListSpread
            // 
            this.reserveListSpread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.reserveListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reserveListSpread.BackColor = System.Drawing.Color.White;
            this.reserveListSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reserveListSpread.Location = new System.Drawing.Point(30, 245);
            this.reserveListSpread.Name = "reserveListSpread";
            this.reserveListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reserveListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.reserveListSpread_Sheet});
            this.reserveListSpread.Size = new System.Drawing.Size(671, 179);
            this.reserveListSpread.TabIndex = 8;
            // 
            // reserveListSpread_Sheet
            // 
            this.reserveListSpread_Sheet.Reset();
            this.reserveListSpread_Sheet.SheetName = "Sheet1";
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(749, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // updateReserveButton
            // 
            this.updateReserveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.updateReserveButton.ForeImage = null;
            this.updateReserveButton.Location = new System.Drawing.Point(617, 12);
            this.updateReserveButton.Name = "updateReserveButton";
            this.updateReserveButton.Size = new System.Drawing.Size(122, 32);
            this.updateReserveButton.TabIndex = 2;
            this.updateReserveButton.Text = "予約の変更";
            this.updateReserveButton.Click += new System.EventHandler(this.updateReserveButton_Click);
            // 
            // insertReserveButton
            // 
            this.insertReserveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.insertReserveButton.ForeImage = null;
            this.insertReserveButton.Location = new System.Drawing.Point(491, 12);
            this.insertReserveButton.Name = "insertReserveButton";
            this.insertReserveButton.Size = new System.Drawing.Size(122, 32);
            this.insertReserveButton.TabIndex = 1;
            this.insertReserveButton.Text = "新しい予約の登録";
            this.insertReserveButton.Click += new System.EventHandler(this.insertReserveButton_Click);
            // 
            // dayLCRButton
            // 
            this.dayLCRButton.Location = new System.Drawing.Point(28, 60);
            this.dayLCRButton.Name = "dayLCRButton";
            this.dayLCRButton.Size = new System.Drawing.Size(128, 34);
            this.dayLCRButton.TabIndex = 29;
            this.dayLCRButton.TabStop = false;
            this.dayLCRButton.Text = "今日";
            this.dayLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
            // 
            // weekLCRButton
            // 
            this.weekLCRButton.Location = new System.Drawing.Point(160, 60);
            this.weekLCRButton.Name = "weekLCRButton";
            this.weekLCRButton.Size = new System.Drawing.Size(128, 34);
            this.weekLCRButton.TabIndex = 30;
            this.weekLCRButton.TabStop = false;
            this.weekLCRButton.Text = "今週";
            this.weekLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
            // 
            // monthLCRButton
            // 
            this.monthLCRButton.Location = new System.Drawing.Point(292, 60);
            this.monthLCRButton.Name = "monthLCRButton";
            this.monthLCRButton.Size = new System.Drawing.Size(128, 34);
            this.monthLCRButton.TabIndex = 31;
            this.monthLCRButton.TabStop = false;
            this.monthLCRButton.Text = "今月";
            this.monthLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.exportButton);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Controls.Add(this.dateRangeControl);
            this.frame1.Controls.Add(this.displaySettingButton);
            this.frame1.Controls.Add(this.searchButton);
            this.frame1.Controls.Add(this.employeeComboBox);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.dateRangeLabel);
            this.frame1.Controls.Add(this.pageControl2);
            this.frame1.Controls.Add(this.pageControl1);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.reserveListSpread);
            this.frame1.Controls.Add(this.dayLCRButton);
            this.frame1.Controls.Add(this.weekLCRButton);
            this.frame1.Controls.Add(this.monthLCRButton);
            this.frame1.Location = new System.Drawing.Point(9, 82);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(731, 486);
            this.frame1.TabIndex = 3;
            // 
            // exportButton
            // 
            this.exportButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.exportButton.ForeImage = null;
            this.exportButton.IsAvailable = false;
            this.exportButton.Location = new System.Drawing.Point(458, 186);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(120, 32);
            this.exportButton.Space = 6;
            this.exportButton.TabIndex = 34;
            this.exportButton.Text = "CSVファイル出力";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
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
            this.panel2.Location = new System.Drawing.Point(30, 186);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 32);
            this.panel2.TabIndex = 5;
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
            // dateRangeControl
            // 
            this.dateRangeControl.Date1 = new System.DateTime(2008, 10, 25, 0, 0, 0, 0);
            this.dateRangeControl.Date2 = new System.DateTime(2008, 10, 25, 0, 0, 0, 0);
            dRangeKind9.Kind = "D";
            this.dateRangeControl.DefaultDRangeKind = dRangeKind9;
            this.dateRangeControl.Location = new System.Drawing.Point(30, 106);
            this.dateRangeControl.Name = "dateRangeControl";
            dRangeKind10.Kind = "D";
            this.dateRangeControl.SelectedDRangeKind = dRangeKind10;
            this.dateRangeControl.Size = new System.Drawing.Size(579, 24);
            this.dateRangeControl.TabIndex = 0;
            this.dateRangeControl.ValueChanged += new System.EventHandler(this.dateRangeControl_ValueChanged);
            // 
            // displaySettingButton
            // 
            this.displaySettingButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.displaySettingButton.ForeImage = null;
            this.displaySettingButton.Location = new System.Drawing.Point(581, 186);
            this.displaySettingButton.Name = "displaySettingButton";
            this.displaySettingButton.Size = new System.Drawing.Size(120, 32);
            this.displaySettingButton.TabIndex = 6;
            this.displaySettingButton.Text = "表示項目の選択";
            this.displaySettingButton.Click += new System.EventHandler(this.displaySettingButton_Click);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(636, 98);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(65, 64);
            this.searchButton.TabIndex = 3;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // employeeComboBox
            // 
            this.employeeComboBox.DisplayMember = "Name";
            this.employeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.employeeComboBox.FormattingEnabled = true;
            this.employeeComboBox.Location = new System.Drawing.Point(484, 136);
            this.employeeComboBox.Name = "employeeComboBox";
            this.employeeComboBox.Size = new System.Drawing.Size(121, 20);
            this.employeeComboBox.TabIndex = 2;
            this.employeeComboBox.ValueMember = "EmployeeCode";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(392, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "担当者別に表示";
            // 
            // dateRangeLabel
            // 
            this.dateRangeLabel.AutoSize = true;
            this.dateRangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateRangeLabel.Location = new System.Drawing.Point(30, 163);
            this.dateRangeLabel.Name = "dateRangeLabel";
            this.dateRangeLabel.Size = new System.Drawing.Size(116, 15);
            this.dateRangeLabel.TabIndex = 4;
            this.dateRangeLabel.Text = "担当者別に表示";
            // 
            // pageControl2
            // 
            this.pageControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl2.DisplayCount = 100;
            this.pageControl2.Enabled = false;
            this.pageControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.pageControl2.Location = new System.Drawing.Point(30, 431);
            this.pageControl2.MaxPageCount = 0;
            this.pageControl2.Name = "pageControl2";
            this.pageControl2.RecordCount = 0;
            this.pageControl2.SelectedPageNumber = 1;
            this.pageControl2.ShowDisplayCountControl = true;
            this.pageControl2.Size = new System.Drawing.Size(671, 23);
            this.pageControl2.StartPage = 1;
            this.pageControl2.TabIndex = 9;
            this.pageControl2.Text = "pageControl2";
            this.pageControl2.DisplayCountChanged += new System.EventHandler(this.pageControl2_DisplayCountChanged);
            this.pageControl2.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
            this.pageControl2.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
            // 
            // pageControl1
            // 
            this.pageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl1.DisplayCount = 100;
            this.pageControl1.Enabled = false;
            this.pageControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.pageControl1.Location = new System.Drawing.Point(30, 220);
            this.pageControl1.MaxPageCount = 0;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.RecordCount = 0;
            this.pageControl1.SelectedPageNumber = 1;
            this.pageControl1.ShowDisplayCountControl = false;
            this.pageControl1.Size = new System.Drawing.Size(671, 23);
            this.pageControl1.StartPage = 1;
            this.pageControl1.TabIndex = 7;
            this.pageControl1.Text = "pageControl1";
            this.pageControl1.DisplayCountChanged += new System.EventHandler(this.pageControl2_DisplayCountChanged);
            this.pageControl1.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
            this.pageControl1.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(153, 26);
            this.title1.TabIndex = 33;
            this.title1.TabStop = false;
            this.title1.Text = "予約状況";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ReserveIcon;
            // 
            // ReserveSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 576);
            this.Controls.Add(this.insertReserveButton);
            this.Controls.Add(this.updateReserveButton);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ReserveSearchForm";
            this.Text = "予約状況";
            ((System.ComponentModel.ISupportInitialize)(this.reserveListSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveListSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateReserveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertReserveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private FarPoint.Win.Spread.FpSpread reserveListSpread;
        private FarPoint.Win.Spread.SheetView reserveListSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.Button updateReserveButton;
        private Cloud.SalonFactory.Client.Controls.Button insertReserveButton;
        private Cloud.SalonFactory.Client.Controls.LCRButton dayLCRButton;
        private Cloud.SalonFactory.Client.Controls.LCRButton weekLCRButton;
        private Cloud.SalonFactory.Client.Controls.LCRButton monthLCRButton;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.Title title1;
        private System.Windows.Forms.ComboBox employeeComboBox;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.Button displaySettingButton;
        private Cloud.SalonFactory.Client.Controls.DateRangeControl2 dateRangeControl;
        private Cloud.SalonFactory.Client.Controls.PageControl pageControl1;
        private Cloud.SalonFactory.Client.Controls.PageControl pageControl2;
        private System.Windows.Forms.Label dateRangeLabel;
        private Cloud.SalonFactory.Client.Controls.SearchButton searchButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label countTitleLabel;
        private System.Windows.Forms.Label countLabel;
        private Cloud.SalonFactory.Client.Controls.OptionButton exportButton;
    }
}
