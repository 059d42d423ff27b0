/*
 * Draws a title bar that reacts to the pointer: entering the control switches to the focus
 * resource pair, and leaving switches back. Each switch rebuilds the picture through the inherited
 * CreateImage, which takes this GetImage as the background before Title paints the icon and text
 * over it.
 */
using System.Drawing;
using Cloud.SalonFactory.Client.Properties;
namespace Cloud.SalonFactory.Client.Controls
{
    public sealed class MoveTitle : Title
    {
        /// <summary>
        /// True while the pointer is over the control; the checks stop repeated enter or leave
        /// events from rebuilding the image twice.
        /// </summary>
        private bool isForcus;
        public MoveTitle()
        {
        }
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!isForcus)
            {
                isForcus = true;
                CreateImage();
            }
        }
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (isForcus)
            {
                isForcus = false;
                CreateImage();
            }
        }
        protected override Image GetImage()
        {
            Image backImage;
            Image middleImage;
            if (isForcus)
            {
                backImage = Resources.MoveTitleF;
                middleImage = Resources.MoveF;
            }
            else
            {
                backImage = Resources.MoveTitleD;
                middleImage = Resources.MoveD;
            }
            int imageHeight = backImage.Height;
            Image returnImage = new Bitmap(Width, imageHeight);
            using (Graphics gp = Graphics.FromImage(returnImage))
            {
                // Stretches a 15-pixel-wide source in three slices: a 5-pixel left cap, the middle
                // 5 columns stretched across Width - 10, and a right cap ending at Width. With
                // Width 200, the middle fills x 5 to 195.
                gp.DrawImage(backImage, new Rectangle(0, 0, 5, 27), 0, 0, 5, 27, GraphicsUnit.Pixel);
                if (Width > 10)
                {
                    gp.DrawImage(backImage, new Rectangle(5, 0, Width - 10, 27), 5, 0, 5, 27, GraphicsUnit.Pixel);
                }
                if (Width > 10)
                {
                    gp.DrawImage(backImage, new Rectangle(5 + Width - 10, 0, 5, 27), 10, 0, 5, 27, GraphicsUnit.Pixel);
                }
                if (Width > 100)
                {
                    // The 98-pixel centre piece is drawn only when the width is over 100; Width
                    // 200 centres it at x 51.
                    gp.DrawImage(middleImage, new Rectangle((Width - 98) / 2, 0, 98, 27), 0, 0, 98, 27, GraphicsUnit.Pixel);
                }
            }
            return returnImage;
        }
    }
}
