namespace Cloud.SalonFactory.Main.Shops.Controls
{
    partial class MailControl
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
            this.mailControl1 = new Cloud.SalonFactory.Client.Controls.MailControl();
            this.deleteButton = new Cloud.SalonFactory.Client.Controls.ButtonBase2();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            this.SuspendLayout();
            // 
            // mailControl1
            // 
            this.mailControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mailControl1.Location = new System.Drawing.Point(20, 3);
            this.mailControl1.Name = "mailControl1";
            this.mailControl1.Size = new System.Drawing.Size(212, 19);
            this.mailControl1.TabIndex = 0;
            this.mailControl1.ValueChanged += new System.EventHandler(this.mailControl1_ValueChanged);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deleteButton.DefaultImage = Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonD;
            this.deleteButton.DisableImage = Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonD;
            this.deleteButton.FocusImage = Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonF;
            this.deleteButton.Location = new System.Drawing.Point(234, 1);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(22, 22);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "buttonBase21";
            this.deleteButton.UnenableImage = Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonC;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // MailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.mailControl1);
            this.Name = "MailControl";
            this.Size = new System.Drawing.Size(259, 24);
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Client.Controls.MailControl mailControl1;
        private Client.Controls.ButtonBase2 deleteButton;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
