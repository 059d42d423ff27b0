/*
 * Draws the button face by hand: a 16×14 search icon at the left, then the button text in a
 * rectangle shifted right of the icon.
 */
using Cloud.SalonFactory.Client.Controls;
using System.Drawing;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Reserves.Controls
{
    public class DetailSearchButton : Button
    {
        protected override void OriginalDraw(Graphics g, bool enable)
        {
            //アイコンと文字列
            g.DrawImage(Resources.SearchIcon, new Rectangle(15, 7, 16, 14), 0, 0, 16, 14, GraphicsUnit.Pixel);
            base.DrawString(g, this.Enabled, new Rectangle(17, -2, this.Width - 16, 32));
        }
    }
}
