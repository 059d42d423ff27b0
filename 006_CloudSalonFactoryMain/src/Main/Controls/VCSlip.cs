/*
 * Draws a sales status table for a dashboard panel onto the bitmap that the base component
 * provides. View stores a jagged array of strings and clears the cached image, and GetBitmap then
 * lays the rows out. The private fields left and top act as a drawing cursor that the three Set
 * helpers share: each helper draws one cell at that cursor and moves left forward by the cell
 * width. A check button, stored in the user config, decides whether rows 1 and 3 are drawn as
 * comparison rows.
 */
using System;
using System.Drawing;

using Cloud.SalonFactory;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    /// <summary>
    /// 本日・今月状況表示コンポーネント
    /// </summary>
    class VCSlip : VCComponent
    {
        public VCSlip(Rectangle rect)
            : base(rect.X, rect.Y, rect.Width, rect.Height)
        {
            this.TypeString = "SALES";
            this.TitleString = "売上状況";
            this.TitleImage = Properties.Resources.Main_SalesTitle;

            this.slipDao = SlipDao.Create();

            this.compareButton = new VCCheckButton("昨年と比較する", 0, 12, 140);
            this.compareButton.Check = ResourceManager.UserConfig.Main.IsSlipCompare;
            this.compareButton.RelativeX = -207;
            // Saves the new check state to the user config and invalidates so the table is drawn
            // again with or without the comparison rows.
            compareButton.Click += delegate
            {
                ResourceManager.UserConfig.Main.IsSlipCompare = this.compareButton.Check;
                this.Invalidate();
            };
            this.Add(compareButton);
        }

        /// <summary>
        /// 本日・今月状況を作成する。
        /// </summary>
        /// <returns>本日・今月状況</returns>
        protected override Bitmap GetBitmap()
        {
            Bitmap bitmap = base.GetBitmap();
            using (Graphics g = MainResourceManager.GetGraphics(bitmap))
            {
                // The table spans the width minus the L1 and R1 margins, split into 6 units. For
                // example, a width of 660 gives width1 = 100 and width2 = 200, so 200 + 100 + 100
                // + 200 = 600 pixels of columns.
                int width1 = (rectangle.Width - 60) / 6;
                int width2 = width1 * 2;

                // The headers skip the first double-width column, which holds the row labels.
                left = L1 + width2;
                this.SetHeader(g, "施術", width1);
                this.SetHeader(g, "物販", width1);
                this.SetHeader(g, "金額", width2);
                // Data starts one pixel below the header band, at 65 + 17 + 1 = 83.
                top = T1 + H2 + 1;

                left = L1;
                for (int i = 0; i < 5; i++)
                {
                    // Rows 1 and 3 carry only values at indexes 1 to 3. Unchecked, they collapse
                    // to a 3-pixel gap.
                    if (i == 1 || i == 3)
                    {
                        if (this.compareButton.Check)
                        {
                            left += width2;
                            this.SetValue2(g, slips[i][1], width1);
                            this.SetValue2(g, slips[i][2], width1);
                            this.SetValue2(g, slips[i][3], width2);
                            top += H1;
                        }
                        else
                        {
                            top += 3;
                        }
                    }
                    else
                    {
                        // The alignment belongs to a shared format object on TopForm, so it is
                        // changed for each cell and set back to Center after the loop.
                        TopForm.Instance.Format.Alignment = StringAlignment.Center;
                        this.SetValue1(g, slips[i][0], width2);
                        TopForm.Instance.Format.Alignment = StringAlignment.Far;
                        this.SetValue1(g, slips[i][1] + "　", width1);
                        this.SetValue1(g, slips[i][2] + "　", width1);
                        this.SetValue1(g, slips[i][3] + "　", width2);
                        top += 25;
                    }
                    // The horizontal cursor goes back to the left margin for the next row.
                    left = L1;
                }
                TopForm.Instance.Format.Alignment = StringAlignment.Center;
            }
            return bitmap;
        }

        /// <summary>
        /// ヘッダーをセットする。
        /// </summary>
        private void SetHeader(Graphics g, string text, int width)
        {
            // Width - 1 leaves a one-pixel gap between adjacent header cells.
            Rectangle rect = new Rectangle(left, T1, width - 1, H2);
            g.FillRectangle(HEAD_BRUSH, rect);
            rect.Y += 1;
            TopForm.Instance.DrawString(g, text, rect, 10);
            left += width;
        }

        /// <summary>
        /// 値をセットする。
        /// </summary>
        private void SetValue1(Graphics g, string text, int width)
        {
            // Draws a stretchable cell from the resource image: a 5-pixel left cap, a middle that
            // is stretched to width - 10, and a 5-pixel right cap.
            g.DrawImage(Properties.Resources.Main_Instate1, new Rectangle(left, top, 5, H1), 0, 0, 5, H1, GraphicsUnit.Pixel);
            g.DrawImage(Properties.Resources.Main_Instate1, new Rectangle(left + 5, top, width - 10, H1), 5, 0, 77, H1, GraphicsUnit.Pixel);
            g.DrawImage(Properties.Resources.Main_Instate1, new Rectangle(left + width - 5, top, 5, H1), 82, 0, 5, H1, GraphicsUnit.Pixel);

            Rectangle rect = new Rectangle(left, top + 1, width, H1);
            TopForm.Instance.DrawString(g, text, rect, 10);
            left += width;
        }

        /// <summary>
        /// 値をセットする。
        /// </summary>
        private void SetValue2(Graphics g, string text, int width)
        {
            Rectangle rect = new Rectangle(left, top, width - 1, H2);
            g.FillRectangle(new SolidBrush(SalonFactoryCommon.BACK_COLOR_RED_LIGHT), rect);
            rect.Y += 1;
            TopForm.Instance.DrawString(g, text + "　", rect, 10);
            left += width;
        }

        /// <summary>
        /// Must be called before drawing, because GetBitmap reads slips[0] to slips[4] and indexes
        /// 0 to 3 of each.
        /// </summary>
        public void View(string[][] slips)
        {
            this.slips = slips;
            OnResize(EventArgs.Empty);
            this.image = null;
        }

        #region 定数
        private const int T1 = 65;
        
        private const int H1 = 23;
     
        private const int H2 = 17;

        private const int L1 = 30;

        private const int R1 = 30;
        #endregion

        #region 内部変数
        private SlipDao slipDao;

        private string[][] slips;

        /// <summary>
        /// Cursor position that GetBitmap and the Set helpers read and move.
        /// </summary>
        private int left;

        private int top;

        private VCCheckButton compareButton;
        #endregion

    }
}
