namespace Cloud.SalonFactory.Client.Controls {
    partial class DateRangeControl {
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
            this.rangeKindComboBox = new System.Windows.Forms.ComboBox();
            this.clearButtonS = new ButtonS();
            this.date2 = new Date();
            this.date1 = new Date();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).BeginInit();
            this.SuspendLayout();
            // 
            // rangeKindComboBox
            // 
            this.rangeKindComboBox.DisplayMember = "Name";
            this.rangeKindComboBox.FormattingEnabled = true;
            this.rangeKindComboBox.Location = new System.Drawing.Point(222, 0);
            this.rangeKindComboBox.Name = "rangeKindComboBox";
            this.rangeKindComboBox.Size = new System.Drawing.Size(60, 20);
            this.rangeKindComboBox.TabIndex = 2;
            this.rangeKindComboBox.ValueMember = "Kind";
            this.rangeKindComboBox.SelectedValueChanged += new System.EventHandler(this.rangeKindComboBox_SelectedValueChanged);
            // 
            // clearButtonS
            // 
            this.clearButtonS.Location = new System.Drawing.Point(222, 24);
            this.clearButtonS.Name = "clearButtonS";
            this.clearButtonS.Size = new System.Drawing.Size(60, 22);
            this.clearButtonS.TabIndex = 3;
            this.clearButtonS.TabStop = false;
            this.clearButtonS.Text = "クリア";
            this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
            // 
            // date2
            // 
            this.date2.Location = new System.Drawing.Point(0, 25);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(218, 20);
            this.date2.TabIndex = 1;
            // 
            // date1
            // 
            this.date1.Location = new System.Drawing.Point(0, 0);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(218, 20);
            this.date1.TabIndex = 0;
            // 
            // DateRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clearButtonS);
            this.Controls.Add(this.rangeKindComboBox);
            this.Controls.Add(this.date2);
            this.Controls.Add(this.date1);
            this.Name = "DateRangeControl";
            this.Size = new System.Drawing.Size(283, 48);
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Date date1;
        private Date date2;
        private System.Windows.Forms.ComboBox rangeKindComboBox;
        private ButtonS clearButtonS;
    }
}
