namespace Cloud.SalonFactory.Main.Slips
{
	partial class SlipDiscountForm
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlipDiscountForm));
            this.discountPrice = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.percentRadioButton = new System.Windows.Forms.RadioButton();
            this.priceRadioButton = new System.Windows.Forms.RadioButton();
            this.reasonLimitText = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.discountReasonControl = new Cloud.SalonFactory.Client.Controls.CommonNameControl();
            this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.okButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.priceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.discountPercent = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.priceTitleLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.SuspendLayout();
            // 
            // discountPrice
            // 
            this.discountPrice.AllowEmpty = false;
            this.discountPrice.ButtonPosition = 3;
            this.discountPrice.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.discountPrice.Location = new System.Drawing.Point(122, 21);
            this.discountPrice.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.discountPrice.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.discountPrice.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.discountPrice.Name = "discountPrice";
            this.discountPrice.Size = new System.Drawing.Size(120, 20);
            this.discountPrice.TabIndex = 2;
            this.discountPrice.UnitText = "円";
            this.discountPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.discountPrice.Click += new System.EventHandler(this.discountType_Changed);
            // 
            // percentRadioButton
            // 
            this.percentRadioButton.AutoSize = true;
            this.percentRadioButton.Location = new System.Drawing.Point(85, 47);
            this.percentRadioButton.Name = "percentRadioButton";
            this.percentRadioButton.Size = new System.Drawing.Size(35, 16);
            this.percentRadioButton.TabIndex = 3;
            this.percentRadioButton.TabStop = true;
            this.percentRadioButton.Text = "率";
            this.percentRadioButton.UseVisualStyleBackColor = true;
            this.percentRadioButton.CheckedChanged += new System.EventHandler(this.discountType_Changed);
            // 
            // priceRadioButton
            // 
            this.priceRadioButton.AutoSize = true;
            this.priceRadioButton.Location = new System.Drawing.Point(85, 23);
            this.priceRadioButton.Name = "priceRadioButton";
            this.priceRadioButton.Size = new System.Drawing.Size(35, 16);
            this.priceRadioButton.TabIndex = 1;
            this.priceRadioButton.TabStop = true;
            this.priceRadioButton.Text = "額";
            this.priceRadioButton.UseVisualStyleBackColor = true;
            this.priceRadioButton.CheckedChanged += new System.EventHandler(this.discountType_Changed);
            // 
            // reasonLimitText
            // 
            this.reasonLimitText.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.reasonLimitText.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.reasonLimitText.Location = new System.Drawing.Point(85, 129);
            this.reasonLimitText.MaxLength = 30;
            this.reasonLimitText.Multiline = true;
            this.reasonLimitText.Name = "reasonLimitText";
            this.reasonLimitText.Size = new System.Drawing.Size(157, 76);
            this.reasonLimitText.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(23, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "メモ";
            // 
            // discountReasonControl
            // 
            this.discountReasonControl.Code = "";
            this.discountReasonControl.Location = new System.Drawing.Point(85, 101);
            this.discountReasonControl.Name = "discountReasonControl";
            this.discountReasonControl.Size = new System.Drawing.Size(157, 20);
            this.discountReasonControl.TabIndex = 8;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(134, 236);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(108, 32);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.ForeImage = null;
            this.okButton.Location = new System.Drawing.Point(24, 236);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(108, 32);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // priceLabel
            // 
            this.priceLabel.BackColor = System.Drawing.Color.Transparent;
            this.priceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.priceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Read;
            this.priceLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.priceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.priceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.priceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Object;
            this.priceLabel.Location = new System.Drawing.Point(85, 75);
            this.priceLabel.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(157, 19);
            this.priceLabel.TabIndex = 6;
            this.priceLabel.Text = "\\0";
            this.priceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.priceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.priceLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.discountPercent);
            this.frame1.Controls.Add(this.checkBox1);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.priceTitleLabel);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.reasonLimitText);
            this.frame1.Controls.Add(this.priceLabel);
            this.frame1.Controls.Add(this.priceRadioButton);
            this.frame1.Controls.Add(this.percentRadioButton);
            this.frame1.Controls.Add(this.discountPrice);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Controls.Add(this.discountReasonControl);
            this.frame1.Controls.Add(this.okButton);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Location = new System.Drawing.Point(12, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(269, 298);
            this.frame1.TabIndex = 0;
            // 
            // discountPercent
            // 
            this.discountPercent.AllowEmpty = false;
            this.discountPercent.ButtonPosition = 3;
            this.discountPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.discountPercent.Location = new System.Drawing.Point(122, 45);
            this.discountPercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.discountPercent.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.discountPercent.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.discountPercent.Name = "discountPercent";
            this.discountPercent.Size = new System.Drawing.Size(120, 20);
            this.discountPercent.TabIndex = 4;
            this.discountPercent.UnitText = "％";
            this.discountPercent.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.discountPercent.ValueChanged += new System.EventHandler(this.discountPercent_ValueChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(85, 213);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(157, 16);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "値引金額に加算を許可する";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(23, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "値引理由";
            // 
            // priceTitleLabel
            // 
            this.priceTitleLabel.AutoSize = true;
            this.priceTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.priceTitleLabel.Location = new System.Drawing.Point(23, 78);
            this.priceTitleLabel.Name = "priceTitleLabel";
            this.priceTitleLabel.Size = new System.Drawing.Size(44, 12);
            this.priceTitleLabel.TabIndex = 5;
            this.priceTitleLabel.Text = "値引額";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(23, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "値引金額";
            // 
            // SlipDiscountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 321);
            this.Controls.Add(this.frame1);
            this.Name = "SlipDiscountForm";
            this.Text = "SlipDiscountForm";
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		private Cloud.SalonFactory.Client.Controls.Numeric2 discountPrice;
		private System.Windows.Forms.RadioButton percentRadioButton;
		private System.Windows.Forms.RadioButton priceRadioButton;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox reasonLimitText;
		private System.Windows.Forms.Label label4;
		private Cloud.SalonFactory.Client.Controls.CommonNameControl discountReasonControl;
		private Cloud.SalonFactory.Client.Controls.Button cancelButton;
		private Cloud.SalonFactory.Client.Controls.Button okButton;
		private Controls.NumericLabel priceLabel;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label priceTitleLabel;
		private System.Windows.Forms.CheckBox checkBox1;
        private Cloud.SalonFactory.Client.Controls.Numeric2 discountPercent;
	}
}
