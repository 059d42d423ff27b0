using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.DM
{
	public partial class MailServerSettingForm: SalonFactoryDetailFormBase
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form デザイナの生成コード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailServerSettingForm));
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.reverseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.frame26 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.sendIntervalPanel = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.sendIntervalPerMailNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.sendIntervalNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.sendNumberNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.manualRadio = new System.Windows.Forms.RadioButton();
            this.starndardRadio = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.settingTestButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.frame25 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.smtpAuthKindPanel = new System.Windows.Forms.Panel();
            this.samePOP3Radio = new System.Windows.Forms.RadioButton();
            this.smtpAuthPasswordTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.accountAndPasswordRadio = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.logonPOP3Radio = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.smtpAuthAccountTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.isSMTPAuthCheckBox = new System.Windows.Forms.CheckBox();
            this.frame24 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.smtpServerNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pop3ServerNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.frame23 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.smtpPortNoTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pop3PortNoTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.mailPasswordTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.mailAccountTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.email = new Cloud.SalonFactory.Client.Controls.MailControl();
            this.nameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label10 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reverseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame26)).BeginInit();
            this.frame26.SuspendLayout();
            this.sendIntervalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingTestButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame25)).BeginInit();
            this.frame25.SuspendLayout();
            this.smtpAuthKindPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame24)).BeginInit();
            this.frame24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).BeginInit();
            this.frame23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.reverseButton);
            this.frame1.Controls.Add(this.line5);
            this.frame1.Controls.Add(this.frame26);
            this.frame1.Controls.Add(this.label19);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.settingTestButton);
            this.frame1.Controls.Add(this.frame25);
            this.frame1.Controls.Add(this.frame24);
            this.frame1.Controls.Add(this.frame23);
            this.frame1.Controls.Add(this.frame22);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Controls.Add(this.label10);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(767, 483);
            this.frame1.TabIndex = 1;
            // 
            // reverseButton
            // 
            this.reverseButton.ForeImage = null;
            this.reverseButton.Location = new System.Drawing.Point(603, 21);
            this.reverseButton.Name = "reverseButton";
            this.reverseButton.Size = new System.Drawing.Size(136, 32);
            this.reverseButton.TabIndex = 15;
            this.reverseButton.Text = "変更を元に戻す";
            this.reverseButton.Click += new System.EventHandler(this.reverseButton_Click);
            // 
            // line5
            // 
            this.line5.Location = new System.Drawing.Point(382, 71);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(1, 334);
            this.line5.TabIndex = 9;
            this.line5.Text = "line5";
            // 
            // frame26
            // 
            this.frame26.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.frame26.BackColor = System.Drawing.Color.White;
            this.frame26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame26.BackgroundImage")));
            this.frame26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame26.Controls.Add(this.sendIntervalPanel);
            this.frame26.Controls.Add(this.manualRadio);
            this.frame26.Controls.Add(this.starndardRadio);
            this.frame26.Location = new System.Drawing.Point(398, 267);
            this.frame26.Name = "frame26";
            this.frame26.Size = new System.Drawing.Size(341, 142);
            this.frame26.TabIndex = 13;
            // 
            // sendIntervalPanel
            // 
            this.sendIntervalPanel.Controls.Add(this.label16);
            this.sendIntervalPanel.Controls.Add(this.sendIntervalPerMailNumeric);
            this.sendIntervalPanel.Controls.Add(this.sendIntervalNumeric);
            this.sendIntervalPanel.Controls.Add(this.sendNumberNumeric);
            this.sendIntervalPanel.Controls.Add(this.label18);
            this.sendIntervalPanel.Controls.Add(this.label17);
            this.sendIntervalPanel.Location = new System.Drawing.Point(16, 56);
            this.sendIntervalPanel.Name = "sendIntervalPanel";
            this.sendIntervalPanel.Size = new System.Drawing.Size(280, 73);
            this.sendIntervalPanel.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.Location = new System.Drawing.Point(3, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(132, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "一度に送信するメール数";
            // 
            // sendIntervalPerMailNumeric
            // 
            this.sendIntervalPerMailNumeric.AllowEmpty = false;
            this.sendIntervalPerMailNumeric.ButtonPosition = 3;
            this.sendIntervalPerMailNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sendIntervalPerMailNumeric.Location = new System.Drawing.Point(164, 50);
            this.sendIntervalPerMailNumeric.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sendIntervalPerMailNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sendIntervalPerMailNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sendIntervalPerMailNumeric.Name = "sendIntervalPerMailNumeric";
            this.sendIntervalPerMailNumeric.Size = new System.Drawing.Size(113, 20);
            this.sendIntervalPerMailNumeric.TabIndex = 5;
            this.sendIntervalPerMailNumeric.UnitText = "ミリ秒";
            this.sendIntervalPerMailNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // sendIntervalNumeric
            // 
            this.sendIntervalNumeric.AllowEmpty = false;
            this.sendIntervalNumeric.ButtonPosition = 17;
            this.sendIntervalNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sendIntervalNumeric.Location = new System.Drawing.Point(164, 27);
            this.sendIntervalNumeric.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.sendIntervalNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sendIntervalNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sendIntervalNumeric.Name = "sendIntervalNumeric";
            this.sendIntervalNumeric.Size = new System.Drawing.Size(113, 20);
            this.sendIntervalNumeric.TabIndex = 3;
            this.sendIntervalNumeric.UnitText = "秒";
            this.sendIntervalNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // sendNumberNumeric
            // 
            this.sendNumberNumeric.AllowEmpty = false;
            this.sendNumberNumeric.ButtonPosition = 17;
            this.sendNumberNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sendNumberNumeric.Location = new System.Drawing.Point(164, 4);
            this.sendNumberNumeric.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sendNumberNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sendNumberNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sendNumberNumeric.Name = "sendNumberNumeric";
            this.sendNumberNumeric.Size = new System.Drawing.Size(113, 20);
            this.sendNumberNumeric.TabIndex = 1;
            this.sendNumberNumeric.UnitText = "通";
            this.sendNumberNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(3, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 12);
            this.label18.TabIndex = 4;
            this.label18.Text = "一通の送信ごとの送信間隔";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(3, 31);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "一度の送信ごとの送信間隔";
            // 
            // manualRadio
            // 
            this.manualRadio.AutoSize = true;
            this.manualRadio.Location = new System.Drawing.Point(19, 38);
            this.manualRadio.Name = "manualRadio";
            this.manualRadio.Size = new System.Drawing.Size(213, 16);
            this.manualRadio.TabIndex = 1;
            this.manualRadio.TabStop = true;
            this.manualRadio.Text = "手動設定（通常は使用しないでください）";
            this.manualRadio.UseVisualStyleBackColor = true;
            this.manualRadio.CheckedChanged += new System.EventHandler(this.sendIntervalRadio_CheckedChanged);
            // 
            // starndardRadio
            // 
            this.starndardRadio.AutoSize = true;
            this.starndardRadio.Location = new System.Drawing.Point(19, 16);
            this.starndardRadio.Name = "starndardRadio";
            this.starndardRadio.Size = new System.Drawing.Size(83, 16);
            this.starndardRadio.TabIndex = 0;
            this.starndardRadio.TabStop = true;
            this.starndardRadio.Text = "標準（推奨）";
            this.starndardRadio.UseVisualStyleBackColor = true;
            this.starndardRadio.CheckedChanged += new System.EventHandler(this.sendIntervalRadio_CheckedChanged);
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new System.Drawing.Point(401, 252);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 12);
            this.label19.TabIndex = 12;
            this.label19.Text = "送信間隔設定";
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); // 赤
            this.messageKindLabel1.Location = new System.Drawing.Point(239, 35);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 0;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // settingTestButton
            // 
            this.settingTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.settingTestButton.ForeImage = null;
            this.settingTestButton.Location = new System.Drawing.Point(597, 420);
            this.settingTestButton.Name = "settingTestButton";
            this.settingTestButton.Size = new System.Drawing.Size(142, 32);
            this.settingTestButton.TabIndex = 14;
            this.settingTestButton.Text = "設定のテスト";
            this.settingTestButton.Click += new System.EventHandler(this.settingTestButton_Click);
            // 
            // frame25
            // 
            this.frame25.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.frame25.BackColor = System.Drawing.Color.White;
            this.frame25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame25.BackgroundImage")));
            this.frame25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame25.Controls.Add(this.smtpAuthKindPanel);
            this.frame25.Controls.Add(this.isSMTPAuthCheckBox);
            this.frame25.Location = new System.Drawing.Point(398, 86);
            this.frame25.Name = "frame25";
            this.frame25.Size = new System.Drawing.Size(341, 156);
            this.frame25.TabIndex = 11;
            // 
            // smtpAuthKindPanel
            // 
            this.smtpAuthKindPanel.Controls.Add(this.samePOP3Radio);
            this.smtpAuthKindPanel.Controls.Add(this.smtpAuthPasswordTextBox);
            this.smtpAuthKindPanel.Controls.Add(this.accountAndPasswordRadio);
            this.smtpAuthKindPanel.Controls.Add(this.label14);
            this.smtpAuthKindPanel.Controls.Add(this.logonPOP3Radio);
            this.smtpAuthKindPanel.Controls.Add(this.label15);
            this.smtpAuthKindPanel.Controls.Add(this.smtpAuthAccountTextBox);
            this.smtpAuthKindPanel.Location = new System.Drawing.Point(33, 31);
            this.smtpAuthKindPanel.Name = "smtpAuthKindPanel";
            this.smtpAuthKindPanel.Size = new System.Drawing.Size(292, 113);
            this.smtpAuthKindPanel.TabIndex = 1;
            // 
            // samePOP3Radio
            // 
            this.samePOP3Radio.AutoSize = true;
            this.samePOP3Radio.Location = new System.Drawing.Point(0, 0);
            this.samePOP3Radio.Name = "samePOP3Radio";
            this.samePOP3Radio.Size = new System.Drawing.Size(220, 16);
            this.samePOP3Radio.TabIndex = 0;
            this.samePOP3Radio.TabStop = true;
            this.samePOP3Radio.Text = "受信メールサーバーと同じ設定を利用する";
            this.samePOP3Radio.UseVisualStyleBackColor = true;
            this.samePOP3Radio.CheckedChanged += new System.EventHandler(this.smtpAuthKind_CheckedChanged);
            // 
            // smtpAuthPasswordTextBox
            // 
            this.smtpAuthPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smtpAuthPasswordTextBox.Location = new System.Drawing.Point(108, 70);
            this.smtpAuthPasswordTextBox.Name = "smtpAuthPasswordTextBox";
            this.smtpAuthPasswordTextBox.PasswordChar = '*';
            this.smtpAuthPasswordTextBox.Size = new System.Drawing.Size(184, 19);
            this.smtpAuthPasswordTextBox.TabIndex = 5;
            // 
            // accountAndPasswordRadio
            // 
            this.accountAndPasswordRadio.AutoSize = true;
            this.accountAndPasswordRadio.Location = new System.Drawing.Point(0, 22);
            this.accountAndPasswordRadio.Name = "accountAndPasswordRadio";
            this.accountAndPasswordRadio.Size = new System.Drawing.Size(209, 16);
            this.accountAndPasswordRadio.TabIndex = 1;
            this.accountAndPasswordRadio.TabStop = true;
            this.accountAndPasswordRadio.Text = "次のアカウントとパスワードでログオンする";
            this.accountAndPasswordRadio.UseVisualStyleBackColor = true;
            this.accountAndPasswordRadio.CheckedChanged += new System.EventHandler(this.smtpAuthKind_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(34, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "パスワード";
            // 
            // logonPOP3Radio
            // 
            this.logonPOP3Radio.AutoSize = true;
            this.logonPOP3Radio.Location = new System.Drawing.Point(0, 97);
            this.logonPOP3Radio.Name = "logonPOP3Radio";
            this.logonPOP3Radio.Size = new System.Drawing.Size(280, 16);
            this.logonPOP3Radio.TabIndex = 6;
            this.logonPOP3Radio.TabStop = true;
            this.logonPOP3Radio.Text = "メールを送信する前に受信メールサーバーにログオンする";
            this.logonPOP3Radio.UseVisualStyleBackColor = true;
            this.logonPOP3Radio.CheckedChanged += new System.EventHandler(this.smtpAuthKind_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(34, 49);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 12);
            this.label15.TabIndex = 2;
            this.label15.Text = "アカウント名";
            // 
            // smtpAuthAccountTextBox
            // 
            this.smtpAuthAccountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smtpAuthAccountTextBox.Location = new System.Drawing.Point(108, 46);
            this.smtpAuthAccountTextBox.Name = "smtpAuthAccountTextBox";
            this.smtpAuthAccountTextBox.Size = new System.Drawing.Size(184, 19);
            this.smtpAuthAccountTextBox.TabIndex = 3;
            // 
            // isSMTPAuthCheckBox
            // 
            this.isSMTPAuthCheckBox.AutoSize = true;
            this.isSMTPAuthCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.isSMTPAuthCheckBox.Location = new System.Drawing.Point(19, 10);
            this.isSMTPAuthCheckBox.Name = "isSMTPAuthCheckBox";
            this.isSMTPAuthCheckBox.Size = new System.Drawing.Size(121, 16);
            this.isSMTPAuthCheckBox.TabIndex = 0;
            this.isSMTPAuthCheckBox.Text = "SMTP認証が必要";
            this.isSMTPAuthCheckBox.UseVisualStyleBackColor = true;
            this.isSMTPAuthCheckBox.CheckedChanged += new System.EventHandler(this.isSMTPAuthCheckBox_CheckedChanged);
            // 
            // frame24
            // 
            this.frame24.BackColor = System.Drawing.Color.White;
            this.frame24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame24.BackgroundImage")));
            this.frame24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame24.Controls.Add(this.smtpServerNameTextBox);
            this.frame24.Controls.Add(this.label12);
            this.frame24.Controls.Add(this.label13);
            this.frame24.Controls.Add(this.pop3ServerNameTextBox);
            this.frame24.Controls.Add(this.line4);
            this.frame24.Location = new System.Drawing.Point(26, 258);
            this.frame24.Name = "frame24";
            this.frame24.Size = new System.Drawing.Size(341, 61);
            this.frame24.TabIndex = 6;
            // 
            // smtpServerNameTextBox
            // 
            this.smtpServerNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smtpServerNameTextBox.Location = new System.Drawing.Point(141, 33);
            this.smtpServerNameTextBox.Name = "smtpServerNameTextBox";
            this.smtpServerNameTextBox.Size = new System.Drawing.Size(184, 19);
            this.smtpServerNameTextBox.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(17, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "送信メールサーバー";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(17, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(106, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "受信メールサーバー";
            // 
            // pop3ServerNameTextBox
            // 
            this.pop3ServerNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop3ServerNameTextBox.Location = new System.Drawing.Point(141, 7);
            this.pop3ServerNameTextBox.Name = "pop3ServerNameTextBox";
            this.pop3ServerNameTextBox.Size = new System.Drawing.Size(184, 19);
            this.pop3ServerNameTextBox.TabIndex = 1;
            // 
            // line4
            // 
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line4.Location = new System.Drawing.Point(19, 29);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(306, 1);
            this.line4.TabIndex = 2;
            this.line4.TabStop = false;
            this.line4.Text = "line4";
            // 
            // frame23
            // 
            this.frame23.BackColor = System.Drawing.Color.White;
            this.frame23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame23.BackgroundImage")));
            this.frame23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame23.Controls.Add(this.smtpPortNoTextBox);
            this.frame23.Controls.Add(this.label9);
            this.frame23.Controls.Add(this.label11);
            this.frame23.Controls.Add(this.pop3PortNoTextBox);
            this.frame23.Controls.Add(this.line3);
            this.frame23.Location = new System.Drawing.Point(26, 344);
            this.frame23.Name = "frame23";
            this.frame23.Size = new System.Drawing.Size(341, 61);
            this.frame23.TabIndex = 8;
            // 
            // smtpPortNoTextBox
            // 
            this.smtpPortNoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smtpPortNoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.smtpPortNoTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NumberOnly;
            this.smtpPortNoTextBox.Location = new System.Drawing.Point(141, 33);
            this.smtpPortNoTextBox.Name = "smtpPortNoTextBox";
            this.smtpPortNoTextBox.Size = new System.Drawing.Size(66, 19);
            this.smtpPortNoTextBox.TabIndex = 4;
            this.smtpPortNoTextBox.TextChanged += new System.EventHandler(this.smtpPortNoTextBox_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(17, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "送信サーバー(SMTP)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(17, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(117, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "受信サーバー(POP3)";
            // 
            // pop3PortNoTextBox
            // 
            this.pop3PortNoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop3PortNoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.pop3PortNoTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NumberOnly;
            this.pop3PortNoTextBox.Location = new System.Drawing.Point(141, 7);
            this.pop3PortNoTextBox.Name = "pop3PortNoTextBox";
            this.pop3PortNoTextBox.Size = new System.Drawing.Size(66, 19);
            this.pop3PortNoTextBox.TabIndex = 1;
            this.pop3PortNoTextBox.TextChanged += new System.EventHandler(this.pop3PortNoTextBox_TextChanged);
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(19, 29);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(190, 1);
            this.line3.TabIndex = 2;
            this.line3.TabStop = false;
            this.line3.Text = "line3";
            // 
            // frame22
            // 
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.mailPasswordTextBox);
            this.frame22.Controls.Add(this.label7);
            this.frame22.Controls.Add(this.label8);
            this.frame22.Controls.Add(this.mailAccountTextBox);
            this.frame22.Controls.Add(this.line2);
            this.frame22.Location = new System.Drawing.Point(26, 172);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(341, 61);
            this.frame22.TabIndex = 4;
            // 
            // mailPasswordTextBox
            // 
            this.mailPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mailPasswordTextBox.Location = new System.Drawing.Point(141, 33);
            this.mailPasswordTextBox.Name = "mailPasswordTextBox";
            this.mailPasswordTextBox.PasswordChar = '*';
            this.mailPasswordTextBox.Size = new System.Drawing.Size(184, 19);
            this.mailPasswordTextBox.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(17, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "パスワード";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(17, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "アカウント名";
            // 
            // mailAccountTextBox
            // 
            this.mailAccountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mailAccountTextBox.Location = new System.Drawing.Point(141, 7);
            this.mailAccountTextBox.Name = "mailAccountTextBox";
            this.mailAccountTextBox.Size = new System.Drawing.Size(184, 19);
            this.mailAccountTextBox.TabIndex = 1;
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(19, 29);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(306, 1);
            this.line2.TabIndex = 2;
            this.line2.TabStop = false;
            this.line2.Text = "line2";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(401, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "SMTP認証";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(28, 243);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "受信・送信メールサーバー";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(28, 329);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "メールサーバーのポート番号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(28, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "メールサーバーのログオン情報";
            // 
            // frame21
            // 
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.email);
            this.frame21.Controls.Add(this.nameTextBox);
            this.frame21.Controls.Add(this.label6);
            this.frame21.Controls.Add(this.label5);
            this.frame21.Controls.Add(this.line1);
            this.frame21.Location = new System.Drawing.Point(26, 86);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(341, 61);
            this.frame21.TabIndex = 2;
            // 
            // email
            // 
            this.email.Location = new System.Drawing.Point(141, 7);
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(184, 19);
            this.email.TabIndex = 1;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.Location = new System.Drawing.Point(141, 33);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(184, 19);
            this.nameTextBox.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(17, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "名前";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(17, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "電子メールアドレス";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(19, 29);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(306, 1);
            this.line1.TabIndex = 2;
            this.line1.TabStop = false;
            this.line1.Text = "line1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(28, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "ユーザー情報";
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(203, 37);
            this.title1.TabIndex = 40;
            this.title1.TabStop = false;
            this.title1.Text = "メールサーバー設定";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(793, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // MailServerSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 581);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.Name = "MailServerSettingForm";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reverseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame26)).EndInit();
            this.frame26.ResumeLayout(false);
            this.frame26.PerformLayout();
            this.sendIntervalPanel.ResumeLayout(false);
            this.sendIntervalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingTestButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame25)).EndInit();
            this.frame25.ResumeLayout(false);
            this.frame25.PerformLayout();
            this.smtpAuthKindPanel.ResumeLayout(false);
            this.smtpAuthKindPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame24)).EndInit();
            this.frame24.ResumeLayout(false);
            this.frame24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).EndInit();
            this.frame23.ResumeLayout(false);
            this.frame23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
		private Cloud.SalonFactory.Client.Controls.Line line1;
		private System.Windows.Forms.Label label10;
		private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame25;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame24;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox smtpServerNameTextBox;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox pop3ServerNameTextBox;
		private Cloud.SalonFactory.Client.Controls.Line line4;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame23;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox smtpPortNoTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox pop3PortNoTextBox;
		private Cloud.SalonFactory.Client.Controls.Line line3;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox mailPasswordTextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox mailAccountTextBox;
		private Cloud.SalonFactory.Client.Controls.Line line2;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox nameTextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private Cloud.SalonFactory.Client.Controls.Button settingTestButton;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox smtpAuthPasswordTextBox;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox smtpAuthAccountTextBox;
		private System.Windows.Forms.RadioButton logonPOP3Radio;
		private System.Windows.Forms.RadioButton accountAndPasswordRadio;
		private System.Windows.Forms.RadioButton samePOP3Radio;
		private Cloud.SalonFactory.Client.Controls.MailControl email;
		private System.Windows.Forms.CheckBox isSMTPAuthCheckBox;
		private System.Windows.Forms.Panel smtpAuthKindPanel;
		private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private Cloud.SalonFactory.Client.Controls.Numeric2 sendIntervalPerMailNumeric;
		private Cloud.SalonFactory.Client.Controls.Numeric2 sendNumberNumeric;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame26;
		private System.Windows.Forms.RadioButton manualRadio;
		private System.Windows.Forms.RadioButton starndardRadio;
		private System.Windows.Forms.Label label19;
		private Cloud.SalonFactory.Client.Controls.Line line5;
		private System.Windows.Forms.Panel sendIntervalPanel;
		private Cloud.SalonFactory.Client.Controls.Numeric2 sendIntervalNumeric;
		private Cloud.SalonFactory.Client.Controls.Button reverseButton;
	}
}
