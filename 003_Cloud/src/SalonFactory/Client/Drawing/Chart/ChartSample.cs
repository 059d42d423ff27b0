/*
 * Draws a demo pie chart of six fixed values that sum to 500. Each size change calls Draw, which
 * makes a bitmap the size of the control. Draw fills one slice per value, starting at 270 degrees,
 * with an angle proportional to that value's share of the total. Each slice is filled with a
 * gradient from its colour to white and outlined in white, and the finished bitmap is assigned to
 * Image.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Client.Drawing.Chart
{
	public class ChartSample : AbstractOriginalDrawBase
	{
        private ChartDatas chartDatas;
		public ChartSample()
		{
            chartDatas = new ChartDatas();
			// Subscribes to SizeChanged so each resize renders the pie again at the new size.
			this.SizeChanged += new EventHandler(ChartSample_SizeChanged);
		}

		public LinearGradientBrush GetBrush(Color start, Point p, Point p2)
		{
			// The gradient runs from point p to point p2; the caller passes the control's top-left
			// and bottom-right corners, so each slice fades diagonally to white.
			return new LinearGradientBrush(p, p2, start, Color.White);
		}

		private void ChartSample_SizeChanged(object sender, EventArgs e)
		{
			Draw();
		}

		protected override void _Draw(Graphics g){
		}


		public override void Draw()
		{
			//画像のサイズを保持しているレクトエリアを生成
            Color[] colors = { Color.Red, Color.Blue, Color.Green, Color.Yellow, Color.Purple, Color.Pink };
            int[] values = { 50, 100, 25, 150, 100, 75 };
            //全体の値を求める
            int totalValue = 0;
            foreach(int value in values){
                totalValue += value;
            }

            // GDI+ measures angles clockwise from the positive x-axis, so 270 starts the first
            // slice at the top of the pie.
            float angle = 270;
			// A control with zero or negative size returns here, before any bitmap is created,
			// because Bitmap rejects a zero width or height.
			if (this.Width <= 0 || this.Height <= 0)
			{
				return;
			}
			Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
			
            
            int index = 0;
            Image img = new Bitmap(this.Width, this.Height);
            using (Graphics g = Graphics.FromImage(img))
            {
                foreach (int value in values)
                {
                    // Worked case: value 50 out of 500 gives 36 degrees and 150 gives 108 degrees;
                    // the six angles add up to 360.
                    float drawAngle = 360f * value / totalValue;
                    g.FillPie(
                        GetBrush(colors[index], rect.Location, new Point(rect.Right, rect.Bottom))
                        , rect, angle, drawAngle);

                    // A 3-pixel white outline separates each slice from its neighbours.
                    g.DrawPie(new Pen(Color.White, 3), rect, angle, drawAngle);
                    // The next slice starts where this one ended.
                    angle += drawAngle;
                    index++;


                }
                this.Image = img;
            }
            
            

		}
	}
}
