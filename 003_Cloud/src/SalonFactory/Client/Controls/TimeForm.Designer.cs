namespace Cloud.SalonFactory.Client.Controls
{
    partial class TimeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeForm));
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            this.frame = new Frame();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timeHMBase = new TimeHMBase();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.totimeButton = new Button();
            this.title = new Title();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).BeginInit();
            this.frame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totimeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            this.SuspendLayout();
            // 
            // frame
            // 
            this.frame.BackColor = System.Drawing.Color.White;
            this.frame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame.BackgroundImage")));
            this.frame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame.Controls.Add(this.label2);
            this.frame.Controls.Add(this.label1);
            this.frame.Controls.Add(this.timeHMBase);
            this.frame.Controls.Add(this.cancelButton);
            this.frame.Controls.Add(this.okButton);
            this.frame.Controls.Add(this.totimeButton);
            this.frame.Controls.Add(this.title);
            this.frame.Location = new System.Drawing.Point(10, 10);
            this.frame.Name = "frame";
            this.frame.Size = new System.Drawing.Size(360, 420);
            this.frame.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Image = global::Cloud.SalonFactory.Client.Properties.Resources.Header;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label2.Location = new System.Drawing.Point(120, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 25);
            this.label2.TabIndex = 8;
            this.label2.Text = "分";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Image = global::Cloud.SalonFactory.Client.Properties.Resources.Header;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label1.Location = new System.Drawing.Point(30, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 25);
            this.label1.TabIndex = 7;
            this.label1.Text = "時";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timeHMBase
            // 
            this.timeHMBase.Hour = 20;
            this.timeHMBase.Location = new System.Drawing.Point(30, 60);
            this.timeHMBase.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeHMBase.MinuteIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeHMBase.Minutes = 8;
            this.timeHMBase.Name = "timeHMBase";
            this.timeHMBase.Size = new System.Drawing.Size(83, 19);
            this.timeHMBase.TabIndex = 0;
            time1.Hour = 20;
            time1.Minute = 8;
            this.timeHMBase.Value = time1;
            this.timeHMBase.ZeroReturn = false;
            // 
            // cancelButton
            // 
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(240, 355);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 32);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.ForeImage = null;
            this.okButton.Location = new System.Drawing.Point(144, 355);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 32);
            this.okButton.TabIndex = 3;
            this.okButton.TabStop = false;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // totimeButton
            // 
            this.totimeButton.ForeImage = null;
            this.totimeButton.Location = new System.Drawing.Point(230, 60);
            this.totimeButton.Name = "totimeButton";
            this.totimeButton.Size = new System.Drawing.Size(100, 32);
            this.totimeButton.TabIndex = 2;
            this.totimeButton.TabStop = false;
            this.totimeButton.Text = "現在の時刻";
            this.totimeButton.Click += new System.EventHandler(this.totimeButton_Click);
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(30, 25);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(140, 20);
            this.title.TabIndex = 0;
            this.title.TabStop = false;
            this.title.Text = "時間入力";
            this.title.TitleImage = ((System.Drawing.Image)(resources.GetObject("title.TitleImage")));
            // 
            // TimeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(374, 436);
            this.Controls.Add(this.frame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TimeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "時間入力";
            this.Load += new System.EventHandler(this.TimeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frame)).EndInit();
            this.frame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totimeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            this.ResumeLayout(false);
        }

        private Frame frame;
        private Title title;
        private Button cancelButton;
        private Button okButton;
        private Button totimeButton;
        private TimeHMBase timeHMBase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
