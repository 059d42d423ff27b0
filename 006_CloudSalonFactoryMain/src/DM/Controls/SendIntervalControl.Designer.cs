namespace Cloud.SalonFactory.Main.DM.Controls
{
    partial class SendIntervalControl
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textLabel = new System.Windows.Forms.Label();
            this.intervalNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Location = new System.Drawing.Point(0, 4);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(51, 12);
            this.textLabel.TabIndex = 57;
            this.textLabel.Text = "来店日の";
            this.textLabel.SizeChanged += new System.EventHandler(this.textLabel_SizeChanged);
            this.textLabel.TextChanged += new System.EventHandler(this.textLabel_TextChanged);
            // 
            // intervalNumeric
            // 
            this.intervalNumeric.AllowEmpty = false;
            this.intervalNumeric.ButtonPosition = 3;
            this.intervalNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalNumeric.Location = new System.Drawing.Point(57, 0);
            this.intervalNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.intervalNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.intervalNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalNumeric.Name = "intervalNumeric";
            this.intervalNumeric.Size = new System.Drawing.Size(95, 20);
            this.intervalNumeric.TabIndex = 58;
            this.intervalNumeric.UnitText = "日前";
            this.intervalNumeric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.intervalNumeric.ValueChanged += new System.EventHandler(this.intervalNumeric_ValueChanged);
            // 
            // SendIntervalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.intervalNumeric);
            this.Controls.Add(this.textLabel);
            this.Name = "SendIntervalControl";
            this.Size = new System.Drawing.Size(154, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label textLabel;
        private Client.Controls.Numeric2 intervalNumeric;
    }
}
