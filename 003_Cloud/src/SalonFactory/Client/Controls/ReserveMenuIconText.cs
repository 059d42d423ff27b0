/*
 * Renders a reserve menu's name, optionally preceded by an icon, into a 40-pixel-wide bitmap. Key
 * and Text come from the wrapped ReserveMenu. Setting the icon, the font or the icon visibility,
 * and every read of DisplayImage, rebuilds the bitmap through CreateImage.
 */
using System;
using System.Drawing;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Controls
{
	public class ReserveMenuIconText : IIconText
	{
		private ReserveMenu reserveMenu;
		private Image displayImage;
		private Point imageDrawPoint;
		private Point titleDrawPoint;
		private Image headIcon;
		private int width = 40;
		private bool headIconVisible = true;
		private Font font = new Font("MS UI Gothic", 11);

		public ReserveMenuIconText(ReserveMenu reserveMenu)
		{
			this.reserveMenu = reserveMenu;
			displayImage = new Bitmap(width, 13);
		}

		#region プロパティ
		/// <summary>
		/// キーを取得します
		/// </summary>
		public string Key
		{
			get { return reserveMenu.ReserveMenuCode; }
		}

		/// <summary>
		/// 値を取得します
		/// </summary>
		public ReserveMenu Value
		{
			get { return reserveMenu; }
		}

		/// <summary>
		/// テキストを取得します
		/// </summary>
		public string Text
		{
			get { return reserveMenu.Name; }
		}

		/// <summary>
		/// 先頭アイコンを取得、設定します
		/// </summary>
		public Image HeadIcon
		{
			get
			{
				return headIcon;
			}
			set
			{
				headIcon = value;
				CreateImage();
			}
		}

		/// <summary>
		/// 表示イメージを取得します
		/// </summary>
		public Image DisplayImage
		{
			get
			{
				// Every read allocates and draws a fresh bitmap, so two reads return different
				// Image objects.
				CreateImage();
				return displayImage;
			}
			private set
			{
				displayImage = value;
			}
		}

		/// <summary>
		/// フォントを取得、設定します
		/// </summary>
		public Font Font
		{
			get
			{
				return font;
			}
			set
			{
				font = value;
				CreateImage();
			}
		}
		/// <summary>
		/// 先頭アイコンの表示状態を取得、設定します
		/// </summary>
		public Boolean HeadIconVisible
		{
			get
			{
				return headIconVisible;
			}
			set
			{
				headIconVisible = value;
				CreateImage();
			}
		}
		#endregion プロパティ

		/// <summary>
		/// 表示している項目を書き換えます
		/// </summary>
		protected void CreateImage()
		{
			//先頭アイコンが未設定の場合は、空のものを設定しておく
			if (headIcon == null)
			{
				// With no icon, a blank square the size of the font height is used, so the size
				// calculations below still have an icon size.
				headIcon = new Bitmap(font.Height, font.Height);
			}
			int icw = headIcon.Width;
			int ich = headIcon.Height;
			// Canvas height is the previous height if it fits both text and icon; otherwise it is
			// the larger of the icon height and the text height th, so it never shrinks. If
			// font.Height is 15 with the default 15×15 icon, the first call (initial height 13)
			// builds a 40×17 canvas with both at y 0. The next call keeps height 17 and centres
			// both at y 1.
			int th = font.Height + 2;
			int h = displayImage.Height;
			if ((h >= th) && (h >= ich))
			{
				// This branch keeps the previous canvas height, which already holds the icon.
				displayImage = new Bitmap(width, h);
				imageDrawPoint = new Point(0, (h - ich) / 2);
				titleDrawPoint = new Point(icw, (h - font.Height) / 2);
			}
			else if (ich >= th)
			{
				displayImage = new Bitmap(width, ich);
				imageDrawPoint = new Point(0, 0);
				titleDrawPoint = new Point(icw, (ich - font.Height) / 2);
			}
			else
			{
				displayImage = new Bitmap(width, th);
				imageDrawPoint = new Point(0, (font.Height - ich) / 2);
				titleDrawPoint = new Point(icw, 0);
			}
			//描画した時に実数に直しやすいように変数に格納
			int iX = imageDrawPoint.X;
			int iY = imageDrawPoint.Y;
			int tX = titleDrawPoint.X;
			int tY = titleDrawPoint.Y;

			//↑に合わせて描画
			using (Graphics g = Graphics.FromImage(displayImage))
			{
				//先頭アイコン表示に合わせて、表示するか変更
				if (headIconVisible)
				{
					//描画
					g.DrawImage(headIcon, new Rectangle(iX, iY, icw, ich), 0, 0, icw, ich, GraphicsUnit.Pixel);
				}
				else
				{
					// Without the icon, the title starts at the left edge.
					tX = 0;
				}
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(Text, font, new SolidBrush(SalonFactoryCommon.FORE_COLOR),
					new Rectangle(tX, tY, displayImage.Width - icw, th), sf);
			}
		}
	}
}
