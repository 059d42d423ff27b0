namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	partial class CustomerAnalyzeCustomerSpread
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

		private void InitializeComponent()
		{
			this.spread = new FarPoint.Win.Spread.FpSpread();
			this.panel2 = new System.Windows.Forms.Panel();
			this.fieldButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.orderButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.countLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.title4 = new Cloud.SalonFactory.Client.Controls.Title();
			this.pageControl1 = new Cloud.SalonFactory.Client.Controls.PageControl();
			this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.pageControl2 = new Cloud.SalonFactory.Client.Controls.PageControl();
			((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fieldButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orderButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
			this.SuspendLayout();
			// 
			// spread
			// 
			this.spread.AccessibleDescription = "customerSpread, Sheet1";
			this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.spread.BackColor = System.Drawing.Color.White;
			this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spread.Location = new System.Drawing.Point(0, 65);
			this.spread.Name = "spread";
			this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
			this.spread.Size = new System.Drawing.Size(813, 428);
			this.spread.TabIndex = 10;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BackgroundImage = Cloud.SalonFactory.Main.Properties.Resources.SearchTitle;
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel2.Controls.Add(this.countLabel);
			this.panel2.Location = new System.Drawing.Point(115, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(449, 32);
			this.panel2.TabIndex = 71;
			// 
			// fieldButton
			// 
			this.fieldButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fieldButton.ForeImage = null;
			this.fieldButton.Location = new System.Drawing.Point(573, 0);
			this.fieldButton.Name = "fieldButton";
			this.fieldButton.Size = new System.Drawing.Size(120, 32);
			this.fieldButton.TabIndex = 73;
			this.fieldButton.Text = "表示項目の選択";
			this.fieldButton.Click += new System.EventHandler(this.fieldButton_Click);
			// 
			// orderButton
			// 
			this.orderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.orderButton.ForeImage = null;
			this.orderButton.Location = new System.Drawing.Point(696, 0);
			this.orderButton.Name = "orderButton";
			this.orderButton.Size = new System.Drawing.Size(120, 32);
			this.orderButton.TabIndex = 74;
			this.orderButton.Text = "並び順の初期化";
			this.orderButton.Click += new System.EventHandler(this.orderButton_Click);
			// 
			// countLabel
			// 
			this.countLabel.AutoSize = true;
			this.countLabel.BackColor = System.Drawing.Color.Transparent;
			this.countLabel.BackColorProperty = System.Drawing.SystemColors.Window;
			this.countLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
			this.countLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.countLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.countLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.countLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
			this.countLabel.Location = new System.Drawing.Point(15, 10);
			this.countLabel.Name = "countLabel";
			this.countLabel.Size = new System.Drawing.Size(61, 12);
			this.countLabel.TabIndex = 0;
			this.countLabel.Text = "0件を表示";
			// 
			// title4
			// 
			this.title4.Location = new System.Drawing.Point(0, 6);
			this.title4.Name = "title4";
			this.title4.Size = new System.Drawing.Size(110, 22);
			this.title4.TabIndex = 72;
			this.title4.TabStop = false;
			this.title4.Text = "検索結果";
			this.title4.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon;
			// 
			// pageControl1
			// 
			this.pageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pageControl1.DisplayCount = 100;
			this.pageControl1.Enabled = false;
			this.pageControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
			this.pageControl1.Location = new System.Drawing.Point(0, 38);
			this.pageControl1.MaxPageCount = 0;
			this.pageControl1.Name = "pageControl1";
			this.pageControl1.RecordCount = 0;
			this.pageControl1.SelectedPageNumber = 1;
			this.pageControl1.ShowDisplayCountControl = false;
			this.pageControl1.Size = new System.Drawing.Size(813, 21);
			this.pageControl1.StartPage = 1;
			this.pageControl1.TabIndex = 9;
			this.pageControl1.Text = "pageControl1";
			this.pageControl1.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
			this.pageControl1.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
			// 
			// spread_Sheet
			// 
			this.spread_Sheet.Reset();
			this.spread_Sheet.SheetName = "Sheet1";
			// 
			// pageControl2
			// 
			this.pageControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pageControl2.DisplayCount = 100;
			this.pageControl2.Enabled = false;
			this.pageControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
			this.pageControl2.Location = new System.Drawing.Point(0, 499);
			this.pageControl2.MaxPageCount = 0;
			this.pageControl2.Name = "pageControl2";
			this.pageControl2.RecordCount = 0;
			this.pageControl2.SelectedPageNumber = 1;
			this.pageControl2.ShowDisplayCountControl = true;
			this.pageControl2.Size = new System.Drawing.Size(813, 23);
			this.pageControl2.StartPage = 1;
			this.pageControl2.TabIndex = 11;
			this.pageControl2.Text = "pageControl2";
			this.pageControl2.DisplayCountChanged += new System.EventHandler(this.pageControl2_DisplayCountChanged);
			this.pageControl2.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
			this.pageControl2.PageRangeChanged += new System.EventHandler(this.pageControl2_PageRangeChanged);
			// 
			// CustomerAnalyzeCustomerSpread
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.fieldButton);
			this.Controls.Add(this.orderButton);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.title4);
			this.Controls.Add(this.pageControl1);
			this.Controls.Add(this.spread);
			this.Controls.Add(this.pageControl2);
			this.Name = "ComingAnalyzeCustomerSpread";
			this.Size = new System.Drawing.Size(813, 522);
			((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fieldButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orderButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Cloud.SalonFactory.Client.Controls.PageControl pageControl1;
		private FarPoint.Win.Spread.FpSpread spread;
		private FarPoint.Win.Spread.SheetView spread_Sheet;
		private Cloud.SalonFactory.Client.Controls.PageControl pageControl2;
		private Cloud.SalonFactory.Client.Controls.Button fieldButton;
		private Cloud.SalonFactory.Client.Controls.Button orderButton;
		private System.Windows.Forms.Panel panel2;
		private Cloud.SalonFactory.Client.Controls.ColorLabel countLabel;
		private Cloud.SalonFactory.Client.Controls.Title title4;
	}
}
