namespace Cloud.SalonFactory.Main.Shops.Controls
{
  partial class TimeScheduleControl
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
      Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
      Cloud.SalonFactory.Common.Types.TimeRange timeRange1 = new Cloud.SalonFactory.Common.Types.TimeRange();
      Cloud.SalonFactory.Common.Types.Time time2 = new Cloud.SalonFactory.Common.Types.Time();
      Cloud.SalonFactory.Common.Types.Time time3 = new Cloud.SalonFactory.Common.Types.Time();
      Cloud.SalonFactory.Common.Types.Time time4 = new Cloud.SalonFactory.Common.Types.Time();
      this.deleteButton = new Cloud.SalonFactory.Client.Controls.ButtonBase2();
      this.timeRangeControl1 = new Cloud.SalonFactory.Client.Controls.TimeRangeControl();
      this.weekKindControl1 = new Cloud.SalonFactory.Client.Controls.WeekKindControl();
      ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.weekKindControl1)).BeginInit();
      this.SuspendLayout();
      // 
      // deleteButton
      // 
      this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.deleteButton.DefaultImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonD;
      this.deleteButton.DisableImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonD;
      this.deleteButton.FocusImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonF;
      this.deleteButton.Location = new System.Drawing.Point(448, 4);
      this.deleteButton.Name = "deleteButton";
      this.deleteButton.Size = new System.Drawing.Size(22, 22);
      this.deleteButton.TabIndex = 2;
      this.deleteButton.Text = "buttonBase21";
      this.deleteButton.UnenableImage = global::Cloud.SalonFactory.Main.Properties.Resources.DeleteCellButtonC;
      this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
      // 
      // timeRangeControl1
      // 
      this.timeRangeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      time1.Hour = 13;
      time1.Minute = 59;
      this.timeRangeControl1.End = time1;
      this.timeRangeControl1.Location = new System.Drawing.Point(217, 5);
      this.timeRangeControl1.Name = "timeRangeControl1";
      time2.Hour = 13;
      time2.Minute = 59;
      timeRange1.EndTime = time2;
      time3.Hour = 13;
      time3.Minute = 59;
      timeRange1.StartTime = time3;
      this.timeRangeControl1.Range = timeRange1;
      this.timeRangeControl1.Size = new System.Drawing.Size(227, 20);
      time4.Hour = 13;
      time4.Minute = 59;
      this.timeRangeControl1.Start = time4;
      this.timeRangeControl1.TabIndex = 1;
      this.timeRangeControl1.ValueChanged += new System.EventHandler(this.timeRangeControl1_ValueChanged);
      // 
      // weekKindControl1
      // 
      this.weekKindControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.weekKindControl1.EnableWeeks = new bool[] {
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true};
      this.weekKindControl1.Location = new System.Drawing.Point(2, 1);
      this.weekKindControl1.Name = "weekKindControl1";
      this.weekKindControl1.SelectWeeks = new bool[] {
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false};
      this.weekKindControl1.Size = new System.Drawing.Size(208, 26);
      this.weekKindControl1.TabIndex = 0;
      this.weekKindControl1.TabStop = false;
      this.weekKindControl1.WeekKindClick += new Cloud.SalonFactory.Client.Controls.WeekKindClickEventHandler(this.weekKindControl1_WeekKindClick);
      // 
      // TimeScheduleControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.deleteButton);
      this.Controls.Add(this.timeRangeControl1);
      this.Controls.Add(this.weekKindControl1);
      this.Name = "TimeScheduleControl";
      this.Size = new System.Drawing.Size(481, 30);
      ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.weekKindControl1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Client.Controls.WeekKindControl weekKindControl1;
    private Client.Controls.TimeRangeControl timeRangeControl1;
    private Client.Controls.ButtonBase2 deleteButton;

  }
}
