/*
 * Draws a fixed 48x30 numeric button whose three state images (default, focus and disabled) are
 * built after initialization ends. The constructor and OnResize pin the size. EndInit calls
 * CreateImage, which paints a resource background and the button text onto a new bitmap for each
 * state and stores them in the base class. The public image properties hide the base ones from the
 * property grid, and their setters discard any value, so the generated images cannot be replaced
 * from outside.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
    public class NumericButton : ButtonBase
    {
        const int WIDTH = 48;
        const int HEIGHT = 30;

        public NumericButton()
        {
            this.Size = new Size(WIDTH, HEIGHT);
            this.Font = SalonFactoryCommon.EN_FONT;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Any resize, whether from layout or the designer, is undone so the control keeps the
            // 48 by 30 size the bitmaps are drawn at.
            this.Width = WIDTH;
            this.Height = HEIGHT;
        }

        public override void EndInit()
        {
            base.EndInit();
            // Drawing waits until EndInit so that values set between BeginInit and EndInit are in
            // place when the images are painted.
            this.CreateImage();
        }

        private void CreateImage()
        {
            // Returns without drawing while the base class's initialize flag is set.
            if (initialize)
                return;

            // デフォルト（通常）画像
            base.DefaultImage = new Bitmap(this.Width, HEIGHT);

            using (Graphics g = Graphics.FromImage(base.DefaultImage))
            {
                this.DrawImage(g, Resources.NumericButtonD);
                this.DrawString(g, true);
            }

            // The default image also becomes the current Image, so the button shows its normal
            // look as soon as the images exist.
            Image = DefaultImage;

            // フォーカス画像
            base.FocusImage = new Bitmap(this.Width, HEIGHT);
            using (Graphics g = Graphics.FromImage(base.FocusImage))
            {
                this.DrawImage(g, Resources.NumericButtonF);
                this.DrawString(g, true);
            }

            // 無効化画像
            base.DisableImage = new Bitmap(this.Width, HEIGHT);
            using (Graphics g = Graphics.FromImage(base.DisableImage))
            {
                this.DrawImage(g, Resources.NumericButtonG);
                // Only the disabled image passes false to DrawString; the default and focus images
                // pass true.
                this.DrawString(g, false);
            }
        }

        private void DrawImage(Graphics g, Image i)
        {
            // Source and destination are the same 48x30 rectangle, so the resource is copied
            // unscaled from its top-left corner and anything larger is cropped.
            var imageRec = new Rectangle(0, 0, WIDTH, HEIGHT);
            g.DrawImage(i, imageRec, imageRec, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 通常時のイメージを取得・設定を行います。
        /// </summary>
        /// <remarks>
        /// preview用
        /// </remarks>
        [ReadOnly(true)]
        [Browsable(false)]
        public System.Drawing.Image DefaultImage
        {
            get { return base.DefaultImage; }
            // Assigned values are ignored; the getter always returns the image built in
            // CreateImage.
            set {}
        }

        /// <summary>
        /// フォーカスイメージの取得・設定を行います。
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public System.Drawing.Image FocusImage
        {
            get { return base.FocusImage; }
            set { }
        }

        /// <summary>
        /// 無効イメージの取得・設定を行います。
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public System.Drawing.Image DisableImage
        {
            get { return base.DisableImage; }
            set { }
        }
    }
}
