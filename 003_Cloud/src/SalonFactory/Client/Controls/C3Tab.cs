/*
 * Fixed-width three-tab control that paints its own frame, tab highlight and captions from bitmap
 * resources. On each paint it hides the panels of the two inactive tabs. It maps mouse points in
 * the tab strip to a tab index and forces the width back to 542 after any resize. The active index
 * and the panels array come from the base class and are read here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Properties;
using Cloud.SalonFactory.Client.Controls.Design;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 縦 68px 横 542px のタブコントロールです。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public class C3Tab : AbstractTabBase
	{
		private const int WIDTH = 542;

		private string tab1Text;
		private string tab2Text;
		private string tab3Text;
		
		public string Tab1Text
		{
			get { return this.tab1Text; }
			set { this.tab1Text = value; }
		}

		public string Tab2Text
		{
			get { return this.tab2Text; }
			set { this.tab2Text = value; }
		}

		public string Tab3Text
		{
			get { return this.tab3Text; }
			set { this.tab3Text = value; }
		}

		public C3Tab()
		{
			this.tabHeight = 30;

			this.tab1Text = "";
			this.tab2Text = "";
			this.tab3Text = "";
		}

		protected override void DrawTab( Graphics g )
		{
			// Any panel count other than three draws nothing, not even the background.
			if (this.panels.Length != 3)
			{
				//3タブを前提とする
				return;
			}

			//描画
			g.DrawImage(Resources.C3TabD, new Rectangle(0, 0, WIDTH, 40), 0, 0, WIDTH, 40, GraphicsUnit.Pixel);
			// The frame is built from three slices of one bitmap: the top 40 px, a 1-px row at
			// y=40 stretched to fill the middle, and the bottom 30 px from y=121. For example,
			// Height 300 stretches that row to 230 px.
			g.DrawImage(Resources.C3TabD, new Rectangle(0, 40, WIDTH, this.Height-70), 0, 40, WIDTH, 1, GraphicsUnit.Pixel);
			g.DrawImage(Resources.C3TabD, new Rectangle(0, this.Height-30, WIDTH, 30), 0, 121, WIDTH, 30, GraphicsUnit.Pixel);

			int x = 0;
			Font font		= null;
			Font font2		= null;
			Font font3		= null;
			Brush brush		= null;
			Brush brush2	= null;
			Brush brush3	= null;
			switch (this.activeIndex)
			{
				case 0:
					x		= 16;
					font	= this.BoldFont;
					font2	= this.BaseFont;
					font3	= this.BaseFont;
					brush	= ACTIVE_BRUSH;
					brush2	= DEACTIVE_BRUSH;
					brush3	= DEACTIVE_BRUSH;
					// Only the inactive panels are hidden here; this method never sets any panel
					// visible.
					this.panels[1].Visible	= false;
					this.panels[2].Visible	= false;
					break;
				case 1:
					x		= 177;
					font	= this.BaseFont;
					font2	= this.BoldFont;
					font3	= this.BaseFont;
					brush	= DEACTIVE_BRUSH;
					brush2	= ACTIVE_BRUSH;
					brush3	= DEACTIVE_BRUSH;
					this.panels[0].Visible	= false;
					this.panels[2].Visible	= false;
					break;
				case 2:
					x		= 338;
					font	= this.BaseFont;
					font2	= this.BaseFont;
					font3	= this.BoldFont;
					brush	= DEACTIVE_BRUSH;
					brush2	= DEACTIVE_BRUSH;
					brush3	= ACTIVE_BRUSH;
					this.panels[0].Visible	= false;
					this.panels[1].Visible	= false;
					break;
			}

			// The highlight is copied from the same x in C3TabC that it is drawn at, so the image
			// and the tab stay aligned.
			g.DrawImage(Resources.C3TabC, new Rectangle(x, 0, 161, 28), x, 0, 161, 28, GraphicsUnit.Pixel);

			// The active caption uses the bold font and the active brush; the other two use the
			// base font and the inactive brush.
			g.DrawString(this.tab1Text, font, brush, new Rectangle(18, 0, 158, 27), Drawing.GraphicsUtil.CenterStringFormat);
			g.DrawString(this.tab2Text, font2, brush2, new Rectangle(179, 0, 158, 27), Drawing.GraphicsUtil.CenterStringFormat);
			g.DrawString(this.tab3Text, font3, brush3, new Rectangle(340, 0, 155, 27), Drawing.GraphicsUtil.CenterStringFormat);
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize (e);

			// Any width set from the designer or from code is replaced by the fixed bitmap width.
			this.Width = C3Tab.WIDTH;
		}

		protected override Rectangle GetPanelRect()
		{
			// The panel area is inset 15 px at each side. With tabHeight 30 and Height 300 the
			// rectangle is (15, 35, 512, 250).
			return new Rectangle(15, this.tabHeight + 5, this.Width - 30, this.Height - (this.tabHeight + 20));
		}

		protected override int GetIndex( Point point )
		{
			// Hit bands above tabHeight: x 18–174 gives 0, 175–336 gives 1, 337–498 gives 2. Any
			// other point, including y ≥ tabHeight, gives -1.
			if (point.Y < this.tabHeight && point.X > 17)
			{
				if (point.X < 175)
				{
					return 0;
				}
				if (point.X < 337)
				{
					return 1;
				}
				if (point.X < 499)
				{
					return 2;
				}
			}
			return -1;
		}
	}
}
