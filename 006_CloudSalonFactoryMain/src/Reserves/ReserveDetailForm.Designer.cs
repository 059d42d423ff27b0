namespace Cloud.SalonFactory.Main.Reserves
{
    partial class ReserveDetailForm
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReserveDetailForm));
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.TimeRange timeRange1 = new Cloud.SalonFactory.Common.Types.TimeRange();
            Cloud.SalonFactory.Common.Types.Time time2 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time3 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time4 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time5 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time6 = new Cloud.SalonFactory.Common.Types.Time();
            this.receptionTimeLabel = new System.Windows.Forms.Label();
            this.reserveRemarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.timeRangeControl1 = new Cloud.SalonFactory.Client.Controls.TimeRangeControl();
            this.customerControl1 = new Cloud.SalonFactory.Main.Reserves.Controls.CustomerControl();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label8 = new System.Windows.Forms.Label();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.wishEndKindComboBox = new System.Windows.Forms.ComboBox();
            this.reserveMenuCheckedList = new Cloud.SalonFactory.Main.Reserves.Controls.ReserveMenuCheckedList();
            this.wishEndTime = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.label7 = new System.Windows.Forms.Label();
            this.wishEndTimeGroup = new System.Windows.Forms.Label();
            this.reserveDateControl = new Cloud.SalonFactory.Client.Controls.Date();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.employeeCodeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.receptionTimeEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.label6 = new System.Windows.Forms.Label();
            this.receptionDateEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.reserveBusinessDateControl = new Cloud.SalonFactory.Client.Controls.Date();
            this.reserveNumberLabel = new System.Windows.Forms.Label();
            this.receptionTimeHM = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.reserveBusinessDateTitleLabel = new System.Windows.Forms.Label();
            this.receptionDateLabel = new System.Windows.Forms.Label();
            this.receptionDate = new Cloud.SalonFactory.Client.Controls.Date();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.necessaryLabel2 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receptionTimeEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receptionDateEditButton)).BeginInit();
            this.SuspendLayout();
            // 
            // receptionTimeLabel
            // 
            this.receptionTimeLabel.Location = new System.Drawing.Point(132, 108);
            this.receptionTimeLabel.Name = "receptionTimeLabel";
            this.receptionTimeLabel.Size = new System.Drawing.Size(115, 19);
            this.receptionTimeLabel.TabIndex = 8;
            this.receptionTimeLabel.Text = "時間";
            this.receptionTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reserveRemarkTextBox
            // 
            this.reserveRemarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.reserveRemarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.reserveRemarkTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.reserveRemarkTextBox.Location = new System.Drawing.Point(128, 505);
            this.reserveRemarkTextBox.MaxLength = 100;
            this.reserveRemarkTextBox.Multiline = true;
            this.reserveRemarkTextBox.Name = "reserveRemarkTextBox";
            this.reserveRemarkTextBox.Size = new System.Drawing.Size(269, 63);
            this.reserveRemarkTextBox.TabIndex = 28;
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.necessaryLabel2);
            this.frame1.Controls.Add(this.receptionTimeLabel);
            this.frame1.Controls.Add(this.messageKindLabel);
            this.frame1.Controls.Add(this.reserveRemarkTextBox);
            this.frame1.Controls.Add(this.timeRangeControl1);
            this.frame1.Controls.Add(this.customerControl1);
            this.frame1.Controls.Add(this.line3);
            this.frame1.Controls.Add(this.label8);
            this.frame1.Controls.Add(this.line2);
            this.frame1.Controls.Add(this.line1);
            this.frame1.Controls.Add(this.wishEndKindComboBox);
            this.frame1.Controls.Add(this.reserveMenuCheckedList);
            this.frame1.Controls.Add(this.wishEndTime);
            this.frame1.Controls.Add(this.label7);
            this.frame1.Controls.Add(this.wishEndTimeGroup);
            this.frame1.Controls.Add(this.reserveDateControl);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.employeeCodeControl);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.label13);
            this.frame1.Controls.Add(this.label11);
            this.frame1.Controls.Add(this.receptionTimeEditButton);
            this.frame1.Controls.Add(this.label6);
            this.frame1.Controls.Add(this.receptionDateEditButton);
            this.frame1.Controls.Add(this.reserveBusinessDateControl);
            this.frame1.Controls.Add(this.reserveNumberLabel);
            this.frame1.Controls.Add(this.receptionTimeHM);
            this.frame1.Controls.Add(this.reserveBusinessDateTitleLabel);
            this.frame1.Controls.Add(this.receptionDateLabel);
            this.frame1.Controls.Add(this.receptionDate);
            this.frame1.Location = new System.Drawing.Point(12, 82);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(422, 594);
            this.frame1.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(205, 29);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel1";
            this.messageKindLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timeRangeControl1
            // 
            time1.Hour = 0;
            time1.Minute = 13;
            this.timeRangeControl1.End = time1;
            this.timeRangeControl1.EndTimeLate = false;
            this.timeRangeControl1.Location = new System.Drawing.Point(128, 297);
            this.timeRangeControl1.Name = "timeRangeControl1";
            time2.Hour = 0;
            time2.Minute = 13;
            timeRange1.EndTime = time2;
            time3.Hour = 0;
            time3.Minute = 13;
            timeRange1.StartTime = time3;
            this.timeRangeControl1.Range = timeRange1;
            this.timeRangeControl1.Size = new System.Drawing.Size(227, 20);
            time4.Hour = 0;
            time4.Minute = 13;
            this.timeRangeControl1.Start = time4;
            this.timeRangeControl1.TabIndex = 15;
            this.timeRangeControl1.EndTimeChanged += new System.EventHandler(this.timeRangeControl1_EndTimeChanged);
            this.timeRangeControl1.StartTimeChanged += new System.EventHandler(this.timeRangeControl1_StartTimeChanged);
            // 
            // customerControl1
            // 
            this.customerControl1.AgeCode = "";
            this.customerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customerControl1.IsSlip = false;
            this.customerControl1.Location = new System.Drawing.Point(26, 137);
            this.customerControl1.MotiveCode = "";
            this.customerControl1.Name = "customerControl1";
            this.customerControl1.Size = new System.Drawing.Size(375, 122);
            this.customerControl1.TabIndex = 11;
            this.customerControl1.SearchStart += new System.EventHandler(this.customerControl1_SearchStart);
            this.customerControl1.SearchEnd += new System.EventHandler(this.customerControl1_SearchEnd);
            this.customerControl1.CustomerChanged += new System.EventHandler(this.customerControl1_CustomerChanged);
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(32, 495);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(364, 1);
            this.line3.TabIndex = 25;
            this.line3.Text = "line3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(30, 508);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 26;
            this.label8.Text = "注意事項";
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(32, 459);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(364, 1);
            this.line2.TabIndex = 21;
            this.line2.Text = "line2";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(32, 352);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(364, 1);
            this.line1.TabIndex = 18;
            this.line1.Text = "line1";
            // 
            // wishEndKindComboBox
            // 
            this.wishEndKindComboBox.DisplayMember = "Name";
            this.wishEndKindComboBox.FormattingEnabled = true;
            this.wishEndKindComboBox.Location = new System.Drawing.Point(128, 467);
            this.wishEndKindComboBox.Name = "wishEndKindComboBox";
            this.wishEndKindComboBox.Size = new System.Drawing.Size(72, 20);
            this.wishEndKindComboBox.TabIndex = 23;
            this.wishEndKindComboBox.ValueMember = "Kind";
            this.wishEndKindComboBox.SelectedValueChanged += new System.EventHandler(this.wishEndKindComboBox_SelectedValueChanged);
            // 
            // reserveMenuCheckedList
            // 
            this.reserveMenuCheckedList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.reserveMenuCheckedList.CheckOnClick = true;
            this.reserveMenuCheckedList.DisplayMember = "Name";
            this.reserveMenuCheckedList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.reserveMenuCheckedList.FormattingEnabled = true;
            this.reserveMenuCheckedList.Location = new System.Drawing.Point(128, 361);
            this.reserveMenuCheckedList.Name = "reserveMenuCheckedList";
            this.reserveMenuCheckedList.Size = new System.Drawing.Size(269, 88);
            this.reserveMenuCheckedList.TabIndex = 20;
            this.reserveMenuCheckedList.ValueMember = "ReserveMenuCode";
            this.reserveMenuCheckedList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.reserveMenuCheckedList_ItemCheck);
            // 
            // wishEndTime
            // 
            this.wishEndTime.Hour = 16;
            this.wishEndTime.Location = new System.Drawing.Point(206, 467);
            this.wishEndTime.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.wishEndTime.MinuteIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.wishEndTime.Minutes = 0;
            this.wishEndTime.Name = "wishEndTime";
            this.wishEndTime.Size = new System.Drawing.Size(104, 20);
            this.wishEndTime.TabIndex = 24;
            time5.Hour = 16;
            time5.Minute = 0;
            this.wishEndTime.Value = time5;
            this.wishEndTime.ZeroReturn = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(30, 361);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "メニュー";
            // 
            // wishEndTimeGroup
            // 
            this.wishEndTimeGroup.AutoSize = true;
            this.wishEndTimeGroup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wishEndTimeGroup.Location = new System.Drawing.Point(30, 472);
            this.wishEndTimeGroup.Name = "wishEndTimeGroup";
            this.wishEndTimeGroup.Size = new System.Drawing.Size(83, 12);
            this.wishEndTimeGroup.TabIndex = 22;
            this.wishEndTimeGroup.Text = "希望終了時間";
            this.wishEndTimeGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reserveDateControl
            // 
            this.reserveDateControl.Location = new System.Drawing.Point(128, 269);
            this.reserveDateControl.Name = "reserveDateControl";
            this.reserveDateControl.Size = new System.Drawing.Size(218, 20);
            this.reserveDateControl.TabIndex = 13;
            this.reserveDateControl.ValueChanged += new System.EventHandler(this.reserveDateControl_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(30, 272);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "予約日";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(30, 328);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "担当";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(30, 301);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "予約時間";
            // 
            // employeeCodeControl
            // 
            this.employeeCodeControl.Code = "";
            this.employeeCodeControl.Location = new System.Drawing.Point(128, 324);
            this.employeeCodeControl.Name = "employeeCodeControl";
            this.employeeCodeControl.Size = new System.Drawing.Size(229, 20);
            this.employeeCodeControl.TabIndex = 17;
            this.employeeCodeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.ActiveANDDesignateOnly;
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(171, 26);
            this.title1.TabIndex = 97;
            this.title1.TabStop = false;
            this.title1.Text = "新しい予約の登録";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ReserveIcon;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(30, 112);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "予約受付時間";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(30, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "予約受付日";
            // 
            // receptionTimeEditButton
            // 
            this.receptionTimeEditButton.Location = new System.Drawing.Point(251, 107);
            this.receptionTimeEditButton.Name = "receptionTimeEditButton";
            this.receptionTimeEditButton.Size = new System.Drawing.Size(42, 20);
            this.receptionTimeEditButton.TabIndex = 10;
            this.receptionTimeEditButton.Text = "編集";
            this.receptionTimeEditButton.Click += new System.EventHandler(this.receptionTimeEditButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(30, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "予約番号";
            // 
            // receptionDateEditButton
            // 
            this.receptionDateEditButton.Location = new System.Drawing.Point(251, 79);
            this.receptionDateEditButton.Name = "receptionDateEditButton";
            this.receptionDateEditButton.Size = new System.Drawing.Size(42, 20);
            this.receptionDateEditButton.TabIndex = 6;
            this.receptionDateEditButton.Text = "編集";
            this.receptionDateEditButton.Click += new System.EventHandler(this.receptionDateEditButton_Click);
            // 
            // reserveBusinessDateControl
            // 
            this.reserveBusinessDateControl.Location = new System.Drawing.Point(139, 505);
            this.reserveBusinessDateControl.Name = "reserveBusinessDateControl";
            this.reserveBusinessDateControl.Size = new System.Drawing.Size(218, 20);
            this.reserveBusinessDateControl.TabIndex = 29;
            this.reserveBusinessDateControl.Visible = false;
            // 
            // reserveNumberLabel
            // 
            this.reserveNumberLabel.Location = new System.Drawing.Point(132, 54);
            this.reserveNumberLabel.Name = "reserveNumberLabel";
            this.reserveNumberLabel.Size = new System.Drawing.Size(218, 19);
            this.reserveNumberLabel.TabIndex = 2;
            this.reserveNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receptionTimeHM
            // 
            this.receptionTimeHM.Hour = 16;
            this.receptionTimeHM.Location = new System.Drawing.Point(134, 109);
            this.receptionTimeHM.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.receptionTimeHM.MinuteIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.receptionTimeHM.Minutes = 0;
            this.receptionTimeHM.Name = "receptionTimeHM";
            this.receptionTimeHM.Size = new System.Drawing.Size(104, 20);
            this.receptionTimeHM.TabIndex = 9;
            time6.Hour = 16;
            time6.Minute = 0;
            this.receptionTimeHM.Value = time6;
            this.receptionTimeHM.ZeroReturn = false;
            // 
            // reserveBusinessDateTitleLabel
            // 
            this.reserveBusinessDateTitleLabel.AutoSize = true;
            this.reserveBusinessDateTitleLabel.Location = new System.Drawing.Point(22, 513);
            this.reserveBusinessDateTitleLabel.Name = "reserveBusinessDateTitleLabel";
            this.reserveBusinessDateTitleLabel.Size = new System.Drawing.Size(89, 12);
            this.reserveBusinessDateTitleLabel.TabIndex = 27;
            this.reserveBusinessDateTitleLabel.Text = "来店予定営業日";
            this.reserveBusinessDateTitleLabel.Visible = false;
            // 
            // receptionDateLabel
            // 
            this.receptionDateLabel.Location = new System.Drawing.Point(132, 81);
            this.receptionDateLabel.Name = "receptionDateLabel";
            this.receptionDateLabel.Size = new System.Drawing.Size(115, 19);
            this.receptionDateLabel.TabIndex = 5;
            this.receptionDateLabel.Text = "日付";
            this.receptionDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receptionDate
            // 
            this.receptionDate.Location = new System.Drawing.Point(134, 80);
            this.receptionDate.Name = "receptionDate";
            this.receptionDate.Size = new System.Drawing.Size(218, 20);
            this.receptionDate.TabIndex = 4;
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(446, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // necessaryLabel2
            // 
            this.necessaryLabel2.AutoSize = true;
            this.necessaryLabel2.BackColor = System.Drawing.Color.White;
            this.necessaryLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.None;
            this.necessaryLabel2.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.necessaryLabel2.Location = new System.Drawing.Point(358, 329);
            this.necessaryLabel2.Name = "necessaryLabel2";
            this.necessaryLabel2.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel2.TabIndex = 98;
            this.necessaryLabel2.Text = "< 必須 >";
            // 
            // ReserveDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 688);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ReserveDetailForm";
            this.Text = "ReserveDetailForm";
            this.Load += new System.EventHandler(this.ReserveDetailForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receptionTimeEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receptionDateEditButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Date reserveBusinessDateControl;
        private System.Windows.Forms.Label reserveBusinessDateTitleLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Main.Reserves.Controls.ReserveMenuCheckedList reserveMenuCheckedList;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox reserveRemarkTextBox;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.Title title1;
        private System.Windows.Forms.ComboBox wishEndKindComboBox;
        private Cloud.SalonFactory.Client.Controls.TimeHMControl wishEndTime;
        private System.Windows.Forms.Label wishEndTimeGroup;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label receptionDateLabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label receptionTimeLabel;
        private Cloud.SalonFactory.Client.Controls.ButtonSS receptionTimeEditButton;
        private Cloud.SalonFactory.Client.Controls.ButtonSS receptionDateEditButton;
        private Cloud.SalonFactory.Client.Controls.Date receptionDate;
        private Cloud.SalonFactory.Client.Controls.TimeHMControl receptionTimeHM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label reserveNumberLabel;
        private Cloud.SalonFactory.Main.Reserves.Controls.CustomerControl customerControl1;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private Cloud.SalonFactory.Client.Controls.Date reserveDateControl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl employeeCodeControl;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private Cloud.SalonFactory.Client.Controls.TimeRangeControl timeRangeControl1;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel2;
    }
}
