using Client = Cloud.SalonFactory.Client;

namespace Cloud.SalonFactory.Main.Shops
{
	partial class ShopForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region コンポーネント デザイナで生成されたコード

		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.R2Tab r2Tab1;
        private Cloud.SalonFactory.Client.Controls.TabPanel infoTabPanel;
        private Cloud.SalonFactory.Client.Controls.TabPanel updateTabPanel;
        private System.Windows.Forms.Label shopPasswordLabel;
        private System.Windows.Forms.Label label8;
        private Client.Controls.Title title1;
        private System.Windows.Forms.Label label5;
        private Cloud.SalonFactory.Client.Controls.MailControl mailControl;
        private Cloud.SalonFactory.Client.Controls.TelControl faxTextBox;
        private Cloud.SalonFactory.Client.Controls.TelControl telTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private Cloud.SalonFactory.Client.Controls.AddressControl addressControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox shopNameTextBox;
        private System.Windows.Forms.Label shopCodeLabel;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private Cloud.SalonFactory.Client.Controls.Line line5;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private Cloud.SalonFactory.Client.Controls.TimeRangeControl baseTimeRange;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private Cloud.SalonFactory.Client.Controls.ButtonSS passwordEditButton;

        private Cloud.SalonFactory.Client.Controls.Calendar3 calendar1;
        private Cloud.SalonFactory.Client.Controls.Calendar3 calendar4;
        private Cloud.SalonFactory.Client.Controls.Calendar3 calendar6;
        private Cloud.SalonFactory.Client.Controls.Calendar3 calendar3;
        private Cloud.SalonFactory.Client.Controls.Calendar3 calendar5;
        private Cloud.SalonFactory.Client.Controls.Calendar3 calendar2;

        private System.Windows.Forms.Label passwordLabel2;
        private Client.Controls.Title title2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label shopCodeLabel2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label mailLabel;
        private System.Windows.Forms.Label faxLabel;
        private System.Windows.Forms.Label telLabel;
        private System.Windows.Forms.Label addressNumberLabel;
        private System.Windows.Forms.Label addressKindNameLabel;
        private Cloud.SalonFactory.Client.Controls.Line line12;
        private Cloud.SalonFactory.Client.Controls.Line line13;


        private Cloud.SalonFactory.Main.Shops.Controls.TimeSchedulePanel timeSchedulePanel1;

        private Client.Controls.LCRButton thisMonthButton;
        
        
        private Client.Controls.LRButton afterLCRButton;
        private Client.Controls.LRButton beforeLCRButton;
        private Client.Controls.LRButton lrButton1;
        private Client.Controls.LRButton lrButton2;
        private Client.Controls.LCRButton lcrButton1;
        private Client.Controls.Calendar3 calendarR6;
        private Client.Controls.Calendar3 calendarR3;
        private Client.Controls.Calendar3 calendarR5;
        private Client.Controls.Calendar3 calendarR2;
        private Client.Controls.Calendar3 calendarR4;
        private Client.Controls.Calendar3 calendarR1;

