/*
 * Static helpers for GDI+ drawing: text measuring and centering, gradient fills, and a cached
 * half-transparent ImageAttributes. Bitmap transforms cover grayscale, black-and-white
 * thresholding, horizontally stretched text and resizing. Methods that take a Graphics draw on it,
 * while the image helpers return new Bitmaps that the caller owns; GetResizeImage also disposes
 * its input.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Cloud.SalonFactory.Common.Sys;


namespace Cloud.SalonFactory.Client.Drawing
{
	/// <summary>
	/// 画像関連を処理するユーティリティクラスです。
	/// </summary>
	public static class GraphicsUtil
	{
		#region 定数

		/// <summary> 縦グラデーションを示します</summary>
		private const System.Drawing.Drawing2D.LinearGradientMode MODE_VERTICAL = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

		#endregion

		#region 変数
		/// <summary>
		/// Filled on the first read of TransparentAttributes and then returned to every caller, so
		/// callers must not dispose it.
		/// </summary>
		private static ImageAttributes attributes = null;

		/// <summary>白黒の変換に使用するGrayMatrix値</summary>
		private static float[][] gm = {
				new float[] {1.0f / 3, 1.0f / 3, 1.0f / 3, 0, 0},
				new float[] {1.0f / 3, 1.0f / 3, 1.0f / 3, 0, 0},
				new float[] {1.0f / 3, 1.0f / 3, 1.0f / 3, 0, 0},
				new float[] {0       , 0       , 0       , 1, 0},
				new float[] {0       , 0       , 0       , 0, 1}};

		#endregion

		/// <summary>
		/// 文字列を中央に表示する書式を返します。
		/// </summary>
		public static StringFormat CenterStringFormat
		{
			get
			{
				// A new StringFormat is made on each read; it is disposable and the caller owns
				// it.
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;

				return format;
			}
		}

		/// <summary>
		/// 描画オブジェクトを高画質にします。
		/// </summary>
		public static void SetAntiAlias(Graphics g)
		{
			// Only compositing and text rendering are changed; SmoothingMode for shapes is left as
			// it is.
			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			g.TextContrast = 2;
		}

		/// <summary>
		/// グラデーションの矩形を描画します。
		/// </summary>
		public static void DrawVerticalGradientRectangle(Graphics g, Rectangle rect, Color color1, Color color2)
		{
			// The brush spans the rectangle grown by one pixel on each side, so the pure end
			// colors fall just outside the filled area; rect (10,10,100,20) gives a brush over
			// (9,9,102,22).
			g.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(
				new Rectangle(rect.X - 1, rect.Y - 1, rect.Width + 2, rect.Height + 2), color1, color2, MODE_VERTICAL),
				rect);
		}

		/// <summary>
		/// 半透明の設定をするアトリビュートを取得します。
		/// </summary>
		public static ImageAttributes TransparentAttributes
		{
			get
			{
				if (attributes == null)
				{
					ColorMatrix cm = new ColorMatrix();
					cm.Matrix00 = 1;
					cm.Matrix11 = 1;
					cm.Matrix22 = 1;
					// Leaves color unchanged but scales alpha by 0.5, so an opaque pixel (alpha
					// 255) is drawn at about half opacity.
					cm.Matrix33 = 0.5F;
					cm.Matrix44 = 1;
					attributes = new ImageAttributes();
					attributes.SetColorMatrix(cm);
				}

				return attributes;
			}
		}

		/// <summary>
		/// 黒を透過色にしたビットマップを取得します。
		/// </summary>
		public static Bitmap GetTransparentBitmap(string file)
		{
			// Loading by path keeps the file open for the life of the Bitmap; every pure black
			// pixel becomes fully transparent.
			Bitmap btm = new Bitmap(file);
			btm.MakeTransparent(Color.Black);

			return btm;
		}

		/// <summary>
		/// 白黒のグレースケール画像を作成します。
		/// </summary>
		public static Bitmap CreateGrayScaleBitmap(System.Windows.Forms.Form form)
		{
			// The form is captured, then drawn onto itself through gm, which sets each of R, G and
			// B to their plain average and leaves alpha untouched; e.g. (90, 30, 0) becomes (40,
			// 40, 40).
			Bitmap bmp = Cloud.Commons.Drawing.GraphicsUtil.CreateBitmapFromForm(form);

			using (ImageAttributes atr = new ImageAttributes())
			{
				//ColorMatrixオブジェクトの作成
				atr.SetColorMatrix(
					new ColorMatrix(gm),
					ColorMatrixFlag.Default,
					ColorAdjustType.Bitmap);

				//Graphicsオブジェクトを描画先とする
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.DrawImage(bmp,
						new Rectangle(0, 0, bmp.Width, bmp.Height),
						0, 0, bmp.Width, bmp.Height,
						GraphicsUnit.Pixel, atr);
				}
			}

			return bmp;
		}


		/// <summary>
		/// 文字列のサイズを取得します。
		/// </summary>
		public static SizeF GetStringSize(string text, Font font)
		{
			return GetStringSize(text, font, GraphicsUnit.Display);
		}

		public static SizeF GetStringSize(string text, Font font, GraphicsUnit unit)
		{
			SizeF size = new SizeF();
			// A 1x1 bitmap exists only to supply a Graphics for measuring; the result depends on
			// the screen DPI and the given unit. It is measured in pixels and turned into the unit
			// here, because Mono's GDI+ measures in pixels whatever the PageUnit.
			using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
			{
				size = g.MeasureString(text, font);
				// perPixel holds target units per inch, so the pixel size is divided by the DPI
				// and multiplied by perPixel. At 96 DPI, a 96-pixel width becomes 25.4 millimeters
				// or 72 points. Any other unit leaves the width in pixels.
				float perPixel = unit == GraphicsUnit.Inch ? 1F : unit == GraphicsUnit.Millimeter ? 25.4F : unit == GraphicsUnit.Point ? 72F : unit == GraphicsUnit.Document ? 300F : g.DpiX;
				size = new SizeF(size.Width * perPixel / g.DpiX, size.Height * perPixel / g.DpiY);
			}

			return size;
		}

		/// <summary>
		/// 二値化した画像を取得します。
		/// </summary>
		public static Image GetBinarizedImage(string filePath)
		{
			System.IO.FileStream fs;
			Bitmap orgImg;
			try
			{
				//オリジナル画像を開く
				fs = System.IO.File.OpenRead(filePath);
				// The stream stays open until after drawing, because an image from
				// Image.FromStream needs its stream; any open or decode failure returns null.
				orgImg = Image.FromStream(fs) as Bitmap;
			}
			catch
			{
				return null;
			}

			//オリジナル画像をグレースケールに適用する行列式
			//[ 0.298912   0.298912   0.298912    0  0 ]
			//[ 0.586611   0.586611   0.586611    0  0 ]
			//[ 0.114478   0.114478   0.114478    0  0 ]
			//[    0           0          0       1  0 ]
			//[    0           0          0       0  1 ]
			float[][] matrix = {
				new float[] { 0.298912f,  0.298912f,  0.298912f,  0, 0},
				new float[] { 0.586611f,  0.586611f,  0.586611f,  0, 0},
				new float[] { 0.114478f,  0.114478f,  0.114478f,  0, 0},
				new float[] {        0f,         0f,         0f,  1, 0},
				new float[] {        0f,         0f,         0f,  0, 1}};
			// Grays the image using the weights in this matrix. SetThreshold then maps each
			// channel above 0.5 to full and the rest to zero, giving pure black and white.
			ColorMatrix clrMatrix = new ColorMatrix(matrix);
			ImageAttributes attr = new ImageAttributes();
			attr.SetColorMatrix(clrMatrix);

			//しきい値を0.5に設定
			attr.SetThreshold(0.5f);

			int w = orgImg.Width;
			int h = orgImg.Height;
			Bitmap b = new Bitmap(w, h);
			Graphics g = Graphics.FromImage(b);
			try
			{
				g.DrawImage(orgImg,
					new Rectangle(0, 0, w, h),
					0, 0, w, h,
					GraphicsUnit.Pixel, attr);
			}
			finally
			{
				if (g != null)
				{
                    g.Dispose();
				}
			}

			fs.Close();
			return b;
		}

		public static Image GetDoubleSizeTextImage(string text, Font font, int maxWidth, Brush brush)
		{
			// 空の場合は何もしない
			if (text == "")
			{
				// Empty text gives a 1×1 bitmap. Other text is wrapped at half of maxWidth so it
				// still fits once stretched to double width, e.g. maxWidth 400 wraps at 200.
				return new Bitmap(1, 1);
			}
			// 最大横幅で等倍の場合に収まるように折り返す
			string newText = Cloud.SalonFactory.Common.Util.TextUtil.GetAutoNewLineText(text, font, maxWidth / 2);

			// 文字列を画像化
			SizeF strSize = GraphicsUtil.GetStringSize(newText, font);
			Image src = new Bitmap((int)strSize.Width, (int)strSize.Height);
			using (Graphics g = Graphics.FromImage(src))
			{
				g.DrawString(newText, font, brush, new PointF(0, 0));
			}

			Image retImage = new Bitmap(maxWidth, src.Height);
			using (Graphics bg = Graphics.FromImage(retImage))
			{
				// Only the width is doubled: a 150×20 text image is stretched into a 300×20 area
				// at the left of a maxWidth-wide bitmap of the same height.
				Rectangle drawRect = new Rectangle(0, 0, (int)strSize.Width * 2, retImage.Height);
				Rectangle srcRect = new Rectangle(0, 0, src.Width, src.Height);
				bg.DrawImage(src, drawRect, srcRect, GraphicsUnit.Pixel);
			}
			src.Dispose();

			return retImage;
		}

		public static Image GetResizeImage(Image baseImage, int width, int height)
		{
			Image retImage = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(retImage))
			{
				g.DrawImage(baseImage, new Rectangle(0, 0, width, height), new Rectangle(0, 0, baseImage.Width, baseImage.Height), GraphicsUnit.Pixel);
			}

			// The source image is disposed here, so callers must not use baseImage after this
			// call.
			baseImage.Dispose();

			return retImage;
		}

	}
}
