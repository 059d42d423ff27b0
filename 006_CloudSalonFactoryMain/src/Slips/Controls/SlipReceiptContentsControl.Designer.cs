namespace Cloud.SalonFactory.Main.Slips.Controls
{
    partial class SlipReceiptContentsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.slipNumberPanel = new ReceiptContentsKindPanel();
            this.shopNamePanel = new ReceiptContentsKindPanel();
            this.shopNameLabel = new System.Windows.Forms.Label();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.imagePanel = new ReceiptContentsKindPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.imagePathTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.referenceButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.qrCodePanel = new ReceiptContentsKindPanel();
            this.qrTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.smallRadioButton = new System.Windows.Forms.RadioButton();
            this.bigRadioButton = new System.Windows.Forms.RadioButton();
            this.middleRadioButton = new System.Windows.Forms.RadioButton();
            this.slipPanel = new ReceiptContentsKindPanel();
            this.pointCheckBox = new System.Windows.Forms.CheckBox();
            this.freePanel = new ReceiptContentsKindPanel();
            this.freeTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.leaderChargePanel = new ReceiptContentsKindPanel();
            this.mainEmployeeLabel = new System.Windows.Forms.Label();
            this.leaderFamilyNameOnlyKanjiCheckBox = new System.Windows.Forms.CheckBox();
            this.leaderStaffCodeOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.leaderFamilyNameOnlyKanaCheckBox = new System.Windows.Forms.CheckBox();
            this.cashChargePanel = new ReceiptContentsKindPanel();
            this.cashEmployeeLabel = new System.Windows.Forms.Label();
            this.cashFamilyNameOnlyKanaCheckBox = new System.Windows.Forms.CheckBox();
            this.cashStaffCodeOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.cashFamilyNameOnlyKanjiCheckBox = new System.Windows.Forms.CheckBox();
            this.customerNamePanel = new ReceiptContentsKindPanel();
            this.customerNameLabel = new System.Windows.Forms.Label();
            this.telPanel = new ReceiptContentsKindPanel();
            this.telLabel = new System.Windows.Forms.Label();
            this.addressPanel = new ReceiptContentsKindPanel();
            this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
            this.notPrefectureCheckBox = new System.Windows.Forms.CheckBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.notPostCodeCheckBox = new System.Windows.Forms.CheckBox();
            this.dateTimePanel = new ReceiptContentsKindPanel();
            this.dateCheckBox = new System.Windows.Forms.CheckBox();
            this.timeCheckBox = new System.Windows.Forms.CheckBox();
            this.dateTimeLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.shopNamePanel.SuspendLayout();
            this.imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceButton)).BeginInit();
            this.qrCodePanel.SuspendLayout();
            this.slipPanel.SuspendLayout();
            this.freePanel.SuspendLayout();
            this.leaderChargePanel.SuspendLayout();
            this.cashChargePanel.SuspendLayout();
            this.customerNamePanel.SuspendLayout();
            this.telPanel.SuspendLayout();
            this.addressPanel.SuspendLayout();
            this.dateTimePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.line2);
            this.panel1.Controls.Add(this.line1);
            this.panel1.Controls.Add(this.slipNumberPanel);
            this.panel1.Controls.Add(this.shopNamePanel);
            this.panel1.Controls.Add(this.line3);
            this.panel1.Controls.Add(this.imagePanel);
            this.panel1.Controls.Add(this.qrCodePanel);
            this.panel1.Controls.Add(this.slipPanel);
            this.panel1.Controls.Add(this.freePanel);
            this.panel1.Controls.Add(this.leaderChargePanel);
            this.panel1.Controls.Add(this.cashChargePanel);
            this.panel1.Controls.Add(this.customerNamePanel);
            this.panel1.Controls.Add(this.telPanel);
            this.panel1.Controls.Add(this.addressPanel);
            this.panel1.Controls.Add(this.dateTimePanel);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(351, 665);
            this.panel1.TabIndex = 60;
            // 
            // line2
            // 
            this.line2.Location = new System.Drawing.Point(328, 4);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(1, 661);
            this.line2.TabIndex = 81;
            this.line2.Text = "line2";
            // 
            // line1
            // 
            this.line1.Location = new System.Drawing.Point(4, 3);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1, 662);
            this.line1.TabIndex = 79;
            this.line1.Text = "line1";
            // 
            // slipNumberPanel
            // 
            this.slipNumberPanel.Location = new System.Drawing.Point(4, 25);
            this.slipNumberPanel.Name = "slipNumberPanel";
            this.slipNumberPanel.PatsTitleText = "伝票番号";
            this.slipNumberPanel.ReceiptContentsKind = null;
            this.slipNumberPanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.slipNumberPanel.Size = new System.Drawing.Size(325, 22);
            this.slipNumberPanel.TabIndex = 69;
            this.slipNumberPanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // shopNamePanel
            // 
            this.shopNamePanel.Controls.Add(this.shopNameLabel);
            this.shopNamePanel.Location = new System.Drawing.Point(4, 47);
            this.shopNamePanel.Name = "shopNamePanel";
            this.shopNamePanel.PatsTitleText = "店舗名";
            this.shopNamePanel.ReceiptContentsKind = null;
            this.shopNamePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.shopNamePanel.Size = new System.Drawing.Size(325, 34);
            this.shopNamePanel.TabIndex = 70;
            this.shopNamePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // shopNameLabel
            // 
            this.shopNameLabel.AutoSize = true;
            this.shopNameLabel.Location = new System.Drawing.Point(5, 19);
            this.shopNameLabel.Name = "shopNameLabel";
            this.shopNameLabel.Size = new System.Drawing.Size(35, 12);
            this.shopNameLabel.TabIndex = 13;
            this.shopNameLabel.Text = "label1";
            // 
            // line3
            // 
            this.line3.Location = new System.Drawing.Point(4, 664);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(314, 1);
            this.line3.TabIndex = 80;
            this.line3.Text = "line3";
            // 
            // imagePanel
            // 
            this.imagePanel.Controls.Add(this.label1);
            this.imagePanel.Controls.Add(this.imagePathTextBox);
            this.imagePanel.Controls.Add(this.referenceButton);
            this.imagePanel.Location = new System.Drawing.Point(4, 597);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.PatsTitleText = "画像の読み込み";
            this.imagePanel.ReceiptContentsKind = null;
            this.imagePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.imagePanel.Size = new System.Drawing.Size(325, 68);
            this.imagePanel.TabIndex = 78;
            this.imagePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "※256色以下のビットマップデータに限ります";
            // 
            // imagePathTextBox
            // 
            this.imagePathTextBox.Location = new System.Drawing.Point(5, 19);
            this.imagePathTextBox.Name = "imagePathTextBox";
            this.imagePathTextBox.Size = new System.Drawing.Size(219, 19);
            this.imagePathTextBox.TabIndex = 8;
            this.imagePathTextBox.Enter += new System.EventHandler(this.imagePathTextBox_Enter);
            // 
            // referenceButton
            // 
            this.referenceButton.Location = new System.Drawing.Point(230, 18);
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(40, 20);
            this.referenceButton.TabIndex = 9;
            this.referenceButton.Text = "参照";
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // qrCodePanel
            // 
            this.qrCodePanel.Controls.Add(this.qrTextBox);
            this.qrCodePanel.Controls.Add(this.smallRadioButton);
            this.qrCodePanel.Controls.Add(this.bigRadioButton);
            this.qrCodePanel.Controls.Add(this.middleRadioButton);
            this.qrCodePanel.Location = new System.Drawing.Point(4, 536);
            this.qrCodePanel.Name = "qrCodePanel";
            this.qrCodePanel.PatsTitleText = "QRコード";
            this.qrCodePanel.ReceiptContentsKind = null;
            this.qrCodePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.qrCodePanel.Size = new System.Drawing.Size(325, 61);
            this.qrCodePanel.TabIndex = 77;
            this.qrCodePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // qrTextBox
            // 
            this.qrTextBox.Location = new System.Drawing.Point(5, 19);
            this.qrTextBox.Name = "qrTextBox";
            this.qrTextBox.Size = new System.Drawing.Size(279, 19);
            this.qrTextBox.TabIndex = 8;
            this.qrTextBox.Enter += new System.EventHandler(this.qrCodeControls_Enter);
            // 
            // smallRadioButton
            // 
            this.smallRadioButton.AutoSize = true;
            this.smallRadioButton.Location = new System.Drawing.Point(87, 42);
            this.smallRadioButton.Name = "smallRadioButton";
            this.smallRadioButton.Size = new System.Drawing.Size(35, 16);
            this.smallRadioButton.TabIndex = 2;
            this.smallRadioButton.TabStop = true;
            this.smallRadioButton.Text = "小";
            this.smallRadioButton.UseVisualStyleBackColor = true;
            this.smallRadioButton.Enter += new System.EventHandler(this.qrCodeControls_Enter);
            // 
            // bigRadioButton
            // 
            this.bigRadioButton.AutoSize = true;
            this.bigRadioButton.Location = new System.Drawing.Point(5, 42);
            this.bigRadioButton.Name = "bigRadioButton";
            this.bigRadioButton.Size = new System.Drawing.Size(35, 16);
            this.bigRadioButton.TabIndex = 0;
            this.bigRadioButton.TabStop = true;
            this.bigRadioButton.Text = "大";
            this.bigRadioButton.UseVisualStyleBackColor = true;
            this.bigRadioButton.Enter += new System.EventHandler(this.qrCodeControls_Enter);
            // 
            // middleRadioButton
            // 
            this.middleRadioButton.AutoSize = true;
            this.middleRadioButton.Location = new System.Drawing.Point(46, 42);
            this.middleRadioButton.Name = "middleRadioButton";
            this.middleRadioButton.Size = new System.Drawing.Size(35, 16);
            this.middleRadioButton.TabIndex = 1;
            this.middleRadioButton.TabStop = true;
            this.middleRadioButton.Text = "中";
            this.middleRadioButton.UseVisualStyleBackColor = true;
            this.middleRadioButton.Enter += new System.EventHandler(this.qrCodeControls_Enter);
            // 
            // slipPanel
            // 
            this.slipPanel.Controls.Add(this.pointCheckBox);
            this.slipPanel.Location = new System.Drawing.Point(4, 497);
            this.slipPanel.Name = "slipPanel";
            this.slipPanel.PatsTitleText = "売上明細";
            this.slipPanel.ReceiptContentsKind = null;
            this.slipPanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.slipPanel.Size = new System.Drawing.Size(325, 39);
            this.slipPanel.TabIndex = 76;
            this.slipPanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // pointCheckBox
            // 
            this.pointCheckBox.AutoSize = true;
            this.pointCheckBox.Location = new System.Drawing.Point(5, 20);
            this.pointCheckBox.Name = "pointCheckBox";
            this.pointCheckBox.Size = new System.Drawing.Size(169, 16);
            this.pointCheckBox.TabIndex = 21;
            this.pointCheckBox.Text = "売上明細にポイントを印字する";
            this.pointCheckBox.UseVisualStyleBackColor = true;
            this.pointCheckBox.Enter += new System.EventHandler(this.pointCheckBox_Enter);
            // 
            // freePanel
            // 
            this.freePanel.Controls.Add(this.freeTextBox);
            this.freePanel.Location = new System.Drawing.Point(4, 415);
            this.freePanel.Name = "freePanel";
            this.freePanel.PatsTitleText = "自由入力";
            this.freePanel.ReceiptContentsKind = null;
            this.freePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.freePanel.Size = new System.Drawing.Size(325, 82);
            this.freePanel.TabIndex = 75;
            this.freePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // freeTextBox
            // 
            this.freeTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.freeTextBox.Location = new System.Drawing.Point(5, 26);
            this.freeTextBox.Multiline = true;
            this.freeTextBox.Name = "freeTextBox";
            this.freeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.freeTextBox.Size = new System.Drawing.Size(266, 53);
            this.freeTextBox.TabIndex = 13;
            this.freeTextBox.Enter += new System.EventHandler(this.freeTextBox_Enter);
            // 
            // leaderChargePanel
            // 
            this.leaderChargePanel.Controls.Add(this.mainEmployeeLabel);
            this.leaderChargePanel.Controls.Add(this.leaderFamilyNameOnlyKanjiCheckBox);
            this.leaderChargePanel.Controls.Add(this.leaderStaffCodeOnlyCheckBox);
            this.leaderChargePanel.Controls.Add(this.leaderFamilyNameOnlyKanaCheckBox);
            this.leaderChargePanel.Location = new System.Drawing.Point(4, 324);
            this.leaderChargePanel.Name = "leaderChargePanel";
            this.leaderChargePanel.PatsTitleText = "主担当者名";
            this.leaderChargePanel.ReceiptContentsKind = null;
            this.leaderChargePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.leaderChargePanel.Size = new System.Drawing.Size(325, 91);
            this.leaderChargePanel.TabIndex = 74;
            this.leaderChargePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // mainEmployeeLabel
            // 
            this.mainEmployeeLabel.AutoSize = true;
            this.mainEmployeeLabel.Location = new System.Drawing.Point(5, 25);
            this.mainEmployeeLabel.Name = "mainEmployeeLabel";
            this.mainEmployeeLabel.Size = new System.Drawing.Size(0, 12);
            this.mainEmployeeLabel.TabIndex = 18;
            // 
            // leaderFamilyNameOnlyKanjiCheckBox
            // 
            this.leaderFamilyNameOnlyKanjiCheckBox.AutoSize = true;
            this.leaderFamilyNameOnlyKanjiCheckBox.Location = new System.Drawing.Point(7, 68);
            this.leaderFamilyNameOnlyKanjiCheckBox.Name = "leaderFamilyNameOnlyKanjiCheckBox";
            this.leaderFamilyNameOnlyKanjiCheckBox.Size = new System.Drawing.Size(117, 16);
            this.leaderFamilyNameOnlyKanjiCheckBox.TabIndex = 16;
            this.leaderFamilyNameOnlyKanjiCheckBox.Text = "姓のみ表示（漢字）";
            this.leaderFamilyNameOnlyKanjiCheckBox.UseVisualStyleBackColor = true;
            this.leaderFamilyNameOnlyKanjiCheckBox.CheckedChanged += new System.EventHandler(this.mainEmployeeCheckBox_CheckChanged);
            // 
            // leaderStaffCodeOnlyCheckBox
            // 
            this.leaderStaffCodeOnlyCheckBox.AutoSize = true;
            this.leaderStaffCodeOnlyCheckBox.Location = new System.Drawing.Point(7, 46);
            this.leaderStaffCodeOnlyCheckBox.Name = "leaderStaffCodeOnlyCheckBox";
            this.leaderStaffCodeOnlyCheckBox.Size = new System.Drawing.Size(128, 16);
            this.leaderStaffCodeOnlyCheckBox.TabIndex = 15;
            this.leaderStaffCodeOnlyCheckBox.Text = "スタッフコードのみ表示";
            this.leaderStaffCodeOnlyCheckBox.UseVisualStyleBackColor = true;
            this.leaderStaffCodeOnlyCheckBox.CheckedChanged += new System.EventHandler(this.mainEmployeeCheckBox_CheckChanged);
            // 
            // leaderFamilyNameOnlyKanaCheckBox
            // 
            this.leaderFamilyNameOnlyKanaCheckBox.AutoSize = true;
            this.leaderFamilyNameOnlyKanaCheckBox.Location = new System.Drawing.Point(179, 68);
            this.leaderFamilyNameOnlyKanaCheckBox.Name = "leaderFamilyNameOnlyKanaCheckBox";
            this.leaderFamilyNameOnlyKanaCheckBox.Size = new System.Drawing.Size(129, 16);
            this.leaderFamilyNameOnlyKanaCheckBox.TabIndex = 17;
            this.leaderFamilyNameOnlyKanaCheckBox.Text = "姓のみ表示（カタカナ）";
            this.leaderFamilyNameOnlyKanaCheckBox.UseVisualStyleBackColor = true;
            this.leaderFamilyNameOnlyKanaCheckBox.CheckedChanged += new System.EventHandler(this.mainEmployeeCheckBox_CheckChanged);
            // 
            // cashChargePanel
            // 
            this.cashChargePanel.Controls.Add(this.cashEmployeeLabel);
            this.cashChargePanel.Controls.Add(this.cashFamilyNameOnlyKanaCheckBox);
            this.cashChargePanel.Controls.Add(this.cashStaffCodeOnlyCheckBox);
            this.cashChargePanel.Controls.Add(this.cashFamilyNameOnlyKanjiCheckBox);
            this.cashChargePanel.Location = new System.Drawing.Point(4, 234);
            this.cashChargePanel.Name = "cashChargePanel";
            this.cashChargePanel.PatsTitleText = "レジ担当者名";
            this.cashChargePanel.ReceiptContentsKind = null;
            this.cashChargePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.cashChargePanel.Size = new System.Drawing.Size(325, 90);
            this.cashChargePanel.TabIndex = 73;
            this.cashChargePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // cashEmployeeLabel
            // 
            this.cashEmployeeLabel.AutoSize = true;
            this.cashEmployeeLabel.Location = new System.Drawing.Point(5, 24);
            this.cashEmployeeLabel.Name = "cashEmployeeLabel";
            this.cashEmployeeLabel.Size = new System.Drawing.Size(0, 12);
            this.cashEmployeeLabel.TabIndex = 19;
            // 
            // cashFamilyNameOnlyKanaCheckBox
            // 
            this.cashFamilyNameOnlyKanaCheckBox.AutoSize = true;
            this.cashFamilyNameOnlyKanaCheckBox.Location = new System.Drawing.Point(179, 67);
            this.cashFamilyNameOnlyKanaCheckBox.Name = "cashFamilyNameOnlyKanaCheckBox";
            this.cashFamilyNameOnlyKanaCheckBox.Size = new System.Drawing.Size(129, 16);
            this.cashFamilyNameOnlyKanaCheckBox.TabIndex = 14;
            this.cashFamilyNameOnlyKanaCheckBox.Text = "姓のみ表示（カタカナ）";
            this.cashFamilyNameOnlyKanaCheckBox.UseVisualStyleBackColor = true;
            this.cashFamilyNameOnlyKanaCheckBox.Enter += new System.EventHandler(this.cashEmployeeControl_Enter);
            this.cashFamilyNameOnlyKanaCheckBox.CheckedChanged += new System.EventHandler(this.cashEmployeeCheckBox_CheckedChanged);
            // 
            // cashStaffCodeOnlyCheckBox
            // 
            this.cashStaffCodeOnlyCheckBox.AutoSize = true;
            this.cashStaffCodeOnlyCheckBox.Location = new System.Drawing.Point(7, 45);
            this.cashStaffCodeOnlyCheckBox.Name = "cashStaffCodeOnlyCheckBox";
            this.cashStaffCodeOnlyCheckBox.Size = new System.Drawing.Size(128, 16);
            this.cashStaffCodeOnlyCheckBox.TabIndex = 12;
            this.cashStaffCodeOnlyCheckBox.Text = "スタッフコードのみ表示";
            this.cashStaffCodeOnlyCheckBox.UseVisualStyleBackColor = true;
            this.cashStaffCodeOnlyCheckBox.Enter += new System.EventHandler(this.cashEmployeeControl_Enter);
            this.cashStaffCodeOnlyCheckBox.CheckedChanged += new System.EventHandler(this.cashEmployeeCheckBox_CheckedChanged);
            // 
            // cashFamilyNameOnlyKanjiCheckBox
            // 
            this.cashFamilyNameOnlyKanjiCheckBox.AutoSize = true;
            this.cashFamilyNameOnlyKanjiCheckBox.Location = new System.Drawing.Point(7, 67);
            this.cashFamilyNameOnlyKanjiCheckBox.Name = "cashFamilyNameOnlyKanjiCheckBox";
            this.cashFamilyNameOnlyKanjiCheckBox.Size = new System.Drawing.Size(117, 16);
            this.cashFamilyNameOnlyKanjiCheckBox.TabIndex = 13;
            this.cashFamilyNameOnlyKanjiCheckBox.Text = "姓のみ表示（漢字）";
            this.cashFamilyNameOnlyKanjiCheckBox.UseVisualStyleBackColor = true;
            this.cashFamilyNameOnlyKanjiCheckBox.Enter += new System.EventHandler(this.cashEmployeeControl_Enter);
            this.cashFamilyNameOnlyKanjiCheckBox.CheckedChanged += new System.EventHandler(this.cashEmployeeCheckBox_CheckedChanged);
            // 
            // customerNamePanel
            // 
            this.customerNamePanel.Controls.Add(this.customerNameLabel);
            this.customerNamePanel.Location = new System.Drawing.Point(4, 212);
            this.customerNamePanel.Name = "customerNamePanel";
            this.customerNamePanel.PatsTitleText = "お客様名";
            this.customerNamePanel.ReceiptContentsKind = null;
            this.customerNamePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.customerNamePanel.Size = new System.Drawing.Size(325, 22);
            this.customerNamePanel.TabIndex = 72;
            this.customerNamePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // customerNameLabel
            // 
            this.customerNameLabel.AutoSize = true;
            this.customerNameLabel.Location = new System.Drawing.Point(68, 3);
            this.customerNameLabel.Name = "customerNameLabel";
            this.customerNameLabel.Size = new System.Drawing.Size(0, 12);
            this.customerNameLabel.TabIndex = 20;
            this.customerNameLabel.Visible = false;
            // 
            // telPanel
            // 
            this.telPanel.Controls.Add(this.telLabel);
            this.telPanel.Location = new System.Drawing.Point(4, 178);
            this.telPanel.Name = "telPanel";
            this.telPanel.PatsTitleText = "電話番号";
            this.telPanel.ReceiptContentsKind = null;
            this.telPanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.telPanel.Size = new System.Drawing.Size(325, 34);
            this.telPanel.TabIndex = 68;
            this.telPanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // telLabel
            // 
            this.telLabel.AutoSize = true;
            this.telLabel.Location = new System.Drawing.Point(5, 19);
            this.telLabel.Name = "telLabel";
            this.telLabel.Size = new System.Drawing.Size(0, 12);
            this.telLabel.TabIndex = 14;
            // 
            // addressPanel
            // 
            this.addressPanel.Controls.Add(this.line6);
            this.addressPanel.Controls.Add(this.notPrefectureCheckBox);
            this.addressPanel.Controls.Add(this.addressLabel);
            this.addressPanel.Controls.Add(this.notPostCodeCheckBox);
            this.addressPanel.Location = new System.Drawing.Point(4, 81);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.PatsTitleText = "住所";
            this.addressPanel.ReceiptContentsKind = null;
            this.addressPanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.addressPanel.Size = new System.Drawing.Size(325, 97);
            this.addressPanel.TabIndex = 71;
            this.addressPanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // line6
            // 
            this.line6.Location = new System.Drawing.Point(0, -1);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(277, 1);
            this.line6.TabIndex = 52;
            this.line6.Text = "line6";
            // 
            // notPrefectureCheckBox
            // 
            this.notPrefectureCheckBox.AutoSize = true;
            this.notPrefectureCheckBox.Location = new System.Drawing.Point(140, 75);
            this.notPrefectureCheckBox.Name = "notPrefectureCheckBox";
            this.notPrefectureCheckBox.Size = new System.Drawing.Size(134, 16);
            this.notPrefectureCheckBox.TabIndex = 12;
            this.notPrefectureCheckBox.Text = "都道府県を表示しない";
            this.notPrefectureCheckBox.UseVisualStyleBackColor = true;
            this.notPrefectureCheckBox.Enter += new System.EventHandler(this.addressCheckBox_Enter);
            this.notPrefectureCheckBox.CheckedChanged += new System.EventHandler(this.addressControl_CheckChanged);
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(5, 21);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(0, 12);
            this.addressLabel.TabIndex = 53;
            // 
            // notPostCodeCheckBox
            // 
            this.notPostCodeCheckBox.AutoSize = true;
            this.notPostCodeCheckBox.Location = new System.Drawing.Point(5, 75);
            this.notPostCodeCheckBox.Name = "notPostCodeCheckBox";
            this.notPostCodeCheckBox.Size = new System.Drawing.Size(134, 16);
            this.notPostCodeCheckBox.TabIndex = 12;
            this.notPostCodeCheckBox.Text = "郵便番号を表示しない";
            this.notPostCodeCheckBox.UseVisualStyleBackColor = true;
            this.notPostCodeCheckBox.Enter += new System.EventHandler(this.addressCheckBox_Enter);
            this.notPostCodeCheckBox.CheckedChanged += new System.EventHandler(this.addressControl_CheckChanged);
            // 
            // dateTimePanel
            // 
            this.dateTimePanel.Controls.Add(this.dateCheckBox);
            this.dateTimePanel.Controls.Add(this.timeCheckBox);
            this.dateTimePanel.Controls.Add(this.dateTimeLabel);
            this.dateTimePanel.Location = new System.Drawing.Point(4, 3);
            this.dateTimePanel.Name = "dateTimePanel";
            this.dateTimePanel.PatsTitleText = "日時";
            this.dateTimePanel.ReceiptContentsKind = null;
            this.dateTimePanel.SelectedBackColor = System.Drawing.Color.FromArgb(250, 231, 236);
            this.dateTimePanel.Size = new System.Drawing.Size(325, 22);
            this.dateTimePanel.TabIndex = 67;
            this.dateTimePanel.Click += new System.EventHandler(this.receiptParts_Click);
            // 
            // dateCheckBox
            // 
            this.dateCheckBox.AutoSize = true;
            this.dateCheckBox.Checked = true;
            this.dateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dateCheckBox.Location = new System.Drawing.Point(44, 3);
            this.dateCheckBox.Name = "dateCheckBox";
            this.dateCheckBox.Size = new System.Drawing.Size(48, 16);
            this.dateCheckBox.TabIndex = 10;
            this.dateCheckBox.Text = "日付";
            this.dateCheckBox.UseVisualStyleBackColor = true;
            this.dateCheckBox.Visible = false;
            // 
            // timeCheckBox
            // 
            this.timeCheckBox.AutoSize = true;
            this.timeCheckBox.Checked = true;
            this.timeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.timeCheckBox.Location = new System.Drawing.Point(98, 3);
            this.timeCheckBox.Name = "timeCheckBox";
            this.timeCheckBox.Size = new System.Drawing.Size(48, 16);
            this.timeCheckBox.TabIndex = 11;
            this.timeCheckBox.Text = "時刻";
            this.timeCheckBox.UseVisualStyleBackColor = true;
            this.timeCheckBox.Visible = false;
            // 
            // dateTimeLabel
            // 
            this.dateTimeLabel.AutoSize = true;
            this.dateTimeLabel.Location = new System.Drawing.Point(152, 4);
            this.dateTimeLabel.Name = "dateTimeLabel";
            this.dateTimeLabel.Size = new System.Drawing.Size(35, 12);
            this.dateTimeLabel.TabIndex = 12;
            this.dateTimeLabel.Text = "label1";
            this.dateTimeLabel.Visible = false;
            // 
            // SlipReceiptContentsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SlipReceiptContentsControl";
            this.Size = new System.Drawing.Size(354, 671);
            this.panel1.ResumeLayout(false);
            this.shopNamePanel.ResumeLayout(false);
            this.shopNamePanel.PerformLayout();
            this.imagePanel.ResumeLayout(false);
            this.imagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceButton)).EndInit();
            this.qrCodePanel.ResumeLayout(false);
            this.qrCodePanel.PerformLayout();
            this.slipPanel.ResumeLayout(false);
            this.slipPanel.PerformLayout();
            this.freePanel.ResumeLayout(false);
            this.freePanel.PerformLayout();
            this.leaderChargePanel.ResumeLayout(false);
            this.leaderChargePanel.PerformLayout();
            this.cashChargePanel.ResumeLayout(false);
            this.cashChargePanel.PerformLayout();
            this.customerNamePanel.ResumeLayout(false);
            this.customerNamePanel.PerformLayout();
            this.telPanel.ResumeLayout(false);
            this.telPanel.PerformLayout();
            this.addressPanel.ResumeLayout(false);
            this.addressPanel.PerformLayout();
            this.dateTimePanel.ResumeLayout(false);
            this.dateTimePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private ReceiptContentsKindPanel shopNamePanel;
        private System.Windows.Forms.Label shopNameLabel;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private ReceiptContentsKindPanel imagePanel;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox imagePathTextBox;
        private ReceiptContentsKindPanel qrCodePanel;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox qrTextBox;
        private System.Windows.Forms.RadioButton smallRadioButton;
        private System.Windows.Forms.RadioButton bigRadioButton;
        private System.Windows.Forms.RadioButton middleRadioButton;
        private ReceiptContentsKindPanel slipPanel;
        private System.Windows.Forms.CheckBox pointCheckBox;
        private ReceiptContentsKindPanel freePanel;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox freeTextBox;
        private ReceiptContentsKindPanel leaderChargePanel;
        private System.Windows.Forms.CheckBox leaderFamilyNameOnlyKanjiCheckBox;
        private System.Windows.Forms.CheckBox leaderStaffCodeOnlyCheckBox;
        private System.Windows.Forms.CheckBox leaderFamilyNameOnlyKanaCheckBox;
        private ReceiptContentsKindPanel cashChargePanel;
        private System.Windows.Forms.CheckBox cashFamilyNameOnlyKanaCheckBox;
        private System.Windows.Forms.CheckBox cashStaffCodeOnlyCheckBox;
        private System.Windows.Forms.CheckBox cashFamilyNameOnlyKanjiCheckBox;
        private ReceiptContentsKindPanel customerNamePanel;
        private ReceiptContentsKindPanel telPanel;
        private System.Windows.Forms.Label telLabel;
        private ReceiptContentsKindPanel addressPanel;
        private Cloud.SalonFactory.Client.Controls.Line line6;
        private System.Windows.Forms.CheckBox notPrefectureCheckBox;
        private System.Windows.Forms.CheckBox notPostCodeCheckBox;
        private ReceiptContentsKindPanel slipNumberPanel;
        private ReceiptContentsKindPanel dateTimePanel;
        private System.Windows.Forms.CheckBox dateCheckBox;
        private System.Windows.Forms.CheckBox timeCheckBox;
        private System.Windows.Forms.Label dateTimeLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label mainEmployeeLabel;
        private System.Windows.Forms.Label cashEmployeeLabel;
        private System.Windows.Forms.Label customerNameLabel;
        private Cloud.SalonFactory.Client.Controls.ButtonSS referenceButton;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.Line line2;
    }
}