        private Client.Controls.LayoutLabel shopTimeLabel;
        private Client.Controls.LayoutLabel shopTimeTitleLabel;
        private Client.Controls.ToolTipLabel address4Label;
        private Client.Controls.ToolTipLabel address3Label;
        private Client.Controls.ToolTipLabel address1Label;
        private Client.Controls.ToolTipLabel address2Label;
        private Client.Controls.WeekButton weekButton1;
        private Cloud.SalonFactory.Client.Controls.KanaControl shopKanaControl;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label14;
        private Cloud.SalonFactory.Client.Controls.Line line11;
        private Cloud.SalonFactory.Client.Controls.Line line15;
        private Client.Controls.ToolTipLabel shopNameKanaLabel;
        private Client.Controls.ToolTipLabel shopNameLabel;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel2;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label useStartDateLabel2;
        private System.Windows.Forms.Label useStartDateLabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Client.Controls.Button returnButton;
        private System.Windows.Forms.Label label17;
        private Client.Controls.Line line1;
        private Client.Controls.Line line6;
        private Client.Controls.Line line7;
        private Client.Controls.Line line8;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private Client.Controls.ButtonSS buttonSS1;
        private Client.Controls.ButtonSS buttonSS2;
        private Client.Controls.MessageKindLabel messageKindLabel1;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            Cloud.SalonFactory.Common.Types.Week week1 = new Cloud.SalonFactory.Common.Types.Week();
            Cloud.SalonFactory.Common.Types.TimeRange timeRange1 = new Cloud.SalonFactory.Common.Types.TimeRange();
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time2 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time3 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.TimeRange timeRange2 = new Cloud.SalonFactory.Common.Types.TimeRange();
            Cloud.SalonFactory.Common.Types.Time time4 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time5 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time time6 = new Cloud.SalonFactory.Common.Types.Time();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.r2Tab1 = new Cloud.SalonFactory.Client.Controls.R2Tab();
            this.updateTabPanel = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.buttonSS2 = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.buttonSS1 = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.returnButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.useStartDateLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.necessaryLabel2 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.label56 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.shopKanaControl = new Cloud.SalonFactory.Client.Controls.KanaControl();
            this.weekButton1 = new Cloud.SalonFactory.Client.Controls.WeekButton();
            this.afterLCRButton = new Cloud.SalonFactory.Client.Controls.LRButton();
            this.beforeLCRButton = new Cloud.SalonFactory.Client.Controls.LRButton();
            this.thisMonthButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.timeSchedulePanel1 = new Cloud.SalonFactory.Main.Shops.Controls.TimeSchedulePanel();
            this.line13 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line12 = new Cloud.SalonFactory.Client.Controls.Line();
            this.calendar6 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendar3 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendar5 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendar2 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendar4 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendar1 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.baseTimeRange = new Cloud.SalonFactory.Client.Controls.TimeRangeControl();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.passwordEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.shopPasswordLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.label5 = new System.Windows.Forms.Label();
            this.mailControl = new Cloud.SalonFactory.Client.Controls.MailControl();
            this.faxTextBox = new Cloud.SalonFactory.Client.Controls.TelControl();
            this.telTextBox = new Cloud.SalonFactory.Client.Controls.TelControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.addressControl = new Cloud.SalonFactory.Client.Controls.AddressControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.shopNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.shopCodeLabel = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.infoTabPanel = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line7 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line8 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.useStartDateLabel2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.shopNameLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.shopNameKanaLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.line11 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line15 = new Cloud.SalonFactory.Client.Controls.Line();
            this.address1Label = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.address2Label = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.address3Label = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.address4Label = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.shopTimeLabel = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.shopTimeTitleLabel = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.lrButton1 = new Cloud.SalonFactory.Client.Controls.LRButton();
            this.lrButton2 = new Cloud.SalonFactory.Client.Controls.LRButton();
            this.lcrButton1 = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.calendarR6 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendarR3 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendarR5 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendarR2 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendarR4 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.calendarR1 = new Cloud.SalonFactory.Client.Controls.Calendar3();
            this.mailLabel = new System.Windows.Forms.Label();
            this.faxLabel = new System.Windows.Forms.Label();
            this.telLabel = new System.Windows.Forms.Label();
            this.addressNumberLabel = new System.Windows.Forms.Label();
            this.addressKindNameLabel = new System.Windows.Forms.Label();
            this.passwordLabel2 = new System.Windows.Forms.Label();
            this.title2 = new Cloud.SalonFactory.Client.Controls.Title();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.shopCodeLabel2 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.r2Tab1)).BeginInit();
            this.r2Tab1.SuspendLayout();
            this.updateTabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterLCRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beforeLCRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thisMonthButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.infoTabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lrButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lrButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcrButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1016, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // r2Tab1
            // 
            this.r2Tab1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.r2Tab1.ActiveIndex = 1;
            this.r2Tab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.r2Tab1.Controls.Add(this.updateTabPanel);
            this.r2Tab1.Controls.Add(this.infoTabPanel);
            this.r2Tab1.Location = new System.Drawing.Point(12, 73);
            this.r2Tab1.Name = "r2Tab1";
            this.r2Tab1.Size = new System.Drawing.Size(992, 618);
            this.r2Tab1.Tab1Text = "店舗情報";
            this.r2Tab1.Tab2Text = "店舗情報の変更";
            this.r2Tab1.TabIndex = 3;
            this.r2Tab1.TabStop = false;
            this.r2Tab1.Text = "r2Tab1";
            this.r2Tab1.PanelIndexChanged += new System.EventHandler(this.r2Tab1_PanelIndexChanged);
            // 
            // updateTabPanel
            // 
            this.updateTabPanel.Controls.Add(this.buttonSS2);
            this.updateTabPanel.Controls.Add(this.buttonSS1);
            this.updateTabPanel.Controls.Add(this.returnButton);
            this.updateTabPanel.Controls.Add(this.useStartDateLabel);
            this.updateTabPanel.Controls.Add(this.label13);
            this.updateTabPanel.Controls.Add(this.label12);
            this.updateTabPanel.Controls.Add(this.necessaryLabel2);
            this.updateTabPanel.Controls.Add(this.necessaryLabel1);
            this.updateTabPanel.Controls.Add(this.label56);
            this.updateTabPanel.Controls.Add(this.label49);
            this.updateTabPanel.Controls.Add(this.label46);
            this.updateTabPanel.Controls.Add(this.label14);
            this.updateTabPanel.Controls.Add(this.shopKanaControl);
            this.updateTabPanel.Controls.Add(this.weekButton1);
            this.updateTabPanel.Controls.Add(this.afterLCRButton);
            this.updateTabPanel.Controls.Add(this.beforeLCRButton);
            this.updateTabPanel.Controls.Add(this.thisMonthButton);
            this.updateTabPanel.Controls.Add(this.timeSchedulePanel1);
            this.updateTabPanel.Controls.Add(this.line13);
            this.updateTabPanel.Controls.Add(this.line12);
            this.updateTabPanel.Controls.Add(this.calendar6);
            this.updateTabPanel.Controls.Add(this.calendar3);
            this.updateTabPanel.Controls.Add(this.calendar5);
            this.updateTabPanel.Controls.Add(this.calendar2);
            this.updateTabPanel.Controls.Add(this.calendar4);
            this.updateTabPanel.Controls.Add(this.calendar1);
            this.updateTabPanel.Controls.Add(this.baseTimeRange);
            this.updateTabPanel.Controls.Add(this.label10);
            this.updateTabPanel.Controls.Add(this.label7);
            this.updateTabPanel.Controls.Add(this.passwordEditButton);
            this.updateTabPanel.Controls.Add(this.line5);
            this.updateTabPanel.Controls.Add(this.line4);
            this.updateTabPanel.Controls.Add(this.line3);
            this.updateTabPanel.Controls.Add(this.line2);
            this.updateTabPanel.Controls.Add(this.shopPasswordLabel);
            this.updateTabPanel.Controls.Add(this.label8);
            this.updateTabPanel.Controls.Add(this.title1);
            this.updateTabPanel.Controls.Add(this.label5);
            this.updateTabPanel.Controls.Add(this.mailControl);
            this.updateTabPanel.Controls.Add(this.faxTextBox);
            this.updateTabPanel.Controls.Add(this.telTextBox);
            this.updateTabPanel.Controls.Add(this.label11);
            this.updateTabPanel.Controls.Add(this.label9);
            this.updateTabPanel.Controls.Add(this.addressControl);
            this.updateTabPanel.Controls.Add(this.label1);
            this.updateTabPanel.Controls.Add(this.label2);
            this.updateTabPanel.Controls.Add(this.label3);
            this.updateTabPanel.Controls.Add(this.label4);
            this.updateTabPanel.Controls.Add(this.shopNameTextBox);
            this.updateTabPanel.Controls.Add(this.shopCodeLabel);
            this.updateTabPanel.Controls.Add(this.label32);
            this.updateTabPanel.Controls.Add(this.label33);
            this.updateTabPanel.Controls.Add(this.label31);
            this.updateTabPanel.Controls.Add(this.label6);
            this.updateTabPanel.Controls.Add(this.label30);
            this.updateTabPanel.Controls.Add(this.label28);
            this.updateTabPanel.Controls.Add(this.label29);
            this.updateTabPanel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.updateTabPanel.Location = new System.Drawing.Point(15, 35);
            this.updateTabPanel.Name = "updateTabPanel";
            this.updateTabPanel.Size = new System.Drawing.Size(962, 567);
            this.updateTabPanel.TabIndex = 1;
            this.updateTabPanel.TabWidth = 0;
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(208, 68);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 272;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // buttonSS2
            // 
            this.buttonSS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSS2.Location = new System.Drawing.Point(792, 15);
            this.buttonSS2.Name = "buttonSS2";
            this.buttonSS2.Size = new System.Drawing.Size(65, 20);
            this.buttonSS2.TabIndex = 271;
            this.buttonSS2.Text = "メール通知";
            this.buttonSS2.Click += new System.EventHandler(this.buttonSS2_Click);
            // 
            // buttonSS1
            // 
            this.buttonSS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSS1.Location = new System.Drawing.Point(881, 15);
            this.buttonSS1.Name = "buttonSS1";
            this.buttonSS1.Size = new System.Drawing.Size(65, 20);
            this.buttonSS1.TabIndex = 270;
            this.buttonSS1.Text = "バックアップ";
            this.buttonSS1.Click += new System.EventHandler(this.buttonSS1_Click);
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.ForeImage = null;
            this.returnButton.Location = new System.Drawing.Point(870, 104);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(80, 32);
            this.returnButton.TabIndex = 41;
            this.returnButton.Text = "元に戻す";
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // useStartDateLabel
            // 
            this.useStartDateLabel.Location = new System.Drawing.Point(237, 45);
            this.useStartDateLabel.Name = "useStartDateLabel";
            this.useStartDateLabel.Size = new System.Drawing.Size(222, 17);
            this.useStartDateLabel.TabIndex = 2;
            this.useStartDateLabel.Text = "(サロファク利用開始日：2008年10月10日)";
            this.useStartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(534, 47);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 12);
            this.label13.TabIndex = 40;
            this.label13.Text = "定休日";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 436);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(99, 12);
            this.label12.TabIndex = 38;
            this.label12.Text = "曜日別の営業時間";
            // 
            // necessaryLabel2
            // 
            this.necessaryLabel2.AutoSize = true;
            this.necessaryLabel2.BackColor = System.Drawing.Color.White;
            this.necessaryLabel2.BackColorProperty = System.Drawing.SystemColors.Window;
            this.necessaryLabel2.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.necessaryLabel2.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel2.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.necessaryLabel2.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Window;
            this.necessaryLabel2.Location = new System.Drawing.Point(403, 112);
            this.necessaryLabel2.Name = "necessaryLabel2";
            this.necessaryLabel2.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel2.TabIndex = 11;
            this.necessaryLabel2.Text = "< 必須 >";
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.AutoSize = true;
            this.necessaryLabel1.BackColor = System.Drawing.Color.White;
            this.necessaryLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
            this.necessaryLabel1.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.necessaryLabel1.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Window;
            this.necessaryLabel1.Location = new System.Drawing.Point(403, 135);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel1.TabIndex = 14;
            this.necessaryLabel1.Text = "< 必須 >";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label56.Location = new System.Drawing.Point(378, 298);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(90, 11);
            this.label56.TabIndex = 27;
            this.label56.Text = "例：○○ビル　○階";
            this.label56.UseMnemonic = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label49.Location = new System.Drawing.Point(378, 272);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(88, 11);
            this.label49.TabIndex = 26;
            this.label49.Text = "例：○丁目○番地";
            this.label49.UseMnemonic = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label46.Location = new System.Drawing.Point(378, 248);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(55, 11);
            this.label46.TabIndex = 25;
            this.label46.Text = "例：○○町";
            this.label46.UseMnemonic = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(378, 222);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 11);
            this.label14.TabIndex = 24;
            this.label14.Text = "例：○○市";
            this.label14.UseMnemonic = false;
            // 
            // shopKanaControl
            // 
            this.shopKanaControl.ButtonVisible = true;
            this.shopKanaControl.Location = new System.Drawing.Point(164, 107);
            this.shopKanaControl.MaxLength = 64;
            this.shopKanaControl.Name = "shopKanaControl";
            this.shopKanaControl.Size = new System.Drawing.Size(235, 20);
            this.shopKanaControl.TabIndex = 10;
            // 
            // weekButton1
            // 
            this.weekButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.weekButton1.Location = new System.Drawing.Point(530, 104);
            this.weekButton1.Name = "weekButton1";
            this.weekButton1.Size = new System.Drawing.Size(220, 34);
            this.weekButton1.TabIndex = 269;
            this.weekButton1.TabStop = false;
            week1.Index = -1;
            this.weekButton1.Week = week1;
            this.weekButton1.WeekButtonClick += new Client.Controls.WeekKindClickEventHandler(this.weekButton1_WeekButtonClick);
            // 
            // afterLCRButton
            // 
            this.afterLCRButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.afterLCRButton.Location = new System.Drawing.Point(806, 63);
            this.afterLCRButton.LRType = Client.Controls.LRButton.LR_TYPE.RIGHT;
            this.afterLCRButton.Name = "afterLCRButton";
            this.afterLCRButton.Size = new System.Drawing.Size(144, 35);
            this.afterLCRButton.TabIndex = 202;
            this.afterLCRButton.TabStop = false;
            this.afterLCRButton.Text1 = "翌３ヶ月";
            this.afterLCRButton.Text2 = "翌年";
            this.afterLCRButton.LCRClick += new Client.Controls.LCRClickEventHandler(this.afterLRButton_LCRClick);
            // 
            // beforeLCRButton
            // 
            this.beforeLCRButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beforeLCRButton.Location = new System.Drawing.Point(530, 63);
            this.beforeLCRButton.LRType = Client.Controls.LRButton.LR_TYPE.LEFT;
            this.beforeLCRButton.Name = "beforeLCRButton";
            this.beforeLCRButton.Size = new System.Drawing.Size(144, 35);
            this.beforeLCRButton.TabIndex = 201;
            this.beforeLCRButton.TabStop = false;
            this.beforeLCRButton.Text1 = "前年";
            this.beforeLCRButton.Text2 = "前３ヶ月";
            this.beforeLCRButton.LCRClick += new Client.Controls.LCRClickEventHandler(this.beforeLRButton_LCRClick);
            // 
            // thisMonthButton
            // 
            this.thisMonthButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.thisMonthButton.Location = new System.Drawing.Point(676, 63);
            this.thisMonthButton.Name = "thisMonthButton";
            this.thisMonthButton.Size = new System.Drawing.Size(128, 34);
            this.thisMonthButton.TabIndex = 200;
            this.thisMonthButton.TabStop = false;
            this.thisMonthButton.Text = "今月";
            this.thisMonthButton.LCRClick += new Client.Controls.LCRClickEventHandler(this.thisMonthLCRButton_LCRClick);
            // 
            // timeSchedulePanel1
            // 
            this.timeSchedulePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.timeSchedulePanel1.AutoScroll = true;
            time1.Hour = 17;
            time1.Minute = 25;
            timeRange1.EndTime = time1;
            time2.Hour = 17;
            time2.Minute = 25;
            timeRange1.StartTime = time2;
            this.timeSchedulePanel1.BaseTimeRange = timeRange1;
            this.timeSchedulePanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.timeSchedulePanel1.Location = new System.Drawing.Point(16, 452);
            this.timeSchedulePanel1.Name = "timeSchedulePanel1";
            this.timeSchedulePanel1.Size = new System.Drawing.Size(495, 103);
            this.timeSchedulePanel1.TabIndex = 39;
            // 
            // line13
            // 
            this.line13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line13.Location = new System.Drawing.Point(536, 277);
            this.line13.Name = "line13";
            this.line13.Size = new System.Drawing.Size(409, 1);
            this.line13.TabIndex = 42;
            this.line13.Text = "line13";
            // 
            // line12
            // 
            this.line12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line12.Location = new System.Drawing.Point(536, 421);
            this.line12.Name = "line12";
            this.line12.Size = new System.Drawing.Size(409, 1);
            this.line12.TabIndex = 43;
            this.line12.Text = "line12";
            // 
            // calendar6
            // 
            this.calendar6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar6.Holidays = null;
            this.calendar6.Location = new System.Drawing.Point(747, 430);
            this.calendar6.Month = 10;
            this.calendar6.MultiSelect = true;
            this.calendar6.Name = "calendar6";
            this.calendar6.ReadOnly = false;
            this.calendar6.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendar6.Size = new System.Drawing.Size(198, 128);
            this.calendar6.TabIndex = 192;
            this.calendar6.TabStop = false;
            this.calendar6.Year = 2008;
            // 
            // calendar3
            // 
            this.calendar3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar3.Holidays = null;
            this.calendar3.Location = new System.Drawing.Point(536, 287);
            this.calendar3.Month = 10;
            this.calendar3.MultiSelect = true;
            this.calendar3.Name = "calendar3";
            this.calendar3.ReadOnly = false;
            this.calendar3.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendar3.Size = new System.Drawing.Size(198, 129);
            this.calendar3.TabIndex = 191;
            this.calendar3.TabStop = false;
            this.calendar3.Year = 2008;
            // 
            // calendar5
            // 
            this.calendar5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar5.Holidays = null;
            this.calendar5.Location = new System.Drawing.Point(536, 430);
            this.calendar5.Month = 10;
            this.calendar5.MultiSelect = true;
            this.calendar5.Name = "calendar5";
            this.calendar5.ReadOnly = false;
            this.calendar5.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendar5.Size = new System.Drawing.Size(198, 128);
            this.calendar5.TabIndex = 190;
            this.calendar5.TabStop = false;
            this.calendar5.Year = 2008;
            // 
            // calendar2
            // 
            this.calendar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar2.Holidays = null;
            this.calendar2.Location = new System.Drawing.Point(748, 143);
            this.calendar2.Month = 11;
            this.calendar2.MultiSelect = true;
            this.calendar2.Name = "calendar2";
            this.calendar2.ReadOnly = false;
            this.calendar2.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendar2.Size = new System.Drawing.Size(198, 128);
            this.calendar2.TabIndex = 189;
            this.calendar2.TabStop = false;
            this.calendar2.Year = 2008;
            // 
            // calendar4
            // 
            this.calendar4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar4.Holidays = null;
            this.calendar4.Location = new System.Drawing.Point(747, 287);
            this.calendar4.Month = 10;
            this.calendar4.MultiSelect = true;
            this.calendar4.Name = "calendar4";
            this.calendar4.ReadOnly = false;
            this.calendar4.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendar4.Size = new System.Drawing.Size(198, 129);
            this.calendar4.TabIndex = 188;
            this.calendar4.TabStop = false;
            this.calendar4.Year = 2008;
            // 
            // calendar1
            // 
            this.calendar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar1.Holidays = null;
            this.calendar1.Location = new System.Drawing.Point(536, 143);
            this.calendar1.Month = 10;
            this.calendar1.MultiSelect = true;
            this.calendar1.Name = "calendar1";
            this.calendar1.ReadOnly = false;
            this.calendar1.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendar1.Size = new System.Drawing.Size(198, 128);
            this.calendar1.TabIndex = 187;
            this.calendar1.TabStop = false;
            this.calendar1.Year = 2008;
            // 
            // baseTimeRange
            // 
            time3.Hour = 16;
            time3.Minute = 26;
            this.baseTimeRange.End = time3;
            this.baseTimeRange.EndTimeLate = true;
            this.baseTimeRange.Location = new System.Drawing.Point(239, 409);
            this.baseTimeRange.Name = "baseTimeRange";
            time4.Hour = 16;
            time4.Minute = 26;
            timeRange2.EndTime = time4;
            time5.Hour = 16;
            time5.Minute = 26;
            timeRange2.StartTime = time5;
            this.baseTimeRange.Range = timeRange2;
            this.baseTimeRange.Size = new System.Drawing.Size(227, 20);
            time6.Hour = 16;
            time6.Minute = 26;
            this.baseTimeRange.Start = time6;
            this.baseTimeRange.TabIndex = 37;
            this.baseTimeRange.ValueChanged += new System.EventHandler(this.baseTimeRange_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(157, 413);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 36;
            this.label10.Text = "基本営業時間";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(14, 413);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "営業時間";
            // 
            // passwordEditButton
            // 
            this.passwordEditButton.Location = new System.Drawing.Point(164, 74);
            this.passwordEditButton.Name = "passwordEditButton";
            this.passwordEditButton.Size = new System.Drawing.Size(38, 20);
            this.passwordEditButton.TabIndex = 6;
            this.passwordEditButton.Text = "編集";
            this.passwordEditButton.Click += new System.EventHandler(this.passwordEditButton_Click);
            // 
            // line5
            // 
            this.line5.Location = new System.Drawing.Point(16, 157);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(495, 1);
            this.line5.TabIndex = 15;
            this.line5.Text = "line5";
            // 
            // line4
            // 
            this.line4.Location = new System.Drawing.Point(16, 99);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(495, 1);
            this.line4.TabIndex = 7;
            this.line4.Text = "line4";
            // 
            // line3
            // 
            this.line3.Location = new System.Drawing.Point(16, 67);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(495, 1);
            this.line3.TabIndex = 3;
            this.line3.Text = "line3";
            // 
            // line2
            // 
            this.line2.Location = new System.Drawing.Point(16, 402);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(495, 1);
            this.line2.TabIndex = 34;
            this.line2.Text = "line2";
            // 
            // shopPasswordLabel
            // 
            this.shopPasswordLabel.AutoSize = true;
            this.shopPasswordLabel.Location = new System.Drawing.Point(101, 78);
            this.shopPasswordLabel.Name = "shopPasswordLabel";
            this.shopPasswordLabel.Size = new System.Drawing.Size(53, 12);
            this.shopPasswordLabel.TabIndex = 5;
            this.shopPasswordLabel.Text = "********";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(14, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "店舗パスワード";
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(16, 10);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(166, 25);
            this.title1.TabIndex = 164;
            this.title1.TabStop = false;
            this.title1.Text = "店舗情報の変更";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ShopIcon;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(14, 380);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 12);
            this.label5.TabIndex = 32;
            this.label5.Text = "Eメール";
            // 
            // mailControl
            // 
            this.mailControl.Location = new System.Drawing.Point(103, 376);
            this.mailControl.Name = "mailControl";
            this.mailControl.Size = new System.Drawing.Size(198, 19);
            this.mailControl.TabIndex = 33;
            // 
            // faxTextBox
            // 
            this.faxTextBox.Location = new System.Drawing.Point(103, 349);
            this.faxTextBox.Name = "faxTextBox";
            this.faxTextBox.Size = new System.Drawing.Size(174, 20);
            this.faxTextBox.TabIndex = 31;
            // 
            // telTextBox
            // 
            this.telTextBox.Location = new System.Drawing.Point(103, 322);
            this.telTextBox.Name = "telTextBox";
            this.telTextBox.Size = new System.Drawing.Size(174, 20);
            this.telTextBox.TabIndex = 29;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(14, 353);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 12);
            this.label11.TabIndex = 30;
            this.label11.Text = "FAX番号";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(14, 325);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "電話番号";
            // 
            // addressControl
            // 
            this.addressControl.AddressKindType = Cloud.SalonFactory.Common.Types.AddressKind.Type.All;
            this.addressControl.Location = new System.Drawing.Point(164, 166);
            this.addressControl.Name = "addressControl";
            this.addressControl.Size = new System.Drawing.Size(210, 147);
            this.addressControl.TabIndex = 23;
            this.addressControl.Text = "addressControl";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(14, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "店舗コード";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(14, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "店舗名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "カナ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(101, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "名称";
            // 
            // shopNameTextBox
            // 
            this.shopNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.shopNameTextBox.LimitType = Client.Controls.LimitType.None;
            this.shopNameTextBox.Location = new System.Drawing.Point(164, 131);
            this.shopNameTextBox.MaxLength = 64;
            this.shopNameTextBox.Name = "shopNameTextBox";
            this.shopNameTextBox.Size = new System.Drawing.Size(210, 19);
            this.shopNameTextBox.TabIndex = 13;
            // 
            // shopCodeLabel
            // 
            this.shopCodeLabel.AutoSize = true;
            this.shopCodeLabel.Location = new System.Drawing.Point(101, 47);
            this.shopCodeLabel.Name = "shopCodeLabel";
            this.shopCodeLabel.Size = new System.Drawing.Size(77, 12);
            this.shopCodeLabel.TabIndex = 1;
            this.shopCodeLabel.Text = "EXAMPLE000";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(101, 169);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 17;
            this.label32.Text = "郵便番号";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.Location = new System.Drawing.Point(14, 169);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(31, 12);
            this.label33.TabIndex = 16;
            this.label33.Text = "住所";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(101, 271);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 12);
            this.label31.TabIndex = 21;
            this.label31.Text = "番地";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(101, 194);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "都道府県";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(101, 222);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 19;
            this.label30.Text = "市区郡";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(101, 296);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 22;
            this.label28.Text = "建物名等";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(101, 246);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 12);
            this.label29.TabIndex = 20;
            this.label29.Text = "町村";
            // 
            // infoTabPanel
            // 
            this.infoTabPanel.Controls.Add(this.label17);
            this.infoTabPanel.Controls.Add(this.line1);
            this.infoTabPanel.Controls.Add(this.line6);
            this.infoTabPanel.Controls.Add(this.line7);
            this.infoTabPanel.Controls.Add(this.line8);
            this.infoTabPanel.Controls.Add(this.label18);
            this.infoTabPanel.Controls.Add(this.label19);
            this.infoTabPanel.Controls.Add(this.label20);
            this.infoTabPanel.Controls.Add(this.label21);
            this.infoTabPanel.Controls.Add(this.label22);
            this.infoTabPanel.Controls.Add(this.label23);
            this.infoTabPanel.Controls.Add(this.label24);
            this.infoTabPanel.Controls.Add(this.pictureBox1);
            this.infoTabPanel.Controls.Add(this.label16);
            this.infoTabPanel.Controls.Add(this.useStartDateLabel2);
            this.infoTabPanel.Controls.Add(this.label15);
            this.infoTabPanel.Controls.Add(this.shopNameLabel);
            this.infoTabPanel.Controls.Add(this.shopNameKanaLabel);
            this.infoTabPanel.Controls.Add(this.line11);
            this.infoTabPanel.Controls.Add(this.line15);
            this.infoTabPanel.Controls.Add(this.address1Label);
            this.infoTabPanel.Controls.Add(this.address2Label);
            this.infoTabPanel.Controls.Add(this.address3Label);
            this.infoTabPanel.Controls.Add(this.address4Label);
            this.infoTabPanel.Controls.Add(this.shopTimeLabel);
            this.infoTabPanel.Controls.Add(this.shopTimeTitleLabel);
            this.infoTabPanel.Controls.Add(this.lrButton1);
            this.infoTabPanel.Controls.Add(this.lrButton2);
            this.infoTabPanel.Controls.Add(this.lcrButton1);
            this.infoTabPanel.Controls.Add(this.calendarR6);
            this.infoTabPanel.Controls.Add(this.calendarR3);
            this.infoTabPanel.Controls.Add(this.calendarR5);
            this.infoTabPanel.Controls.Add(this.calendarR2);
            this.infoTabPanel.Controls.Add(this.calendarR4);
            this.infoTabPanel.Controls.Add(this.calendarR1);
            this.infoTabPanel.Controls.Add(this.mailLabel);
            this.infoTabPanel.Controls.Add(this.faxLabel);
            this.infoTabPanel.Controls.Add(this.telLabel);
            this.infoTabPanel.Controls.Add(this.addressNumberLabel);
            this.infoTabPanel.Controls.Add(this.addressKindNameLabel);
            this.infoTabPanel.Controls.Add(this.passwordLabel2);
            this.infoTabPanel.Controls.Add(this.title2);
            this.infoTabPanel.Controls.Add(this.label35);
            this.infoTabPanel.Controls.Add(this.label36);
            this.infoTabPanel.Controls.Add(this.shopCodeLabel2);
            this.infoTabPanel.Controls.Add(this.label38);
            this.infoTabPanel.Controls.Add(this.label40);
            this.infoTabPanel.Controls.Add(this.label41);
            this.infoTabPanel.Controls.Add(this.label42);
            this.infoTabPanel.Controls.Add(this.label43);
            this.infoTabPanel.Controls.Add(this.label44);
            this.infoTabPanel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.infoTabPanel.Location = new System.Drawing.Point(15, 35);
            this.infoTabPanel.Name = "infoTabPanel";
            this.infoTabPanel.Size = new System.Drawing.Size(962, 567);
            this.infoTabPanel.TabIndex = 0;
            this.infoTabPanel.TabWidth = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(14, 413);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "営業時間";
            // 
            // line1
            // 
            this.line1.Location = new System.Drawing.Point(16, 157);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(495, 1);
            this.line1.TabIndex = 12;
            this.line1.Text = "line1";
            // 
            // line6
            // 
            this.line6.Location = new System.Drawing.Point(16, 99);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(495, 1);
            this.line6.TabIndex = 6;
            this.line6.Text = "line6";
            // 
            // line7
            // 
            this.line7.Location = new System.Drawing.Point(16, 67);
            this.line7.Name = "line7";
            this.line7.Size = new System.Drawing.Size(495, 1);
            this.line7.TabIndex = 3;
            this.line7.Text = "line7";
            // 
            // line8
            // 
            this.line8.Location = new System.Drawing.Point(16, 402);
            this.line8.Name = "line8";
            this.line8.Size = new System.Drawing.Size(495, 1);
            this.line8.TabIndex = 32;
            this.line8.Text = "line8";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(14, 77);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 12);
            this.label18.TabIndex = 4;
            this.label18.Text = "店舗パスワード";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new System.Drawing.Point(14, 380);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(44, 12);
            this.label19.TabIndex = 30;
            this.label19.Text = "Eメール";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.Location = new System.Drawing.Point(14, 353);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 12);
            this.label20.TabIndex = 28;
            this.label20.Text = "FAX番号";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(14, 325);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(57, 12);
            this.label21.TabIndex = 26;
            this.label21.Text = "電話番号";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(14, 47);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "店舗コード";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label23.Location = new System.Drawing.Point(14, 110);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(44, 12);
            this.label23.TabIndex = 7;
            this.label23.Text = "店舗名";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label24.Location = new System.Drawing.Point(14, 169);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(31, 12);
            this.label24.TabIndex = 13;
            this.label24.Text = "住所";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.HolidayImage;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(869, 530);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(29, 16);
            this.pictureBox1.TabIndex = 256;
            this.pictureBox1.TabStop = false;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(898, 532);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 39;
            this.label16.Text = "＝定休日";
            // 
            // useStartDateLabel2
            // 
            this.useStartDateLabel2.Location = new System.Drawing.Point(237, 47);
            this.useStartDateLabel2.Name = "useStartDateLabel2";
            this.useStartDateLabel2.Size = new System.Drawing.Size(235, 12);
            this.useStartDateLabel2.TabIndex = 2;
            this.useStartDateLabel2.Text = "サロファク登録日";
            this.useStartDateLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(534, 47);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 12);
            this.label15.TabIndex = 36;
            this.label15.Text = "定休日";
            // 
            // shopNameLabel
            // 
            this.shopNameLabel.AutoEllipsis = true;
            this.shopNameLabel.BackColor = System.Drawing.Color.White;
            this.shopNameLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.shopNameLabel.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.shopNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.shopNameLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.shopNameLabel.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.shopNameLabel.Location = new System.Drawing.Point(165, 134);
            this.shopNameLabel.MaximumSize = new System.Drawing.Size(361, 23);
            this.shopNameLabel.Name = "shopNameLabel";
            this.shopNameLabel.Size = new System.Drawing.Size(330, 12);
            this.shopNameLabel.TabIndex = 11;
            this.shopNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.shopNameLabel.WordWrap = false;
            // 
            // shopNameKanaLabel
            // 
            this.shopNameKanaLabel.AutoEllipsis = true;
            this.shopNameKanaLabel.BackColor = System.Drawing.Color.White;
            this.shopNameKanaLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.shopNameKanaLabel.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.shopNameKanaLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.shopNameKanaLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.shopNameKanaLabel.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.shopNameKanaLabel.Location = new System.Drawing.Point(165, 110);
            this.shopNameKanaLabel.MaximumSize = new System.Drawing.Size(361, 12);
            this.shopNameKanaLabel.Name = "shopNameKanaLabel";
            this.shopNameKanaLabel.Size = new System.Drawing.Size(330, 12);
            this.shopNameKanaLabel.TabIndex = 9;
            this.shopNameKanaLabel.WordWrap = true;
            // 
            // line11
            // 
            this.line11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line11.Location = new System.Drawing.Point(536, 387);
            this.line11.Name = "line11";
            this.line11.Size = new System.Drawing.Size(410, 1);
            this.line11.TabIndex = 38;
            this.line11.Text = "line11";
            // 
            // line15
            // 
            this.line15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line15.Location = new System.Drawing.Point(536, 243);
            this.line15.Name = "line15";
            this.line15.Size = new System.Drawing.Size(410, 1);
            this.line15.TabIndex = 37;
            this.line15.Text = "line15";
            // 
            // address1Label
            // 
            this.address1Label.AutoEllipsis = true;
            this.address1Label.AutoSize = true;
            this.address1Label.BackColor = System.Drawing.Color.White;
            this.address1Label.BackColorProperty = System.Drawing.SystemColors.Window;
            this.address1Label.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.address1Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.address1Label.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.address1Label.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.address1Label.Location = new System.Drawing.Point(165, 221);
            this.address1Label.MaximumSize = new System.Drawing.Size(307, 12);
            this.address1Label.Name = "address1Label";
            this.address1Label.Size = new System.Drawing.Size(0, 12);
            this.address1Label.TabIndex = 19;
            this.address1Label.WordWrap = true;
            // 
            // address2Label
            // 
            this.address2Label.AutoEllipsis = true;
            this.address2Label.AutoSize = true;
            this.address2Label.BackColor = System.Drawing.Color.White;
            this.address2Label.BackColorProperty = System.Drawing.SystemColors.Window;
            this.address2Label.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.address2Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.address2Label.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.address2Label.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.address2Label.Location = new System.Drawing.Point(165, 246);
            this.address2Label.MaximumSize = new System.Drawing.Size(307, 12);
            this.address2Label.Name = "address2Label";
            this.address2Label.Size = new System.Drawing.Size(0, 12);
            this.address2Label.TabIndex = 21;
            this.address2Label.WordWrap = true;
            // 
            // address3Label
            // 
            this.address3Label.AutoEllipsis = true;
            this.address3Label.AutoSize = true;
            this.address3Label.BackColor = System.Drawing.Color.White;
            this.address3Label.BackColorProperty = System.Drawing.SystemColors.Window;
            this.address3Label.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.address3Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.address3Label.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.address3Label.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.address3Label.Location = new System.Drawing.Point(165, 271);
            this.address3Label.MaximumSize = new System.Drawing.Size(307, 12);
            this.address3Label.Name = "address3Label";
            this.address3Label.Size = new System.Drawing.Size(0, 12);
            this.address3Label.TabIndex = 23;
            this.address3Label.WordWrap = true;
            // 
            // address4Label
            // 
            this.address4Label.AutoEllipsis = true;
            this.address4Label.AutoSize = true;
            this.address4Label.BackColor = System.Drawing.Color.White;
            this.address4Label.BackColorProperty = System.Drawing.SystemColors.Window;
            this.address4Label.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.address4Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.address4Label.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.address4Label.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.address4Label.Location = new System.Drawing.Point(165, 296);
            this.address4Label.MaximumSize = new System.Drawing.Size(307, 12);
            this.address4Label.Name = "address4Label";
            this.address4Label.Size = new System.Drawing.Size(0, 12);
            this.address4Label.TabIndex = 25;
            this.address4Label.WordWrap = true;
            // 
            // shopTimeLabel
            // 
            this.shopTimeLabel.BackColor = System.Drawing.Color.White;
            this.shopTimeLabel.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.shopTimeLabel.EmptyTextHeight = 23;
            this.shopTimeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.shopTimeLabel.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.shopTimeLabel.Location = new System.Drawing.Point(334, 414);
            this.shopTimeLabel.Name = "shopTimeLabel";
            this.shopTimeLabel.Size = new System.Drawing.Size(81, 12);
            this.shopTimeLabel.Space = 5;
            this.shopTimeLabel.TabIndex = 35;
            this.shopTimeLabel.Text = "shopTimeLabel";
            // 
            // shopTimeTitleLabel
            // 
            this.shopTimeTitleLabel.BackColor = System.Drawing.Color.White;
            this.shopTimeTitleLabel.BackColorType = Client.Controls.ColorLabel.BackColorTypes.CommonColor;
            this.shopTimeTitleLabel.EmptyTextHeight = 23;
            this.shopTimeTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.shopTimeTitleLabel.ForeColorType = Client.Controls.ColorLabel.ForeColorTypes.Explanatory;
            this.shopTimeTitleLabel.Location = new System.Drawing.Point(94, 413);
            this.shopTimeTitleLabel.Name = "shopTimeTitleLabel";
            this.shopTimeTitleLabel.Size = new System.Drawing.Size(77, 12);
            this.shopTimeTitleLabel.Space = 5;
            this.shopTimeTitleLabel.TabIndex = 34;
            this.shopTimeTitleLabel.Text = "基本営業時間";
            // 
            // lrButton1
            // 
            this.lrButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lrButton1.Location = new System.Drawing.Point(806, 63);
            this.lrButton1.LRType = Client.Controls.LRButton.LR_TYPE.RIGHT;
            this.lrButton1.Name = "lrButton1";
            this.lrButton1.Size = new System.Drawing.Size(144, 35);
            this.lrButton1.TabIndex = 252;
            this.lrButton1.TabStop = false;
            this.lrButton1.Text1 = "翌３ヶ月";
            this.lrButton1.Text2 = "翌年";
            this.lrButton1.LCRClick += new Client.Controls.LCRClickEventHandler(this.afterLRButton_LCRClick);
            // 
            // lrButton2
            // 
            this.lrButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lrButton2.Location = new System.Drawing.Point(530, 63);
            this.lrButton2.LRType = Client.Controls.LRButton.LR_TYPE.LEFT;
            this.lrButton2.Name = "lrButton2";
            this.lrButton2.Size = new System.Drawing.Size(144, 35);
            this.lrButton2.TabIndex = 251;
            this.lrButton2.TabStop = false;
            this.lrButton2.Text1 = "前年";
            this.lrButton2.Text2 = "前３ヶ月";
            this.lrButton2.LCRClick += new Client.Controls.LCRClickEventHandler(this.beforeLRButton_LCRClick);
            // 
            // lcrButton1
            // 
            this.lcrButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lcrButton1.Location = new System.Drawing.Point(676, 63);
            this.lcrButton1.Name = "lcrButton1";
            this.lcrButton1.Size = new System.Drawing.Size(128, 34);
            this.lcrButton1.TabIndex = 250;
            this.lcrButton1.TabStop = false;
            this.lcrButton1.Text = "今月";
            this.lcrButton1.LCRClick += new Client.Controls.LCRClickEventHandler(this.thisMonthLCRButton_LCRClick);
            // 
            // calendarR6
            // 
            this.calendarR6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarR6.Holidays = null;
            this.calendarR6.Location = new System.Drawing.Point(748, 396);
            this.calendarR6.Month = 10;
            this.calendarR6.MultiSelect = true;
            this.calendarR6.Name = "calendarR6";
            this.calendarR6.ReadOnly = true;
            this.calendarR6.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendarR6.Size = new System.Drawing.Size(198, 128);
            this.calendarR6.TabIndex = 247;
            this.calendarR6.TabStop = false;
            this.calendarR6.Year = 2008;
            // 
            // calendarR3
            // 
            this.calendarR3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarR3.Holidays = null;
            this.calendarR3.Location = new System.Drawing.Point(536, 253);
            this.calendarR3.Month = 10;
            this.calendarR3.MultiSelect = true;
            this.calendarR3.Name = "calendarR3";
            this.calendarR3.ReadOnly = true;
            this.calendarR3.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendarR3.Size = new System.Drawing.Size(198, 129);
            this.calendarR3.TabIndex = 246;
            this.calendarR3.TabStop = false;
            this.calendarR3.Year = 2008;
            // 
            // calendarR5
            // 
            this.calendarR5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarR5.Holidays = null;
            this.calendarR5.Location = new System.Drawing.Point(536, 396);
            this.calendarR5.Month = 10;
            this.calendarR5.MultiSelect = true;
            this.calendarR5.Name = "calendarR5";
            this.calendarR5.ReadOnly = true;
            this.calendarR5.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendarR5.Size = new System.Drawing.Size(198, 128);
            this.calendarR5.TabIndex = 245;
            this.calendarR5.TabStop = false;
            this.calendarR5.Year = 2008;
            // 
            // calendarR2
            // 
            this.calendarR2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarR2.Holidays = null;
            this.calendarR2.Location = new System.Drawing.Point(748, 110);
            this.calendarR2.Month = 11;
            this.calendarR2.MultiSelect = true;
            this.calendarR2.Name = "calendarR2";
            this.calendarR2.ReadOnly = true;
            this.calendarR2.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendarR2.Size = new System.Drawing.Size(198, 128);
            this.calendarR2.TabIndex = 244;
            this.calendarR2.TabStop = false;
            this.calendarR2.Year = 2008;
            // 
            // calendarR4
            // 
            this.calendarR4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarR4.Holidays = null;
            this.calendarR4.Location = new System.Drawing.Point(748, 253);
            this.calendarR4.Month = 10;
            this.calendarR4.MultiSelect = true;
            this.calendarR4.Name = "calendarR4";
            this.calendarR4.ReadOnly = true;
            this.calendarR4.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendarR4.Size = new System.Drawing.Size(198, 130);
            this.calendarR4.TabIndex = 243;
            this.calendarR4.TabStop = false;
            this.calendarR4.Year = 2008;
            // 
            // calendarR1
            // 
            this.calendarR1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarR1.Holidays = null;
            this.calendarR1.Location = new System.Drawing.Point(536, 110);
            this.calendarR1.Month = 10;
            this.calendarR1.MultiSelect = true;
            this.calendarR1.Name = "calendarR1";
            this.calendarR1.ReadOnly = true;
            this.calendarR1.SelectDate = new System.DateTime(2008, 11, 8, 0, 0, 0, 0);
            this.calendarR1.Size = new System.Drawing.Size(198, 128);
            this.calendarR1.TabIndex = 242;
            this.calendarR1.TabStop = false;
            this.calendarR1.Year = 2008;
            // 
            // mailLabel
            // 
            this.mailLabel.AutoSize = true;
            this.mailLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mailLabel.Location = new System.Drawing.Point(104, 379);
            this.mailLabel.Name = "mailLabel";
            this.mailLabel.Size = new System.Drawing.Size(53, 12);
            this.mailLabel.TabIndex = 31;
            this.mailLabel.Text = "mailLabel";
            // 
            // faxLabel
            // 
            this.faxLabel.AutoSize = true;
            this.faxLabel.Location = new System.Drawing.Point(104, 352);
            this.faxLabel.Name = "faxLabel";
            this.faxLabel.Size = new System.Drawing.Size(48, 12);
            this.faxLabel.TabIndex = 29;
            this.faxLabel.Text = "faxLabel";
            // 
            // telLabel
            // 
            this.telLabel.AutoSize = true;
            this.telLabel.Location = new System.Drawing.Point(104, 325);
            this.telLabel.Name = "telLabel";
            this.telLabel.Size = new System.Drawing.Size(45, 12);
            this.telLabel.TabIndex = 27;
            this.telLabel.Text = "telLabel";
            // 
            // addressNumberLabel
            // 
            this.addressNumberLabel.AutoSize = true;
            this.addressNumberLabel.Location = new System.Drawing.Point(165, 169);
            this.addressNumberLabel.Name = "addressNumberLabel";
            this.addressNumberLabel.Size = new System.Drawing.Size(0, 12);
            this.addressNumberLabel.TabIndex = 15;
            // 
            // addressKindNameLabel
            // 
            this.addressKindNameLabel.AutoSize = true;
            this.addressKindNameLabel.Location = new System.Drawing.Point(166, 194);
            this.addressKindNameLabel.Name = "addressKindNameLabel";
            this.addressKindNameLabel.Size = new System.Drawing.Size(0, 12);
            this.addressKindNameLabel.TabIndex = 17;
            // 
            // passwordLabel2
            // 
            this.passwordLabel2.AutoSize = true;
            this.passwordLabel2.Location = new System.Drawing.Point(101, 78);
            this.passwordLabel2.Name = "passwordLabel2";
            this.passwordLabel2.Size = new System.Drawing.Size(65, 12);
            this.passwordLabel2.TabIndex = 5;
            this.passwordLabel2.Text = "**********";
            // 
            // title2
            // 
            this.title2.Location = new System.Drawing.Point(16, 10);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(116, 25);
            this.title2.TabIndex = 218;
            this.title2.TabStop = false;
            this.title2.Text = "店舗情報";
            this.title2.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ShopIcon;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label35.Location = new System.Drawing.Point(101, 110);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(26, 12);
            this.label35.TabIndex = 8;
            this.label35.Text = "カナ";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(101, 135);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(31, 12);
            this.label36.TabIndex = 10;
            this.label36.Text = "名称";
            // 
            // shopCodeLabel2
            // 
            this.shopCodeLabel2.AutoSize = true;
            this.shopCodeLabel2.Location = new System.Drawing.Point(101, 47);
            this.shopCodeLabel2.Name = "shopCodeLabel2";
            this.shopCodeLabel2.Size = new System.Drawing.Size(56, 12);
            this.shopCodeLabel2.TabIndex = 1;
            this.shopCodeLabel2.Text = "店舗コード";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label38.Location = new System.Drawing.Point(101, 170);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(57, 12);
            this.label38.TabIndex = 14;
            this.label38.Text = "郵便番号";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label40.Location = new System.Drawing.Point(101, 272);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(31, 12);
            this.label40.TabIndex = 22;
            this.label40.Text = "番地";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label41.Location = new System.Drawing.Point(101, 195);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(57, 12);
            this.label41.TabIndex = 16;
            this.label41.Text = "都道府県";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label42.Location = new System.Drawing.Point(101, 223);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(44, 12);
            this.label42.TabIndex = 18;
            this.label42.Text = "市区郡";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label43.Location = new System.Drawing.Point(101, 297);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(57, 12);
            this.label43.TabIndex = 24;
            this.label43.Text = "建物名等";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label44.Location = new System.Drawing.Point(101, 247);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(31, 12);
            this.label44.TabIndex = 20;
            this.label44.Text = "町村";
            // 
            // ShopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 697);
            this.Controls.Add(this.messageKindLabel1);
            this.Controls.Add(this.r2Tab1);
            this.Controls.Add(this.defaultMenu);
            this.Name = "ShopForm2";
            this.Text = "店舗情報";
            ((System.ComponentModel.ISupportInitialize)(this.r2Tab1)).EndInit();
            this.r2Tab1.ResumeLayout(false);
            this.updateTabPanel.ResumeLayout(false);
            this.updateTabPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterLCRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beforeLCRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thisMonthButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.infoTabPanel.ResumeLayout(false);
            this.infoTabPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lrButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lrButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcrButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
