using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Common.Types;
using FarPoint.Win.Spread.Model;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    public class ReportSpreadBase : Control
    {
        #region フィールド
        protected FarPoint.Win.Spread.SheetView spread_Sheet;
        protected FarPoint.Win.Spread.FpSpread spread;
        #endregion

        public ReportSpreadBase()
        {
            spread_Sheet = new FarPoint.Win.Spread.SheetView();
            spread = new FarPoint.Win.Spread.FpSpread();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            this.SuspendLayout();
            // 
            // spread_Sheet
            // 
            this.spread_Sheet.Reset();
            this.spread_Sheet.SheetName = "Sheet1";
            // 
            // spread
            // 
            this.spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.Location = new System.Drawing.Point(0, 0);
            this.spread.Name = "spread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.Size = new System.Drawing.Size(683, 509);
            this.spread.TabIndex = 8;
            this.Controls.Add(this.spread);
            // 
            // ReportMainSpread
            // 
            this.Name = "ReportMainSpread";
            this.Size = new System.Drawing.Size(683, 509);
 	        ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            this.ResumeLayout(false);

        }

        public FpSpread Spread
        {
            get { return this.spread; }
        }

        /// <summary>
        /// 行の色の設定を行います。
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <returns></returns>
        protected System.Drawing.Color GetRowBackColor(int rowIndex)
        {
            // 偶数行か奇数行かの場合分け
            if (rowIndex % 2 != 0)
            {
                return System.Drawing.Color.White;
            }
            else
            {
                return SalonFactoryCommon.BACK_COLOR_GRAY;
            }
        }
    }
}
