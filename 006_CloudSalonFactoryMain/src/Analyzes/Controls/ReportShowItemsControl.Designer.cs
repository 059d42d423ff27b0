namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    partial class ReportShowItemsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose ();
            }
            base.Dispose ( disposing );
        }

        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( ReportShowItemsControl ) );
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2 ();
            this.bussinesDaysCheck = new System.Windows.Forms.CheckBox ();
            this.reserveCount = new System.Windows.Forms.CheckBox ();
            this.customerPriceCheck = new System.Windows.Forms.CheckBox ();
            this.customerCountCheck = new System.Windows.Forms.CheckBox ();
            this.titleLabel = new System.Windows.Forms.Label ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.frame21 ) ).BeginInit ();
            this.frame21.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // frame21
            // 
            this.frame21.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ( ( System.Drawing.Image ) ( resources.GetObject ( "frame21.BackgroundImage" ) ) );
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add ( this.bussinesDaysCheck );
            this.frame21.Controls.Add ( this.reserveCount );
            this.frame21.Controls.Add ( this.customerPriceCheck );
            this.frame21.Controls.Add ( this.customerCountCheck );
            this.frame21.Controls.Add ( this.titleLabel );
            this.frame21.Location = new System.Drawing.Point ( 0, 0 );
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size ( 354, 42 );
            this.frame21.TabIndex = 0;
            // 
            // bussinesDaysCheck
            // 
            this.bussinesDaysCheck.AutoSize = true;
            this.bussinesDaysCheck.Location = new System.Drawing.Point ( 263, 13 );
            this.bussinesDaysCheck.Name = "bussinesDaysCheck";
            this.bussinesDaysCheck.Size = new System.Drawing.Size ( 72, 16 );
            this.bussinesDaysCheck.TabIndex = 10;
            this.bussinesDaysCheck.Text = "営業日数";
            this.bussinesDaysCheck.UseVisualStyleBackColor = true;
            this.bussinesDaysCheck.CheckedChanged += new System.EventHandler ( this.checkBox_CheckedChanged );
            // 
            // reserveCount
            // 
            this.reserveCount.AutoSize = true;
            this.reserveCount.Location = new System.Drawing.Point ( 201, 13 );
            this.reserveCount.Name = "reserveCount";
            this.reserveCount.Size = new System.Drawing.Size ( 60, 16 );
            this.reserveCount.TabIndex = 9;
            this.reserveCount.Text = "予約数";
            this.reserveCount.UseVisualStyleBackColor = true;
            this.reserveCount.CheckedChanged += new System.EventHandler ( this.checkBox_CheckedChanged );
            // 
            // customerPriceCheck
            // 
            this.customerPriceCheck.AutoSize = true;
            this.customerPriceCheck.Location = new System.Drawing.Point ( 139, 13 );
            this.customerPriceCheck.Name = "customerPriceCheck";
            this.customerPriceCheck.Size = new System.Drawing.Size ( 60, 16 );
            this.customerPriceCheck.TabIndex = 8;
            this.customerPriceCheck.Text = "客単価";
            this.customerPriceCheck.UseVisualStyleBackColor = true;
            this.customerPriceCheck.CheckedChanged += new System.EventHandler ( this.checkBox_CheckedChanged );
            // 
            // customerCountCheck
            // 
            this.customerCountCheck.AutoSize = true;
            this.customerCountCheck.Location = new System.Drawing.Point ( 77, 13 );
            this.customerCountCheck.Name = "customerCountCheck";
            this.customerCountCheck.Size = new System.Drawing.Size ( 60, 16 );
            this.customerCountCheck.TabIndex = 7;
            this.customerCountCheck.Text = "顧客数";
            this.customerCountCheck.UseVisualStyleBackColor = true;
            this.customerCountCheck.CheckedChanged += new System.EventHandler ( this.checkBox_CheckedChanged );
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font ( "MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.titleLabel.Location = new System.Drawing.Point ( 12, 14 );
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size ( 57, 12 );
            this.titleLabel.TabIndex = 6;
            this.titleLabel.Text = "表示項目";
            // 
            // ReportShowItemsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add ( this.frame21 );
            this.Name = "ReportShowItemsControl";
            this.Size = new System.Drawing.Size ( 354, 42 );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.frame21 ) ).EndInit ();
            this.frame21.ResumeLayout ( false );
            this.frame21.PerformLayout ();
            this.ResumeLayout ( false );
        }

        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private System.Windows.Forms.CheckBox bussinesDaysCheck;
        private System.Windows.Forms.CheckBox reserveCount;
        private System.Windows.Forms.CheckBox customerPriceCheck;
        private System.Windows.Forms.CheckBox customerCountCheck;
        private System.Windows.Forms.Label titleLabel;
    }
}
