namespace Cloud.SalonFactory.Main.Options
{
	partial class V2ConvertForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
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
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(V2ConvertForm));
            this.convertedPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.layoutLabel2 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.insertedCloseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.errorPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.errorLabel = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.layoutLabel3 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.againButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.errorCoseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.convertingPanel = new Cloud.SalonFactory.Client.Controls.Frame();
            this.label1 = new System.Windows.Forms.Label();
            this.layoutLabel1 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.convertedPanel)).BeginInit();
            this.convertedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.insertedCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).BeginInit();
            this.errorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.againButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorCoseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.convertingPanel)).BeginInit();
            this.convertingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // convertedPanel
            // 
            this.convertedPanel.BackColor = System.Drawing.Color.White;
            this.convertedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("convertedPanel.BackgroundImage")));
            this.convertedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.convertedPanel.Controls.Add(this.layoutLabel2);
            this.convertedPanel.Controls.Add(this.insertedCloseButton);
            this.convertedPanel.Controls.Add(this.label2);
            this.convertedPanel.Location = new System.Drawing.Point(416, 12);
            this.convertedPanel.Name = "convertedPanel";
            this.convertedPanel.Size = new System.Drawing.Size(395, 319);
            this.convertedPanel.TabIndex = 1;
            this.convertedPanel.Tag = "2";
            // 
            // layoutLabel2
            // 
            this.layoutLabel2.BackColor = System.Drawing.Color.White;
            this.layoutLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.layoutLabel2.EmptyTextHeight = 28;
            this.layoutLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.DarkBrown;
            this.layoutLabel2.Location = new System.Drawing.Point(33, 101);
            this.layoutLabel2.Name = "layoutLabel2";
            this.layoutLabel2.Size = new System.Drawing.Size(328, 29);
            this.layoutLabel2.Space = 5;
            this.layoutLabel2.TabIndex = 1;
            this.layoutLabel2.Text = "サロンファクトリーをご利用いただきありがとうございます。　\n再度ログインしていただきますと、新しいサロンファクトリーが始まります。";
            // 
            // insertedCloseButton
            // 
            this.insertedCloseButton.ForeImage = null;
            this.insertedCloseButton.Location = new System.Drawing.Point(272, 256);
            this.insertedCloseButton.Name = "insertedCloseButton";
            this.insertedCloseButton.Size = new System.Drawing.Size(89, 32);
            this.insertedCloseButton.TabIndex = 2;
            this.insertedCloseButton.TabStop = false;
            this.insertedCloseButton.Text = "終了";
            this.insertedCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(30, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(332, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "新しいバージョンへのデータ移行が完了しました。";
            // 
            // errorPanel
            // 
            this.errorPanel.BackColor = System.Drawing.Color.White;
            this.errorPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorPanel.BackgroundImage")));
            this.errorPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.errorPanel.Controls.Add(this.errorLabel);
            this.errorPanel.Controls.Add(this.layoutLabel3);
            this.errorPanel.Controls.Add(this.againButton);
            this.errorPanel.Controls.Add(this.errorCoseButton);
            this.errorPanel.Controls.Add(this.label8);
            this.errorPanel.Location = new System.Drawing.Point(817, 12);
            this.errorPanel.Name = "errorPanel";
            this.errorPanel.Size = new System.Drawing.Size(395, 319);
            this.errorPanel.TabIndex = 2;
            this.errorPanel.Tag = "2";
            // 
            // errorLabel
            // 
            this.errorLabel.BackColor = System.Drawing.Color.White;
            this.errorLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.errorLabel.EmptyTextHeight = 26;
            this.errorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.errorLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.DarkBrown;
            this.errorLabel.Location = new System.Drawing.Point(36, 76);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(160, 12);
            this.errorLabel.Space = 5;
            this.errorLabel.TabIndex = 1;
            this.errorLabel.Text = "原因不明のエラーが発生しました";
            // 
            // layoutLabel3
            // 
            this.layoutLabel3.BackColor = System.Drawing.Color.White;
            this.layoutLabel3.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.layoutLabel3.EmptyTextHeight = 26;
            this.layoutLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel3.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.DarkBrown;
            this.layoutLabel3.Location = new System.Drawing.Point(36, 128);
            this.layoutLabel3.Name = "layoutLabel3";
            this.layoutLabel3.Size = new System.Drawing.Size(225, 46);
            this.layoutLabel3.Space = 5;
            this.layoutLabel3.TabIndex = 2;
            this.layoutLabel3.Text = "お手数をお掛けいたしますが、\nしばらく経ってからもう一度やり直していただくか、\n下記までお問合せください。";
            // 
            // againButton
            // 
            this.againButton.ForeImage = null;
            this.againButton.Location = new System.Drawing.Point(179, 256);
            this.againButton.Name = "againButton";
            this.againButton.Size = new System.Drawing.Size(89, 32);
            this.againButton.TabIndex = 3;
            this.againButton.TabStop = false;
            this.againButton.Text = "再試行";
            this.againButton.Click += new System.EventHandler(this.againButton_Click);
            // 
            // errorCoseButton
            // 
            this.errorCoseButton.ForeImage = null;
            this.errorCoseButton.Location = new System.Drawing.Point(272, 256);
            this.errorCoseButton.Name = "errorCoseButton";
            this.errorCoseButton.Size = new System.Drawing.Size(89, 32);
            this.errorCoseButton.TabIndex = 4;
            this.errorCoseButton.TabStop = false;
            this.errorCoseButton.Text = "閉じる";
            this.errorCoseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(34, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(160, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "エラーが発生しました。";
            // 
            // convertingPanel
            // 
            this.convertingPanel.BackColor = System.Drawing.Color.White;
            this.convertingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("convertingPanel.BackgroundImage")));
            this.convertingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.convertingPanel.Controls.Add(this.label1);
            this.convertingPanel.Controls.Add(this.layoutLabel1);
            this.convertingPanel.Controls.Add(this.label11);
            this.convertingPanel.Location = new System.Drawing.Point(15, 12);
            this.convertingPanel.Name = "convertingPanel";
            this.convertingPanel.Size = new System.Drawing.Size(395, 319);
            this.convertingPanel.TabIndex = 0;
            this.convertingPanel.Tag = "2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(149, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "データを移行しています ・・・";
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.layoutLabel1.EmptyTextHeight = 26;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.DarkBrown;
            this.layoutLabel1.Location = new System.Drawing.Point(36, 101);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(225, 29);
            this.layoutLabel1.Space = 5;
            this.layoutLabel1.TabIndex = 2;
            this.layoutLabel1.Text = "この処理は多少時間の掛かる場合があります。\n処理が完了するまでしばらくお待ちください。";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(33, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(204, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "ver2.0から新しいバージョンに";
            // 
            // V2ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1225, 356);
            this.Controls.Add(this.convertingPanel);
            this.Controls.Add(this.errorPanel);
            this.Controls.Add(this.convertedPanel);
            this.Name = "V2ConvertForm";
            this.Text = "version2からのデータ移行";
            this.Activated += new System.EventHandler(this.V2ConvertForm_Activated);
            this.Load += new System.EventHandler(this.V2ConvertForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.convertedPanel)).EndInit();
            this.convertedPanel.ResumeLayout(false);
            this.convertedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.insertedCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).EndInit();
            this.errorPanel.ResumeLayout(false);
            this.errorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.againButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorCoseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.convertingPanel)).EndInit();
            this.convertingPanel.ResumeLayout(false);
            this.convertingPanel.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private Cloud.SalonFactory.Client.Controls.Frame convertedPanel;
        private System.Windows.Forms.Label label2;
		private Cloud.SalonFactory.Client.Controls.Button insertedCloseButton;
		private Cloud.SalonFactory.Client.Controls.Frame errorPanel;
		private Cloud.SalonFactory.Client.Controls.Button errorCoseButton;
		private System.Windows.Forms.Label label8;
		private Cloud.SalonFactory.Client.Controls.Frame convertingPanel;
		private System.Windows.Forms.Label label11;
		private Cloud.SalonFactory.Client.Controls.Button againButton;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel1;
		private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel2;
		private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel3;
		private Cloud.SalonFactory.Client.Controls.LayoutLabel errorLabel;
        private System.Windows.Forms.Label label1;
	}
}
