namespace Cloud.SalonFactory.Main.Slips.Controls
{
    partial class QuessionnaireContentsControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.chargePanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.inDatePanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.introducerPanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.salesPanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.mailPanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.telPanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.birthDayPanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.addressPanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.namePanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.kanaPanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.freePanel = new Cloud.SalonFactory.Main.Slips.Controls.ReceiptContentsKindPanel();
            this.freeTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.panel1.SuspendLayout();
            this.freePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.line2);
            this.panel1.Controls.Add(this.chargePanel);
            this.panel1.Controls.Add(this.inDatePanel);
            this.panel1.Controls.Add(this.introducerPanel);
            this.panel1.Controls.Add(this.salesPanel);
            this.panel1.Controls.Add(this.mailPanel);
            this.panel1.Controls.Add(this.telPanel);
            this.panel1.Controls.Add(this.birthDayPanel);
            this.panel1.Controls.Add(this.addressPanel);
            this.panel1.Controls.Add(this.namePanel);
            this.panel1.Controls.Add(this.kanaPanel);
            this.panel1.Controls.Add(this.line1);
            this.panel1.Controls.Add(this.line3);
            this.panel1.Controls.Add(this.freePanel);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(349, 317);
            this.panel1.TabIndex = 61;
            // 
            // chargePanel
            // 
            this.chargePanel.Location = new System.Drawing.Point(4, 26);
            this.chargePanel.Name = "chargePanel";
            this.chargePanel.PatsTitleText = "アンケート担当者";
            this.chargePanel.ReceiptContentsKind = null;
            this.chargePanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.chargePanel.Size = new System.Drawing.Size(325, 23);
            this.chargePanel.TabIndex = 91;
            this.chargePanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // inDatePanel
            // 
            this.inDatePanel.Location = new System.Drawing.Point(4, 3);
            this.inDatePanel.Name = "inDatePanel";
            this.inDatePanel.PatsTitleText = "ご来店日時";
            this.inDatePanel.ReceiptContentsKind = null;
            this.inDatePanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.inDatePanel.Size = new System.Drawing.Size(325, 23);
            this.inDatePanel.TabIndex = 90;
            this.inDatePanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // introducerPanel
            // 
            this.introducerPanel.Location = new System.Drawing.Point(4, 187);
            this.introducerPanel.Name = "introducerPanel";
            this.introducerPanel.PatsTitleText = "紹介者";
            this.introducerPanel.ReceiptContentsKind = null;
            this.introducerPanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.introducerPanel.Size = new System.Drawing.Size(325, 23);
            this.introducerPanel.TabIndex = 89;
            this.introducerPanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // salesPanel
            // 
            this.salesPanel.Location = new System.Drawing.Point(4, 292);
            this.salesPanel.Name = "salesPanel";
            this.salesPanel.PatsTitleText = "メール配信";
            this.salesPanel.ReceiptContentsKind = null;
            this.salesPanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.salesPanel.Size = new System.Drawing.Size(325, 23);
            this.salesPanel.TabIndex = 88;
            this.salesPanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // mailPanel
            // 
            this.mailPanel.Location = new System.Drawing.Point(4, 164);
            this.mailPanel.Name = "mailPanel";
            this.mailPanel.PatsTitleText = "メール";
            this.mailPanel.ReceiptContentsKind = null;
            this.mailPanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.mailPanel.Size = new System.Drawing.Size(325, 23);
            this.mailPanel.TabIndex = 87;
            this.mailPanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // telPanel
            // 
            this.telPanel.Location = new System.Drawing.Point(4, 141);
            this.telPanel.Name = "telPanel";
            this.telPanel.PatsTitleText = "電話番号";
            this.telPanel.ReceiptContentsKind = null;
            this.telPanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.telPanel.Size = new System.Drawing.Size(325, 23);
            this.telPanel.TabIndex = 86;
            this.telPanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // birthDayPanel
            // 
            this.birthDayPanel.Location = new System.Drawing.Point(4, 95);
            this.birthDayPanel.Name = "birthDayPanel";
            this.birthDayPanel.PatsTitleText = "生年月日";
            this.birthDayPanel.ReceiptContentsKind = null;
            this.birthDayPanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.birthDayPanel.Size = new System.Drawing.Size(325, 23);
            this.birthDayPanel.TabIndex = 85;
            this.birthDayPanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // addressPanel
            // 
            this.addressPanel.Location = new System.Drawing.Point(4, 118);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.PatsTitleText = "住所";
            this.addressPanel.ReceiptContentsKind = null;
            this.addressPanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.addressPanel.Size = new System.Drawing.Size(325, 23);
            this.addressPanel.TabIndex = 84;
            this.addressPanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // namePanel
            // 
            this.namePanel.Location = new System.Drawing.Point(4, 72);
            this.namePanel.Name = "namePanel";
            this.namePanel.PatsTitleText = "お名前";
            this.namePanel.ReceiptContentsKind = null;
            this.namePanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.namePanel.Size = new System.Drawing.Size(325, 23);
            this.namePanel.TabIndex = 83;
            this.namePanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // kanaPanel
            // 
            this.kanaPanel.Location = new System.Drawing.Point(4, 49);
            this.kanaPanel.Name = "kanaPanel";
            this.kanaPanel.PatsTitleText = "フリガナ";
            this.kanaPanel.ReceiptContentsKind = null;
            this.kanaPanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.kanaPanel.Size = new System.Drawing.Size(325, 23);
            this.kanaPanel.TabIndex = 82;
            this.kanaPanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // line1
            // 
            this.line1.Location = new System.Drawing.Point(3, 3);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1, 313);
            this.line1.TabIndex = 79;
            this.line1.Text = "line1";
            // 
            // line2
            // 
            this.line2.Location = new System.Drawing.Point(328, 3);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(1, 313);
            this.line2.TabIndex = 81;
            this.line2.Text = "line2";
            // 
            // line3
            // 
            this.line3.Location = new System.Drawing.Point(4, 315);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(314, 1);
            this.line3.TabIndex = 80;
            this.line3.Text = "line3";
            // 
            // freePanel
            // 
            this.freePanel.Controls.Add(this.freeTextBox);
            this.freePanel.Location = new System.Drawing.Point(5, 210);
            this.freePanel.Name = "freePanel";
            this.freePanel.PatsTitleText = "自由入力";
            this.freePanel.ReceiptContentsKind = null;
            this.freePanel.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.freePanel.Size = new System.Drawing.Size(324, 82);
            this.freePanel.TabIndex = 75;
            this.freePanel.Click += new System.EventHandler(this.salesPanel_Click);
            // 
            // freeTextBox
            // 
            this.freeTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.freeTextBox.Location = new System.Drawing.Point(5, 26);
            this.freeTextBox.Multiline = true;
            this.freeTextBox.Name = "freeTextBox";
            this.freeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.freeTextBox.Size = new System.Drawing.Size(287, 53);
            this.freeTextBox.TabIndex = 13;
            this.freeTextBox.Enter += new System.EventHandler(this.freeTextBox_Enter);
            this.freeTextBox.TextChanged += new System.EventHandler(this.freeTextBox_TextChanged);
            // 
            // QuessionnaireContentsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "QuessionnaireContentsControl";
            this.Size = new System.Drawing.Size(353, 318);
            this.panel1.ResumeLayout(false);
            this.freePanel.ResumeLayout(false);
            this.freePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ReceiptContentsKindPanel namePanel;
        private ReceiptContentsKindPanel kanaPanel;
        private Client.Controls.Line line1;
        private Client.Controls.Line line2;
        private Client.Controls.Line line3;
        private ReceiptContentsKindPanel freePanel;
        private Client.Controls.LimitTextBox freeTextBox;
        private ReceiptContentsKindPanel birthDayPanel;
        private ReceiptContentsKindPanel addressPanel;
        private ReceiptContentsKindPanel introducerPanel;
        private ReceiptContentsKindPanel salesPanel;
        private ReceiptContentsKindPanel mailPanel;
        private ReceiptContentsKindPanel telPanel;
        private ReceiptContentsKindPanel chargePanel;
        private ReceiptContentsKindPanel inDatePanel;
    }
}
