using System;
using System.Drawing;
using Cloud.Commons.Win32;
using System.Windows.Forms;

namespace Cloud.Commons.Drawing
{
	/// <summary>
	/// グラフィックスのユーティリティ機能を提供します。
	/// </summary>
	public static class GraphicsUtil
	{
		public static void DrawFlipImage(Graphics g, Image image, int x, int y, bool flipX, bool flipY)
		{
			int x1 = x;
			int y1 = y;
			int x2 = x + image.Width;
			int y2 = y;
			int x3 = x;
			int y3 = y + image.Height;

			if(flipX)
			{
				x1 = x + image.Width;
				x2 = x;
				x3 = x1;
			}

			if(flipY)
			{
				y1 = y + image.Height;
				y2 = y1;
				y3 = y;
			}
			// DrawImage maps the three points to the image's upper-left, upper-right and
			// lower-left corners, so swapping them mirrors the picture.
			g.DrawImage(image, new Point[] {new Point(x1, y1), new Point(x2, y2), new Point(x3,y3)});
		}

		public static void DrawRotateImage(Graphics g, Image image, int x, int y, double angle)
		{
			// The angle is given in degrees and converted to radians by dividing by 180 over pi.
			angle /= 57.29577951308232;
			// The rotation is about the point (x, y); for 90 degrees the upper-right corner lands
			// at (x, y + Width).
			g.DrawImage(
				image,
				new Point[]{
							   new Point(x,y),
							   new Point(x + (int)(image.Width  * Math.Cos(angle)), 
							   y + (int)(image.Width  * Math.Sin(angle))),
							   new Point(x - (int)(image.Height * Math.Sin(angle)), 
							   y + (int)(image.Height * Math.Cos(angle))),
						   }
			);
		}


		public static void DrawSkewImage(Graphics g, Image image, int x, int y, int dx, int dy)
		{
			// dy shifts the upper-right corner down and dx shifts the lower-left corner right,
			// giving a parallelogram.
			g.DrawImage(
				image,
				new Point[]{
							   new Point(x		,y),
							   new Point(x + image.Width	,y + dy),
							   new Point(x + dx ,y + image.Height),
						   }
				);		
		}
		
		public static Bitmap CreateBitmapFromHDC(IntPtr hDC, Rectangle rect)
		{
			Bitmap bmp = new Bitmap(rect.Width, rect.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				IntPtr gHdc = g.GetHdc();
				// The source offset is rect.X and rect.Y in the source DC while the target starts
				// at zero in the new bitmap.
				Gdi32.BitBlt(gHdc, 0, 0, rect.Width, rect.Height, hDC, rect.X, rect.Y, Gdi32.SRCCOPY);
				// The HDC must be released before the Graphics is disposed or the bitmap is used
				// elsewhere.
				g.ReleaseHdc(gHdc);
			}
			return bmp;
		}

		public static Bitmap CreateBitmapFromScreen(Rectangle rect)
		{
			Bitmap bmp=null;
			
			//画面全体のデバイスコンテキストを取得する
			IntPtr screenHdc = User32.GetDC(IntPtr.Zero);
			bmp = CreateBitmapFromHDC(screenHdc, rect);
			// The screen DC is released only when the capture succeeds; an exception in the copy
			// skips this call.
			User32.ReleaseDC(IntPtr.Zero,screenHdc);

			return bmp;
		}

		public static Bitmap CreateBitmapFromForm(System.Windows.Forms.Form form, Rectangle rect)
		{
			Bitmap bmp=null;
			using (Graphics g = form.CreateGraphics())
			{
				IntPtr gHdc = g.GetHdc();
				bmp = CreateBitmapFromHDC(gHdc, rect);
				g.ReleaseHdc(gHdc);
			}
			return bmp;
		}

		public static Bitmap CreateBitmapFromForm(System.Windows.Forms.Form form)
		{
			// The form's client size is used, since the DC from CreateGraphics covers only the client
			// area.
			return CreateBitmapFromForm(form, new Rectangle(0, 0, form.ClientSize.Width, form.ClientSize.Height));
		}
	}
}
