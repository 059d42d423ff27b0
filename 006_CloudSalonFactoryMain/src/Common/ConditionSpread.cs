/*
 * A spreadsheet control that adds a Delete cell button and a hover tooltip. Columns are read in
 * blocks of seven: hovering over any of the first five columns of a block shows a tooltip whose
 * title and body come from that block's columns at offsets 3 and 4. The tooltip is created on
 * first use, shown again only when its text changes, shrunk to fit by its Popup handler, and
 * hidden when the pointer leaves the cells or the control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;


namespace Cloud.SalonFactory.Main.Common
{
    /// <summary>
    /// スクラッチシート表示用のスプレッド
    /// </summary>
    class ConditionSpread : FpSpread2
    {
        private SpreadCellButton conditionSpreadCellButton;
        private System.Windows.Forms.ToolTip conditionToolTip;

        #region コンストラクタ
        public ConditionSpread()
        {
            // Registers the Delete button type with the helper bound to this control, and the
            // CellButton property lets callers read or replace that helper.
            conditionSpreadCellButton = new SpreadCellButton(this);
            conditionSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);

            this.MouseMove += new MouseEventHandler(conditionSpread_MouseMove);
			this.MouseLeave += new EventHandler(conditionSpread_MouseLeave);
        }
        #endregion


        #region プロパティ
        public SpreadCellButton CellButton
        {
            get { return conditionSpreadCellButton; }
            set { conditionSpreadCellButton = value; }
        }
        #endregion


        #region メソッド
        private void conditionSpread_MouseMove(object sender, MouseEventArgs e)
        {
            FpSpread spread = (FpSpread)sender;
            SheetView sheet = spread.ActiveSheet;
            CellRange cell = spread.GetCellFromPixel(spread.GetColumnViewportIndexFromX(e.X), spread.GetRowViewportIndexFromY(e.Y), e.X, e.Y);
            int row = cell.Row;
            int col = cell.Column;
            // Example: column 9 is in block 1 (9 / 7 = 1) at offset 2, so it shows the text of
            // columns 10 and 11. Column 12 is at offset 5, so it hides the tooltip instead.
            if (row >= 0 && col >= 0 && row < sheet.RowCount && col < sheet.ColumnCount && col % 7 < 5)
            {
                if (conditionToolTip == null)
                {
                    conditionToolTip = new System.Windows.Forms.ToolTip();
                    conditionToolTip.AutomaticDelay = 0;	// ツールチップ表示待ち時間(ms単位)
                    conditionToolTip.AutoPopDelay = 30000;	// ツールチップを表示している時間(ms単位)
                    conditionToolTip.InitialDelay = 0;	// マウスポインターを静止してから、ツールチップを表示するまでの時間(ms単位)
                    conditionToolTip.ReshowDelay = 0;	// 別のツールチップに変わる時間(ms単位)
                    // コンテンツを設定する前に手動でアクティブモードを切り、Popを拾えるようにする
                    conditionToolTip.Popup += new PopupEventHandler(conditionToolTip_Popup);
                }
                string title = (string)sheet.Cells[row, (col / 7) * 7 + 3].Value;
                string tip = (string)sheet.Cells[row, (col / 7) * 7 + 4].Value;
                string title_tmp;
                string tip_tmp;
                // A missing title or body is passed through unchanged. Otherwise, line breaks are
                // removed from the title and the body starts on a new line below it.
                if (title == null || tip == null)
                {
                    title_tmp = title;
                    tip_tmp = tip;
                }
                else
                {
                    title_tmp = title.Replace("\r\n", "");
                    tip_tmp = "\r\n" + tip;
                }

                // Comparing against the current title and text means repeated MouseMove events
                // over the same block do nothing, so the tooltip is not shown again on every pixel
                // of movement.
                if (conditionToolTip.ToolTipTitle != title_tmp || conditionToolTip.GetToolTip(spread) != tip_tmp)
                {
                    if (conditionToolTip.ToolTipTitle != title_tmp)
                    {
                        conditionToolTip.Active = false;
                        conditionToolTip.ToolTipTitle = title_tmp;
                    }

                    if (conditionToolTip.GetToolTip(spread) != tip_tmp)
                    {
                        conditionToolTip.Active = false;
                        conditionToolTip.SetToolTip(spread, tip_tmp);
                    }
                    conditionToolTip.Active = true;
                    System.Drawing.Point setPoint = spread.PointToClient(Cursor.Position);
                    // Places the tooltip slightly to the left of and below the pointer, in the
                    // spread's client coordinates.
                    conditionToolTip.Show(tip_tmp, spread, setPoint.X - 20,
                        setPoint.Y + 30);
                }
            }
            else if (conditionToolTip != null)
            {
                conditionToolTip.Hide(spread);
            }
        }

        /// <summary>
        /// ツールチップサイズ可変用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void conditionToolTip_Popup(object sender, PopupEventArgs e)
        {
            if (e.AssociatedControl is FpSpread)
            {
                System.Drawing.Graphics graphics = e.AssociatedControl.CreateGraphics();
                // Text is measured within a 750 by 700 box, and 23 pixels of padding are added to
                // each dimension. The height stacks the bold title above the body.
                System.Drawing.SizeF mSize = new System.Drawing.SizeF(750, 700);
                System.Drawing.SizeF tSize = graphics.MeasureString(conditionToolTip.ToolTipTitle,
                    new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Bold), mSize);
                System.Drawing.SizeF sSize = graphics.MeasureString(conditionToolTip.GetToolTip(e.AssociatedControl),
                    new System.Drawing.Font("MS UI Gothic", 9), mSize);
                int sSizeW = (int)Math.Max(tSize.Width, sSize.Width) + 23;
                int sSizeH = (int)tSize.Height + (int)sSize.Height + 23;

                // Only a default size more than 100 pixels wider than the measured width is
                // replaced, so smaller differences keep the system's own sizing.
                if (e.ToolTipSize.Width > sSizeW + 100)
                {
                    e.ToolTipSize = new System.Drawing.Size(sSizeW, sSizeH);
                }
            }
        }

        private void conditionSpread_MouseLeave(object sender, EventArgs e)
        {
            FpSpread spread = (FpSpread)sender;
            if (conditionToolTip != null)
            {
                conditionToolTip.Hide(spread);
            }
        }
        #endregion
    }
}
