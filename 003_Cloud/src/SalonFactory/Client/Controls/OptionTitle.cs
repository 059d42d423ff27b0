/*
 * Draws an option heading made of three parts in a row: a title bitmap on the left, a 17-pixel
 * option icon after it, then the caption text. OriginalDraw takes a bitmap from GetImage and sets
 * the control height to the tallest of four things: that bitmap, the title image, the padded text
 * line and the icon. It centres the other parts vertically in that height and paints all three
 * into the bitmap. The setter of IsAvailable stores the flag and calls CreateImage, and
 * OriginalDraw reads the same flag to choose between two icon resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Properties;

using static System.Drawing.ContentAlignment;
using static System.Drawing.Color;
using static System.Drawing.Brushes;
using static System.Drawing.Image;
using static System.Drawing.Size;
using static System.Enum;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// オプションタイトルのコントロールのメソッドを持つ。
    /// </summary>
    public class OptionTitle : Title
    {
        #region フィールド
        /// <summary>
        /// アイコンのサイズを保持する。
        /// </summary>
        private Size iconSize = new Size(17, 17);

        /// <summary>
        /// オプションアイコンの画像が有効かどうかを示す値を格納するフィールドを保持する。
        /// </summary>
        private bool isAvailable = false;

        #endregion

        #region プロパティー

        /// <summary>
        /// フィールド名の値をプロパティーとして使用する<br/>
        /// オプションアイコンの画像が有効かどうかを示す値（get, set）。
        /// IsAvailableの可否を決定する。
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                return this.isAvailable;
            }
            set
            {
                this.isAvailable = value;
                // The field is assigned before CreateImage runs, so anything that reads
                // IsAvailable during that call sees the new value. The call happens even when the
                // value has not changed.
                this.CreateImage();
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 描画処理
        /// </summary>
        protected override void OriginalDraw()
        {
            //文字は右より
            this.Image = this.GetImage();

            // Exactly one of the four branches below assigns this point. The tests run in the
            // order bitmap, title image, icon, text, and a tie goes to the earlier test.
            Point iconDrawPoint;
            // One pixel is added so the icon starts one column after the title image. The same
            // width is used as the size of the region copied from the title image.
            int titleEndWidth = this.titleImage.Width + 1;	//文字開始位置
            int titleEndHeight = this.titleImage.Height;	//文字の高さ
            // The text line counts as the font height plus two pixels when choosing the height,
            // and it is the height of the text rectangle.
            int textHeight = this.font.Height + 2;	        //描画する文字の高さ
            int imageHeight = this.Image.Height;	        //タイトルビットマップ描画の高さ
            // The icon width plus a one-pixel gap, so the caption starts at titleEndWidth +
            // iconWidth.
            int iconWidth = this.iconSize.Width + 1;	    //アイコン描画距離
            int iconHeight = this.iconSize.Height;

            //どれかが大きい（入りきらない）ので、その高さを優先
            if (imageHeight >= textHeight && imageHeight >= titleEndHeight && imageHeight >= iconHeight)
            {
                this.Height = imageHeight;
                this.imageDrawPoint = new Point(0, (imageHeight - titleEndHeight) / 2);
                iconDrawPoint = new Point(titleEndWidth, (imageHeight - iconHeight) / 2);
                // The caption is centred using the unpadded font.Height, not textHeight.
                this.titleDrawPoint = new Point(titleEndWidth + iconWidth, (imageHeight - this.font.Height) / 2);
            }
            else if (titleEndHeight >= textHeight && titleEndHeight >= iconHeight)
            {
                this.Height = titleEndHeight;
                // The title image is the tallest part here, so it sits at the top and the icon and
                // caption are centred against it.
                this.imageDrawPoint = new Point(0, 0);
                iconDrawPoint = new Point(titleEndWidth, (titleEndHeight - iconHeight) / 2);
                this.titleDrawPoint = new Point(titleEndWidth + iconWidth, (titleEndHeight - this.font.Height) / 2);
            }
            else if (iconHeight >= textHeight)
            {
                // Example: bitmap 10, title image 20×15, font 12 (text 14), icon 17 gives this
                // branch, because 15 < 17. The result is Height 17, title image at (0,1), icon at
                // (21,0) and caption at (39,2).
                this.Height = iconHeight;
                this.imageDrawPoint = new Point(0, (iconHeight - titleEndHeight) / 2);
                iconDrawPoint = new Point(titleEndWidth, 0);
                this.titleDrawPoint = new Point(titleEndWidth + iconWidth, (iconHeight - this.font.Height) / 2);
            }
            else
            {
                // In this branch the offsets are taken from font.Height rather than textHeight,
                // and the caption is drawn at top 0.
                this.Height = textHeight;
                this.imageDrawPoint = new Point(0, (this.font.Height - titleEndHeight) / 2);
                iconDrawPoint = new Point(titleEndWidth, (this.font.Height - iconHeight) / 2);
                this.titleDrawPoint = new Point(titleEndWidth + iconWidth, 0);
            }

            int ix = imageDrawPoint.X;
            int iy = imageDrawPoint.Y;
            int iconLeft = iconDrawPoint.X;
            int iconTop = iconDrawPoint.Y;
            int cellLeft = titleDrawPoint.X;
            int cellTop = titleDrawPoint.Y;

            // An available option shows OptionIconT, otherwise OptionIcon2T is used.
            Image icon = (this.isAvailable) ? Resources.OptionIconT : Resources.OptionIcon2T;

            // Everything is painted into the bitmap held in Image, which was fetched at the start
            // of this method.
            using (Graphics g = Graphics.FromImage(this.Image))
            {
                // Copies the top-left titleEndWidth × titleEndHeight pixels of the title image,
                // unscaled.
                g.DrawImage(this.titleImage, new Rectangle(ix, iy, titleEndWidth, titleEndHeight), 0, 0, titleEndWidth, titleEndHeight, GraphicsUnit.Pixel);
                StringFormat sf = new StringFormat();
                // The caption is left-aligned and vertically centred inside its rectangle.
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawImage(icon, new Rectangle(iconLeft, iconTop, this.iconSize.Width, this.iconSize.Height), 0, 0, this.iconSize.Width, this.iconSize.Height, GraphicsUnit.Pixel);
                // The text rectangle is the control width minus titleEndWidth wide and textHeight
                // high, and it starts at the computed caption point.
                g.DrawString(this.Text, this.font, new SolidBrush(this.titleColor), new Rectangle(cellLeft, cellTop, this.Width - titleEndWidth, textHeight), sf);
            }
        }

        #endregion
    }
}
