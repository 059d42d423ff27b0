namespace Cloud.SalonFactory.Main.Analyzes
{
    partial class MenuSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuSettingForm));
            this.okeyButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.menuTreeViewCheckControl = new Cloud.SalonFactory.Client.Controls.MenuTreeViewCheckControl();
            this.goodsAllCheckBox = new System.Windows.Forms.CheckBox();
            this.serviceAllCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okeyButton
            // 
            this.okeyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okeyButton.ForeImage = null;
            this.okeyButton.Location = new System.Drawing.Point(77, 257);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(80, 32);
            this.okeyButton.TabIndex = 8;
            this.okeyButton.Text = "OK";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(161, 257);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(37, 28);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(206, 27);
            this.title1.TabIndex = 10;
            this.title1.TabStop = false;
            this.title1.Text = "表示するメニューの選択";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.menuTreeViewCheckControl);
            this.frame1.Controls.Add(this.goodsAllCheckBox);
            this.frame1.Controls.Add(this.serviceAllCheckBox);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Controls.Add(this.okeyButton);
            this.frame1.Location = new System.Drawing.Point(11, 11);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(280, 326);
            this.frame1.TabIndex = 6;
            // 
            // menuTreeViewCheckControl
            // 
            this.menuTreeViewCheckControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuTreeViewCheckControl.CheckBoxes = true;
            this.menuTreeViewCheckControl.CouplingAllCheckBox = null;
            this.menuTreeViewCheckControl.CouplingGoodsAllCheckBox = this.goodsAllCheckBox;
            this.menuTreeViewCheckControl.CouplingServiceAllCheckBox = this.serviceAllCheckBox;
            this.menuTreeViewCheckControl.Location = new System.Drawing.Point(37, 81);
            this.menuTreeViewCheckControl.Name = "menuTreeViewCheckControl";
            this.menuTreeViewCheckControl.Size = new System.Drawing.Size(204, 158);
            this.menuTreeViewCheckControl.TabIndex = 32;
            // 
            // goodsAllCheckBox
            // 
            this.goodsAllCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodsAllCheckBox.AutoSize = true;
            this.goodsAllCheckBox.Location = new System.Drawing.Point(166, 64);
            this.goodsAllCheckBox.Name = "goodsAllCheckBox";
            this.goodsAllCheckBox.Size = new System.Drawing.Size(77, 16);
            this.goodsAllCheckBox.TabIndex = 31;
            this.goodsAllCheckBox.Text = "商品すべて";
            this.goodsAllCheckBox.UseVisualStyleBackColor = true;
            // 
            // serviceAllCheckBox
            // 
            this.serviceAllCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceAllCheckBox.AutoSize = true;
            this.serviceAllCheckBox.Location = new System.Drawing.Point(86, 64);
            this.serviceAllCheckBox.Name = "serviceAllCheckBox";
            this.serviceAllCheckBox.Size = new System.Drawing.Size(77, 16);
            this.serviceAllCheckBox.TabIndex = 30;
            this.serviceAllCheckBox.Text = "技術すべて";
            this.serviceAllCheckBox.UseVisualStyleBackColor = true;
            // 
            // MenuSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 349);
            this.Controls.Add(this.frame1);
            this.Name = "MenuSettingForm";
            this.Text = "MenuSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Button okeyButton;
        private Cloud.SalonFactory.Client.Controls.Button cancelButton;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.MenuTreeViewCheckControl menuTreeViewCheckControl;
        private System.Windows.Forms.CheckBox goodsAllCheckBox;
        private System.Windows.Forms.CheckBox serviceAllCheckBox;
    }
}
