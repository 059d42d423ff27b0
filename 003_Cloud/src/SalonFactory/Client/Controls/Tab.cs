/*
 * Draws a tabbed container whose header strip is the font height plus 10 pixels tall, with each
 * header sized to its panel's text. DrawTab paints the frame and headers, hides each inactive
 * panel and stores each header's width in the panel's TabWidth. GetIndex hit-tests with those
 * stored widths, so it matches whatever the last draw produced. Font changes and added controls
 * trigger a redraw so heights and widths stay current.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Client.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Controls.Design;

namespace Cloud.SalonFactory.Client.Controls
{
	[Designer(typeof(TabDesigner))]
	public class Tab : AbstractTabBase
	{
		public Tab()
			: base()
		{
			this.tabHeight = this.FontHeight + 10;
		}
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			this.tabHeight = this.FontHeight + 10;
			Draw();
		}
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			Draw();
		}

		/// <summary>
		/// 選択されたパネルの表示様子を矩形で取得します。
		/// </summary>
		/// <returns>矩形</returns>
		protected override Rectangle GetPanelRect()
		{
			// The panel sits one pixel inside the frame drawn below the header strip; with
			// tabHeight 23 on a 200x150 control it is (1, 24, 197, 124).
			return new Rectangle(1, this.tabHeight + 1, this.Width - 3, this.Height - this.tabHeight - 3);
		}

		/// <summary>
		/// パネルのインデックスを先あげします。
		/// </summary>
		/// <param name="point">指定したポイント(X, Y)</param>
		/// <returns>見つからない場合 -1</returns>
		protected override int GetIndex(Point point)
		{
			// Header widths are summed left to right: widths 50 and 60 give index 0 for X below
			// 50, index 1 for X 50 to 109, and -1 past them or below the strip.
			if (point.Y < tabHeight)
			{
				int w = 0;
				for (int i = 0; i < panels.Length; i++)
				{
					w += panels[i].TabWidth;
					if (point.X < w)
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// 表示を描画します。
		/// </summary>
		/// <param name="g">グラフィック</param>
		protected override void DrawTab(Graphics g)
		{
			Rectangle r = new Rectangle(0, this.tabHeight, Width - 2, Height - this.tabHeight - 2);

			g.DrawRectangle(Pens.DarkGray, r);
			Pen pen = new Pen(Color.FromArgb(50, Color.DarkGray));
			g.DrawLine(pen, 1, Height - 1, Width - 1, Height - 1);
			g.DrawLine(pen, Width - 1, this.tabHeight + 1, Width - 1, Height - 2);

			int left = 0;

			int x = 0;
			Brush textBrush = null, rectBrush = null;

			for (int i = 0; i < panels.Length; i++)
			{
				r = new Rectangle(left, 0, (int)(g.MeasureString(panels[i].Text, Font).Width + 10), tabHeight);

				g.DrawRectangle(Pens.DarkGray, r);
				r.X += 1;
				r.Y += 1;
				r.Width -= 1;
				if (i == this.activeIndex)
				{
					// x is the right edge of the active header, where the shadow line after the
					// loop is drawn.
					x = left + r.Width + 2;

					rectBrush = new SolidBrush(this.panels[i].BackColor);
					g.FillRectangle(rectBrush, r);
					if (left == 0)
					{
						g.DrawLine(new Pen(this.BackColor), left, 0, left + 1, 0);
					}

					g.DrawLine(new Pen(Color.DarkGray), left + 1, 0, left + 1, 1);
					g.DrawLine(new Pen(this.BackColor), left + r.Width + 1, 0, left + r.Width, 0);
					g.DrawLine(new Pen(Color.DarkGray), left + r.Width, 0, left + r.Width, 1);

					textBrush = new SolidBrush(this.panels[i].ForeColor);
				}
				else
				{
					// Drawing is also what hides panels that are no longer active.
					if (this.panels[i].Visible)
					{
						this.panels[i].Visible = false;
					}
					// Inactive headers are one pixel shorter and painted as a translucent panel
					// colour over light gray, which greys them out.
					r.Height -= 1;
					rectBrush = new SolidBrush(Color.FromArgb(192, this.panels[i].BackColor));
					g.FillRectangle(Brushes.LightGray, r);
					g.FillRectangle(rectBrush, r);

					textBrush = new SolidBrush(SystemColors.GrayText);
				}

				g.DrawString(this.panels[i].Text, Font, textBrush, r, GraphicsUtil.CenterStringFormat);

				this.panels[i].TabWidth = r.Width;

				left += r.Width + 1;
			}
			g.DrawLine(pen, x, 2, x, this.tabHeight - 1);
		}
	}
}
