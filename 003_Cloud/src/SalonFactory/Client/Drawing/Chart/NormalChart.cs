/*
 * Draws a bar or line chart into Image, with values taken from ChartDatas. DrawChart rebuilds the
 * picture from scratch: it computes the plot rectangle from the margins, then draws dotted grid
 * lines, field ticks and labels, scale ticks and labels, the frame, and finally the bars or lines.
 * The order matters. DrawFieldLine stores each data slot's coordinate in fieldPointList and
 * DrawScaleLine stores the zero line in zeroPoint, and GetDrawPointList and DrawBarChart read both
 * of them. When isVertical is true, values run up the Y axis and data items run along X; when it
 * is false the axes swap. The ScaleType, IsVertical and ChartType setters redraw only when the
 * value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Cloud.SalonFactory.Client.Drawing.Chart
{
    public class NormalChart : AbstractChartDrawBase
    {
        #region Field
        /// <summary>スケール長線</summary>
        private float scaleLLength = 12.0f;
        /// <summary>スケール中線</summary>
        private float scaleMLength = 8.0f;
        /// <summary>スケール短線</summary>
        private float scaleSLength = 4.0f;
        /// <summary>ゼロ位置</summary>
        private float zeroPoint;
        /// <summary>表示方法</summary>
        private bool isVertical = true;
        /// <summary>スケール</summary>
        private ScaleType scaleType = ScaleType.Ten;
        /// <summary>描画分割数</summary>
        private IList<ChartDatas.Scale> scales = new List<ChartDatas.Scale>();
        /// <summary>データ一覧</summary>
        private IList<ChartData> dataList = new List<ChartData>();
        /// <summary>フィールド線座標リスト</summary>
        private IList<float> fieldPointList = new List<float>();
        /// <summary>チャート種別</summary>
        private ChartType chartType;
        #endregion
        #region Peroperty

        /// <inheritdoc/>
        public ScaleType ScaleType
        {
            set
            {
                // Compares before assigning so that setting the current value does not trigger a
                // redraw; IsVertical and ChartType follow the same pattern.
                bool isChange = (scaleType != value);
                scaleType = value;

                if (isChange)
                {
                    DrawChart();
                }
            }
            get
            {
                return scaleType;
            }
        }
        /// <inheritdoc/>
        public bool IsVertical
        {
            set
            {
                bool isChange = (isVertical != value);

                isVertical = value;

                if (isChange)
                {
                    DrawChart();
                }
            }
            get
            {
                return isVertical;
            }
        }
        /// <inheritdoc/>
        public ChartType ChartType
        {
            set
            {
                bool isChange = (chartType != value);

                chartType = value;

                if (isChange)
                {
                    DrawChart();
                }
            }
            get
            {
                return chartType;
            }
        }
        #endregion
        #region Method
        /// <inheritdoc/>
        public override void DrawChart()
        {
            // Cleared first so that slot coordinates from an earlier draw never mix with this one;
            // DrawFieldLine refills it.
            fieldPointList.Clear();
            
            //描画対象ではない場合は何もしない
            if (this.Width - (marginLeft + marginRight) < 0
                || this.Height - (marginTop + marginBottom) < 0)
            {
                // If the margins are larger than the control, nothing is drawn and the previous
                // Image stays.
                return;
            }

            // Worked case: a 300×200 control with margins of 20 gives a plot area at (20,20) sized
            // 260×160.
            chartAreaRect = new RectangleF(
                new PointF(marginLeft, marginTop),
                new SizeF(this.Width - (marginLeft + marginRight), this.Height - (marginTop + marginBottom)));


            Image img = new Bitmap(this.Width, this.Height);

            using (Graphics g = Graphics.FromImage(img))
            {
                Pen solidPen = new Pen(Color.Black, 1.5f);

                
                // The data list and scales are read fresh on each draw; if GetScales returns null,
                // only the frame is drawn.
                dataList = datas.ChartDataList;
                scales = datas.GetScales();

                // Grid, field and scale lines are drawn only with data and scales present. Data
                // slots use dataList.Count + 2 positions, so the first and last positions stay
                // empty and item k sits at position k+1.
                if (datas.ChartDataList.Count > 0 && scales != null)
                {
                    //罫線描画
                    DrawBorderLine(g, solidPen, scales.Count, isVertical);

                    //面描画
                    DrawBorderLine(g, solidPen, dataList.Count + 2, !isVertical);

                    //フィールド線
                    DrawFieldLine(g, solidPen, dataList.Count + 2);

                    //スケール線描画
                    DrawScaleLine(g, solidPen, scales.Count);
                
                }
                //枠線描画
                g.DrawRectangle(solidPen, chartAreaRect.Left, chartAreaRect.Top, chartAreaRect.Width, chartAreaRect.Height);
                
                // Bars and lines are drawn after the frame, so they paint over it.
                if (datas.ChartDataList.Count > 0 && scales != null)
                { 
                    //描画判断
                    switch (chartType)
                    {
                        // PilingBar and BarAndLine use the same bar drawing as Bar; a ChartType
                        // not listed here draws no data.
                        case ChartType.PilingBar :
                        case ChartType.BarAndLine :
                        case ChartType.Bar :
                            DrawBarChart(g);
                            break;
                        case ChartType.Line :
                            DrawLineChart(g);
                            break;
                    }
                }
            }
           // Assigned after the Graphics has been disposed, replacing the previous picture.
           Image = img;   
        }

        /// <summary>スケール描画領域内の罫線を描画する</summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="solidPen">実線</param>
        /// <param name="lineCount">罫線本数</param>
        /// <param name="isHorLine">trueの場合は横向きの線を描画する</param>
        protected void DrawBorderLine(Graphics g, Pen solidPen, int lineCount, bool isHorLine)
        {
            // Grid lines use a light gray dotted pen.
            Pen p = new Pen(Color.LightGray, 1.0f);
            p.DashStyle = DashStyle.Dot;

            //本数
            float borderCountDis = (isHorLine ? chartAreaRect.Height : chartAreaRect.Width) / (lineCount - 1);

            // Lines are spaced by the area length divided by lineCount - 1, so the first and last
            // lines fall on the edges; e.g. a height of 160 with 5 lines gives 40-pixel steps.
            for (int i = 0; i < lineCount; i++)
            {
                //縦線＝横線
                float point = 0;//罫線描画座標
                PointF start = new PointF();
                PointF end = new PointF();
                if (isHorLine)
                {
                    // Horizontal lines are counted upward from the bottom edge.
                    point = chartAreaRect.Bottom - borderCountDis * i;
                    start = new PointF(chartAreaRect.Left, point);
                    end = new PointF(chartAreaRect.Right, point);
                }
                else
                {
                    // Vertical lines are counted rightward from the left edge.
                    point = chartAreaRect.Left + borderCountDis * i;
                    start = new PointF(point, chartAreaRect.Top);
                    end = new PointF(point, chartAreaRect.Bottom);
                }
                g.DrawLine(p, start, end);
            }
        }

        /// <summary>フィールド線描画</summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="solidPen">実線</param>
        /// <param name="lineCount">描画本数</param>
        protected void DrawFieldLine(Graphics g, Pen solidPen, int lineCount)
        {
            // Each tick straddles the axis by half the long tick length on either side.
            float harfsLLength = scaleLLength / 2;
            // Uses the same spacing as the data-slot grid, e.g. a width of 260 with 3 items gives
            // 5 positions 65 pixels apart.
            float borderCountDis = (isVertical ? chartAreaRect.Width : chartAreaRect.Height) / (lineCount - 1);

            for (int i = 0; i < lineCount; i++)
            {
                // The two padding positions at the ends get no tick, so only real data items are
                // marked.
                if (i == 0 || i == lineCount - 1)
                {
                    continue;
                }
                //縦線＝横線
                float point = 0;
                PointF start = new PointF();
                PointF end = new PointF();
                if (isVertical)
                {
                    point = chartAreaRect.Left + borderCountDis * i;
                    start = new PointF(point, chartAreaRect.Bottom + harfsLLength);
                    end = new PointF(point, chartAreaRect.Bottom - harfsLLength);
                }
                else
                {
                    point = chartAreaRect.Bottom - borderCountDis * i;
                    start = new PointF(chartAreaRect.Left - harfsLLength, point);
                    end = new PointF(chartAreaRect.Left + harfsLLength, point);
                }
                g.DrawLine(solidPen, start, end);
                // Position i belongs to data item i-1; the label is centred below the tick in
                // vertical mode and placed to its left otherwise.
                DrawScaleText(g, datas.ChartDataList[i - 1].Label, start, !isVertical);
                // fieldPointList[k] ends up holding the axis coordinate of data item k, which
                // GetDrawPointList reads.
                fieldPointList.Add(point);
            }
        }

        /// <summary>スケール線描画</summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="solidPen">実線</param>
        /// <param name="lineCount">描画本数</param>
        protected void DrawScaleLine(Graphics g, Pen solidPen, int lineCount)
        {
            // Major scale lines use the same spacing as the scale grid drawn by DrawBorderLine.
            float borderCountDis = (isVertical ? chartAreaRect.Height : chartAreaRect.Width) / (lineCount - 1);
            // The integer value of scaleType is the number of minor steps between major lines,
            // e.g. 40 pixels of spacing with a value of n gives steps of 40/n pixels.
            float borderCountScaleDis = borderCountDis / (int)scaleType;
            for (int i = 0; i < lineCount; i++)
            {
                ChartDatas.Scale scale = scales[i];

                //縦線＝横線
                float point = 0;
                PointF start = new PointF();

                if (isVertical)
                {
                    point = chartAreaRect.Bottom - borderCountDis * i;
                    start = new PointF(chartAreaRect.Left - scaleLLength / 2, point);
                }
                else
                {
                    point = chartAreaRect.Left + borderCountDis * i;
                    start = new PointF(point, chartAreaRect.Bottom + scaleLLength / 2);
                }
                // The coordinate of the scale whose value is 0 becomes the baseline for bars and
                // value positions; if no scale is 0, zeroPoint keeps its previous value, which
                // starts at 0f.
                if (scale.Value == 0)
                {
                    zeroPoint = point;
                }
                //スケール描画
                DrawScaleText(g, scale.Text, start, isVertical);

                //スケール線
                if (i != lineCount - 1)
                {
                    // The last major line gets no minor ticks because they would fall outside the
                    // area. Step 0 is a long tick; step 5 is a medium tick when the scale is Ten;
                    // every other step is a short tick.
                    for (int j = 0; j < (int)scaleType; j++)
                    {
                        // pline is half the tick length, e.g. a long tick of 12 extends 6 pixels
                        // on each side of the edge.
                        float pline = (j == 0 ? scaleLLength : (scaleType == ScaleType.Ten && j == 5 ? scaleMLength : scaleSLength))/ 2;

                        float val;
                        PointF start2;
                        PointF end2;
                        PointF start3;
                        PointF end3;
                        if (isVertical)
                        {
                            // In vertical mode the minor ticks step upward from the major line.
                            val = point - borderCountScaleDis * j;
                            
                            start2 = new PointF(chartAreaRect.Left - pline, val);
                            end2 = new PointF(chartAreaRect.Left + pline, val);

                            // The same tick is mirrored on the opposite edge (right in vertical
                            // mode, top otherwise).
                            start3 = new PointF(chartAreaRect.Right - pline, val);
                            end3 = new PointF(chartAreaRect.Right + pline, val);
                        }
                        else
                        {
                            // In horizontal mode the minor ticks step rightward from the major
                            // line.
                            val = point + borderCountScaleDis * j;
                            start2 = new PointF(val, chartAreaRect.Bottom - pline);
                            end2 = new PointF(val, chartAreaRect.Bottom + pline);

                            start3 = new PointF(val, chartAreaRect.Top - pline);
                            end3 = new PointF(val, chartAreaRect.Top + pline);
                        }
                        g.DrawLine(solidPen, start2, end2);
                        g.DrawLine(solidPen, start3, end3);
                    }
                }
            }
        }

        /// <summary>文字列描画</summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="text">文字列</param>
        /// <param name="point">描画座標</param>
        /// <param name="isVer">文字描画位置</param>
        /// <remarks>位置は描画文字の右下から</remarks>
        protected void DrawScaleText(Graphics g, string text, PointF point, bool isVer)
        {
            // The measured text size sets the offsets below, so the label sits beside the point
            // rather than over it.
            SizeF size = GraphicsUtil.GetStringSize(text, font);

            // With isVer true, the text's right edge sits 3 pixels left of the point and it is
            // centred vertically; otherwise it is centred horizontally 3 pixels below. E.g. a
            // 30×12 label at (20,100) with isVer true is drawn at (-13,94).
            PointF drawPoint = (isVer ? new PointF(point.X - size.Width - 3.0f, point.Y - size.Height / 2)
                : new PointF(point.X - size.Width / 2, point.Y + 3.0f));

            g.DrawString(text, font, new SolidBrush(Color.Black), drawPoint);

        }

        /// <summary>データ値描画座標X</summary>
        /// <param name="value">データ値</param>
        /// <param name="max">データ値最大値</param>
        /// <param name="min">データ値最小値</param>
        protected float GetValuePoint(decimal value, decimal max, decimal min)
        {
            float valueDis;
            // Positive values are divided by max and negative values by min, which is also
            // negative, so both give a positive fraction: 50 with max 100 gives 0.5, and -25 with
            // min -50 gives 0.5. A max of 0 with a non-negative value throws
            // DivideByZeroException.
            float ratio = (float)( value >= 0 ? (value / max) : (value / min));
            
            if (isVertical)
            {
                // Vertical mode: the distance runs from the zero line up to Top for positive
                // values or down to Bottom for negative ones. E.g. Top 20, zeroPoint 180, value 50
                // and max 100 give 180 - 160 × 0.5 = 100.
                valueDis = (value >= 0 ? (chartAreaRect.Top - zeroPoint) * -1 : chartAreaRect.Bottom - zeroPoint);
                return (value >= 0 ? zeroPoint - valueDis * ratio: zeroPoint + valueDis * ratio);
            }
            else
            {
                // Horizontal mode: for negative values valueDis = Left - zeroPoint is negative.
                // E.g. Left 20, zeroPoint 100, value -25 and min -50 give 100 - 80 × 0.5 = 60,
                // left of zero.
                valueDis = (value >= 0 ? chartAreaRect.Right - zeroPoint : chartAreaRect.Left - zeroPoint);

                return (value >= 0 ? zeroPoint + valueDis * ratio : zeroPoint - valueDis * -1 * ratio);
            }
        }

        /// <summary>ランダムな色を取得</summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected Color GetRandomColor(int index)
        {
            // The colour is fixed by index rather than random: 0 red, 1 blue, 2 green, and every
            // later index yellow, so all series from the fourth on share a colour.
            switch (index)
            {
                case 0:
                    return Color.Red;
                case 1:
                    return Color.Blue;
                case 2:
                    return Color.Green;
                default:
                    return Color.Yellow;
            }
        }

        /// <summary>描画座標リスト取得</summary>
        /// <remarks>一本線用のリストを値分生成して返します</remarks>
        protected IList<List<PointF>> GetDrawPointList()
        {

            // Takes max from the last scale and min from the first.
            decimal max = scales[scales.Count - 1].Value;
            decimal min =scales[0].Value;
            IList<List<PointF>> pointList = new List<List<PointF>>();
            // Transposes the data: series j collects the j-th value of each item in item order,
            // giving one polyline or bar series per value index.
            for(int i = 0;i < dataList.Count;i++)
            {
                for (int j = 0; j < dataList[i].Values.Count;j++ )
                {
                    decimal value = dataList[i].Values[j];
                    float pointX;
                    float pointY;
                    if(isVertical)
                    {
                        // Relies on DrawFieldLine having already filled fieldPointList in this
                        // pass, one entry per item in the same order.
                        pointX = fieldPointList[i];
                        pointY = GetValuePoint(value, max, min);
                    }
                    else
                    {
                        pointX = GetValuePoint(value, max, min);
                        pointY = fieldPointList[i];
                    }
                    PointF dpoint = new PointF(pointX, pointY);
                    // The first item that reaches index j creates series j. If items have
                    // different value counts, later series start at later items; e.g. items with 2
                    // and then 3 values give series 2 a single point from the second item.
                    if (pointList.Count - 1 < j)
                    {
                        List<PointF> items = new List<PointF>();
                        items.Add(dpoint);
                        pointList.Add(items);
                    }
                    else
                    {
                        pointList[j].Add(dpoint);
                    }
                }
            }
            return pointList;
        }

        /// <summary>折れ線グラフ描画</summary>
        /// <param name="g">グラフィックス</param>
        protected void DrawLineChart(Graphics g)
        {
            IList<List<PointF>> drawList = GetDrawPointList();
            
            
            int idx = 0;
            foreach (List<PointF> linePoints in drawList)
            {
                Color color = GetRandomColor(idx);
                //点描写
                foreach (PointF point in linePoints)
                {
                    // Each point is marked with an 8-pixel dot centred on it.
                    g.FillEllipse(new SolidBrush(color), new RectangleF(point.X - 4, point.Y - 4, 8, 8));

                }
                //線描写
                if (linePoints.Count > 1)
                {
                    // DrawLines needs at least two points, so a single-point series shows only its
                    // dot.
                    g.DrawLines(new Pen(color, 2.0f), linePoints.ToArray());
                }
                idx++;
            }
        }

        /// <summary>棒グラフ描画</summary>
        /// <param name="g">グラフィックス</param>
        protected void DrawBarChart(Graphics g)
        {
            //1データ毎の幅確定
            IList<List<PointF>> drawList = GetDrawPointList();

            
            // Slot width equals the spacing between data positions (Count + 2 positions, Count + 1
            // gaps), e.g. 260 / 4 = 65 for 3 items.
            float barWidth = ((isVertical ? chartAreaRect.Width :chartAreaRect.Height)) / (dataList.Count +2 -1);
            // Leaves 5 pixels between neighbouring groups of bars.
            float hozMargin = 5;
            // The remaining slot width is split evenly among the series, e.g. (65 - 5) / 2 = 30
            // pixels per bar for 2 series.
            float onceBarWidth = (barWidth - hozMargin) / drawList.Count;
            
            
            int idx = 0;
            foreach (List<PointF> barPoints in drawList)
            {
                Color color = GetRandomColor(idx);
                foreach (PointF point in barPoints)
                {
                    
                    // Vertical mode centres the group on the slot and moves each series to the
                    // right, e.g. point.X 150 gives starts of 120 and 150. Horizontal mode puts
                    // series 0 just below point.Y and each later series above the one before.
                    float start = (isVertical ? point.X - (barWidth - hozMargin) / 2 + onceBarWidth * idx :
                        point.Y + (barWidth - hozMargin) / 2 - onceBarWidth * (idx + 1));
                    
                    float x;
                    float y;
                    float width;
                    float height;
                    if (isVertical)
                    {
                        x = start;
                        // Bars grow from the zero line; a positive value lies above it, so its
                        // height comes out negative and is flipped to start at point.Y. E.g.
                        // zeroPoint 180 and point.Y 100 give y 100 and height 80.
                        y = zeroPoint;
                        width = onceBarWidth;
                        height = point.Y - zeroPoint;
                        if (height < 0)
                        {
                            height *= -1.0f;
                            y = point.Y;
                        }
                    }
                    else
                    {
                        // Horizontal bars work the same way along X; negative values give a
                        // negative width, which is flipped to start at point.X.
                        x = zeroPoint;
                        y = start;
                        width = point.X - zeroPoint;
                        height = onceBarWidth;
                        if (width < 0)
                        {
                            width *= -1.0f;
                            x = point.X;
                        }
                    }
                    RectangleF rect = new RectangleF(x, y, width, height);
                    // Each bar is filled with a horizontal gradient from its series colour to
                    // white.
                    g.FillRectangle(new LinearGradientBrush(rect, color, Color.White, LinearGradientMode.Horizontal), rect);
                }
                idx++;
            }
        }
        #endregion
    }
}
