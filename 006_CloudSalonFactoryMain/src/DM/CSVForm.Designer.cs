namespace Cloud.SalonFactory.Main.DM
{
    partial class CSVForm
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVForm));
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.overviewTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.employeeCodeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.employeeComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.panel2 = new System.Windows.Forms.Panel();
            this.nameZenkakuSpaceCheck = new System.Windows.Forms.RadioButton();
            this.nameNoSpaceCheck = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.addressNumberNoCheck = new System.Windows.Forms.RadioButton();
            this.addressNumberYesCheck = new System.Windows.Forms.RadioButton();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.csvButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.honorificTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csvButton)).BeginInit();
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
            this.frame1.Controls.Add(this.line5);
            this.frame1.Controls.Add(this.overviewTextBox);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.employeeCodeControl);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.employeeComboBox);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.line4);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Controls.Add(this.panel1);
            this.frame1.Controls.Add(this.line3);
            this.frame1.Controls.Add(this.csvButton);
            this.frame1.Controls.Add(this.line2);
            this.frame1.Controls.Add(this.line1);
            this.frame1.Controls.Add(this.honorificTextBox);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 85);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(435, 412);
            this.frame1.TabIndex = 0;
            // 
            // line5
            // 
            this.line5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line5.Location = new System.Drawing.Point(28, 300);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(377, 1);
            this.line5.TabIndex = 39;
            this.line5.Text = "line5";
            // 
            // overviewTextBox
            // 
            this.overviewTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.overviewTextBox.AutoTrim = false;
            this.overviewTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.overviewTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.overviewTextBox.Location = new System.Drawing.Point(166, 269);
            this.overviewTextBox.MaxLength = 20;
            this.overviewTextBox.Name = "overviewTextBox";
            this.overviewTextBox.Size = new System.Drawing.Size(239, 19);
            this.overviewTextBox.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(28, 272);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "CSVファイル出力メモ";
            // 
            // employeeCodeControl
            // 
            this.employeeCodeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeCodeControl.Code = "";
            this.employeeCodeControl.Location = new System.Drawing.Point(166, 222);
            this.employeeCodeControl.Name = "employeeCodeControl";
            this.employeeCodeControl.Size = new System.Drawing.Size(239, 20);
            this.employeeCodeControl.TabIndex = 36;
            this.employeeCodeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.All;
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(256, 37);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 35;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // employeeComboBox
            // 
            this.employeeComboBox.DisplayMember = "Name";
            this.employeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.employeeComboBox.FormattingEnabled = true;
            this.employeeComboBox.Location = new System.Drawing.Point(166, 222);
            this.employeeComboBox.Name = "employeeComboBox";
            this.employeeComboBox.Size = new System.Drawing.Size(121, 20);
            this.employeeComboBox.TabIndex = 34;
            this.employeeComboBox.ValueMember = "EmployeeCode";
            this.employeeComboBox.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(28, 226);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 33;
            this.label4.Text = "作成者";
            // 
            // line4
            // 
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line4.Location = new System.Drawing.Point(28, 255);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(377, 1);
            this.line4.TabIndex = 32;
            this.line4.Text = "line4";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.nameZenkakuSpaceCheck);
            this.panel2.Controls.Add(this.nameNoSpaceCheck);
            this.panel2.Location = new System.Drawing.Point(166, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(157, 37);
            this.panel2.TabIndex = 31;
            // 
            // nameZenkakuSpaceCheck
            // 
            this.nameZenkakuSpaceCheck.AutoSize = true;
            this.nameZenkakuSpaceCheck.Location = new System.Drawing.Point(0, 0);
            this.nameZenkakuSpaceCheck.Name = "nameZenkakuSpaceCheck";
            this.nameZenkakuSpaceCheck.Size = new System.Drawing.Size(157, 16);
            this.nameZenkakuSpaceCheck.TabIndex = 22;
            this.nameZenkakuSpaceCheck.TabStop = true;
            this.nameZenkakuSpaceCheck.Text = "「姓」＋全角スペース＋「名」";
            this.nameZenkakuSpaceCheck.UseVisualStyleBackColor = true;
            // 
            // nameNoSpaceCheck
            // 
            this.nameNoSpaceCheck.AutoSize = true;
            this.nameNoSpaceCheck.Location = new System.Drawing.Point(0, 22);
            this.nameNoSpaceCheck.Name = "nameNoSpaceCheck";
            this.nameNoSpaceCheck.Size = new System.Drawing.Size(112, 16);
            this.nameNoSpaceCheck.TabIndex = 23;
            this.nameNoSpaceCheck.TabStop = true;
            this.nameNoSpaceCheck.Text = "「姓」「名」それぞれ";
            this.nameNoSpaceCheck.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.addressNumberNoCheck);
            this.panel1.Controls.Add(this.addressNumberYesCheck);
            this.panel1.Location = new System.Drawing.Point(166, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(159, 15);
            this.panel1.TabIndex = 30;
            // 
            // addressNumberNoCheck
            // 
            this.addressNumberNoCheck.AutoSize = true;
            this.addressNumberNoCheck.Location = new System.Drawing.Point(47, 0);
            this.addressNumberNoCheck.Name = "addressNumberNoCheck";
            this.addressNumberNoCheck.Size = new System.Drawing.Size(42, 16);
            this.addressNumberNoCheck.TabIndex = 20;
            this.addressNumberNoCheck.TabStop = true;
            this.addressNumberNoCheck.Text = "なし";
            this.addressNumberNoCheck.UseVisualStyleBackColor = true;
            // 
            // addressNumberYesCheck
            // 
            this.addressNumberYesCheck.AutoSize = true;
            this.addressNumberYesCheck.Location = new System.Drawing.Point(0, 0);
            this.addressNumberYesCheck.Name = "addressNumberYesCheck";
            this.addressNumberYesCheck.Size = new System.Drawing.Size(41, 16);
            this.addressNumberYesCheck.TabIndex = 19;
            this.addressNumberYesCheck.TabStop = true;
            this.addressNumberYesCheck.Text = "あり";
            this.addressNumberYesCheck.UseVisualStyleBackColor = true;
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(28, 209);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(377, 1);
            this.line3.TabIndex = 29;
            this.line3.Text = "line3";
            // 
            // csvButton
            // 
            this.csvButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.csvButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.csvButton.Location = new System.Drawing.Point(192, 313);
            this.csvButton.Name = "csvButton";
            this.csvButton.Size = new System.Drawing.Size(214, 67);
            this.csvButton.TabIndex = 28;
            this.csvButton.Text = "CSVファイルを出力";
            this.csvButton.Click += new System.EventHandler(this.csvButton_Click);
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(30, 98);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(375, 1);
            this.line2.TabIndex = 27;
            this.line2.Text = "line2";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(28, 163);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(377, 1);
            this.line1.TabIndex = 26;
            this.line1.Text = "line1";
            // 
            // honorificTextBox
            // 
            this.honorificTextBox.AutoTrim = false;
            this.honorificTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.honorificTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.honorificTextBox.Location = new System.Drawing.Point(166, 177);
            this.honorificTextBox.MaxLength = 10;
            this.honorificTextBox.Name = "honorificTextBox";
            this.honorificTextBox.Size = new System.Drawing.Size(112, 19);
            this.honorificTextBox.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(28, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "敬称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(28, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "氏名の出力形式";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(28, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "郵便番号のハイフン";
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(220, 37);
            this.title1.TabIndex = 11;
            this.title1.TabStop = false;
            this.title1.Text = "宛名のCSVファイル出力";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(459, 80);
            this.defaultMenu1.TabIndex = 1;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // CSVForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 510);
            this.Controls.Add(this.defaultMenu1);
            this.Controls.Add(this.frame1);
            this.Name = "CSVForm";
            this.Text = "CSVForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csvButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox honorificTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton nameNoSpaceCheck;
        private System.Windows.Forms.RadioButton nameZenkakuSpaceCheck;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton addressNumberNoCheck;
        private System.Windows.Forms.RadioButton addressNumberYesCheck;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private Cloud.SalonFactory.Client.Controls.ButtonB csvButton;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private System.Windows.Forms.ComboBox employeeComboBox;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl employeeCodeControl;
        private Cloud.SalonFactory.Client.Controls.Line line5;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox overviewTextBox;
        private System.Windows.Forms.Label label5;
    }
}
