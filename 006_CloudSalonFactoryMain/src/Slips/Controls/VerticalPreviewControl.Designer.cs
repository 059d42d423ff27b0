namespace Cloud.SalonFactory.Main.Slips.Controls {
	partial class VerticalPreviewControl {

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			FarPoint.Win.Spread.CellType.RichTextCellType richTextCellType1 = new FarPoint.Win.Spread.CellType.RichTextCellType();
			this.layoutSpread = new FarPoint.Win.Spread.FpSpread();
			this.layoutSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.previewCheckBox = new System.Windows.Forms.CheckBox();
			this.deleteButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
			this.downButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.upButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.rect3Button = new RuledLineButton();
			this.rect2Button = new RuledLineButton();
			this.rect1Button = new RuledLineButton();
			this.pointLineButton = new RuledLineButton();
			this.normalLineButton = new RuledLineButton();
			this.boldLineButton = new RuledLineButton();
			this.attributeTool = new AttributeToolL();
			((System.ComponentModel.ISupportInitialize)(this.layoutSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutSpread_Sheet)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.downButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rect3Button)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rect2Button)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rect1Button)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pointLineButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.normalLineButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.boldLineButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attributeTool)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutSpread
			// 
			this.layoutSpread.AccessibleDescription = "receiptPreviewSpread, Sheet1, Row 0, Column 0, ";
			this.layoutSpread.AllowDrop = true;
			this.layoutSpread.BackColor = System.Drawing.Color.White;
			this.layoutSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.layoutSpread.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.layoutSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.layoutSpread.Location = new System.Drawing.Point(0, 0);
			this.layoutSpread.Name = "layoutSpread";
			this.layoutSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.layoutSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.layoutSpread_Sheet});
			this.layoutSpread.Size = new System.Drawing.Size(288, 539);
			this.layoutSpread.TabIndex = 71;
			this.layoutSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// 
			// layoutSpread_Sheet
			// 
			this.layoutSpread_Sheet.Reset();
			this.layoutSpread_Sheet.SheetName = "Sheet1";
			this.layoutSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.layoutSpread_Sheet.Cells.Get(0, 0).CellType = richTextCellType1;
			this.layoutSpread_Sheet.Cells.Get(0, 0).Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.layoutSpread_Sheet.Cells.Get(0, 0).Value = "{\\rtf1\\ansi\\ansicpg932\\deff0\\deflang1033\\deflangfe1041{\\fonttbl{\\f0\\fnil\\fcharset128 \\'82\\'6c\\'82\\'72 \\'83\\'53\\'83\\'56\\'83\\'62\\'83\\'4e;}}\r\n\\viewkind4\\uc1\\pard\\lang1041\\b\\f0\\fs18 ai\\b0 ueo\\par\r\n}\r\n";
			this.layoutSpread_Sheet.Columns.Get(0).Width = 437F;
			((FarPoint.Win.Spread.Column)(this.layoutSpread_Sheet.RowHeader.Columns.Default)).Resizable = false;
			this.layoutSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.AutoScroll = true;
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.layoutSpread);
			this.panel1.Location = new System.Drawing.Point(3, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 545);
			this.panel1.TabIndex = 81;
			// 
			// previewCheckBox
			// 
			this.previewCheckBox.AutoSize = true;
			this.previewCheckBox.Location = new System.Drawing.Point(3, 5);
			this.previewCheckBox.Name = "previewCheckBox";
			this.previewCheckBox.Size = new System.Drawing.Size(68, 16);
			this.previewCheckBox.TabIndex = 72;
			this.previewCheckBox.Text = "プレビュー";
			this.previewCheckBox.UseVisualStyleBackColor = true;
			this.previewCheckBox.CheckedChanged += new System.EventHandler(this.previewCheckBox_CheckedChanged);
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.deleteButton.Location = new System.Drawing.Point(266, 1);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(49, 22);
			this.deleteButton.TabIndex = 79;
			this.deleteButton.Text = "削除";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// downButton
			// 
			this.downButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.downButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleD;
			this.downButton.Location = new System.Drawing.Point(317, 58);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(42, 32);
			this.downButton.TabIndex = 78;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// upButton
			// 
			this.upButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.upButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleU;
			this.upButton.Location = new System.Drawing.Point(317, 25);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(42, 32);
			this.upButton.TabIndex = 77;
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// rect3Button
			// 
			this.rect3Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rect3Button.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect3D;
			this.rect3Button.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect3G;
			this.rect3Button.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect3F;
			this.rect3Button.Location = new System.Drawing.Point(317, 481);
			this.rect3Button.Name = "rect3Button";
			this.rect3Button.Size = new System.Drawing.Size(42, 22);
			this.rect3Button.TabIndex = 87;
			this.rect3Button.Text = "ruledLineButton3";
			this.rect3Button.Click += new System.EventHandler(this.rect3Button_Click);
			// 
			// rect2Button
			// 
			this.rect2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rect2Button.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect2D;
			this.rect2Button.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect2G;
			this.rect2Button.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect2F;
			this.rect2Button.Location = new System.Drawing.Point(317, 457);
			this.rect2Button.Name = "rect2Button";
			this.rect2Button.Size = new System.Drawing.Size(42, 22);
			this.rect2Button.TabIndex = 86;
			this.rect2Button.Text = "ruledLineButton3";
			this.rect2Button.Click += new System.EventHandler(this.rect2Button_Click);
			// 
			// rect1Button
			// 
			this.rect1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rect1Button.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect1D;
			this.rect1Button.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect1G;
			this.rect1Button.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.Rect1F;
			this.rect1Button.Location = new System.Drawing.Point(317, 433);
			this.rect1Button.Name = "rect1Button";
			this.rect1Button.Size = new System.Drawing.Size(42, 22);
			this.rect1Button.TabIndex = 85;
			this.rect1Button.Text = "ruledLineButton3";
			this.rect1Button.Click += new System.EventHandler(this.rect1Button_Click);
			// 
			// pointLineButton
			// 
			this.pointLineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pointLineButton.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.PointLineD;
			this.pointLineButton.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.PointLineG;
			this.pointLineButton.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.PointLineF;
			this.pointLineButton.Location = new System.Drawing.Point(317, 407);
			this.pointLineButton.Name = "pointLineButton";
			this.pointLineButton.Size = new System.Drawing.Size(42, 22);
			this.pointLineButton.TabIndex = 84;
			this.pointLineButton.Text = "ruledLineButton3";
			this.pointLineButton.Click += new System.EventHandler(this.pointLineButton_Click);
			// 
			// normalLineButton
			// 
			this.normalLineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.normalLineButton.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.NormalLineD;
			this.normalLineButton.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.NormalLineG;
			this.normalLineButton.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.NormalLineF;
			this.normalLineButton.Location = new System.Drawing.Point(317, 383);
			this.normalLineButton.Name = "normalLineButton";
			this.normalLineButton.Size = new System.Drawing.Size(42, 22);
			this.normalLineButton.TabIndex = 83;
			this.normalLineButton.Text = "ruledLineButton2";
			this.normalLineButton.Click += new System.EventHandler(this.normalLineButton_Click);
			// 
			// boldLineButton
			// 
			this.boldLineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.boldLineButton.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.BoldLineD;
			this.boldLineButton.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.BoldLineG;
			this.boldLineButton.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.BoldLineF;
			this.boldLineButton.Location = new System.Drawing.Point(317, 359);
			this.boldLineButton.Name = "boldLineButton";
			this.boldLineButton.Size = new System.Drawing.Size(42, 22);
			this.boldLineButton.TabIndex = 82;
			this.boldLineButton.Text = "ruledLineButton1";
			this.boldLineButton.Click += new System.EventHandler(this.boldLineButton_Click);
			// 
			// attributeTool
			// 
			this.attributeTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.attributeTool.Location = new System.Drawing.Point(317, 92);
			this.attributeTool.Name = "attributeTool";
			this.attributeTool.Size = new System.Drawing.Size(42, 265);
			this.attributeTool.TabIndex = 73;
			this.attributeTool.TabStop = false;
			this.attributeTool.Click += new ReceiptToolClickEventHandler(this.attributeTool_Click);
			// 
			// VerticalPreviewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rect3Button);
			this.Controls.Add(this.rect2Button);
			this.Controls.Add(this.rect1Button);
			this.Controls.Add(this.pointLineButton);
			this.Controls.Add(this.normalLineButton);
			this.Controls.Add(this.boldLineButton);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.downButton);
			this.Controls.Add(this.upButton);
			this.Controls.Add(this.attributeTool);
			this.Controls.Add(this.previewCheckBox);
			this.Name = "VerticalPreviewControl";
			this.Size = new System.Drawing.Size(365, 573);
			((System.ComponentModel.ISupportInitialize)(this.layoutSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutSpread_Sheet)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.downButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rect3Button)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rect2Button)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rect1Button)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pointLineButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.normalLineButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.boldLineButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attributeTool)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private FarPoint.Win.Spread.FpSpread layoutSpread;
		private FarPoint.Win.Spread.SheetView layoutSpread_Sheet;
		private System.Windows.Forms.Panel panel1;
		private Cloud.SalonFactory.Client.Controls.Button downButton;
		private Cloud.SalonFactory.Client.Controls.Button upButton;
		private AttributeToolL attributeTool;
		private Cloud.SalonFactory.Client.Controls.ButtonS deleteButton;
		private System.Windows.Forms.CheckBox previewCheckBox;
		private RuledLineButton pointLineButton;
		private RuledLineButton normalLineButton;
		private RuledLineButton boldLineButton;
		private RuledLineButton rect1Button;
		private RuledLineButton rect2Button;
		private RuledLineButton rect3Button;
	}
}
