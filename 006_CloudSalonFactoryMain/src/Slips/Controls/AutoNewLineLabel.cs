/*
 * Rewraps the label's text to fit its width on each text change, then resizes the label to the
 * measured text height and notifies listeners.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Common.Util;


namespace Cloud.SalonFactory.Main.Slips.Controls
{
	public sealed class AutoNewLineLabel : System.Windows.Forms.Label
	{
		public event System.EventHandler HeightChanged;

		private bool isEvent = false;

		public AutoNewLineLabel()
		{
            this.AutoSize = false;
			this.TextChanged += new EventHandler(this.AutoNewLineLabel_TextChanged);
		}

		private void AutoNewLineLabel_TextChanged(object sender, System.EventArgs e)
		{
			if(isEvent)
				return;

			// Setting Text below raises TextChanged again, and this flag makes that nested call
			// return at once.
			this.isEvent = true;
			this.Text = TextUtil.GetAutoNewLineText(this.Text, this.Font, this.Width);
			int height = (int)GraphicsUtil.GetStringSize(this.Text, this.Font).Height;
			this.isEvent = false;
		
			// Height changes only when a handler is attached, and that handler is then notified.
			if(this.Height != height && this.HeightChanged != null)
			{
				this.Height = height;
				this.HeightChanged(this, System.EventArgs.Empty);
			}
		}
	}
}
