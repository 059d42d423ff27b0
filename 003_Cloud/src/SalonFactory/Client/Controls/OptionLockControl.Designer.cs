namespace Cloud.SalonFactory.Client.Controls
{
    partial class OptionLockControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionLockControl));
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.userRegLinkPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.userRegLinkLabel = new System.Windows.Forms.Label();
            this.optionPanel = new System.Windows.Forms.Panel();
            this.useButton = new Cloud.SalonFactory.Client.Controls.ButtonBase2();
            this.applicantOptionButton = new Cloud.SalonFactory.Client.Controls.ButtonBase2();
            this.colorLabel2 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.colorLabel1 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.closeButton = new Cloud.SalonFactory.Client.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.userRegLinkPanel.SuspendLayout();
            this.optionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.useButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicantOptionButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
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
            this.frame1.Controls.Add(this.userRegLinkPanel);
            this.frame1.Controls.Add(this.optionPanel);
            this.frame1.Controls.Add(this.colorLabel2);
            this.frame1.Controls.Add(this.colorLabel1);
            this.frame1.Controls.Add(this.pictureBox1);
            this.frame1.Controls.Add(this.closeButton);
            this.frame1.Cursor = System.Windows.Forms.Cursors.Default;
            this.frame1.Location = new System.Drawing.Point(0, 0);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(581, 288);
            this.frame1.TabIndex = 1;
            // 
            // userRegLinkPanel
            // 
            this.userRegLinkPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.userRegLinkPanel.Controls.Add(this.label1);
            this.userRegLinkPanel.Controls.Add(this.userRegLinkLabel);
            this.userRegLinkPanel.Location = new System.Drawing.Point(27, 229);
            this.userRegLinkPanel.Name = "userRegLinkPanel";
            this.userRegLinkPanel.Size = new System.Drawing.Size(358, 26);
            this.userRegLinkPanel.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "※ユーザー登録（無料）がまだお済みでない方は";
            // 
            // userRegLinkLabel
            // 
            this.userRegLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.userRegLinkLabel.AutoSize = true;
            this.userRegLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.userRegLinkLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userRegLinkLabel.Location = new System.Drawing.Point(227, 7);
            this.userRegLinkLabel.Name = "userRegLinkLabel";
            this.userRegLinkLabel.Size = new System.Drawing.Size(33, 12);
            this.userRegLinkLabel.TabIndex = 8;
            this.userRegLinkLabel.Text = "こちら";
            this.userRegLinkLabel.Click += new System.EventHandler(this.userRegLinkLabel_Click);
            // 
            // optionPanel
            // 
            this.optionPanel.BackgroundImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionLock;
            this.optionPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.optionPanel.Controls.Add(this.useButton);
            this.optionPanel.Controls.Add(this.applicantOptionButton);
            this.optionPanel.Location = new System.Drawing.Point(27, 67);
            this.optionPanel.Name = "optionPanel";
            this.optionPanel.Size = new System.Drawing.Size(524, 145);
            this.optionPanel.TabIndex = 13;
            this.optionPanel.EnabledChanged += new System.EventHandler(this.optionPanel_EnabledChanged);
            // 
            // useButton
            // 
            this.useButton.BackColor = System.Drawing.Color.Transparent;
            this.useButton.DefaultImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionUseButtonD;
            this.useButton.DisableImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionUseButtonG;
            this.useButton.FocusImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionUseButtonF;
            this.useButton.Location = new System.Drawing.Point(341, 83);
            this.useButton.Name = "useButton";
            this.useButton.Size = new System.Drawing.Size(152, 48);
            this.useButton.TabIndex = 11;
            this.useButton.Text = "buttonBase22";
            this.useButton.UnenableImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionUseButtonG;
            this.useButton.Click += new System.EventHandler(this.useButton_Click);
            // 
            // applicantOptionButton
            // 
            this.applicantOptionButton.BackColor = System.Drawing.Color.Transparent;
            this.applicantOptionButton.DefaultImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionApplicantButtonD;
            this.applicantOptionButton.DisableImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionApplicantButtonG;
            this.applicantOptionButton.FocusImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionApplicantButtonF;
            this.applicantOptionButton.Location = new System.Drawing.Point(341, 12);
            this.applicantOptionButton.Name = "applicantOptionButton";
            this.applicantOptionButton.Size = new System.Drawing.Size(152, 48);
            this.applicantOptionButton.TabIndex = 10;
            this.applicantOptionButton.Text = "buttonBase21";
            this.applicantOptionButton.UnenableImage = global::Cloud.SalonFactory.Client.Properties.Resources.OptionApplicantButtonG;
            this.applicantOptionButton.Click += new System.EventHandler(this.applicantOptionButton_Click);
            // 
            // colorLabel2
            // 
            this.colorLabel2.AutoSize = true;
            this.colorLabel2.BackColorProperty = System.Drawing.SystemColors.Window;
            this.colorLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.colorLabel2.Font = new System.Drawing.Font("MS UI Gothic", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colorLabel2.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.colorLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.colorLabel2.Location = new System.Drawing.Point(70, 41);
            this.colorLabel2.Name = "colorLabel2";
            this.colorLabel2.Size = new System.Drawing.Size(207, 14);
            this.colorLabel2.TabIndex = 6;
            this.colorLabel2.Text = "オプションのお申込みが必要です。";
            // 
            // colorLabel1
            // 
            this.colorLabel1.AutoSize = true;
            this.colorLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
            this.colorLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.colorLabel1.Font = new System.Drawing.Font("MS UI Gothic", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colorLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.colorLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.colorLabel1.Location = new System.Drawing.Point(70, 24);
            this.colorLabel1.Name = "colorLabel1";
            this.colorLabel1.Size = new System.Drawing.Size(183, 14);
            this.colorLabel1.TabIndex = 5;
            this.colorLabel1.Text = "この機能をご利用いただくには\r\n";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Cloud.SalonFactory.Client.Properties.Resources.OptionIcon;
            this.pictureBox1.Location = new System.Drawing.Point(28, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 34);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.closeButton.ForeImage = null;
            this.closeButton.Location = new System.Drawing.Point(471, 225);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 32);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // OptionLockControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frame1);
            this.Name = "OptionLockControl";
            this.Size = new System.Drawing.Size(584, 289);
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.userRegLinkPanel.ResumeLayout(false);
            this.userRegLinkPanel.PerformLayout();
            this.optionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.useButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicantOptionButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel2;
        private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Cloud.SalonFactory.Client.Controls.Button closeButton;
        private System.Windows.Forms.Panel userRegLinkPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label userRegLinkLabel;
        private System.Windows.Forms.Panel optionPanel;
        private ButtonBase2 useButton;
        private ButtonBase2 applicantOptionButton;
    }
}
