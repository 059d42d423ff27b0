namespace Cloud.SalonFactory.Main.Analyzes {
    partial class AnalyzeSettingForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalyzeSettingForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.frame24 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.label8 = new System.Windows.Forms.Label();
            this.lostDaysNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.label7 = new System.Windows.Forms.Label();
            this.frame23 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dayRadio = new System.Windows.Forms.RadioButton();
            this.weekRadio = new System.Windows.Forms.RadioButton();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.dayNameComboBox = new System.Windows.Forms.ComboBox();
            this.sevenRadio = new System.Windows.Forms.RadioButton();
            this.fourRadio = new System.Windows.Forms.RadioButton();
            this.firstRadio = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.fiscalStartMonthNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.fiscalRadio = new System.Windows.Forms.RadioButton();
            this.yearRadio = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame24)).BeginInit();
            this.frame24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).BeginInit();
            this.frame23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(647, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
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
            this.frame1.Controls.Add(this.label6);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.frame24);
            this.frame1.Controls.Add(this.frame23);
            this.frame1.Controls.Add(this.frame22);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(623, 538);
            this.frame1.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(148, 34);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel.TabIndex = 7;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(28, 430);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "失客判断";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(28, 317);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "週番号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(28, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "週番号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(28, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "年の扱い";
            // 
            // frame24
            // 
            this.frame24.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame24.BackColor = System.Drawing.Color.White;
            this.frame24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame24.BackgroundImage")));
            this.frame24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame24.Controls.Add(this.label8);
            this.frame24.Controls.Add(this.lostDaysNumeric);
            this.frame24.Controls.Add(this.label7);
            this.frame24.Location = new System.Drawing.Point(30, 445);
            this.frame24.Name = "frame24";
            this.frame24.Size = new System.Drawing.Size(563, 58);
            this.frame24.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(245, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(185, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "来店していない顧客を失客と判断する";
            // 
            // lostDaysNumeric
            // 
            this.lostDaysNumeric.AllowEmpty = false;
            this.lostDaysNumeric.ButtonPosition = 3;
            this.lostDaysNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lostDaysNumeric.Location = new System.Drawing.Point(115, 18);
            this.lostDaysNumeric.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lostDaysNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lostDaysNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lostDaysNumeric.Name = "lostDaysNumeric";
            this.lostDaysNumeric.Size = new System.Drawing.Size(115, 20);
            this.lostDaysNumeric.TabIndex = 3;
            this.lostDaysNumeric.UnitText = "日";
            this.lostDaysNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "最終来店日から";
            // 
            // frame23
            // 
            this.frame23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame23.BackColor = System.Drawing.Color.White;
            this.frame23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame23.BackgroundImage")));
            this.frame23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame23.Controls.Add(this.label10);
            this.frame23.Controls.Add(this.label9);
            this.frame23.Controls.Add(this.dayRadio);
            this.frame23.Controls.Add(this.weekRadio);
            this.frame23.Location = new System.Drawing.Point(29, 332);
            this.frame23.Name = "frame23";
            this.frame23.Size = new System.Drawing.Size(564, 76);
            this.frame23.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(158, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(203, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "※前年（前々年）の同月日と比較します。";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(158, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(251, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "※前年（前々年）同週番号の同曜日と比較します。";
            // 
            // dayRadio
            // 
            this.dayRadio.AutoSize = true;
            this.dayRadio.Location = new System.Drawing.Point(25, 40);
            this.dayRadio.Name = "dayRadio";
            this.dayRadio.Size = new System.Drawing.Size(71, 16);
            this.dayRadio.TabIndex = 3;
            this.dayRadio.TabStop = true;
            this.dayRadio.Text = "同日比較";
            this.dayRadio.UseVisualStyleBackColor = true;
            // 
            // weekRadio
            // 
            this.weekRadio.AutoSize = true;
            this.weekRadio.Location = new System.Drawing.Point(25, 18);
            this.weekRadio.Name = "weekRadio";
            this.weekRadio.Size = new System.Drawing.Size(83, 16);
            this.weekRadio.TabIndex = 2;
            this.weekRadio.TabStop = true;
            this.weekRadio.Text = "同曜日比較";
            this.weekRadio.UseVisualStyleBackColor = true;
            // 
            // frame22
            // 
            this.frame22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.dayNameComboBox);
            this.frame22.Controls.Add(this.sevenRadio);
            this.frame22.Controls.Add(this.fourRadio);
            this.frame22.Controls.Add(this.firstRadio);
            this.frame22.Controls.Add(this.label4);
            this.frame22.Controls.Add(this.label3);
            this.frame22.Location = new System.Drawing.Point(29, 186);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(564, 118);
            this.frame22.TabIndex = 2;
            // 
            // dayNameComboBox
            // 
            this.dayNameComboBox.FormattingEnabled = true;
            this.dayNameComboBox.Location = new System.Drawing.Point(160, 14);
            this.dayNameComboBox.Name = "dayNameComboBox";
            this.dayNameComboBox.Size = new System.Drawing.Size(106, 20);
            this.dayNameComboBox.TabIndex = 5;
            // 
            // sevenRadio
            // 
            this.sevenRadio.AutoSize = true;
            this.sevenRadio.Location = new System.Drawing.Point(160, 86);
            this.sevenRadio.Name = "sevenRadio";
            this.sevenRadio.Size = new System.Drawing.Size(133, 16);
            this.sevenRadio.TabIndex = 4;
            this.sevenRadio.TabStop = true;
            this.sevenRadio.Text = "７日あれば第１週とする";
            this.sevenRadio.UseVisualStyleBackColor = true;
            // 
            // fourRadio
            // 
            this.fourRadio.AutoSize = true;
            this.fourRadio.Location = new System.Drawing.Point(160, 64);
            this.fourRadio.Name = "fourRadio";
            this.fourRadio.Size = new System.Drawing.Size(157, 16);
            this.fourRadio.TabIndex = 3;
            this.fourRadio.TabStop = true;
            this.fourRadio.Text = "４日以上あれば第１週とする";
            this.fourRadio.UseVisualStyleBackColor = true;
            // 
            // firstRadio
            // 
            this.firstRadio.AutoSize = true;
            this.firstRadio.Location = new System.Drawing.Point(160, 42);
            this.firstRadio.Name = "firstRadio";
            this.firstRadio.Size = new System.Drawing.Size(133, 16);
            this.firstRadio.TabIndex = 2;
            this.firstRadio.TabStop = true;
            this.firstRadio.Text = "年開始月１日から開始";
            this.firstRadio.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "年の最初の週";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "週の最初の曜日";
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(112, 37);
            this.title1.TabIndex = 1;
            this.title1.TabStop = false;
            this.title1.Text = "分析設定";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.label12);
            this.frame21.Controls.Add(this.label11);
            this.frame21.Controls.Add(this.fiscalStartMonthNumeric);
            this.frame21.Controls.Add(this.fiscalRadio);
            this.frame21.Controls.Add(this.yearRadio);
            this.frame21.Location = new System.Drawing.Point(29, 82);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(564, 76);
            this.frame21.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(274, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(264, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "※分析する際、「年」を「年度」として扱う場合の開始月";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(99, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "年度の開始月";
            // 
            // fiscalStartMonthNumeric
            // 
            this.fiscalStartMonthNumeric.AllowEmpty = false;
            this.fiscalStartMonthNumeric.ButtonPosition = 3;
            this.fiscalStartMonthNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fiscalStartMonthNumeric.Location = new System.Drawing.Point(180, 37);
            this.fiscalStartMonthNumeric.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.fiscalStartMonthNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fiscalStartMonthNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fiscalStartMonthNumeric.Name = "fiscalStartMonthNumeric";
            this.fiscalStartMonthNumeric.Size = new System.Drawing.Size(79, 20);
            this.fiscalStartMonthNumeric.TabIndex = 4;
            this.fiscalStartMonthNumeric.UnitText = "月";
            this.fiscalStartMonthNumeric.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // fiscalRadio
            // 
            this.fiscalRadio.AutoSize = true;
            this.fiscalRadio.Location = new System.Drawing.Point(25, 40);
            this.fiscalRadio.Name = "fiscalRadio";
            this.fiscalRadio.Size = new System.Drawing.Size(47, 16);
            this.fiscalRadio.TabIndex = 1;
            this.fiscalRadio.TabStop = true;
            this.fiscalRadio.Text = "年度";
            this.fiscalRadio.UseVisualStyleBackColor = true;
            this.fiscalRadio.CheckedChanged += new System.EventHandler(this.yearKindRadio_CheckedChanged);
            // 
            // yearRadio
            // 
            this.yearRadio.AutoSize = true;
            this.yearRadio.Location = new System.Drawing.Point(25, 18);
            this.yearRadio.Name = "yearRadio";
            this.yearRadio.Size = new System.Drawing.Size(35, 16);
            this.yearRadio.TabIndex = 0;
            this.yearRadio.TabStop = true;
            this.yearRadio.Text = "年";
            this.yearRadio.UseVisualStyleBackColor = true;
            this.yearRadio.CheckedChanged += new System.EventHandler(this.yearKindRadio_CheckedChanged);
            // 
            // AnalyzeSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 636);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.Name = "AnalyzeSettingForm";
            this.Text = "AnalyzeSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame24)).EndInit();
            this.frame24.ResumeLayout(false);
            this.frame24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).EndInit();
            this.frame23.ResumeLayout(false);
            this.frame23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            this.ResumeLayout(false);

        }

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame24;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame23;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
        private Cloud.SalonFactory.Client.Controls.Title title1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton yearRadio;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton dayRadio;
        private System.Windows.Forms.RadioButton weekRadio;
        private System.Windows.Forms.ComboBox dayNameComboBox;
        private System.Windows.Forms.RadioButton sevenRadio;
        private System.Windows.Forms.RadioButton fourRadio;
        private System.Windows.Forms.RadioButton firstRadio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton fiscalRadio;
        private System.Windows.Forms.Label label8;
        private Cloud.SalonFactory.Client.Controls.Numeric2 lostDaysNumeric;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private Cloud.SalonFactory.Client.Controls.Numeric2 fiscalStartMonthNumeric;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
        private System.Windows.Forms.Label label12;
    }
}
