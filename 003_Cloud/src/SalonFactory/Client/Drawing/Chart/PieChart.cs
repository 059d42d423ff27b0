using System.Drawing;

namespace Cloud.SalonFactory.Client.Drawing.Chart
{
    /// <summary>
    /// 円グラフ
    /// </summary>
    public class PieChart : AbstractChartDrawBase
    {
        /// <summary>
        /// 円グラフを書く
        /// </summary>
        public override void DrawChart()
        {
            // With margins wider than the control there is no room for a chart, so it returns
            // before a bitmap is built and leaves the current Image unchanged.
            if (Width - (marginLeft + marginRight) < 0 || Height - (marginTop + marginBottom) < 0)
            {
                return;
            }

            //表が描かれる領域の計算
            chartAreaRect = new RectangleF(new PointF(marginLeft, marginTop),
                                            new SizeF(Width - (marginLeft + marginRight),
                                                        Height - (marginTop + marginBottom)));

            //データの合計を算出
            decimal sum = 0;
            // Only the first value of each data item counts toward the total and the slices; any
            // further values are ignored by this chart.
            foreach (ChartData data in datas.ChartDataList)
            {
                sum += data.Values[0];
            }

            //グラフの開始角度を表す変数
            float start = 270;

            //描画用のイメージ
            Image dcLarge = new Bitmap(Width, Height);
            // The slice angles divide by sum as decimals. If the list is empty nothing is drawn,
            // and if the values total zero every slice gets an angle of zero.
            using (Graphics gLarge = Graphics.FromImage(dcLarge))
            {
                foreach (ChartData data in datas.ChartDataList)
                {
                    // Each slice gets a share of 360 degrees. For values 30 and 10 the total is
                    // 40, so the slices are 270 and 90 degrees.
                    decimal value = data.Values[0];
                    //一つあたりの角度
                    float angle = sum == 0 ? 0 : (float)(360 * value / sum);

                    //グラフを書く
                    gLarge.FillPie(new SolidBrush(System.Drawing.Color.Red), chartAreaRect.X, chartAreaRect.Y, chartAreaRect.Width, chartAreaRect.Height, start, angle);

                    //円の周りの線を書く
                    gLarge.DrawPie(new Pen(System.Drawing.Color.White, 3), chartAreaRect.X, chartAreaRect.Y, chartAreaRect.Width, chartAreaRect.Height, start, angle);

                    //開始角度を足す
                    start += angle;
                }
            }

            // The whole chart is drawn off-screen first and then assigned in one step.
            Image = dcLarge;
        }
    }
}
