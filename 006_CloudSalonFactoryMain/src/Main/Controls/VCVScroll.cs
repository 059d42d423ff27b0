/*
 * Draws a vertical scrollbar for the virtual-control layer: the container paints the arrows and
 * track into its bitmap and hosts a draggable bar child. Value counts whole steps from 0 to Max -
 * Min, where Min is the bar length in steps. OnResize turns the pixel height into a size per step,
 * snaps the height to a whole number of steps and sizes the bar. Track clicks and bar drags change
 * Value, move the bar through ValueSet and raise ValueChanged.
 */
using System;
using System.Drawing;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Main.Controls
{
	/// <summary>
	/// バーチャルコントロールの垂直のスクロールバー
	/// </summary>
	sealed class VCVScroll : VCContainer
	{
		public event EventHandler ValueChanged;

		/// <summary>
		/// This is both the scrollbar width and the height of each arrow end, which is why 28 (two
		/// arrows) is taken off track heights.
		/// </summary>
		public const int WIDTH = 14;

		/// <summary>
		/// スクロールの高さ
		/// </summary>
		public int Max = 100;
		/// <summary>
		/// 実際のスクロールを移動する値
		/// </summary>
		public int Min;
		/// <summary>
		/// 現在の位置
		/// </summary>
		public int Value;

		VCBar bar;
		/// <summary>
		/// Pixels per Value step, set in OnResize and used to convert between Value and the bar's
		/// position.
		/// </summary>
		int minHeight;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="x">左</param>
		/// <param name="y">上</param>
		/// <param name="height">高さ</param>
		/// <param name="max">最大値</param>
		/// <param name="min">バーの大きさ</param>
		public VCVScroll(int x, int y, int height, int max, int min)
			: base(x, y, WIDTH, height)
		{
			Max = max;
			Min = min;

			bar = new VCBar();
			Add(bar);
		}

		/// <summary>
		/// 画像を取得する
		/// </summary>
		/// <returns>画像</returns>
		protected override Bitmap GetBitmap()
		{
			Bitmap bitmap = base.GetBitmap();
			using (Graphics g = MainResourceManager.GetGraphics(bitmap))
			{
				Rectangle rect = new Rectangle(0, 0, WIDTH, WIDTH);
				g.DrawImage(Resources.Main_ScrollUp, rect, rect, GraphicsUnit.Pixel);
				g.DrawImage(Resources.Main_ScrollBack, new Rectangle(0, WIDTH, WIDTH, WIDTH), rect, GraphicsUnit.Pixel);
				// The middle of the track stretches source rows 14 to 214 of the back image
				// between the two caps, and the next 14 rows form the bottom cap.
				g.DrawImage(Resources.Main_ScrollBack, new Rectangle(0, 28, WIDTH, rectangle.Height - 56), 0, WIDTH, WIDTH, 200, GraphicsUnit.Pixel);
				g.DrawImage(Resources.Main_ScrollBack, new Rectangle(0, rectangle.Height - 28, WIDTH, WIDTH), 0, 214, WIDTH, WIDTH, GraphicsUnit.Pixel);
				g.DrawImage(Resources.Main_ScrollDown, new Rectangle(0, rectangle.Height - WIDTH, WIDTH, WIDTH), rect, GraphicsUnit.Pixel);
			}
			return bitmap;
		}

		/// <summary>
		/// サイズ設定時
		/// </summary>
		/// <param name="e">イベント</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (Max < 1) Max = 1;

			// For example, height 233 and Max 20 give 205 / 20 = 10 pixels per step, so the height
			// snaps to 28 + 200 = 228. With Min 5 the bar is 50 tall and MaxY is 228 - 64 = 164,
			// the same Y that Value 15 (Max - Min) gives in ValueSet.
			minHeight = (rectangle.Height - 28) / Max;
			if (minHeight < 1) minHeight = 1;

			int newHeight = WIDTH * 2 + minHeight * Max;
			if (rectangle.Height != newHeight) Height = newHeight;

			bar.Height = minHeight * Min;
			bar.MaxY = rectangle.Height - (WIDTH + bar.Height);
			if (bar.Y > bar.MaxY) bar.Y = bar.MaxY;
			ValueSet();
		}

		/// <summary>
		/// マウスが押下されたとき
		/// </summary>
		/// <param name="e">イベント</param>
		public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// A click above or below the bar, arrows included, moves one step, kept within 0 to
			// Max - Min; ValueChanged fires only when Value actually moves.
			if (mousePoint.Y < bar.Y)
			{
				if (Value > 0)
				{
					Value--;
					ValueSet();
					if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
				}
			}
			else if (mousePoint.Y > bar.Rectangle.Bottom)
			{
				if (Value < Max - Min)
				{
					Value++;
					ValueSet();
					if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
				}
			}
		}

		private void ValueSet()
		{
			bar.Y = WIDTH + (Value * minHeight);
			Invalidate();
		}

		protected override void MoveEnd(bool isMouseUp)
		{
			base.MoveEnd(isMouseUp);
			// Integer division rounds the dropped bar down to a whole step and ValueSet snaps it
			// there; for example, Y 37 with 10-pixel steps gives Value 2 and Y 34. ValueChanged
			// fires even if Value is unchanged.
			Value = (bar.Y - WIDTH) / minHeight;
			ValueSet();
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		private class VCBar : AbstractVirtualControlBase
		{
			/// <summary>
			/// コンストラクタ
			/// </summary>
			public VCBar()
				: base(0, WIDTH, WIDTH, WIDTH)
			{
				isMoveY = true;
				minPoint.Y = WIDTH;
				image = Resources.Main_ScrollBar;
			}

			/// <summary>
			/// 拡張画像を取得する
			/// </summary>
			/// <returns>拡張画像</returns>
			public override Image GetImage()
			{
				return image;
			}

			/// <summary>
			/// サイズ設定時
			/// </summary>
			/// <param name="e">イベント</param>
			protected override void OnResize(EventArgs e)
			{
				base.OnResize(e);
				// Bitmap needs positive dimensions, so a zero-sized bar keeps its previous image.
				// Otherwise the first pixel row of the bar image is stretched over the whole bar.
				if(Width > 0 && Height > 0) 
				{
					Bitmap bitmap = new Bitmap(Width, Height);
					using (Graphics g = MainResourceManager.GetGraphics(bitmap))
					{
						g.DrawImage(Resources.Main_ScrollBar, new Rectangle(0, 0, Width, Height), 0, 0, Width, 1, GraphicsUnit.Pixel);
					}
					image = bitmap;
				}
			}
		}
	}
}
