using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
    /// <summary>
    /// This component Label is designed to display the text rotated in 90 degree
    /// </summary>
    public sealed class RotateLabel : PictureBox
    {
        // Private members
        private string imageText = "";
        /// <summary>
        /// The default is a quarter turn. It is applied to the bitmap after the text has been drawn
        /// on it.
        /// </summary>
        private RotateFlipType rotateFlipType = RotateFlipType.Rotate90FlipNone;

        /// <summary>
        /// Class constructor
        /// </summary>
        public RotateLabel()
        {
            // Create the image containing the text
            DrawImage();
        }

        /// <summary>
        /// Get/Set the text to be displayed
        /// </summary>
        [Browsable(true)]
        public string Text
        {
            get
            {
                return imageText;
            }
            set
            {
                // The base text is kept empty, and the shown text lives only in imageText and the
                // rendered image.
                base.Text = "";
                imageText = value;

                // Create the image containing the text
                DrawImage();
            }
        }

        public RotateFlipType RotateFlipType
        {
            get
            {
                return rotateFlipType;
            }
            set
            {
                // Setting this does not redraw. The new orientation takes effect at the next text,
                // font or size change.
                rotateFlipType = value;
            }
        }

        /// <summary>
        /// On a change to the font colors,text, or size of the control
        /// redraw the image with the new settings
        /// </summary>
        private void DrawImage()
        {
            // A bitmap needs both dimensions above zero
            if (Width <= 0 || Height <= 0)
                return;

            // Create the new image with converted height/width
            Image image = new Bitmap(Height, Width);

            // Draw in the image with the current text
            using (Graphics graphics = Graphics.FromImage(image))
            {
                // The bitmap is made Height by Width so that a quarter turn gives the control's
                // own shape. For example, a 20x100 control draws on a 100x20 bitmap, which becomes
                // 20x100 after rotation.
                graphics.DrawString(imageText, Font, new SolidBrush(ForeColor), new Point(0, 0));
            }

            // Rotate the text image to the proper angle having its width and height reversed
            image.RotateFlip(RotateFlipType);

            // Update the picture box with the new image
            Image = image;
        }

        /// <summary>
        /// When any change to the control is made, redraw the image to reflect the settings
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // The base runs first so that Font already holds the new value when the image is
            // redrawn.
            base.OnFontChanged(e);

            // Redraw the image
            DrawImage();
        }

        /// <summary>
        /// A new size changes the swapped bitmap dimensions, so the image must be rebuilt.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Redraw the image
            DrawImage();
        }
    }
}
