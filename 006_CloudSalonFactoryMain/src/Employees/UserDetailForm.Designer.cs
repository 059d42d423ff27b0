namespace Cloud.SalonFactory.Main.Employees {
    partial class UserDetailForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDetailForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.addressKindControl = new Cloud.SalonFactory.Client.Controls.AddressKindControl();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.employeeNecessaryLabel = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.titleLabel = new Cloud.SalonFactory.Client.Controls.Title();
            this.employeeCodeLabel = new System.Windows.Forms.Label();
            this.employeeCodeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.employeeTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.userNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.confirmPasswordTextBox = new Cloud.SalonFactory.Client.Controls.PasswordTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.newPasswordTextBox = new Cloud.SalonFactory.Client.Controls.PasswordTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.postPasswordTextBox = new Cloud.SalonFactory.Client.Controls.PasswordTextBox();
            this.postPasswordLabel = new System.Windows.Forms.Label();
            this.userKindLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(444, 80);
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
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.messageKindLabel);
            this.frame1.Controls.Add(this.employeeNecessaryLabel);
            this.frame1.Controls.Add(this.necessaryLabel1);
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Controls.Add(this.employeeCodeLabel);
            this.frame1.Controls.Add(this.employeeCodeControl);
            this.frame1.Controls.Add(this.employeeTypeRadioButton);
            this.frame1.Controls.Add(this.userNameTextBox);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.groupTypeRadioButton);
            this.frame1.Controls.Add(this.confirmPasswordTextBox);
            this.frame1.Controls.Add(this.label18);
            this.frame1.Controls.Add(this.newPasswordTextBox);
            this.frame1.Controls.Add(this.label17);
            this.frame1.Controls.Add(this.postPasswordTextBox);
            this.frame1.Controls.Add(this.postPasswordLabel);
            this.frame1.Controls.Add(this.userKindLabel);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(420, 277);
            this.frame1.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(233, 62);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(99, 12);
            this.messageKindLabel.TabIndex = 2;
            this.messageKindLabel.Text = "messageKindLabel";
            // 
            // employeeNecessaryLabel
            // 
            this.employeeNecessaryLabel.AutoSize = true;
            this.employeeNecessaryLabel.BackColor = System.Drawing.Color.White;
            this.employeeNecessaryLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.White;
            this.employeeNecessaryLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.employeeNecessaryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.employeeNecessaryLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.employeeNecessaryLabel.Location = new System.Drawing.Point(348, 114);
            this.employeeNecessaryLabel.Name = "employeeNecessaryLabel";
            this.employeeNecessaryLabel.Size = new System.Drawing.Size(41, 10);
            this.employeeNecessaryLabel.TabIndex = 5;
            this.employeeNecessaryLabel.Text = "< 必須 >";
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.AutoSize = true;
            this.necessaryLabel1.BackColor = System.Drawing.Color.White;
            this.necessaryLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.White;
            this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.necessaryLabel1.Location = new System.Drawing.Point(348, 141);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel1.TabIndex = 8;
            this.necessaryLabel1.Text = "< 必須 >";
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(30, 22);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(280, 26);
            this.titleLabel.TabIndex = 30;
            this.titleLabel.TabStop = false;
            this.titleLabel.Text = "titleLabel";
            this.titleLabel.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.EmployeeIcon;
            // 
            // employeeCodeLabel
            // 
            this.employeeCodeLabel.AutoSize = true;
            this.employeeCodeLabel.Location = new System.Drawing.Point(32, 112);
            this.employeeCodeLabel.Name = "employeeCodeLabel";
            this.employeeCodeLabel.Size = new System.Drawing.Size(64, 12);
            this.employeeCodeLabel.TabIndex = 3;
            this.employeeCodeLabel.Text = "スタッフコード";
            // 
            // employeeCodeControl
            // 
            this.employeeCodeControl.Code = "";
            this.employeeCodeControl.Location = new System.Drawing.Point(148, 108);
            this.employeeCodeControl.Name = "employeeCodeControl";
            this.employeeCodeControl.Size = new System.Drawing.Size(194, 20);
            this.employeeCodeControl.TabIndex = 4;
            this.employeeCodeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.All;
            // 
            // employeeTypeRadioButton
            // 
            this.employeeTypeRadioButton.AutoSize = true;
            this.employeeTypeRadioButton.Location = new System.Drawing.Point(33, 83);
            this.employeeTypeRadioButton.Name = "employeeTypeRadioButton";
            this.employeeTypeRadioButton.Size = new System.Drawing.Size(169, 16);
            this.employeeTypeRadioButton.TabIndex = 1;
            this.employeeTypeRadioButton.TabStop = true;
            this.employeeTypeRadioButton.Text = "スタッフを利用者として登録する";
            this.employeeTypeRadioButton.UseVisualStyleBackColor = true;
            this.employeeTypeRadioButton.Visible = false;
            this.employeeTypeRadioButton.CheckedChanged += new System.EventHandler(this.TypeRadioButton_CheckedChanged);
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(148, 136);
            this.userNameTextBox.MaxLength = 16;
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(194, 19);
            this.userNameTextBox.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "利用者名称";
            // 
            // groupTypeRadioButton
            // 
            this.groupTypeRadioButton.AutoSize = true;
            this.groupTypeRadioButton.Location = new System.Drawing.Point(33, 62);
            this.groupTypeRadioButton.Name = "groupTypeRadioButton";
            this.groupTypeRadioButton.Size = new System.Drawing.Size(149, 16);
            this.groupTypeRadioButton.TabIndex = 0;
            this.groupTypeRadioButton.TabStop = true;
            this.groupTypeRadioButton.Text = "グループ利用者を登録する";
            this.groupTypeRadioButton.UseVisualStyleBackColor = true;
            this.groupTypeRadioButton.Visible = false;
            this.groupTypeRadioButton.CheckedChanged += new System.EventHandler(this.TypeRadioButton_CheckedChanged);
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.confirmPasswordTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NarrowOnly;
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(148, 224);
            this.confirmPasswordTextBox.MaxLength = 10;
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.PasswordChar = '*';
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(130, 19);
            this.confirmPasswordTextBox.TabIndex = 14;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(32, 227);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 12);
            this.label18.TabIndex = 13;
            this.label18.Text = "新パスワード（確認）";
            // 
            // newPasswordTextBox
            // 
            this.newPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.newPasswordTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NarrowOnly;
            this.newPasswordTextBox.Location = new System.Drawing.Point(148, 198);
            this.newPasswordTextBox.MaxLength = 10;
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            this.newPasswordTextBox.PasswordChar = '*';
            this.newPasswordTextBox.Size = new System.Drawing.Size(130, 19);
            this.newPasswordTextBox.TabIndex = 12;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(32, 201);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 12);
            this.label17.TabIndex = 11;
            this.label17.Text = "新パスワード";
            // 
            // postPasswordTextBox
            // 
            this.postPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.postPasswordTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NarrowOnly;
            this.postPasswordTextBox.Location = new System.Drawing.Point(148, 172);
            this.postPasswordTextBox.MaxLength = 10;
            this.postPasswordTextBox.Name = "postPasswordTextBox";
            this.postPasswordTextBox.PasswordChar = '*';
            this.postPasswordTextBox.Size = new System.Drawing.Size(130, 19);
            this.postPasswordTextBox.TabIndex = 10;
            // 
            // postPasswordLabel
            // 
            this.postPasswordLabel.AutoSize = true;
            this.postPasswordLabel.Location = new System.Drawing.Point(32, 175);
            this.postPasswordLabel.Name = "postPasswordLabel";
            this.postPasswordLabel.Size = new System.Drawing.Size(88, 12);
            this.postPasswordLabel.TabIndex = 9;
            this.postPasswordLabel.Text = "変更前パスワード";
            // 
            // userKindLabel
            // 
            this.userKindLabel.AutoSize = true;
            this.userKindLabel.Location = new System.Drawing.Point(35, 63);
            this.userKindLabel.Name = "userKindLabel";
            this.userKindLabel.Size = new System.Drawing.Size(76, 12);
            this.userKindLabel.TabIndex = 2;
            this.userKindLabel.Text = "userKindLabel";
            this.userKindLabel.Visible = false;
            // 
            // UserDetailForm
            // 
            this.ClientSize = new System.Drawing.Size(444, 372);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.Name = "UserDetailForm";
            this.Text = "UserDetailForm";
            this.Load += new System.EventHandler(this.UserDetailForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.AddressKindControl addressKindControl;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label employeeCodeLabel;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl employeeCodeControl;
        private System.Windows.Forms.RadioButton employeeTypeRadioButton;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox userNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton groupTypeRadioButton;
        private Cloud.SalonFactory.Client.Controls.PasswordTextBox confirmPasswordTextBox;
        private System.Windows.Forms.Label label18;
        private Cloud.SalonFactory.Client.Controls.PasswordTextBox newPasswordTextBox;
        private System.Windows.Forms.Label label17;
        private Cloud.SalonFactory.Client.Controls.PasswordTextBox postPasswordTextBox;
        private System.Windows.Forms.Label postPasswordLabel;
        private System.Windows.Forms.Label userKindLabel;
        private Cloud.SalonFactory.Client.Controls.Title titleLabel;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel employeeNecessaryLabel;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
    }
}
