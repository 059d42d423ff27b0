namespace Cloud.SalonFactory.Main.Options
{
    partial class TrialConvertCheckForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialConvertCheckForm));
            this.transitionPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.processPictureBox = new System.Windows.Forms.PictureBox();
            this.layoutLabel1 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.trialConvertPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.trialConvertRadioButton2 = new System.Windows.Forms.RadioButton();
            this.trialConvertRadioButton1 = new System.Windows.Forms.RadioButton();
            this.backButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.trialConvertRadioButton = new System.Windows.Forms.RadioButton();
            this.trialConvertRadioButton3 = new System.Windows.Forms.RadioButton();
            this.nextButtonB = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.label7 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            ((System.ComponentModel.ISupportInitialize)(this.transitionPanel)).BeginInit();
            this.transitionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processPictureBox)).BeginInit();
            this.trialConvertPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextButtonB)).BeginInit();
            this.SuspendLayout();
            // 
            // transitionPanel
            // 
            this.transitionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transitionPanel.BackColor = System.Drawing.Color.White;
            this.transitionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("transitionPanel.BackgroundImage")));
            this.transitionPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.transitionPanel.Controls.Add(this.processPictureBox);
            this.transitionPanel.Controls.Add(this.layoutLabel1);
            this.transitionPanel.Controls.Add(this.trialConvertPanel);
            this.transitionPanel.Controls.Add(this.backButton);
            this.transitionPanel.Controls.Add(this.label2);
            this.transitionPanel.Controls.Add(this.trialConvertRadioButton);
            this.transitionPanel.Controls.Add(this.trialConvertRadioButton3);
            this.transitionPanel.Controls.Add(this.nextButtonB);
            this.transitionPanel.Controls.Add(this.label7);
            this.transitionPanel.Location = new System.Drawing.Point(12, 12);
            this.transitionPanel.Name = "transitionPanel";
            this.transitionPanel.Size = new System.Drawing.Size(438, 433);
            this.transitionPanel.TabIndex = 0;
            // 
            // processPictureBox
            // 
            this.processPictureBox.Image = global::Cloud.SalonFactory.Main.Properties.Resources.UserRegProc2;
            this.processPictureBox.Location = new System.Drawing.Point(155, 28);
            this.processPictureBox.Name = "processPictureBox";
            this.processPictureBox.Size = new System.Drawing.Size(247, 16);
            this.processPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.processPictureBox.TabIndex = 360;
            this.processPictureBox.TabStop = false;
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.layoutLabel1.EmptyTextHeight = 13;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.layoutLabel1.Location = new System.Drawing.Point(30, 88);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(342, 71);
            this.layoutLabel1.Space = 5;
            this.layoutLabel1.TabIndex = 2;
            this.layoutLabel1.Text = "試用期間中に入力したデータを今後もご使用になる場合は、\n「試用期間中に入力したデータを引き続き利用する」を選択してください。\n\n入力したデータが不要な場合は、\n「試用期間中に入力したデータは利用しない」を選択してください。";
            // 
            // trialConvertPanel
            // 
            this.trialConvertPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trialConvertPanel.Controls.Add(this.label1);
            this.trialConvertPanel.Controls.Add(this.trialConvertRadioButton2);
            this.trialConvertPanel.Controls.Add(this.trialConvertRadioButton1);
            this.trialConvertPanel.Location = new System.Drawing.Point(49, 203);
            this.trialConvertPanel.Name = "trialConvertPanel";
            this.trialConvertPanel.Size = new System.Drawing.Size(354, 81);
            this.trialConvertPanel.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "※引き継ぐデータは顧客・店舗・スタッフ・メニューのデータとなります。";
            // 
            // trialConvertRadioButton2
            // 
            this.trialConvertRadioButton2.AutoSize = true;
            this.trialConvertRadioButton2.Location = new System.Drawing.Point(12, 34);
            this.trialConvertRadioButton2.Name = "trialConvertRadioButton2";
            this.trialConvertRadioButton2.Size = new System.Drawing.Size(189, 16);
            this.trialConvertRadioButton2.TabIndex = 1;
            this.trialConvertRadioButton2.TabStop = true;
            this.trialConvertRadioButton2.Text = "予約・売上以外のデータを引き継ぐ";
            this.trialConvertRadioButton2.UseVisualStyleBackColor = true;
            this.trialConvertRadioButton2.CheckedChanged += new System.EventHandler(this.trialConvertRadioButton_CheckedChanged);
            // 
            // trialConvertRadioButton1
            // 
            this.trialConvertRadioButton1.AutoSize = true;
            this.trialConvertRadioButton1.Location = new System.Drawing.Point(12, 10);
            this.trialConvertRadioButton1.Name = "trialConvertRadioButton1";
            this.trialConvertRadioButton1.Size = new System.Drawing.Size(140, 16);
            this.trialConvertRadioButton1.TabIndex = 0;
            this.trialConvertRadioButton1.TabStop = true;
            this.trialConvertRadioButton1.Text = "すべてのデータを引き継ぐ";
            this.trialConvertRadioButton1.UseVisualStyleBackColor = true;
            this.trialConvertRadioButton1.CheckedChanged += new System.EventHandler(this.trialConvertRadioButton_CheckedChanged);
            // 
            // backButton
            // 
            this.backButton.ForeImage = null;
            this.backButton.Location = new System.Drawing.Point(174, 331);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(70, 32);
            this.backButton.TabIndex = 6;
            this.backButton.Text = "戻る";
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(30, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "ユーザーの登録";
            // 
            // trialConvertRadioButton
            // 
            this.trialConvertRadioButton.AutoSize = true;
            this.trialConvertRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.trialConvertRadioButton.Location = new System.Drawing.Point(34, 182);
            this.trialConvertRadioButton.Name = "trialConvertRadioButton";
            this.trialConvertRadioButton.Size = new System.Drawing.Size(287, 16);
            this.trialConvertRadioButton.TabIndex = 3;
            this.trialConvertRadioButton.TabStop = true;
            this.trialConvertRadioButton.Text = "試用期間中に入力したデータを引き続き利用する。";
            this.trialConvertRadioButton.UseVisualStyleBackColor = true;
            this.trialConvertRadioButton.CheckedChanged += new System.EventHandler(this.trialConvertRadioButton_CheckedChanged);
            // 
            // trialConvertRadioButton3
            // 
            this.trialConvertRadioButton3.AutoSize = true;
            this.trialConvertRadioButton3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.trialConvertRadioButton3.Location = new System.Drawing.Point(34, 301);
            this.trialConvertRadioButton3.Name = "trialConvertRadioButton3";
            this.trialConvertRadioButton3.Size = new System.Drawing.Size(253, 16);
            this.trialConvertRadioButton3.TabIndex = 5;
            this.trialConvertRadioButton3.TabStop = true;
            this.trialConvertRadioButton3.Text = "試用期間中に入力したデータは利用しない。";
            this.trialConvertRadioButton3.UseVisualStyleBackColor = true;
            this.trialConvertRadioButton3.CheckedChanged += new System.EventHandler(this.trialConvertRadioButton_CheckedChanged);
            // 
            // nextButtonB
            // 
            this.nextButtonB.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButtonB.Location = new System.Drawing.Point(255, 331);
            this.nextButtonB.Name = "nextButtonB";
            this.nextButtonB.Size = new System.Drawing.Size(148, 67);
            this.nextButtonB.TabIndex = 7;
            this.nextButtonB.Text = "次へ";
            this.nextButtonB.Click += new System.EventHandler(this.nextButtonB_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label7.Location = new System.Drawing.Point(30, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(252, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "試用期間中の入力データを引き続き使用しますか？";
            // 
            // TrialConvertCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 455);
            this.Controls.Add(this.transitionPanel);
            this.Name = "TrialConvertCheckForm";
            this.Text = "ユーザー登録（データ引継ぎの確認）";
            ((System.ComponentModel.ISupportInitialize)(this.transitionPanel)).EndInit();
            this.transitionPanel.ResumeLayout(false);
            this.transitionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processPictureBox)).EndInit();
            this.trialConvertPanel.ResumeLayout(false);
            this.trialConvertPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextButtonB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Frame transitionPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton trialConvertRadioButton;
        private System.Windows.Forms.RadioButton trialConvertRadioButton3;
        private Cloud.SalonFactory.Client.Controls.ButtonB nextButtonB;
        private Cloud.SalonFactory.Client.Controls.ColorLabel label7;
        private Cloud.SalonFactory.Client.Controls.Button backButton;
        private System.Windows.Forms.Panel trialConvertPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton trialConvertRadioButton2;
        private System.Windows.Forms.RadioButton trialConvertRadioButton1;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel1;
        private System.Windows.Forms.PictureBox processPictureBox;
    }
}
