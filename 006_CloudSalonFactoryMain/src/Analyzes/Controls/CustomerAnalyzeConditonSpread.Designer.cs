namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    partial class CustomerAnalyzeConditonSpread {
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
            this.spread = new FarPoint.Win.Spread.FpSpread();
            this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // spread
            // 
            this.spread.AccessibleDescription = "conditionSpread, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.Location = new System.Drawing.Point(1, 0);
            this.spread.Name = "spread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.Size = new System.Drawing.Size(321, 518);
            this.spread.TabIndex = 86;
            this.spread_Sheet.Reset();
            this.spread_Sheet.SheetName = "Sheet1";
            // 
            // ComingAnalyzeConditonSpread
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spread);
            this.Name = "ComingAnalyzeConditonSpread";
            this.Size = new System.Drawing.Size(322, 518);
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 値が追加された
        /// </summary>
        public event System.EventHandler ValueChanged;

        /// <summary>
        /// 値が削除された
        /// </summary>
        public event ConditionDeletedEventHandler Deleted;

        private FarPoint.Win.Spread.FpSpread spread;
        private FarPoint.Win.Spread.SheetView spread_Sheet;
        private Common.SpreadCellButton deleteButton;
        private Common.SpreadCellLayout cellLayout;
        private System.Windows.Forms.ToolTip conditionToolTip;
    }
}
