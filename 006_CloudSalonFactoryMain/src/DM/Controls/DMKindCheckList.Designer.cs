using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.DM.Controls {
    partial class DMKindCheckList {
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMKindCheckList));
            this.frame21 = new Frame2();
            this.allCheck = new System.Windows.Forms.CheckBox();
            this.csvCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailFirstCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailBirthdayCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailIntervalCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailThankyouCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailReserveCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailDatetimeCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailJustCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.emailAllCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.labelCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            this.postCardCheck = new Cloud.SalonFactory.Main.DM.Controls.DMKindCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            this.SuspendLayout();
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.csvCheck);
            this.frame21.Controls.Add(this.emailFirstCheck);
            this.frame21.Controls.Add(this.emailBirthdayCheck);
            this.frame21.Controls.Add(this.emailIntervalCheck);
            this.frame21.Controls.Add(this.emailThankyouCheck);
            this.frame21.Controls.Add(this.emailReserveCheck);
            this.frame21.Controls.Add(this.emailDatetimeCheck);
            this.frame21.Controls.Add(this.emailJustCheck);
            this.frame21.Controls.Add(this.emailAllCheck);
            this.frame21.Controls.Add(this.labelCheck);
            this.frame21.Controls.Add(this.postCardCheck);
            this.frame21.Controls.Add(this.allCheck);
            this.frame21.Location = new System.Drawing.Point(0, 0);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(556, 89);
            this.frame21.TabIndex = 0;
            // 
            // allCheck
            // 
            this.allCheck.AutoSize = true;
            this.allCheck.Location = new System.Drawing.Point(20, 12);
            this.allCheck.Name = "allCheck";
            this.allCheck.Size = new System.Drawing.Size(53, 16);
            this.allCheck.TabIndex = 0;
            this.allCheck.Text = "すべて";
            this.allCheck.UseVisualStyleBackColor = true;
            this.allCheck.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // csvCheck
            // 
            this.csvCheck.AutoSize = true;
            this.csvCheck.Location = new System.Drawing.Point(123, 12);
            this.csvCheck.Name = "csvCheck";
            this.csvCheck.Size = new System.Drawing.Size(71, 16);
            this.csvCheck.TabIndex = 11;
            this.csvCheck.Text = "CSV出力";
            this.csvCheck.UseVisualStyleBackColor = true;
            this.csvCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailFirstCheck
            // 
            this.emailFirstCheck.AutoSize = true;
            this.emailFirstCheck.Location = new System.Drawing.Point(425, 34);
            this.emailFirstCheck.Name = "emailFirstCheck";
            this.emailFirstCheck.Size = new System.Drawing.Size(121, 16);
            this.emailFirstCheck.TabIndex = 10;
            this.emailFirstCheck.Text = "Ｅメール（初回来店）";
            this.emailFirstCheck.UseVisualStyleBackColor = true;
            this.emailFirstCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailBirthdayCheck
            // 
            this.emailBirthdayCheck.AutoSize = true;
            this.emailBirthdayCheck.Location = new System.Drawing.Point(425, 56);
            this.emailBirthdayCheck.Name = "emailBirthdayCheck";
            this.emailBirthdayCheck.Size = new System.Drawing.Size(119, 16);
            this.emailBirthdayCheck.TabIndex = 9;
            this.emailBirthdayCheck.Text = "Ｅメール（お誕生日）";
            this.emailBirthdayCheck.UseVisualStyleBackColor = true;
            this.emailBirthdayCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailIntervalCheck
            // 
            this.emailIntervalCheck.AutoSize = true;
            this.emailIntervalCheck.Location = new System.Drawing.Point(425, 12);
            this.emailIntervalCheck.Name = "emailIntervalCheck";
            this.emailIntervalCheck.Size = new System.Drawing.Size(121, 16);
            this.emailIntervalCheck.TabIndex = 8;
            this.emailIntervalCheck.Text = "Ｅメール（来店間隔）";
            this.emailIntervalCheck.UseVisualStyleBackColor = true;
            this.emailIntervalCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailThankyouCheck
            // 
            this.emailThankyouCheck.AutoSize = true;
            this.emailThankyouCheck.Location = new System.Drawing.Point(263, 56);
            this.emailThankyouCheck.Name = "emailThankyouCheck";
            this.emailThankyouCheck.Size = new System.Drawing.Size(148, 16);
            this.emailThankyouCheck.TabIndex = 7;
            this.emailThankyouCheck.Text = "Ｅメール（サンキューメール）";
            this.emailThankyouCheck.UseVisualStyleBackColor = true;
            this.emailThankyouCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailReserveCheck
            // 
            this.emailReserveCheck.AutoSize = true;
            this.emailReserveCheck.Location = new System.Drawing.Point(263, 34);
            this.emailReserveCheck.Name = "emailReserveCheck";
            this.emailReserveCheck.Size = new System.Drawing.Size(137, 16);
            this.emailReserveCheck.TabIndex = 6;
            this.emailReserveCheck.Text = "Ｅメール（予約お知らせ）";
            this.emailReserveCheck.UseVisualStyleBackColor = true;
            this.emailReserveCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailDatetimeCheck
            // 
            this.emailDatetimeCheck.AutoSize = true;
            this.emailDatetimeCheck.Location = new System.Drawing.Point(263, 12);
            this.emailDatetimeCheck.Name = "emailDatetimeCheck";
            this.emailDatetimeCheck.Size = new System.Drawing.Size(121, 16);
            this.emailDatetimeCheck.TabIndex = 5;
            this.emailDatetimeCheck.Text = "Ｅメール（時間指定）";
            this.emailDatetimeCheck.UseVisualStyleBackColor = true;
            this.emailDatetimeCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailJustCheck
            // 
            this.emailJustCheck.AutoSize = true;
            this.emailJustCheck.Location = new System.Drawing.Point(122, 56);
            this.emailJustCheck.Name = "emailJustCheck";
            this.emailJustCheck.Size = new System.Drawing.Size(127, 16);
            this.emailJustCheck.TabIndex = 4;
            this.emailJustCheck.Text = "Ｅメール（今すぐ送信）";
            this.emailJustCheck.UseVisualStyleBackColor = true;
            this.emailJustCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // emailAllCheck
            // 
            this.emailAllCheck.AutoSize = true;
            this.emailAllCheck.Location = new System.Drawing.Point(123, 34);
            this.emailAllCheck.Name = "emailAllCheck";
            this.emailAllCheck.Size = new System.Drawing.Size(102, 16);
            this.emailAllCheck.TabIndex = 3;
            this.emailAllCheck.Text = "Ｅメール（すべて）";
            this.emailAllCheck.UseVisualStyleBackColor = true;
            this.emailAllCheck.CheckedChanged += new System.EventHandler(this.emailAllCheck_CheckedChanged);
            // 
            // labelCheck
            // 
            this.labelCheck.AutoSize = true;
            this.labelCheck.Location = new System.Drawing.Point(20, 56);
            this.labelCheck.Name = "labelCheck";
            this.labelCheck.Size = new System.Drawing.Size(88, 16);
            this.labelCheck.TabIndex = 2;
            this.labelCheck.Text = "郵送（ラベル）";
            this.labelCheck.UseVisualStyleBackColor = true;
            this.labelCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // postCardCheck
            // 
            this.postCardCheck.AutoSize = true;
            this.postCardCheck.Location = new System.Drawing.Point(20, 34);
            this.postCardCheck.Name = "postCardCheck";
            this.postCardCheck.Size = new System.Drawing.Size(89, 16);
            this.postCardCheck.TabIndex = 1;
            this.postCardCheck.Text = "郵送（はがき）";
            this.postCardCheck.UseVisualStyleBackColor = true;
            this.postCardCheck.CheckedChanged += new System.EventHandler(this.check_CheckChanged);
            // 
            // DMKindCheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frame21);
            this.Name = "DMKindCheckList";
            this.Size = new System.Drawing.Size(556, 84);
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Frame2 frame21;
        private DMKindCheckBox csvCheck;
        private DMKindCheckBox emailFirstCheck;
        private DMKindCheckBox emailBirthdayCheck;
        private DMKindCheckBox emailIntervalCheck;
        private DMKindCheckBox emailThankyouCheck;
        private DMKindCheckBox emailReserveCheck;
        private DMKindCheckBox emailDatetimeCheck;
        private DMKindCheckBox emailJustCheck;
        private DMKindCheckBox emailAllCheck;
        private DMKindCheckBox labelCheck;
        private DMKindCheckBox postCardCheck;
        private System.Windows.Forms.CheckBox allCheck;
    }
}
