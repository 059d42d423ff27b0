namespace Cloud.SalonFactory.Main.Employees
{
	partial class EmployeeDetailForm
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
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeDetailForm));
			Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
			Cloud.SalonFactory.Common.Types.TimeRange timeRange1 = new Cloud.SalonFactory.Common.Types.TimeRange();
			Cloud.SalonFactory.Common.Types.Time time2 = new Cloud.SalonFactory.Common.Types.Time();
			Cloud.SalonFactory.Common.Types.Time time3 = new Cloud.SalonFactory.Common.Types.Time();
			Cloud.SalonFactory.Common.Types.Time time4 = new Cloud.SalonFactory.Common.Types.Time();
			this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			this.addressKindControl = new Cloud.SalonFactory.Client.Controls.AddressKindControl();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.remarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.employeeCodeTextBox = new Cloud.SalonFactory.Client.Controls.CodeTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.birthDate = new Cloud.SalonFactory.Client.Controls.Date();
			this.label26 = new System.Windows.Forms.Label();
			this.EmailTextBox = new Cloud.SalonFactory.Client.Controls.MailControl();
			this.telTextBox = new Cloud.SalonFactory.Client.Controls.TelControl();
			this.cellularTextBox = new Cloud.SalonFactory.Client.Controls.TelControl();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.sexKindControl = new Cloud.SalonFactory.Client.Controls.SexKindControl();
			this.kanaNameControl = new Cloud.SalonFactory.Client.Controls.KanaNameControl();
			this.nameControl = new Cloud.SalonFactory.Client.Controls.NameControl();
			this.enterDate = new Cloud.SalonFactory.Client.Controls.Date();
			this.label1 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.employeeKindComboBox = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.designateKindControl = new Cloud.SalonFactory.Main.Employees.Controls.DesignateKindControl();
			this.addressControl = new Cloud.SalonFactory.Client.Controls.AddressControl();
			this.titleLabel = new Cloud.SalonFactory.Client.Controls.Title();
			this.label7 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
			this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
			this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
			this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
			this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
			this.line7 = new Cloud.SalonFactory.Client.Controls.Line();
			this.line8 = new Cloud.SalonFactory.Client.Controls.Line();
			this.label5 = new System.Windows.Forms.Label();
			this.line9 = new Cloud.SalonFactory.Client.Controls.Line();
			this.workingTimeRange = new Cloud.SalonFactory.Client.Controls.TimeRangeControl();
			this.line10 = new Cloud.SalonFactory.Client.Controls.Line();
			this.label10 = new System.Windows.Forms.Label();
			this.cashRegPasswordTextBox = new Cloud.SalonFactory.Client.Controls.PasswordTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.referenceAgeLabel = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label58 = new System.Windows.Forms.Label();
			this.japaneseDateY = new Cloud.SalonFactory.Client.Controls.JapaneseDateY();
			this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel2 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel3 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.line11 = new Cloud.SalonFactory.Client.Controls.Line();
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.reservePossibleNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
			this.label3 = new System.Windows.Forms.Label();
			this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.ActiveControl = null;
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(954, 80);
			this.defaultMenu.TabIndex = 0;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// addressKindControl
			// 
			this.addressKindControl.AddressKindType = Cloud.SalonFactory.Common.Types.AddressKind.Type.All;
			this.addressKindControl.DisplayMember = "Value";
			this.addressKindControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.addressKindControl.FormattingEnabled = true;
			this.addressKindControl.Location = new System.Drawing.Point(134, 353);
			this.addressKindControl.Name = "addressKindControl";
			this.addressKindControl.Size = new System.Drawing.Size(121, 20);
			this.addressKindControl.TabIndex = 112;
			this.addressKindControl.ValueMember = "Key";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(31, 529);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 12);
			this.label4.TabIndex = 43;
			this.label4.Text = "Eメール";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(30, 65);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(71, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "スタッフコード";
			// 
			// remarkTextBox
			// 
			this.remarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.remarkTextBox.Location = new System.Drawing.Point(669, 268);
			this.remarkTextBox.MaxLength = 100;
			this.remarkTextBox.Multiline = true;
			this.remarkTextBox.Name = "remarkTextBox";
			this.remarkTextBox.Size = new System.Drawing.Size(227, 151);
			this.remarkTextBox.TabIndex = 62;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label12.Location = new System.Drawing.Point(558, 271);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(24, 12);
			this.label12.TabIndex = 61;
			this.label12.Text = "メモ";
			// 
			// employeeCodeTextBox
			// 
			this.employeeCodeTextBox.AutoCode = "";
			this.employeeCodeTextBox.Code = "";
			this.employeeCodeTextBox.Location = new System.Drawing.Point(127, 62);
			this.employeeCodeTextBox.MaxLength = 7;
			this.employeeCodeTextBox.Name = "employeeCodeTextBox";
			this.employeeCodeTextBox.Size = new System.Drawing.Size(150, 19);
			this.employeeCodeTextBox.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(30, 197);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 12);
			this.label2.TabIndex = 15;
			this.label2.Text = "性別";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(31, 475);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(57, 12);
			this.label9.TabIndex = 39;
			this.label9.Text = "電話番号";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.Location = new System.Drawing.Point(31, 502);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(57, 12);
			this.label11.TabIndex = 41;
			this.label11.Text = "携帯番号";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label25.Location = new System.Drawing.Point(30, 135);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(54, 12);
			this.label25.TabIndex = 7;
			this.label25.Text = "スタッフ名";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(127, 135);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(24, 12);
			this.label24.TabIndex = 8;
			this.label24.Text = "カナ";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(127, 160);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(29, 12);
			this.label23.TabIndex = 11;
			this.label23.Text = "姓名";
			// 
			// birthDate
			// 
			this.birthDate.Location = new System.Drawing.Point(172, 230);
			this.birthDate.Name = "birthDate";
			this.birthDate.Size = new System.Drawing.Size(218, 20);
			this.birthDate.TabIndex = 20;
			this.birthDate.ValueChanged += new System.EventHandler(this.birthDate_ValueChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label26.Location = new System.Drawing.Point(30, 234);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(57, 12);
			this.label26.TabIndex = 18;
			this.label26.Text = "生年月日";
			// 
			// EmailTextBox
			// 
			this.EmailTextBox.Location = new System.Drawing.Point(127, 525);
			this.EmailTextBox.Name = "EmailTextBox";
			this.EmailTextBox.Size = new System.Drawing.Size(220, 19);
			this.EmailTextBox.TabIndex = 44;
			// 
			// telTextBox
			// 
			this.telTextBox.Location = new System.Drawing.Point(127, 471);
			this.telTextBox.Name = "telTextBox";
			this.telTextBox.Size = new System.Drawing.Size(174, 20);
			this.telTextBox.TabIndex = 40;
			// 
			// cellularTextBox
			// 
			this.cellularTextBox.Location = new System.Drawing.Point(127, 498);
			this.cellularTextBox.Name = "cellularTextBox";
			this.cellularTextBox.Size = new System.Drawing.Size(174, 20);
			this.cellularTextBox.TabIndex = 42;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(128, 301);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(53, 12);
			this.label32.TabIndex = 27;
			this.label32.Text = "郵便番号";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(127, 404);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(29, 12);
			this.label31.TabIndex = 31;
			this.label31.Text = "番地";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(127, 354);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(41, 12);
			this.label30.TabIndex = 29;
			this.label30.Text = "市区郡";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(128, 379);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(29, 12);
			this.label29.TabIndex = 30;
			this.label29.Text = "町村";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(127, 429);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(53, 12);
			this.label28.TabIndex = 32;
			this.label28.Text = "建物名等";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(128, 328);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 28;
			this.label6.Text = "都道府県";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label33.Location = new System.Drawing.Point(30, 301);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(31, 12);
			this.label33.TabIndex = 26;
			this.label33.Text = "住所";
			// 
			// sexKindControl
			// 
			this.sexKindControl.Location = new System.Drawing.Point(127, 195);
			this.sexKindControl.Name = "sexKindControl";
			this.sexKindControl.Size = new System.Drawing.Size(73, 16);
			this.sexKindControl.TabIndex = 16;
			// 
			// kanaNameControl
			// 
			this.kanaNameControl.ButtonVisible = true;
			this.kanaNameControl.LabelVisible = false;
			this.kanaNameControl.Location = new System.Drawing.Point(170, 132);
			this.kanaNameControl.Name = "kanaNameControl";
			this.kanaNameControl.Size = new System.Drawing.Size(300, 20);
			this.kanaNameControl.SpaceVisible = true;
			this.kanaNameControl.TabIndex = 9;
			// 
			// nameControl
			// 
			this.nameControl.LabelVisible = false;
			this.nameControl.Location = new System.Drawing.Point(170, 157);
			this.nameControl.Name = "nameControl";
			this.nameControl.Size = new System.Drawing.Size(300, 19);
			this.nameControl.SpaceVisible = true;
			this.nameControl.TabIndex = 12;
			// 
			// enterDate
			// 
			this.enterDate.Location = new System.Drawing.Point(669, 132);
			this.enterDate.Name = "enterDate";
			this.enterDate.Size = new System.Drawing.Size(218, 20);
			this.enterDate.TabIndex = 52;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(558, 135);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 12);
			this.label1.TabIndex = 51;
			this.label1.Text = "入社日";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label13.Location = new System.Drawing.Point(558, 65);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(57, 12);
			this.label13.TabIndex = 46;
			this.label13.Text = "予約指名";
			// 
			// employeeKindComboBox
			// 
			this.employeeKindComboBox.DisplayMember = "Name";
			this.employeeKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.employeeKindComboBox.FormattingEnabled = true;
			this.employeeKindComboBox.Location = new System.Drawing.Point(127, 89);
			this.employeeKindComboBox.Name = "employeeKindComboBox";
			this.employeeKindComboBox.Size = new System.Drawing.Size(121, 20);
			this.employeeKindComboBox.TabIndex = 4;
			this.employeeKindComboBox.ValueMember = "Kind";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label15.Location = new System.Drawing.Point(30, 93);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(67, 12);
			this.label15.TabIndex = 3;
			this.label15.Text = "スタッフ区分";
			// 
			// designateKindControl
			// 
			this.designateKindControl.Checked = true;
			this.designateKindControl.CheckState = System.Windows.Forms.CheckState.Checked;
			this.designateKindControl.Location = new System.Drawing.Point(669, 63);
			this.designateKindControl.Name = "designateKindControl";
			this.designateKindControl.Size = new System.Drawing.Size(134, 16);
			this.designateKindControl.TabIndex = 47;
			this.designateKindControl.Text = "予約で指名可能にする";
			this.designateKindControl.UseVisualStyleBackColor = true;
			// 
			// addressControl
			// 
			this.addressControl.AddressKindType = Cloud.SalonFactory.Common.Types.AddressKind.Type.All;
			this.addressControl.Location = new System.Drawing.Point(193, 298);
			this.addressControl.Name = "addressControl";
			this.addressControl.Size = new System.Drawing.Size(209, 147);
			this.addressControl.TabIndex = 33;
			this.addressControl.Text = "addressControl1";
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(30, 22);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(194, 26);
			this.titleLabel.TabIndex = 260;
			this.titleLabel.TabStop = false;
			this.titleLabel.Text = "titleLabel";
			this.titleLabel.TitleImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.TitleImage")));
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(408, 355);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(55, 11);
			this.label7.TabIndex = 34;
			this.label7.Text = "例：○○市";
			this.label7.UseMnemonic = false;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label46.Location = new System.Drawing.Point(408, 380);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(55, 11);
			this.label46.TabIndex = 35;
			this.label46.Text = "例：○○町";
			this.label46.UseMnemonic = false;
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label49.Location = new System.Drawing.Point(408, 405);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(88, 11);
			this.label49.TabIndex = 36;
			this.label49.Text = "例：○丁目○番地";
			this.label49.UseMnemonic = false;
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label56.Location = new System.Drawing.Point(408, 430);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(90, 11);
			this.label56.TabIndex = 37;
			this.label56.Text = "例：○○ビル　○階";
			this.label56.UseMnemonic = false;
			// 
			// line4
			// 
			this.line4.Location = new System.Drawing.Point(558, 163);
			this.line4.Name = "line4";
			this.line4.Size = new System.Drawing.Size(340, 1);
			this.line4.TabIndex = 53;
			this.line4.Text = "line4";
			// 
			// line1
			// 
			this.line1.Location = new System.Drawing.Point(558, 120);
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(340, 1);
			this.line1.TabIndex = 50;
			this.line1.Text = "line1";
			// 
			// line3
			// 
			this.line3.Location = new System.Drawing.Point(30, 457);
			this.line3.Name = "line3";
			this.line3.Size = new System.Drawing.Size(480, 1);
			this.line3.TabIndex = 38;
			this.line3.Text = "line3";
			// 
			// line5
			// 
			this.line5.Location = new System.Drawing.Point(30, 285);
			this.line5.Name = "line5";
			this.line5.Size = new System.Drawing.Size(480, 1);
			this.line5.TabIndex = 25;
			this.line5.Text = "line5";
			// 
			// line6
			// 
			this.line6.Location = new System.Drawing.Point(30, 218);
			this.line6.Name = "line6";
			this.line6.Size = new System.Drawing.Size(480, 1);
			this.line6.TabIndex = 17;
			this.line6.Text = "line6";
			// 
			// line7
			// 
			this.line7.Location = new System.Drawing.Point(30, 187);
			this.line7.Name = "line7";
			this.line7.Size = new System.Drawing.Size(480, 1);
			this.line7.TabIndex = 14;
			this.line7.Text = "line7";
			// 
			// line8
			// 
			this.line8.Location = new System.Drawing.Point(30, 120);
			this.line8.Name = "line8";
			this.line8.Size = new System.Drawing.Size(480, 1);
			this.line8.TabIndex = 6;
			this.line8.Text = "line8";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(558, 181);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 12);
			this.label5.TabIndex = 54;
			this.label5.Text = "基本勤務時間";
			// 
			// line9
			// 
			this.line9.Location = new System.Drawing.Point(558, 209);
			this.line9.Name = "line9";
			this.line9.Size = new System.Drawing.Size(340, 1);
			this.line9.TabIndex = 56;
			this.line9.Text = "line9";
			// 
			// workingTimeRange
			// 
			time1.Hour = 20;
			time1.Minute = 51;
			this.workingTimeRange.End = time1;
			this.workingTimeRange.EndTimeLate = true;
			this.workingTimeRange.Location = new System.Drawing.Point(669, 177);
			this.workingTimeRange.Name = "workingTimeRange";
			time2.Hour = 20;
			time2.Minute = 51;
			timeRange1.EndTime = time2;
			time3.Hour = 20;
			time3.Minute = 51;
			timeRange1.StartTime = time3;
			this.workingTimeRange.Range = timeRange1;
			this.workingTimeRange.Size = new System.Drawing.Size(227, 20);
			time4.Hour = 20;
			time4.Minute = 51;
			this.workingTimeRange.Start = time4;
			this.workingTimeRange.TabIndex = 55;
			// 
			// line10
			// 
			this.line10.Location = new System.Drawing.Point(558, 253);
			this.line10.Name = "line10";
			this.line10.Size = new System.Drawing.Size(340, 1);
			this.line10.TabIndex = 60;
			this.line10.Text = "line10";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label10.Location = new System.Drawing.Point(558, 225);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(104, 12);
			this.label10.TabIndex = 57;
			this.label10.Text = "レジ担当パスワード";
			// 
			// cashRegPasswordTextBox
			// 
			this.cashRegPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cashRegPasswordTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NarrowOnly;
			this.cashRegPasswordTextBox.Location = new System.Drawing.Point(669, 222);
			this.cashRegPasswordTextBox.MaxLength = 10;
			this.cashRegPasswordTextBox.Name = "cashRegPasswordTextBox";
			this.cashRegPasswordTextBox.PasswordChar = '*';
			this.cashRegPasswordTextBox.Size = new System.Drawing.Size(100, 19);
			this.cashRegPasswordTextBox.TabIndex = 58;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label14.Location = new System.Drawing.Point(775, 227);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 11);
			this.label14.TabIndex = 59;
			this.label14.Text = "例：abc123";
			this.label14.UseMnemonic = false;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(317, 257);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(29, 12);
			this.label35.TabIndex = 23;
			this.label35.Text = "年齢";
			// 
			// referenceAgeLabel
			// 
			this.referenceAgeLabel.AutoSize = true;
			this.referenceAgeLabel.Location = new System.Drawing.Point(352, 257);
			this.referenceAgeLabel.Name = "referenceAgeLabel";
			this.referenceAgeLabel.Size = new System.Drawing.Size(100, 12);
			this.referenceAgeLabel.TabIndex = 24;
			this.referenceAgeLabel.Text = "referenceAgeLabel";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(142, 234);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(29, 12);
			this.label57.TabIndex = 19;
			this.label57.Text = "西暦";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::Cloud.SalonFactory.Main.Properties.Resources.BundleLine;
			this.pictureBox3.Location = new System.Drawing.Point(128, 235);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(11, 32);
			this.pictureBox3.TabIndex = 314;
			this.pictureBox3.TabStop = false;
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(142, 257);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(29, 12);
			this.label58.TabIndex = 21;
			this.label58.Text = "和暦";
			// 
			// japaneseDateY
			// 
			this.japaneseDateY.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.japaneseDateY.CouplingDate = this.birthDate;
			this.japaneseDateY.Location = new System.Drawing.Point(171, 253);
			this.japaneseDateY.Name = "japaneseDateY";
			this.japaneseDateY.Size = new System.Drawing.Size(123, 20);
			this.japaneseDateY.TabIndex = 22;
			// 
			// necessaryLabel1
			// 
			this.necessaryLabel1.AutoSize = true;
			this.necessaryLabel1.BackColor = System.Drawing.Color.Transparent;
			this.necessaryLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.CustomColor;
			this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.CustomColor;
			this.necessaryLabel1.Location = new System.Drawing.Point(470, 162);
			this.necessaryLabel1.Name = "necessaryLabel1";
			this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel1.TabIndex = 13;
			this.necessaryLabel1.Text = "< 必須 >";
			// 
			// necessaryLabel2
			// 
			this.necessaryLabel2.AutoSize = true;
			this.necessaryLabel2.BackColor = System.Drawing.Color.Transparent;
			this.necessaryLabel2.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.CustomColor;
			this.necessaryLabel2.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel2.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.CustomColor;
			this.necessaryLabel2.Location = new System.Drawing.Point(470, 137);
			this.necessaryLabel2.Name = "necessaryLabel2";
			this.necessaryLabel2.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel2.TabIndex = 10;
			this.necessaryLabel2.Text = "< 必須 >";
			// 
			// necessaryLabel3
			// 
			this.necessaryLabel3.AutoSize = true;
			this.necessaryLabel3.BackColor = System.Drawing.Color.Transparent;
			this.necessaryLabel3.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel3.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.CustomColor;
			this.necessaryLabel3.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel3.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel3.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.CustomColor;
			this.necessaryLabel3.Location = new System.Drawing.Point(251, 95);
			this.necessaryLabel3.Name = "necessaryLabel3";
			this.necessaryLabel3.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel3.TabIndex = 5;
			this.necessaryLabel3.Text = "< 必須 >";
			// 
			// line11
			// 
			this.line11.Location = new System.Drawing.Point(534, 63);
			this.line11.Name = "line11";
			this.line11.Size = new System.Drawing.Size(1, 482);
			this.line11.TabIndex = 45;
			this.line11.Text = "line11";
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.reservePossibleNumeric);
			this.frame1.Controls.Add(this.label3);
			this.frame1.Controls.Add(this.messageKindLabel);
			this.frame1.Controls.Add(this.line11);
			this.frame1.Controls.Add(this.necessaryLabel3);
			this.frame1.Controls.Add(this.necessaryLabel2);
			this.frame1.Controls.Add(this.necessaryLabel1);
			this.frame1.Controls.Add(this.japaneseDateY);
			this.frame1.Controls.Add(this.label58);
			this.frame1.Controls.Add(this.pictureBox3);
			this.frame1.Controls.Add(this.label57);
			this.frame1.Controls.Add(this.referenceAgeLabel);
			this.frame1.Controls.Add(this.label35);
			this.frame1.Controls.Add(this.label14);
			this.frame1.Controls.Add(this.cashRegPasswordTextBox);
			this.frame1.Controls.Add(this.label10);
			this.frame1.Controls.Add(this.line10);
			this.frame1.Controls.Add(this.workingTimeRange);
			this.frame1.Controls.Add(this.line9);
			this.frame1.Controls.Add(this.label5);
			this.frame1.Controls.Add(this.line8);
			this.frame1.Controls.Add(this.line7);
			this.frame1.Controls.Add(this.line6);
			this.frame1.Controls.Add(this.line5);
			this.frame1.Controls.Add(this.line3);
			this.frame1.Controls.Add(this.line1);
			this.frame1.Controls.Add(this.line4);
			this.frame1.Controls.Add(this.label56);
			this.frame1.Controls.Add(this.label49);
			this.frame1.Controls.Add(this.label46);
			this.frame1.Controls.Add(this.label7);
			this.frame1.Controls.Add(this.titleLabel);
			this.frame1.Controls.Add(this.addressControl);
			this.frame1.Controls.Add(this.designateKindControl);
			this.frame1.Controls.Add(this.label15);
			this.frame1.Controls.Add(this.employeeKindComboBox);
			this.frame1.Controls.Add(this.label13);
			this.frame1.Controls.Add(this.label1);
			this.frame1.Controls.Add(this.enterDate);
			this.frame1.Controls.Add(this.nameControl);
			this.frame1.Controls.Add(this.kanaNameControl);
			this.frame1.Controls.Add(this.sexKindControl);
			this.frame1.Controls.Add(this.label33);
			this.frame1.Controls.Add(this.label6);
			this.frame1.Controls.Add(this.label28);
			this.frame1.Controls.Add(this.label29);
			this.frame1.Controls.Add(this.label30);
			this.frame1.Controls.Add(this.label31);
			this.frame1.Controls.Add(this.label32);
			this.frame1.Controls.Add(this.cellularTextBox);
			this.frame1.Controls.Add(this.telTextBox);
			this.frame1.Controls.Add(this.EmailTextBox);
			this.frame1.Controls.Add(this.label26);
			this.frame1.Controls.Add(this.birthDate);
			this.frame1.Controls.Add(this.label23);
			this.frame1.Controls.Add(this.label24);
			this.frame1.Controls.Add(this.label25);
			this.frame1.Controls.Add(this.label11);
			this.frame1.Controls.Add(this.label9);
			this.frame1.Controls.Add(this.label2);
			this.frame1.Controls.Add(this.employeeCodeTextBox);
			this.frame1.Controls.Add(this.label12);
			this.frame1.Controls.Add(this.remarkTextBox);
			this.frame1.Controls.Add(this.label8);
			this.frame1.Controls.Add(this.label4);
			this.frame1.Location = new System.Drawing.Point(12, 83);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(930, 582);
			this.frame1.TabIndex = 1;
			// 
			// reservePossibleNumeric
			// 
			this.reservePossibleNumeric.AllowEmpty = false;
			this.reservePossibleNumeric.ButtonPosition = 0;
			this.reservePossibleNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.reservePossibleNumeric.Location = new System.Drawing.Point(669, 91);
			this.reservePossibleNumeric.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.reservePossibleNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.reservePossibleNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.reservePossibleNumeric.Name = "reservePossibleNumeric";
			this.reservePossibleNumeric.Size = new System.Drawing.Size(90, 20);
			this.reservePossibleNumeric.TabIndex = 49;
			this.reservePossibleNumeric.UnitText = "件";
			this.reservePossibleNumeric.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(559, 95);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 12);
			this.label3.TabIndex = 48;
			this.label3.Text = "同時予約受付数";
			// 
			// messageKindLabel
			// 
			this.messageKindLabel.AutoSize = true;
			this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.messageKindLabel.Location = new System.Drawing.Point(240, 28);
			this.messageKindLabel.Name = "messageKindLabel";
			this.messageKindLabel.Size = new System.Drawing.Size(99, 12);
			this.messageKindLabel.TabIndex = 0;
			this.messageKindLabel.Text = "messageKindLabel";
			// 
			// EmployeeDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(954, 677);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.defaultMenu);
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "EmployeeDetailForm";
			this.Text = "EmployeeDetailForm";
			this.Load += new System.EventHandler(this.EmployeeDetailForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
		private Cloud.SalonFactory.Client.Controls.AddressKindControl addressKindControl;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox remarkTextBox;
		private System.Windows.Forms.Label label12;
		private Cloud.SalonFactory.Client.Controls.CodeTextBox employeeCodeTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private Cloud.SalonFactory.Client.Controls.Date birthDate;
		private System.Windows.Forms.Label label26;
		private Cloud.SalonFactory.Client.Controls.MailControl EmailTextBox;
		private Cloud.SalonFactory.Client.Controls.TelControl telTextBox;
		private Cloud.SalonFactory.Client.Controls.TelControl cellularTextBox;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label33;
		private Cloud.SalonFactory.Client.Controls.SexKindControl sexKindControl;
		private Cloud.SalonFactory.Client.Controls.KanaNameControl kanaNameControl;
		private Cloud.SalonFactory.Client.Controls.NameControl nameControl;
		private Cloud.SalonFactory.Client.Controls.Date enterDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox employeeKindComboBox;
		private System.Windows.Forms.Label label15;
		private Cloud.SalonFactory.Main.Employees.Controls.DesignateKindControl designateKindControl;
		private Cloud.SalonFactory.Client.Controls.AddressControl addressControl;
		private Cloud.SalonFactory.Client.Controls.Title titleLabel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label56;
		private Cloud.SalonFactory.Client.Controls.Line line4;
		private Cloud.SalonFactory.Client.Controls.Line line1;
		private Cloud.SalonFactory.Client.Controls.Line line3;
		private Cloud.SalonFactory.Client.Controls.Line line5;
		private Cloud.SalonFactory.Client.Controls.Line line6;
		private Cloud.SalonFactory.Client.Controls.Line line7;
		private Cloud.SalonFactory.Client.Controls.Line line8;
		private System.Windows.Forms.Label label5;
		private Cloud.SalonFactory.Client.Controls.Line line9;
		private Cloud.SalonFactory.Client.Controls.TimeRangeControl workingTimeRange;
		private Cloud.SalonFactory.Client.Controls.Line line10;
		private System.Windows.Forms.Label label10;
		private Cloud.SalonFactory.Client.Controls.PasswordTextBox cashRegPasswordTextBox;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label referenceAgeLabel;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label58;
		private Cloud.SalonFactory.Client.Controls.JapaneseDateY japaneseDateY;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel2;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel3;
		private Cloud.SalonFactory.Client.Controls.Line line11;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
		private Cloud.SalonFactory.Client.Controls.Numeric2 reservePossibleNumeric;
		private System.Windows.Forms.Label label3;
	}
}
