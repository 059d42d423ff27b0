/*
 * Draws a scaled preview of a 210 by 297 millimetre sheet: a gray page with white rectangles for
 * each label in the configured grid. It also works out the right and bottom margins the grid
 * leaves on the real sheet. A size change recomputes the scale ratio and sets the height to keep
 * the sheet's proportions, then redraws. Setting ProductConfig also redraws. Each draw paints a
 * new bitmap and assigns it as Image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.DM.Controls
{
    public class LabelPaperPreview : PictureBox
    {
        public const int PAPER_WIDTH = 210;
        public const int PAPER_HEIGHT = 297;
        private bool isDrawing;
        /// <summary>
        /// Scale from paper millimetres to on-screen millimetres, set in
        /// LabelPaperPreview_SizeChanged.
        /// </summary>
        private float rotaio;
        private float rightMargin;
        private float bottomMargin;
        private LabelProductConfig._Company._PaperKind._Product productConfig = new LabelProductConfig._Company._PaperKind._Product();

        public LabelPaperPreview()
        {
            this.SizeChanged += new EventHandler(this.LabelPaperPreview_SizeChanged);
        }

        public LabelProductConfig._Company._PaperKind._Product ProductConfig
        {
            set
            {
                this.productConfig = value;
                this.Draw();
            }
        }

        public float BottomMargin
        {
            get { return bottomMargin; }
        }

        public float RightMargin
        {
            get { return rightMargin; }
        }

        private void Draw()
        {
            // A zero-sized control has nothing to draw, and the flag stops a redraw from starting
            // while one is in progress.
            if (this.Width == 0 || this.Height == 0 || this.isDrawing) return;

            this.isDrawing = true;
            Image img = new Bitmap(this.Width, this.Height);
            using (Graphics g = Graphics.FromImage(img))
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                // One device pixel expressed in millimetres, since the page unit is millimetres.
                float one_px = 25.4f / g.DpiX;

                SizeF labelSize = new SizeF(this.productConfig.LabelWidth, this.productConfig.LabelHeight);
                float horisonSpace = this.productConfig.HorizonSpace * this.rotaio;
                float verticalSpace = this.productConfig.VerticalSpace * this.rotaio;
                int columnCount = this.productConfig.ColumnCount;
                int rowCount = this.productConfig.RowCount;

                float lblWidth = labelSize.Width * this.rotaio;
                // When the gap is under a pixel, each label is drawn one pixel narrower so that
                // neighbouring labels still look separate.
                if (horisonSpace < one_px) lblWidth -= one_px;

                float lblHeight = labelSize.Height * this.rotaio;
                if (verticalSpace < one_px) lblHeight -= one_px;

                // Gaps under a pixel are left out of the label step, so labels are placed edge to
                // edge.
                float offsetX = horisonSpace > one_px ? horisonSpace : 0;
                float offsetY = verticalSpace > one_px ? verticalSpace : 0;

                g.FillRectangle(Brushes.LightGray, new Rectangle(0, 0, img.Width, img.Height));
                PointF pos = new PointF(this.productConfig.LeftMargin * this.rotaio, this.productConfig.TopMargin * this.rotaio);
                for (int r = 0; r < rowCount; r++)
                {
                    for (int c = 0; c < columnCount; c++)
                    {
                        PointF pLabel = new PointF(pos.X + (offsetX + labelSize.Width * this.rotaio) * c,
                            pos.Y + (offsetY + labelSize.Height * this.rotaio) * r);
                        g.FillRectangle(Brushes.White, new RectangleF(pLabel, new SizeF(lblWidth, lblHeight)));
                    }
                }

                // Uses unscaled values, so the margin is in real paper millimetres. For example, a
                // left margin of 5, three labels 60 wide and a gap of 5 give 210 - (5 + 180 + 10)
                // = 15.
                this.rightMargin = PAPER_WIDTH - (this.productConfig.LeftMargin + labelSize.Width * columnCount + this.productConfig.HorizonSpace * (columnCount - 1));
                // Clamped to zero when the grid is wider than the sheet.
                if (this.rightMargin < 0) this.rightMargin = 0;

                this.bottomMargin = PAPER_HEIGHT - (this.productConfig.TopMargin + labelSize.Height * rowCount + this.productConfig.VerticalSpace * (rowCount - 1));
                if (this.bottomMargin < 0) this.bottomMargin = 0;
            }
            this.Image = img;
            this.isDrawing = false;
        }

        private void LabelPaperPreview_SizeChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            // Control width in millimetres divided by the paper width. For example, 420 px at 96
            // DPI is about 111.1 mm, which gives a ratio of about 0.529.
            this.rotaio = this.Width / g.DpiX * 25.4f / PAPER_WIDTH;
            // Converts 297 mm times the ratio to pixels. With the figures above this is about 594
            // px.
            this.Height = (int)(PAPER_HEIGHT / 25.4f * g.DpiY * this.rotaio);
            g.Dispose();
            this.Draw();
        }
    }
}
