/*
 * A sealed LCR button that copies a resource image pixel for pixel over its client area and
 * centres its Text on top. One resource image is used for the default state and another for focus.
 */
using System.Drawing;

using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// LCRボタンコントロールのクラスです。
	/// </summary>
	public sealed class LCRButton : AbstractLCRButtonBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LCRButton()
			: base(128, 34, 36, 53, 37)
		{
		}

		protected override void DrawDefaultImage(Graphics g)
		{
			DrawImage(g, Resources.LRButtonD);
		}

		protected override void DrawFocusImage(Graphics g)
		{
			DrawImage(g, Resources.LRButtonF);
		}

		private void DrawImage(Graphics g, System.Drawing.Image image)
		{
			g.DrawImage(image, ClientRectangle, ClientRectangle, GraphicsUnit.Pixel);
			g.DrawString(Text, Font, new SolidBrush(ForeColor), ClientRectangle, GraphicsUtil.CenterStringFormat);
		}
	}
}
