/*
 * Virtual buttons that draw one of two prerendered images, a default one or an active one,
 * depending on the Actived flag. VCButton builds both images in its constructor. It stretches the
 * middle of a button skin between two fixed 5-pixel end caps and draws the text on top.
 * VCCheckButton also prerenders a checked pair and keeps the plain pair, and it switches between
 * the two pairs when Check changes. A click toggles Check before the Click event is raised.
 */
namespace Cloud.SalonFactory.Main.Main.Controls
{
    using System;
    using System.Drawing;
    using Cloud.SalonFactory.Main.Properties;

    class VCButtonBase : AbstractVirtualControlBase
    {
        public Image ActiveImage;

        public event EventHandler Click;

        /// <summary>
        /// Backed by the base class's image field, so GetImage and the base share this image.
        /// </summary>
        public Image DefaultImage
        {
            get
            {
                return image;
            }
            set
            {
                this.image = value;
            }
        }

        public VCButtonBase(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
        }

        /// <summary>
        /// Draws ActiveImage while actived, otherwise DefaultImage.
        /// </summary>
        public override Image GetImage()
        {
            return actived ? ActiveImage : DefaultImage;
        }

        public override void OnClick(EventArgs e)
        {
            // The base handling runs before subscribers hear the click, and subscribers get this
            // control as sender with empty args, whatever e was.
            base.OnClick(e);

            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        public override bool Actived
        {
            get
            {
                return actived;
            }
            set
            {
                actived = value;

                // Invalidating makes the next draw pick the other image through GetImage.
                Invalidate();
            }
        }
    }

    class VCButton : VCButtonBase
    {
        protected const int HEIGHT = 25;

        public VCButton(string text, int x, int y, int width)
            : base(x, y, width, HEIGHT)
        {
            Image backGround = new Bitmap(width, HEIGHT);

            using (Graphics graphics = MainResourceManager.GetGraphics(backGround))
                DrawButton(graphics, Resources.Main_ButtonD, text);

            DefaultImage = backGround;

            backGround = new Bitmap(width, HEIGHT);

            using (Graphics graphics = MainResourceManager.GetGraphics(backGround))
                DrawButton(graphics, Resources.Main_ButtonF, text);

            ActiveImage = backGround;
        }

        protected void DrawButton(Graphics g, Image image, string text)
        {
            Rectangle rectangle = new Rectangle(0, 0, Width, HEIGHT);

            // Example: a width of 100 gives 90, so the 5-pixel source slice at x 5 stretches over
            // x 5 to 95, and the right cap taken from source x 66 lands at 95 to 100.
            int innerWidht = Width - 10;

            g.DrawImage(image, new Rectangle(0, 0, 5, HEIGHT), 0, 0, 5, HEIGHT, GraphicsUnit.Pixel);

            g.DrawImage(image, new Rectangle(5, 0, innerWidht, HEIGHT), 5, 0, 5, HEIGHT, GraphicsUnit.Pixel);

            g.DrawImage(image, new Rectangle(5 + innerWidht, 0, 5, HEIGHT), 66, 0, 5, HEIGHT, GraphicsUnit.Pixel);

            TopForm.Instance.DrawString(g, text, rectangle, 9);
        }
    }

    class VCCheckButton : VCButton
    {
        private Image checkDefaultImage;
        private Image checkActiveImage;

        private Image backDefaultImage;
        private Image backkActiveImage;

        private bool check;

        public VCCheckButton(string text, int x, int y, int width)
            : base(text, x, y, width)
        {
            checkDefaultImage = new Bitmap(width, HEIGHT);

            using (Graphics graphics = MainResourceManager.GetGraphics(checkDefaultImage))
                DrawButton(graphics, Resources.Main_ButtonC, text);

            checkActiveImage = new Bitmap(width, HEIGHT);

            using (Graphics graphics = MainResourceManager.GetGraphics(checkActiveImage))
                DrawButton(graphics, Resources.Main_ButtonCF, text);

            // Keeps the plain pair built by the base constructor, so unchecking can restore it.
            backDefaultImage = DefaultImage;
            backkActiveImage = ActiveImage;

            check = false;
        }

        public bool Check
        {
            get
            {
                return check;
            }
            set
            {
                check = value;

                // The setter only swaps images and does not redraw. SetCheck adds the Invalidate.
                if (check)
                {
                    DefaultImage = checkDefaultImage;
                    ActiveImage = checkActiveImage;
                }
                else
                {
                    DefaultImage = backDefaultImage;
                    ActiveImage = backkActiveImage;
                }
            }
        }

        public void SetCheck()
        {
            Check = !check;

            Invalidate();
        }

        public override void OnClick(EventArgs e)
        {
            // Toggling first means Click handlers already see the new Check value.
            SetCheck();

            base.OnClick(e);
        }
    }
}
