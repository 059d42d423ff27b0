/*
 * Draws a magnifier icon and the button text, placing the icon from a text width estimated as
 * character count times font size.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;

namespace Cloud.SalonFactory.Client.Controls {
    /// <summary>虫眼鏡とテキストの組み合わせボタンです。</summary>
    public sealed class SearchImageButton : Button {
        private Size iconSize = new Size(16, 14);
        private int space = 6;

        protected override void OriginalDraw(Graphics g, bool enable) {
            // テキスト長から開始位置を決定
            int w = this.Width - (int)(this.Text.Length * this.Font.Size) - space - iconSize.Width;
            int x = w / 2;

            // レンズ
            int y = (this.Height - iconSize.Height - 2) / 2;
            g.DrawImage(Cloud.SalonFactory.Client.Properties.Resources.Lens, new Rectangle(
                x, y, iconSize.Width, iconSize.Height
            ), 0, 0, iconSize.Width, iconSize.Height, GraphicsUnit.Pixel);

            // テキスト
            DrawString(g, enable,
                new Rectangle(iconSize.Width, 0,
                    this.Width - iconSize.Width, this.Height)
            );
        }

        /// <summary>虫眼鏡とテキストの間</summary>
        [Browsable(true)]
        public int Space {
            get { return space; }
            set {
                space = value;
                // Rebuilds the drawn image so the new spacing shows.
                CreateImage();
            }
        }
    }
}
