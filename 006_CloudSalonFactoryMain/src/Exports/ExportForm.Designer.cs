using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Exports
{
    partial class ExportForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.settingPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.frame2 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.panel4 = new System.Windows.Forms.Panel();
            this.withActiveKindRadioButton2 = new System.Windows.Forms.RadioButton();
            this.withActiveKindRadioButton1 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.punctuationComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.withCodeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.withCodeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.targetComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.exportButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.titleLabel1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.progressFrame = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.percentLabel = new System.Windows.Forms.Label();
            this.progressBar = new Cloud.SalonFactory.Client.Controls.ProgressControl();
            this.layoutLabel1 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.exportingPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.titleLabel2 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.exportedPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.okeyButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.titleLabel3 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.settingPanel)).BeginInit();
            this.settingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame2)).BeginInit();
            this.frame2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressFrame)).BeginInit();
            this.progressFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportingPanel)).BeginInit();
            this.exportingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportedPanel)).BeginInit();
            this.exportedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // settingPanel
            // 
            this.settingPanel.BackColor = System.Drawing.Color.White;
            this.settingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("settingPanel.BackgroundImage")));
            this.settingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.settingPanel.Controls.Add(this.frame2);
            this.settingPanel.Controls.Add(this.exportButton);
            this.settingPanel.Controls.Add(this.cancelButton);
            this.settingPanel.Controls.Add(this.titleLabel1);
            this.settingPanel.Location = new System.Drawing.Point(10, 12);
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.Size = new System.Drawing.Size(450, 274);
            this.settingPanel.TabIndex = 2;
            // 
            // frame2
            // 
            this.frame2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame2.BackColor = System.Drawing.Color.White;
            this.frame2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame2.BackgroundImage")));
            this.frame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame2.Controls.Add(this.panel4);
            this.frame2.Controls.Add(this.panel2);
            this.frame2.Controls.Add(this.panel3);
            this.frame2.Controls.Add(this.panel1);
            this.frame2.Location = new System.Drawing.Point(27, 54);
            this.frame2.Name = "frame2";
            this.frame2.Size = new System.Drawing.Size(393, 155);
            this.frame2.TabIndex = 100;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.withActiveKindRadioButton2);
            this.panel4.Controls.Add(this.withActiveKindRadioButton1);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(17, 106);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(359, 32);
            this.panel4.TabIndex = 103;
            // 
            // withActiveKindRadioButton2
            // 
            this.withActiveKindRadioButton2.AutoSize = true;
            this.withActiveKindRadioButton2.Location = new System.Drawing.Point(207, 9);
            this.withActiveKindRadioButton2.Name = "withActiveKindRadioButton2";
            this.withActiveKindRadioButton2.Size = new System.Drawing.Size(76, 16);
            this.withActiveKindRadioButton2.TabIndex = 98;
            this.withActiveKindRadioButton2.TabStop = true;
            this.withActiveKindRadioButton2.Text = "出力しない";
            this.withActiveKindRadioButton2.UseVisualStyleBackColor = true;
            // 
            // withActiveKindRadioButton1
            // 
            this.withActiveKindRadioButton1.AutoSize = true;
            this.withActiveKindRadioButton1.Location = new System.Drawing.Point(135, 9);
            this.withActiveKindRadioButton1.Name = "withActiveKindRadioButton1";
            this.withActiveKindRadioButton1.Size = new System.Drawing.Size(66, 16);
            this.withActiveKindRadioButton1.TabIndex = 97;
            this.withActiveKindRadioButton1.TabStop = true;
            this.withActiveKindRadioButton1.Text = "出力する";
            this.withActiveKindRadioButton1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(7, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 96;
            this.label4.Text = "使用状況";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.punctuationComboBox);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(17, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(359, 32);
            this.panel2.TabIndex = 102;
            // 
            // punctuationComboBox
            // 
            this.punctuationComboBox.DisplayMember = "Name";
            this.punctuationComboBox.FormattingEnabled = true;
            this.punctuationComboBox.Location = new System.Drawing.Point(134, 6);
            this.punctuationComboBox.Name = "punctuationComboBox";
            this.punctuationComboBox.Size = new System.Drawing.Size(135, 20);
            this.punctuationComboBox.TabIndex = 95;
            this.punctuationComboBox.ValueMember = "Kind";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(7, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 12);
            this.label3.TabIndex = 94;
            this.label3.Text = "区切り文字";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.withCodeRadioButton2);
            this.panel3.Controls.Add(this.withCodeRadioButton1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(17, 75);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(359, 32);
            this.panel3.TabIndex = 101;
            // 
            // withCodeRadioButton2
            // 
            this.withCodeRadioButton2.AutoSize = true;
            this.withCodeRadioButton2.Location = new System.Drawing.Point(207, 9);
            this.withCodeRadioButton2.Name = "withCodeRadioButton2";
            this.withCodeRadioButton2.Size = new System.Drawing.Size(76, 16);
            this.withCodeRadioButton2.TabIndex = 98;
            this.withCodeRadioButton2.TabStop = true;
            this.withCodeRadioButton2.Text = "出力しない";
            this.withCodeRadioButton2.UseVisualStyleBackColor = true;
            // 
            // withCodeRadioButton1
            // 
            this.withCodeRadioButton1.AutoSize = true;
            this.withCodeRadioButton1.Location = new System.Drawing.Point(135, 9);
            this.withCodeRadioButton1.Name = "withCodeRadioButton1";
            this.withCodeRadioButton1.Size = new System.Drawing.Size(66, 16);
            this.withCodeRadioButton1.TabIndex = 97;
            this.withCodeRadioButton1.TabStop = true;
            this.withCodeRadioButton1.Text = "出力する";
            this.withCodeRadioButton1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(7, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.TabIndex = 96;
            this.label2.Text = "隠れた項目コード";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.targetComboBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(17, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 32);
            this.panel1.TabIndex = 100;
            // 
            // targetComboBox
            // 
            this.targetComboBox.DisplayMember = "Value";
            this.targetComboBox.FormattingEnabled = true;
            this.targetComboBox.Location = new System.Drawing.Point(134, 6);
            this.targetComboBox.Name = "targetComboBox";
            this.targetComboBox.Size = new System.Drawing.Size(205, 20);
            this.targetComboBox.TabIndex = 97;
            this.targetComboBox.ValueMember = "Key";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 96;
            this.label1.Text = "対象の区分";
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ForeImage = null;
            this.exportButton.Location = new System.Drawing.Point(186, 214);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(130, 32);
            this.exportButton.TabIndex = 90;
            this.exportButton.Text = "CSVファイル出力";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(319, 214);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 32);
            this.cancelButton.TabIndex = 89;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // titleLabel1
            // 
            this.titleLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel1.Location = new System.Drawing.Point(29, 22);
            this.titleLabel1.Name = "titleLabel1";
            this.titleLabel1.Size = new System.Drawing.Size(391, 17);
            this.titleLabel1.TabIndex = 2;
            this.titleLabel1.TabStop = false;
            this.titleLabel1.Text = "CSVファイル出力";
            this.titleLabel1.TitleImage = ((System.Drawing.Image)(resources.GetObject("titleLabel1.TitleImage")));
            // 
            // progressFrame
            // 
            this.progressFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressFrame.BackColor = System.Drawing.Color.White;
            this.progressFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressFrame.BackgroundImage")));
            this.progressFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.progressFrame.Controls.Add(this.percentLabel);
            this.progressFrame.Controls.Add(this.progressBar);
            this.progressFrame.Controls.Add(this.layoutLabel1);
            this.progressFrame.Controls.Add(this.label11);
            this.progressFrame.Location = new System.Drawing.Point(27, 54);
            this.progressFrame.Name = "progressFrame";
            this.progressFrame.Size = new System.Drawing.Size(393, 191);
            this.progressFrame.TabIndex = 102;
            // 
            // percentLabel
            // 
            this.percentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.percentLabel.Location = new System.Drawing.Point(271, 116);
            this.percentLabel.Name = "percentLabel";
            this.percentLabel.Size = new System.Drawing.Size(100, 12);
            this.percentLabel.TabIndex = 5;
            this.percentLabel.Text = "0 ％";
            this.percentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.CouplingLabel = this.percentLabel;
            this.progressBar.Interval = 100;
            this.progressBar.Location = new System.Drawing.Point(20, 137);
            this.progressBar.Name = "progressBar";
            this.progressBar.NextTarm = 100;
            this.progressBar.Size = new System.Drawing.Size(351, 32);
            this.progressBar.TabIndex = 4;
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.BackGround;
            this.layoutLabel1.EmptyTextHeight = 23;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Maroon;
            this.layoutLabel1.Location = new System.Drawing.Point(28, 47);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(225, 64);
            this.layoutLabel1.Space = 5;
            this.layoutLabel1.TabIndex = 3;
            this.layoutLabel1.Text = "データをCSVファイルに出力中です。\n\nこの処理は多少時間の掛かる場合があります。\n処理が完了するまでしばらくお待ちください。";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(20, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(294, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "データをCSVファイルに出力しています ・・・";
            // 
            // exportingPanel
            // 
            this.exportingPanel.BackColor = System.Drawing.Color.White;
            this.exportingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exportingPanel.BackgroundImage")));
            this.exportingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.exportingPanel.Controls.Add(this.progressFrame);
            this.exportingPanel.Controls.Add(this.titleLabel2);
            this.exportingPanel.Location = new System.Drawing.Point(466, 12);
            this.exportingPanel.Name = "exportingPanel";
            this.exportingPanel.Size = new System.Drawing.Size(450, 274);
            this.exportingPanel.TabIndex = 3;
            // 
            // titleLabel2
            // 
            this.titleLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel2.Location = new System.Drawing.Point(29, 22);
            this.titleLabel2.Name = "titleLabel2";
            this.titleLabel2.Size = new System.Drawing.Size(391, 17);
            this.titleLabel2.TabIndex = 2;
            this.titleLabel2.TabStop = false;
            this.titleLabel2.Text = "CSVファイル出力";
            this.titleLabel2.TitleImage = ((System.Drawing.Image)(resources.GetObject("titleLabel2.TitleImage")));
            // 
            // exportedPanel
            // 
            this.exportedPanel.BackColor = System.Drawing.Color.White;
            this.exportedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exportedPanel.BackgroundImage")));
            this.exportedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.exportedPanel.Controls.Add(this.frame21);
            this.exportedPanel.Controls.Add(this.titleLabel3);
            this.exportedPanel.Location = new System.Drawing.Point(10, 299);
            this.exportedPanel.Name = "exportedPanel";
            this.exportedPanel.Size = new System.Drawing.Size(450, 274);
            this.exportedPanel.TabIndex = 4;
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.okeyButton);
            this.frame21.Controls.Add(this.label5);
            this.frame21.Location = new System.Drawing.Point(27, 54);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(393, 191);
            this.frame21.TabIndex = 102;
            // 
            // okeyButton
            // 
            this.okeyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okeyButton.ForeImage = null;
            this.okeyButton.Location = new System.Drawing.Point(260, 129);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(100, 32);
            this.okeyButton.TabIndex = 90;
            this.okeyButton.Text = "ＯＫ";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(20, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(238, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "CSVファイル出力が完了しました。";
            // 
            // titleLabel3
            // 
            this.titleLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel3.Location = new System.Drawing.Point(29, 22);
            this.titleLabel3.Name = "titleLabel3";
            this.titleLabel3.Size = new System.Drawing.Size(391, 17);
            this.titleLabel3.TabIndex = 2;
            this.titleLabel3.TabStop = false;
            this.titleLabel3.Text = "CSVファイル出力";
            this.titleLabel3.TitleImage = ((System.Drawing.Image)(resources.GetObject("titleLabel3.TitleImage")));
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(932, 585);
            this.Controls.Add(this.exportedPanel);
            this.Controls.Add(this.exportingPanel);
            this.Controls.Add(this.settingPanel);
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "ExportForm";
            this.Text = "ExportForm";
            ((System.ComponentModel.ISupportInitialize)(this.settingPanel)).EndInit();
            this.settingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frame2)).EndInit();
            this.frame2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressFrame)).EndInit();
            this.progressFrame.ResumeLayout(false);
            this.progressFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportingPanel)).EndInit();
            this.exportingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportedPanel)).EndInit();
            this.exportedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Frame settingPanel;
        private Cloud.SalonFactory.Client.Controls.Button exportButton;
        private Cloud.SalonFactory.Client.Controls.Button cancelButton;
        private Cloud.SalonFactory.Client.Controls.OptionTitle titleLabel1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame2;
        private Cloud.SalonFactory.Client.Controls.Frame2 progressFrame;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel1;
        private System.Windows.Forms.Label label11;
        private Cloud.SalonFactory.Client.Controls.ProgressControl progressBar;
        private Cloud.SalonFactory.Client.Controls.Frame exportingPanel;
        private Cloud.SalonFactory.Client.Controls.OptionTitle titleLabel2;
        private Cloud.SalonFactory.Client.Controls.Frame exportedPanel;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private Cloud.SalonFactory.Client.Controls.Button okeyButton;
        private System.Windows.Forms.Label label5;
        private Cloud.SalonFactory.Client.Controls.OptionTitle titleLabel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox targetComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton withCodeRadioButton2;
        private System.Windows.Forms.RadioButton withCodeRadioButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox punctuationComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton withActiveKindRadioButton2;
        private System.Windows.Forms.RadioButton withActiveKindRadioButton1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label percentLabel;
    }
}
