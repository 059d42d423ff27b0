/*
 * Makes a fixed 26-by-26 help button with no caption that shows a tooltip on hover. Like the other
 * image buttons, it draws its normal, focused and disabled bitmaps from three resource images
 * after EndInit, copying each 26-by-26 source one to one. It hides the designer setters for those
 * images and for Text.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	public class HelpButton : ButtonBase
	{
		protected const int WIDTH = 26;
		protected const int HEIGHT = 26;

		public HelpButton()
			: base()
		{
			Size = new Size(WIDTH, HEIGHT);
			// The caption is cleared before the first CreateImage, so OriginalDraw renders no
			// text; the get-only Text below blocks setting it through this type.
			base.Text = "";
			MouseHover += new System.EventHandler(ToolTipLabel_MouseHover);
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			// Both dimensions are restored after any resize because the bitmaps are drawn at
			// exactly WIDTH by HEIGHT.
			Width = WIDTH;
			Height = HEIGHT;
		}

		/// <summary>
		/// One static ToolTip is shared by every HelpButton; it is created on the first hover over
		/// any of them, with all delays set to zero.
		/// </summary>
		private static ToolTip toolTip;
		private void ToolTipLabel_MouseHover(object sender, System.EventArgs e)
		{
			if (toolTip == null)
			{
				toolTip = new ToolTip();
				toolTip.AutomaticDelay = 0;
				toolTip.AutoPopDelay = 0;
				toolTip.InitialDelay = 0;
				toolTip.ReshowDelay = 0;
			}
			toolTip.SetToolTip(this, "ヘルプ");
			toolTip.Show("ヘルプ", this);
		}

		public override void EndInit()
		{
			base.EndInit();
			CreateImage();
		}

		private void CreateImage()
		{
			if (initialize)
			{
				return;
			}
			base.DefaultImage = new Bitmap(WIDTH, HEIGHT);
			using (Graphics g = Graphics.FromImage(base.DefaultImage))
			{
				DrawImage(g, Resources.HelpButtonD);
				OriginalDraw(g, true);
			}
			Image = DefaultImage;
			base.FocusImage = new Bitmap(WIDTH, HEIGHT);
			using (Graphics g = Graphics.FromImage(base.FocusImage))
			{
				DrawImage(g, Resources.HelpButtonF);
				OriginalDraw(g, true);
			}
			base.DisableImage = new Bitmap(WIDTH, HEIGHT);
			using (Graphics g = Graphics.FromImage(base.DisableImage))
			{
				DrawImage(g, Resources.HelpButtonG);
				OriginalDraw(g, false);
			}
		}

		private void DrawImage(Graphics g, Image i)
		{
			g.DrawImage(i, new Rectangle(0, 0, WIDTH, HEIGHT), 0, 0, WIDTH, HEIGHT, GraphicsUnit.Pixel);
		}

		protected virtual void OriginalDraw(Graphics g, bool enable)
		{
			DrawString(g, enable);
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new Image DefaultImage
		{
			get
			{
				return base.DefaultImage;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new Image FocusImage
		{
			get
			{
				return base.FocusImage;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new Image DisableImage
		{
			get
			{
				return base.DisableImage;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new string Text
		{
			get { return base.Text; }
		}
	}
}
