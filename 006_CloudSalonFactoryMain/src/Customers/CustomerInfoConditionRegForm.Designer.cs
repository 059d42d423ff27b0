namespace Cloud.SalonFactory.Main.Customers
{
    partial class CustomerInfoConditionRegForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerInfoConditionRegForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.newConditionFrame2 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.layoutLabel1 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.clearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.label6 = new System.Windows.Forms.Label();
            this.newConditionNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.newConditionRemarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.customerSearchSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.customerSearchSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.titleLabel = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConditionFrame2)).BeginInit();
            this.newConditionFrame2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(612, 80);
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
            this.frame1.Controls.Add(this.newConditionFrame2);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.customerSearchSpread);
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Location = new System.Drawing.Point(12, 88);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(588, 588);
            this.frame1.TabIndex = 1;
            // 
            // newConditionFrame2
            // 
            this.newConditionFrame2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newConditionFrame2.BackColor = System.Drawing.Color.White;
            this.newConditionFrame2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("newConditionFrame2.BackgroundImage")));
            this.newConditionFrame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.newConditionFrame2.Controls.Add(this.layoutLabel1);
            this.newConditionFrame2.Controls.Add(this.clearButtonS);
            this.newConditionFrame2.Controls.Add(this.label6);
            this.newConditionFrame2.Controls.Add(this.newConditionNameTextBox);
            this.newConditionFrame2.Controls.Add(this.newConditionRemarkTextBox);
            this.newConditionFrame2.Controls.Add(this.label7);
            this.newConditionFrame2.Location = new System.Drawing.Point(32, 429);
            this.newConditionFrame2.Name = "newConditionFrame2";
            this.newConditionFrame2.Size = new System.Drawing.Size(522, 125);
            this.newConditionFrame2.TabIndex = 2;
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.None;
            this.layoutLabel1.EmptyTextHeight = 23;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.None;
            this.layoutLabel1.Location = new System.Drawing.Point(31, 22);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(283, 27);
            this.layoutLabel1.Space = 3;
            this.layoutLabel1.TabIndex = 0;
            this.layoutLabel1.Text = "保存する検索条件の名前を入力してください。\n（同一の条件名が既に存在する場合は、登録できません。）";
            // 
            // clearButtonS
            // 
            this.clearButtonS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButtonS.Location = new System.Drawing.Point(434, 22);
            this.clearButtonS.Name = "clearButtonS";
            this.clearButtonS.Size = new System.Drawing.Size(60, 22);
            this.clearButtonS.TabIndex = 5;
            this.clearButtonS.Text = "クリア";
            this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(71, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "条件名";
            // 
            // newConditionNameTextBox
            // 
            this.newConditionNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newConditionNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.newConditionNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.newConditionNameTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.All;
            this.newConditionNameTextBox.Location = new System.Drawing.Point(130, 61);
            this.newConditionNameTextBox.Name = "newConditionNameTextBox";
            this.newConditionNameTextBox.Size = new System.Drawing.Size(254, 19);
            this.newConditionNameTextBox.TabIndex = 2;
            // 
            // newConditionRemarkTextBox
            // 
            this.newConditionRemarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newConditionRemarkTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.newConditionRemarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.newConditionRemarkTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.All;
            this.newConditionRemarkTextBox.Location = new System.Drawing.Point(130, 86);
            this.newConditionRemarkTextBox.Name = "newConditionRemarkTextBox";
            this.newConditionRemarkTextBox.Size = new System.Drawing.Size(254, 19);
            this.newConditionRemarkTextBox.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(71, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "説明";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(34, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "既存の顧客検索条件一覧";
            // 
            // customerSearchSpread
            // 
            this.customerSearchSpread.AccessibleDescription = "customerSearchSpread, Sheet1, Row 0, Column 0, ";
            this.customerSearchSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customerSearchSpread.BackColor = System.Drawing.Color.White;
            this.customerSearchSpread.Location = new System.Drawing.Point(36, 78);
            this.customerSearchSpread.Name = "customerSearchSpread";
            this.customerSearchSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customerSearchSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.customerSearchSpread_Sheet});
            this.customerSearchSpread.Size = new System.Drawing.Size(514, 345);
            this.customerSearchSpread.TabIndex = 1;
            // 
            // customerSearchSpread_Sheet
            // 
            this.customerSearchSpread_Sheet.Reset();
            this.customerSearchSpread_Sheet.SheetName = "Sheet1";
            // 
            // titleLabel
            // 
            this.titleLabel.IsAvailable = false;
            this.titleLabel.Location = new System.Drawing.Point(36, 29);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(200, 22);
            this.titleLabel.TabIndex = 161;
            this.titleLabel.TabStop = false;
            this.titleLabel.Text = "顧客検索条件";
            this.titleLabel.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon;
            // 
            // CustomerInfoConditionRegForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 688);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CustomerInfoConditionRegForm";
            this.Text = "CustomerInfoOrderRegForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConditionFrame2)).EndInit();
            this.newConditionFrame2.ResumeLayout(false);
            this.newConditionFrame2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.ResumeLayout(false);

        }

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle titleLabel;
        private Cloud.SalonFactory.Main.Common.FpSpread2 customerSearchSpread;
        private FarPoint.Win.Spread.SheetView customerSearchSpread_Sheet;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.Frame2 newConditionFrame2;
        private System.Windows.Forms.Label label6;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox newConditionNameTextBox;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox newConditionRemarkTextBox;
        private System.Windows.Forms.Label label7;
        private Cloud.SalonFactory.Client.Controls.ButtonS clearButtonS;
        private Cloud.SalonFactory.Client.Controls.LayoutLabel layoutLabel1;
    }
}
