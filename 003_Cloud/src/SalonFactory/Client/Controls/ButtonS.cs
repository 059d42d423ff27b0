/*
 * Builds a fixed-height button whose normal, focused and disabled looks are pre-rendered bitmaps.
 * CreateImage stretches a resource image across the current width and draws the caption on top,
 * then stores the three bitmaps in the base class. The images are rebuilt after EndInit and on
 * every Text change, once the base's initialize flag is cleared.
 */
using System.Drawing;
using System.ComponentModel;

using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// ボタンSコントロール
	/// </summary>
	public class ButtonS : ButtonBase
	{
		private const int HEIGHT = 22;

		public ButtonS()
			: base()
		{
			Size = new Size(80, HEIGHT);
		}

		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; CreateImage(); }
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			// Height is forced back to HEIGHT after every resize, so the control keeps matching
			// the three bitmaps, which are all HEIGHT pixels tall.
			Height = HEIGHT;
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
			base.DefaultImage = new Bitmap(Width, HEIGHT);
			using (Graphics g = Graphics.FromImage(base.DefaultImage))
			{
				DrawImage(g, Resources.ButtonSD);
				OriginalDraw(g, true);
			}
			Image = DefaultImage;
			base.FocusImage = new Bitmap(Width, HEIGHT);
			using (Graphics g = Graphics.FromImage(base.FocusImage))
			{
				DrawImage(g, Resources.ButtonSF);
				OriginalDraw(g, true);
			}
			base.DisableImage = new Bitmap(Width, HEIGHT);
			using (Graphics g = Graphics.FromImage(base.DisableImage))
			{
				DrawImage(g, Resources.ButtonSG);
				OriginalDraw(g, false);
			}
		}

		private void DrawImage(Graphics g, Image i)
		{
			g.DrawImage(i, new Rectangle(0, 0, 10, HEIGHT), 0, 0, 10, HEIGHT, GraphicsUnit.Pixel);
			// Three-slice stretch: source columns 0–9 and 12–21 become the fixed 10-pixel ends,
			// and the 2-pixel strip at columns 10–11 fills the middle. With Width 80 the middle
			// spans x 10 to 70.
			g.DrawImage(i, new Rectangle(10, 0, Width - 20, HEIGHT), 10, 0, 2, HEIGHT, GraphicsUnit.Pixel);
			g.DrawImage(i, new Rectangle(Width - 10, 0, 10, HEIGHT), 12, 0, 10, HEIGHT, GraphicsUnit.Pixel);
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
				return defaultImage;
			}
			// The setter discards the value, so only images built by CreateImage are used.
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
				return focusImage;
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
	}
}
