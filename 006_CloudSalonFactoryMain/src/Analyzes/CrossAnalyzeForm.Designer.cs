namespace Cloud.SalonFactory.Main.Analyzes
{
    partial class CrossAnalyzeForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossAnalyzeForm));
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.MultiDate multiDate1 = new Cloud.SalonFactory.Common.Types.MultiDate();
            Cloud.SalonFactory.Common.Types.MultiDate multiDate2 = new Cloud.SalonFactory.Common.Types.MultiDate();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind3 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind4 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.YearWeek yearWeek1 = new Cloud.SalonFactory.Common.Types.YearWeek();
            Cloud.SalonFactory.Common.Types.YearWeek yearWeek2 = new Cloud.SalonFactory.Common.Types.YearWeek();
            this.favoriteLoadButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.favoriteSaveButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.favoriteOverwriteButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.verticalConditionLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.horizontalConditionLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.crossAnalyzeSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.crossAnalyzeSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.searchButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.compareFrame2 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.ymwdCheckControl = new Cloud.SalonFactory.Main.Analyzes.Controls.YMWDCheckControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pastPercentShowKindCheckBox = new System.Windows.Forms.CheckBox();
            this.totalPercentShowKindCheckBox = new System.Windows.Forms.CheckBox();
            this.pastShowKind2CheckBox = new System.Windows.Forms.CheckBox();
            this.pastShowKind1CheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.termDateEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.dateYMDRangeControl2 = new Cloud.SalonFactory.Client.Controls.DateYMDRangeControl2();
            this.yearWeekRangeControl2 = new Cloud.SalonFactory.Client.Controls.YearWeekRangeControl2();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.panel = new System.Windows.Forms.Panel();
            this.horizontalPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.horizontalSettingButtonSS = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.horizontalAnalyzeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.verticalPanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.verticalSettingButtonSS = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.verticalAnalyzeComboBox = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.changeButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
            this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.countTitleLabel = new System.Windows.Forms.Label();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.displaySettingButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.favoriteLoadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.favoriteSaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.favoriteOverwriteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crossAnalyzeSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossAnalyzeSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareFrame2)).BeginInit();
            this.compareFrame2.SuspendLayout();
            this.termDateEnablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            this.panel.SuspendLayout();
            this.horizontalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalSettingButtonSS)).BeginInit();
            this.verticalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalSettingButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // favoriteLoadButton
            // 
            this.favoriteLoadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.favoriteLoadButton.ForeImage = null;
            this.favoriteLoadButton.Location = new System.Drawing.Point(847, 12);
            this.favoriteLoadButton.Name = "favoriteLoadButton";
            this.favoriteLoadButton.Size = new System.Drawing.Size(160, 32);
            this.favoriteLoadButton.TabIndex = 3;
            this.favoriteLoadButton.Text = "お気に入り集計の呼出";
            this.favoriteLoadButton.Click += new System.EventHandler(this.favoriteLoadButton_Click);
            // 
            // favoriteSaveButton
            // 
            this.favoriteSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.favoriteSaveButton.ForeImage = null;
            this.favoriteSaveButton.Location = new System.Drawing.Point(521, 12);
            this.favoriteSaveButton.Name = "favoriteSaveButton";
            this.favoriteSaveButton.Size = new System.Drawing.Size(160, 32);
            this.favoriteSaveButton.TabIndex = 1;
            this.favoriteSaveButton.Text = "お気に入り集計の新規保存";
            this.favoriteSaveButton.Click += new System.EventHandler(this.favoriteSaveButton_Click);
            // 
            // favoriteOverwriteButton
            // 
            this.favoriteOverwriteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.favoriteOverwriteButton.ForeImage = null;
            this.favoriteOverwriteButton.Location = new System.Drawing.Point(684, 12);
            this.favoriteOverwriteButton.Name = "favoriteOverwriteButton";
            this.favoriteOverwriteButton.Size = new System.Drawing.Size(160, 32);
            this.favoriteOverwriteButton.TabIndex = 2;
            this.favoriteOverwriteButton.Text = "お気に入り集計の上書き保存";
            this.favoriteOverwriteButton.Click += new System.EventHandler(this.favoriteOverwriteButton_Click);
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1016, 80);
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
            this.frame1.Controls.Add(this.panel1);
            this.frame1.Controls.Add(this.searchButton);
            this.frame1.Controls.Add(this.label6);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.compareFrame2);
            this.frame1.Controls.Add(this.termDateEnablePanel);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Controls.Add(this.exportButton);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Controls.Add(this.displaySettingButton);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(9, 82);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(998, 608);
            this.frame1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.verticalConditionLabel);
            this.panel1.Controls.Add(this.horizontalConditionLabel);
            this.panel1.Controls.Add(this.crossAnalyzeSpread);
            this.panel1.Location = new System.Drawing.Point(30, 251);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(938, 323);
            this.panel1.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 60);
            this.panel3.TabIndex = 0;
            // 
            // verticalConditionLabel
            // 
            this.verticalConditionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalConditionLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.verticalConditionLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.verticalConditionLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Gray;
            this.verticalConditionLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.verticalConditionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.verticalConditionLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.verticalConditionLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.verticalConditionLabel.Location = new System.Drawing.Point(0, 60);
            this.verticalConditionLabel.Name = "verticalConditionLabel";
            this.verticalConditionLabel.Size = new System.Drawing.Size(20, 259);
            this.verticalConditionLabel.TabIndex = 2;
            this.verticalConditionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // horizontalConditionLabel
            // 
            this.horizontalConditionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalConditionLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.horizontalConditionLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.horizontalConditionLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Gray;
            this.horizontalConditionLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.horizontalConditionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.horizontalConditionLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.horizontalConditionLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.horizontalConditionLabel.Location = new System.Drawing.Point(210, 0);
            this.horizontalConditionLabel.Name = "horizontalConditionLabel";
            this.horizontalConditionLabel.Size = new System.Drawing.Size(724, 20);
            this.horizontalConditionLabel.TabIndex = 1;
            this.horizontalConditionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crossAnalyzeSpread
            // 
            this.crossAnalyzeSpread.AccessibleDescription = "crossAnalyzeSpread, Sheet1, Row 0, Column 0, ";
            this.crossAnalyzeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.crossAnalyzeSpread.BackColor = System.Drawing.Color.White;
            this.crossAnalyzeSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.crossAnalyzeSpread.Location = new System.Drawing.Point(20, 20);
            this.crossAnalyzeSpread.Name = "crossAnalyzeSpread";
            this.crossAnalyzeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crossAnalyzeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.crossAnalyzeSpread_Sheet1});
            this.crossAnalyzeSpread.Size = new System.Drawing.Size(914, 299);
            this.crossAnalyzeSpread.TabIndex = 3;
            // 
            // crossAnalyzeSpread_Sheet1
            // 
            this.crossAnalyzeSpread_Sheet1.Reset();
            this.crossAnalyzeSpread_Sheet1.SheetName = "Sheet1";
            this.crossAnalyzeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.crossAnalyzeSpread_Sheet1.ColumnHeader.RowCount = 2;
            this.crossAnalyzeSpread_Sheet1.RowHeader.ColumnCount = 2;
            this.crossAnalyzeSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.crossAnalyzeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.searchButton.Location = new System.Drawing.Point(771, 137);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(200, 67);
            this.searchButton.TabIndex = 5;
            this.searchButton.Text = "集計";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(137, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "すべての売上";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(46, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "集計対象売上";
            // 
            // compareFrame2
            // 
            this.compareFrame2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.compareFrame2.BackColor = System.Drawing.Color.White;
            this.compareFrame2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compareFrame2.BackgroundImage")));
            this.compareFrame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.compareFrame2.Controls.Add(this.ymwdCheckControl);
            this.compareFrame2.Controls.Add(this.label4);
            this.compareFrame2.Controls.Add(this.label3);
            this.compareFrame2.Controls.Add(this.pastPercentShowKindCheckBox);
            this.compareFrame2.Controls.Add(this.totalPercentShowKindCheckBox);
            this.compareFrame2.Controls.Add(this.pastShowKind2CheckBox);
            this.compareFrame2.Controls.Add(this.pastShowKind1CheckBox);
            this.compareFrame2.Controls.Add(this.label2);
            this.compareFrame2.Location = new System.Drawing.Point(499, 112);
            this.compareFrame2.Name = "compareFrame2";
            this.compareFrame2.Size = new System.Drawing.Size(266, 94);
            this.compareFrame2.TabIndex = 4;
            // 
            // ymwdCheckControl
            // 
            this.ymwdCheckControl.Location = new System.Drawing.Point(90, 14);
            this.ymwdCheckControl.Mode = Cloud.SalonFactory.Main.Analyzes.Controls.YMWDCheckControl.DateMode.YearMonthWeekDay;
            this.ymwdCheckControl.Name = "ymwdCheckControl";
            this.ymwdCheckControl.Size = new System.Drawing.Size(158, 16);
            this.ymwdCheckControl.TabIndex = 1;
            this.ymwdCheckControl.CheckedChanged += new System.EventHandler(this.ymwdCheckControl_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(54, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "ヨコ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(54, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "タテ";
            // 
            // pastPercentShowKindCheckBox
            // 
            this.pastPercentShowKindCheckBox.AutoSize = true;
            this.pastPercentShowKindCheckBox.Location = new System.Drawing.Point(144, 63);
            this.pastPercentShowKindCheckBox.Name = "pastPercentShowKindCheckBox";
            this.pastPercentShowKindCheckBox.Size = new System.Drawing.Size(60, 16);
            this.pastPercentShowKindCheckBox.TabIndex = 7;
            this.pastPercentShowKindCheckBox.Text = "前年比";
            this.pastPercentShowKindCheckBox.UseVisualStyleBackColor = true;
            // 
            // totalPercentShowKindCheckBox
            // 
            this.totalPercentShowKindCheckBox.AutoSize = true;
            this.totalPercentShowKindCheckBox.Location = new System.Drawing.Point(90, 63);
            this.totalPercentShowKindCheckBox.Name = "totalPercentShowKindCheckBox";
            this.totalPercentShowKindCheckBox.Size = new System.Drawing.Size(48, 16);
            this.totalPercentShowKindCheckBox.TabIndex = 6;
            this.totalPercentShowKindCheckBox.Text = "割合";
            this.totalPercentShowKindCheckBox.UseVisualStyleBackColor = true;
            // 
            // pastShowKind2CheckBox
            // 
            this.pastShowKind2CheckBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pastShowKind2CheckBox.AutoSize = true;
            this.pastShowKind2CheckBox.Location = new System.Drawing.Point(144, 42);
            this.pastShowKind2CheckBox.Name = "pastShowKind2CheckBox";
            this.pastShowKind2CheckBox.Size = new System.Drawing.Size(60, 16);
            this.pastShowKind2CheckBox.TabIndex = 4;
            this.pastShowKind2CheckBox.Text = "前々年";
            this.pastShowKind2CheckBox.UseVisualStyleBackColor = true;
            // 
            // pastShowKind1CheckBox
            // 
            this.pastShowKind1CheckBox.AutoSize = true;
            this.pastShowKind1CheckBox.Location = new System.Drawing.Point(90, 42);
            this.pastShowKind1CheckBox.Name = "pastShowKind1CheckBox";
            this.pastShowKind1CheckBox.Size = new System.Drawing.Size(48, 16);
            this.pastShowKind1CheckBox.TabIndex = 3;
            this.pastShowKind1CheckBox.Text = "前年";
            this.pastShowKind1CheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(19, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "比較項目";
            // 
            // termDateEnablePanel
            // 
            this.termDateEnablePanel.Checked = true;
            this.termDateEnablePanel.Controls.Add(this.dateYMDRangeControl2);
            this.termDateEnablePanel.Controls.Add(this.yearWeekRangeControl2);
            this.termDateEnablePanel.Location = new System.Drawing.Point(30, 81);
            this.termDateEnablePanel.Name = "termDateEnablePanel";
            this.termDateEnablePanel.Size = new System.Drawing.Size(700, 25);
            this.termDateEnablePanel.TabIndex = 2;
            this.termDateEnablePanel.TabStop = false;
            this.termDateEnablePanel.Text = "集計対象期間";
            this.termDateEnablePanel.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // dateYMDRangeControl2
            // 
            dRangeKind1.Kind = "D";
            this.dateYMDRangeControl2.DefaultDRangeKind = dRangeKind1;
            this.dateYMDRangeControl2.Location = new System.Drawing.Point(119, 2);
            this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YEAR_MONTH_DAY;
            multiDate1.Day = 0;
            multiDate1.Month = 0;
            multiDate1.Year = 0;
            this.dateYMDRangeControl2.MultiDate1 = multiDate1;
            multiDate2.Day = 0;
            multiDate2.Month = 0;
            multiDate2.Year = 0;
            this.dateYMDRangeControl2.MultiDate2 = multiDate2;
            this.dateYMDRangeControl2.Name = "dateYMDRangeControl2";
            dRangeKind2.Kind = "D";
            this.dateYMDRangeControl2.SelectedDRangeKind = dRangeKind2;
            this.dateYMDRangeControl2.Size = new System.Drawing.Size(574, 22);
            this.dateYMDRangeControl2.TabIndex = 1;
            // 
            // yearWeekRangeControl2
            // 
            dRangeKind3.Kind = "D";
            this.yearWeekRangeControl2.DefaultDRangeKind = dRangeKind3;
            this.yearWeekRangeControl2.Location = new System.Drawing.Point(119, 2);
            this.yearWeekRangeControl2.Name = "yearWeekRangeControl2";
            dRangeKind4.Kind = "D";
            this.yearWeekRangeControl2.SelectedDRangeKind = dRangeKind4;
            this.yearWeekRangeControl2.Size = new System.Drawing.Size(575, 22);
            this.yearWeekRangeControl2.TabIndex = 1;
            this.yearWeekRangeControl2.YearWeek1 = yearWeek1;
            this.yearWeekRangeControl2.YearWeek2 = yearWeek2;
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.panel);
            this.frame21.Location = new System.Drawing.Point(27, 112);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(470, 94);
            this.frame21.TabIndex = 3;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.horizontalPanel);
            this.panel.Controls.Add(this.verticalPanel);
            this.panel.Controls.Add(this.changeButton);
            this.panel.Location = new System.Drawing.Point(15, 10);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(440, 73);
            this.panel.TabIndex = 42;
            this.panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel_Layout);
            // 
            // horizontalPanel
            // 
            this.horizontalPanel.Controls.Add(this.label8);
            this.horizontalPanel.Controls.Add(this.horizontalSettingButtonSS);
            this.horizontalPanel.Controls.Add(this.horizontalAnalyzeComboBox);
            this.horizontalPanel.Controls.Add(this.label1);
            this.horizontalPanel.Location = new System.Drawing.Point(245, 0);
            this.horizontalPanel.Name = "horizontalPanel";
            this.horizontalPanel.Size = new System.Drawing.Size(195, 73);
            this.horizontalPanel.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(12, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "項目のすべて";
            // 
            // horizontalSettingButtonSS
            // 
            this.horizontalSettingButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalSettingButtonSS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.horizontalSettingButtonSS.Location = new System.Drawing.Point(106, 46);
            this.horizontalSettingButtonSS.Name = "horizontalSettingButtonSS";
            this.horizontalSettingButtonSS.Size = new System.Drawing.Size(73, 20);
            this.horizontalSettingButtonSS.TabIndex = 3;
            this.horizontalSettingButtonSS.Text = "詳細設定";
            // 
            // horizontalAnalyzeComboBox
            // 
            this.horizontalAnalyzeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalAnalyzeComboBox.DisplayMember = "Name";
            this.horizontalAnalyzeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.horizontalAnalyzeComboBox.FormattingEnabled = true;
            this.horizontalAnalyzeComboBox.Location = new System.Drawing.Point(14, 20);
            this.horizontalAnalyzeComboBox.Name = "horizontalAnalyzeComboBox";
            this.horizontalAnalyzeComboBox.Size = new System.Drawing.Size(165, 20);
            this.horizontalAnalyzeComboBox.TabIndex = 1;
            this.horizontalAnalyzeComboBox.ValueMember = "Kind";
            this.horizontalAnalyzeComboBox.SelectedValueChanged += new System.EventHandler(this.CrossAnalyzeComboBox_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ヨコの集計項目（列）";
            // 
            // verticalPanel
            // 
            this.verticalPanel.Controls.Add(this.label7);
            this.verticalPanel.Controls.Add(this.verticalSettingButtonSS);
            this.verticalPanel.Controls.Add(this.verticalAnalyzeComboBox);
            this.verticalPanel.Controls.Add(this.label36);
            this.verticalPanel.Location = new System.Drawing.Point(0, 0);
            this.verticalPanel.Name = "verticalPanel";
            this.verticalPanel.Size = new System.Drawing.Size(195, 73);
            this.verticalPanel.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(12, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "項目のすべて";
            // 
            // verticalSettingButtonSS
            // 
            this.verticalSettingButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalSettingButtonSS.Location = new System.Drawing.Point(106, 46);
            this.verticalSettingButtonSS.Name = "verticalSettingButtonSS";
            this.verticalSettingButtonSS.Size = new System.Drawing.Size(73, 20);
            this.verticalSettingButtonSS.TabIndex = 3;
            this.verticalSettingButtonSS.Text = "詳細設定";
            this.verticalSettingButtonSS.Click += new System.EventHandler(this.verticalSettingButtonSS_Click);
            // 
            // verticalAnalyzeComboBox
            // 
            this.verticalAnalyzeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalAnalyzeComboBox.DisplayMember = "Name";
            this.verticalAnalyzeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verticalAnalyzeComboBox.FormattingEnabled = true;
            this.verticalAnalyzeComboBox.Location = new System.Drawing.Point(14, 20);
            this.verticalAnalyzeComboBox.Name = "verticalAnalyzeComboBox";
            this.verticalAnalyzeComboBox.Size = new System.Drawing.Size(165, 20);
            this.verticalAnalyzeComboBox.TabIndex = 1;
            this.verticalAnalyzeComboBox.ValueMember = "Kind";
            this.verticalAnalyzeComboBox.SelectedValueChanged += new System.EventHandler(this.CrossAnalyzeComboBox_SelectedValueChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(12, 5);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(114, 12);
            this.label36.TabIndex = 0;
            this.label36.Text = "タテの集計項目（行）";
            // 
            // changeButton
            // 
            this.changeButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.changeButton.Location = new System.Drawing.Point(201, 0);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(35, 74);
            this.changeButton.TabIndex = 1;
            this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ForeImage = null;
            this.exportButton.IsAvailable = false;
            this.exportButton.Location = new System.Drawing.Point(727, 212);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(120, 32);
            this.exportButton.Space = 6;
            this.exportButton.TabIndex = 7;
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
            this.panel2.Controls.Add(this.conditionLabel);
            this.panel2.Location = new System.Drawing.Point(30, 212);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(693, 32);
            this.panel2.TabIndex = 6;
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
            this.countTitleLabel.Text = "集計結果";
            // 
            // conditionLabel
            // 
            this.conditionLabel.AutoSize = true;
            this.conditionLabel.BackColor = System.Drawing.Color.Transparent;
            this.conditionLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.conditionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.conditionLabel.Location = new System.Drawing.Point(69, 10);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new System.Drawing.Size(92, 12);
            this.conditionLabel.TabIndex = 1;
            this.conditionLabel.Text = "conditionLabel";
            // 
            // displaySettingButton
            // 
            this.displaySettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.displaySettingButton.ForeImage = null;
            this.displaySettingButton.Location = new System.Drawing.Point(850, 212);
            this.displaySettingButton.Name = "displaySettingButton";
            this.displaySettingButton.Size = new System.Drawing.Size(120, 32);
            this.displaySettingButton.TabIndex = 8;
            this.displaySettingButton.Text = "表示項目の選択";
            this.displaySettingButton.Click += new System.EventHandler(this.displaySettingButton_Click);
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(158, 27);
            this.title1.TabIndex = 33;
            this.title1.TabStop = false;
            this.title1.Text = "クロス売上集計";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // 
            // CrossAnalyzeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 698);
            this.Controls.Add(this.favoriteLoadButton);
            this.Controls.Add(this.favoriteSaveButton);
            this.Controls.Add(this.favoriteOverwriteButton);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CrossAnalyzeForm";
            this.Text = "クロス売上集計";
            ((System.ComponentModel.ISupportInitialize)(this.favoriteLoadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.favoriteSaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.favoriteOverwriteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.crossAnalyzeSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossAnalyzeSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareFrame2)).EndInit();
            this.compareFrame2.ResumeLayout(false);
            this.compareFrame2.PerformLayout();
            this.termDateEnablePanel.ResumeLayout(false);
            this.termDateEnablePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.horizontalPanel.ResumeLayout(false);
            this.horizontalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalSettingButtonSS)).EndInit();
            this.verticalPanel.ResumeLayout(false);
            this.verticalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalSettingButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Button favoriteOverwriteButton;
        private Cloud.SalonFactory.Client.Controls.Button favoriteSaveButton;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.Button displaySettingButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label countTitleLabel;
        private System.Windows.Forms.Label conditionLabel;
        private Cloud.SalonFactory.Client.Controls.OptionButton exportButton;
        private Cloud.SalonFactory.Client.Controls.Button favoriteLoadButton;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private Cloud.SalonFactory.Client.Controls.EnablePanel termDateEnablePanel;
        private Cloud.SalonFactory.Client.Controls.Frame2 compareFrame2;
        private System.Windows.Forms.CheckBox pastPercentShowKindCheckBox;
        private System.Windows.Forms.CheckBox totalPercentShowKindCheckBox;
        private System.Windows.Forms.CheckBox pastShowKind2CheckBox;
        private System.Windows.Forms.CheckBox pastShowKind1CheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Cloud.SalonFactory.Client.Controls.ButtonB searchButton;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Panel horizontalPanel;
        private System.Windows.Forms.Label label8;
        private Cloud.SalonFactory.Client.Controls.ButtonSS horizontalSettingButtonSS;
        private System.Windows.Forms.ComboBox horizontalAnalyzeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel verticalPanel;
        private System.Windows.Forms.Label label7;
        private Cloud.SalonFactory.Client.Controls.ButtonSS verticalSettingButtonSS;
        private System.Windows.Forms.ComboBox verticalAnalyzeComboBox;
        private System.Windows.Forms.Label label36;
        private Cloud.SalonFactory.Client.Controls.ButtonV changeButton;
        private Cloud.SalonFactory.Client.Controls.DateYMDRangeControl2 dateYMDRangeControl2;
        private Cloud.SalonFactory.Client.Controls.YearWeekRangeControl2 yearWeekRangeControl2;
        private Cloud.SalonFactory.Main.Analyzes.Controls.YMWDCheckControl ymwdCheckControl;
        private System.Windows.Forms.Panel panel1;
        private Cloud.SalonFactory.Main.Common.FpSpread2 crossAnalyzeSpread;
        private FarPoint.Win.Spread.SheetView crossAnalyzeSpread_Sheet1;
        private Cloud.SalonFactory.Client.Controls.ColorLabel verticalConditionLabel;
        private Cloud.SalonFactory.Client.Controls.ColorLabel horizontalConditionLabel;
        private System.Windows.Forms.Panel panel3;
    }
}
