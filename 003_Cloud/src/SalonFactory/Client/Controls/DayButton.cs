/*
 * A date-navigation button, 235 by 34 pixels, split into 80, 75 and 80 pixel sections labelled one
 * week back, today and one week ahead. The normal and focus bitmaps are drawn by the same routine
 * and differ only in the resource image, so the three labels look the same in both states.
 */
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Sys;
using System.Drawing;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// 日付移動ボタン
    /// </summary>
    internal sealed class DayButton : AbstractLCRButtonBase
    {
        /// <summary>
        /// インスタンス生成
        /// </summary>
        public DayButton()
            : base(235, 34, 80, 75, 80)
        {
        }

        /// <summary>
        /// デフォルト画像
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawDefaultImage(System.Drawing.Graphics g)
        {
            this.DrawImage(g, Resources.DayButtonD);
        }

        /// <summary>
        /// フォーカス画像
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawFocusImage(System.Drawing.Graphics g)
        {
            this.DrawImage(g, Resources.DayButtonF);
        }

        /// <summary>
        /// ボタンを描く
        /// </summary>
        /// <param name="g"></param>
        private void DrawImage(Graphics g, Image image)
        {
            // Using the same rectangle for source and destination copies the resource pixel for
            // pixel, without scaling, cropped to the client area.
            g.DrawImage(image,
                this.ClientRectangle, this.ClientRectangle,
                GraphicsUnit.Pixel);

            Brush sb = new SolidBrush(SalonFactoryCommon.FORE_COLOR);
            // The label x positions 30, 104 and 157 lie inside the 0–79, 80–154 and 155–234
            // sections set in the constructor.
            g.DrawString("１週間前", this.Font, sb, 30, 10);
            g.DrawString("今日", this.Font, sb, 104, 10);
            g.DrawString("１週間後", this.Font, sb, 157, 10);
        }
    }
}
