/*
 * Builds a title control whose whole look is one generated bitmap. A change of text, leading image
 * or size, and the end of initialisation, all call CreateImage, which picks a font and runs
 * OriginalDraw. OriginalDraw takes a background from the overridable GetImage, sets the control's
 * height to the tallest of background, leading image and text, then paints the image and text onto
 * that bitmap. Nothing is drawn until TitleImage is set.
 */
using System.ComponentModel;
using System.Drawing;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Properties;
using System;
namespace Cloud.SalonFactory.Client.Controls
{
    public class Title : AbstractDrawBase
    {
        /// <summary>
        /// Top-left positions of the leading image and the text inside the generated bitmap,
        /// recomputed on every draw.
        /// </summary>
        protected Point imageDrawPoint;
        protected Point titleDrawPoint;

        protected Image titleImage;
        protected Font font;
        protected Color titleColor;

        public Title()
        {
            titleImage = null;
            titleColor = SalonFactoryCommon.FORE_COLOR;
        }
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Each new text value is painted into a fresh bitmap straight away.
                CreateImage();
            }
        }
        /// <summary>
        /// 先頭のタイトル画像を取得・設定します。
        /// </summary>
        public Image TitleImage
        {
            get
            {
                return titleImage;
            }
            set
            {
                titleImage = value;
                CreateImage();
            }
        }
        [Browsable(false), ReadOnly(true)]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            protected set
            {
                base.Image = value;
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            CreateImage();
        }
        public override void EndInit()
        {
            base.EndInit();
            CreateImage();
        }
        /// <summary>
        /// 画像を生成します
        /// </summary>
        protected void CreateImage()
        {
            // Nothing is drawn while the inherited initialize flag is set or no leading image
            // exists; EndInit calls this again after base.EndInit.
            if (initialize)
            {
                return;
            }
            if (titleImage == null)
            {
                return;
            }
            // A new bold 11-point font is made on each call before OriginalDraw, because both
            // GetImage and the layout read font.
            font = new Font("ＭＳ Ｐゴシック", 11f, FontStyle.Bold);
            OriginalDraw();
        }
        protected virtual void OriginalDraw()
        {
            Image = GetImage();
            //表示座標を算出
            int imageWidth = titleImage.Width;
            int imageHeight = titleImage.Height;
            int fontHeight = font.Height + 2;
            int bgheight = Image.Height;
            // With the base GetImage, the bitmap height is already max(image height, font height +
            // 2), so this first branch is always taken. The other two branches matter for
            // overrides such as MoveTitle, whose height comes from a resource. Example: a 27-pixel
            // background, a 20-pixel image and font height 15 give Height 27, image y 3 and text y
            // 6.
            if (bgheight >= fontHeight && bgheight >= imageHeight)
            {
                //背景画像の高さが最大
                Height = bgheight;
                imageDrawPoint = new Point(0, (bgheight - imageHeight) / 2);
                titleDrawPoint = new Point(imageWidth, (bgheight - font.Height) / 2);
            }
            else if (imageHeight >= fontHeight)
            {
                //先頭画像の高さが最大
                Height = imageHeight;
                imageDrawPoint = new Point(0, 0);
                titleDrawPoint = new Point(imageWidth, (imageHeight - font.Height) / 2);
            }
            else
            {
                //文字の高さが最大
                Height = fontHeight;
                imageDrawPoint = new Point(0, (font.Height - imageHeight) / 2);
                titleDrawPoint = new Point(imageWidth, 0);
            }
            int imageDPointX = imageDrawPoint.X;
            int imageDPointY = imageDrawPoint.Y;
            int titleDPointX = titleDrawPoint.X;
            int titleDPointY = titleDrawPoint.Y;
            //画像生成
            using (Graphics gp = Graphics.FromImage(Image))
            {
                gp.DrawImage(titleImage, new Rectangle(imageDPointX, imageDPointY, imageWidth, imageHeight), 0, 0, imageWidth, imageHeight, GraphicsUnit.Pixel);
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;
                // Text goes to the right of the leading image in a box fontHeight tall,
                // left-aligned and centred vertically, in the colour held at draw time.
                gp.DrawString(base.Text, font, new SolidBrush(titleColor), new Rectangle(titleDPointX, titleDPointY, Width - imageWidth, fontHeight), stringFormat);
            }
        }
        /// <summary>
        /// タイトルの色を取得・設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(Color), "88, 37, 3")]
        [Description("を指定します。")]
        public Color TitleColor
        {
            get
            {
                return this.titleColor;
            }
            // Only stores the colour; it appears at the next rebuild, such as a text or size
            // change.
            set
            {
                this.titleColor = value;
            }
        }
        protected virtual Image GetImage()
        {
            return new Bitmap(Width, Math.Max(titleImage.Height, font.Height + 2));
        }
    }
}
