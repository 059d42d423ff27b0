namespace Cloud.SalonFactory.Main.Slips
{
    partial class ComingShopForm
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComingShopForm));
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame2 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.customerControl1 = new Cloud.SalonFactory.Main.Reserves.Controls.CustomerControl();
            this.comingShopTimeEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.comingShopDateEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.comingShopTimeLabel = new System.Windows.Forms.Label();
            this.comingShopDateLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.slipNumberLabel = new System.Windows.Forms.Label();
            this.remarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.comingShopTime = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.label4 = new System.Windows.Forms.Label();
            this.comingShopDate = new Cloud.SalonFactory.Client.Controls.Date();
            this.receptionEmployeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.label3 = new System.Windows.Forms.Label();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.leaderEmployeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.label2 = new System.Windows.Forms.Label();
            this.reserveNumberLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.title = new Cloud.SalonFactory.Client.Controls.Title();
            ((System.ComponentModel.ISupportInitialize)(this.frame2)).BeginInit();
            this.frame2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comingShopTimeEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comingShopDateEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(444, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // frame2
            // 
            this.frame2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.frame2.BackColor = System.Drawing.Color.White;
            this.frame2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame2.BackgroundImage")));
            this.frame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame2.Controls.Add(this.messageKindLabel);
            this.frame2.Controls.Add(this.necessaryLabel1);
            this.frame2.Controls.Add(this.customerControl1);
            this.frame2.Controls.Add(this.comingShopTimeEditButton);
            this.frame2.Controls.Add(this.comingShopDateEditButton);
            this.frame2.Controls.Add(this.comingShopTimeLabel);
            this.frame2.Controls.Add(this.comingShopDateLabel);
            this.frame2.Controls.Add(this.label1);
            this.frame2.Controls.Add(this.slipNumberLabel);
            this.frame2.Controls.Add(this.remarkTextBox);
            this.frame2.Controls.Add(this.comingShopTime);
            this.frame2.Controls.Add(this.label4);
            this.frame2.Controls.Add(this.comingShopDate);
            this.frame2.Controls.Add(this.receptionEmployeeControl);
            this.frame2.Controls.Add(this.label3);
            this.frame2.Controls.Add(this.remarkLabel);
            this.frame2.Controls.Add(this.label8);
            this.frame2.Controls.Add(this.leaderEmployeeControl);
            this.frame2.Controls.Add(this.label2);
            this.frame2.Controls.Add(this.reserveNumberLabel);
            this.frame2.Controls.Add(this.label5);
            this.frame2.Controls.Add(this.title);
            this.frame2.Location = new System.Drawing.Point(10, 77);
            this.frame2.Name = "frame2";
            this.frame2.Size = new System.Drawing.Size(422, 512);
            this.frame2.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(205, 33);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.AutoSize = true;
            this.necessaryLabel1.BackColor = System.Drawing.Color.White;
            this.necessaryLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.None;
            this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Necessary;
            this.necessaryLabel1.Location = new System.Drawing.Point(347, 227);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel1.TabIndex = 17;
            this.necessaryLabel1.Text = "< 必須 >";
            // 
            // customerControl1
            // 
            this.customerControl1.AgeCode = "";
            this.customerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customerControl1.IsSlip = true;
            this.customerControl1.Location = new System.Drawing.Point(25, 248);
            this.customerControl1.MotiveCode = "";
            this.customerControl1.Name = "customerControl1";
            this.customerControl1.Size = new System.Drawing.Size(372, 120);
            this.customerControl1.TabIndex = 18;
            this.customerControl1.SearchStart += new System.EventHandler(this.customerControl1_SearchStart);
            this.customerControl1.SearchEnd += new System.EventHandler(this.customerControl1_SearchEnd);
            this.customerControl1.CustomerChanged += new System.EventHandler(this.customerControl1_CustomerChanged);
            // 
            // comingShopTimeEditButton
            // 
            this.comingShopTimeEditButton.Location = new System.Drawing.Point(247, 161);
            this.comingShopTimeEditButton.Name = "comingShopTimeEditButton";
            this.comingShopTimeEditButton.Size = new System.Drawing.Size(42, 20);
            this.comingShopTimeEditButton.TabIndex = 12;
            this.comingShopTimeEditButton.Text = "編集";
            this.comingShopTimeEditButton.Click += new System.EventHandler(this.comingShopTimeEditButton_Click);
            // 
            // comingShopDateEditButton
            // 
            this.comingShopDateEditButton.Location = new System.Drawing.Point(247, 128);
            this.comingShopDateEditButton.Name = "comingShopDateEditButton";
            this.comingShopDateEditButton.Size = new System.Drawing.Size(42, 20);
            this.comingShopDateEditButton.TabIndex = 8;
            this.comingShopDateEditButton.Text = "編集";
            this.comingShopDateEditButton.Click += new System.EventHandler(this.comingShopDateEditButton_Click);
            // 
            // comingShopTimeLabel
            // 
            this.comingShopTimeLabel.Location = new System.Drawing.Point(124, 162);
            this.comingShopTimeLabel.Name = "comingShopTimeLabel";
            this.comingShopTimeLabel.Size = new System.Drawing.Size(115, 19);
            this.comingShopTimeLabel.TabIndex = 11;
            this.comingShopTimeLabel.Text = "時間";
            this.comingShopTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comingShopDateLabel
            // 
            this.comingShopDateLabel.Location = new System.Drawing.Point(124, 130);
            this.comingShopDateLabel.Name = "comingShopDateLabel";
            this.comingShopDateLabel.Size = new System.Drawing.Size(115, 19);
            this.comingShopDateLabel.TabIndex = 7;
            this.comingShopDateLabel.Text = "日付";
            this.comingShopDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(28, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "伝票番号";
            // 
            // slipNumberLabel
            // 
            this.slipNumberLabel.Location = new System.Drawing.Point(124, 72);
            this.slipNumberLabel.Name = "slipNumberLabel";
            this.slipNumberLabel.Size = new System.Drawing.Size(214, 19);
            this.slipNumberLabel.TabIndex = 2;
            this.slipNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.remarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.remarkTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.remarkTextBox.Location = new System.Drawing.Point(126, 377);
            this.remarkTextBox.MaxLength = 100;
            this.remarkTextBox.Multiline = true;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(267, 103);
            this.remarkTextBox.TabIndex = 20;
            // 
            // comingShopTime
            // 
            this.comingShopTime.Hour = 16;
            this.comingShopTime.Location = new System.Drawing.Point(126, 161);
            this.comingShopTime.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.comingShopTime.MinuteIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.comingShopTime.Minutes = 0;
            this.comingShopTime.Name = "comingShopTime";
            this.comingShopTime.Size = new System.Drawing.Size(104, 20);
            this.comingShopTime.TabIndex = 10;
            time1.Hour = 16;
            time1.Minute = 0;
            this.comingShopTime.Value = time1;
            this.comingShopTime.ZeroReturn = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(28, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "来店時間";
            // 
            // comingShopDate
            // 
            this.comingShopDate.Location = new System.Drawing.Point(126, 130);
            this.comingShopDate.Name = "comingShopDate";
            this.comingShopDate.Size = new System.Drawing.Size(218, 20);
            this.comingShopDate.TabIndex = 6;
            // 
            // receptionEmployeeControl
            // 
            this.receptionEmployeeControl.Code = "";
            this.receptionEmployeeControl.Location = new System.Drawing.Point(126, 190);
            this.receptionEmployeeControl.Name = "receptionEmployeeControl";
            this.receptionEmployeeControl.Size = new System.Drawing.Size(218, 20);
            this.receptionEmployeeControl.TabIndex = 14;
            this.receptionEmployeeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.ActiveOnly;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(28, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "来店日";
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.remarkLabel.Location = new System.Drawing.Point(28, 377);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(57, 12);
            this.remarkLabel.TabIndex = 19;
            this.remarkLabel.Text = "注意事項";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(28, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "受付担当";
            // 
            // leaderEmployeeControl
            // 
            this.leaderEmployeeControl.Code = "";
            this.leaderEmployeeControl.Location = new System.Drawing.Point(126, 222);
            this.leaderEmployeeControl.Name = "leaderEmployeeControl";
            this.leaderEmployeeControl.Size = new System.Drawing.Size(218, 20);
            this.leaderEmployeeControl.TabIndex = 16;
            this.leaderEmployeeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.ActiveANDDesignateOnly;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(28, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "予約番号";
            // 
            // reserveNumberLabel
            // 
            this.reserveNumberLabel.Location = new System.Drawing.Point(124, 102);
            this.reserveNumberLabel.Name = "reserveNumberLabel";
            this.reserveNumberLabel.Size = new System.Drawing.Size(214, 19);
            this.reserveNumberLabel.TabIndex = 4;
            this.reserveNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(28, 225);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "主担当";
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(30, 22);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(169, 32);
            this.title.TabIndex = 98;
            this.title.TabStop = false;
            this.title.Text = "新しい予約の登録";
            this.title.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ComingShopIcon;
            // 
            // ComingShopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 598);
            this.Controls.Add(this.frame2);
            this.Controls.Add(this.defaultMenu);
            this.Name = "ComingShopForm";
            this.Text = "ComingShopForm";
            this.Load += new System.EventHandler(this.ComingShopForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frame2)).EndInit();
            this.frame2.ResumeLayout(false);
            this.frame2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comingShopTimeEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comingShopDateEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl leaderEmployeeControl;
        private Cloud.SalonFactory.Client.Controls.Date comingShopDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl receptionEmployeeControl;
        private System.Windows.Forms.Label label8;
        private Cloud.SalonFactory.Client.Controls.TimeHMControl comingShopTime;
        private Cloud.SalonFactory.Client.Controls.Title title;
        private Cloud.SalonFactory.Client.Controls.Frame frame2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label reserveNumberLabel;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox remarkTextBox;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label slipNumberLabel;
        private Cloud.SalonFactory.Client.Controls.ButtonSS comingShopTimeEditButton;
        private Cloud.SalonFactory.Client.Controls.ButtonSS comingShopDateEditButton;
        private System.Windows.Forms.Label comingShopTimeLabel;
        private System.Windows.Forms.Label comingShopDateLabel;
        private Cloud.SalonFactory.Main.Reserves.Controls.CustomerControl customerControl1;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
    }
}
