/*
 * Draws a fixed-size search button whose default, focus and disabled bitmaps are composed in code
 * from background resources, a search icon and two lines of text. Setting Text or resizing
 * rebuilds all three bitmaps through CreateImage. For each bitmap, DrawImage stretches the
 * background to the control width and OriginalDraw overlays the icon and text.
 */
using System;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Reserves.Controls
{
	/// <summary>
	/// かんたん検索ボタンクラスです。
	/// </summary>
	public sealed class EasySearchButton : ButtonBase
	{
		/// <summary>
		/// Every bitmap is created at 102 by 54 whatever the control's Width.
		/// </summary>
		private const int HEIGHT = 54;
		private const int IMAGE_WIDTH = 102;

		/// <summary>
		/// かんたん検索ボタンクラスのコンストラクタです。
		/// </summary>
		public EasySearchButton()
		{}

		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				this.CreateImage();
			}
		}

		/// <summary>
		/// Only the default bitmap is assigned to Image here; FocusImage and DisableImage are only
		/// stored.
		/// </summary>
		private void CreateImage()
		{
			this.DefaultImage = new Bitmap(IMAGE_WIDTH, HEIGHT);
			using (Graphics g = Graphics.FromImage(this.DefaultImage))
			{
				this.DrawImage(g, Resources.EasySearchButtonD);
				this.OriginalDraw(g, this.Enabled);
			}
			this.Image = this.DefaultImage;

			this.FocusImage = new Bitmap(IMAGE_WIDTH, HEIGHT);
			using (Graphics g = Graphics.FromImage(this.FocusImage))
			{
				this.DrawImage(g, Resources.EasySearchButtonF);
				this.OriginalDraw(g, this.Enabled);
			}

			this.DisableImage = new Bitmap(IMAGE_WIDTH, HEIGHT);
			using (Graphics g = Graphics.FromImage(this.DisableImage))
			{
				this.DrawImage(g, Resources.EasySearchButtonG);
				this.OriginalDraw(g, this.Enabled);
			}
		}

		/// <summary>
		/// Three-slice drawing: a 10 px left cap, a middle slice of Width-20 px, and a right cap;
		/// with Width 102 the middle covers x 10 to 92.
		/// </summary>
		private void DrawImage(Graphics g, Image i)
		{
			// 左側の角が丸い部分
			g.DrawImage(
				i, // 描画する画像
				new Rectangle(0, 0, 10, HEIGHT), // 変形後画像の位置・サイズ
				0, 0, // 左
				10, HEIGHT, // サイズ
				GraphicsUnit.Pixel);

			// 中央部分(コントロールサイズに応じて拡張)
			g.DrawImage(
				i, // 描画する画像
				new Rectangle(10, 0, (this.Width - 20), HEIGHT), // 変形後画像の位置・サイズ
				10, 0, // 座標
				(this.Width - 20), HEIGHT, // サイズ
				GraphicsUnit.Pixel);

			// 右側の角が丸い部分
			g.DrawImage(
				i, // 描画する画像
				new Rectangle(92, 0, 10, HEIGHT), // 変形後画像の位置・サイズ
				(this.Width - 10), 0, // 左
				10, HEIGHT, // サイズ
				GraphicsUnit.Pixel);
		}

		private void OriginalDraw(Graphics g, bool enabled)
		{
			// アイコン
			g.DrawImage(
				Resources.SearchIcon,
				new Rectangle(16, 12, 16, 14), // 変形後画像の位置・サイズ
				0, 0, // 座標
				16, 14, // サイズ
				GraphicsUnit.Pixel);

			// The text starts at x 35, just past the icon that ends at x 32, and is drawn as two
			// lines at y 12 and 28.
			g.DrawString(
				"かんたん",
				this.Font,
				new SolidBrush(SalonFactoryCommon.FORE_COLOR),
				new PointF(35, 12));

			g.DrawString(
				"検索",
				this.Font,
				new SolidBrush(SalonFactoryCommon.FORE_COLOR),
				new PointF(35, 28));
		}

		/// <summary>
		/// The middle slice depends on Width, so every resize redraws all three bitmaps.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.CreateImage();
		}
	}
}
