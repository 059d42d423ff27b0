namespace Cloud.SalonFactory.Main.Shops.Controls
{
    partial class MailTimeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Cloud.SalonFactory.Common.Types.Time timeValue3 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time timeValue2 = new Cloud.SalonFactory.Common.Types.Time();
            Cloud.SalonFactory.Common.Types.Time timeValue1 = new Cloud.SalonFactory.Common.Types.Time();
            this.time3 = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.time2 = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.time1 = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // time3
            // 
            this.time3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.time3.Enabled = false;
            this.time3.Hour = 19;
            this.time3.Location = new System.Drawing.Point(80, 49);
            this.time3.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.time3.MinuteIncrement = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.time3.Minutes = 20;
            this.time3.Name = "time3";
            this.time3.Size = new System.Drawing.Size(104, 20);
            this.time3.TabIndex = 13;
            timeValue3.Hour = 19;
            timeValue3.Minute = 20;
            this.time3.Value = timeValue3;
            this.time3.ZeroReturn = false;
            this.time3.ValueChanged += new System.EventHandler(this.time_ValueChanged);
            // 
            // time2
            // 
            this.time2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.time2.Enabled = false;
            this.time2.Hour = 19;
            this.time2.Location = new System.Drawing.Point(80, 25);
            this.time2.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.time2.MinuteIncrement = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.time2.Minutes = 20;
            this.time2.Name = "time2";
            this.time2.Size = new System.Drawing.Size(104, 20);
            this.time2.TabIndex = 12;
            timeValue2.Hour = 19;
            timeValue2.Minute = 20;
            this.time2.Value = timeValue2;
            this.time2.ZeroReturn = false;
            this.time2.ValueChanged += new System.EventHandler(this.time_ValueChanged);
            // 
            // time1
            // 
            this.time1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.time1.Enabled = false;
            this.time1.Hour = 19;
            this.time1.Location = new System.Drawing.Point(80, 1);
            this.time1.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.time1.MinuteIncrement = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.time1.Minutes = 20;
            this.time1.Name = "time1";
            this.time1.Size = new System.Drawing.Size(104, 20);
            this.time1.TabIndex = 11;
            timeValue1.Hour = 19;
            timeValue1.Minute = 20;
            this.time1.Value = timeValue1;
            this.time1.ZeroReturn = false;
            this.time1.ValueChanged += new System.EventHandler(this.time_ValueChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(3, 52);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(54, 16);
            this.checkBox3.TabIndex = 10;
            this.checkBox3.Text = "設定3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(3, 27);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(54, 16);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "設定2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(54, 16);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "設定1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckChanged);
            // 
            // MailTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.time3);
            this.Controls.Add(this.time2);
            this.Controls.Add(this.time1);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Name = "MailTimeControl";
            this.Size = new System.Drawing.Size(187, 72);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Cloud.SalonFactory.Client.Controls.TimeHMControl time3;
        private Cloud.SalonFactory.Client.Controls.TimeHMControl time2;
        private Cloud.SalonFactory.Client.Controls.TimeHMControl time1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
