/*
 * Serves as the base for chart controls. It holds four margins, a font and the chart data, and it
 * calls the abstract DrawChart whenever a margin, the font or the control size changes, so
 * subclasses render into Image from these values. Setting ChartDatas does not redraw, so DrawChart
 * must be called after new data is assigned. GetImage returns whatever the last draw stored in
 * Image.
 */
using System;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Client.Drawing.Chart
{
	/// <summary>
	/// チャート描画
	/// </summary>
	public abstract class AbstractChartDrawBase : AbstractDrawBase, IChartDraw
	{
		/// <summary>チャート描画領域</summary>
		protected RectangleF chartAreaRect = new RectangleF();

		/// <summary>左外周</summary>
		protected int marginLeft;
		/// <inheritdoc/>
		public int MarginLeft
		{
			set
			{
				marginLeft = value;
				// Redraws on every assignment, even when the value is unchanged.
				DrawChart();
			}
			get
			{
				return marginLeft;
			}
		}

		/// <summary>上外周</summary>
		protected int marginTop;
		public int MarginTop
		{
			set
			{
				marginTop = value;
				DrawChart();
			}
			get
			{
				return marginTop;
			}
		}

		/// <summary>右外周</summary>
		protected int marginRight;
		public int MarginRight
		{
			set
			{
				marginRight = value;
				DrawChart();
			}
			get
			{
				return marginRight;
			}
		}

		/// <summary>下外部</summary>
		protected int marginBottom;
		public int MarginBottom
		{
			set
			{
				marginBottom = value;
				DrawChart();
			}
			get
			{
				return marginBottom;
			}
		}

		/// <inheritdoc/>
		public new Font Font
		{
			// Hides the inherited Font; chart text is measured and drawn with this font field, and
			// each assignment redraws.
			set
			{
				font = value;
				DrawChart();
			}
			get
			{
				return font;
			}
		}
		/// <summary>フォント</summary>
		protected Font font = new Font("MS UI Gothic", 9.0f);

		/// <inheritdoc/>
		protected ChartDatas datas;
		/// <inheritdoc/>
		public ChartDatas ChartDatas
		{
			set
			{
				// Unlike the margins and font, assigning data does not redraw; call DrawChart
				// afterwards.
				this.datas = value;
			}
			get
			{
				return datas;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AbstractChartDrawBase() : base()
		{
            // The margins are written to the fields rather than through the properties, so the
            // base constructor does not call DrawChart.
            marginLeft = 20;
			marginTop = 20;
			marginRight = 20;
			marginBottom = 20;
			datas = new ChartDatas();
		}

		/// <summary>
		/// チャートを描画する
		/// </summary>
		public abstract void DrawChart();

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// After the base class has handled the resize, the chart is redrawn for the new size.
			DrawChart();
		}

		/// <inheritdoc/>
		public Image GetImage(){
			return this.Image;
		}
	}
}
