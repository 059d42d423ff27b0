namespace Cloud.SalonFactory.Main.Options
{
    partial class UserRegForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserRegForm));
            this.insertedPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.layoutLabel3 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.shopPasswordText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.insertedCloseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.shopCodeText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.errorPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.layoutLabel2 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.againButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.errorCoseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label8 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.insertingPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.layoutLabel1 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.updatedCloseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.updatedPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.updatedMessageLabel = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.updatingPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.insertedPanel)).BeginInit();
            this.insertedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.insertedCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).BeginInit();
            this.errorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.againButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorCoseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertingPanel)).BeginInit();
            this.insertingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updatedCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updatedPanel)).BeginInit();
            this.updatedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updatingPanel)).BeginInit();
            this.updatingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // insertedPanel
            // 
            this.insertedPanel.BackColor = System.Drawing.Color.White;
            this.insertedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("insertedPanel.BackgroundImage")));
            this.insertedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.insertedPanel.Controls.Add(this.layoutLabel3);
            this.insertedPanel.Controls.Add(this.shopPasswordText);
            this.insertedPanel.Controls.Add(this.label3);
            this.insertedPanel.Controls.Add(this.insertedCloseButton);
            this.insertedPanel.Controls.Add(this.label2);
            this.insertedPanel.Controls.Add(this.shopCodeText);
            this.insertedPanel.Controls.Add(this.label4);
            this.insertedPanel.Location = new System.Drawing.Point(416, 12);
            this.insertedPanel.Name = "insertedPanel";
            this.insertedPanel.Size = new System.Drawing.Size(395, 294);
            this.insertedPanel.TabIndex = 1;
            this.insertedPanel.Tag = "2";
            // 
            // layoutLabel3
            // 
            this.layoutLabel3.BackColor = System.Drawing.Color.White;
            this.layoutLabel3.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Normal;
            this.layoutLabel3.EmptyTextHeight = 23;
            this.layoutLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel3.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.layoutLabel3.Location = new System.Drawing.Point(31, 48);
            this.layoutLabel3.Name = "layoutLabel3";
            this.layoutLabel3.Size = new System.Drawing.Size(328, 133);
            this.layoutLabel3.Space = 5;
            this.layoutLabel3.TabIndex = 1;
            this.layoutLabel3.Text = "ユーザー登録していただき、ありがとうございます。\n\nユーザー登録後の店舗コードとパスワードは以下のとおりです。\n試用期間中の店舗コードとパスワードはご利用できなくなりますので\nご注意ください。\n\n（なお、新しい店舗コードとパスワードは、ユーザー登録完了メールにも\n記載されています。ご確認ください。）";
            // 
            // shopPasswordText
            // 
            this.shopPasswordText.BackColor = System.Drawing.SystemColors.Window;
            this.shopPasswordText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.shopPasswordText.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shopPasswordText.Location = new System.Drawing.Point(145, 221);
            this.shopPasswordText.Name = "shopPasswordText";
            this.shopPasswordText.ReadOnly = true;
            this.shopPasswordText.Size = new System.Drawing.Size(116, 16);
            this.shopPasswordText.TabIndex = 5;
            this.shopPasswordText.Text = "shopPasswordText";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(28, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "店舗パスワード";
            // 
            // insertedCloseButton
            // 
            this.insertedCloseButton.ForeImage = null;
            this.insertedCloseButton.Location = new System.Drawing.Point(281, 235);
            this.insertedCloseButton.Name = "insertedCloseButton";
            this.insertedCloseButton.Size = new System.Drawing.Size(89, 32);
            this.insertedCloseButton.TabIndex = 6;
            this.insertedCloseButton.Text = "終了";
            this.insertedCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(17, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "ユーザー登録が完了しました";
            // 
            // shopCodeText
            // 
            this.shopCodeText.BackColor = System.Drawing.SystemColors.Window;
            this.shopCodeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.shopCodeText.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shopCodeText.Location = new System.Drawing.Point(145, 199);
            this.shopCodeText.Name = "shopCodeText";
            this.shopCodeText.ReadOnly = true;
            this.shopCodeText.Size = new System.Drawing.Size(116, 16);
            this.shopCodeText.TabIndex = 3;
            this.shopCodeText.Text = "shopCodeText";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(28, 199);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "店舗コード";
            // 
            // errorPanel
            // 
            this.errorPanel.BackColor = System.Drawing.Color.White;
            this.errorPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorPanel.BackgroundImage")));
            this.errorPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.errorPanel.Controls.Add(this.layoutLabel2);
            this.errorPanel.Controls.Add(this.againButton);
            this.errorPanel.Controls.Add(this.errorCoseButton);
            this.errorPanel.Controls.Add(this.label8);
            this.errorPanel.Location = new System.Drawing.Point(817, 12);
            this.errorPanel.Name = "errorPanel";
            this.errorPanel.Size = new System.Drawing.Size(395, 294);
            this.errorPanel.TabIndex = 4;
            this.errorPanel.Tag = "2";
            // 
            // layoutLabel2
            // 
            this.layoutLabel2.BackColor = System.Drawing.Color.White;
            this.layoutLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Normal;
            this.layoutLabel2.EmptyTextHeight = 23;
            this.layoutLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.layoutLabel2.Location = new System.Drawing.Point(31, 60);
            this.layoutLabel2.Name = "layoutLabel2";
            this.layoutLabel2.Size = new System.Drawing.Size(314, 64);
            this.layoutLabel2.Space = 5;
            this.layoutLabel2.TabIndex = 1;
            this.layoutLabel2.Text = "お手数をお掛け致しますが、\n\nしばらく経ってからもう一度ご登録し直していただくか、下記までお問\nい合わせください。";
            // 
            // againButton
            // 
            this.againButton.ForeImage = null;
            this.againButton.Location = new System.Drawing.Point(189, 235);
            this.againButton.Name = "againButton";
            this.againButton.Size = new System.Drawing.Size(89, 32);
            this.againButton.TabIndex = 2;
            this.againButton.Text = "再試行";
            this.againButton.Click += new System.EventHandler(this.againButton_Click);
            // 
            // errorCoseButton
            // 
            this.errorCoseButton.ForeImage = null;
            this.errorCoseButton.Location = new System.Drawing.Point(281, 235);
            this.errorCoseButton.Name = "errorCoseButton";
            this.errorCoseButton.Size = new System.Drawing.Size(89, 32);
            this.errorCoseButton.TabIndex = 3;
            this.errorCoseButton.Text = "閉じる";
            this.errorCoseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.BackColorProperty = System.Drawing.SystemColors.Window;
            this.label8.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Normal;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label8.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.label8.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Error;
            this.label8.Location = new System.Drawing.Point(17, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(148, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "エラーが発生しました";
            // 
            // insertingPanel
            // 
            this.insertingPanel.BackColor = System.Drawing.Color.White;
            this.insertingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("insertingPanel.BackgroundImage")));
            this.insertingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.insertingPanel.Controls.Add(this.layoutLabel1);
            this.insertingPanel.Controls.Add(this.label11);
            this.insertingPanel.Location = new System.Drawing.Point(15, 12);
            this.insertingPanel.Name = "insertingPanel";
            this.insertingPanel.Size = new System.Drawing.Size(395, 294);
            this.insertingPanel.TabIndex = 0;
            this.insertingPanel.Tag = "2";
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Normal;
            this.layoutLabel1.EmptyTextHeight = 23;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.layoutLabel1.Location = new System.Drawing.Point(31, 60);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(225, 100);
            this.layoutLabel1.Space = 5;
            this.layoutLabel1.TabIndex = 1;
            this.layoutLabel1.Text = "ユーザー登録を実行中です。\n\n\nこの処理は多少時間の掛かる場合があります。\n\n処理が完了するまでしばらくお待ちください。";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(17, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(247, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "ユーザー登録を実行しています ・・・";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(17, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "ユーザー情報の内容を変更しました";
            // 
            // updatedCloseButton
            // 
            this.updatedCloseButton.ForeImage = null;
            this.updatedCloseButton.Location = new System.Drawing.Point(281, 235);
            this.updatedCloseButton.Name = "updatedCloseButton";
            this.updatedCloseButton.Size = new System.Drawing.Size(89, 32);
            this.updatedCloseButton.TabIndex = 2;
            this.updatedCloseButton.Text = "閉じる";
            this.updatedCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // updatedPanel
            // 
            this.updatedPanel.BackColor = System.Drawing.Color.White;
            this.updatedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("updatedPanel.BackgroundImage")));
            this.updatedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.updatedPanel.Controls.Add(this.updatedMessageLabel);
            this.updatedPanel.Controls.Add(this.updatedCloseButton);
            this.updatedPanel.Controls.Add(this.label1);
            this.updatedPanel.Location = new System.Drawing.Point(416, 325);
            this.updatedPanel.Name = "updatedPanel";
            this.updatedPanel.Size = new System.Drawing.Size(395, 294);
            this.updatedPanel.TabIndex = 3;
            this.updatedPanel.Tag = "2";
            // 
            // updatedMessageLabel
            // 
            this.updatedMessageLabel.BackColor = System.Drawing.Color.White;
            this.updatedMessageLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Normal;
            this.updatedMessageLabel.EmptyTextHeight = 23;
            this.updatedMessageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.updatedMessageLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.updatedMessageLabel.Location = new System.Drawing.Point(31, 60);
            this.updatedMessageLabel.Name = "updatedMessageLabel";
            this.updatedMessageLabel.Size = new System.Drawing.Size(180, 12);
            this.updatedMessageLabel.Space = 0;
            this.updatedMessageLabel.TabIndex = 1;
            this.updatedMessageLabel.Text = "ユーザー情報の内容を変更しました。";
            // 
            // updatingPanel
            // 
            this.updatingPanel.BackColor = System.Drawing.Color.White;
            this.updatingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("updatingPanel.BackgroundImage")));
            this.updatingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.updatingPanel.Controls.Add(this.label6);
            this.updatingPanel.Location = new System.Drawing.Point(15, 325);
            this.updatingPanel.Name = "updatingPanel";
            this.updatingPanel.Size = new System.Drawing.Size(395, 294);
            this.updatingPanel.TabIndex = 2;
            this.updatingPanel.Tag = "2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(17, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(295, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "ユーザー情報の変更を実行しています ・・・";
            // 
            // UserRegForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1225, 632);
            this.Controls.Add(this.updatingPanel);
            this.Controls.Add(this.insertingPanel);
            this.Controls.Add(this.errorPanel);
            this.Controls.Add(this.updatedPanel);
            this.Controls.Add(this.insertedPanel);
            this.Name = "UserRegForm";
            this.Text = "UserRegForm";
            this.Activated += new System.EventHandler(this.UserRegForm_Activated);
            this.Load += new System.EventHandler(this.UserRegForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.insertedPanel)).EndInit();
            this.insertedPanel.ResumeLayout(false);
            this.insertedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.insertedCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).EndInit();
            this.errorPanel.ResumeLayout(false);
            this.errorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.againButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorCoseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertingPanel)).EndInit();
            this.insertingPanel.ResumeLayout(false);
            this.insertingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updatedCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updatedPanel)).EndInit();
            this.updatedPanel.ResumeLayout(false);
            this.updatedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updatingPanel)).EndInit();
            this.updatingPanel.ResumeLayout(false);
            this.updatingPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private Cloud.SalonFactory.Client.Controls.Frame insertedPanel;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.Button insertedCloseButton;
        private System.Windows.Forms.TextBox shopPasswordText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox shopCodeText;
        private System.Windows.Forms.Label label4;
        private Cloud.SalonFactory.Client.Controls.Frame errorPanel;
        private Cloud.SalonFactory.Client.Controls.Button errorCoseButton;
        private Cloud.SalonFactory.Client.Controls.Frame insertingPanel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.Button updatedCloseButton;
        private Cloud.SalonFactory.Client.Controls.Frame updatedPanel;
        private Cloud.SalonFactory.Client.Controls.Button againButton;
        private Cloud.SalonFactory.Client.Controls.Frame updatingPanel;
        private System.Windows.Forms.Label label6;
        private Cloud.SalonFactory.Client.Controls.ColorLabel label8;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel3;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel1;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel updatedMessageLabel;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel2;
    }
}
