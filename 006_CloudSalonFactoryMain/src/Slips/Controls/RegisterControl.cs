/*
 * Draws a fixed 243 by 232 register keypad from bitmap resources and reports which key was
 * clicked. CreateImage builds the base picture and greys out the areas of disabled keys; each
 * Enable property rebuilds it through Refresh. OnMouseMove hit-tests the pointer, remembers the
 * key under it in the button field and paints that key with a highlight overlay. OnClick then
 * raises RegisterClick carrying that remembered key, and OnMouseLeave restores the plain picture
 * and forgets the key.
 */
using System.Windows.Forms;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	public class RegisterControl : Cloud.SalonFactory.Client.Controls.AbstractDrawBase
	{
		/// <summary>
		/// Pixel size of the keypad picture. OnResize forces the control to this size, and every
		/// key rectangle below lies inside it.
		/// </summary>
		private const int WIDTH = 243;
		private const int HEIGHT = 232;
		private RegisterClickEventHandler registerClickHandler;
		/// <summary>
		/// The key currently under the pointer. OnMouseMove sets it, mouse leave resets it to None,
		/// and OnClick reports it.
		/// </summary>
		private RegisterClickEventArgs.REGISTER_BUTTON button;

		public event RegisterClickEventHandler RegisterClick
		{
			add
			{
				registerClickHandler = (RegisterClickEventHandler)System.Delegate.Combine(registerClickHandler, value);
			}
			remove
			{
				registerClickHandler = (RegisterClickEventHandler)System.Delegate.Remove(registerClickHandler, value);
			}
		}

		/// <summary>
		/// Backing fields of the Enable properties. Writing them directly does not redraw the
		/// picture, unlike the property setters.
		/// </summary>
		public bool enableReceipt = true;
		public bool enableReReceipt = true;
		public bool enableEnter = true;
		public bool enableNumbers = true;

		public RegisterControl()
		{
		}

		/// <summary>
		/// Any resize is undone, so ClientRectangle keeps the 243 by 232 size of the resource area
		/// that CreateImage copies.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);

			this.Width = WIDTH;
			this.Height = HEIGHT;
		}

        /// <summary>
        /// Builds the initial picture when initialization ends, using the current Enable settings.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            this.Image = CreateImage();
        }
		private Image CreateImage()
		{
			Image image = new Bitmap(WIDTH, HEIGHT);

			Graphics g = Graphics.FromImage(image);
			try
			{
				// Source and destination are the same rectangle, so the resource is copied pixel
				// for pixel at the same position. The grey overlays below work the same way on
				// their key areas.
				g.DrawImage(Properties.Resources.RegisterF, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
				if (!this.EnableReceipt)
				{
					Rectangle r = new Rectangle(151, 0, 92, 46);
					g.DrawImage(Properties.Resources.RegisterG, r, r, GraphicsUnit.Pixel);
				}
				if (!this.EnableReReceipt)
				{
					Rectangle r = new Rectangle(151, 46, 92, 46);
					g.DrawImage(Properties.Resources.RegisterG, r, r, GraphicsUnit.Pixel);
				}
				if (!this.EnableEnter)
				{
					Rectangle r = new Rectangle(151, 92, 92, 139);
					g.DrawImage(Properties.Resources.RegisterG, r, r, GraphicsUnit.Pixel);
				}
				if (!this.EnableNumbers)
				{
					// Areas of the two top keys and the twelve digit keys, matching the hit-test
					// bands and highlight rectangles in OnMouseMove.
					Rectangle[] rs = new Rectangle[] {
														 new Rectangle(1, 0, 71, 47),
														 new Rectangle(71, 0, 71, 47),
														 new Rectangle(1, 46, 47, 46),
														 new Rectangle(48, 46, 47, 46),
														 new Rectangle(95, 46, 47, 46),
														 new Rectangle(1, 92, 47, 46),
														 new Rectangle(48, 92, 47, 46),
														 new Rectangle(95, 92, 47, 46),
														 new Rectangle(1, 138, 47, 46),
														 new Rectangle(48, 138, 47, 46),
														 new Rectangle(95, 138, 47, 46),
														 new Rectangle(1, 184, 47, 46),
														 new Rectangle(48, 184, 47, 46),
														 new Rectangle(95, 184, 47, 46)
													 };
					foreach (Rectangle r in rs)
					{
						g.DrawImage(Properties.Resources.RegisterG, r, r, GraphicsUnit.Pixel);
					}
				}
			}
			finally
			{
				if (g != null)
				{
					g.Dispose();
				}
			}
			return image;
		}

		public bool EnableReceipt
		{
			get { return this.enableReceipt; }
			set
			{
				this.enableReceipt = value;
				this.Refresh();			}
		}
		public bool EnableReReceipt
		{
			get { return this.enableReReceipt; }
			set
			{
				this.enableReReceipt = value;
				this.Refresh();			}
		}
		public bool EnableEnter
		{
			get { return this.enableEnter; }
			set
			{
				this.enableEnter = value;
				this.Refresh();			}
		}
		public bool EnableNumbers
		{
			get { return this.enableNumbers; }
			set
			{
				this.enableNumbers = value;
				this.Refresh();			}
		}

		/// <summary>
		/// Rebuilds the picture from the Enable flags before repainting. This drops any hover
		/// highlight, while the button field keeps its value.
		/// </summary>
		public override void Refresh()
		{
			this.Image = CreateImage();
			base.Refresh();
		}

		/// <summary>
		/// Maps the pointer to a key by fixed pixel bands, then redraws only when that key differs
		/// from the remembered one.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			RegisterClickEventArgs.REGISTER_BUTTON button = RegisterClickEventArgs.REGISTER_BUTTON.None;
			// The left block spans x below 142, with rows split at y 46, 92, 138 and 184. For
			// example, (100, 60) falls in the second row and third column, giving No3. Points with
			// x from 142 to 150 map to None, as does the whole left block when numbers are
			// disabled.
			if (e.X < 142 && this.EnableNumbers)
			{
				if (e.Y < 46)
				{
					if (e.X < 71)
						button = RegisterClickEventArgs.REGISTER_BUTTON.BS;
					else
						button = RegisterClickEventArgs.REGISTER_BUTTON.Clear;
				}
				else if (e.Y < 92)
				{
					if (e.X < 48)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No1;
					else if (e.X < 95)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No2;
					else
						button = RegisterClickEventArgs.REGISTER_BUTTON.No3;
				}
				else if (e.Y < 138)
				{
					if (e.X < 48)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No4;
					else if (e.X < 95)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No5;
					else
						button = RegisterClickEventArgs.REGISTER_BUTTON.No6;
				}
				else if (e.Y < 184)
				{
					if (e.X < 48)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No7;
					else if (e.X < 95)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No8;
					else
						button = RegisterClickEventArgs.REGISTER_BUTTON.No9;
				}
				else
				{
					if (e.X < 48)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No0;
					else if (e.X < 95)
						button = RegisterClickEventArgs.REGISTER_BUTTON.No00;
					else
						button = RegisterClickEventArgs.REGISTER_BUTTON.No000;
				}
			}
			else if (e.X > 150)
			{
				// The checks run top to bottom, and each key is bounded by its own row, so a
				// disabled key maps to None.
				if (e.Y < 46 && this.EnableReceipt)
				{
					button = RegisterClickEventArgs.REGISTER_BUTTON.Receipt;
				}
				else if (e.Y >= 46 && e.Y < 92 && this.EnableReReceipt)
				{
					button = RegisterClickEventArgs.REGISTER_BUTTON.ReReceipt;
				}
				else if (e.Y >= 92 && this.EnableEnter)
				{
					button = RegisterClickEventArgs.REGISTER_BUTTON.Enter;
				}
			}

			// Starting from a fresh CreateImage clears the previous highlight before the new key's
			// area is overlaid.
			if (button != this.button)
			{
				Image image = this.CreateImage();

				using (Graphics g = Graphics.FromImage(image))
				{
					Rectangle r = this.ClientRectangle;
					switch (button)
					{
						case RegisterClickEventArgs.REGISTER_BUTTON.BS:
							r = new Rectangle(1, 0, 71, 47);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.Clear:
							r = new Rectangle(71, 0, 71, 47);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No1:
							r = new Rectangle(1, 46, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No2:
							r = new Rectangle(48, 46, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No3:
							r = new Rectangle(95, 46, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No4:
							r = new Rectangle(1, 92, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No5:
							r = new Rectangle(48, 92, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No6:
							r = new Rectangle(95, 92, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No7:
							r = new Rectangle(1, 138, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No8:
							r = new Rectangle(48, 138, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No9:
							r = new Rectangle(95, 138, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No0:
							r = new Rectangle(1, 184, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No00:
							r = new Rectangle(48, 184, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.No000:
							r = new Rectangle(95, 184, 47, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.Receipt:
							r = new Rectangle(151, 0, 92, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.ReReceipt:
							r = new Rectangle(151, 46, 92, 46);
							break;
						case RegisterClickEventArgs.REGISTER_BUTTON.Enter:
							r = new Rectangle(151, 92, 92, 139);
							break;
					}
					// For None, r stays as the whole client area, whose width equals WIDTH, so no
					// highlight is drawn.
					if (r.Width != WIDTH)
					{
						g.DrawImage(Properties.Resources.RegisterD, r, r, GraphicsUnit.Pixel);
					}
				}
				this.Image = image;
				this.button = button;
			}
		}

		/// <summary>
		/// After the pointer leaves, a click reports None until the pointer moves over a key again.
		/// </summary>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave(e);

			this.Image = this.CreateImage();
			this.button = RegisterClickEventArgs.REGISTER_BUTTON.None;
		}

		/// <summary>
		/// Focus is taken before the event is raised. The reported key is whatever OnMouseMove last
		/// stored, which is None over gaps and disabled keys.
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			base.Focus();

			RegisterClickEventArgs ea = new RegisterClickEventArgs();
			ea.Button = this.button;
			this.OnRegisterClick(ea);
		}

		/// <summary>
		/// Raises RegisterClick only when a handler has been attached through the custom add
		/// accessor.
		/// </summary>
		protected void OnRegisterClick(RegisterClickEventArgs e)
		{
			if (this.registerClickHandler != null)
			{
				this.registerClickHandler(this, e);
			}
		}
	}
}
