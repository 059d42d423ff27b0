/*
 * A word-wrapping label that ellipsizes overflow and, on hover, shows its full text in one tooltip
 * shared by every instance, created on first hover with all delays set to zero.
 */
using System;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	public class ToolTipLabel : WordWrapLabel
	{
		private static ToolTip toolTip;

		public ToolTipLabel()
		{
			this.AutoEllipsis = true;
			this.MouseHover += new EventHandler(ToolTipLabel_MouseHover);
		}

		private void ToolTipLabel_MouseHover(object sender, EventArgs e)
		{
			if (toolTip == null)
			{
				toolTip = new ToolTip();
				toolTip.AutomaticDelay = 0;
				toolTip.AutoPopDelay = 0;
				toolTip.InitialDelay = 0;
				toolTip.ReshowDelay = 0;
			}

			toolTip.SetToolTip(this, Text);
			toolTip.Show(Text, this);
		}
	}
}
