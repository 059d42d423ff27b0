using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
    partial class DateForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateForm));
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.monthSelecter = new Selecter();
            this.yearSelecter = new Selecter();
            this.calendar = new Calendar();
            this.title = new Title();
            this.frame = new Frame();
            this.label3 = new System.Windows.Forms.Label();
            this.dayNumeric = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.monthNumeric = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.yearNumeric = new System.Windows.Forms.NumericUpDown();
            this.downButton = new ButtonBase();
            this.down2Button = new ButtonBase();
            this.dayButton1 = new DayButton();
            this.upButton = new ButtonBase();
            this.up2Button = new ButtonBase();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthSelecter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSelecter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).BeginInit();
            this.frame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.down2Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.up2Button)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.BackgroundImage = ((Image)(resources.GetObject("cancelButton.BackgroundImage")));
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(315, 306);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.BackgroundImage = ((Image)(resources.GetObject("okButton.BackgroundImage")));
            this.okButton.ForeImage = null;
            this.okButton.Location = new System.Drawing.Point(229, 306);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 32);
            this.okButton.TabIndex = 0;
            this.okButton.TabStop = false;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // monthSelecter
            // 
            this.monthSelecter.BackColor = System.Drawing.SystemColors.Window;
            this.monthSelecter.ForeColor = System.Drawing.Color.Black;
            this.monthSelecter.ItemHeight = 20;
            this.monthSelecter.Location = new System.Drawing.Point(89, 65);
            this.monthSelecter.Name = "monthSelecter";
            this.monthSelecter.SelectIndex = -1;
            this.monthSelecter.Size = new System.Drawing.Size(54, 21);
            this.monthSelecter.TabIndex = 2;
            this.monthSelecter.TabStop = false;
            this.monthSelecter.Click += new System.EventHandler(this.monthSelecter_Click);
            // 
            // yearSelecter
            // 
            this.yearSelecter.BackColor = System.Drawing.Color.White;
            this.yearSelecter.ForeColor = System.Drawing.Color.Black;
            this.yearSelecter.ItemHeight = 20;
            this.yearSelecter.Location = new System.Drawing.Point(28, 85);
            this.yearSelecter.Name = "yearSelecter";
            this.yearSelecter.SelectIndex = -1;
            this.yearSelecter.Size = new System.Drawing.Size(54, 21);
            this.yearSelecter.TabIndex = 1;
            this.yearSelecter.TabStop = false;
            this.yearSelecter.Click += new System.EventHandler(this.yearSelecter_Click);
            // 
            // calendar
            // 
            this.calendar.Location = new System.Drawing.Point(160, 131);
            this.calendar.Month = 11;
            this.calendar.Name = "calendar";
            this.calendar.SelectBackColor = System.Drawing.Color.LightSeaGreen;
            this.calendar.SelectDate = new System.DateTime(2007, 11, 8, 0, 0, 0, 0);
            this.calendar.Size = new System.Drawing.Size(235, 169);
            this.calendar.TabIndex = 0;
            this.calendar.TabStop = false;
            this.calendar.ThisMonthOnly = true;
            this.calendar.TitleBackColor = System.Drawing.Color.LightSkyBlue;
            this.calendar.Year = 2007;
            this.calendar.DateClick += new DateClickEventHandler(this.calendar_DateClick);
            // 
            // title
            // 
            this.title.AccessibleDescription = "";
            this.title.Location = new System.Drawing.Point(27, 26);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(349, 20);
            this.title.TabIndex = 4;
            this.title.TabStop = false;
            this.title.Text = "日付入力";
            this.title.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.title.TitleImage = Resources.Calendar;
            // 
            // frame
            // 
            this.frame.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.frame.BackColor = System.Drawing.Color.White;
            this.frame.BackgroundImage = ((Image)(resources.GetObject("frame.BackgroundImage")));
            this.frame.BackgroundImageLayout = ImageLayout.None;
            this.frame.Controls.Add(this.label3);
            this.frame.Controls.Add(this.dayNumeric);
            this.frame.Controls.Add(this.label2);
            this.frame.Controls.Add(this.monthNumeric);
            this.frame.Controls.Add(this.label1);
            this.frame.Controls.Add(this.yearNumeric);
            this.frame.Controls.Add(this.downButton);
            this.frame.Controls.Add(this.down2Button);
            this.frame.Controls.Add(this.dayButton1);
            this.frame.Controls.Add(this.title);
            this.frame.Controls.Add(this.upButton);
            this.frame.Controls.Add(this.calendar);
            this.frame.Controls.Add(this.up2Button);
            this.frame.Controls.Add(this.yearSelecter);
            this.frame.Controls.Add(this.monthSelecter);
            this.frame.Controls.Add(this.cancelButton);
            this.frame.Controls.Add(this.okButton);
            this.frame.Location = new System.Drawing.Point(9, 12);
            this.frame.Margin = new Padding(0, 3, 0, 3);
            this.frame.Name = "frame";
            this.frame.Size = new System.Drawing.Size(424, 363);
            this.frame.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(353, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "日";
            // 
            // dayNumeric
            // 
            this.dayNumeric.Location = new System.Drawing.Point(308, 65);
            this.dayNumeric.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.dayNumeric.Name = "dayNumeric";
            this.dayNumeric.Size = new System.Drawing.Size(40, 19);
            this.dayNumeric.TabIndex = 15;
            this.dayNumeric.TextAlign = HorizontalAlignment.Center;
            this.dayNumeric.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.dayNumeric.ValueChanged += new EventHandler(this.dayNumeric_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(284, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "月";
            // 
            // monthNumeric
            // 
            this.monthNumeric.Location = new System.Drawing.Point(239, 65);
            this.monthNumeric.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.monthNumeric.Name = "monthNumeric";
            this.monthNumeric.Size = new System.Drawing.Size(40, 19);
            this.monthNumeric.TabIndex = 13;
            this.monthNumeric.TextAlign = HorizontalAlignment.Center;
            this.monthNumeric.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.monthNumeric.ValueChanged += new EventHandler(this.monthNumeric_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "年";
            // 
            // yearNumeric
            // 
            this.yearNumeric.Location = new System.Drawing.Point(160, 65);
            this.yearNumeric.Maximum = new decimal(new int[] {
            9998,
            0,
            0,
            0});
            this.yearNumeric.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.yearNumeric.Name = "yearNumeric";
            this.yearNumeric.Size = new System.Drawing.Size(50, 19);
            this.yearNumeric.TabIndex = 11;
            this.yearNumeric.TextAlign = HorizontalAlignment.Center;
            this.yearNumeric.Value = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            this.yearNumeric.ValueChanged += new EventHandler(this.yearNumeric_ValueChanged);
            // 
            // downButton
            // 
            this.downButton.DefaultImage = Resources.DSlideButtonD;
            this.downButton.DisableImage = Resources.DSlideButtonD;
            this.downButton.FocusImage = Resources.DSlideButtonF;
            this.downButton.Location = new System.Drawing.Point(56, 287);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(26, 18);
            this.downButton.TabIndex = 10;
            this.downButton.TabStop = false;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // down2Button
            // 
            this.down2Button.DefaultImage = Resources.DWSlideButtonD;
            this.down2Button.DisableImage = Resources.DWSlideButtonD;
            this.down2Button.FocusImage = Resources.DWSlideButtonF;
            this.down2Button.Location = new System.Drawing.Point(27, 287);
            this.down2Button.Name = "down2Button";
            this.down2Button.Size = new System.Drawing.Size(26, 18);
            this.down2Button.TabIndex = 9;
            this.down2Button.TabStop = false;
            this.down2Button.Click += new System.EventHandler(this.down2Button_Click);
            // 
            // dayButton1
            // 
            this.dayButton1.Location = new System.Drawing.Point(160, 91);
            this.dayButton1.Name = "dayButton1";
            this.dayButton1.Size = new System.Drawing.Size(235, 34);
            this.dayButton1.TabIndex = 8;
            this.dayButton1.TabStop = false;
            this.dayButton1.LCRClick += new LCRClickEventHandler(this.dayButton1_LCRClick);
            // 
            // upButton
            // 
            this.upButton.DefaultImage = Resources.USlideButtonD;
            this.upButton.DisableImage = Resources.USlideButtonD;
            this.upButton.FocusImage = Resources.USlideButtonF;
            this.upButton.Location = new System.Drawing.Point(56, 65);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(26, 18);
            this.upButton.TabIndex = 7;
            this.upButton.TabStop = false;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // up2Button
            // 
            this.up2Button.DefaultImage = Resources.UWSlideButtonD;
            this.up2Button.DisableImage = Resources.UWSlideButtonD;
            this.up2Button.FocusImage = Resources.UWSlideButtonF;
            this.up2Button.Location = new System.Drawing.Point(28, 65);
            this.up2Button.Name = "up2Button";
            this.up2Button.Size = new System.Drawing.Size(26, 18);
            this.up2Button.TabIndex = 6;
            this.up2Button.TabStop = false;
            this.up2Button.Click += new System.EventHandler(this.up2Button_Click);
            // 
            // DateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(442, 386);
            this.Controls.Add(this.frame);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "DateForm";
            this.ShowInTaskbar = false;
            this.Text = "日付入力";
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthSelecter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSelecter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).EndInit();
            this.frame.ResumeLayout(false);
            this.frame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.down2Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.up2Button)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Calendar calendar;
        private Selecter yearSelecter;
        private Selecter monthSelecter;
        private Button okButton;
        private Button cancelButton;
        private Title title;
        private Frame frame;
        private ButtonBase up2Button;
        private ButtonBase upButton;
        private DayButton dayButton1;
        private ButtonBase downButton;
        private ButtonBase down2Button;
        private System.Windows.Forms.NumericUpDown yearNumeric;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown dayNumeric;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown monthNumeric;
        private System.Windows.Forms.Label label1;
    }
}
