namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    partial class ReportKindControl {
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

        private void InitializeComponent() {
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            this.dailyRadio = new System.Windows.Forms.RadioButton();
            this.monthlyRadio = new System.Windows.Forms.RadioButton();
            this.weeklyRadio = new System.Windows.Forms.RadioButton();
            this.yearRadio = new System.Windows.Forms.RadioButton();
            this.rangeRadio = new System.Windows.Forms.RadioButton();
            this.titleLabel = new System.Windows.Forms.Label();
            this.year = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.date = new Cloud.SalonFactory.Client.Controls.DateYMD();
            this.dateRange = new Cloud.SalonFactory.Client.Controls.DateRangeControl2();
            this.yearWeek = new Cloud.SalonFactory.Client.Controls.YearWeekControl();
            this.yearMonth = new Cloud.SalonFactory.Client.Controls.DateYMD();
            this.SuspendLayout();
            // 
            // dailyRadio
            // 
            this.dailyRadio.AutoSize = true;
            this.dailyRadio.Location = new System.Drawing.Point(0, 0);
            this.dailyRadio.Name = "dailyRadio";
            this.dailyRadio.Size = new System.Drawing.Size(47, 16);
            this.dailyRadio.TabIndex = 0;
            this.dailyRadio.TabStop = true;
            this.dailyRadio.Text = "日報";
            this.dailyRadio.UseVisualStyleBackColor = true;
            this.dailyRadio.CheckedChanged += new System.EventHandler(this.dailyRadio_CheckedChanged);
            // 
            // monthlyRadio
            // 
            this.monthlyRadio.AutoSize = true;
            this.monthlyRadio.Location = new System.Drawing.Point(106, 0);
            this.monthlyRadio.Name = "monthlyRadio";
            this.monthlyRadio.Size = new System.Drawing.Size(47, 16);
            this.monthlyRadio.TabIndex = 1;
            this.monthlyRadio.TabStop = true;
            this.monthlyRadio.Text = "月報";
            this.monthlyRadio.UseVisualStyleBackColor = true;
            this.monthlyRadio.CheckedChanged += new System.EventHandler(this.dailyRadio_CheckedChanged);
            // 
            // weeklyRadio
            // 
            this.weeklyRadio.AutoSize = true;
            this.weeklyRadio.Location = new System.Drawing.Point(53, 0);
            this.weeklyRadio.Name = "weeklyRadio";
            this.weeklyRadio.Size = new System.Drawing.Size(47, 16);
            this.weeklyRadio.TabIndex = 2;
            this.weeklyRadio.TabStop = true;
            this.weeklyRadio.Text = "週報";
            this.weeklyRadio.UseVisualStyleBackColor = true;
            this.weeklyRadio.CheckedChanged += new System.EventHandler(this.dailyRadio_CheckedChanged);
            // 
            // yearRadio
            // 
            this.yearRadio.AutoSize = true;
            this.yearRadio.Location = new System.Drawing.Point(159, 0);
            this.yearRadio.Name = "yearRadio";
            this.yearRadio.Size = new System.Drawing.Size(47, 16);
            this.yearRadio.TabIndex = 3;
            this.yearRadio.TabStop = true;
            this.yearRadio.Text = "年報";
            this.yearRadio.UseVisualStyleBackColor = true;
            this.yearRadio.CheckedChanged += new System.EventHandler(this.dailyRadio_CheckedChanged);
            // 
            // rangeRadio
            // 
            this.rangeRadio.AutoSize = true;
            this.rangeRadio.Location = new System.Drawing.Point(212, 0);
            this.rangeRadio.Name = "rangeRadio";
            this.rangeRadio.Size = new System.Drawing.Size(71, 16);
            this.rangeRadio.TabIndex = 4;
            this.rangeRadio.TabStop = true;
            this.rangeRadio.Text = "任意期間";
            this.rangeRadio.UseVisualStyleBackColor = true;
            this.rangeRadio.CheckedChanged += new System.EventHandler(this.dailyRadio_CheckedChanged);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.titleLabel.Location = new System.Drawing.Point(-2, 26);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(44, 12);
            this.titleLabel.TabIndex = 5;
            this.titleLabel.Text = "対象日";
            // 
            // year
            // 
            this.year.AllowEmpty = false;
            this.year.ButtonPosition = 3;
            this.year.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.year.Location = new System.Drawing.Point(52, 74);
            this.year.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.year.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.year.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.year.Name = "year";
            this.year.Size = new System.Drawing.Size(91, 20);
            this.year.TabIndex = 9;
            this.year.UnitText = "年";
            this.year.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // date
            // 
            this.date.ButtonVisible = true;
            this.date.Location = new System.Drawing.Point(52, 23);
            this.date.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YMD;
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(218, 20);
            this.date.TabIndex = 8;
            // 
            // dateRange
            // 
            this.dateRange.Date1 = new System.DateTime(2009, 7, 6, 0, 0, 0, 0);
            this.dateRange.Date2 = new System.DateTime(2009, 7, 6, 0, 0, 0, 0);
            dRangeKind1.Kind = "D";
            this.dateRange.DefaultDRangeKind = dRangeKind1;
            this.dateRange.Location = new System.Drawing.Point(52, 99);
            this.dateRange.Name = "dateRange";
            dRangeKind2.Kind = "B";
            this.dateRange.SelectedDRangeKind = dRangeKind2;
            this.dateRange.Size = new System.Drawing.Size(574, 23);
            this.dateRange.TabIndex = 6;
            // 
            // yearWeek
            // 
            this.yearWeek.Location = new System.Drawing.Point(52, 128);
            this.yearWeek.Name = "yearWeek";
            this.yearWeek.Size = new System.Drawing.Size(296, 20);
            this.yearWeek.TabIndex = 11;
            // 
            // yearMonth
            // 
            this.yearMonth.ButtonVisible = false;
            this.yearMonth.Location = new System.Drawing.Point(52, 49);
            this.yearMonth.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YM;
            this.yearMonth.Name = "yearMonth";
            this.yearMonth.Size = new System.Drawing.Size(121, 19);
            this.yearMonth.TabIndex = 12;
            // 
            // ReportKindControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.yearMonth);
            this.Controls.Add(this.yearWeek);
            this.Controls.Add(this.year);
            this.Controls.Add(this.date);
            this.Controls.Add(this.dateRange);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.rangeRadio);
            this.Controls.Add(this.yearRadio);
            this.Controls.Add(this.weeklyRadio);
            this.Controls.Add(this.monthlyRadio);
            this.Controls.Add(this.dailyRadio);
            this.Name = "ReportKindControl";
            this.Size = new System.Drawing.Size(631, 156);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton dailyRadio;
        private System.Windows.Forms.RadioButton monthlyRadio;
        private System.Windows.Forms.RadioButton weeklyRadio;
        private System.Windows.Forms.RadioButton yearRadio;
        private System.Windows.Forms.RadioButton rangeRadio;
        private System.Windows.Forms.Label titleLabel;
        private Cloud.SalonFactory.Client.Controls.DateRangeControl2 dateRange;
        private Cloud.SalonFactory.Client.Controls.DateYMD date;
        private Cloud.SalonFactory.Client.Controls.Numeric2 year;
        private Cloud.SalonFactory.Client.Controls.YearWeekControl yearWeek;
        private Cloud.SalonFactory.Client.Controls.DateYMD yearMonth;
    }
}
