/*
 * Adds a lens icon before the caption of a ButtonS and centres icon, gap and estimated text width
 * together. With Width 80 and a 2-character Text at Font.Size 9, x = (80 − 18 − 12 − 16) / 2 = 17.
 */
using System.Drawing;

using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	public class SearchButtonS : ButtonS
	{
		private Size iconSize = new Size(16, 14);
		private int space = 12;

		public SearchButtonS()
			: base()
		{
		}

		protected override void OriginalDraw(Graphics g, bool enable)
		{
			int x = (Width - (int)(Text.Length * Font.Size) - space - iconSize.Width) / 2;
			int y = (Height - iconSize.Height - 2) / 2;
			g.DrawImage(Resources.Lens, new Rectangle(x, y, iconSize.Width, iconSize.Height), 0, 0, iconSize.Width, iconSize.Height, GraphicsUnit.Pixel);
			DrawString(g, enable, new Rectangle(iconSize.Width, 0, Width - iconSize.Width, Height));
		}
	}
}
