// 顧客情報一覧画面のデザイナ部分です。フィールドは CustomerInfoForm.cs にあります。

namespace Cloud.SalonFactory.Main.Customers
{
    partial class CustomerInfoForm
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.newButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.copyButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.conditionSaveButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.conditionOverwriteButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.conditionLoadButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.customerITabControl = new Cloud.SalonFactory.Main.Customers.Controls.CustomerITabControl();
            this.basicTabPanel = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.detailTabPanel = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.slipTabPanel = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.dmTabPanel = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.searchTabPanel = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.conditionPanel = new System.Windows.Forms.Panel();
            this.title5 = new Cloud.SalonFactory.Client.Controls.Title();
            this.clearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.conditionSpread = new Cloud.SalonFactory.Main.Common.ConditionSpread();
            this.conditionSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.customerRegKindExControl = new Cloud.SalonFactory.Main.Customers.Controls.CustomerRegKindExControl();
            this.label2 = new System.Windows.Forms.Label();
            this.customerCodeTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.memberCodeTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.kanaNameControl = new Cloud.SalonFactory.Client.Controls.KanaNameControl();
            this.label5 = new System.Windows.Forms.Label();
            this.nameControl = new Cloud.SalonFactory.Client.Controls.NameControl();
            this.label6 = new System.Windows.Forms.Label();
            this.sexKindExControl = new Cloud.SalonFactory.Client.Controls.SexKind2ExControl2();
            this.label7 = new System.Windows.Forms.Label();
            this.birthMultiDateRangeControl = new Cloud.SalonFactory.Client.Controls.MultiDateRangeControl();
            this.label8 = new System.Windows.Forms.Label();
            this.telTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cellularTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.emailControl = new Cloud.SalonFactory.Client.Controls.MailControl();
            this.label11 = new System.Windows.Forms.Label();
            this.dmMailKindExControl = new Cloud.SalonFactory.Main.Customers.Controls.DMSendKindExControl();
            this.label12 = new System.Windows.Forms.Label();
            this.dmPostKindExControl = new Cloud.SalonFactory.Main.Customers.Controls.DMSendKindExControl();
            this.label13 = new System.Windows.Forms.Label();
            this.introducerKanaNameControl = new Cloud.SalonFactory.Client.Controls.KanaNameControl();
            this.label14 = new System.Windows.Forms.Label();
            this.addressNumberControl = new Cloud.SalonFactory.Client.Controls.AddressNumberBase();
            this.label15 = new System.Windows.Forms.Label();
            this.addressKindCheckedList = new Cloud.SalonFactory.Main.Customers.Controls.AddressKindCheckedList();
            this.label16 = new System.Windows.Forms.Label();
            this.addressName1TextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.addressName2TextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.addressName3TextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.addressName4TextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ageCheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.label21 = new System.Windows.Forms.Label();
            this.workCheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.label22 = new System.Windows.Forms.Label();
            this.marriageCheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.label23 = new System.Windows.Forms.Label();
            this.hobbyCheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.label24 = new System.Windows.Forms.Label();
            this.motiveCheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.label25 = new System.Windows.Forms.Label();
            this.personalityCheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.label26 = new System.Windows.Forms.Label();
            this.chargeCheckedList = new Cloud.SalonFactory.Client.Controls.EmployeeCheckedList();
            this.free1Label = new System.Windows.Forms.Label();
            this.free1CheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.free2Label = new System.Windows.Forms.Label();
            this.free2CheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.free3Label = new System.Windows.Forms.Label();
            this.free3CheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.free4Label = new System.Windows.Forms.Label();
            this.free4CheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.free5Label = new System.Windows.Forms.Label();
            this.free5CheckedList = new Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList();
            this.firstInBsDateEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.firstInBsDateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl();
            this.firstInBsDateLastMonthButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.firstInBsDateThisMonthButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.lastInBsDateEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.lastInBsDateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl();
            this.lastInBsDateLastMonthButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.lastInBsDateThisMonthButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.instateCountNumericEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.instateCountNumericRangeControl = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.totalPriceNumericEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.totalPriceNumericRangeControl = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.label27 = new System.Windows.Forms.Label();
            this.activeKindExControl = new Cloud.SalonFactory.Main.Customers.Controls.ActiveKindExControl();
            this.label28 = new System.Windows.Forms.Label();
            this.attentionKindExControl = new Cloud.SalonFactory.Main.Customers.Controls.AttentionKindExControl();
            this.label29 = new System.Windows.Forms.Label();
            this.remarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.title6 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.dmLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.dmPanel = new System.Windows.Forms.Panel();
            this.ageM357EnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.ageM357Numeric2 = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.ageC13EnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.ageC13Numeric2 = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.comingOfAgeEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.comingOfAgeNumeric2 = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.label30 = new System.Windows.Forms.Label();
            this.entranceNumeric2 = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.entranceGradeCheckControl = new Cloud.SalonFactory.Client.Controls.GradeKindCheckControl();
            this.label31 = new System.Windows.Forms.Label();
            this.graduationNumeric2 = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.graduationGradeCheckControl = new Cloud.SalonFactory.Client.Controls.GradeKindCheckControl();
            this.label32 = new System.Windows.Forms.Label();
            this.birthMonthCheckControl = new Cloud.SalonFactory.Client.Controls.MonthCheckControl();
            this.termDateEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.termDateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl();
            this.termReserveCountNumericEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.termReserveCountNumericRangeControl = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.termInstateCountNumericEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.termInstateCountNumericRangeControl = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.termAveragePriceNumericEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.termAveragePriceNumericRangeControl = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.termTotalPriceNumericEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.termTotalPriceNumericRangeControl = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.label33 = new System.Windows.Forms.Label();
            this.dmKindCheckedList = new Cloud.SalonFactory.Client.Controls.DMKindCheckedList();
            this.label34 = new System.Windows.Forms.Label();
            this.menuTreeViewCheckControl = new Cloud.SalonFactory.Client.Controls.MenuTreeViewCheckControl();
            this.label35 = new System.Windows.Forms.Label();
            this.slipChargeCheckedList = new Cloud.SalonFactory.Client.Controls.EmployeeCheckedList();
            this.moveTitle = new Cloud.SalonFactory.Client.Controls.MoveTitle();
            this.conditionArrangeSpread = new Cloud.SalonFactory.Main.Common.ConditionSpread();
            this.conditionArrangeSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.seachFrame = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.pageControl1 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.countLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.selectAllButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.selectClearButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.customerPanel = new System.Windows.Forms.Panel();
            this.customerSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.customerSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.choicePanel = new System.Windows.Forms.Panel();
            this.chooseButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
            this.choiceCountLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.choiceClearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.choiceSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.choiceSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.pageControl2 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fieldButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.orderButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1000, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(12, 86);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(70, 30);
            this.newButton.TabIndex = 1;
            this.newButton.Text = "新規";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Location = new System.Drawing.Point(86, 86);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(70, 30);
            this.copyButton.TabIndex = 2;
            this.copyButton.Text = "複写";
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(160, 86);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(70, 30);
            this.updateButton.TabIndex = 3;
            this.updateButton.Text = "変更";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // conditionSaveButton
            // 
            this.conditionSaveButton.Location = new System.Drawing.Point(234, 86);
            this.conditionSaveButton.Name = "conditionSaveButton";
            this.conditionSaveButton.Size = new System.Drawing.Size(90, 30);
            this.conditionSaveButton.TabIndex = 4;
            this.conditionSaveButton.Text = "条件保存";
            this.conditionSaveButton.Click += new System.EventHandler(this.conditionSaveButton_Click);
            // 
            // conditionOverwriteButton
            // 
            this.conditionOverwriteButton.Location = new System.Drawing.Point(328, 86);
            this.conditionOverwriteButton.Name = "conditionOverwriteButton";
            this.conditionOverwriteButton.Size = new System.Drawing.Size(90, 30);
            this.conditionOverwriteButton.TabIndex = 5;
            this.conditionOverwriteButton.Text = "条件上書き";
            this.conditionOverwriteButton.Click += new System.EventHandler(this.conditionOverwriteButton_Click);
            // 
            // conditionLoadButton
            // 
            this.conditionLoadButton.Location = new System.Drawing.Point(422, 86);
            this.conditionLoadButton.Name = "conditionLoadButton";
            this.conditionLoadButton.Size = new System.Drawing.Size(90, 30);
            this.conditionLoadButton.TabIndex = 6;
            this.conditionLoadButton.Text = "条件読込";
            this.conditionLoadButton.Click += new System.EventHandler(this.conditionLoadButton_Click);
            // 
            // customerITabControl
            // 
            this.customerITabControl.Controls.Add(this.basicTabPanel);
            this.customerITabControl.Controls.Add(this.detailTabPanel);
            this.customerITabControl.Controls.Add(this.slipTabPanel);
            this.customerITabControl.Controls.Add(this.dmTabPanel);
            this.customerITabControl.Controls.Add(this.searchTabPanel);
            this.customerITabControl.Location = new System.Drawing.Point(12, 120);
            this.customerITabControl.Name = "customerITabControl";
            this.customerITabControl.Size = new System.Drawing.Size(976, 662);
            this.customerITabControl.TabIndex = 10;
            this.customerITabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.customerITabControl.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.customerITabControl_PanelIndexChanging);
            // 
            // basicTabPanel
            // 
            this.basicTabPanel.Controls.Add(this.conditionPanel);
            this.basicTabPanel.Controls.Add(this.label1);
            this.basicTabPanel.Controls.Add(this.customerRegKindExControl);
            this.basicTabPanel.Controls.Add(this.label2);
            this.basicTabPanel.Controls.Add(this.customerCodeTextBox);
            this.basicTabPanel.Controls.Add(this.label3);
            this.basicTabPanel.Controls.Add(this.memberCodeTextBox);
            this.basicTabPanel.Controls.Add(this.label4);
            this.basicTabPanel.Controls.Add(this.kanaNameControl);
            this.basicTabPanel.Controls.Add(this.label5);
            this.basicTabPanel.Controls.Add(this.nameControl);
            this.basicTabPanel.Controls.Add(this.label6);
            this.basicTabPanel.Controls.Add(this.sexKindExControl);
            this.basicTabPanel.Controls.Add(this.label7);
            this.basicTabPanel.Controls.Add(this.birthMultiDateRangeControl);
            this.basicTabPanel.Controls.Add(this.label8);
            this.basicTabPanel.Controls.Add(this.telTextBox);
            this.basicTabPanel.Controls.Add(this.label9);
            this.basicTabPanel.Controls.Add(this.cellularTextBox);
            this.basicTabPanel.Controls.Add(this.label10);
            this.basicTabPanel.Controls.Add(this.emailControl);
            this.basicTabPanel.Controls.Add(this.label11);
            this.basicTabPanel.Controls.Add(this.dmMailKindExControl);
            this.basicTabPanel.Controls.Add(this.label12);
            this.basicTabPanel.Controls.Add(this.dmPostKindExControl);
            this.basicTabPanel.Controls.Add(this.label13);
            this.basicTabPanel.Controls.Add(this.introducerKanaNameControl);
            this.basicTabPanel.Controls.Add(this.label14);
            this.basicTabPanel.Controls.Add(this.addressNumberControl);
            this.basicTabPanel.Controls.Add(this.label15);
            this.basicTabPanel.Controls.Add(this.addressKindCheckedList);
            this.basicTabPanel.Controls.Add(this.label16);
            this.basicTabPanel.Controls.Add(this.addressName1TextBox);
            this.basicTabPanel.Controls.Add(this.label17);
            this.basicTabPanel.Controls.Add(this.addressName2TextBox);
            this.basicTabPanel.Controls.Add(this.label18);
            this.basicTabPanel.Controls.Add(this.addressName3TextBox);
            this.basicTabPanel.Controls.Add(this.label19);
            this.basicTabPanel.Controls.Add(this.addressName4TextBox);
            this.basicTabPanel.Location = new System.Drawing.Point(4, 34);
            this.basicTabPanel.Name = "basicTabPanel";
            this.basicTabPanel.Size = new System.Drawing.Size(968, 624);
            this.basicTabPanel.TabIndex = 0;
            this.basicTabPanel.Text = "基本";
            // 
            // detailTabPanel
            // 
            this.detailTabPanel.Controls.Add(this.label20);
            this.detailTabPanel.Controls.Add(this.ageCheckedList);
            this.detailTabPanel.Controls.Add(this.label21);
            this.detailTabPanel.Controls.Add(this.workCheckedList);
            this.detailTabPanel.Controls.Add(this.label22);
            this.detailTabPanel.Controls.Add(this.marriageCheckedList);
            this.detailTabPanel.Controls.Add(this.label23);
            this.detailTabPanel.Controls.Add(this.hobbyCheckedList);
            this.detailTabPanel.Controls.Add(this.label24);
            this.detailTabPanel.Controls.Add(this.motiveCheckedList);
            this.detailTabPanel.Controls.Add(this.label25);
            this.detailTabPanel.Controls.Add(this.personalityCheckedList);
            this.detailTabPanel.Controls.Add(this.label26);
            this.detailTabPanel.Controls.Add(this.chargeCheckedList);
            this.detailTabPanel.Controls.Add(this.free1Label);
            this.detailTabPanel.Controls.Add(this.free1CheckedList);
            this.detailTabPanel.Controls.Add(this.free2Label);
            this.detailTabPanel.Controls.Add(this.free2CheckedList);
            this.detailTabPanel.Controls.Add(this.free3Label);
            this.detailTabPanel.Controls.Add(this.free3CheckedList);
            this.detailTabPanel.Controls.Add(this.free4Label);
            this.detailTabPanel.Controls.Add(this.free4CheckedList);
            this.detailTabPanel.Controls.Add(this.free5Label);
            this.detailTabPanel.Controls.Add(this.free5CheckedList);
            this.detailTabPanel.Location = new System.Drawing.Point(4, 34);
            this.detailTabPanel.Name = "detailTabPanel";
            this.detailTabPanel.Size = new System.Drawing.Size(968, 624);
            this.detailTabPanel.TabIndex = 1;
            this.detailTabPanel.Text = "詳細";
            // 
            // slipTabPanel
            // 
            this.slipTabPanel.Controls.Add(this.firstInBsDateEnablePanel);
            this.slipTabPanel.Controls.Add(this.firstInBsDateLastMonthButtonS);
            this.slipTabPanel.Controls.Add(this.firstInBsDateThisMonthButtonS);
            this.slipTabPanel.Controls.Add(this.lastInBsDateEnablePanel);
            this.slipTabPanel.Controls.Add(this.lastInBsDateLastMonthButtonS);
            this.slipTabPanel.Controls.Add(this.lastInBsDateThisMonthButtonS);
            this.slipTabPanel.Controls.Add(this.instateCountNumericEnablePanel);
            this.slipTabPanel.Controls.Add(this.totalPriceNumericEnablePanel);
            this.slipTabPanel.Controls.Add(this.label27);
            this.slipTabPanel.Controls.Add(this.activeKindExControl);
            this.slipTabPanel.Controls.Add(this.label28);
            this.slipTabPanel.Controls.Add(this.attentionKindExControl);
            this.slipTabPanel.Controls.Add(this.label29);
            this.slipTabPanel.Controls.Add(this.remarkTextBox);
            this.slipTabPanel.Location = new System.Drawing.Point(4, 34);
            this.slipTabPanel.Name = "slipTabPanel";
            this.slipTabPanel.Size = new System.Drawing.Size(968, 624);
            this.slipTabPanel.TabIndex = 2;
            this.slipTabPanel.Text = "来店";
            // 
            // dmTabPanel
            // 
            this.dmTabPanel.Controls.Add(this.title6);
            this.dmTabPanel.Controls.Add(this.dmLabel);
            this.dmTabPanel.Controls.Add(this.dmPanel);
            this.dmTabPanel.Location = new System.Drawing.Point(4, 34);
            this.dmTabPanel.Name = "dmTabPanel";
            this.dmTabPanel.Size = new System.Drawing.Size(968, 624);
            this.dmTabPanel.TabIndex = 3;
            this.dmTabPanel.Text = "配信";
            // 
            // searchTabPanel
            // 
            this.searchTabPanel.Controls.Add(this.moveTitle);
            this.searchTabPanel.Controls.Add(this.conditionArrangeSpread);
            this.searchTabPanel.Controls.Add(this.seachFrame);
            this.searchTabPanel.Location = new System.Drawing.Point(4, 34);
            this.searchTabPanel.Name = "searchTabPanel";
            this.searchTabPanel.Size = new System.Drawing.Size(968, 624);
            this.searchTabPanel.TabIndex = 4;
            this.searchTabPanel.Text = "検索";
            // 
            // conditionPanel
            // 
            this.conditionPanel.Controls.Add(this.title5);
            this.conditionPanel.Controls.Add(this.clearButtonS);
            this.conditionPanel.Controls.Add(this.conditionSpread);
            this.conditionPanel.Location = new System.Drawing.Point(560, 4);
            this.conditionPanel.Name = "conditionPanel";
            this.conditionPanel.Size = new System.Drawing.Size(400, 560);
            this.conditionPanel.TabIndex = 50;
            // 
            // title5
            // 
            this.title5.Location = new System.Drawing.Point(0, 0);
            this.title5.Name = "title5";
            this.title5.Size = new System.Drawing.Size(300, 26);
            this.title5.Text = "検索条件";
            // 
            // clearButtonS
            // 
            this.clearButtonS.Location = new System.Drawing.Point(330, 2);
            this.clearButtonS.Name = "clearButtonS";
            this.clearButtonS.Size = new System.Drawing.Size(66, 22);
            this.clearButtonS.Text = "クリア";
            this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
            // 
            // conditionSpread
            // 
            this.conditionSpread.Location = new System.Drawing.Point(0, 30);
            this.conditionSpread.Name = "conditionSpread";
            this.conditionSpread.Size = new System.Drawing.Size(400, 530);
            this.conditionSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.conditionSpread_Sheet });
            // 
            // conditionSpread_Sheet
            // 
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.Text = "登録区分";
            // 
            // customerRegKindExControl
            // 
            this.customerRegKindExControl.Location = new System.Drawing.Point(115, 6);
            this.customerRegKindExControl.Name = "customerRegKindExControl";
            this.customerRegKindExControl.Size = new System.Drawing.Size(250, 22);
            this.customerRegKindExControl.TabIndex = 0;
            this.customerRegKindExControl.CheckedChanged += new System.EventHandler(this.CustomerRegKindExControl_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.Text = "顧客番号";
            // 
            // customerCodeTextBox
            // 
            this.customerCodeTextBox.Location = new System.Drawing.Point(115, 87);
            this.customerCodeTextBox.Name = "customerCodeTextBox";
            this.customerCodeTextBox.Size = new System.Drawing.Size(150, 22);
            this.customerCodeTextBox.TabIndex = 1;
            this.customerCodeTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.Text = "会員番号";
            // 
            // memberCodeTextBox
            // 
            this.memberCodeTextBox.Location = new System.Drawing.Point(115, 114);
            this.memberCodeTextBox.Name = "memberCodeTextBox";
            this.memberCodeTextBox.Size = new System.Drawing.Size(150, 22);
            this.memberCodeTextBox.TabIndex = 2;
            this.memberCodeTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.Text = "フリガナ";
            // 
            // kanaNameControl
            // 
            this.kanaNameControl.Location = new System.Drawing.Point(115, 141);
            this.kanaNameControl.Name = "kanaNameControl";
            this.kanaNameControl.Size = new System.Drawing.Size(300, 22);
            this.kanaNameControl.TabIndex = 3;
            this.kanaNameControl.ValueChanged += new System.EventHandler(this.NameControl_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.Text = "お名前";
            // 
            // nameControl
            // 
            this.nameControl.Location = new System.Drawing.Point(115, 168);
            this.nameControl.Name = "nameControl";
            this.nameControl.Size = new System.Drawing.Size(300, 22);
            this.nameControl.TabIndex = 4;
            this.nameControl.ValueChanged += new System.EventHandler(this.NameControl_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 198);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.Text = "性別";
            // 
            // sexKindExControl
            // 
            this.sexKindExControl.Location = new System.Drawing.Point(115, 195);
            this.sexKindExControl.Name = "sexKindExControl";
            this.sexKindExControl.Size = new System.Drawing.Size(250, 22);
            this.sexKindExControl.TabIndex = 5;
            this.sexKindExControl.CheckedChanged += new System.EventHandler(this.SexKindExControl2_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 225);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.Text = "生年月日";
            // 
            // birthMultiDateRangeControl
            // 
            this.birthMultiDateRangeControl.Location = new System.Drawing.Point(115, 222);
            this.birthMultiDateRangeControl.Name = "birthMultiDateRangeControl";
            this.birthMultiDateRangeControl.Size = new System.Drawing.Size(420, 22);
            this.birthMultiDateRangeControl.TabIndex = 6;
            this.birthMultiDateRangeControl.ValueChanged += new System.EventHandler(this.MultiDateRangeControl_ValueChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 252);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.Text = "電話番号";
            // 
            // telTextBox
            // 
            this.telTextBox.Location = new System.Drawing.Point(115, 249);
            this.telTextBox.Name = "telTextBox";
            this.telTextBox.Size = new System.Drawing.Size(150, 22);
            this.telTextBox.TabIndex = 7;
            this.telTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 279);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 16);
            this.label9.Text = "携帯番号";
            // 
            // cellularTextBox
            // 
            this.cellularTextBox.Location = new System.Drawing.Point(115, 276);
            this.cellularTextBox.Name = "cellularTextBox";
            this.cellularTextBox.Size = new System.Drawing.Size(150, 22);
            this.cellularTextBox.TabIndex = 8;
            this.cellularTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 306);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.Text = "メール";
            // 
            // emailControl
            // 
            this.emailControl.Location = new System.Drawing.Point(115, 303);
            this.emailControl.Name = "emailControl";
            this.emailControl.Size = new System.Drawing.Size(300, 22);
            this.emailControl.TabIndex = 9;
            this.emailControl.ValueChanged += new System.EventHandler(this.MailControl_ValueChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 333);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 16);
            this.label11.Text = "ＤＭ（メール）";
            // 
            // dmMailKindExControl
            // 
            this.dmMailKindExControl.Location = new System.Drawing.Point(115, 330);
            this.dmMailKindExControl.Name = "dmMailKindExControl";
            this.dmMailKindExControl.Size = new System.Drawing.Size(250, 22);
            this.dmMailKindExControl.TabIndex = 10;
            this.dmMailKindExControl.CheckedChanged += new System.EventHandler(this.DMSendKindExControl_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 360);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 16);
            this.label12.Text = "ＤＭ（郵送）";
            // 
            // dmPostKindExControl
            // 
            this.dmPostKindExControl.Location = new System.Drawing.Point(115, 357);
            this.dmPostKindExControl.Name = "dmPostKindExControl";
            this.dmPostKindExControl.Size = new System.Drawing.Size(250, 22);
            this.dmPostKindExControl.TabIndex = 11;
            this.dmPostKindExControl.CheckedChanged += new System.EventHandler(this.DMSendKindExControl_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 387);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 16);
            this.label13.Text = "紹介者フリガナ";
            // 
            // introducerKanaNameControl
            // 
            this.introducerKanaNameControl.Location = new System.Drawing.Point(115, 384);
            this.introducerKanaNameControl.Name = "introducerKanaNameControl";
            this.introducerKanaNameControl.Size = new System.Drawing.Size(300, 22);
            this.introducerKanaNameControl.TabIndex = 12;
            this.introducerKanaNameControl.ValueChanged += new System.EventHandler(this.NameControl_ValueChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 414);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 16);
            this.label14.Text = "郵便番号";
            // 
            // addressNumberControl
            // 
            this.addressNumberControl.Location = new System.Drawing.Point(115, 411);
            this.addressNumberControl.Name = "addressNumberControl";
            this.addressNumberControl.Size = new System.Drawing.Size(150, 22);
            this.addressNumberControl.TabIndex = 13;
            this.addressNumberControl.ValueChanged += new System.EventHandler(this.AddressNumberControl_ValueChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 441);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 16);
            this.label15.Text = "都道府県";
            // 
            // addressKindCheckedList
            // 
            this.addressKindCheckedList.Location = new System.Drawing.Point(115, 438);
            this.addressKindCheckedList.Name = "addressKindCheckedList";
            this.addressKindCheckedList.Size = new System.Drawing.Size(200, 70);
            this.addressKindCheckedList.TabIndex = 14;
            this.addressKindCheckedList.ItemChecked += new System.EventHandler(this.AddressKindCheckedList_ItemChecked);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 516);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 16);
            this.label16.Text = "市区町村";
            // 
            // addressName1TextBox
            // 
            this.addressName1TextBox.Location = new System.Drawing.Point(115, 513);
            this.addressName1TextBox.Name = "addressName1TextBox";
            this.addressName1TextBox.Size = new System.Drawing.Size(300, 22);
            this.addressName1TextBox.TabIndex = 15;
            this.addressName1TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 543);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 16);
            this.label17.Text = "町域";
            // 
            // addressName2TextBox
            // 
            this.addressName2TextBox.Location = new System.Drawing.Point(115, 540);
            this.addressName2TextBox.Name = "addressName2TextBox";
            this.addressName2TextBox.Size = new System.Drawing.Size(300, 22);
            this.addressName2TextBox.TabIndex = 16;
            this.addressName2TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 570);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 16);
            this.label18.Text = "番地";
            // 
            // addressName3TextBox
            // 
            this.addressName3TextBox.Location = new System.Drawing.Point(115, 567);
            this.addressName3TextBox.Name = "addressName3TextBox";
            this.addressName3TextBox.Size = new System.Drawing.Size(300, 22);
            this.addressName3TextBox.TabIndex = 17;
            this.addressName3TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 597);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 16);
            this.label19.Text = "建物名";
            // 
            // addressName4TextBox
            // 
            this.addressName4TextBox.Location = new System.Drawing.Point(115, 594);
            this.addressName4TextBox.Name = "addressName4TextBox";
            this.addressName4TextBox.Size = new System.Drawing.Size(300, 22);
            this.addressName4TextBox.TabIndex = 18;
            this.addressName4TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 9);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(170, 16);
            this.label20.Text = "年代";
            // 
            // ageCheckedList
            // 
            this.ageCheckedList.Location = new System.Drawing.Point(10, 28);
            this.ageCheckedList.Name = "ageCheckedList";
            this.ageCheckedList.Size = new System.Drawing.Size(170, 110);
            this.ageCheckedList.TabIndex = 0;
            this.ageCheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(190, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(170, 16);
            this.label21.Text = "職業";
            // 
            // workCheckedList
            // 
            this.workCheckedList.Location = new System.Drawing.Point(190, 28);
            this.workCheckedList.Name = "workCheckedList";
            this.workCheckedList.Size = new System.Drawing.Size(170, 110);
            this.workCheckedList.TabIndex = 1;
            this.workCheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(370, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(170, 16);
            this.label22.Text = "未既婚";
            // 
            // marriageCheckedList
            // 
            this.marriageCheckedList.Location = new System.Drawing.Point(370, 28);
            this.marriageCheckedList.Name = "marriageCheckedList";
            this.marriageCheckedList.Size = new System.Drawing.Size(170, 110);
            this.marriageCheckedList.TabIndex = 2;
            this.marriageCheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 149);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(170, 16);
            this.label23.Text = "趣味";
            // 
            // hobbyCheckedList
            // 
            this.hobbyCheckedList.Location = new System.Drawing.Point(10, 168);
            this.hobbyCheckedList.Name = "hobbyCheckedList";
            this.hobbyCheckedList.Size = new System.Drawing.Size(170, 110);
            this.hobbyCheckedList.TabIndex = 3;
            this.hobbyCheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(190, 149);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(170, 16);
            this.label24.Text = "来店動機";
            // 
            // motiveCheckedList
            // 
            this.motiveCheckedList.Location = new System.Drawing.Point(190, 168);
            this.motiveCheckedList.Name = "motiveCheckedList";
            this.motiveCheckedList.Size = new System.Drawing.Size(170, 110);
            this.motiveCheckedList.TabIndex = 4;
            this.motiveCheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(370, 149);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(170, 16);
            this.label25.Text = "性格";
            // 
            // personalityCheckedList
            // 
            this.personalityCheckedList.Location = new System.Drawing.Point(370, 168);
            this.personalityCheckedList.Name = "personalityCheckedList";
            this.personalityCheckedList.Size = new System.Drawing.Size(170, 110);
            this.personalityCheckedList.TabIndex = 5;
            this.personalityCheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 289);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(170, 16);
            this.label26.Text = "担当者";
            // 
            // chargeCheckedList
            // 
            this.chargeCheckedList.Location = new System.Drawing.Point(10, 308);
            this.chargeCheckedList.Name = "chargeCheckedList";
            this.chargeCheckedList.Size = new System.Drawing.Size(170, 110);
            this.chargeCheckedList.TabIndex = 6;
            this.chargeCheckedList.ItemChecked += new System.EventHandler(this.ChargeCheckedList_ItemChecked);
            // 
            // free1Label
            // 
            this.free1Label.Location = new System.Drawing.Point(190, 289);
            this.free1Label.Name = "free1Label";
            this.free1Label.Size = new System.Drawing.Size(170, 16);
            // 
            // free1CheckedList
            // 
            this.free1CheckedList.Location = new System.Drawing.Point(190, 308);
            this.free1CheckedList.Name = "free1CheckedList";
            this.free1CheckedList.Size = new System.Drawing.Size(170, 110);
            this.free1CheckedList.TabIndex = 7;
            this.free1CheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // free2Label
            // 
            this.free2Label.Location = new System.Drawing.Point(370, 289);
            this.free2Label.Name = "free2Label";
            this.free2Label.Size = new System.Drawing.Size(170, 16);
            // 
            // free2CheckedList
            // 
            this.free2CheckedList.Location = new System.Drawing.Point(370, 308);
            this.free2CheckedList.Name = "free2CheckedList";
            this.free2CheckedList.Size = new System.Drawing.Size(170, 110);
            this.free2CheckedList.TabIndex = 8;
            this.free2CheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // free3Label
            // 
            this.free3Label.Location = new System.Drawing.Point(10, 429);
            this.free3Label.Name = "free3Label";
            this.free3Label.Size = new System.Drawing.Size(170, 16);
            // 
            // free3CheckedList
            // 
            this.free3CheckedList.Location = new System.Drawing.Point(10, 448);
            this.free3CheckedList.Name = "free3CheckedList";
            this.free3CheckedList.Size = new System.Drawing.Size(170, 110);
            this.free3CheckedList.TabIndex = 9;
            this.free3CheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // free4Label
            // 
            this.free4Label.Location = new System.Drawing.Point(190, 429);
            this.free4Label.Name = "free4Label";
            this.free4Label.Size = new System.Drawing.Size(170, 16);
            // 
            // free4CheckedList
            // 
            this.free4CheckedList.Location = new System.Drawing.Point(190, 448);
            this.free4CheckedList.Name = "free4CheckedList";
            this.free4CheckedList.Size = new System.Drawing.Size(170, 110);
            this.free4CheckedList.TabIndex = 10;
            this.free4CheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // free5Label
            // 
            this.free5Label.Location = new System.Drawing.Point(370, 429);
            this.free5Label.Name = "free5Label";
            this.free5Label.Size = new System.Drawing.Size(170, 16);
            // 
            // free5CheckedList
            // 
            this.free5CheckedList.Location = new System.Drawing.Point(370, 448);
            this.free5CheckedList.Name = "free5CheckedList";
            this.free5CheckedList.Size = new System.Drawing.Size(170, 110);
            this.free5CheckedList.TabIndex = 11;
            this.free5CheckedList.ItemChecked += new System.EventHandler(this.CommonNameCheckedList_ItemChecked);
            // 
            // firstInBsDateEnablePanel
            // 
            this.firstInBsDateEnablePanel.Controls.Add(this.firstInBsDateRangeControl);
            this.firstInBsDateEnablePanel.Location = new System.Drawing.Point(10, 6);
            this.firstInBsDateEnablePanel.Name = "firstInBsDateEnablePanel";
            this.firstInBsDateEnablePanel.Size = new System.Drawing.Size(420, 48);
            this.firstInBsDateEnablePanel.Text = "初回来店日";
            this.firstInBsDateEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // firstInBsDateRangeControl
            // 
            this.firstInBsDateRangeControl.Location = new System.Drawing.Point(20, 20);
            this.firstInBsDateRangeControl.Name = "firstInBsDateRangeControl";
            this.firstInBsDateRangeControl.Size = new System.Drawing.Size(390, 24);
            this.firstInBsDateRangeControl.ValueChanged += new System.EventHandler(this.DateRangeControl_ValueChanged);
            // 
            // firstInBsDateLastMonthButtonS
            // 
            this.firstInBsDateLastMonthButtonS.Location = new System.Drawing.Point(440, 26);
            this.firstInBsDateLastMonthButtonS.Name = "firstInBsDateLastMonthButtonS";
            this.firstInBsDateLastMonthButtonS.Size = new System.Drawing.Size(50, 22);
            this.firstInBsDateLastMonthButtonS.Text = "先月";
            this.firstInBsDateLastMonthButtonS.Click += new System.EventHandler(this.firstInBsDateMonthButtonS_Click);
            // 
            // firstInBsDateThisMonthButtonS
            // 
            this.firstInBsDateThisMonthButtonS.Location = new System.Drawing.Point(494, 26);
            this.firstInBsDateThisMonthButtonS.Name = "firstInBsDateThisMonthButtonS";
            this.firstInBsDateThisMonthButtonS.Size = new System.Drawing.Size(50, 22);
            this.firstInBsDateThisMonthButtonS.Text = "今月";
            this.firstInBsDateThisMonthButtonS.Click += new System.EventHandler(this.firstInBsDateMonthButtonS_Click);
            // 
            // lastInBsDateEnablePanel
            // 
            this.lastInBsDateEnablePanel.Controls.Add(this.lastInBsDateRangeControl);
            this.lastInBsDateEnablePanel.Location = new System.Drawing.Point(10, 60);
            this.lastInBsDateEnablePanel.Name = "lastInBsDateEnablePanel";
            this.lastInBsDateEnablePanel.Size = new System.Drawing.Size(420, 48);
            this.lastInBsDateEnablePanel.Text = "最終来店日";
            this.lastInBsDateEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // lastInBsDateRangeControl
            // 
            this.lastInBsDateRangeControl.Location = new System.Drawing.Point(20, 20);
            this.lastInBsDateRangeControl.Name = "lastInBsDateRangeControl";
            this.lastInBsDateRangeControl.Size = new System.Drawing.Size(390, 24);
            this.lastInBsDateRangeControl.ValueChanged += new System.EventHandler(this.DateRangeControl_ValueChanged);
            // 
            // lastInBsDateLastMonthButtonS
            // 
            this.lastInBsDateLastMonthButtonS.Location = new System.Drawing.Point(440, 80);
            this.lastInBsDateLastMonthButtonS.Name = "lastInBsDateLastMonthButtonS";
            this.lastInBsDateLastMonthButtonS.Size = new System.Drawing.Size(50, 22);
            this.lastInBsDateLastMonthButtonS.Text = "先月";
            this.lastInBsDateLastMonthButtonS.Click += new System.EventHandler(this.lastInBsDateMonthButtonS_Click);
            // 
            // lastInBsDateThisMonthButtonS
            // 
            this.lastInBsDateThisMonthButtonS.Location = new System.Drawing.Point(494, 80);
            this.lastInBsDateThisMonthButtonS.Name = "lastInBsDateThisMonthButtonS";
            this.lastInBsDateThisMonthButtonS.Size = new System.Drawing.Size(50, 22);
            this.lastInBsDateThisMonthButtonS.Text = "今月";
            this.lastInBsDateThisMonthButtonS.Click += new System.EventHandler(this.lastInBsDateMonthButtonS_Click);
            // 
            // instateCountNumericEnablePanel
            // 
            this.instateCountNumericEnablePanel.Controls.Add(this.instateCountNumericRangeControl);
            this.instateCountNumericEnablePanel.Location = new System.Drawing.Point(10, 114);
            this.instateCountNumericEnablePanel.Name = "instateCountNumericEnablePanel";
            this.instateCountNumericEnablePanel.Size = new System.Drawing.Size(300, 48);
            this.instateCountNumericEnablePanel.Text = "来店回数";
            this.instateCountNumericEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // instateCountNumericRangeControl
            // 
            this.instateCountNumericRangeControl.Location = new System.Drawing.Point(20, 20);
            this.instateCountNumericRangeControl.Name = "instateCountNumericRangeControl";
            this.instateCountNumericRangeControl.Size = new System.Drawing.Size(270, 24);
            this.instateCountNumericRangeControl.ValueChanged += new System.EventHandler(this.NumericRangeControl_ValueChanged);
            // 
            // totalPriceNumericEnablePanel
            // 
            this.totalPriceNumericEnablePanel.Controls.Add(this.totalPriceNumericRangeControl);
            this.totalPriceNumericEnablePanel.Location = new System.Drawing.Point(10, 168);
            this.totalPriceNumericEnablePanel.Name = "totalPriceNumericEnablePanel";
            this.totalPriceNumericEnablePanel.Size = new System.Drawing.Size(300, 48);
            this.totalPriceNumericEnablePanel.Text = "累計金額";
            this.totalPriceNumericEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // totalPriceNumericRangeControl
            // 
            this.totalPriceNumericRangeControl.Location = new System.Drawing.Point(20, 20);
            this.totalPriceNumericRangeControl.Name = "totalPriceNumericRangeControl";
            this.totalPriceNumericRangeControl.Size = new System.Drawing.Size(270, 24);
            this.totalPriceNumericRangeControl.ValueChanged += new System.EventHandler(this.NumericRangeControl_ValueChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 229);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(95, 16);
            this.label27.Text = "使用状況";
            // 
            // activeKindExControl
            // 
            this.activeKindExControl.Location = new System.Drawing.Point(115, 226);
            this.activeKindExControl.Name = "activeKindExControl";
            this.activeKindExControl.Size = new System.Drawing.Size(250, 22);
            this.activeKindExControl.CheckedChanged += new System.EventHandler(this.ActiveKindExControl_CheckedChanged);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 257);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(95, 16);
            this.label28.Text = "注意";
            // 
            // attentionKindExControl
            // 
            this.attentionKindExControl.Location = new System.Drawing.Point(115, 254);
            this.attentionKindExControl.Name = "attentionKindExControl";
            this.attentionKindExControl.Size = new System.Drawing.Size(250, 22);
            this.attentionKindExControl.CheckedChanged += new System.EventHandler(this.AttentionKindExControl_CheckedChanged);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 285);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(95, 16);
            this.label29.Text = "備考";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(115, 282);
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(300, 22);
            this.remarkTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // title6
            // 
            this.title6.Location = new System.Drawing.Point(10, 4);
            this.title6.Name = "title6";
            this.title6.Size = new System.Drawing.Size(400, 26);
            this.title6.Text = "配信条件";
            // 
            // dmLabel
            // 
            this.dmLabel.Location = new System.Drawing.Point(10, 36);
            this.dmLabel.Name = "dmLabel";
            this.dmLabel.Size = new System.Drawing.Size(540, 24);
            this.dmLabel.Text = "ＤＭオプションが必要です。";
            this.dmLabel.Click += new System.EventHandler(this.dmLabel_Click);
            // 
            // dmPanel
            // 
            this.dmPanel.Controls.Add(this.ageM357EnablePanel);
            this.dmPanel.Controls.Add(this.ageC13EnablePanel);
            this.dmPanel.Controls.Add(this.comingOfAgeEnablePanel);
            this.dmPanel.Controls.Add(this.label30);
            this.dmPanel.Controls.Add(this.entranceNumeric2);
            this.dmPanel.Controls.Add(this.entranceGradeCheckControl);
            this.dmPanel.Controls.Add(this.label31);
            this.dmPanel.Controls.Add(this.graduationNumeric2);
            this.dmPanel.Controls.Add(this.graduationGradeCheckControl);
            this.dmPanel.Controls.Add(this.label32);
            this.dmPanel.Controls.Add(this.birthMonthCheckControl);
            this.dmPanel.Controls.Add(this.termDateEnablePanel);
            this.dmPanel.Controls.Add(this.termReserveCountNumericEnablePanel);
            this.dmPanel.Controls.Add(this.termInstateCountNumericEnablePanel);
            this.dmPanel.Controls.Add(this.termAveragePriceNumericEnablePanel);
            this.dmPanel.Controls.Add(this.termTotalPriceNumericEnablePanel);
            this.dmPanel.Controls.Add(this.label33);
            this.dmPanel.Controls.Add(this.dmKindCheckedList);
            this.dmPanel.Controls.Add(this.label34);
            this.dmPanel.Controls.Add(this.menuTreeViewCheckControl);
            this.dmPanel.Controls.Add(this.label35);
            this.dmPanel.Controls.Add(this.slipChargeCheckedList);
            this.dmPanel.Location = new System.Drawing.Point(10, 36);
            this.dmPanel.Name = "dmPanel";
            this.dmPanel.Size = new System.Drawing.Size(545, 530);
            // 
            // ageM357EnablePanel
            // 
            this.ageM357EnablePanel.Controls.Add(this.ageM357Numeric2);
            this.ageM357EnablePanel.Location = new System.Drawing.Point(0, 0);
            this.ageM357EnablePanel.Name = "ageM357EnablePanel";
            this.ageM357EnablePanel.Size = new System.Drawing.Size(170, 48);
            this.ageM357EnablePanel.Text = "七五三";
            this.ageM357EnablePanel.CheckedChanged += new System.EventHandler(this.Numeric2EnablePanel_CheckedChanged);
            // 
            // ageM357Numeric2
            // 
            this.ageM357Numeric2.Location = new System.Drawing.Point(20, 20);
            this.ageM357Numeric2.Name = "ageM357Numeric2";
            this.ageM357Numeric2.Size = new System.Drawing.Size(80, 22);
            this.ageM357Numeric2.ValueChanged += new System.EventHandler(this.AgeYearNumeric2_ValueChanged);
            // 
            // ageC13EnablePanel
            // 
            this.ageC13EnablePanel.Controls.Add(this.ageC13Numeric2);
            this.ageC13EnablePanel.Location = new System.Drawing.Point(180, 0);
            this.ageC13EnablePanel.Name = "ageC13EnablePanel";
            this.ageC13EnablePanel.Size = new System.Drawing.Size(170, 48);
            this.ageC13EnablePanel.Text = "十三参り";
            this.ageC13EnablePanel.CheckedChanged += new System.EventHandler(this.Numeric2EnablePanel_CheckedChanged);
            // 
            // ageC13Numeric2
            // 
            this.ageC13Numeric2.Location = new System.Drawing.Point(20, 20);
            this.ageC13Numeric2.Name = "ageC13Numeric2";
            this.ageC13Numeric2.Size = new System.Drawing.Size(80, 22);
            this.ageC13Numeric2.ValueChanged += new System.EventHandler(this.AgeYearNumeric2_ValueChanged);
            // 
            // comingOfAgeEnablePanel
            // 
            this.comingOfAgeEnablePanel.Controls.Add(this.comingOfAgeNumeric2);
            this.comingOfAgeEnablePanel.Location = new System.Drawing.Point(360, 0);
            this.comingOfAgeEnablePanel.Name = "comingOfAgeEnablePanel";
            this.comingOfAgeEnablePanel.Size = new System.Drawing.Size(170, 48);
            this.comingOfAgeEnablePanel.Text = "成人式";
            this.comingOfAgeEnablePanel.CheckedChanged += new System.EventHandler(this.Numeric2EnablePanel_CheckedChanged);
            // 
            // comingOfAgeNumeric2
            // 
            this.comingOfAgeNumeric2.Location = new System.Drawing.Point(20, 20);
            this.comingOfAgeNumeric2.Name = "comingOfAgeNumeric2";
            this.comingOfAgeNumeric2.Size = new System.Drawing.Size(80, 22);
            this.comingOfAgeNumeric2.ValueChanged += new System.EventHandler(this.AgeYearNumeric2_ValueChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(0, 57);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(95, 16);
            this.label30.Text = "入学（年度）";
            // 
            // entranceNumeric2
            // 
            this.entranceNumeric2.Location = new System.Drawing.Point(100, 54);
            this.entranceNumeric2.Name = "entranceNumeric2";
            this.entranceNumeric2.Size = new System.Drawing.Size(80, 22);
            this.entranceNumeric2.ValueChanged += new System.EventHandler(this.AgeYearNumeric2_ValueChanged);
            // 
            // entranceGradeCheckControl
            // 
            this.entranceGradeCheckControl.Location = new System.Drawing.Point(185, 54);
            this.entranceGradeCheckControl.Name = "entranceGradeCheckControl";
            this.entranceGradeCheckControl.Size = new System.Drawing.Size(350, 22);
            this.entranceGradeCheckControl.CheckedChanged += new System.EventHandler(this.GradeKindCheckControl_CheckedChanged);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(0, 83);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 16);
            this.label31.Text = "卒業（年度）";
            // 
            // graduationNumeric2
            // 
            this.graduationNumeric2.Location = new System.Drawing.Point(100, 80);
            this.graduationNumeric2.Name = "graduationNumeric2";
            this.graduationNumeric2.Size = new System.Drawing.Size(80, 22);
            this.graduationNumeric2.ValueChanged += new System.EventHandler(this.AgeYearNumeric2_ValueChanged);
            // 
            // graduationGradeCheckControl
            // 
            this.graduationGradeCheckControl.Location = new System.Drawing.Point(185, 80);
            this.graduationGradeCheckControl.Name = "graduationGradeCheckControl";
            this.graduationGradeCheckControl.Size = new System.Drawing.Size(350, 22);
            this.graduationGradeCheckControl.CheckedChanged += new System.EventHandler(this.GradeKindCheckControl_CheckedChanged);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(0, 109);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(95, 16);
            this.label32.Text = "誕生月";
            // 
            // birthMonthCheckControl
            // 
            this.birthMonthCheckControl.Location = new System.Drawing.Point(100, 106);
            this.birthMonthCheckControl.Name = "birthMonthCheckControl";
            this.birthMonthCheckControl.Size = new System.Drawing.Size(435, 44);
            this.birthMonthCheckControl.CheckedChanged += new System.EventHandler(this.MonthCheckControl_CheckedChanged);
            // 
            // termDateEnablePanel
            // 
            this.termDateEnablePanel.Controls.Add(this.termDateRangeControl);
            this.termDateEnablePanel.Location = new System.Drawing.Point(0, 156);
            this.termDateEnablePanel.Name = "termDateEnablePanel";
            this.termDateEnablePanel.Size = new System.Drawing.Size(420, 48);
            this.termDateEnablePanel.Text = "期間";
            this.termDateEnablePanel.CheckedChanged += new System.EventHandler(this.termDateEnablePanel_CheckedChanged);
            // 
            // termDateRangeControl
            // 
            this.termDateRangeControl.Location = new System.Drawing.Point(20, 20);
            this.termDateRangeControl.Name = "termDateRangeControl";
            this.termDateRangeControl.Size = new System.Drawing.Size(390, 24);
            this.termDateRangeControl.ValueChanged += new System.EventHandler(this.termDateRangeControl_ValueChanged);
            // 
            // termReserveCountNumericEnablePanel
            // 
            this.termReserveCountNumericEnablePanel.Controls.Add(this.termReserveCountNumericRangeControl);
            this.termReserveCountNumericEnablePanel.Location = new System.Drawing.Point(0, 210);
            this.termReserveCountNumericEnablePanel.Name = "termReserveCountNumericEnablePanel";
            this.termReserveCountNumericEnablePanel.Size = new System.Drawing.Size(265, 48);
            this.termReserveCountNumericEnablePanel.Text = "予約回数";
            this.termReserveCountNumericEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // termReserveCountNumericRangeControl
            // 
            this.termReserveCountNumericRangeControl.Location = new System.Drawing.Point(20, 20);
            this.termReserveCountNumericRangeControl.Name = "termReserveCountNumericRangeControl";
            this.termReserveCountNumericRangeControl.Size = new System.Drawing.Size(235, 24);
            this.termReserveCountNumericRangeControl.ValueChanged += new System.EventHandler(this.NumericRangeControl_ValueChanged);
            // 
            // termInstateCountNumericEnablePanel
            // 
            this.termInstateCountNumericEnablePanel.Controls.Add(this.termInstateCountNumericRangeControl);
            this.termInstateCountNumericEnablePanel.Location = new System.Drawing.Point(270, 210);
            this.termInstateCountNumericEnablePanel.Name = "termInstateCountNumericEnablePanel";
            this.termInstateCountNumericEnablePanel.Size = new System.Drawing.Size(265, 48);
            this.termInstateCountNumericEnablePanel.Text = "来店回数";
            this.termInstateCountNumericEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // termInstateCountNumericRangeControl
            // 
            this.termInstateCountNumericRangeControl.Location = new System.Drawing.Point(20, 20);
            this.termInstateCountNumericRangeControl.Name = "termInstateCountNumericRangeControl";
            this.termInstateCountNumericRangeControl.Size = new System.Drawing.Size(235, 24);
            this.termInstateCountNumericRangeControl.ValueChanged += new System.EventHandler(this.NumericRangeControl_ValueChanged);
            // 
            // termAveragePriceNumericEnablePanel
            // 
            this.termAveragePriceNumericEnablePanel.Controls.Add(this.termAveragePriceNumericRangeControl);
            this.termAveragePriceNumericEnablePanel.Location = new System.Drawing.Point(0, 264);
            this.termAveragePriceNumericEnablePanel.Name = "termAveragePriceNumericEnablePanel";
            this.termAveragePriceNumericEnablePanel.Size = new System.Drawing.Size(265, 48);
            this.termAveragePriceNumericEnablePanel.Text = "平均単価";
            this.termAveragePriceNumericEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // termAveragePriceNumericRangeControl
            // 
            this.termAveragePriceNumericRangeControl.Location = new System.Drawing.Point(20, 20);
            this.termAveragePriceNumericRangeControl.Name = "termAveragePriceNumericRangeControl";
            this.termAveragePriceNumericRangeControl.Size = new System.Drawing.Size(235, 24);
            this.termAveragePriceNumericRangeControl.ValueChanged += new System.EventHandler(this.NumericRangeControl_ValueChanged);
            // 
            // termTotalPriceNumericEnablePanel
            // 
            this.termTotalPriceNumericEnablePanel.Controls.Add(this.termTotalPriceNumericRangeControl);
            this.termTotalPriceNumericEnablePanel.Location = new System.Drawing.Point(270, 264);
            this.termTotalPriceNumericEnablePanel.Name = "termTotalPriceNumericEnablePanel";
            this.termTotalPriceNumericEnablePanel.Size = new System.Drawing.Size(265, 48);
            this.termTotalPriceNumericEnablePanel.Text = "合計金額";
            this.termTotalPriceNumericEnablePanel.CheckedChanged += new System.EventHandler(this.EnablePanel_CheckedChanged);
            // 
            // termTotalPriceNumericRangeControl
            // 
            this.termTotalPriceNumericRangeControl.Location = new System.Drawing.Point(20, 20);
            this.termTotalPriceNumericRangeControl.Name = "termTotalPriceNumericRangeControl";
            this.termTotalPriceNumericRangeControl.Size = new System.Drawing.Size(235, 24);
            this.termTotalPriceNumericRangeControl.ValueChanged += new System.EventHandler(this.NumericRangeControl_ValueChanged);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(0, 323);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(170, 16);
            this.label33.Text = "ＤＭ";
            // 
            // dmKindCheckedList
            // 
            this.dmKindCheckedList.Location = new System.Drawing.Point(0, 342);
            this.dmKindCheckedList.Name = "dmKindCheckedList";
            this.dmKindCheckedList.Size = new System.Drawing.Size(170, 180);
            this.dmKindCheckedList.ItemChecked += new System.EventHandler(this.DMKindCheckedList_ItemChecked);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(180, 323);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(170, 16);
            this.label34.Text = "メニュー";
            // 
            // menuTreeViewCheckControl
            // 
            this.menuTreeViewCheckControl.Location = new System.Drawing.Point(180, 342);
            this.menuTreeViewCheckControl.Name = "menuTreeViewCheckControl";
            this.menuTreeViewCheckControl.Size = new System.Drawing.Size(180, 180);
            this.menuTreeViewCheckControl.ItemChecked += new System.EventHandler(this.menuTreeViewCheckControl_ItemChecked);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(370, 323);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(170, 16);
            this.label35.Text = "担当者";
            // 
            // slipChargeCheckedList
            // 
            this.slipChargeCheckedList.Location = new System.Drawing.Point(370, 342);
            this.slipChargeCheckedList.Name = "slipChargeCheckedList";
            this.slipChargeCheckedList.Size = new System.Drawing.Size(170, 180);
            this.slipChargeCheckedList.ItemChecked += new System.EventHandler(this.ChargeCheckedList_ItemChecked);
            // 
            // moveTitle
            // 
            this.moveTitle.Location = new System.Drawing.Point(10, 4);
            this.moveTitle.Name = "moveTitle";
            this.moveTitle.Size = new System.Drawing.Size(400, 24);
            this.moveTitle.Text = "検索条件";
            this.moveTitle.Click += new System.EventHandler(this.moveTitle_Click);
            // 
            // conditionArrangeSpread
            // 
            this.conditionArrangeSpread.Location = new System.Drawing.Point(10, 30);
            this.conditionArrangeSpread.Name = "conditionArrangeSpread";
            this.conditionArrangeSpread.Size = new System.Drawing.Size(948, 100);
            this.conditionArrangeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.conditionArrangeSpread_Sheet });
            // 
            // conditionArrangeSpread_Sheet
            // 
            // 
            // seachFrame
            // 
            this.seachFrame.Controls.Add(this.pageControl1);
            this.seachFrame.Controls.Add(this.countLabel);
            this.seachFrame.Controls.Add(this.selectAllButton);
            this.seachFrame.Controls.Add(this.selectClearButton);
            this.seachFrame.Controls.Add(this.customerPanel);
            this.seachFrame.Controls.Add(this.choicePanel);
            this.seachFrame.Controls.Add(this.pageControl2);
            this.seachFrame.Controls.Add(this.panel2);
            this.seachFrame.Location = new System.Drawing.Point(10, 136);
            this.seachFrame.Name = "seachFrame";
            this.seachFrame.Size = new System.Drawing.Size(948, 430);
            // 
            // pageControl1
            // 
            this.pageControl1.Location = new System.Drawing.Point(10, 8);
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Size = new System.Drawing.Size(500, 24);
            this.pageControl1.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
            this.pageControl1.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(520, 12);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(200, 16);
            // 
            // selectAllButton
            // 
            this.selectAllButton.Location = new System.Drawing.Point(760, 8);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(80, 22);
            this.selectAllButton.Text = "全選択";
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // selectClearButton
            // 
            this.selectClearButton.Location = new System.Drawing.Point(844, 8);
            this.selectClearButton.Name = "selectClearButton";
            this.selectClearButton.Size = new System.Drawing.Size(80, 22);
            this.selectClearButton.Text = "選択解除";
            this.selectClearButton.Click += new System.EventHandler(this.selectClearButton_Click);
            // 
            // customerPanel
            // 
            this.customerPanel.Controls.Add(this.customerSpread);
            this.customerPanel.Location = new System.Drawing.Point(10, 36);
            this.customerPanel.Name = "customerPanel";
            this.customerPanel.Size = new System.Drawing.Size(640, 350);
            // 
            // customerSpread
            // 
            this.customerSpread.Location = new System.Drawing.Point(0, 0);
            this.customerSpread.Name = "customerSpread";
            this.customerSpread.Size = new System.Drawing.Size(640, 350);
            this.customerSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.customerSpread_Sheet });
            // 
            // customerSpread_Sheet
            // 
            // 
            // choicePanel
            // 
            this.choicePanel.Controls.Add(this.chooseButton);
            this.choicePanel.Controls.Add(this.choiceCountLabel);
            this.choicePanel.Controls.Add(this.choiceClearButtonS);
            this.choicePanel.Controls.Add(this.choiceSpread);
            this.choicePanel.Location = new System.Drawing.Point(656, 36);
            this.choicePanel.Name = "choicePanel";
            this.choicePanel.Size = new System.Drawing.Size(282, 350);
            // 
            // chooseButton
            // 
            this.chooseButton.Location = new System.Drawing.Point(0, 0);
            this.chooseButton.Name = "chooseButton";
            this.chooseButton.Size = new System.Drawing.Size(40, 120);
            this.chooseButton.Text = "割当";
            this.chooseButton.Click += new System.EventHandler(this.chooseButton_Click);
            // 
            // choiceCountLabel
            // 
            this.choiceCountLabel.Location = new System.Drawing.Point(46, 4);
            this.choiceCountLabel.Name = "choiceCountLabel";
            this.choiceCountLabel.Size = new System.Drawing.Size(100, 16);
            // 
            // choiceClearButtonS
            // 
            this.choiceClearButtonS.Location = new System.Drawing.Point(210, 0);
            this.choiceClearButtonS.Name = "choiceClearButtonS";
            this.choiceClearButtonS.Size = new System.Drawing.Size(66, 22);
            this.choiceClearButtonS.Text = "クリア";
            this.choiceClearButtonS.Click += new System.EventHandler(this.choiceClearButtonS_Click);
            // 
            // choiceSpread
            // 
            this.choiceSpread.Location = new System.Drawing.Point(46, 26);
            this.choiceSpread.Name = "choiceSpread";
            this.choiceSpread.Size = new System.Drawing.Size(236, 324);
            this.choiceSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.choiceSpread_Sheet });
            // 
            // choiceSpread_Sheet
            // 
            // 
            // pageControl2
            // 
            this.pageControl2.Location = new System.Drawing.Point(10, 394);
            this.pageControl2.Name = "pageControl2";
            this.pageControl2.Size = new System.Drawing.Size(500, 24);
            this.pageControl2.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
            this.pageControl2.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
            this.pageControl2.DisplayCountChanged += new System.EventHandler(this.pageControl2_DisplayCountChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fieldButton);
            this.panel2.Controls.Add(this.orderButton);
            this.panel2.Controls.Add(this.exportButton);
            this.panel2.Location = new System.Drawing.Point(600, 392);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(338, 32);
            // 
            // fieldButton
            // 
            this.fieldButton.Location = new System.Drawing.Point(0, 0);
            this.fieldButton.Name = "fieldButton";
            this.fieldButton.Size = new System.Drawing.Size(90, 30);
            this.fieldButton.Text = "抽出項目";
            this.fieldButton.Click += new System.EventHandler(this.fieldButton_Click);
            // 
            // orderButton
            // 
            this.orderButton.Location = new System.Drawing.Point(94, 0);
            this.orderButton.Name = "orderButton";
            this.orderButton.Size = new System.Drawing.Size(90, 30);
            this.orderButton.Text = "並び順";
            this.orderButton.Click += new System.EventHandler(this.orderButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(188, 0);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(90, 30);
            this.exportButton.Text = "書き出し";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // CustomerInfoForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 794);
            this.Name = "CustomerInfoForm";
            this.Load += new System.EventHandler(this.CustomerInfo_Load);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.conditionSaveButton);
            this.Controls.Add(this.conditionOverwriteButton);
            this.Controls.Add(this.conditionLoadButton);
            this.Controls.Add(this.customerITabControl);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
