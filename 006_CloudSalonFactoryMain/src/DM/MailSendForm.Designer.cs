namespace Cloud.SalonFactory.Main.DM
{
    public partial class MailSendForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        ///********************************************************************************************
        protected override void Dispose(bool disposing)
        ///********************************************************************************************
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
        ///********************************************************************************************
        private void InitializeComponent()
        ///********************************************************************************************
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailSendForm));
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.completeReportCheckBox = new System.Windows.Forms.CheckBox();
            this.colorLabel1 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.templateUpdateSaveButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label = new System.Windows.Forms.Label();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.testMailButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.overviewTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.testMailControl = new Cloud.SalonFactory.Client.Controls.MailControl();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.emailKindLabel = new System.Windows.Forms.Label();
            this.timingPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.timingDateControl = new Cloud.SalonFactory.Client.Controls.DateYMD();
            this.sendIntervalControl = new Cloud.SalonFactory.Main.DM.Controls.SendIntervalControl();
            this.timingTime = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dmEmailKindPanel = new System.Windows.Forms.Panel();
            this.reserveRadio = new System.Windows.Forms.RadioButton();
            this.nowRadio = new System.Windows.Forms.RadioButton();
            this.birthdayRadio = new System.Windows.Forms.RadioButton();
            this.specifyRadio = new System.Windows.Forms.RadioButton();
            this.intervalRadio = new System.Windows.Forms.RadioButton();
            this.thankYouRadio = new System.Windows.Forms.RadioButton();
            this.firstRadio = new System.Windows.Forms.RadioButton();
            this.mailSettingButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.templateLoadButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.customerListPanel = new System.Windows.Forms.Panel();
            this.clearButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.spread = new FarPoint.Win.Spread.FpSpread();
            this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.label4 = new System.Windows.Forms.Label();
            this.customerSelectButton = new Cloud.SalonFactory.Client.Controls.SearchImageButton();
            this.countLabel = new System.Windows.Forms.Label();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label9 = new System.Windows.Forms.Label();
            this.templateNewSaveButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.confirmButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.label1 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.mailMessageControl1 = new Cloud.SalonFactory.Main.DM.Controls.MailMessageControl();
            this.label10 = new System.Windows.Forms.Label();
            this.employeeCode = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.memoTitleLabel = new System.Windows.Forms.Label();
            this.memoTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateUpdateSaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testMailButton)).BeginInit();
            this.timingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            this.dmEmailKindPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailSettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateLoadButton)).BeginInit();
            this.customerListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSelectButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateNewSaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(928, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.necessaryLabel1);
            this.frame1.Controls.Add(this.completeReportCheckBox);
            this.frame1.Controls.Add(this.colorLabel1);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.templateUpdateSaveButton);
            this.frame1.Controls.Add(this.label);
            this.frame1.Controls.Add(this.line3);
            this.frame1.Controls.Add(this.testMailButton);
            this.frame1.Controls.Add(this.overviewTextBox);
            this.frame1.Controls.Add(this.testMailControl);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.emailKindLabel);
            this.frame1.Controls.Add(this.timingPanel);
            this.frame1.Controls.Add(this.dmEmailKindPanel);
            this.frame1.Controls.Add(this.mailSettingButton);
            this.frame1.Controls.Add(this.templateLoadButton);
            this.frame1.Controls.Add(this.customerListPanel);
            this.frame1.Controls.Add(this.label9);
            this.frame1.Controls.Add(this.templateNewSaveButton);
            this.frame1.Controls.Add(this.confirmButton);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Controls.Add(this.label10);
            this.frame1.Controls.Add(this.employeeCode);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(13, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(904, 604);
            this.frame1.TabIndex = 1;
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.AutoSize = true;
            this.necessaryLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
            this.necessaryLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.FormBackColor;
            this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.necessaryLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Label;
            this.necessaryLabel1.Location = new System.Drawing.Point(330, 279);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel1.TabIndex = 82;
            this.necessaryLabel1.Text = "< 必須 >";
            // 
            // completeReportCheckBox
            // 
            this.completeReportCheckBox.AutoSize = true;
            this.completeReportCheckBox.Location = new System.Drawing.Point(538, 470);
            this.completeReportCheckBox.Name = "completeReportCheckBox";
            this.completeReportCheckBox.Size = new System.Drawing.Size(152, 16);
            this.completeReportCheckBox.TabIndex = 78;
            this.completeReportCheckBox.Text = "メール送信結果を通知する";
            this.completeReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // colorLabel1
            // 
            this.colorLabel1.AutoSize = true;
            this.colorLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
            this.colorLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.FormBackColor;
            this.colorLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.colorLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Label;
            this.colorLabel1.Location = new System.Drawing.Point(536, 489);
            this.colorLabel1.Name = "colorLabel1";
            this.colorLabel1.Size = new System.Drawing.Size(314, 12);
            this.colorLabel1.TabIndex = 79;
            this.colorLabel1.Text = "※メールサーバー設定で設定されたメールアドレスに通知されます。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(401, 471);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 12);
            this.label3.TabIndex = 80;
            this.label3.Text = "送信結果の通知";
            // 
            // templateUpdateSaveButton
            // 
            this.templateUpdateSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.templateUpdateSaveButton.ForeImage = null;
            this.templateUpdateSaveButton.Location = new System.Drawing.Point(524, 546);
            this.templateUpdateSaveButton.Name = "templateUpdateSaveButton";
            this.templateUpdateSaveButton.Size = new System.Drawing.Size(155, 32);
            this.templateUpdateSaveButton.TabIndex = 77;
            this.templateUpdateSaveButton.Text = "テンプレートの上書き保存";
            this.templateUpdateSaveButton.Click += new System.EventHandler(this.templateUpdateSaveButton_Click);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label.Location = new System.Drawing.Point(27, 161);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(50, 12);
            this.label.TabIndex = 75;
            this.label.Text = "送信メモ";
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(29, 300);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(352, 1);
            this.line3.TabIndex = 47;
            this.line3.Text = "line3";
            // 
            // testMailButton
            // 
            this.testMailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testMailButton.Location = new System.Drawing.Point(331, 555);
            this.testMailButton.Name = "testMailButton";
            this.testMailButton.Size = new System.Drawing.Size(40, 20);
            this.testMailButton.TabIndex = 42;
            this.testMailButton.Text = "送信";
            this.testMailButton.Click += new System.EventHandler(this.testMailButton_Click);
            // 
            // overviewTextBox
            // 
            this.overviewTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.overviewTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.overviewTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.overviewTextBox.Location = new System.Drawing.Point(90, 158);
            this.overviewTextBox.MaxLength = 20;
            this.overviewTextBox.Name = "overviewTextBox";
            this.overviewTextBox.Size = new System.Drawing.Size(291, 19);
            this.overviewTextBox.TabIndex = 74;
            // 
            // testMailControl
            // 
            this.testMailControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testMailControl.Location = new System.Drawing.Point(28, 556);
            this.testMailControl.Name = "testMailControl";
            this.testMailControl.Size = new System.Drawing.Size(297, 19);
            this.testMailControl.TabIndex = 41;
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(205, 34);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 73;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(26, 540);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "テスト送信";
            // 
            // emailKindLabel
            // 
            this.emailKindLabel.AutoSize = true;
            this.emailKindLabel.Location = new System.Drawing.Point(127, 71);
            this.emailKindLabel.Name = "emailKindLabel";
            this.emailKindLabel.Size = new System.Drawing.Size(51, 12);
            this.emailKindLabel.TabIndex = 72;
            this.emailKindLabel.Text = "来店日の";
            // 
            // timingPanel
            // 
            this.timingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timingPanel.Controls.Add(this.label5);
            this.timingPanel.Controls.Add(this.frame22);
            this.timingPanel.Location = new System.Drawing.Point(28, 186);
            this.timingPanel.Name = "timingPanel";
            this.timingPanel.Size = new System.Drawing.Size(360, 84);
            this.timingPanel.TabIndex = 71;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(2, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "メールを送信するタイミング";
            // 
            // frame22
            // 
            this.frame22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.timingDateControl);
            this.frame22.Controls.Add(this.sendIntervalControl);
            this.frame22.Controls.Add(this.timingTime);
            this.frame22.Controls.Add(this.label7);
            this.frame22.Controls.Add(this.label6);
            this.frame22.Location = new System.Drawing.Point(-3, 15);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(360, 69);
            this.frame22.TabIndex = 50;
            // 
            // timingDateControl
            // 
            this.timingDateControl.ButtonVisible = true;
            this.timingDateControl.Location = new System.Drawing.Point(98, 11);
            this.timingDateControl.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthDay;
            this.timingDateControl.Name = "timingDateControl";
            this.timingDateControl.Size = new System.Drawing.Size(217, 20);
            this.timingDateControl.TabIndex = 72;
            // 
            // sendIntervalControl
            // 
            this.sendIntervalControl.Location = new System.Drawing.Point(104, 10);
            this.sendIntervalControl.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sendIntervalControl.Name = "sendIntervalControl";
            this.sendIntervalControl.Size = new System.Drawing.Size(154, 20);
            this.sendIntervalControl.TabIndex = 55;
            // 
            // timingTime
            // 
            this.timingTime.Hour = 20;
            this.timingTime.Location = new System.Drawing.Point(98, 37);
            this.timingTime.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timingTime.MinuteIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.timingTime.Minutes = 30;
            this.timingTime.Name = "timingTime";
            this.timingTime.Size = new System.Drawing.Size(104, 20);
            this.timingTime.TabIndex = 54;
            time1.Hour = 20;
            time1.Minute = 30;
            this.timingTime.Value = time1;
            this.timingTime.ZeroReturn = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(17, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.TabIndex = 53;
            this.label7.Text = "送信時間";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(17, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 12);
            this.label6.TabIndex = 52;
            this.label6.Text = "送信日";
            // 
            // dmEmailKindPanel
            // 
            this.dmEmailKindPanel.Controls.Add(this.reserveRadio);
            this.dmEmailKindPanel.Controls.Add(this.nowRadio);
            this.dmEmailKindPanel.Controls.Add(this.birthdayRadio);
            this.dmEmailKindPanel.Controls.Add(this.specifyRadio);
            this.dmEmailKindPanel.Controls.Add(this.intervalRadio);
            this.dmEmailKindPanel.Controls.Add(this.thankYouRadio);
            this.dmEmailKindPanel.Controls.Add(this.firstRadio);
            this.dmEmailKindPanel.Location = new System.Drawing.Point(28, 91);
            this.dmEmailKindPanel.Name = "dmEmailKindPanel";
            this.dmEmailKindPanel.Size = new System.Drawing.Size(286, 59);
            this.dmEmailKindPanel.TabIndex = 70;
            // 
            // reserveRadio
            // 
            this.reserveRadio.AutoSize = true;
            this.reserveRadio.Location = new System.Drawing.Point(0, 20);
            this.reserveRadio.Name = "reserveRadio";
            this.reserveRadio.Size = new System.Drawing.Size(87, 16);
            this.reserveRadio.TabIndex = 60;
            this.reserveRadio.TabStop = true;
            this.reserveRadio.Text = "予約お知らせ";
            this.reserveRadio.UseVisualStyleBackColor = true;
            this.reserveRadio.CheckedChanged += new System.EventHandler(this.salesMailRadio_CheckedChanged);
            // 
            // nowRadio
            // 
            this.nowRadio.AutoSize = true;
            this.nowRadio.Location = new System.Drawing.Point(0, 0);
            this.nowRadio.Name = "nowRadio";
            this.nowRadio.Size = new System.Drawing.Size(141, 16);
            this.nowRadio.TabIndex = 57;
            this.nowRadio.TabStop = true;
            this.nowRadio.Text = "販促メール（今すぐ送信）";
            this.nowRadio.UseVisualStyleBackColor = true;
            this.nowRadio.CheckedChanged += new System.EventHandler(this.salesMailRadio_CheckedChanged);
            // 
            // birthdayRadio
            // 
            this.birthdayRadio.AutoSize = true;
            this.birthdayRadio.Location = new System.Drawing.Point(108, 40);
            this.birthdayRadio.Name = "birthdayRadio";
            this.birthdayRadio.Size = new System.Drawing.Size(69, 16);
            this.birthdayRadio.TabIndex = 64;
            this.birthdayRadio.TabStop = true;
            this.birthdayRadio.Text = "お誕生日";
            this.birthdayRadio.UseVisualStyleBackColor = true;
            this.birthdayRadio.CheckedChanged += new System.EventHandler(this.salesMailRadio_CheckedChanged);
            // 
            // specifyRadio
            // 
            this.specifyRadio.AutoSize = true;
            this.specifyRadio.Location = new System.Drawing.Point(142, 0);
            this.specifyRadio.Name = "specifyRadio";
            this.specifyRadio.Size = new System.Drawing.Size(135, 16);
            this.specifyRadio.TabIndex = 59;
            this.specifyRadio.TabStop = true;
            this.specifyRadio.Text = "販促メール（日時指定）";
            this.specifyRadio.UseVisualStyleBackColor = true;
            this.specifyRadio.CheckedChanged += new System.EventHandler(this.salesMailRadio_CheckedChanged);
            // 
            // intervalRadio
            // 
            this.intervalRadio.AutoSize = true;
            this.intervalRadio.Location = new System.Drawing.Point(108, 20);
            this.intervalRadio.Name = "intervalRadio";
            this.intervalRadio.Size = new System.Drawing.Size(71, 16);
            this.intervalRadio.TabIndex = 61;
            this.intervalRadio.TabStop = true;
            this.intervalRadio.Text = "来店間隔";
            this.intervalRadio.UseVisualStyleBackColor = true;
            this.intervalRadio.CheckedChanged += new System.EventHandler(this.salesMailRadio_CheckedChanged);
            // 
            // thankYouRadio
            // 
            this.thankYouRadio.AutoSize = true;
            this.thankYouRadio.Location = new System.Drawing.Point(0, 40);
            this.thankYouRadio.Name = "thankYouRadio";
            this.thankYouRadio.Size = new System.Drawing.Size(98, 16);
            this.thankYouRadio.TabIndex = 63;
            this.thankYouRadio.TabStop = true;
            this.thankYouRadio.Text = "サンキューメール";
            this.thankYouRadio.UseVisualStyleBackColor = true;
            this.thankYouRadio.CheckedChanged += new System.EventHandler(this.salesMailRadio_CheckedChanged);
            // 
            // firstRadio
            // 
            this.firstRadio.AutoSize = true;
            this.firstRadio.Location = new System.Drawing.Point(203, 20);
            this.firstRadio.Name = "firstRadio";
            this.firstRadio.Size = new System.Drawing.Size(71, 16);
            this.firstRadio.TabIndex = 62;
            this.firstRadio.TabStop = true;
            this.firstRadio.Text = "初回来店";
            this.firstRadio.UseVisualStyleBackColor = true;
            this.firstRadio.CheckedChanged += new System.EventHandler(this.salesMailRadio_CheckedChanged);
            // 
            // mailSettingButton
            // 
            this.mailSettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mailSettingButton.ForeImage = null;
            this.mailSettingButton.Location = new System.Drawing.Point(587, 23);
            this.mailSettingButton.Name = "mailSettingButton";
            this.mailSettingButton.Size = new System.Drawing.Size(142, 32);
            this.mailSettingButton.TabIndex = 69;
            this.mailSettingButton.Text = "メールサーバー設定";
            this.mailSettingButton.Click += new System.EventHandler(this.mailSettingButton_Click);
            // 
            // templateLoadButton
            // 
            this.templateLoadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.templateLoadButton.ForeImage = null;
            this.templateLoadButton.Location = new System.Drawing.Point(735, 23);
            this.templateLoadButton.Name = "templateLoadButton";
            this.templateLoadButton.Size = new System.Drawing.Size(142, 32);
            this.templateLoadButton.TabIndex = 68;
            this.templateLoadButton.Text = "テンプレートの呼出";
            this.templateLoadButton.Click += new System.EventHandler(this.templateLoadButton_Click);
            // 
            // customerListPanel
            // 
            this.customerListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customerListPanel.Controls.Add(this.clearButton);
            this.customerListPanel.Controls.Add(this.spread);
            this.customerListPanel.Controls.Add(this.label4);
            this.customerListPanel.Controls.Add(this.customerSelectButton);
            this.customerListPanel.Controls.Add(this.countLabel);
            this.customerListPanel.Controls.Add(this.line4);
            this.customerListPanel.Location = new System.Drawing.Point(28, 309);
            this.customerListPanel.Name = "customerListPanel";
            this.customerListPanel.Size = new System.Drawing.Size(353, 222);
            this.customerListPanel.TabIndex = 65;
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.Location = new System.Drawing.Point(176, 8);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(53, 22);
            this.clearButton.TabIndex = 49;
            this.clearButton.Text = "クリア";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // spread
            // 
            this.spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.Location = new System.Drawing.Point(0, 33);
            this.spread.Name = "spread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.Size = new System.Drawing.Size(353, 166);
            this.spread.TabIndex = 45;
            // 
            // spread_Sheet
            // 
            this.spread_Sheet.Reset();
            this.spread_Sheet.SheetName = "Sheet1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(0, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "送信対象者一覧";
            // 
            // customerSelectButton
            // 
            this.customerSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customerSelectButton.ForeImage = null;
            this.customerSelectButton.Location = new System.Drawing.Point(235, 0);
            this.customerSelectButton.Name = "customerSelectButton";
            this.customerSelectButton.Size = new System.Drawing.Size(120, 32);
            this.customerSelectButton.Space = 28;
            this.customerSelectButton.TabIndex = 48;
            this.customerSelectButton.Text = "顧客の選択";
            this.customerSelectButton.Click += new System.EventHandler(this.customerSelectButton_Click);
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel.Location = new System.Drawing.Point(2, 202);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(351, 12);
            this.countLabel.TabIndex = 56;
            this.countLabel.Text = "来店日の";
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // line4
            // 
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line4.Location = new System.Drawing.Point(0, 220);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(353, 1);
            this.line4.TabIndex = 76;
            this.line4.Text = "line4";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(28, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 12);
            this.label9.TabIndex = 58;
            this.label9.Text = "メールの種類";
            // 
            // templateNewSaveButton
            // 
            this.templateNewSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.templateNewSaveButton.ForeImage = null;
            this.templateNewSaveButton.Location = new System.Drawing.Point(524, 511);
            this.templateNewSaveButton.Name = "templateNewSaveButton";
            this.templateNewSaveButton.Size = new System.Drawing.Size(155, 32);
            this.templateNewSaveButton.TabIndex = 44;
            this.templateNewSaveButton.Text = "テンプレートの新規保存";
            this.templateNewSaveButton.Click += new System.EventHandler(this.templateSaveButton_Click);
            // 
            // confirmButton
            // 
            this.confirmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.confirmButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.confirmButton.Location = new System.Drawing.Point(685, 511);
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Size = new System.Drawing.Size(192, 67);
            this.confirmButton.TabIndex = 43;
            this.confirmButton.Text = "確認";
            this.confirmButton.Click += new System.EventHandler(this.confirmButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(401, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "送信メール";
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.mailMessageControl1);
            this.frame21.Location = new System.Drawing.Point(403, 86);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(475, 378);
            this.frame21.TabIndex = 40;
            // 
            // mailMessageControl1
            // 
            this.mailMessageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mailMessageControl1.Body = "";
            this.mailMessageControl1.Location = new System.Drawing.Point(26, 21);
            this.mailMessageControl1.Name = "mailMessageControl1";
            this.mailMessageControl1.Size = new System.Drawing.Size(424, 334);
            this.mailMessageControl1.Subject = "";
            this.mailMessageControl1.TabIndex = 43;
            this.mailMessageControl1.Template = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(26, 277);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 12);
            this.label10.TabIndex = 39;
            this.label10.Text = "送信担当者";
            // 
            // employeeCode
            // 
            this.employeeCode.Code = "";
            this.employeeCode.Location = new System.Drawing.Point(123, 274);
            this.employeeCode.Name = "employeeCode";
            this.employeeCode.Size = new System.Drawing.Size(205, 20);
            this.employeeCode.TabIndex = 38;
            this.employeeCode.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.ActiveOnly;
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(171, 37);
            this.title1.TabIndex = 36;
            this.title1.TabStop = false;
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            this.title1.Text = "メール送信設定";
            // 
            // memoTitleLabel
            // 
            this.memoTitleLabel.AutoSize = true;
            this.memoTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.memoTitleLabel.Location = new System.Drawing.Point(209, 37);
            this.memoTitleLabel.Name = "memoTitleLabel";
            this.memoTitleLabel.Size = new System.Drawing.Size(24, 12);
            this.memoTitleLabel.TabIndex = 67;
            this.memoTitleLabel.Text = "メモ";
            // 
            // memoTextBox
            // 
            this.memoTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.memoTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.memoTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.memoTextBox.Location = new System.Drawing.Point(304, 34);
            this.memoTextBox.Name = "memoTextBox";
            this.memoTextBox.Size = new System.Drawing.Size(308, 19);
            this.memoTextBox.TabIndex = 66;
            // 
            // MailSendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 702);
            this.Controls.Add(this.memoTitleLabel);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.memoTextBox);
            this.Controls.Add(this.defaultMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "MailSendForm";
            this.Text = "MailSendSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateUpdateSaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testMailButton)).EndInit();
            this.timingPanel.ResumeLayout(false);
            this.timingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            this.dmEmailKindPanel.ResumeLayout(false);
            this.dmEmailKindPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailSettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateLoadButton)).EndInit();
            this.customerListPanel.ResumeLayout(false);
            this.customerListPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSelectButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateNewSaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl employeeCode;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.ButtonSS testMailButton;
        private Cloud.SalonFactory.Client.Controls.MailControl testMailControl;
        private Cloud.SalonFactory.Client.Controls.ButtonB confirmButton;
        private Cloud.SalonFactory.Client.Controls.Button templateNewSaveButton;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private System.Windows.Forms.Label label4;
        private FarPoint.Win.Spread.FpSpread spread;
        private FarPoint.Win.Spread.SheetView spread_Sheet;
        private Cloud.SalonFactory.Client.Controls.ButtonS clearButton;
        private Cloud.SalonFactory.Client.Controls.SearchImageButton customerSelectButton;
        private System.Windows.Forms.Label label5;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label countLabel;
        private Cloud.SalonFactory.Client.Controls.TimeHMControl timingTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton nowRadio;
        private System.Windows.Forms.RadioButton intervalRadio;
        private System.Windows.Forms.RadioButton reserveRadio;
        private System.Windows.Forms.RadioButton specifyRadio;
        private System.Windows.Forms.RadioButton birthdayRadio;
        private System.Windows.Forms.RadioButton thankYouRadio;
        private System.Windows.Forms.RadioButton firstRadio;
        private System.Windows.Forms.Panel customerListPanel;
        private Controls.MailMessageControl mailMessageControl1;
        private System.Windows.Forms.Label memoTitleLabel;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox memoTextBox;
        private Cloud.SalonFactory.Client.Controls.Button mailSettingButton;
        private Cloud.SalonFactory.Client.Controls.Button templateLoadButton;
        private System.Windows.Forms.Panel dmEmailKindPanel;
        private System.Windows.Forms.Panel timingPanel;
        private Cloud.SalonFactory.Client.Controls.DateYMD timingDateControl;
        private Controls.SendIntervalControl sendIntervalControl;
        private System.Windows.Forms.Label emailKindLabel;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
        private System.Windows.Forms.Label label;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox overviewTextBox;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private Cloud.SalonFactory.Client.Controls.Button templateUpdateSaveButton;
        private System.Windows.Forms.CheckBox completeReportCheckBox;
        private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel1;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
    }
}
