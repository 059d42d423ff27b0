namespace Cloud.SalonFactory.Main.Slips.Controls
{
    partial class CommonNameContensControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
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

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonNameContensControl));
            this.commonNameTab1 = new Cloud.SalonFactory.Main.Slips.Controls.CommonNameTab();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameTab1)).BeginInit();
            this.commonNameTab1.SuspendLayout();
            this.SuspendLayout();
            // 
            // commonNameTab1
            // 
            this.commonNameTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.commonNameTab1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("commonNameTab1.BackgroundImage")));
            this.commonNameTab1.Controls.Add(this.panel1);
            this.commonNameTab1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.commonNameTab1.Location = new System.Drawing.Point(3, 3);
            this.commonNameTab1.Name = "commonNameTab1";
            this.commonNameTab1.Size = new System.Drawing.Size(356, 256);
            this.commonNameTab1.TabIndex = 0;
            this.commonNameTab1.TabClicked += new System.EventHandler(this.commonNameTab1_TabClicked);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(156, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(197, 250);
            this.panel1.TabIndex = 0;
            // 
            // CommonNameContensControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.commonNameTab1);
            this.Name = "CommonNameContensControl";
            this.Size = new System.Drawing.Size(362, 262);
            ((System.ComponentModel.ISupportInitialize)(this.commonNameTab1)).EndInit();
            this.commonNameTab1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonNameTab commonNameTab1;
        private System.Windows.Forms.Panel panel1;
    }
}
