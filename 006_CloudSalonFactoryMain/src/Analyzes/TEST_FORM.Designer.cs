namespace Cloud.SalonFactory.Main.Analyzes
{
    partial class TEST_FORM
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.MultiDate multiDate1 = new Cloud.SalonFactory.Common.Types.MultiDate();
            Cloud.SalonFactory.Common.Types.MultiDate multiDate2 = new Cloud.SalonFactory.Common.Types.MultiDate();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind3 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind4 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.YearWeek yearWeek1 = new Cloud.SalonFactory.Common.Types.YearWeek();
            Cloud.SalonFactory.Common.Types.YearWeek yearWeek2 = new Cloud.SalonFactory.Common.Types.YearWeek();
            this.dateYMDRangeControl21 = new Cloud.SalonFactory.Client.Controls.DateYMDRangeControl2();
            this.menuKeyTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.buttonST = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSD = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSM = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSY = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSW = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.button5 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button4 = new Cloud.SalonFactory.Client.Controls.Button();
            this.buttonS1 = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.analyzeRangeList1 = new Cloud.SalonFactory.Main.Analyzes.Controls.AnalyzeRangeList();
            this.analyzeRangeTimeControl1 = new Cloud.SalonFactory.Main.Analyzes.Controls.AnalyzeRangeControl();
            this.yearWeekRangeControl1 = new Cloud.SalonFactory.Client.Controls.YearWeekRangeControl2();
            this.yearWeekControl4 = new Cloud.SalonFactory.Client.Controls.YearWeekControl();
            this.yearWeekControl2 = new Cloud.SalonFactory.Client.Controls.YearWeekBase();
            this.button3 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button2 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button1 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button6 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button7 = new Cloud.SalonFactory.Client.Controls.Button();
            this.employeeCodeTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.buttonST2 = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSD2 = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSM2 = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSY2 = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.buttonSW2 = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button8 = new Cloud.SalonFactory.Client.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.buttonST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonST2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSW2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button8)).BeginInit();
            this.SuspendLayout();
            // 
            // dateYMDRangeControl21
            // 
            dRangeKind1.Kind = "D";
            this.dateYMDRangeControl21.DefaultDRangeKind = dRangeKind1;
            this.dateYMDRangeControl21.Location = new System.Drawing.Point(14, 272);
            this.dateYMDRangeControl21.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YMD;
            multiDate1.Day = 0;
            multiDate1.Month = 0;
            multiDate1.Year = 0;
            this.dateYMDRangeControl21.MultiDate1 = multiDate1;
            multiDate2.Day = 0;
            multiDate2.Month = 0;
            multiDate2.Year = 0;
            this.dateYMDRangeControl21.MultiDate2 = multiDate2;
            this.dateYMDRangeControl21.Name = "dateYMDRangeControl21";
            dRangeKind2.Kind = "D";
            this.dateYMDRangeControl21.SelectedDRangeKind = dRangeKind2;
            this.dateYMDRangeControl21.Size = new System.Drawing.Size(574, 22);
            this.dateYMDRangeControl21.TabIndex = 21;
            // 
            // menuKeyTextBox
            // 
            this.menuKeyTextBox.Location = new System.Drawing.Point(594, 183);
            this.menuKeyTextBox.Name = "menuKeyTextBox";
            this.menuKeyTextBox.Size = new System.Drawing.Size(100, 19);
            this.menuKeyTextBox.TabIndex = 20;
            this.menuKeyTextBox.Text = "CU001";
            // 
            // buttonST
            // 
            this.buttonST.Location = new System.Drawing.Point(658, 211);
            this.buttonST.Name = "buttonST";
            this.buttonST.Size = new System.Drawing.Size(36, 22);
            this.buttonST.TabIndex = 19;
            this.buttonST.Text = "期間";
            this.buttonST.Click += new System.EventHandler(this.buttonST_Click);
            // 
            // buttonSD
            // 
            this.buttonSD.Location = new System.Drawing.Point(616, 211);
            this.buttonSD.Name = "buttonSD";
            this.buttonSD.Size = new System.Drawing.Size(36, 22);
            this.buttonSD.TabIndex = 18;
            this.buttonSD.Text = "日";
            this.buttonSD.Click += new System.EventHandler(this.buttonSD_Click);
            // 
            // buttonSM
            // 
            this.buttonSM.Location = new System.Drawing.Point(574, 211);
            this.buttonSM.Name = "buttonSM";
            this.buttonSM.Size = new System.Drawing.Size(36, 22);
            this.buttonSM.TabIndex = 17;
            this.buttonSM.Text = "月";
            this.buttonSM.Click += new System.EventHandler(this.buttonSM_Click);
            // 
            // buttonSY
            // 
            this.buttonSY.Location = new System.Drawing.Point(532, 211);
            this.buttonSY.Name = "buttonSY";
            this.buttonSY.Size = new System.Drawing.Size(36, 22);
            this.buttonSY.TabIndex = 16;
            this.buttonSY.Text = "年";
            this.buttonSY.Click += new System.EventHandler(this.buttonSY_Click);
            // 
            // buttonSW
            // 
            this.buttonSW.Location = new System.Drawing.Point(532, 183);
            this.buttonSW.Name = "buttonSW";
            this.buttonSW.Size = new System.Drawing.Size(36, 22);
            this.buttonSW.TabIndex = 15;
            this.buttonSW.Text = "週";
            this.buttonSW.Click += new System.EventHandler(this.buttonSW_Click);
            // 
            // button5
            // 
            this.button5.ForeImage = null;
            this.button5.Location = new System.Drawing.Point(568, 132);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(164, 32);
            this.button5.TabIndex = 12;
            this.button5.Text = "メニュー売上分析";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.ForeImage = null;
            this.button4.Location = new System.Drawing.Point(384, 12);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(164, 32);
            this.button4.TabIndex = 11;
            this.button4.Text = "来店分析";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // buttonS1
            // 
            this.buttonS1.Location = new System.Drawing.Point(252, 347);
            this.buttonS1.Name = "buttonS1";
            this.buttonS1.Size = new System.Drawing.Size(108, 22);
            this.buttonS1.TabIndex = 10;
            this.buttonS1.Text = "セット";
            this.buttonS1.Click += new System.EventHandler(this.buttonS1_Click);
            // 
            // analyzeRangeList1
            // 
            this.analyzeRangeList1.AutoScroll = true;
            this.analyzeRangeList1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.analyzeRangeList1.Location = new System.Drawing.Point(31, 375);
            this.analyzeRangeList1.Name = "analyzeRangeList1";
            this.analyzeRangeList1.Size = new System.Drawing.Size(329, 217);
            this.analyzeRangeList1.TabIndex = 9;
            // 
            // analyzeRangeTimeControl1
            // 
            this.analyzeRangeTimeControl1.DeleteButtonVisible = true;
            this.analyzeRangeTimeControl1.Index = 0;
            this.analyzeRangeTimeControl1.Location = new System.Drawing.Point(31, 313);
            this.analyzeRangeTimeControl1.Name = "analyzeRangeTimeControl1";
            this.analyzeRangeTimeControl1.Size = new System.Drawing.Size(310, 29);
            this.analyzeRangeTimeControl1.TabIndex = 8;
            // 
            // yearWeekRangeControl1
            // 
            dRangeKind3.Kind = "D";
            this.yearWeekRangeControl1.DefaultDRangeKind = dRangeKind3;
            this.yearWeekRangeControl1.Location = new System.Drawing.Point(14, 244);
            this.yearWeekRangeControl1.Name = "yearWeekRangeControl1";
            dRangeKind4.Kind = "D";
            this.yearWeekRangeControl1.SelectedDRangeKind = dRangeKind4;
            this.yearWeekRangeControl1.Size = new System.Drawing.Size(575, 22);
            this.yearWeekRangeControl1.TabIndex = 7;
            this.yearWeekRangeControl1.YearWeek1 = yearWeek1;
            this.yearWeekRangeControl1.YearWeek2 = yearWeek2;
            // 
            // yearWeekControl4
            // 
            this.yearWeekControl4.Location = new System.Drawing.Point(14, 110);
            this.yearWeekControl4.Name = "yearWeekControl4";
            this.yearWeekControl4.Size = new System.Drawing.Size(296, 20);
            this.yearWeekControl4.TabIndex = 6;
            this.yearWeekControl4.Text = "yearWeekControl4";
            // 
            // yearWeekControl2
            // 
            this.yearWeekControl2.Location = new System.Drawing.Point(14, 76);
            this.yearWeekControl2.Name = "yearWeekControl2";
            this.yearWeekControl2.Size = new System.Drawing.Size(138, 19);
            this.yearWeekControl2.TabIndex = 4;
            // 
            // button3
            // 
            this.button3.ForeImage = null;
            this.button3.Location = new System.Drawing.Point(196, 12);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(164, 32);
            this.button3.TabIndex = 2;
            this.button3.Text = "分析設定";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.ForeImage = null;
            this.button2.Location = new System.Drawing.Point(662, 417);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(164, 32);
            this.button2.TabIndex = 1;
            this.button2.Text = "クロス売上集計";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.ForeImage = null;
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(164, 32);
            this.button1.TabIndex = 0;
            this.button1.Text = "売上報告";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button6
            // 
            this.button6.ForeImage = null;
            this.button6.Location = new System.Drawing.Point(662, 91);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(164, 32);
            this.button6.TabIndex = 22;
            this.button6.Text = "メニュー組合せランキング";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.ForeImage = null;
            this.button7.Location = new System.Drawing.Point(568, 375);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(164, 32);
            this.button7.TabIndex = 23;
            this.button7.Text = "スタッフ売上分析";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // employeeCodeTextBox
            // 
            this.employeeCodeTextBox.Location = new System.Drawing.Point(594, 305);
            this.employeeCodeTextBox.Name = "employeeCodeTextBox";
            this.employeeCodeTextBox.Size = new System.Drawing.Size(100, 19);
            this.employeeCodeTextBox.TabIndex = 35;
            this.employeeCodeTextBox.Text = "0000001";
            // 
            // buttonST2
            // 
            this.buttonST2.Location = new System.Drawing.Point(658, 333);
            this.buttonST2.Name = "buttonST2";
            this.buttonST2.Size = new System.Drawing.Size(36, 22);
            this.buttonST2.TabIndex = 34;
            this.buttonST2.Text = "期間";
            this.buttonST2.Click += new System.EventHandler(this.buttonST2_Click);
            // 
            // buttonSD2
            // 
            this.buttonSD2.Location = new System.Drawing.Point(616, 333);
            this.buttonSD2.Name = "buttonSD2";
            this.buttonSD2.Size = new System.Drawing.Size(36, 22);
            this.buttonSD2.TabIndex = 33;
            this.buttonSD2.Text = "日";
            this.buttonSD2.Click += new System.EventHandler(this.buttonSD2_Click);
            // 
            // buttonSM2
            // 
            this.buttonSM2.Location = new System.Drawing.Point(574, 333);
            this.buttonSM2.Name = "buttonSM2";
            this.buttonSM2.Size = new System.Drawing.Size(36, 22);
            this.buttonSM2.TabIndex = 32;
            this.buttonSM2.Text = "月";
            this.buttonSM2.Click += new System.EventHandler(this.buttonSM2_Click);
            // 
            // buttonSY2
            // 
            this.buttonSY2.Location = new System.Drawing.Point(532, 333);
            this.buttonSY2.Name = "buttonSY2";
            this.buttonSY2.Size = new System.Drawing.Size(36, 22);
            this.buttonSY2.TabIndex = 31;
            this.buttonSY2.Text = "年";
            this.buttonSY2.Click += new System.EventHandler(this.buttonSY2_Click);
            // 
            // buttonSW2
            // 
            this.buttonSW2.Location = new System.Drawing.Point(532, 305);
            this.buttonSW2.Name = "buttonSW2";
            this.buttonSW2.Size = new System.Drawing.Size(36, 22);
            this.buttonSW2.TabIndex = 30;
            this.buttonSW2.Text = "週";
            this.buttonSW2.Click += new System.EventHandler(this.buttonSW2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(424, 202);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 12);
            this.label1.TabIndex = 36;
            this.label1.Text = "メニュー個別分析";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(427, 326);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "スタッフ個別分析";
            // 
            // button8
            // 
            this.button8.ForeImage = null;
            this.button8.Location = new System.Drawing.Point(710, 251);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(164, 32);
            this.button8.TabIndex = 38;
            this.button8.Text = "弱点分析";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // TEST_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 604);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.employeeCodeTextBox);
            this.Controls.Add(this.buttonST2);
            this.Controls.Add(this.buttonSD2);
            this.Controls.Add(this.buttonSM2);
            this.Controls.Add(this.buttonSY2);
            this.Controls.Add(this.buttonSW2);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.dateYMDRangeControl21);
            this.Controls.Add(this.menuKeyTextBox);
            this.Controls.Add(this.buttonST);
            this.Controls.Add(this.buttonSD);
            this.Controls.Add(this.buttonSM);
            this.Controls.Add(this.buttonSY);
            this.Controls.Add(this.buttonSW);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.buttonS1);
            this.Controls.Add(this.analyzeRangeList1);
            this.Controls.Add(this.analyzeRangeTimeControl1);
            this.Controls.Add(this.yearWeekRangeControl1);
            this.Controls.Add(this.yearWeekControl4);
            this.Controls.Add(this.yearWeekControl2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "TEST_FORM";
            this.Text = "TEST_FORM";
            ((System.ComponentModel.ISupportInitialize)(this.buttonST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonST2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSW2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Button button1;
        private Cloud.SalonFactory.Client.Controls.Button button2;
        private Cloud.SalonFactory.Client.Controls.Button button3;
        private Cloud.SalonFactory.Client.Controls.YearWeekBase yearWeekControl2;
        private Cloud.SalonFactory.Client.Controls.YearWeekControl yearWeekControl4;
        private Cloud.SalonFactory.Client.Controls.YearWeekRangeControl2 yearWeekRangeControl1;
        private Cloud.SalonFactory.Main.Analyzes.Controls.AnalyzeRangeControl analyzeRangeTimeControl1;
        private Cloud.SalonFactory.Main.Analyzes.Controls.AnalyzeRangeList analyzeRangeList1;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonS1;
        private Cloud.SalonFactory.Client.Controls.Button button4;
        private Cloud.SalonFactory.Client.Controls.Button button5;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSW;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSY;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSM;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSD;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonST;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox menuKeyTextBox;
        private Cloud.SalonFactory.Client.Controls.DateYMDRangeControl2 dateYMDRangeControl21;
        private Cloud.SalonFactory.Client.Controls.Button button6;
        private Cloud.SalonFactory.Client.Controls.Button button7;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox employeeCodeTextBox;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonST2;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSD2;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSM2;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSY2;
        private Cloud.SalonFactory.Client.Controls.ButtonS buttonSW2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.Button button8;
    }
}
