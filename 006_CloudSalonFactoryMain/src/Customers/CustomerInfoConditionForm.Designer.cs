namespace Cloud.SalonFactory.Main.Customers
{
    partial class CustomerInfoConditionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerInfoConditionForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.newConditionFrame2 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.layoutLabel1 = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.clearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.label6 = new System.Windows.Forms.Label();
            this.newConditionNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.newConditionRemarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.deleteButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.conditionNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.conditionRemarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.customerSearchSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.customerSearchSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.line15 = new Cloud.SalonFactory.Client.Controls.Line();
            this.conditionSpread = new Cloud.SalonFactory.Main.Common.ConditionSpread();
            this.conditionSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.titleLabel = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConditionFrame2)).BeginInit();
            this.newConditionFrame2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(962, 80);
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
            this.frame1.Controls.Add(this.updateButton);
            this.frame1.Controls.Add(this.deleteButton);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.conditionNameTextBox);
            this.frame1.Controls.Add(this.conditionRemarkTextBox);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.customerSearchSpread);
            this.frame1.Controls.Add(this.line15);
            this.frame1.Controls.Add(this.conditionSpread);
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Location = new System.Drawing.Point(12, 88);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(938, 588);
            this.frame1.TabIndex = 1;
            // 
            // newConditionFrame2
            // 
            this.newConditionFrame2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.layoutLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Control;
            this.layoutLabel1.EmptyTextHeight = 23;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Inherit;
            this.layoutLabel1.Location = new System.Drawing.Point(31, 22);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(306, 27);
            this.layoutLabel1.Space = 3;
            this.layoutLabel1.TabIndex = 0;
            this.layoutLabel1.Text = "保存する検索条件の名前を入力してください。\n（同一の条件名が既に存在する場合は、上書き登録されます。）";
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
            this.label6.Location = new System.Drawing.Point(78, 65);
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
            this.newConditionNameTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.Unlimited;
            this.newConditionNameTextBox.Location = new System.Drawing.Point(128, 61);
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
            this.newConditionRemarkTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.Unlimited;
            this.newConditionRemarkTextBox.Location = new System.Drawing.Point(128, 86);
            this.newConditionRemarkTextBox.Name = "newConditionRemarkTextBox";
            this.newConditionRemarkTextBox.Size = new System.Drawing.Size(254, 19);
            this.newConditionRemarkTextBox.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(78, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "説明";
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.ForeImage = null;
            this.updateButton.Location = new System.Drawing.Point(760, 25);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(70, 32);
            this.updateButton.TabIndex = 11;
            this.updateButton.Text = "更新";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.ForeImage = null;
            this.deleteButton.Location = new System.Drawing.Point(834, 25);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(70, 32);
            this.deleteButton.TabIndex = 12;
            this.deleteButton.Text = "削除";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(601, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "条件名";
            // 
            // conditionNameTextBox
            // 
            this.conditionNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.conditionNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.conditionNameTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.Unlimited;
            this.conditionNameTextBox.Location = new System.Drawing.Point(651, 88);
            this.conditionNameTextBox.Name = "conditionNameTextBox";
            this.conditionNameTextBox.Size = new System.Drawing.Size(253, 19);
            this.conditionNameTextBox.TabIndex = 6;
            // 
            // conditionRemarkTextBox
            // 
            this.conditionRemarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionRemarkTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.conditionRemarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.conditionRemarkTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.Unlimited;
            this.conditionRemarkTextBox.Location = new System.Drawing.Point(651, 113);
            this.conditionRemarkTextBox.Name = "conditionRemarkTextBox";
            this.conditionRemarkTextBox.Size = new System.Drawing.Size(253, 19);
            this.conditionRemarkTextBox.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(601, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "説明";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(599, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "顧客検索条件詳細";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(599, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "条件内容";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(34, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "顧客検索条件一覧";
            // 
            // customerSearchSpread
            // 
            this.customerSearchSpread.AccessibleDescription = "customerSearchSpread, Sheet1, Row 0, Column 0, ";
            this.customerSearchSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            // line15
            // 
            this.line15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.line15.Location = new System.Drawing.Point(575, 29);
            this.line15.Name = "line15";
            this.line15.Size = new System.Drawing.Size(1, 522);
            this.line15.TabIndex = 3;
            this.line15.Text = "line15";
            // 
            // conditionSpread
            // 
            this.conditionSpread.AccessibleDescription = "conditionSpread, Sheet1, Row 0, Column 0, ";
            this.conditionSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionSpread.BackColor = System.Drawing.Color.White;
            this.conditionSpread.Location = new System.Drawing.Point(601, 161);
            this.conditionSpread.Name = "conditionSpread";
            this.conditionSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.conditionSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.conditionSpread_Sheet});
            this.conditionSpread.Size = new System.Drawing.Size(303, 390);
            this.conditionSpread.TabIndex = 10;
            // 
            // conditionSpread_Sheet
            // 
            this.conditionSpread_Sheet.Reset();
            this.conditionSpread_Sheet.SheetName = "Sheet1";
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
            // CustomerInfoConditionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 688);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CustomerInfoConditionForm";
            this.Text = "CustomerInfoOrderForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConditionFrame2)).EndInit();
            this.newConditionFrame2.ResumeLayout(false);
            this.newConditionFrame2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSearchSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Client.Controls.DefaultMenu defaultMenu;
        private Client.Controls.Frame frame1;
        private Client.Controls.OptionTitle titleLabel;
        private Common.ConditionSpread conditionSpread;
        private FarPoint.Win.Spread.SheetView conditionSpread_Sheet;
        private Client.Controls.Line line15;
        private Common.FpSpread2 customerSearchSpread;
        private FarPoint.Win.Spread.SheetView customerSearchSpread_Sheet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Client.Controls.LimitTextBox conditionNameTextBox;
        private Client.Controls.LimitTextBox conditionRemarkTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Client.Controls.Button updateButton;
        private Client.Controls.Button deleteButton;
        private Client.Controls.Frame2 newConditionFrame2;
        private System.Windows.Forms.Label label6;
        private Client.Controls.LimitTextBox newConditionNameTextBox;
        private Client.Controls.LimitTextBox newConditionRemarkTextBox;
        private System.Windows.Forms.Label label7;
        private Client.Controls.ButtonS clearButtonS;
        private Client.Controls.LayoutLabel layoutLabel1;
    }
}
