using System;
using System.ComponentModel;
using System.Drawing;

using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 標準のボタンコントロールです。
	/// 背景画像（通常・フォーカス・無効）を現在の大きさに引き伸ばして描き、その上に前景画像とテキストを描きます。
	/// </summary>
	public class Button : ButtonBase
	{
		/// <summary>
		/// 背景画像の左右の端で、引き伸ばさない幅です。
		/// </summary>
		private const int EDGE = 10;

		/// <summary>
		/// Drawn at x = EDGE, left of the text. When null, the text is centred over the whole
		/// button instead.
		/// </summary>
		private Image foreImage;

		/// <summary>
		/// Buttonクラスの新しいインスタンスを初期化します。
		/// </summary>
		public Button()
			: base()
		{
			this.foreImage = null;
			this.Size = new Size(100, 32);
		}

		/// <summary>
		/// テキストの左に描く画像を取得、設定します。
		/// </summary>
		[Category("表示")]
		public Image ForeImage
		{
			get { return this.foreImage; }
			set { this.foreImage = value; this.CreateImage(); }
		}

		/// <summary>
		/// The text is drawn into the three bitmaps, so changing it rebuilds them.
		/// </summary>
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; this.CreateImage(); }
		}

		/// <summary>通常時の背景画像です。</summary>
		protected virtual Image SkinDefault { get { return Resources.ButtonD; } }
		/// <summary>フォーカス時の背景画像です。</summary>
		protected virtual Image SkinFocus { get { return Resources.ButtonF; } }
		/// <summary>無効時の背景画像です。</summary>
		protected virtual Image SkinDisable { get { return Resources.ButtonG; } }

		/// <summary>
		/// The bitmaps are made at the control's size, so every resize rebuilds them.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.CreateImage();
		}

		public override void EndInit()
		{
			base.EndInit();
			this.CreateImage();
		}

		/// <summary>
		/// 通常・フォーカス・無効の画像を現在の大きさで作り直します。
		/// </summary>
		protected void CreateImage()
		{
			// Skipped while the initialize flag is set and for a zero or negative size, because a
			// Bitmap cannot be created with a zero width or height. EndInit and OnResize call this
			// again later.
			if (this.initialize || this.Width <= 0 || this.Height <= 0)
			{
				return;
			}
			// Focus is read before the images are replaced. Afterwards Image no longer equals the
			// new focusImage, and a focused button would fall back to the default image.
			Image focused = this.Image;
			bool focus = (focused != null && focused == this.focusImage);

			// The fields are written directly rather than through the ButtonBase setters, which
			// would also swap Image and resize the control. Only the disabled image draws its text
			// in the gray colour.
			this.defaultImage = this.CreateImage(this.SkinDefault, true);
			this.focusImage = this.CreateImage(this.SkinFocus, true);
			this.disableImage = this.CreateImage(this.SkinDisable, false);

			if (!this.Enabled) this.Image = this.disableImage;
			else if (focus) this.Image = this.focusImage;
			else this.Image = this.defaultImage;
		}

		/// <summary>
		/// Returns a new bitmap of the control's size on every call.
		/// </summary>
		private Image CreateImage(Image skin, bool enable)
		{
			Bitmap bitmap = new Bitmap(this.Width, this.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				this.DrawSkin(g, skin);
				this.OriginalDraw(g, enable);
			}
			return bitmap;
		}

		/// <summary>
		/// 背景画像の左右の端をそのまま、中央を引き伸ばして描きます。
		/// </summary>
		private void DrawSkin(Graphics g, Image skin)
		{
			if (skin == null) return;
			int h = skin.Height;
			// The edge is at most half the skin width, and the middle source strip is at least 1
			// pixel wide. A 30 px skin gives edge 10 and middle 10, and a 14 px skin gives edge 7
			// and middle 1.
			int edge = Math.Min(EDGE, skin.Width / 2);
			int middle = Math.Max(1, skin.Width - edge * 2);
			g.DrawImage(skin, new Rectangle(0, 0, edge, this.Height), 0, 0, edge, h, GraphicsUnit.Pixel);
			// The middle is stretched over Width - 2 * edge, so a 100 px button with edge 10 gets
			// an 80 px middle.
			g.DrawImage(skin, new Rectangle(edge, 0, this.Width - edge * 2, this.Height), edge, 0, middle, h, GraphicsUnit.Pixel);
			g.DrawImage(skin, new Rectangle(this.Width - edge, 0, edge, this.Height), skin.Width - edge, 0, edge, h, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// 前景画像とテキストを描きます。
		/// </summary>
		protected virtual void OriginalDraw(Graphics g, bool enable)
		{
			if (this.foreImage != null)
			{
				int w = this.foreImage.Width;
				int h = this.foreImage.Height;
				// On the default 100 x 32 button, a 16 x 16 image sits at (10, 8) and the text
				// goes in (26, 0, 74, 32).
				g.DrawImage(this.foreImage, new Rectangle(EDGE, (this.Height - h) / 2, w, h), 0, 0, w, h, GraphicsUnit.Pixel);
				this.DrawString(g, enable, new Rectangle(EDGE + w, 0, this.Width - EDGE - w, this.Height));
			}
			else
			{
				this.DrawString(g, enable);
			}
		}

		#region 隠したプロパティ
		/// <summary>
		/// These hidden properties ignore any value set, so the images come only from CreateImage.
		/// </summary>
		[ReadOnly(true)]
		[Browsable(false)]
		public new Image DefaultImage
		{
			get { return base.DefaultImage; }
			set { }
		}
		[ReadOnly(true)]
		[Browsable(false)]
		public new Image FocusImage
		{
			get { return base.FocusImage; }
			set { }
		}
		[ReadOnly(true)]
		[Browsable(false)]
		public new Image DisableImage
		{
			get { return base.DisableImage; }
			set { }
		}
		#endregion
	}

	/// <summary>
	/// 大きなボタン（検索・実行など）です。
	/// </summary>
	public class ButtonB : Button
	{
		public ButtonB()
		{
			this.Size = new Size(120, 40);
		}
		protected override Image SkinDefault { get { return Resources.ButtonBD; } }
		protected override Image SkinFocus { get { return Resources.ButtonBF; } }
		protected override Image SkinDisable { get { return Resources.ButtonBG; } }
	}

	/// <summary>
	/// ButtonS より小さなボタンです。
	/// </summary>
	public class ButtonSS : Button
	{
		public ButtonSS()
		{
			this.Size = new Size(60, 20);
		}
		protected override Image SkinDefault { get { return Resources.ButtonSSD; } }
		protected override Image SkinFocus { get { return Resources.ButtonSSF; } }
		protected override Image SkinDisable { get { return Resources.ButtonSSG; } }
	}

	/// <summary>
	/// 縦長のボタンです。
	/// </summary>
	public class ButtonVB : Button
	{
		public ButtonVB()
		{
			this.Size = new Size(35, 124);
		}
		protected override Image SkinDefault { get { return Resources.VButtonD; } }
		protected override Image SkinFocus { get { return Resources.VButtonF; } }
		protected override Image SkinDisable { get { return Resources.VButtonG; } }
	}

	/// <summary>
	/// オプション機能のボタンです。オプションが使えるかどうかをアイコンで示します。
	/// </summary>
	public class OptionButton : Button
	{
		private Size iconSize = new Size(17, 17);
		private bool isAvailable = false;
		private int space = 6;

		/// <summary>
		/// オプションが使えるかどうかを取得、設定します。
		/// </summary>
		[Category("動作")]
		[DefaultValue(false)]
		public bool IsAvailable
		{
			get { return this.isAvailable; }
			// IsAvailable and Space both change what is drawn, so each setter rebuilds the images.
			set { this.isAvailable = value; this.CreateImage(); }
		}

		/// <summary>
		/// アイコンとテキストの間を取得、設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(6)]
		public int Space
		{
			get { return this.space; }
			set { this.space = value; this.CreateImage(); }
		}

		protected override void OriginalDraw(Graphics g, bool enable)
		{
			Image icon = this.isAvailable ? Resources.OptionIconT : Resources.OptionIcon2T;
			// The text width is estimated as the character count times the font size, not
			// measured. For 4 characters at size 9 on a 100 px button, textWidth is 36 and x is
			// (100 - 36 - 6 - 17) / 2 = 20, so the text rectangle starts at 43.
			int textWidth = (int)(this.Text.Length * this.Font.Size);
			int x = (this.Width - textWidth - this.space - this.iconSize.Width) / 2;
			g.DrawImage(icon, new Rectangle(x, (this.Height - this.iconSize.Height) / 2, this.iconSize.Width, this.iconSize.Height),
				0, 0, this.iconSize.Width, this.iconSize.Height, GraphicsUnit.Pixel);
			this.DrawString(g, enable, new Rectangle(x + this.iconSize.Width + this.space, 0, textWidth + this.space, this.Height));
		}
	}

	/// <summary>
	/// 画像を指定する画像ボタンです。
	/// </summary>
	public class ButtonBase2 : ButtonBase
	{
		/// <summary>
		/// 使えないときの画像を取得、設定します（無効時の画像として使います）。
		/// </summary>
		public Image UnenableImage
		{
			get { return this.DisableImage; }
			set { this.DisableImage = value; }
		}
	}
}
