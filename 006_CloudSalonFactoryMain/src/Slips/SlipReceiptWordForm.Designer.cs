namespace Cloud.SalonFactory.Main.Slips
{
    partial class SlipReceiptWordForm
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
            if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlipReceiptWordForm));
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.templateNameEdit = new Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl();
            this.previewControl = new Cloud.SalonFactory.Main.Slips.Controls.VerticalPreviewControl();
            this.allSelectButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.label1 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.slipReceiptKindControl1 = new Cloud.SalonFactory.Main.Slips.Controls.SlipReceiptContentsControl();
            this.testPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.returnButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.addButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allSelectButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButton)).BeginInit();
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
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.templateNameEdit);
            this.frame1.Controls.Add(this.previewControl);
            this.frame1.Controls.Add(this.allSelectButton);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.slipReceiptKindControl1);
            this.frame1.Controls.Add(this.testPrintButton);
            this.frame1.Controls.Add(this.returnButton);
            this.frame1.Controls.Add(this.addButton);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(834, 633);
            this.frame1.TabIndex = 64;
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(323, 34);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 82;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // templateNameEdit
            // 
            this.templateNameEdit.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.templateNameEdit.Location = new System.Drawing.Point(132, 63);
            this.templateNameEdit.Name = "templateNameEdit";
            this.templateNameEdit.Size = new System.Drawing.Size(296, 21);
            this.templateNameEdit.TabIndex = 80;
            this.templateNameEdit.TextBoxMaxLength = 20;
            this.templateNameEdit.TextBoxWidth = 200;
            // 
            // previewControl
            // 
            this.previewControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl.Location = new System.Drawing.Point(432, 85);
            this.previewControl.Name = "previewControl";
            this.previewControl.Size = new System.Drawing.Size(362, 512);
            this.previewControl.SpreadFont = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.previewControl.TabIndex = 67;
            this.previewControl.PreviewModeChanged += new System.EventHandler(this.previewControl_PreviewModeChanged);
            this.previewControl.SelectedRowChanged += new System.EventHandler(this.previewControl_SelectedRowChanged);
            // 
            // allSelectButton
            // 
            this.allSelectButton.Location = new System.Drawing.Point(43, 86);
            this.allSelectButton.Name = "allSelectButton";
            this.allSelectButton.Size = new System.Drawing.Size(83, 20);
            this.allSelectButton.TabIndex = 66;
            this.allSelectButton.Text = "すべて選択";
            this.allSelectButton.Click += new System.EventHandler(this.allSelectButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(41, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 12);
            this.label1.TabIndex = 65;
            this.label1.Text = "テンプレート名：";
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(43, 26);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(274, 25);
            this.title1.TabIndex = 64;
            this.title1.TabStop = false;
            this.title1.Text = "タイトル";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.rejiIcon;
            // 
            // slipReceiptKindControl1
            // 
            this.slipReceiptKindControl1.Location = new System.Drawing.Point(36, 105);
            this.slipReceiptKindControl1.Name = "slipReceiptKindControl1";
            this.slipReceiptKindControl1.Size = new System.Drawing.Size(350, 492);
            this.slipReceiptKindControl1.TabIndex = 63;
            this.slipReceiptKindControl1.SelectedPanlesChanged += new System.EventHandler(this.slipReceiptKindControl1_SelectedKindsChanged);
            this.slipReceiptKindControl1.ContentsSChanged += new System.EventHandler(this.slipReceiptKindControl1_ContentsSChanged);
            // 
            // testPrintButton
            // 
            this.testPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.testPrintButton.BackColor = System.Drawing.Color.LightGray;
            this.testPrintButton.ForeImage = null;
            this.testPrintButton.Location = new System.Drawing.Point(530, 26);
            this.testPrintButton.Name = "testPrintButton";
            this.testPrintButton.Size = new System.Drawing.Size(130, 32);
            this.testPrintButton.TabIndex = 27;
            this.testPrintButton.Text = "テスト印刷";
            this.testPrintButton.Click += new System.EventHandler(this.testPrintButton_Click);
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.BackColor = System.Drawing.Color.LightGray;
            this.returnButton.ForeImage = null;
            this.returnButton.Location = new System.Drawing.Point(664, 26);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(130, 32);
            this.returnButton.TabIndex = 28;
            this.returnButton.Text = "変更前の内容に戻す";
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.addButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.addButton.Location = new System.Drawing.Point(392, 107);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(35, 252);
            this.addButton.TabIndex = 52;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(860, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // SlipReceiptWordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 728);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "SlipReceiptWordForm";
            this.Text = "ReceiptWordForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allSelectButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private Cloud.SalonFactory.Client.Controls.Button testPrintButton;
        private Cloud.SalonFactory.Client.Controls.Button returnButton;
        private Cloud.SalonFactory.Client.Controls.ButtonV addButton;
        private Cloud.SalonFactory.Main.Slips.Controls.SlipReceiptContentsControl slipReceiptKindControl1;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.ButtonSS allSelectButton;
        private Cloud.SalonFactory.Main.Slips.Controls.VerticalPreviewControl previewControl;
        private Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl templateNameEdit;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
    }
}
