namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    partial class AnalyzeRangeList {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose ( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose () ;
            }
            base.Dispose ( disposing ) ;
        }

        private void InitializeComponent () {
            this.panel2 = new System.Windows.Forms.Panel () ;
            this.panel = new System.Windows.Forms.Panel () ;
            this.label1 = new System.Windows.Forms.Label () ;
            this.label2 = new System.Windows.Forms.Label () ;
            this.label3 = new System.Windows.Forms.Label () ;
            this.label4 = new System.Windows.Forms.Label () ;
            this.panel2.SuspendLayout () ;
            this.SuspendLayout () ;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add ( this.panel ) ;
            this.panel2.Location = new System.Drawing.Point ( 0, 20 ) ;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size ( 327, 194 ) ;
            this.panel2.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point ( 0, 0 ) ;
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size ( 310, 194 ) ;
            this.panel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Image = global::Cloud.SalonFactory.Main.Properties.Resources.HeaderBack;
            this.label1.Location = new System.Drawing.Point ( 2, 0 ) ;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size ( 106, 20 ) ;
            this.label1.TabIndex = 0;
            this.label1.Text = "開始";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Image = global::Cloud.SalonFactory.Main.Properties.Resources.HeaderBack;
            this.label2.Location = new System.Drawing.Point ( 112, 0 ) ;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size ( 60, 20 ) ;
            this.label2.TabIndex = 1;
            this.label2.Text = "範囲";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Image = global::Cloud.SalonFactory.Main.Properties.Resources.HeaderBack;
            this.label3.Location = new System.Drawing.Point ( 177, 0 ) ;
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size ( 106, 20 ) ;
            this.label3.TabIndex = 2;
            this.label3.Text = "終了";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Image = global::Cloud.SalonFactory.Main.Properties.Resources.HeaderBack;
            this.label4.Location = new System.Drawing.Point ( 286, 0 ) ;
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size ( 22, 20 ) ;
            this.label4.TabIndex = 3;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AnalyzeRangeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 12F ) ;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add ( this.label4 ) ;
            this.Controls.Add ( this.label3 ) ;
            this.Controls.Add ( this.label2 ) ;
            this.Controls.Add ( this.label1 ) ;
            this.Controls.Add ( this.panel2 ) ;
            this.Name = "AnalyzeRangeList";
            this.Size = new System.Drawing.Size ( 327, 214 ) ;
            this.SizeChanged += new System.EventHandler ( this.AnalyzeRangeList_SizeChanged ) ;
            this.panel2.ResumeLayout ( false ) ;
            this.ResumeLayout ( false ) ;
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
