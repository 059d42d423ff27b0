namespace Cloud.SalonFactory.Main.Schedules
{
    partial class ScheduleEmployeeForm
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
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.TimeRange timeRange1 = new Cloud.SalonFactory.Common.Types.TimeRange();
            Cloud.SalonFactory.Common.Types.Time time2 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time3 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time4 = new Cloud.SalonFactory.Common.Types.Time();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.EmptyCellType emptyCellType1 = new FarPoint.Win.Spread.CellType.EmptyCellType();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.scheduleDTabControl = new Cloud.SalonFactory.Main.Schedules.Controls.ScheduleDTabControl();
            this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.planPriorityCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.workPlanKindControl = new Cloud.SalonFactory.Main.Schedules.Controls.WorkPlanKindControl();
            this.timePanel = new System.Windows.Forms.Panel();
            this.alldayCheckBox = new System.Windows.Forms.CheckBox();
            this.timeRangeControl = new Cloud.SalonFactory.Client.Controls.TimeRangeControl();
            this.timeLabel = new System.Windows.Forms.Label();
            this.employeeButtonSS = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.employeeSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.employeeSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.label9 = new System.Windows.Forms.Label();
            this.periodicalTargetPanel = new System.Windows.Forms.Panel();
            this.periodicalTargetControl = new Cloud.SalonFactory.Main.Schedules.Controls.PeriodicalTargetControl();
            this.label1 = new System.Windows.Forms.Label();
            this.remarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.targetDateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl();
            this.label25 = new System.Windows.Forms.Label();
            this.titleLabel = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.scheduleNoLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.periodicalTargetLabel = new System.Windows.Forms.Label();
            this.remarkLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.timeRangeLabel = new System.Windows.Forms.Label();
            this.workPlanReasonKindLabel = new System.Windows.Forms.Label();
            this.targetDateRangeLabel = new System.Windows.Forms.Label();
            this.workPlanKindLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.timeRangeTitleLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.employeeInfoSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.employeeInfoSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label22 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleDTabControl)).BeginInit();
            this.scheduleDTabControl.SuspendLayout();
            this.tabPanel2.SuspendLayout();
            this.timePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employeeButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeSpread_Sheet)).BeginInit();
            this.periodicalTargetPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            this.tabPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employeeInfoSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeInfoSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(525, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // scheduleDTabControl
            // 
            this.scheduleDTabControl.ActiveIndex = 1;
            this.scheduleDTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleDTabControl.Controls.Add(this.tabPanel2);
            this.scheduleDTabControl.Controls.Add(this.tabPanel1);
            this.scheduleDTabControl.Location = new System.Drawing.Point(12, 83);
            this.scheduleDTabControl.Name = "scheduleDTabControl";
            this.scheduleDTabControl.Size = new System.Drawing.Size(501, 585);
            this.scheduleDTabControl.Tab1Text = "情報";
            this.scheduleDTabControl.Tab2Text = "変更";
            this.scheduleDTabControl.TabIndex = 4;
            this.scheduleDTabControl.TabStop = false;
            this.scheduleDTabControl.Text = "scheduleDTabControl1";
            // 
            // tabPanel2
            // 
            this.tabPanel2.Controls.Add(this.planPriorityCheckBox);
            this.tabPanel2.Controls.Add(this.label3);
            this.tabPanel2.Controls.Add(this.messageKindLabel);
            this.tabPanel2.Controls.Add(this.workPlanKindControl);
            this.tabPanel2.Controls.Add(this.timePanel);
            this.tabPanel2.Controls.Add(this.employeeButtonSS);
            this.tabPanel2.Controls.Add(this.employeeSpread);
            this.tabPanel2.Controls.Add(this.label9);
            this.tabPanel2.Controls.Add(this.periodicalTargetPanel);
            this.tabPanel2.Controls.Add(this.remarkTextBox);
            this.tabPanel2.Controls.Add(this.label2);
            this.tabPanel2.Controls.Add(this.targetDateRangeControl);
            this.tabPanel2.Controls.Add(this.label25);
            this.tabPanel2.Controls.Add(this.titleLabel);
            this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel2.Location = new System.Drawing.Point(15, 35);
            this.tabPanel2.Name = "tabPanel2";
            this.tabPanel2.Size = new System.Drawing.Size(471, 534);
            this.tabPanel2.TabIndex = 1;
            this.tabPanel2.TabWidth = 0;
            // 
            // planPriorityCheckBox
            // 
            this.planPriorityCheckBox.AutoSize = true;
            this.planPriorityCheckBox.Location = new System.Drawing.Point(328, 227);
            this.planPriorityCheckBox.Name = "planPriorityCheckBox";
            this.planPriorityCheckBox.Size = new System.Drawing.Size(91, 16);
            this.planPriorityCheckBox.TabIndex = 102;
            this.planPriorityCheckBox.Text = "定休日も含む";
            this.planPriorityCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 522);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "label3";
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(284, 23);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(99, 12);
            this.messageKindLabel.TabIndex = 9;
            this.messageKindLabel.Text = "messageKindLabel";
            // 
            // workPlanKindControl
            // 
            this.workPlanKindControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.workPlanKindControl.Location = new System.Drawing.Point(10, 317);
            this.workPlanKindControl.Name = "workPlanKindControl";
            this.workPlanKindControl.Size = new System.Drawing.Size(449, 88);
            this.workPlanKindControl.TabIndex = 5;
            this.workPlanKindControl.CheckedChanged += new System.EventHandler(this.workPlanKindControl_CheckedChanged);
            // 
            // timePanel
            // 
            this.timePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.timePanel.Controls.Add(this.alldayCheckBox);
            this.timePanel.Controls.Add(this.timeRangeControl);
            this.timePanel.Controls.Add(this.timeLabel);
            this.timePanel.Location = new System.Drawing.Point(13, 411);
            this.timePanel.Name = "timePanel";
            this.timePanel.Size = new System.Drawing.Size(443, 36);
            this.timePanel.TabIndex = 101;
            // 
            // alldayCheckBox
            // 
            this.alldayCheckBox.AutoSize = true;
            this.alldayCheckBox.Location = new System.Drawing.Point(260, 20);
            this.alldayCheckBox.Name = "alldayCheckBox";
            this.alldayCheckBox.Size = new System.Drawing.Size(48, 16);
            this.alldayCheckBox.TabIndex = 1;
            this.alldayCheckBox.Text = "終日";
            this.alldayCheckBox.UseVisualStyleBackColor = true;
            this.alldayCheckBox.CheckedChanged += new System.EventHandler(this.alldayCheckBox_CheckedChanged);
            // 
            // timeRangeControl
            // 
            time1.Hour = 16;
            time1.Minute = 26;
            this.timeRangeControl.End = time1;
            this.timeRangeControl.EndTimeLate = true;
            this.timeRangeControl.Location = new System.Drawing.Point(0, 16);
            this.timeRangeControl.Name = "timeRangeControl";
            time2.Hour = 16;
            time2.Minute = 26;
            timeRange1.EndTime = time2;
            time3.Hour = 16;
            time3.Minute = 26;
            timeRange1.StartTime = time3;
            this.timeRangeControl.Range = timeRange1;
            this.timeRangeControl.Size = new System.Drawing.Size(227, 20);
            time4.Hour = 16;
            time4.Minute = 26;
            this.timeRangeControl.Start = time4;
            this.timeRangeControl.TabIndex = 2;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeLabel.Location = new System.Drawing.Point(0, 1);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(57, 12);
            this.timeLabel.TabIndex = 0;
            this.timeLabel.Text = "勤務時間";
            // 
            // employeeButtonSS
            // 
            this.employeeButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeButtonSS.Location = new System.Drawing.Point(396, 44);
            this.employeeButtonSS.Name = "employeeButtonSS";
            this.employeeButtonSS.Size = new System.Drawing.Size(60, 20);
            this.employeeButtonSS.TabIndex = 1;
            this.employeeButtonSS.Text = "追加";
            this.employeeButtonSS.Click += new System.EventHandler(this.employeeButtonSS_Click);
            // 
            // employeeSpread
            // 
            this.employeeSpread.AccessibleDescription = "employeeSpread, Sheet1";
            this.employeeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeSpread.BackColor = System.Drawing.Color.White;
            this.employeeSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.employeeSpread.Location = new System.Drawing.Point(14, 70);
            this.employeeSpread.Name = "employeeSpread";
            this.employeeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.employeeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.employeeSpread_Sheet});
            this.employeeSpread.Size = new System.Drawing.Size(442, 104);
            this.employeeSpread.TabIndex = 2;
            this.employeeSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // employeeSpread_Sheet
            // 
            this.employeeSpread_Sheet.Reset();
            this.employeeSpread_Sheet.SheetName = "Sheet1";
            this.employeeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.employeeSpread_Sheet.ColumnCount = 2;
            this.employeeSpread_Sheet.RowCount = 0;
            this.employeeSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "スタッフ名";
            this.employeeSpread_Sheet.Columns.Get(0).CellType = textCellType1;
            this.employeeSpread_Sheet.Columns.Get(0).Label = "スタッフ名";
            this.employeeSpread_Sheet.Columns.Get(0).Locked = true;
            this.employeeSpread_Sheet.Columns.Get(0).Width = 150F;
            this.employeeSpread_Sheet.Columns.Get(1).CellType = emptyCellType1;
            this.employeeSpread_Sheet.Columns.Get(1).Locked = true;
            this.employeeSpread_Sheet.Columns.Get(1).Width = 20F;
            this.employeeSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.employeeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.employeeSpread.SetActiveViewport(0, 1, 0);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(13, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "対象スタッフ";
            // 
            // periodicalTargetPanel
            // 
            this.periodicalTargetPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.periodicalTargetPanel.Controls.Add(this.periodicalTargetControl);
            this.periodicalTargetPanel.Controls.Add(this.label1);
            this.periodicalTargetPanel.Location = new System.Drawing.Point(13, 253);
            this.periodicalTargetPanel.Name = "periodicalTargetPanel";
            this.periodicalTargetPanel.Size = new System.Drawing.Size(443, 61);
            this.periodicalTargetPanel.TabIndex = 93;
            // 
            // periodicalTargetControl
            // 
            this.periodicalTargetControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.periodicalTargetControl.Location = new System.Drawing.Point(1, 17);
            this.periodicalTargetControl.Name = "periodicalTargetControl";
            this.periodicalTargetControl.Size = new System.Drawing.Size(442, 43);
            this.periodicalTargetControl.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "定期的な予定";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.remarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.remarkTextBox.Location = new System.Drawing.Point(14, 473);
            this.remarkTextBox.MaxLength = 100;
            this.remarkTextBox.Multiline = true;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(442, 46);
            this.remarkTextBox.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(14, 458);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "理由";
            // 
            // targetDateRangeControl
            // 
            this.targetDateRangeControl.Date1 = new System.DateTime(2009, 3, 23, 0, 0, 0, 0);
            this.targetDateRangeControl.Date2 = new System.DateTime(2009, 3, 23, 0, 0, 0, 0);
            dRangeKind1.Kind = "D";
            this.targetDateRangeControl.DefaultDRangeKind = dRangeKind1;
            this.targetDateRangeControl.Location = new System.Drawing.Point(14, 199);
            this.targetDateRangeControl.Name = "targetDateRangeControl";
            dRangeKind2.Kind = "D";
            this.targetDateRangeControl.SelectedDRangeKind = dRangeKind2;
            this.targetDateRangeControl.Size = new System.Drawing.Size(283, 48);
            this.targetDateRangeControl.TabIndex = 4;
            this.targetDateRangeControl.ValueChanged += new System.EventHandler(this.dateRangeControl_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label25.Location = new System.Drawing.Point(12, 184);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(57, 12);
            this.label25.TabIndex = 3;
            this.label25.Text = "編集期間";
            // 
            // titleLabel
            // 
            this.titleLabel.IsAvailable = false;
            this.titleLabel.Location = new System.Drawing.Point(14, 17);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(265, 25);
            this.titleLabel.TabIndex = 6;
            this.titleLabel.TabStop = false;
            this.titleLabel.Text = "titleLabel";
            this.titleLabel.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.ShopIcon;
            // 
            // tabPanel1
            // 
            this.tabPanel1.Controls.Add(this.scheduleNoLabel);
            this.tabPanel1.Controls.Add(this.label5);
            this.tabPanel1.Controls.Add(this.panel1);
            this.tabPanel1.Controls.Add(this.panel2);
            this.tabPanel1.Controls.Add(this.title1);
            this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel1.Location = new System.Drawing.Point(15, 35);
            this.tabPanel1.Name = "tabPanel1";
            this.tabPanel1.Size = new System.Drawing.Size(471, 534);
            this.tabPanel1.TabIndex = 0;
            this.tabPanel1.TabWidth = 0;
            // 
            // scheduleNoLabel
            // 
            this.scheduleNoLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scheduleNoLabel.Location = new System.Drawing.Point(396, 25);
            this.scheduleNoLabel.Name = "scheduleNoLabel";
            this.scheduleNoLabel.Size = new System.Drawing.Size(60, 12);
            this.scheduleNoLabel.TabIndex = 8;
            this.scheduleNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(292, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "スタッフ予定番号：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.periodicalTargetLabel);
            this.panel1.Controls.Add(this.remarkLabel);
            this.panel1.Controls.Add(this.timeRangeLabel);
            this.panel1.Controls.Add(this.workPlanReasonKindLabel);
            this.panel1.Controls.Add(this.targetDateRangeLabel);
            this.panel1.Controls.Add(this.workPlanKindLabel);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.timeRangeTitleLabel);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new System.Drawing.Point(13, 184);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 179);
            this.panel1.TabIndex = 1;
            // 
            // periodicalTargetLabel
            // 
            this.periodicalTargetLabel.AutoSize = true;
            this.periodicalTargetLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.periodicalTargetLabel.Location = new System.Drawing.Point(107, 29);
            this.periodicalTargetLabel.Name = "periodicalTargetLabel";
            this.periodicalTargetLabel.Size = new System.Drawing.Size(114, 12);
            this.periodicalTargetLabel.TabIndex = 2;
            this.periodicalTargetLabel.Text = "periodicalTargetLabel";
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoEllipsis = true;
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.remarkLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Custom;
            this.remarkLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.remarkLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.remarkLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.remarkLabel.Location = new System.Drawing.Point(107, 120);
            this.remarkLabel.MaximumSize = new System.Drawing.Size(316, 47);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(67, 12);
            this.remarkLabel.TabIndex = 8;
            this.remarkLabel.Text = "remarkLabel";
            this.remarkLabel.WordWrap = false;
            // 
            // timeRangeLabel
            // 
            this.timeRangeLabel.AutoSize = true;
            this.timeRangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeRangeLabel.Location = new System.Drawing.Point(107, 90);
            this.timeRangeLabel.Name = "timeRangeLabel";
            this.timeRangeLabel.Size = new System.Drawing.Size(86, 12);
            this.timeRangeLabel.TabIndex = 6;
            this.timeRangeLabel.Text = "timeRangeLabel";
            // 
            // workPlanReasonKindLabel
            // 
            this.workPlanReasonKindLabel.AutoSize = true;
            this.workPlanReasonKindLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.workPlanReasonKindLabel.Location = new System.Drawing.Point(107, 60);
            this.workPlanReasonKindLabel.Name = "workPlanReasonKindLabel";
            this.workPlanReasonKindLabel.Size = new System.Drawing.Size(138, 12);
            this.workPlanReasonKindLabel.TabIndex = 4;
            this.workPlanReasonKindLabel.Text = "workPlanReasonKindLabel";
            // 
            // targetDateRangeLabel
            // 
            this.targetDateRangeLabel.AutoSize = true;
            this.targetDateRangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.targetDateRangeLabel.Location = new System.Drawing.Point(107, 7);
            this.targetDateRangeLabel.Name = "targetDateRangeLabel";
            this.targetDateRangeLabel.Size = new System.Drawing.Size(118, 12);
            this.targetDateRangeLabel.TabIndex = 1;
            this.targetDateRangeLabel.Text = "targetDateRangeLabel";
            // 
            // workPlanKindLabel
            // 
            this.workPlanKindLabel.AutoSize = true;
            this.workPlanKindLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.workPlanKindLabel.Location = new System.Drawing.Point(19, 60);
            this.workPlanKindLabel.Name = "workPlanKindLabel";
            this.workPlanKindLabel.Size = new System.Drawing.Size(31, 12);
            this.workPlanKindLabel.TabIndex = 3;
            this.workPlanKindLabel.Text = "出勤";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(19, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "理由";
            // 
            // timeRangeTitleLabel
            // 
            this.timeRangeTitleLabel.AutoSize = true;
            this.timeRangeTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeRangeTitleLabel.Location = new System.Drawing.Point(19, 89);
            this.timeRangeTitleLabel.Name = "timeRangeTitleLabel";
            this.timeRangeTitleLabel.Size = new System.Drawing.Size(57, 12);
            this.timeRangeTitleLabel.TabIndex = 5;
            this.timeRangeTitleLabel.Text = "勤務時間";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(19, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "期間";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.employeeInfoSpread);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Location = new System.Drawing.Point(13, 58);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(443, 127);
            this.panel2.TabIndex = 0;
            // 
            // employeeInfoSpread
            // 
            this.employeeInfoSpread.AccessibleDescription = "employeeInfoSpread, Sheet1, Row 0, Column 0, ";
            this.employeeInfoSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeInfoSpread.BackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeInfoSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.employeeInfoSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.employeeInfoSpread.Location = new System.Drawing.Point(107, 20);
            this.employeeInfoSpread.Name = "employeeInfoSpread";
            this.employeeInfoSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.employeeInfoSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.employeeInfoSpread_Sheet1});
            this.employeeInfoSpread.Size = new System.Drawing.Size(316, 99);
            this.employeeInfoSpread.TabIndex = 1;
            this.employeeInfoSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // employeeInfoSpread_Sheet1
            // 
            this.employeeInfoSpread_Sheet1.Reset();
            this.employeeInfoSpread_Sheet1.SheetName = "Sheet1";
            this.employeeInfoSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.employeeInfoSpread_Sheet1.ColumnCount = 1;
            this.employeeInfoSpread_Sheet1.RowCount = 0;
            this.employeeInfoSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "スタッフ名";
            this.employeeInfoSpread_Sheet1.ColumnHeader.Visible = false;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).CanFocus = false;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).CellType = textCellType2;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).Label = "スタッフ名";
            this.employeeInfoSpread_Sheet1.Columns.Get(0).Locked = true;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).Width = 220F;
            this.employeeInfoSpread_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.employeeInfoSpread_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.employeeInfoSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeInfoSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.employeeInfoSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.employeeInfoSpread_Sheet1.RowHeader.Visible = false;
            this.employeeInfoSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.employeeInfoSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.employeeInfoSpread.SetActiveViewport(0, 1, 0);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(19, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "スタッフ";
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(14, 17);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(250, 25);
            this.title1.TabIndex = 5;
            this.title1.TabStop = false;
            this.title1.Text = "スタッフスケジュール情報";
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.ShopIcon;
            // 
            // ScheduleEmployeeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 678);
            this.Controls.Add(this.scheduleDTabControl);
            this.Controls.Add(this.defaultMenu);
            this.Name = "ScheduleEmployeeForm";
            this.Text = "ScheduleEmployeeForm";
            ((System.ComponentModel.ISupportInitialize)(this.scheduleDTabControl)).EndInit();
            this.scheduleDTabControl.ResumeLayout(false);
            this.tabPanel2.ResumeLayout(false);
            this.tabPanel2.PerformLayout();
            this.timePanel.ResumeLayout(false);
            this.timePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employeeButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeSpread_Sheet)).EndInit();
            this.periodicalTargetPanel.ResumeLayout(false);
            this.periodicalTargetPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.tabPanel1.ResumeLayout(false);
            this.tabPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employeeInfoSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeInfoSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Main.Schedules.Controls.ScheduleDTabControl scheduleDTabControl;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel2;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle titleLabel;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private System.Windows.Forms.Label label25;
        private Cloud.SalonFactory.Client.Controls.DateRangeControl targetDateRangeControl;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox remarkTextBox;
        private System.Windows.Forms.Panel periodicalTargetPanel;
        private Cloud.SalonFactory.Main.Schedules.Controls.PeriodicalTargetControl periodicalTargetControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private Cloud.SalonFactory.Main.Common.FpSpread2 employeeSpread;
        private FarPoint.Win.Spread.SheetView employeeSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.ButtonSS employeeButtonSS;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel timePanel;
        private System.Windows.Forms.CheckBox alldayCheckBox;
        private Cloud.SalonFactory.Client.Controls.TimeRangeControl timeRangeControl;
        private System.Windows.Forms.Label timeLabel;
        private Cloud.SalonFactory.Main.Schedules.Controls.WorkPlanKindControl workPlanKindControl;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Main.Common.FpSpread2 employeeInfoSpread;
        private FarPoint.Win.Spread.SheetView employeeInfoSpread_Sheet1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label periodicalTargetLabel;
        private Cloud.SalonFactory.Client.Controls.ToolTipLabel remarkLabel;
        private System.Windows.Forms.Label timeRangeLabel;
        private System.Windows.Forms.Label workPlanReasonKindLabel;
        private System.Windows.Forms.Label targetDateRangeLabel;
        private System.Windows.Forms.Label workPlanKindLabel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label timeRangeTitleLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox planPriorityCheckBox;
        private System.Windows.Forms.Label scheduleNoLabel;
        private System.Windows.Forms.Label label5;
    }
}
