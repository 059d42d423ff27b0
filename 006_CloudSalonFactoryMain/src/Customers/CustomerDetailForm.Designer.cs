// 顧客情報画面のデザイナ部分です。フィールドは CustomerDetailForm.cs にあります。
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;

namespace Cloud.SalonFactory.Main.Customers
{
    partial class CustomerDetailForm
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.defaultMenu = new DefaultMenu();
            this.titleLabel = new Title();
            this.customerDTabControl = new CustomerDTabControl();
            this.dmTabPanel = new TabPanel();
            this.infoTabPanel = new TabPanel();
            this.updateTabPanel = new TabPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.customerCodeAutoLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.memberCodeTextBox = new MemberCodeTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.kanaNameControl = new KanaNameControl();
            this.necessaryLabel1 = new NecessaryLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.nameControl = new NameControl();
            this.necessaryLabel2 = new NecessaryLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.sexKindControl = new SexKind2Control();
            this.label6 = new System.Windows.Forms.Label();
            this.birthDate = new MultiDateControl2();
            this.japaneseDateY = new JapaneseDateY();
            this.referenceAgeLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ageComboBox = new CommonNameControl();
            this.label8 = new System.Windows.Forms.Label();
            this.addressControl = new AddressControl();
            this.label9 = new System.Windows.Forms.Label();
            this.telTextBox = new TelControl();
            this.label10 = new System.Windows.Forms.Label();
            this.cellularTextBox = new TelControl();
            this.label11 = new System.Windows.Forms.Label();
            this.EmailTextBox = new MailControl();
            this.label12 = new System.Windows.Forms.Label();
            this.introducerDetailLabel = new CustomerLabel();
            this.introducerSearchButtonS = new SearchButtonS();
            this.label13 = new System.Windows.Forms.Label();
            this.employeeCodeControl = new EmployeeCodeControl();
            this.messageKindLabel1 = new MessageKindLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.workComboBox = new CommonNameControl();
            this.label15 = new System.Windows.Forms.Label();
            this.marriageComboBox = new CommonNameControl();
            this.label16 = new System.Windows.Forms.Label();
            this.hobbyComboBox = new CommonNameControl();
            this.label17 = new System.Windows.Forms.Label();
            this.motiveComboBox = new CommonNameControl();
            this.label18 = new System.Windows.Forms.Label();
            this.personalityComboBox = new CommonNameControl();
            this.free1NameLabel = new System.Windows.Forms.Label();
            this.free1ComboBox = new CommonNameControl();
            this.free2NameLabel = new System.Windows.Forms.Label();
            this.free2ComboBox = new CommonNameControl();
            this.free3NameLabel = new System.Windows.Forms.Label();
            this.free3ComboBox = new CommonNameControl();
            this.free4NameLabel = new System.Windows.Forms.Label();
            this.free4ComboBox = new CommonNameControl();
            this.free5NameLabel = new System.Windows.Forms.Label();
            this.free5ComboBox = new CommonNameControl();
            this.label19 = new System.Windows.Forms.Label();
            this.dmMailKindControl = new DMSendKindControl();
            this.label20 = new System.Windows.Forms.Label();
            this.dmPostKindControl = new DMSendKindControl();
            this.label21 = new System.Windows.Forms.Label();
            this.attentionKindControl = new AttentionKindControl();
            this.label22 = new System.Windows.Forms.Label();
            this.remarkTextBox = new LimitTextBox();
            this.memberCodeLabel = new System.Windows.Forms.Label();
            this.customerCodeLabel = new System.Windows.Forms.Label();
            this.sexKindIcon = new SexKindIcon();
            this.attentionKindIcon = new AttentionKindIcon();
            this.kanaNameLabel = new ToolTipLabel();
            this.nameLabel = new ToolTipLabel();
            this.birthdayLabel = new System.Windows.Forms.Label();
            this.birthAgeLabel = new System.Windows.Forms.Label();
            this.addressLabel = new ToolTipLabel();
            this.telLabel = new ToolTipLabel();
            this.cellularLabel = new ToolTipLabel();
            this.mailLabel = new ToolTipLabel();
            this.introducerLabel = new ToolTipLabel();
            this.dmMailLabel = new System.Windows.Forms.Label();
            this.dmPostLabel = new System.Windows.Forms.Label();
            this.remarkLabel = new ToolTipLabel();
            this.chargeLabel = new ToolTipLabel();
            this.ageLabel = new ToolTipLabel();
            this.workLabel = new ToolTipLabel();
            this.marriageLabel = new ToolTipLabel();
            this.hobbyLabel = new ToolTipLabel();
            this.motiveLabel = new ToolTipLabel();
            this.personalityLabel = new ToolTipLabel();
            this.free1Label = new ToolTipLabel();
            this.free2Label = new ToolTipLabel();
            this.free3Label = new ToolTipLabel();
            this.free4Label = new ToolTipLabel();
            this.free5Label = new ToolTipLabel();
            this.cameCountLabel = new System.Windows.Forms.Label();
            this.intervalSpread = new FpSpread2();
            this.intervalSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.countSpread = new FpSpread2();
            this.countSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.pointPanel = new System.Windows.Forms.Panel();
            this.pointOptionIconS = new OptionIconS();
            this.totalPointLabel = new ColorLabel();
            this.pointSpread = new FpSpread2();
            this.pointSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.historySpread = new FpSpread2();
            this.historySpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.totalPriceLabel = new ColorLabel();
            this.title2 = new OptionTitle();
            this.dmHistorySpread = new FpSpread2();
            this.dmHistorySpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.label23 = new System.Windows.Forms.Label();
            this.mailSendErrorTextBox = new System.Windows.Forms.TextBox();
            this.subjectTitleLabel = new System.Windows.Forms.Label();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.bodyTitleLabel = new System.Windows.Forms.Label();
            this.bodyTextBox = new System.Windows.Forms.TextBox();
            this.messageKindLabel2 = new MessageKindLabel();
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
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(12, 86);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(400, 28);
            this.titleLabel.TabIndex = 1;
            // 
            // customerDTabControl
            // 
            this.customerDTabControl.Controls.Add(this.dmTabPanel);
            this.customerDTabControl.Controls.Add(this.infoTabPanel);
            this.customerDTabControl.Controls.Add(this.updateTabPanel);
            this.customerDTabControl.Location = new System.Drawing.Point(12, 118);
            this.customerDTabControl.Name = "customerDTabControl";
            this.customerDTabControl.Size = new System.Drawing.Size(976, 594);
            this.customerDTabControl.TabIndex = 2;
            this.customerDTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // dmTabPanel
            // 
            this.dmTabPanel.Controls.Add(this.title2);
            this.dmTabPanel.Controls.Add(this.dmHistorySpread);
            this.dmTabPanel.Controls.Add(this.label23);
            this.dmTabPanel.Controls.Add(this.mailSendErrorTextBox);
            this.dmTabPanel.Controls.Add(this.subjectTitleLabel);
            this.dmTabPanel.Controls.Add(this.subjectTextBox);
            this.dmTabPanel.Controls.Add(this.bodyTitleLabel);
            this.dmTabPanel.Controls.Add(this.bodyTextBox);
            this.dmTabPanel.Controls.Add(this.messageKindLabel2);
            this.dmTabPanel.Location = new System.Drawing.Point(4, 34);
            this.dmTabPanel.Name = "dmTabPanel";
            this.dmTabPanel.Size = new System.Drawing.Size(968, 556);
            this.dmTabPanel.TabIndex = 0;
            this.dmTabPanel.Text = "広告反響";
            // 
            // infoTabPanel
            // 
            this.infoTabPanel.Controls.Add(this.memberCodeLabel);
            this.infoTabPanel.Controls.Add(this.customerCodeLabel);
            this.infoTabPanel.Controls.Add(this.sexKindIcon);
            this.infoTabPanel.Controls.Add(this.attentionKindIcon);
            this.infoTabPanel.Controls.Add(this.kanaNameLabel);
            this.infoTabPanel.Controls.Add(this.nameLabel);
            this.infoTabPanel.Controls.Add(this.birthdayLabel);
            this.infoTabPanel.Controls.Add(this.birthAgeLabel);
            this.infoTabPanel.Controls.Add(this.addressLabel);
            this.infoTabPanel.Controls.Add(this.telLabel);
            this.infoTabPanel.Controls.Add(this.cellularLabel);
            this.infoTabPanel.Controls.Add(this.mailLabel);
            this.infoTabPanel.Controls.Add(this.introducerLabel);
            this.infoTabPanel.Controls.Add(this.dmMailLabel);
            this.infoTabPanel.Controls.Add(this.dmPostLabel);
            this.infoTabPanel.Controls.Add(this.remarkLabel);
            this.infoTabPanel.Controls.Add(this.chargeLabel);
            this.infoTabPanel.Controls.Add(this.ageLabel);
            this.infoTabPanel.Controls.Add(this.workLabel);
            this.infoTabPanel.Controls.Add(this.marriageLabel);
            this.infoTabPanel.Controls.Add(this.hobbyLabel);
            this.infoTabPanel.Controls.Add(this.motiveLabel);
            this.infoTabPanel.Controls.Add(this.personalityLabel);
            this.infoTabPanel.Controls.Add(this.free1Label);
            this.infoTabPanel.Controls.Add(this.free2Label);
            this.infoTabPanel.Controls.Add(this.free3Label);
            this.infoTabPanel.Controls.Add(this.free4Label);
            this.infoTabPanel.Controls.Add(this.free5Label);
            this.infoTabPanel.Controls.Add(this.cameCountLabel);
            this.infoTabPanel.Controls.Add(this.intervalSpread);
            this.infoTabPanel.Controls.Add(this.countSpread);
            this.infoTabPanel.Controls.Add(this.pointPanel);
            this.infoTabPanel.Controls.Add(this.historySpread);
            this.infoTabPanel.Controls.Add(this.totalPriceLabel);
            this.infoTabPanel.Location = new System.Drawing.Point(4, 34);
            this.infoTabPanel.Name = "infoTabPanel";
            this.infoTabPanel.Size = new System.Drawing.Size(968, 556);
            this.infoTabPanel.TabIndex = 1;
            this.infoTabPanel.Text = "情報";
            // 
            // updateTabPanel
            // 
            this.updateTabPanel.Controls.Add(this.label1);
            this.updateTabPanel.Controls.Add(this.customerCodeAutoLabel);
            this.updateTabPanel.Controls.Add(this.label2);
            this.updateTabPanel.Controls.Add(this.memberCodeTextBox);
            this.updateTabPanel.Controls.Add(this.label3);
            this.updateTabPanel.Controls.Add(this.kanaNameControl);
            this.updateTabPanel.Controls.Add(this.necessaryLabel1);
            this.updateTabPanel.Controls.Add(this.label4);
            this.updateTabPanel.Controls.Add(this.nameControl);
            this.updateTabPanel.Controls.Add(this.necessaryLabel2);
            this.updateTabPanel.Controls.Add(this.label5);
            this.updateTabPanel.Controls.Add(this.sexKindControl);
            this.updateTabPanel.Controls.Add(this.label6);
            this.updateTabPanel.Controls.Add(this.birthDate);
            this.updateTabPanel.Controls.Add(this.japaneseDateY);
            this.updateTabPanel.Controls.Add(this.referenceAgeLabel);
            this.updateTabPanel.Controls.Add(this.label7);
            this.updateTabPanel.Controls.Add(this.ageComboBox);
            this.updateTabPanel.Controls.Add(this.label8);
            this.updateTabPanel.Controls.Add(this.addressControl);
            this.updateTabPanel.Controls.Add(this.label9);
            this.updateTabPanel.Controls.Add(this.telTextBox);
            this.updateTabPanel.Controls.Add(this.label10);
            this.updateTabPanel.Controls.Add(this.cellularTextBox);
            this.updateTabPanel.Controls.Add(this.label11);
            this.updateTabPanel.Controls.Add(this.EmailTextBox);
            this.updateTabPanel.Controls.Add(this.label12);
            this.updateTabPanel.Controls.Add(this.introducerDetailLabel);
            this.updateTabPanel.Controls.Add(this.introducerSearchButtonS);
            this.updateTabPanel.Controls.Add(this.label13);
            this.updateTabPanel.Controls.Add(this.employeeCodeControl);
            this.updateTabPanel.Controls.Add(this.messageKindLabel1);
            this.updateTabPanel.Controls.Add(this.label14);
            this.updateTabPanel.Controls.Add(this.workComboBox);
            this.updateTabPanel.Controls.Add(this.label15);
            this.updateTabPanel.Controls.Add(this.marriageComboBox);
            this.updateTabPanel.Controls.Add(this.label16);
            this.updateTabPanel.Controls.Add(this.hobbyComboBox);
            this.updateTabPanel.Controls.Add(this.label17);
            this.updateTabPanel.Controls.Add(this.motiveComboBox);
            this.updateTabPanel.Controls.Add(this.label18);
            this.updateTabPanel.Controls.Add(this.personalityComboBox);
            this.updateTabPanel.Controls.Add(this.free1NameLabel);
            this.updateTabPanel.Controls.Add(this.free1ComboBox);
            this.updateTabPanel.Controls.Add(this.free2NameLabel);
            this.updateTabPanel.Controls.Add(this.free2ComboBox);
            this.updateTabPanel.Controls.Add(this.free3NameLabel);
            this.updateTabPanel.Controls.Add(this.free3ComboBox);
            this.updateTabPanel.Controls.Add(this.free4NameLabel);
            this.updateTabPanel.Controls.Add(this.free4ComboBox);
            this.updateTabPanel.Controls.Add(this.free5NameLabel);
            this.updateTabPanel.Controls.Add(this.free5ComboBox);
            this.updateTabPanel.Controls.Add(this.label19);
            this.updateTabPanel.Controls.Add(this.dmMailKindControl);
            this.updateTabPanel.Controls.Add(this.label20);
            this.updateTabPanel.Controls.Add(this.dmPostKindControl);
            this.updateTabPanel.Controls.Add(this.label21);
            this.updateTabPanel.Controls.Add(this.attentionKindControl);
            this.updateTabPanel.Controls.Add(this.label22);
            this.updateTabPanel.Controls.Add(this.remarkTextBox);
            this.updateTabPanel.Location = new System.Drawing.Point(4, 34);
            this.updateTabPanel.Name = "updateTabPanel";
            this.updateTabPanel.Size = new System.Drawing.Size(968, 556);
            this.updateTabPanel.TabIndex = 2;
            this.updateTabPanel.Text = "変更";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 16);
            this.label1.Text = "顧客番号";
            // 
            // customerCodeAutoLabel
            // 
            this.customerCodeAutoLabel.Location = new System.Drawing.Point(110, 13);
            this.customerCodeAutoLabel.Name = "customerCodeAutoLabel";
            this.customerCodeAutoLabel.Size = new System.Drawing.Size(120, 16);
            this.customerCodeAutoLabel.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 16);
            this.label2.Text = "会員番号";
            // 
            // memberCodeTextBox
            // 
            this.memberCodeTextBox.Location = new System.Drawing.Point(110, 38);
            this.memberCodeTextBox.Name = "memberCodeTextBox";
            this.memberCodeTextBox.Size = new System.Drawing.Size(300, 22);
            this.memberCodeTextBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 16);
            this.label3.Text = "フリガナ";
            // 
            // kanaNameControl
            // 
            this.kanaNameControl.Location = new System.Drawing.Point(110, 66);
            this.kanaNameControl.Name = "kanaNameControl";
            this.kanaNameControl.Size = new System.Drawing.Size(300, 22);
            this.kanaNameControl.TabIndex = 2;
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.Location = new System.Drawing.Point(415, 69);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new System.Drawing.Size(40, 16);
            this.necessaryLabel1.Text = "必須";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 16);
            this.label4.Text = "お名前";
            // 
            // nameControl
            // 
            this.nameControl.Location = new System.Drawing.Point(110, 94);
            this.nameControl.Name = "nameControl";
            this.nameControl.Size = new System.Drawing.Size(300, 22);
            this.nameControl.TabIndex = 3;
            // 
            // necessaryLabel2
            // 
            this.necessaryLabel2.Location = new System.Drawing.Point(415, 97);
            this.necessaryLabel2.Name = "necessaryLabel2";
            this.necessaryLabel2.Size = new System.Drawing.Size(40, 16);
            this.necessaryLabel2.Text = "必須";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 16);
            this.label5.Text = "性別";
            // 
            // sexKindControl
            // 
            this.sexKindControl.Location = new System.Drawing.Point(110, 122);
            this.sexKindControl.Name = "sexKindControl";
            this.sexKindControl.Size = new System.Drawing.Size(200, 22);
            this.sexKindControl.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 16);
            this.label6.Text = "生年月日";
            // 
            // birthDate
            // 
            this.birthDate.Location = new System.Drawing.Point(110, 150);
            this.birthDate.Name = "birthDate";
            this.birthDate.Size = new System.Drawing.Size(200, 22);
            this.birthDate.TabIndex = 5;
            this.birthDate.ValueChanged += new System.EventHandler(this.birthDate_ValueChanged);
            // 
            // japaneseDateY
            // 
            this.japaneseDateY.Location = new System.Drawing.Point(315, 150);
            this.japaneseDateY.Name = "japaneseDateY";
            this.japaneseDateY.Size = new System.Drawing.Size(90, 22);
            this.japaneseDateY.TabIndex = 6;
            // 
            // referenceAgeLabel
            // 
            this.referenceAgeLabel.Location = new System.Drawing.Point(410, 153);
            this.referenceAgeLabel.Name = "referenceAgeLabel";
            this.referenceAgeLabel.Size = new System.Drawing.Size(60, 16);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 16);
            this.label7.Text = "年代";
            // 
            // ageComboBox
            // 
            this.ageComboBox.Location = new System.Drawing.Point(110, 178);
            this.ageComboBox.Name = "ageComboBox";
            this.ageComboBox.Size = new System.Drawing.Size(160, 22);
            this.ageComboBox.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 16);
            this.label8.Text = "住所";
            // 
            // addressControl
            // 
            this.addressControl.Location = new System.Drawing.Point(110, 206);
            this.addressControl.Name = "addressControl";
            this.addressControl.Size = new System.Drawing.Size(340, 80);
            this.addressControl.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 331);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 16);
            this.label9.Text = "電話番号";
            // 
            // telTextBox
            // 
            this.telTextBox.Location = new System.Drawing.Point(110, 328);
            this.telTextBox.Name = "telTextBox";
            this.telTextBox.Size = new System.Drawing.Size(200, 22);
            this.telTextBox.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 359);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 16);
            this.label10.Text = "携帯番号";
            // 
            // cellularTextBox
            // 
            this.cellularTextBox.Location = new System.Drawing.Point(110, 356);
            this.cellularTextBox.Name = "cellularTextBox";
            this.cellularTextBox.Size = new System.Drawing.Size(200, 22);
            this.cellularTextBox.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 387);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 16);
            this.label11.Text = "メール";
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(110, 384);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(340, 22);
            this.EmailTextBox.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 415);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 16);
            this.label12.Text = "紹介者";
            // 
            // introducerDetailLabel
            // 
            this.introducerDetailLabel.Location = new System.Drawing.Point(110, 412);
            this.introducerDetailLabel.Name = "introducerDetailLabel";
            this.introducerDetailLabel.Size = new System.Drawing.Size(250, 22);
            this.introducerDetailLabel.TabIndex = 12;
            // 
            // introducerSearchButtonS
            // 
            this.introducerSearchButtonS.Location = new System.Drawing.Point(365, 412);
            this.introducerSearchButtonS.Name = "introducerSearchButtonS";
            this.introducerSearchButtonS.Size = new System.Drawing.Size(60, 22);
            this.introducerSearchButtonS.TabIndex = 13;
            this.introducerSearchButtonS.Text = "検索";
            this.introducerSearchButtonS.Click += new System.EventHandler(this.introducerSearchButtonS_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 443);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 16);
            this.label13.Text = "担当者";
            // 
            // employeeCodeControl
            // 
            this.employeeCodeControl.Location = new System.Drawing.Point(110, 440);
            this.employeeCodeControl.Name = "employeeCodeControl";
            this.employeeCodeControl.Size = new System.Drawing.Size(200, 22);
            this.employeeCodeControl.TabIndex = 14;
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.Location = new System.Drawing.Point(10, 520);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(440, 20);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(480, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 16);
            this.label14.Text = "職業";
            // 
            // workComboBox
            // 
            this.workComboBox.Location = new System.Drawing.Point(590, 10);
            this.workComboBox.Name = "workComboBox";
            this.workComboBox.Size = new System.Drawing.Size(160, 22);
            this.workComboBox.TabIndex = 20;
            this.workComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(480, 41);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 16);
            this.label15.Text = "未既婚";
            // 
            // marriageComboBox
            // 
            this.marriageComboBox.Location = new System.Drawing.Point(590, 38);
            this.marriageComboBox.Name = "marriageComboBox";
            this.marriageComboBox.Size = new System.Drawing.Size(160, 22);
            this.marriageComboBox.TabIndex = 21;
            this.marriageComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(480, 69);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 16);
            this.label16.Text = "趣味";
            // 
            // hobbyComboBox
            // 
            this.hobbyComboBox.Location = new System.Drawing.Point(590, 66);
            this.hobbyComboBox.Name = "hobbyComboBox";
            this.hobbyComboBox.Size = new System.Drawing.Size(160, 22);
            this.hobbyComboBox.TabIndex = 22;
            this.hobbyComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(480, 97);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(95, 16);
            this.label17.Text = "来店動機";
            // 
            // motiveComboBox
            // 
            this.motiveComboBox.Location = new System.Drawing.Point(590, 94);
            this.motiveComboBox.Name = "motiveComboBox";
            this.motiveComboBox.Size = new System.Drawing.Size(160, 22);
            this.motiveComboBox.TabIndex = 23;
            this.motiveComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(480, 125);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 16);
            this.label18.Text = "性格";
            // 
            // personalityComboBox
            // 
            this.personalityComboBox.Location = new System.Drawing.Point(590, 122);
            this.personalityComboBox.Name = "personalityComboBox";
            this.personalityComboBox.Size = new System.Drawing.Size(160, 22);
            this.personalityComboBox.TabIndex = 24;
            this.personalityComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // free1NameLabel
            // 
            this.free1NameLabel.Location = new System.Drawing.Point(480, 153);
            this.free1NameLabel.Name = "free1NameLabel";
            this.free1NameLabel.Size = new System.Drawing.Size(105, 16);
            // 
            // free1ComboBox
            // 
            this.free1ComboBox.Location = new System.Drawing.Point(590, 150);
            this.free1ComboBox.Name = "free1ComboBox";
            this.free1ComboBox.Size = new System.Drawing.Size(160, 22);
            this.free1ComboBox.TabIndex = 26;
            this.free1ComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // free2NameLabel
            // 
            this.free2NameLabel.Location = new System.Drawing.Point(480, 181);
            this.free2NameLabel.Name = "free2NameLabel";
            this.free2NameLabel.Size = new System.Drawing.Size(105, 16);
            // 
            // free2ComboBox
            // 
            this.free2ComboBox.Location = new System.Drawing.Point(590, 178);
            this.free2ComboBox.Name = "free2ComboBox";
            this.free2ComboBox.Size = new System.Drawing.Size(160, 22);
            this.free2ComboBox.TabIndex = 27;
            this.free2ComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // free3NameLabel
            // 
            this.free3NameLabel.Location = new System.Drawing.Point(480, 209);
            this.free3NameLabel.Name = "free3NameLabel";
            this.free3NameLabel.Size = new System.Drawing.Size(105, 16);
            // 
            // free3ComboBox
            // 
            this.free3ComboBox.Location = new System.Drawing.Point(590, 206);
            this.free3ComboBox.Name = "free3ComboBox";
            this.free3ComboBox.Size = new System.Drawing.Size(160, 22);
            this.free3ComboBox.TabIndex = 28;
            this.free3ComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // free4NameLabel
            // 
            this.free4NameLabel.Location = new System.Drawing.Point(480, 237);
            this.free4NameLabel.Name = "free4NameLabel";
            this.free4NameLabel.Size = new System.Drawing.Size(105, 16);
            // 
            // free4ComboBox
            // 
            this.free4ComboBox.Location = new System.Drawing.Point(590, 234);
            this.free4ComboBox.Name = "free4ComboBox";
            this.free4ComboBox.Size = new System.Drawing.Size(160, 22);
            this.free4ComboBox.TabIndex = 29;
            this.free4ComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // free5NameLabel
            // 
            this.free5NameLabel.Location = new System.Drawing.Point(480, 265);
            this.free5NameLabel.Name = "free5NameLabel";
            this.free5NameLabel.Size = new System.Drawing.Size(105, 16);
            // 
            // free5ComboBox
            // 
            this.free5ComboBox.Location = new System.Drawing.Point(590, 262);
            this.free5ComboBox.Name = "free5ComboBox";
            this.free5ComboBox.Size = new System.Drawing.Size(160, 22);
            this.free5ComboBox.TabIndex = 30;
            this.free5ComboBox.EditFormClosed += new System.EventHandler(this.CommonNameControl_EditFormClosed);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(480, 293);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 16);
            this.label19.Text = "ＤＭ（メール）";
            // 
            // dmMailKindControl
            // 
            this.dmMailKindControl.Location = new System.Drawing.Point(590, 290);
            this.dmMailKindControl.Name = "dmMailKindControl";
            this.dmMailKindControl.Size = new System.Drawing.Size(200, 22);
            this.dmMailKindControl.TabIndex = 31;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(480, 321);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(105, 16);
            this.label20.Text = "ＤＭ（郵送）";
            // 
            // dmPostKindControl
            // 
            this.dmPostKindControl.Location = new System.Drawing.Point(590, 318);
            this.dmPostKindControl.Name = "dmPostKindControl";
            this.dmPostKindControl.Size = new System.Drawing.Size(200, 22);
            this.dmPostKindControl.TabIndex = 32;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(480, 349);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(95, 16);
            this.label21.Text = "注意";
            // 
            // attentionKindControl
            // 
            this.attentionKindControl.Location = new System.Drawing.Point(590, 346);
            this.attentionKindControl.Name = "attentionKindControl";
            this.attentionKindControl.Size = new System.Drawing.Size(200, 22);
            this.attentionKindControl.TabIndex = 33;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(480, 377);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(95, 16);
            this.label22.Text = "備考";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(590, 374);
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(360, 80);
            this.remarkTextBox.TabIndex = 34;
            this.remarkTextBox.Multiline = true;
            // 
            // memberCodeLabel
            // 
            this.memberCodeLabel.Location = new System.Drawing.Point(10, 10);
            this.memberCodeLabel.Name = "memberCodeLabel";
            this.memberCodeLabel.Size = new System.Drawing.Size(140, 16);
            // 
            // customerCodeLabel
            // 
            this.customerCodeLabel.Location = new System.Drawing.Point(160, 10);
            this.customerCodeLabel.Name = "customerCodeLabel";
            this.customerCodeLabel.Size = new System.Drawing.Size(140, 16);
            // 
            // sexKindIcon
            // 
            this.sexKindIcon.Location = new System.Drawing.Point(305, 8);
            this.sexKindIcon.Name = "sexKindIcon";
            this.sexKindIcon.Size = new System.Drawing.Size(20, 20);
            // 
            // attentionKindIcon
            // 
            this.attentionKindIcon.Location = new System.Drawing.Point(328, 8);
            this.attentionKindIcon.Name = "attentionKindIcon";
            this.attentionKindIcon.Size = new System.Drawing.Size(20, 20);
            // 
            // kanaNameLabel
            // 
            this.kanaNameLabel.Location = new System.Drawing.Point(10, 32);
            this.kanaNameLabel.Name = "kanaNameLabel";
            this.kanaNameLabel.Size = new System.Drawing.Size(300, 16);
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(10, 54);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(300, 20);
            // 
            // birthdayLabel
            // 
            this.birthdayLabel.Location = new System.Drawing.Point(10, 76);
            this.birthdayLabel.Name = "birthdayLabel";
            this.birthdayLabel.Size = new System.Drawing.Size(200, 16);
            // 
            // birthAgeLabel
            // 
            this.birthAgeLabel.Location = new System.Drawing.Point(215, 76);
            this.birthAgeLabel.Name = "birthAgeLabel";
            this.birthAgeLabel.Size = new System.Drawing.Size(80, 16);
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new System.Drawing.Point(10, 98);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(300, 32);
            // 
            // telLabel
            // 
            this.telLabel.Location = new System.Drawing.Point(10, 134);
            this.telLabel.Name = "telLabel";
            this.telLabel.Size = new System.Drawing.Size(300, 16);
            // 
            // cellularLabel
            // 
            this.cellularLabel.Location = new System.Drawing.Point(10, 156);
            this.cellularLabel.Name = "cellularLabel";
            this.cellularLabel.Size = new System.Drawing.Size(300, 16);
            // 
            // mailLabel
            // 
            this.mailLabel.Location = new System.Drawing.Point(10, 178);
            this.mailLabel.Name = "mailLabel";
            this.mailLabel.Size = new System.Drawing.Size(300, 16);
            // 
            // introducerLabel
            // 
            this.introducerLabel.Location = new System.Drawing.Point(10, 200);
            this.introducerLabel.Name = "introducerLabel";
            this.introducerLabel.Size = new System.Drawing.Size(300, 16);
            // 
            // dmMailLabel
            // 
            this.dmMailLabel.Location = new System.Drawing.Point(10, 222);
            this.dmMailLabel.Name = "dmMailLabel";
            this.dmMailLabel.Size = new System.Drawing.Size(140, 16);
            // 
            // dmPostLabel
            // 
            this.dmPostLabel.Location = new System.Drawing.Point(160, 222);
            this.dmPostLabel.Name = "dmPostLabel";
            this.dmPostLabel.Size = new System.Drawing.Size(140, 16);
            // 
            // remarkLabel
            // 
            this.remarkLabel.Location = new System.Drawing.Point(10, 244);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(300, 48);
            // 
            // chargeLabel
            // 
            this.chargeLabel.Location = new System.Drawing.Point(330, 10);
            this.chargeLabel.Name = "chargeLabel";
            this.chargeLabel.Size = new System.Drawing.Size(260, 16);
            // 
            // ageLabel
            // 
            this.ageLabel.Location = new System.Drawing.Point(330, 32);
            this.ageLabel.Name = "ageLabel";
            this.ageLabel.Size = new System.Drawing.Size(260, 16);
            // 
            // workLabel
            // 
            this.workLabel.Location = new System.Drawing.Point(330, 54);
            this.workLabel.Name = "workLabel";
            this.workLabel.Size = new System.Drawing.Size(260, 16);
            // 
            // marriageLabel
            // 
            this.marriageLabel.Location = new System.Drawing.Point(330, 76);
            this.marriageLabel.Name = "marriageLabel";
            this.marriageLabel.Size = new System.Drawing.Size(260, 16);
            // 
            // hobbyLabel
            // 
            this.hobbyLabel.Location = new System.Drawing.Point(330, 98);
            this.hobbyLabel.Name = "hobbyLabel";
            this.hobbyLabel.Size = new System.Drawing.Size(260, 16);
            // 
            // motiveLabel
            // 
            this.motiveLabel.Location = new System.Drawing.Point(330, 120);
            this.motiveLabel.Name = "motiveLabel";
            this.motiveLabel.Size = new System.Drawing.Size(260, 16);
            // 
            // personalityLabel
            // 
            this.personalityLabel.Location = new System.Drawing.Point(330, 142);
            this.personalityLabel.Name = "personalityLabel";
            this.personalityLabel.Size = new System.Drawing.Size(260, 16);
            // 
            // free1Label
            // 
            this.free1Label.Location = new System.Drawing.Point(330, 164);
            this.free1Label.Name = "free1Label";
            this.free1Label.Size = new System.Drawing.Size(260, 16);
            // 
            // free2Label
            // 
            this.free2Label.Location = new System.Drawing.Point(330, 186);
            this.free2Label.Name = "free2Label";
            this.free2Label.Size = new System.Drawing.Size(260, 16);
            // 
            // free3Label
            // 
            this.free3Label.Location = new System.Drawing.Point(330, 208);
            this.free3Label.Name = "free3Label";
            this.free3Label.Size = new System.Drawing.Size(260, 16);
            // 
            // free4Label
            // 
            this.free4Label.Location = new System.Drawing.Point(330, 230);
            this.free4Label.Name = "free4Label";
            this.free4Label.Size = new System.Drawing.Size(260, 16);
            // 
            // free5Label
            // 
            this.free5Label.Location = new System.Drawing.Point(330, 252);
            this.free5Label.Name = "free5Label";
            this.free5Label.Size = new System.Drawing.Size(260, 16);
            // 
            // cameCountLabel
            // 
            this.cameCountLabel.Location = new System.Drawing.Point(610, 10);
            this.cameCountLabel.Name = "cameCountLabel";
            this.cameCountLabel.Size = new System.Drawing.Size(250, 16);
            // 
            // intervalSpread
            // 
            this.intervalSpread.Location = new System.Drawing.Point(610, 30);
            this.intervalSpread.Name = "intervalSpread";
            this.intervalSpread.Size = new System.Drawing.Size(250, 64);
            this.intervalSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.intervalSpread_Sheet });
            // 
            // intervalSpread_Sheet
            // 
            // 
            // countSpread
            // 
            this.countSpread.Location = new System.Drawing.Point(610, 100);
            this.countSpread.Name = "countSpread";
            this.countSpread.Size = new System.Drawing.Size(250, 150);
            this.countSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.countSpread_Sheet });
            // 
            // countSpread_Sheet
            // 
            // 
            // pointPanel
            // 
            this.pointPanel.Controls.Add(this.pointOptionIconS);
            this.pointPanel.Controls.Add(this.totalPointLabel);
            this.pointPanel.Controls.Add(this.pointSpread);
            this.pointPanel.Location = new System.Drawing.Point(610, 256);
            this.pointPanel.Name = "pointPanel";
            this.pointPanel.Size = new System.Drawing.Size(350, 150);
            // 
            // pointOptionIconS
            // 
            this.pointOptionIconS.Location = new System.Drawing.Point(0, 0);
            this.pointOptionIconS.Name = "pointOptionIconS";
            this.pointOptionIconS.Size = new System.Drawing.Size(20, 20);
            // 
            // totalPointLabel
            // 
            this.totalPointLabel.Location = new System.Drawing.Point(24, 2);
            this.totalPointLabel.Name = "totalPointLabel";
            this.totalPointLabel.Size = new System.Drawing.Size(150, 16);
            // 
            // pointSpread
            // 
            this.pointSpread.Location = new System.Drawing.Point(0, 22);
            this.pointSpread.Name = "pointSpread";
            this.pointSpread.Size = new System.Drawing.Size(350, 128);
            this.pointSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.pointSpread_Sheet });
            // 
            // pointSpread_Sheet
            // 
            // 
            // historySpread
            // 
            this.historySpread.Location = new System.Drawing.Point(10, 412);
            this.historySpread.Name = "historySpread";
            this.historySpread.Size = new System.Drawing.Size(948, 116);
            this.historySpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.historySpread_Sheet });
            // 
            // historySpread_Sheet
            // 
            // 
            // totalPriceLabel
            // 
            this.totalPriceLabel.Location = new System.Drawing.Point(10, 532);
            this.totalPriceLabel.Name = "totalPriceLabel";
            this.totalPriceLabel.Size = new System.Drawing.Size(300, 16);
            // 
            // title2
            // 
            this.title2.Location = new System.Drawing.Point(10, 6);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(400, 26);
            this.title2.Text = "広告反響";
            // 
            // dmHistorySpread
            // 
            this.dmHistorySpread.Location = new System.Drawing.Point(10, 36);
            this.dmHistorySpread.Name = "dmHistorySpread";
            this.dmHistorySpread.Size = new System.Drawing.Size(948, 260);
            this.dmHistorySpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.dmHistorySpread_Sheet });
            // 
            // dmHistorySpread_Sheet
            // 
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 305);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 16);
            this.label23.Text = "送信エラー";
            // 
            // mailSendErrorTextBox
            // 
            this.mailSendErrorTextBox.Location = new System.Drawing.Point(110, 302);
            this.mailSendErrorTextBox.Name = "mailSendErrorTextBox";
            this.mailSendErrorTextBox.Size = new System.Drawing.Size(848, 22);
            this.mailSendErrorTextBox.ReadOnly = true;
            // 
            // subjectTitleLabel
            // 
            this.subjectTitleLabel.Location = new System.Drawing.Point(10, 333);
            this.subjectTitleLabel.Name = "subjectTitleLabel";
            this.subjectTitleLabel.Size = new System.Drawing.Size(95, 16);
            this.subjectTitleLabel.Text = "件名";
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Location = new System.Drawing.Point(110, 330);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(848, 22);
            this.subjectTextBox.ReadOnly = true;
            // 
            // bodyTitleLabel
            // 
            this.bodyTitleLabel.Location = new System.Drawing.Point(10, 361);
            this.bodyTitleLabel.Name = "bodyTitleLabel";
            this.bodyTitleLabel.Size = new System.Drawing.Size(95, 16);
            this.bodyTitleLabel.Text = "本文";
            // 
            // bodyTextBox
            // 
            this.bodyTextBox.Location = new System.Drawing.Point(110, 358);
            this.bodyTextBox.Name = "bodyTextBox";
            this.bodyTextBox.Size = new System.Drawing.Size(848, 160);
            this.bodyTextBox.Multiline = true;
            this.bodyTextBox.ReadOnly = true;
            this.bodyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // messageKindLabel2
            // 
            this.messageKindLabel2.Location = new System.Drawing.Point(10, 524);
            this.messageKindLabel2.Name = "messageKindLabel2";
            this.messageKindLabel2.Size = new System.Drawing.Size(440, 20);
            // 
            // CustomerDetailForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Name = "CustomerDetailForm";
            this.Load += new System.EventHandler(this.CustomerDetailForm_Load);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.customerDTabControl);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
