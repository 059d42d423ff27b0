namespace Cloud.SalonFactory.Main.Slips {
	partial class SlipForm {

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			this.titleLabel = new Cloud.SalonFactory.Client.Controls.Title();
			this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
			this.frame2 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
			this.label5 = new System.Windows.Forms.Label();
			this.slipNumberLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.reserveNumberLabel = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.comingShopDate = new Cloud.SalonFactory.Client.Controls.Date();
			this.comingShopDateLabel = new System.Windows.Forms.Label();
			this.comingShopDateEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.label9 = new System.Windows.Forms.Label();
			this.inBusinessDateControl = new Cloud.SalonFactory.Client.Controls.Date();
			this.label3 = new System.Windows.Forms.Label();
			this.stayTimeRange = new Cloud.SalonFactory.Client.Controls.TimeRangeControl();
			this.customerControl1 = new Cloud.SalonFactory.Main.Reserves.Controls.CustomerControl();
			this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
			this.label8 = new System.Windows.Forms.Label();
			this.receptionEmployeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
			this.label10 = new System.Windows.Forms.Label();
			this.leaderEmployeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
			this.label1 = new System.Windows.Forms.Label();
			this.necessaryLabel2 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.cashEmployeeControl = new Cloud.SalonFactory.Main.Slips.Controls.ChargeCodeControl();
			this.label11 = new System.Windows.Forms.Label();
			this.paymentControl = new Cloud.SalonFactory.Client.Controls.CommonNameControl();
			this.remarkLabel = new System.Windows.Forms.Label();
			this.remarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
			this.title2 = new Cloud.SalonFactory.Client.Controls.Title();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.menuEditButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.menuDetailSpread = new FarPoint.Win.Spread.FpSpread();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.menuDiscountPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.label15 = new System.Windows.Forms.Label();
			this.menuPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.menuPointPanel = new System.Windows.Forms.Panel();
			this.pointOptionIconS1 = new Cloud.SalonFactory.Client.Controls.OptionIconS();
			this.label16 = new System.Windows.Forms.Label();
			this.menuPointLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.goodsEditButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.goodsDetailSpread = new FarPoint.Win.Spread.FpSpread();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label19 = new System.Windows.Forms.Label();
			this.goodsDiscountPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.label20 = new System.Windows.Forms.Label();
			this.goodsPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.goodsPointPanel = new System.Windows.Forms.Panel();
			this.pointOptionIconS2 = new Cloud.SalonFactory.Client.Controls.OptionIconS();
			this.label24 = new System.Windows.Forms.Label();
			this.goodsPointLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.line21 = new Cloud.SalonFactory.Main.Slips.Controls.Line2();
			this.panel5 = new System.Windows.Forms.Panel();
			this.subTotalTitleLabel = new System.Windows.Forms.Label();
			this.beforeDiscountPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.label27 = new System.Windows.Forms.Label();
			this.discountPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.discountButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.label40 = new System.Windows.Forms.Label();
			this.tariffLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.tariffNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
			this.tariffEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
			this.usePointPanel = new System.Windows.Forms.Panel();
			this.pointOptionIconS3 = new Cloud.SalonFactory.Client.Controls.OptionIconS();
			this.label48 = new System.Windows.Forms.Label();
			this.lastTimePointLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.label53 = new System.Windows.Forms.Label();
			this.usePointNumeric = new System.Windows.Forms.NumericUpDown();
			this.usePointLabel = new System.Windows.Forms.Label();
			this.allUseCheckBox = new System.Windows.Forms.CheckBox();
			this.pointDiscountTitleLabel = new System.Windows.Forms.Label();
			this.pointDiscountPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
			this.totalPriceTitleLabel = new System.Windows.Forms.Label();
			this.totalPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.totalPriceTextLabel = new System.Windows.Forms.Label();
			this.line7 = new Cloud.SalonFactory.Client.Controls.Line();
			this.totalPointPanel = new System.Windows.Forms.Panel();
			this.pointOptionIconS4 = new Cloud.SalonFactory.Client.Controls.OptionIconS();
			this.getPointLabel = new System.Windows.Forms.Label();
			this.getPointNumeric = new System.Windows.Forms.NumericUpDown();
			this.getPointEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.remainderPointLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.line8 = new Cloud.SalonFactory.Client.Controls.Line();
			this.registerButton = new Cloud.SalonFactory.Main.Slips.Controls.RegisterButton();
			this.menuDetailSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.goodsDetailSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.frame2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.usePointPanel.SuspendLayout();
			this.menuPointPanel.SuspendLayout();
			this.goodsPointPanel.SuspendLayout();
			this.totalPointPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(1000, 80);
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick_1);
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(12, 86);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(976, 24);
			this.titleLabel.Text = "売上";
			// 
			// messageKindLabel
			// 
			this.messageKindLabel.Location = new System.Drawing.Point(760, 86);
			this.messageKindLabel.Name = "messageKindLabel";
			this.messageKindLabel.Size = new System.Drawing.Size(228, 24);
			// 
			// frame2
			// 
			this.frame2.Location = new System.Drawing.Point(12, 116);
			this.frame2.Name = "frame2";
			this.frame2.Size = new System.Drawing.Size(976, 600);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(8, 8);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(300, 22);
			this.title1.Text = "伝票情報";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 38);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 18);
			this.label5.Text = "伝票番号";
			// 
			// slipNumberLabel
			// 
			this.slipNumberLabel.Location = new System.Drawing.Point(92, 38);
			this.slipNumberLabel.Name = "slipNumberLabel";
			this.slipNumberLabel.Size = new System.Drawing.Size(120, 18);
			this.slipNumberLabel.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 18);
			this.label4.Text = "予約番号";
			// 
			// reserveNumberLabel
			// 
			this.reserveNumberLabel.Location = new System.Drawing.Point(92, 62);
			this.reserveNumberLabel.Name = "reserveNumberLabel";
			this.reserveNumberLabel.Size = new System.Drawing.Size(120, 18);
			this.reserveNumberLabel.Text = "予約なし";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 86);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 18);
			this.label6.Text = "来店日";
			// 
			// necessaryLabel1
			// 
			this.necessaryLabel1.Location = new System.Drawing.Point(70, 86);
			this.necessaryLabel1.Name = "necessaryLabel1";
			this.necessaryLabel1.Size = new System.Drawing.Size(18, 18);
			// 
			// comingShopDate
			// 
			this.comingShopDate.Location = new System.Drawing.Point(92, 84);
			this.comingShopDate.Name = "comingShopDate";
			this.comingShopDate.Size = new System.Drawing.Size(120, 20);
			this.comingShopDate.ValueChanged += new System.EventHandler(this.comingShopDate_ValueChanged);
			// 
			// comingShopDateLabel
			// 
			this.comingShopDateLabel.Location = new System.Drawing.Point(92, 86);
			this.comingShopDateLabel.Name = "comingShopDateLabel";
			this.comingShopDateLabel.Size = new System.Drawing.Size(120, 18);
			this.comingShopDateLabel.Text = "";
			// 
			// comingShopDateEditButton
			// 
			this.comingShopDateEditButton.Location = new System.Drawing.Point(216, 84);
			this.comingShopDateEditButton.Name = "comingShopDateEditButton";
			this.comingShopDateEditButton.Size = new System.Drawing.Size(40, 20);
			this.comingShopDateEditButton.Text = "編集";
			this.comingShopDateEditButton.Click += new System.EventHandler(this.comingShopDateEditButton_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 110);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 18);
			this.label9.Text = "営業日";
			// 
			// inBusinessDateControl
			// 
			this.inBusinessDateControl.Location = new System.Drawing.Point(92, 108);
			this.inBusinessDateControl.Name = "inBusinessDateControl";
			this.inBusinessDateControl.Size = new System.Drawing.Size(120, 20);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 134);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 18);
			this.label3.Text = "滞在時間";
			// 
			// stayTimeRange
			// 
			this.stayTimeRange.Location = new System.Drawing.Point(92, 132);
			this.stayTimeRange.Name = "stayTimeRange";
			this.stayTimeRange.Size = new System.Drawing.Size(200, 20);
			this.stayTimeRange.ValueChanged += new System.EventHandler(this.stayTimeRange_ValueChanged);
			// 
			// customerControl1
			// 
			this.customerControl1.Location = new System.Drawing.Point(8, 160);
			this.customerControl1.Name = "customerControl1";
			this.customerControl1.Size = new System.Drawing.Size(300, 200);
			this.customerControl1.CustomerChanged += new System.EventHandler(this.customerControl1_CustomerChanged);
			this.customerControl1.SearchStart += new System.EventHandler(this.customerControl1_SearchStart);
			this.customerControl1.SearchEnd += new System.EventHandler(this.customerControl1_SearchEnd);
			// 
			// line2
			// 
			this.line2.Location = new System.Drawing.Point(8, 366);
			this.line2.Name = "line2";
			this.line2.Size = new System.Drawing.Size(300, 2);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 376);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 18);
			this.label8.Text = "受付";
			// 
			// receptionEmployeeControl
			// 
			this.receptionEmployeeControl.Location = new System.Drawing.Point(92, 374);
			this.receptionEmployeeControl.Name = "receptionEmployeeControl";
			this.receptionEmployeeControl.Size = new System.Drawing.Size(216, 20);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 400);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 18);
			this.label10.Text = "指名";
			// 
			// leaderEmployeeControl
			// 
			this.leaderEmployeeControl.Location = new System.Drawing.Point(92, 398);
			this.leaderEmployeeControl.Name = "leaderEmployeeControl";
			this.leaderEmployeeControl.Size = new System.Drawing.Size(216, 20);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 424);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 18);
			this.label1.Text = "レジ担当";
			// 
			// necessaryLabel2
			// 
			this.necessaryLabel2.Location = new System.Drawing.Point(70, 424);
			this.necessaryLabel2.Name = "necessaryLabel2";
			this.necessaryLabel2.Size = new System.Drawing.Size(18, 18);
			// 
			// cashEmployeeControl
			// 
			this.cashEmployeeControl.Location = new System.Drawing.Point(92, 422);
			this.cashEmployeeControl.Name = "cashEmployeeControl";
			this.cashEmployeeControl.Size = new System.Drawing.Size(216, 20);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 448);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 18);
			this.label11.Text = "支払方法";
			// 
			// paymentControl
			// 
			this.paymentControl.Location = new System.Drawing.Point(92, 446);
			this.paymentControl.Name = "paymentControl";
			this.paymentControl.Size = new System.Drawing.Size(216, 20);
			// 
			// remarkLabel
			// 
			this.remarkLabel.Location = new System.Drawing.Point(8, 472);
			this.remarkLabel.Name = "remarkLabel";
			this.remarkLabel.Size = new System.Drawing.Size(80, 18);
			this.remarkLabel.Text = "備考";
			// 
			// remarkTextBox
			// 
			this.remarkTextBox.Location = new System.Drawing.Point(92, 470);
			this.remarkTextBox.Name = "remarkTextBox";
			this.remarkTextBox.Size = new System.Drawing.Size(216, 60);
			this.remarkTextBox.Multiline = true;
			// 
			// title2
			// 
			this.title2.Location = new System.Drawing.Point(320, 8);
			this.title2.Name = "title2";
			this.title2.Size = new System.Drawing.Size(420, 22);
			this.title2.Text = "明細";
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(320, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(420, 250);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(0, 4);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 18);
			this.label13.Text = "技術";
			// 
			// menuEditButton
			// 
			this.menuEditButton.Location = new System.Drawing.Point(300, 0);
			this.menuEditButton.Name = "menuEditButton";
			this.menuEditButton.Size = new System.Drawing.Size(120, 26);
			this.menuEditButton.Text = "技術の選択";
			this.menuEditButton.Click += new System.EventHandler(this.menuEditButton_Click);
			// 
			// menuDetailSpread
			// 
			this.menuDetailSpread.Location = new System.Drawing.Point(0, 30);
			this.menuDetailSpread.Name = "menuDetailSpread";
			this.menuDetailSpread.Size = new System.Drawing.Size(420, 170);
			this.menuDetailSpread.Resize += new System.EventHandler(this.menuDetailSpread_Resize);
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(0, 204);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(420, 44);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(0, 2);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 18);
			this.label14.Text = "技術値引";
			// 
			// menuDiscountPriceLabel
			// 
			this.menuDiscountPriceLabel.Location = new System.Drawing.Point(84, 2);
			this.menuDiscountPriceLabel.Name = "menuDiscountPriceLabel";
			this.menuDiscountPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.menuDiscountPriceLabel.Size = new System.Drawing.Size(90, 18);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(0, 24);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 18);
			this.label15.Text = "技術合計";
			// 
			// menuPriceLabel
			// 
			this.menuPriceLabel.Location = new System.Drawing.Point(84, 24);
			this.menuPriceLabel.Name = "menuPriceLabel";
			this.menuPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.menuPriceLabel.Size = new System.Drawing.Size(90, 18);
			// 
			// menuPointPanel
			// 
			this.menuPointPanel.Location = new System.Drawing.Point(200, 22);
			this.menuPointPanel.Name = "menuPointPanel";
			this.menuPointPanel.Size = new System.Drawing.Size(200, 20);
			// 
			// pointOptionIconS1
			// 
			this.pointOptionIconS1.Location = new System.Drawing.Point(0, 0);
			this.pointOptionIconS1.Name = "pointOptionIconS1";
			this.pointOptionIconS1.Size = new System.Drawing.Size(20, 18);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(22, 2);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(80, 18);
			this.label16.Text = "技術ポイント";
			// 
			// menuPointLabel
			// 
			this.menuPointLabel.Location = new System.Drawing.Point(104, 0);
			this.menuPointLabel.Name = "menuPointLabel";
			this.menuPointLabel.Size = new System.Drawing.Size(90, 18);
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(320, 292);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(420, 300);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(0, 4);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(60, 18);
			this.label17.Text = "物販";
			// 
			// goodsEditButton
			// 
			this.goodsEditButton.Location = new System.Drawing.Point(300, 0);
			this.goodsEditButton.Name = "goodsEditButton";
			this.goodsEditButton.Size = new System.Drawing.Size(120, 26);
			this.goodsEditButton.Text = "商品の選択";
			this.goodsEditButton.Click += new System.EventHandler(this.goodsEditButton_Click);
			// 
			// goodsDetailSpread
			// 
			this.goodsDetailSpread.Location = new System.Drawing.Point(0, 30);
			this.goodsDetailSpread.Name = "goodsDetailSpread";
			this.goodsDetailSpread.Size = new System.Drawing.Size(420, 200);
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(0, 234);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(420, 64);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(0, 2);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(80, 18);
			this.label19.Text = "物販値引";
			// 
			// goodsDiscountPriceLabel
			// 
			this.goodsDiscountPriceLabel.Location = new System.Drawing.Point(84, 2);
			this.goodsDiscountPriceLabel.Name = "goodsDiscountPriceLabel";
			this.goodsDiscountPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.goodsDiscountPriceLabel.Size = new System.Drawing.Size(90, 18);
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(0, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(80, 18);
			this.label20.Text = "物販合計";
			// 
			// goodsPriceLabel
			// 
			this.goodsPriceLabel.Location = new System.Drawing.Point(84, 24);
			this.goodsPriceLabel.Name = "goodsPriceLabel";
			this.goodsPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.goodsPriceLabel.Size = new System.Drawing.Size(90, 18);
			// 
			// goodsPointPanel
			// 
			this.goodsPointPanel.Location = new System.Drawing.Point(200, 22);
			this.goodsPointPanel.Name = "goodsPointPanel";
			this.goodsPointPanel.Size = new System.Drawing.Size(200, 20);
			// 
			// pointOptionIconS2
			// 
			this.pointOptionIconS2.Location = new System.Drawing.Point(0, 0);
			this.pointOptionIconS2.Name = "pointOptionIconS2";
			this.pointOptionIconS2.Size = new System.Drawing.Size(20, 18);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(22, 2);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(80, 18);
			this.label24.Text = "物販ポイント";
			// 
			// goodsPointLabel
			// 
			this.goodsPointLabel.Location = new System.Drawing.Point(104, 0);
			this.goodsPointLabel.Name = "goodsPointLabel";
			this.goodsPointLabel.Size = new System.Drawing.Size(90, 18);
			// 
			// line21
			// 
			this.line21.Location = new System.Drawing.Point(0, 50);
			this.line21.Name = "line21";
			this.line21.Size = new System.Drawing.Size(420, 2);
			// 
			// panel5
			// 
			this.panel5.Location = new System.Drawing.Point(752, 8);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(216, 584);
			// 
			// subTotalTitleLabel
			// 
			this.subTotalTitleLabel.Location = new System.Drawing.Point(0, 4);
			this.subTotalTitleLabel.Name = "subTotalTitleLabel";
			this.subTotalTitleLabel.Size = new System.Drawing.Size(100, 18);
			this.subTotalTitleLabel.Text = "小計";
			// 
			// beforeDiscountPriceLabel
			// 
			this.beforeDiscountPriceLabel.Location = new System.Drawing.Point(104, 4);
			this.beforeDiscountPriceLabel.Name = "beforeDiscountPriceLabel";
			this.beforeDiscountPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.beforeDiscountPriceLabel.Size = new System.Drawing.Size(110, 18);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(0, 28);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(100, 18);
			this.label27.Text = "値引";
			// 
			// discountPriceLabel
			// 
			this.discountPriceLabel.Location = new System.Drawing.Point(104, 28);
			this.discountPriceLabel.Name = "discountPriceLabel";
			this.discountPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.discountPriceLabel.Size = new System.Drawing.Size(110, 18);
			// 
			// discountButton
			// 
			this.discountButton.Location = new System.Drawing.Point(60, 28);
			this.discountButton.Name = "discountButton";
			this.discountButton.Size = new System.Drawing.Size(40, 20);
			this.discountButton.Text = "値引";
			this.discountButton.Click += new System.EventHandler(this.discountButton_Click);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(0, 52);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(100, 18);
			this.label40.Text = "消費税率";
			// 
			// tariffLabel
			// 
			this.tariffLabel.Location = new System.Drawing.Point(104, 52);
			this.tariffLabel.Name = "tariffLabel";
			this.tariffLabel.Size = new System.Drawing.Size(70, 18);
			// 
			// tariffNumeric
			// 
			this.tariffNumeric.Location = new System.Drawing.Point(104, 50);
			this.tariffNumeric.Name = "tariffNumeric";
			this.tariffNumeric.Size = new System.Drawing.Size(70, 20);
			// 
			// tariffEditButton
			// 
			this.tariffEditButton.Location = new System.Drawing.Point(176, 50);
			this.tariffEditButton.Name = "tariffEditButton";
			this.tariffEditButton.Size = new System.Drawing.Size(38, 20);
			this.tariffEditButton.Text = "編集";
			this.tariffEditButton.Click += new System.EventHandler(this.tariffEditButton_Click);
			// 
			// line3
			// 
			this.line3.Location = new System.Drawing.Point(0, 76);
			this.line3.Name = "line3";
			this.line3.Size = new System.Drawing.Size(214, 2);
			// 
			// usePointPanel
			// 
			this.usePointPanel.Location = new System.Drawing.Point(0, 82);
			this.usePointPanel.Name = "usePointPanel";
			this.usePointPanel.Size = new System.Drawing.Size(216, 120);
			// 
			// pointOptionIconS3
			// 
			this.pointOptionIconS3.Location = new System.Drawing.Point(0, 0);
			this.pointOptionIconS3.Name = "pointOptionIconS3";
			this.pointOptionIconS3.Size = new System.Drawing.Size(20, 18);
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(22, 2);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(78, 18);
			this.label48.Text = "保持ポイント";
			// 
			// lastTimePointLabel
			// 
			this.lastTimePointLabel.Location = new System.Drawing.Point(104, 0);
			this.lastTimePointLabel.Name = "lastTimePointLabel";
			this.lastTimePointLabel.Size = new System.Drawing.Size(110, 18);
			this.lastTimePointLabel.ValueChanged += new System.EventHandler(this.lastTimePointLabel_ValueChanged);
			// 
			// label53
			// 
			this.label53.Location = new System.Drawing.Point(22, 26);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(78, 18);
			this.label53.Text = "利用ポイント";
			// 
			// usePointNumeric
			// 
			this.usePointNumeric.Location = new System.Drawing.Point(104, 24);
			this.usePointNumeric.Name = "usePointNumeric";
			this.usePointNumeric.Size = new System.Drawing.Size(80, 20);
			this.usePointNumeric.Maximum = 0;
			this.usePointNumeric.Minimum = -99999999;
			this.usePointNumeric.ValueChanged += new System.EventHandler(this.usePointNumeric_ValueChanged);
			// 
			// usePointLabel
			// 
			this.usePointLabel.Location = new System.Drawing.Point(104, 26);
			this.usePointLabel.Name = "usePointLabel";
			this.usePointLabel.Size = new System.Drawing.Size(80, 18);
			this.usePointLabel.Text = "0Ｐ";
			// 
			// allUseCheckBox
			// 
			this.allUseCheckBox.Location = new System.Drawing.Point(104, 48);
			this.allUseCheckBox.Name = "allUseCheckBox";
			this.allUseCheckBox.Size = new System.Drawing.Size(110, 18);
			this.allUseCheckBox.Text = "全て利用";
			this.allUseCheckBox.CheckedChanged += new System.EventHandler(this.allUse_CheckedChanged);
			// 
			// pointDiscountTitleLabel
			// 
			this.pointDiscountTitleLabel.Location = new System.Drawing.Point(22, 72);
			this.pointDiscountTitleLabel.Name = "pointDiscountTitleLabel";
			this.pointDiscountTitleLabel.Size = new System.Drawing.Size(78, 18);
			this.pointDiscountTitleLabel.Text = "ポイント値引";
			// 
			// pointDiscountPriceLabel
			// 
			this.pointDiscountPriceLabel.Location = new System.Drawing.Point(104, 72);
			this.pointDiscountPriceLabel.Name = "pointDiscountPriceLabel";
			this.pointDiscountPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.pointDiscountPriceLabel.Size = new System.Drawing.Size(110, 18);
			// 
			// line5
			// 
			this.line5.Location = new System.Drawing.Point(0, 206);
			this.line5.Name = "line5";
			this.line5.Size = new System.Drawing.Size(214, 2);
			// 
			// totalPriceTitleLabel
			// 
			this.totalPriceTitleLabel.Location = new System.Drawing.Point(0, 214);
			this.totalPriceTitleLabel.Name = "totalPriceTitleLabel";
			this.totalPriceTitleLabel.Size = new System.Drawing.Size(100, 18);
			this.totalPriceTitleLabel.Text = "合計";
			// 
			// totalPriceLabel
			// 
			this.totalPriceLabel.Location = new System.Drawing.Point(104, 214);
			this.totalPriceLabel.Name = "totalPriceLabel";
			this.totalPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.totalPriceLabel.Size = new System.Drawing.Size(110, 18);
			// 
			// totalPriceTextLabel
			// 
			this.totalPriceTextLabel.Location = new System.Drawing.Point(0, 236);
			this.totalPriceTextLabel.Name = "totalPriceTextLabel";
			this.totalPriceTextLabel.Size = new System.Drawing.Size(214, 18);
			this.totalPriceTextLabel.Text = "（税込）";
			// 
			// line7
			// 
			this.line7.Location = new System.Drawing.Point(0, 258);
			this.line7.Name = "line7";
			this.line7.Size = new System.Drawing.Size(214, 2);
			// 
			// totalPointPanel
			// 
			this.totalPointPanel.Location = new System.Drawing.Point(0, 264);
			this.totalPointPanel.Name = "totalPointPanel";
			this.totalPointPanel.Size = new System.Drawing.Size(216, 70);
			// 
			// pointOptionIconS4
			// 
			this.pointOptionIconS4.Location = new System.Drawing.Point(0, 0);
			this.pointOptionIconS4.Name = "pointOptionIconS4";
			this.pointOptionIconS4.Size = new System.Drawing.Size(20, 18);
			// 
			// getPointLabel
			// 
			this.getPointLabel.Location = new System.Drawing.Point(104, 2);
			this.getPointLabel.Name = "getPointLabel";
			this.getPointLabel.Size = new System.Drawing.Size(70, 18);
			this.getPointLabel.Text = "0Ｐ";
			// 
			// getPointNumeric
			// 
			this.getPointNumeric.Location = new System.Drawing.Point(104, 0);
			this.getPointNumeric.Name = "getPointNumeric";
			this.getPointNumeric.Size = new System.Drawing.Size(70, 20);
			this.getPointNumeric.Maximum = 99999999;
			this.getPointNumeric.Minimum = -99999999;
			// 
			// getPointEditButton
			// 
			this.getPointEditButton.Location = new System.Drawing.Point(176, 0);
			this.getPointEditButton.Name = "getPointEditButton";
			this.getPointEditButton.Size = new System.Drawing.Size(38, 20);
			this.getPointEditButton.Text = "編集";
			this.getPointEditButton.Click += new System.EventHandler(this.getPointEditButton_Click);
			// 
			// remainderPointLabel
			// 
			this.remainderPointLabel.Location = new System.Drawing.Point(104, 26);
			this.remainderPointLabel.Name = "remainderPointLabel";
			this.remainderPointLabel.Size = new System.Drawing.Size(110, 18);
			// 
			// line8
			// 
			this.line8.Location = new System.Drawing.Point(0, 340);
			this.line8.Name = "line8";
			this.line8.Size = new System.Drawing.Size(214, 2);
			// 
			// registerButton
			// 
			this.registerButton.Location = new System.Drawing.Point(0, 520);
			this.registerButton.Name = "registerButton";
			this.registerButton.Size = new System.Drawing.Size(214, 60);
			this.registerButton.Text = "お会計";
			this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
			this.frame2.Controls.Add(this.title1);
			this.frame2.Controls.Add(this.label5);
			this.frame2.Controls.Add(this.slipNumberLabel);
			this.frame2.Controls.Add(this.label4);
			this.frame2.Controls.Add(this.reserveNumberLabel);
			this.frame2.Controls.Add(this.label6);
			this.frame2.Controls.Add(this.necessaryLabel1);
			this.frame2.Controls.Add(this.comingShopDate);
			this.frame2.Controls.Add(this.comingShopDateLabel);
			this.frame2.Controls.Add(this.comingShopDateEditButton);
			this.frame2.Controls.Add(this.label9);
			this.frame2.Controls.Add(this.inBusinessDateControl);
			this.frame2.Controls.Add(this.label3);
			this.frame2.Controls.Add(this.stayTimeRange);
			this.frame2.Controls.Add(this.customerControl1);
			this.frame2.Controls.Add(this.line2);
			this.frame2.Controls.Add(this.label8);
			this.frame2.Controls.Add(this.receptionEmployeeControl);
			this.frame2.Controls.Add(this.label10);
			this.frame2.Controls.Add(this.leaderEmployeeControl);
			this.frame2.Controls.Add(this.label1);
			this.frame2.Controls.Add(this.necessaryLabel2);
			this.frame2.Controls.Add(this.cashEmployeeControl);
			this.frame2.Controls.Add(this.label11);
			this.frame2.Controls.Add(this.paymentControl);
			this.frame2.Controls.Add(this.remarkLabel);
			this.frame2.Controls.Add(this.remarkTextBox);
			this.frame2.Controls.Add(this.title2);
			this.frame2.Controls.Add(this.panel1);
			this.frame2.Controls.Add(this.panel3);
			this.frame2.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.menuEditButton);
			this.panel1.Controls.Add(this.menuDetailSpread);
			this.panel1.Controls.Add(this.panel2);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Controls.Add(this.menuDiscountPriceLabel);
			this.panel2.Controls.Add(this.label15);
			this.panel2.Controls.Add(this.menuPriceLabel);
			this.panel2.Controls.Add(this.menuPointPanel);
			this.menuPointPanel.Controls.Add(this.pointOptionIconS1);
			this.menuPointPanel.Controls.Add(this.label16);
			this.menuPointPanel.Controls.Add(this.menuPointLabel);
			this.panel3.Controls.Add(this.label17);
			this.panel3.Controls.Add(this.goodsEditButton);
			this.panel3.Controls.Add(this.goodsDetailSpread);
			this.panel3.Controls.Add(this.panel4);
			this.panel4.Controls.Add(this.label19);
			this.panel4.Controls.Add(this.goodsDiscountPriceLabel);
			this.panel4.Controls.Add(this.label20);
			this.panel4.Controls.Add(this.goodsPriceLabel);
			this.panel4.Controls.Add(this.goodsPointPanel);
			this.panel4.Controls.Add(this.line21);
			this.goodsPointPanel.Controls.Add(this.pointOptionIconS2);
			this.goodsPointPanel.Controls.Add(this.label24);
			this.goodsPointPanel.Controls.Add(this.goodsPointLabel);
			this.panel5.Controls.Add(this.subTotalTitleLabel);
			this.panel5.Controls.Add(this.beforeDiscountPriceLabel);
			this.panel5.Controls.Add(this.discountButton);
			this.panel5.Controls.Add(this.label27);
			this.panel5.Controls.Add(this.discountPriceLabel);
			this.panel5.Controls.Add(this.label40);
			this.panel5.Controls.Add(this.tariffLabel);
			this.panel5.Controls.Add(this.tariffNumeric);
			this.panel5.Controls.Add(this.tariffEditButton);
			this.panel5.Controls.Add(this.line3);
			this.panel5.Controls.Add(this.usePointPanel);
			this.panel5.Controls.Add(this.line5);
			this.panel5.Controls.Add(this.totalPriceTitleLabel);
			this.panel5.Controls.Add(this.totalPriceLabel);
			this.panel5.Controls.Add(this.totalPriceTextLabel);
			this.panel5.Controls.Add(this.line7);
			this.panel5.Controls.Add(this.totalPointPanel);
			this.panel5.Controls.Add(this.line8);
			this.panel5.Controls.Add(this.registerButton);
			this.usePointPanel.Controls.Add(this.pointOptionIconS3);
			this.usePointPanel.Controls.Add(this.label48);
			this.usePointPanel.Controls.Add(this.lastTimePointLabel);
			this.usePointPanel.Controls.Add(this.label53);
			this.usePointPanel.Controls.Add(this.usePointNumeric);
			this.usePointPanel.Controls.Add(this.usePointLabel);
			this.usePointPanel.Controls.Add(this.allUseCheckBox);
			this.usePointPanel.Controls.Add(this.pointDiscountTitleLabel);
			this.usePointPanel.Controls.Add(this.pointDiscountPriceLabel);
			this.totalPointPanel.Controls.Add(this.pointOptionIconS4);
			this.totalPointPanel.Controls.Add(this.getPointLabel);
			this.totalPointPanel.Controls.Add(this.getPointNumeric);
			this.totalPointPanel.Controls.Add(this.getPointEditButton);
			this.totalPointPanel.Controls.Add(this.remainderPointLabel);
			// 
			// SlipForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 728);
			this.Controls.Add(this.frame2);
			this.Controls.Add(this.messageKindLabel);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.defaultMenu);
			this.Name = "SlipForm";
			this.Text = "SlipForm";
			this.Load += new System.EventHandler(this.SlipForm_Load);
			this.totalPointPanel.ResumeLayout(false);
			this.goodsPointPanel.ResumeLayout(false);
			this.menuPointPanel.ResumeLayout(false);
			this.usePointPanel.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.frame2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
