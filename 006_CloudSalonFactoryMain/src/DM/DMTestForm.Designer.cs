namespace Cloud.SalonFactory.Main.DM
{
    partial class DMTestForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMTestForm));
            this.button7 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button6 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button5 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button4 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button3 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button2 = new Cloud.SalonFactory.Client.Controls.Button();
            this.button1 = new Cloud.SalonFactory.Client.Controls.Button();
            this.postCardPreview1 = new Cloud.SalonFactory.Main.DM.Controls.PostCardPreview();
            this.postCardKindComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.button7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postCardPreview1)).BeginInit();
            this.SuspendLayout();
            // 
            // button7
            // 
            this.button7.ForeImage = null;
            this.button7.Location = new System.Drawing.Point(151, 200);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(123, 32);
            this.button7.TabIndex = 6;
            this.button7.Text = "はがき設定";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.ForeImage = null;
            this.button6.Location = new System.Drawing.Point(12, 200);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(123, 32);
            this.button6.TabIndex = 5;
            this.button6.Text = "ラベル設定";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.ForeImage = null;
            this.button5.Location = new System.Drawing.Point(12, 153);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(123, 32);
            this.button5.TabIndex = 4;
            this.button5.Text = "メールサーバー設定";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.ForeImage = null;
            this.button4.Location = new System.Drawing.Point(12, 62);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(123, 32);
            this.button4.TabIndex = 3;
            this.button4.Text = "ＤＭ履歴一覧";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.ForeImage = null;
            this.button3.Location = new System.Drawing.Point(12, 106);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(123, 32);
            this.button3.TabIndex = 2;
            this.button3.Text = "送信スケジュール一覧";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.ForeImage = null;
            this.button2.Location = new System.Drawing.Point(151, 106);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(123, 32);
            this.button2.TabIndex = 1;
            this.button2.Text = "メール送信";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.ForeImage = null;
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(123, 32);
            this.button1.TabIndex = 0;
            this.button1.Text = "ＤＭ対象者一覧";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // postCardPreview1
            // 
            this.postCardPreview1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.postCardPreview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.postCardPreview1.Image = ((System.Drawing.Image)(resources.GetObject("postCardPreview1.Image")));
            this.postCardPreview1.Location = new System.Drawing.Point(307, 24);
            this.postCardPreview1.Name = "postCardPreview1";
            this.postCardPreview1.PostCardType = Cloud.SalonFactory.Main.DM.Controls.PostCardType.Nenga;
            this.postCardPreview1.Size = new System.Drawing.Size(375, 558);
            this.postCardPreview1.TabIndex = 7;
            this.postCardPreview1.TabStop = false;
            // 
            // postCardKindComboBox
            // 
            this.postCardKindComboBox.FormattingEnabled = true;
            this.postCardKindComboBox.Location = new System.Drawing.Point(12, 329);
            this.postCardKindComboBox.Name = "postCardKindComboBox";
            this.postCardKindComboBox.Size = new System.Drawing.Size(158, 20);
            this.postCardKindComboBox.TabIndex = 30;
            this.postCardKindComboBox.SelectedValueChanged += new System.EventHandler(this.postCardKindComboBox_SelectedValueChanged);
            // 
            // DMTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 600);
            this.Controls.Add(this.postCardKindComboBox);
            this.Controls.Add(this.postCardPreview1);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "DMTestForm";
            this.Text = "DMTestForm";
            ((System.ComponentModel.ISupportInitialize)(this.button7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postCardPreview1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Button button1;
        private Cloud.SalonFactory.Client.Controls.Button button2;
        private Cloud.SalonFactory.Client.Controls.Button button3;
        private Cloud.SalonFactory.Client.Controls.Button button4;
        private Cloud.SalonFactory.Client.Controls.Button button5;
        private Cloud.SalonFactory.Client.Controls.Button button6;
        private Cloud.SalonFactory.Client.Controls.Button button7;
        private DM.Controls.PostCardPreview postCardPreview1;
        private System.Windows.Forms.ComboBox postCardKindComboBox;
    }
}
