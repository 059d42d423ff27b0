namespace Cloud.SalonFactory.Main.Shops {
  partial class ReportMailForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportMailForm));
      Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
      this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
      this.commonNameR2Tab1 = new Cloud.SalonFactory.Main.Shops.Controls.CommonNameR2Tab();
      this.tabPanel4 = new Cloud.SalonFactory.Client.Controls.TabPanel();
      this.shopReverseButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.tesShopButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.conditionListControl = new Cloud.SalonFactory.Main.Shops.Controls.MailConditionListControl();
      this.newConditionButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
      this.deleteConditionButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
      this.label7 = new System.Windows.Forms.Label();
      this.detailPanel = new System.Windows.Forms.Panel();
      this.clearButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
      this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
      this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
      this.funcUseKindControl1 = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationControl();
      this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
      this.label11 = new System.Windows.Forms.Label();
      this.mailTimeControl2 = new Cloud.SalonFactory.Main.Shops.Controls.MailTimeControl();
      this.intervalNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
      this.reportTimingIntervalRadio = new System.Windows.Forms.RadioButton();
      this.reportTimingNowRadio = new System.Windows.Forms.RadioButton();
      this.reportTimingSpecifyRadio = new System.Windows.Forms.RadioButton();
      this.tabPanel3 = new Cloud.SalonFactory.Client.Controls.TabPanel();
      this.slipReverseButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.testSlipButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.examplePanel = new System.Windows.Forms.Panel();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label8 = new System.Windows.Forms.Label();
      this.slipMonthlyCheckBox = new System.Windows.Forms.CheckBox();
      this.slipDailyCheckBox = new System.Windows.Forms.CheckBox();
      this.slipMonthlyPanel = new Cloud.SalonFactory.Client.Controls.Frame2();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.slipMonthlyTime = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
      this.slipDailyPanel = new Cloud.SalonFactory.Client.Controls.Frame2();
      this.slipDailyTimeControl = new Cloud.SalonFactory.Main.Shops.Controls.MailTimeControl();
      this.slipDailyTodayRadio = new System.Windows.Forms.RadioButton();
      this.slipDailyYesterdayRadio = new System.Windows.Forms.RadioButton();
      this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
      this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
      this.label12 = new System.Windows.Forms.Label();
      this.mailListControl = new Cloud.SalonFactory.Main.Shops.Controls.MailListControl();
      this.label3 = new System.Windows.Forms.Label();
      this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
      this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
      ((System.ComponentModel.ISupportInitialize)(this.commonNameR2Tab1)).BeginInit();
      this.commonNameR2Tab1.SuspendLayout();
      this.tabPanel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shopReverseButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tesShopButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.newConditionButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.deleteConditionButton)).BeginInit();
      this.detailPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
      this.frame21.SuspendLayout();
      this.tabPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.slipReverseButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.testSlipButton)).BeginInit();
      this.examplePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.slipMonthlyPanel)).BeginInit();
      this.slipMonthlyPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.slipDailyPanel)).BeginInit();
      this.slipDailyPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
      this.frame1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
      this.frame22.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
      this.SuspendLayout();
      // 
      // defaultMenu1
      // 
      this.defaultMenu1.ActiveControl = null;
      this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
      this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
      this.defaultMenu1.Name = "defaultMenu1";
      this.defaultMenu1.Size = new System.Drawing.Size(744, 80);
      this.defaultMenu1.TabIndex = 0;
      this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
      // 
      // commonNameR2Tab1
      // 
      this.commonNameR2Tab1.ActiveIndex = 1;
      this.commonNameR2Tab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.commonNameR2Tab1.Controls.Add(this.tabPanel4);
      this.commonNameR2Tab1.Controls.Add(this.tabPanel3);
      this.commonNameR2Tab1.Location = new System.Drawing.Point(25, 130);
      this.commonNameR2Tab1.Name = "commonNameR2Tab1";
      this.commonNameR2Tab1.Size = new System.Drawing.Size(679, 450);
      this.commonNameR2Tab1.Tab1Text = "売上日報/月報";
      this.commonNameR2Tab1.Tab2Text = "店舗運営日報";
      this.commonNameR2Tab1.TabIndex = 67;
      this.commonNameR2Tab1.TabStop = false;
      this.commonNameR2Tab1.Text = "commonNameR2Tab1";
      this.commonNameR2Tab1.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.commonNameR2Tab1_PanelIndexChanging);
      // 
      // tabPanel4
      // 
      this.tabPanel4.Controls.Add(this.shopReverseButton);
      this.tabPanel4.Controls.Add(this.tesShopButton);
      this.tabPanel4.Controls.Add(this.conditionListControl);
      this.tabPanel4.Controls.Add(this.newConditionButton);
      this.tabPanel4.Controls.Add(this.deleteConditionButton);
      this.tabPanel4.Controls.Add(this.label7);
      this.tabPanel4.Controls.Add(this.detailPanel);
      this.tabPanel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tabPanel4.Location = new System.Drawing.Point(15, 35);
      this.tabPanel4.Name = "tabPanel4";
      this.tabPanel4.Size = new System.Drawing.Size(649, 399);
      this.tabPanel4.TabIndex = 1;
      this.tabPanel4.TabWidth = 0;
      // 
      // shopReverseButton
      // 
      this.shopReverseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.shopReverseButton.ForeImage = null;
      this.shopReverseButton.Location = new System.Drawing.Point(419, 367);
      this.shopReverseButton.Name = "shopReverseButton";
      this.shopReverseButton.Size = new System.Drawing.Size(131, 32);
      this.shopReverseButton.TabIndex = 72;
      this.shopReverseButton.Text = "変更前の内容に戻す";
      this.shopReverseButton.Click += new System.EventHandler(this.reverseMailListButton_Click);
      // 
      // tesShopButton
      // 
      this.tesShopButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.tesShopButton.ForeImage = null;
      this.tesShopButton.Location = new System.Drawing.Point(554, 367);
      this.tesShopButton.Name = "tesShopButton";
      this.tesShopButton.Size = new System.Drawing.Size(80, 32);
      this.tesShopButton.TabIndex = 9;
      this.tesShopButton.Text = "テスト送信";
      this.tesShopButton.Click += new System.EventHandler(this.tesShopButton_Click);
      // 
      // conditionListControl
      // 
      this.conditionListControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.conditionListControl.AutoScroll = true;
      this.conditionListControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.conditionListControl.Location = new System.Drawing.Point(7, 26);
      this.conditionListControl.Name = "conditionListControl";
      this.conditionListControl.Size = new System.Drawing.Size(265, 373);
      this.conditionListControl.TabIndex = 9;
      this.conditionListControl.CheckedChanged += new System.EventHandler(this.conditionListControl_CheckedChanged);
      this.conditionListControl.SelectedChanged += new System.EventHandler(this.conditionListControl_SelectedChanged);
      this.conditionListControl.SelectedChanging += new System.ComponentModel.CancelEventHandler(this.conditionListControl_SelectedChanging);
      // 
      // newConditionButton
      // 
      this.newConditionButton.Location = new System.Drawing.Point(231, 0);
      this.newConditionButton.Name = "newConditionButton";
      this.newConditionButton.Size = new System.Drawing.Size(40, 20);
      this.newConditionButton.TabIndex = 8;
      this.newConditionButton.Text = "新規";
      this.newConditionButton.Click += new System.EventHandler(this.newConditionButton_Click);
      // 
      // deleteConditionButton
      // 
      this.deleteConditionButton.Location = new System.Drawing.Point(185, 0);
      this.deleteConditionButton.Name = "deleteConditionButton";
      this.deleteConditionButton.Size = new System.Drawing.Size(40, 20);
      this.deleteConditionButton.TabIndex = 7;
      this.deleteConditionButton.Text = "削除";
      this.deleteConditionButton.Click += new System.EventHandler(this.deleteConditionButton_Click);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label7.Location = new System.Drawing.Point(10, 4);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(114, 12);
      this.label7.TabIndex = 6;
      this.label7.Text = "メール通知条件一覧";
      // 
      // detailPanel
      // 
      this.detailPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.detailPanel.Controls.Add(this.clearButton);
      this.detailPanel.Controls.Add(this.label6);
      this.detailPanel.Controls.Add(this.label5);
      this.detailPanel.Controls.Add(this.line3);
      this.detailPanel.Controls.Add(this.line2);
      this.detailPanel.Controls.Add(this.line1);
      this.detailPanel.Controls.Add(this.funcUseKindControl1);
      this.detailPanel.Controls.Add(this.frame21);
      this.detailPanel.Enabled = false;
      this.detailPanel.Location = new System.Drawing.Point(288, 0);
      this.detailPanel.Name = "detailPanel";
      this.detailPanel.Size = new System.Drawing.Size(347, 361);
      this.detailPanel.TabIndex = 0;
      // 
      // clearButton
      // 
      this.clearButton.Location = new System.Drawing.Point(294, 2);
      this.clearButton.Name = "clearButton";
      this.clearButton.Size = new System.Drawing.Size(49, 22);
      this.clearButton.TabIndex = 6;
      this.clearButton.Text = "クリア";
      this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label6.Location = new System.Drawing.Point(4, 4);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(88, 12);
      this.label6.TabIndex = 5;
      this.label6.Text = "メール通知内容";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label5.Location = new System.Drawing.Point(3, 212);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(99, 12);
      this.label5.TabIndex = 4;
      this.label5.Text = "通知するタイミング";
      // 
      // line3
      // 
      this.line3.Location = new System.Drawing.Point(342, 27);
      this.line3.Name = "line3";
      this.line3.Size = new System.Drawing.Size(1, 178);
      this.line3.TabIndex = 2;
      this.line3.Text = "line3";
      // 
      // line2
      // 
      this.line2.Location = new System.Drawing.Point(5, 27);
      this.line2.Name = "line2";
      this.line2.Size = new System.Drawing.Size(338, 1);
      this.line2.TabIndex = 2;
      this.line2.Text = "line2";
      // 
      // line1
      // 
      this.line1.Location = new System.Drawing.Point(5, 205);
      this.line1.Name = "line1";
      this.line1.Size = new System.Drawing.Size(338, 1);
      this.line1.TabIndex = 1;
      this.line1.Text = "line1";
      // 
      // funcUseKindControl1
      // 
      this.funcUseKindControl1.AutoScroll = true;
      this.funcUseKindControl1.Location = new System.Drawing.Point(5, 27);
      this.funcUseKindControl1.Name = "funcUseKindControl1";
      this.funcUseKindControl1.Size = new System.Drawing.Size(338, 178);
      this.funcUseKindControl1.TabIndex = 1;
      // 
      // frame21
      // 
      this.frame21.BackColor = System.Drawing.Color.White;
      this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
      this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.frame21.Controls.Add(this.label11);
      this.frame21.Controls.Add(this.mailTimeControl2);
      this.frame21.Controls.Add(this.intervalNumeric);
      this.frame21.Controls.Add(this.reportTimingIntervalRadio);
      this.frame21.Controls.Add(this.reportTimingNowRadio);
      this.frame21.Controls.Add(this.reportTimingSpecifyRadio);
      this.frame21.Location = new System.Drawing.Point(-2, 227);
      this.frame21.Name = "frame21";
      this.frame21.Size = new System.Drawing.Size(349, 134);
      this.frame21.TabIndex = 1;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label11.Location = new System.Drawing.Point(208, 108);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(48, 12);
      this.label11.TabIndex = 11;
      this.label11.Text = "時間おき";
      // 
      // mailTimeControl2
      // 
      this.mailTimeControl2.Enabled = false;
      this.mailTimeControl2.Location = new System.Drawing.Point(96, 28);
      this.mailTimeControl2.Name = "mailTimeControl2";
      this.mailTimeControl2.Size = new System.Drawing.Size(187, 72);
      this.mailTimeControl2.TabIndex = 10;
      // 
      // intervalNumeric
      // 
      this.intervalNumeric.AllowEmpty = false;
      this.intervalNumeric.ButtonPosition = 3;
      this.intervalNumeric.Enabled = false;
      this.intervalNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.intervalNumeric.Location = new System.Drawing.Point(99, 103);
      this.intervalNumeric.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
      this.intervalNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.intervalNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.intervalNumeric.Name = "intervalNumeric";
      this.intervalNumeric.Size = new System.Drawing.Size(106, 20);
      this.intervalNumeric.TabIndex = 9;
      this.intervalNumeric.UnitText = "";
      this.intervalNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // reportTimingIntervalRadio
      // 
      this.reportTimingIntervalRadio.AutoSize = true;
      this.reportTimingIntervalRadio.Location = new System.Drawing.Point(20, 106);
      this.reportTimingIntervalRadio.Name = "reportTimingIntervalRadio";
      this.reportTimingIntervalRadio.Size = new System.Drawing.Size(71, 16);
      this.reportTimingIntervalRadio.TabIndex = 8;
      this.reportTimingIntervalRadio.Text = "通知間隔";
      this.reportTimingIntervalRadio.UseVisualStyleBackColor = true;
      this.reportTimingIntervalRadio.CheckedChanged += new System.EventHandler(this.timing_CheckedChanged);
      // 
      // reportTimingNowRadio
      // 
      this.reportTimingNowRadio.AutoSize = true;
      this.reportTimingNowRadio.Checked = true;
      this.reportTimingNowRadio.Location = new System.Drawing.Point(20, 10);
      this.reportTimingNowRadio.Name = "reportTimingNowRadio";
      this.reportTimingNowRadio.Size = new System.Drawing.Size(74, 16);
      this.reportTimingNowRadio.TabIndex = 4;
      this.reportTimingNowRadio.TabStop = true;
      this.reportTimingNowRadio.Text = "すぐに通知";
      this.reportTimingNowRadio.UseVisualStyleBackColor = true;
      this.reportTimingNowRadio.CheckedChanged += new System.EventHandler(this.timing_CheckedChanged);
      // 
      // reportTimingSpecifyRadio
      // 
      this.reportTimingSpecifyRadio.AutoSize = true;
      this.reportTimingSpecifyRadio.Location = new System.Drawing.Point(20, 31);
      this.reportTimingSpecifyRadio.Name = "reportTimingSpecifyRadio";
      this.reportTimingSpecifyRadio.Size = new System.Drawing.Size(71, 16);
      this.reportTimingSpecifyRadio.TabIndex = 3;
      this.reportTimingSpecifyRadio.Text = "時間指定";
      this.reportTimingSpecifyRadio.TextAlign = System.Drawing.ContentAlignment.TopLeft;
      this.reportTimingSpecifyRadio.UseVisualStyleBackColor = true;
      this.reportTimingSpecifyRadio.CheckedChanged += new System.EventHandler(this.timing_CheckedChanged);
      // 
      // tabPanel3
      // 
      this.tabPanel3.Controls.Add(this.slipReverseButton);
      this.tabPanel3.Controls.Add(this.testSlipButton);
      this.tabPanel3.Controls.Add(this.examplePanel);
      this.tabPanel3.Controls.Add(this.slipMonthlyCheckBox);
      this.tabPanel3.Controls.Add(this.slipDailyCheckBox);
      this.tabPanel3.Controls.Add(this.slipMonthlyPanel);
      this.tabPanel3.Controls.Add(this.slipDailyPanel);
      this.tabPanel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tabPanel3.Location = new System.Drawing.Point(15, 35);
      this.tabPanel3.Name = "tabPanel3";
      this.tabPanel3.Size = new System.Drawing.Size(649, 399);
      this.tabPanel3.TabIndex = 0;
      this.tabPanel3.TabWidth = 0;
      // 
      // slipReverseButton
      // 
      this.slipReverseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.slipReverseButton.ForeImage = null;
      this.slipReverseButton.Location = new System.Drawing.Point(417, 107);
      this.slipReverseButton.Name = "slipReverseButton";
      this.slipReverseButton.Size = new System.Drawing.Size(131, 32);
      this.slipReverseButton.TabIndex = 76;
      this.slipReverseButton.Text = "変更前の内容に戻す";
      this.slipReverseButton.Click += new System.EventHandler(this.slipReverseButton_Click);
      // 
      // testSlipButton
      // 
      this.testSlipButton.ForeImage = null;
      this.testSlipButton.Location = new System.Drawing.Point(552, 107);
      this.testSlipButton.Name = "testSlipButton";
      this.testSlipButton.Size = new System.Drawing.Size(80, 32);
      this.testSlipButton.TabIndex = 11;
      this.testSlipButton.Text = "テスト送信";
      this.testSlipButton.Click += new System.EventHandler(this.testSlipMonthlyButton_Click);
      // 
      // examplePanel
      // 
      this.examplePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(248)))), ((int)(((byte)(250)))));
      this.examplePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.examplePanel.Controls.Add(this.label10);
      this.examplePanel.Controls.Add(this.label9);
      this.examplePanel.Controls.Add(this.pictureBox2);
      this.examplePanel.Controls.Add(this.pictureBox1);
      this.examplePanel.Controls.Add(this.label8);
      this.examplePanel.Location = new System.Drawing.Point(8, 142);
      this.examplePanel.Name = "examplePanel";
      this.examplePanel.Size = new System.Drawing.Size(624, 264);
      this.examplePanel.TabIndex = 75;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.BackColor = System.Drawing.Color.Transparent;
      this.label10.Font = new System.Drawing.Font("MS UI Gothic", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.label10.Location = new System.Drawing.Point(17, 146);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(164, 12);
      this.label10.TabIndex = 78;
      this.label10.Text = "例）当日22:00に設定した場合";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.BackColor = System.Drawing.Color.Transparent;
      this.label9.Font = new System.Drawing.Font("MS UI Gothic", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.label9.Location = new System.Drawing.Point(17, 33);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(164, 12);
      this.label9.TabIndex = 77;
      this.label9.Text = "例）前日10:00に設定した場合";
      // 
      // pictureBox2
      // 
      this.pictureBox2.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.ReportExample02;
      this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.pictureBox2.Location = new System.Drawing.Point(19, 161);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(476, 88);
      this.pictureBox2.TabIndex = 76;
      this.pictureBox2.TabStop = false;
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.ReportExapmle01;
      this.pictureBox1.Location = new System.Drawing.Point(19, 48);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(476, 93);
      this.pictureBox1.TabIndex = 75;
      this.pictureBox1.TabStop = false;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label8.Location = new System.Drawing.Point(17, 10);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(107, 12);
      this.label8.TabIndex = 72;
      this.label8.Text = "売上日報の設定例";
      // 
      // slipMonthlyCheckBox
      // 
      this.slipMonthlyCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.slipMonthlyCheckBox.AutoSize = true;
      this.slipMonthlyCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.slipMonthlyCheckBox.Location = new System.Drawing.Point(340, 1);
      this.slipMonthlyCheckBox.Name = "slipMonthlyCheckBox";
      this.slipMonthlyCheckBox.Size = new System.Drawing.Size(76, 16);
      this.slipMonthlyCheckBox.TabIndex = 3;
      this.slipMonthlyCheckBox.Text = "売上月報";
      this.slipMonthlyCheckBox.UseVisualStyleBackColor = true;
      this.slipMonthlyCheckBox.CheckedChanged += new System.EventHandler(this.slipMonthlyCheckBox_CheckedChanged);
      // 
      // slipDailyCheckBox
      // 
      this.slipDailyCheckBox.AutoSize = true;
      this.slipDailyCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.slipDailyCheckBox.Location = new System.Drawing.Point(8, 1);
      this.slipDailyCheckBox.Name = "slipDailyCheckBox";
      this.slipDailyCheckBox.Size = new System.Drawing.Size(76, 16);
      this.slipDailyCheckBox.TabIndex = 2;
      this.slipDailyCheckBox.Text = "売上日報";
      this.slipDailyCheckBox.UseVisualStyleBackColor = true;
      this.slipDailyCheckBox.CheckedChanged += new System.EventHandler(this.slipDailyCheckBox_CheckedChanged);
      // 
      // slipMonthlyPanel
      // 
      this.slipMonthlyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.slipMonthlyPanel.BackColor = System.Drawing.Color.White;
      this.slipMonthlyPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slipMonthlyPanel.BackgroundImage")));
      this.slipMonthlyPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.slipMonthlyPanel.Controls.Add(this.label2);
      this.slipMonthlyPanel.Controls.Add(this.label1);
      this.slipMonthlyPanel.Controls.Add(this.slipMonthlyTime);
      this.slipMonthlyPanel.Enabled = false;
      this.slipMonthlyPanel.Location = new System.Drawing.Point(336, 23);
      this.slipMonthlyPanel.Name = "slipMonthlyPanel";
      this.slipMonthlyPanel.Size = new System.Drawing.Size(299, 77);
      this.slipMonthlyPanel.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(203, 14);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(38, 12);
      this.label2.TabIndex = 8;
      this.label2.Text = "に通知";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(21, 14);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(59, 12);
      this.label1.TabIndex = 7;
      this.label1.Text = "毎月１日の";
      // 
      // slipMonthlyTime
      // 
      this.slipMonthlyTime.Hour = 19;
      this.slipMonthlyTime.Location = new System.Drawing.Point(93, 10);
      this.slipMonthlyTime.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.slipMonthlyTime.MinuteIncrement = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.slipMonthlyTime.Minutes = 20;
      this.slipMonthlyTime.Name = "slipMonthlyTime";
      this.slipMonthlyTime.Size = new System.Drawing.Size(104, 20);
      this.slipMonthlyTime.TabIndex = 6;
      time1.Hour = 19;
      time1.Minute = 20;
      this.slipMonthlyTime.Value = time1;
      this.slipMonthlyTime.ZeroReturn = false;
      // 
      // slipDailyPanel
      // 
      this.slipDailyPanel.BackColor = System.Drawing.Color.White;
      this.slipDailyPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slipDailyPanel.BackgroundImage")));
      this.slipDailyPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.slipDailyPanel.Controls.Add(this.slipDailyTimeControl);
      this.slipDailyPanel.Controls.Add(this.slipDailyTodayRadio);
      this.slipDailyPanel.Controls.Add(this.slipDailyYesterdayRadio);
      this.slipDailyPanel.Enabled = false;
      this.slipDailyPanel.Location = new System.Drawing.Point(4, 23);
      this.slipDailyPanel.Name = "slipDailyPanel";
      this.slipDailyPanel.Size = new System.Drawing.Size(291, 116);
      this.slipDailyPanel.TabIndex = 0;
      // 
      // slipDailyTimeControl
      // 
      this.slipDailyTimeControl.Location = new System.Drawing.Point(21, 33);
      this.slipDailyTimeControl.Name = "slipDailyTimeControl";
      this.slipDailyTimeControl.Size = new System.Drawing.Size(188, 72);
      this.slipDailyTimeControl.TabIndex = 5;
      // 
      // slipDailyTodayRadio
      // 
      this.slipDailyTodayRadio.AutoSize = true;
      this.slipDailyTodayRadio.Location = new System.Drawing.Point(92, 12);
      this.slipDailyTodayRadio.Name = "slipDailyTodayRadio";
      this.slipDailyTodayRadio.Size = new System.Drawing.Size(47, 16);
      this.slipDailyTodayRadio.TabIndex = 4;
      this.slipDailyTodayRadio.Text = "当日";
      this.slipDailyTodayRadio.UseVisualStyleBackColor = true;
      // 
      // slipDailyYesterdayRadio
      // 
      this.slipDailyYesterdayRadio.AutoSize = true;
      this.slipDailyYesterdayRadio.Checked = true;
      this.slipDailyYesterdayRadio.Location = new System.Drawing.Point(23, 12);
      this.slipDailyYesterdayRadio.Name = "slipDailyYesterdayRadio";
      this.slipDailyYesterdayRadio.Size = new System.Drawing.Size(47, 16);
      this.slipDailyYesterdayRadio.TabIndex = 3;
      this.slipDailyYesterdayRadio.TabStop = true;
      this.slipDailyYesterdayRadio.Text = "前日";
      this.slipDailyYesterdayRadio.TextAlign = System.Drawing.ContentAlignment.TopLeft;
      this.slipDailyYesterdayRadio.UseVisualStyleBackColor = true;
      // 
      // frame1
      // 
      this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.frame1.BackColor = System.Drawing.Color.White;
      this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
      this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.frame1.Controls.Add(this.frame22);
      this.frame1.Controls.Add(this.title1);
      this.frame1.Controls.Add(this.messageKindLabel1);
      this.frame1.Controls.Add(this.commonNameR2Tab1);
      this.frame1.Location = new System.Drawing.Point(12, 86);
      this.frame1.Name = "frame1";
      this.frame1.Size = new System.Drawing.Size(720, 606);
      this.frame1.TabIndex = 68;
      // 
      // frame22
      // 
      this.frame22.BackColor = System.Drawing.Color.White;
      this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
      this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.frame22.Controls.Add(this.label12);
      this.frame22.Controls.Add(this.mailListControl);
      this.frame22.Controls.Add(this.label3);
      this.frame22.Location = new System.Drawing.Point(202, 22);
      this.frame22.Name = "frame22";
      this.frame22.Size = new System.Drawing.Size(497, 106);
      this.frame22.TabIndex = 72;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label12.Location = new System.Drawing.Point(15, 26);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(76, 12);
      this.label12.TabIndex = 73;
      this.label12.Text = "メールアドレス";
      // 
      // mailListControl
      // 
      this.mailListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.mailListControl.AutoScroll = true;
      this.mailListControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.mailListControl.Location = new System.Drawing.Point(114, 12);
      this.mailListControl.Name = "mailListControl";
      this.mailListControl.Size = new System.Drawing.Size(369, 81);
      this.mailListControl.TabIndex = 69;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label3.Location = new System.Drawing.Point(15, 12);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(31, 12);
      this.label3.TabIndex = 71;
      this.label3.Text = "通知";
      // 
      // title1
      // 
      this.title1.IsAvailable = false;
      this.title1.Location = new System.Drawing.Point(25, 22);
      this.title1.Name = "title1";
      this.title1.Size = new System.Drawing.Size(170, 25);
      this.title1.TabIndex = 70;
      this.title1.TabStop = false;
      this.title1.Text = "メール通知設定";
      this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ShopIcon;
      // 
      // messageKindLabel1
      // 
      this.messageKindLabel1.AutoSize = true;
      this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.messageKindLabel1.Location = new System.Drawing.Point(23, 93);
      this.messageKindLabel1.Name = "messageKindLabel1";
      this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
      this.messageKindLabel1.TabIndex = 68;
      this.messageKindLabel1.Text = "messageKindLabel1";
      // 
      // ReportMailForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(744, 704);
      this.Controls.Add(this.frame1);
      this.Controls.Add(this.defaultMenu1);
      this.Name = "ReportMailForm";
      this.Text = "MailEnvironmentForm";
      ((System.ComponentModel.ISupportInitialize)(this.commonNameR2Tab1)).EndInit();
      this.commonNameR2Tab1.ResumeLayout(false);
      this.tabPanel4.ResumeLayout(false);
      this.tabPanel4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shopReverseButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tesShopButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.newConditionButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.deleteConditionButton)).EndInit();
      this.detailPanel.ResumeLayout(false);
      this.detailPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
      this.frame21.ResumeLayout(false);
      this.frame21.PerformLayout();
      this.tabPanel3.ResumeLayout(false);
      this.tabPanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.slipReverseButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.testSlipButton)).EndInit();
      this.examplePanel.ResumeLayout(false);
      this.examplePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.slipMonthlyPanel)).EndInit();
      this.slipMonthlyPanel.ResumeLayout(false);
      this.slipMonthlyPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.slipDailyPanel)).EndInit();
      this.slipDailyPanel.ResumeLayout(false);
      this.slipDailyPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
      this.frame1.ResumeLayout(false);
      this.frame1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
      this.frame22.ResumeLayout(false);
      this.frame22.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
    private Cloud.SalonFactory.Main.Shops.Controls.CommonNameR2Tab commonNameR2Tab1;
    private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel4;
    private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel3;
    private Cloud.SalonFactory.Client.Controls.Frame frame1;
    private System.Windows.Forms.CheckBox slipMonthlyCheckBox;
    private System.Windows.Forms.CheckBox slipDailyCheckBox;
    private Cloud.SalonFactory.Client.Controls.Frame2 slipMonthlyPanel;
    private Cloud.SalonFactory.Client.Controls.Frame2 slipDailyPanel;
    private System.Windows.Forms.RadioButton slipDailyTodayRadio;
    private System.Windows.Forms.RadioButton slipDailyYesterdayRadio;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Cloud.SalonFactory.Client.Controls.TimeHMControl slipMonthlyTime;
    private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
    private Cloud.SalonFactory.Main.Shops.Controls.MailListControl mailListControl;
    private System.Windows.Forms.Label label3;
    private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
    private System.Windows.Forms.Panel detailPanel;
    private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
    private System.Windows.Forms.RadioButton reportTimingIntervalRadio;
    private System.Windows.Forms.RadioButton reportTimingNowRadio;
    private System.Windows.Forms.RadioButton reportTimingSpecifyRadio;
    private Cloud.SalonFactory.Client.Controls.Numeric2 intervalNumeric;
    private Cloud.SalonFactory.Main.Shops.Controls.MailTimeControl mailTimeControl2;
    private Cloud.SalonFactory.Main.Shops.Controls.MailTimeControl slipDailyTimeControl;
    private Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationControl funcUseKindControl1;
    private Cloud.SalonFactory.Client.Controls.Line line3;
    private Cloud.SalonFactory.Client.Controls.Line line2;
    private Cloud.SalonFactory.Client.Controls.Line line1;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private Cloud.SalonFactory.Client.Controls.ButtonSS newConditionButton;
    private Cloud.SalonFactory.Client.Controls.ButtonSS deleteConditionButton;
    private System.Windows.Forms.Label label7;
    private Cloud.SalonFactory.Client.Controls.ButtonS clearButton;
    private Cloud.SalonFactory.Client.Controls.Button tesShopButton;
    private Cloud.SalonFactory.Main.Shops.Controls.MailConditionListControl conditionListControl;
    private Cloud.SalonFactory.Client.Controls.Button testSlipButton;
    private Cloud.SalonFactory.Client.Controls.Button shopReverseButton;
    private System.Windows.Forms.Panel examplePanel;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label11;
    private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
    private System.Windows.Forms.Label label12;
    private Cloud.SalonFactory.Client.Controls.Button slipReverseButton;
  }
}
