using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// Change the appearace capability of a panel by allowing the border color to be
	/// changed along with the width and style.  This control inherities from the base 
	/// panel control
	/// </summary>
	public sealed class ColorBorderPanel : Panel
	{
        /// <summary>
        /// Holds the colour, width and dash style together; every border drawing reads all three
        /// from this one pen.
        /// </summary>
        private Pen pen;

        /// <summary>
        /// Class constructor
        /// </summary>
        public ColorBorderPanel()
        {
            // Set the default properties
            pen = new Pen(Color.Empty, 0.0f);
        }

        /// <summary>
        /// Get/Set the style of line that will be used to draw the border around the panel
        /// </summary>
        public DashStyle LineDashStyle
        {
            get
            {
                return pen.DashStyle;
            }
            set
            {
                pen.DashStyle = value;
                // Each property change rebuilds the background bitmap right away, so the border
                // always shows the latest settings.
                DrawBorder();
            }
        }

        /// <summary>
        /// Get/Set the color of the panel border
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return pen.Color;
            }
            set
            {
                // A new pen is created from the new colour and the current width, so the width set
                // earlier is kept.
                pen = new Pen(value, pen.Width) { DashStyle = pen.DashStyle };
                DrawBorder();
            }
        }

        /// <summary>
        /// Get/Set the width in pixels around the border of the panel
        /// </summary>
        public float BorderWidth
        {
            get
            {
                return pen.Width;
            }
            set
            {
                // The stroke is centred on the rectangle edge, so the drawing is inset by half the
                // width. For example, width 4 on a 100x50 panel draws at (2,2) with size 96x46,
                // which keeps the whole line inside the bitmap.
                pen = new Pen(pen.Color, value) { DashStyle = pen.DashStyle };
                DrawBorder();
            }
        }

        /// <summary>
        /// When the panel is resized, redraw the border with the same settings
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnResize(EventArgs eventargs)
        {
            // The base runs first so that Width and Height already hold the new size when the
            // bitmap is rebuilt.
            base.OnResize(eventargs);
            DrawBorder();
        }

        /// <summary>
        /// Renders the image to be used as the panel backgroud containing the border
        /// </summary>
        private void DrawBorder()
        {
            if (Width <= 0 || Height <= 0)
                return;

            // Create the background image in memory
            Image image = new Bitmap(Width, Height);

            // Grab the Graphics object to draw on the image
            using (Graphics graphics = Graphics.FromImage(image))
            {
                // Draw a border around the edges of the image
                graphics.DrawRectangle(pen, 0 + pen.Width / 2, 
                                            0 + pen.Width / 2,
                                            Width - pen.Width, Height - pen.Width);
            }

            // Set the background image which will update the visuals of the panel control
            BackgroundImage = image;
        }
	}
}
