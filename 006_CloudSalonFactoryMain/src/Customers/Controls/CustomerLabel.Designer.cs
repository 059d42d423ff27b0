using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Customers.Controls {
    partial class CustomerLabel {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.label = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.detailButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            ((System.ComponentModel.ISupportInitialize)(this.detailButton)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoEllipsis = true;
            this.label.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Empty;
            this.label.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Enabled;
            this.label.Location = new System.Drawing.Point(0, 4);
            this.label.MaximumSize = new System.Drawing.Size(198, 12);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(83, 12);
            this.label.TabIndex = 0;
            this.label.Text = "label";
            this.label.WordWrap = false;
            // 
            // detailButton
            // 
            this.detailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detailButton.Location = new System.Drawing.Point(89, 0);
            this.detailButton.Name = "detailButton";
            this.detailButton.Size = new System.Drawing.Size(62, 20);
            this.detailButton.TabIndex = 1;
            this.detailButton.Text = "顧客詳細";
            this.detailButton.Click += new System.EventHandler(this.detailButton_Click);
            // 
            // CustomerLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Controls.Add(this.detailButton);
            this.Name = "CustomerLabel";
            this.Size = new System.Drawing.Size(152, 21);
            ((System.ComponentModel.ISupportInitialize)(this.detailButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ToolTipLabel label;
        private ButtonSS detailButton;

    }
}
