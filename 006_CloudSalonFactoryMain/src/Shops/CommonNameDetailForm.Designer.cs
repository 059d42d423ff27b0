namespace Cloud.SalonFactory.Main.Shops
{
    partial class CommonNameDetailForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonNameDetailForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.necessaryLabel2 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.titleLabel = new Cloud.SalonFactory.Client.Controls.Title();
            this.label2 = new System.Windows.Forms.Label();
            this.remarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.shortNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.longNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.codeTextBox = new Cloud.SalonFactory.Client.Controls.CodeTextBox();
            this.shortNameLabel = new System.Windows.Forms.Label();
            this.longNameLabel = new System.Windows.Forms.Label();
            this.codeLabel = new System.Windows.Forms.Label();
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
            this.defaultMenu.Size = new System.Drawing.Size(478, 80);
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
            this.frame1.Controls.Add(this.necessaryLabel2);
            this.frame1.Controls.Add(this.necessaryLabel1);
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.remarkTextBox);
            this.frame1.Controls.Add(this.shortNameTextBox);
            this.frame1.Controls.Add(this.longNameTextBox);
            this.frame1.Controls.Add(this.codeTextBox);
            this.frame1.Controls.Add(this.shortNameLabel);
            this.frame1.Controls.Add(this.longNameLabel);
            this.frame1.Controls.Add(this.codeLabel);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(454, 266);
            this.frame1.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(314, 30);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // necessaryLabel2
            // 
            this.necessaryLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.necessaryLabel2.AutoSize = true;
            this.necessaryLabel2.BackColor = System.Drawing.Color.White;
            this.necessaryLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.White;
            this.necessaryLabel2.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.necessaryLabel2.Location = new System.Drawing.Point(378, 126);
            this.necessaryLabel2.Name = "necessaryLabel2";
            this.necessaryLabel2.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel2.TabIndex = 8;
            this.necessaryLabel2.Text = "< 必須 >";
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.necessaryLabel1.AutoSize = true;
            this.necessaryLabel1.BackColor = System.Drawing.Color.White;
            this.necessaryLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.White;
            this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.necessaryLabel1.Location = new System.Drawing.Point(378, 96);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel1.TabIndex = 5;
            this.necessaryLabel1.Text = "< 必須 >";
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel.Location = new System.Drawing.Point(30, 22);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(279, 26);
            this.titleLabel.TabIndex = 24;
            this.titleLabel.TabStop = false;
            this.titleLabel.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.KankyoIcon;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(29, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "メモ";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.remarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.remarkTextBox.Location = new System.Drawing.Point(91, 153);
            this.remarkTextBox.MaxLength = 100;
            this.remarkTextBox.Multiline = true;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(328, 81);
            this.remarkTextBox.TabIndex = 10;
            this.remarkTextBox.TextChanged += new System.EventHandler(this.remarkTextBox_TextChanged);
            // 
            // shortNameTextBox
            // 
            this.shortNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.shortNameTextBox.Location = new System.Drawing.Point(91, 121);
            this.shortNameTextBox.MaxLength = 25;
            this.shortNameTextBox.Name = "shortNameTextBox";
            this.shortNameTextBox.Size = new System.Drawing.Size(281, 19);
            this.shortNameTextBox.TabIndex = 7;
            // 
            // longNameTextBox
            // 
            this.longNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.longNameTextBox.Location = new System.Drawing.Point(91, 91);
            this.longNameTextBox.MaxLength = 100;
            this.longNameTextBox.Name = "longNameTextBox";
            this.longNameTextBox.Size = new System.Drawing.Size(281, 19);
            this.longNameTextBox.TabIndex = 4;
            // 
            // codeTextBox
            // 
            this.codeTextBox.AutoCode = "";
            this.codeTextBox.Code = "";
            this.codeTextBox.Location = new System.Drawing.Point(91, 60);
            this.codeTextBox.MaxLength = 2;
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(120, 19);
            this.codeTextBox.TabIndex = 2;
            // 
            // shortNameLabel
            // 
            this.shortNameLabel.AutoSize = true;
            this.shortNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shortNameLabel.Location = new System.Drawing.Point(28, 124);
            this.shortNameLabel.Name = "shortNameLabel";
            this.shortNameLabel.Size = new System.Drawing.Size(44, 12);
            this.shortNameLabel.TabIndex = 6;
            this.shortNameLabel.Text = "省略名";
            // 
            // longNameLabel
            // 
            this.longNameLabel.AutoSize = true;
            this.longNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.longNameLabel.Location = new System.Drawing.Point(28, 95);
            this.longNameLabel.Name = "longNameLabel";
            this.longNameLabel.Size = new System.Drawing.Size(44, 12);
            this.longNameLabel.TabIndex = 3;
            this.longNameLabel.Text = "分類名";
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.codeLabel.Location = new System.Drawing.Point(28, 64);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(35, 12);
            this.codeLabel.TabIndex = 1;
            this.codeLabel.Text = "コード";
            // 
            // CommonNameDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 359);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.Name = "CommonNameDetailForm";
            this.Text = "CommonNameDetailForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.Title titleLabel;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox remarkTextBox;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox shortNameTextBox;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox longNameTextBox;
        private Cloud.SalonFactory.Client.Controls.CodeTextBox codeTextBox;
        private System.Windows.Forms.Label shortNameLabel;
        private System.Windows.Forms.Label longNameLabel;
        private System.Windows.Forms.Label codeLabel;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel2;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
    }
}
