/*
 * Draws a fixed-width strip of six tabs above a content area and maps clicks in the strip to a tab
 * index. DrawTab, GetPanelRect and GetIndex override hooks of AbstractTabBase and share its
 * activeIndex, panels and tabHeight fields. The tab x positions in DrawTab and GetIndex must stay
 * in step with each other. The control expects exactly six panels and keeps its width at 519
 * pixels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Properties;
using Cloud.SalonFactory.Client.Controls.Design;

namespace Cloud.SalonFactory.Client.Controls
{
	[Designer(typeof(TabDesigner))]
	public class C6Tab : AbstractTabBase
	{
		/// <summary>
		/// Width in pixels of the background image slices and of the control itself; OnResize pins
		/// Width to this value.
		/// </summary>
		private const int WIDTH = 519;

		private string tab1Text;
		private string tab2Text;
		private string tab3Text;
		private string tab4Text;
		private string tab5Text;
		private string tab6Text;

		#region ［初期化］

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public C6Tab()
		{
			// GetIndex uses this strip height for hit testing and GetPanelRect uses it for the
			// content top, while the drawn tab area is 40 pixels tall.
			tabHeight = 30;
			// Texts start empty so that DrawString does not receive null before the properties are
			// set.
			tab1Text = "";
			tab2Text = "";
			tab3Text = "";
			tab4Text = "";
			tab5Text = "";
			tab6Text = "";
		}

		#endregion

		#region ［プロパティ］

		public string Tab1Text
		{
			set { tab1Text = value; }
			get { return tab1Text; }
		}

		public string Tab2Text
		{
			set { tab2Text = value; }
			get { return tab2Text; }
		}

		public string Tab3Text
		{
			set { tab3Text = value; }
			get { return tab3Text; }
		}

		public string Tab4Text
		{
			set { tab4Text = value; }
			get { return tab4Text; }
		}

		public string Tab5Text
		{
			set { tab5Text = value; }
			get { return tab5Text; }
		}

		public string Tab6Text
		{
			set { tab6Text = value; }
			get { return tab6Text; }
		}

		#endregion

		#region ［描画］

		/// <summary>
		/// タブを描画します。
		/// </summary>
		/// <param name="g">グラフィックオブジェクトです。</param>
		protected override void DrawTab(Graphics g)
		{
			// With any other panel count nothing is drawn, since the panel indexes below assume
			// six panels.
			if (panels.Length != 6)
			{
				return;
			}

			Font font1 = null;
			Font font2 = null;
			Font font3 = null;
			Font font4 = null;
			Font font5 = null;
			Font font6 = null;
			Brush fb1 = null;
			Brush fb2 = null;
			Brush fb3 = null;
			Brush fb4 = null;
			Brush fb5 = null;
			Brush fb6 = null;

			// Each case picks the active tab's highlight rectangle, bold font and active brush,
			// and hides the other five panels. The active panel's own visibility is not set here.
			Rectangle tabRect = ClientRectangle;

			switch (activeIndex)
			{
				case 0:
					tabRect = new Rectangle(20, 0, 79, 40);
					font1 = BoldFont;
					font2 = BaseFont;
					font3 = BaseFont;
					font4 = BaseFont;
					font5 = BaseFont;
					font6 = BaseFont;

					fb1 = ACTIVE_BRUSH;
					fb2 = DEACTIVE_BRUSH;
					fb3 = DEACTIVE_BRUSH;
					fb4 = DEACTIVE_BRUSH;
					fb5 = DEACTIVE_BRUSH;
					fb6 = DEACTIVE_BRUSH;

					panels[1].Visible = false;
					panels[2].Visible = false;
					panels[3].Visible = false;
					panels[4].Visible = false;
					panels[5].Visible = false;

					break;
				case 1:
					tabRect = new Rectangle(100, 0, 79, 40);
					font1 = BaseFont;
					font2 = BoldFont;
					font3 = BaseFont;
					font4 = BaseFont;
					font5 = BaseFont;
					font6 = BaseFont;

					fb1 = DEACTIVE_BRUSH;
					fb2 = ACTIVE_BRUSH;
					fb3 = DEACTIVE_BRUSH;
					fb4 = DEACTIVE_BRUSH;
					fb5 = DEACTIVE_BRUSH;
					fb6 = DEACTIVE_BRUSH;

					panels[0].Visible = false;
					panels[2].Visible = false;
					panels[3].Visible = false;
					panels[4].Visible = false;
					panels[5].Visible = false;

					break;
				case 2:
					tabRect = new Rectangle(181, 0, 79, 40);
					font1 = BaseFont;
					font2 = BaseFont;
					font3 = BoldFont;
					font4 = BaseFont;
					font5 = BaseFont;
					font6 = BaseFont;

					fb1 = DEACTIVE_BRUSH;
					fb2 = DEACTIVE_BRUSH;
					fb3 = ACTIVE_BRUSH;
					fb4 = DEACTIVE_BRUSH;
					fb5 = DEACTIVE_BRUSH;
					fb6 = DEACTIVE_BRUSH;

					panels[0].Visible = false;
					panels[1].Visible = false;
					panels[3].Visible = false;
					panels[4].Visible = false;
					panels[5].Visible = false;

					break;
				case 3:
					tabRect = new Rectangle(261, 0, 79, 40);
					font1 = BaseFont;
					font2 = BaseFont;
					font3 = BaseFont;
					font4 = BoldFont;
					font5 = BaseFont;
					font6 = BaseFont;

					fb1 = DEACTIVE_BRUSH;
					fb2 = DEACTIVE_BRUSH;
					fb3 = DEACTIVE_BRUSH;
					fb4 = ACTIVE_BRUSH;
					fb5 = DEACTIVE_BRUSH;
					fb6 = DEACTIVE_BRUSH;

					panels[0].Visible = false;
					panels[1].Visible = false;
					panels[2].Visible = false;
					panels[4].Visible = false;
					panels[5].Visible = false;

					break;
				case 4:
					tabRect = new Rectangle(342, 0, 79, 40);
					font1 = BaseFont;
					font2 = BaseFont;
					font3 = BaseFont;
					font4 = BaseFont;
					font5 = BoldFont;
					font6 = BaseFont;

					fb1 = DEACTIVE_BRUSH;
					fb2 = DEACTIVE_BRUSH;
					fb3 = DEACTIVE_BRUSH;
					fb4 = DEACTIVE_BRUSH;
					fb5 = ACTIVE_BRUSH;
					fb6 = DEACTIVE_BRUSH;

					panels[0].Visible = false;
					panels[1].Visible = false;
					panels[2].Visible = false;
					panels[3].Visible = false;
					panels[5].Visible = false;

					break;
				case 5:
					tabRect = new Rectangle(423, 0, 79, 40);
					font1 = BaseFont;
					font2 = BaseFont;
					font3 = BaseFont;
					font4 = BaseFont;
					font5 = BaseFont;
					font6 = BoldFont;

					fb1 = DEACTIVE_BRUSH;
					fb2 = DEACTIVE_BRUSH;
					fb3 = DEACTIVE_BRUSH;
					fb4 = DEACTIVE_BRUSH;
					fb5 = DEACTIVE_BRUSH;
					fb6 = ACTIVE_BRUSH;

					panels[0].Visible = false;
					panels[1].Visible = false;
					panels[2].Visible = false;
					panels[3].Visible = false;
					panels[4].Visible = false;

					break;
			}

			// The background is drawn in three slices so that it stretches with height: the top 40
			// rows, then one source row at y 40 stretched over the middle, then 30 rows from
			// source y 76 at the bottom. For a Height of 300, these slices cover 0-40, 40-270 and
			// 270-300.
			g.DrawImage(Resources.C6TabBD, new Rectangle(0, 0, WIDTH, 40), 0, 0, WIDTH, 40, GraphicsUnit.Pixel);
			g.DrawImage(Resources.C6TabBD, new Rectangle(0, 40, WIDTH, Height - 70), 0, 40, WIDTH, 1, GraphicsUnit.Pixel);
			g.DrawImage(Resources.C6TabBD, new Rectangle(0, Height - 30, WIDTH, 30), 0, 76, WIDTH, 30, GraphicsUnit.Pixel);

			// Source and destination rectangles are the same, so only the active tab's area of the
			// foreground image is copied, at its own position and scale.
			g.DrawImage(Resources.C6TabFD, tabRect, tabRect, GraphicsUnit.Pixel);

			// Labels use the same x positions as the tabs but are only 28 rows high, each centred
			// in its box.
			g.DrawString(tab1Text, font1, fb1, new Rectangle(20, 0, 79, 28), GraphicsUtil.CenterStringFormat);
			g.DrawString(tab2Text, font2, fb2, new Rectangle(100, 0, 79, 28), GraphicsUtil.CenterStringFormat);
			g.DrawString(tab3Text, font3, fb3, new Rectangle(181, 0, 79, 28), GraphicsUtil.CenterStringFormat);
			g.DrawString(tab4Text, font4, fb4, new Rectangle(261, 0, 79, 28), GraphicsUtil.CenterStringFormat);
			g.DrawString(tab5Text, font5, fb5, new Rectangle(342, 0, 79, 28), GraphicsUtil.CenterStringFormat);
			g.DrawString(tab6Text, font6, fb6, new Rectangle(423, 0, 79, 28), GraphicsUtil.CenterStringFormat);
		}

		#endregion

		#region ［サイズ変更]

		/// <summary>
		/// サイズ変更されたときに発生する処理を記述します。
		/// </summary>
		/// <param name="e"><see cref="T:System.EventArgs" />eventargs</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			
			// Height is left as resized, while the width is reset to the fixed value after every
			// resize.
			Width = WIDTH;
		}

		/// <summary>
		/// パネル表示部分の領域を取得します。
		/// </summary>
		/// <returns>Rectangle</returns>
		protected override Rectangle GetPanelRect()
		{
			// Insets the panel 15 pixels on the left and right, 5 below the strip and 15 at the
			// bottom. With tabHeight 30, Width 519 and Height 300, the result is (15, 35, 489,
			// 250).
			return new Rectangle(15, tabHeight + 5, Width - 30, Height - (tabHeight + 20));
		}

		/// <summary>
		/// クリック時の選択タブインデックス。
		/// </summary>
		/// <param name="point">座標。</param>
		/// <returns>インデックス。</returns>
		protected override int GetIndex(Point point)
		{
			// Only clicks within the top tabHeight rows and right of x 20 count, and anything else
			// returns -1.
			if (point.Y < tabHeight && point.X > 20)
			{
				// The hit bands touch each other, so a click in the gap between two drawn tabs
				// goes to the tab on one side: x 99 returns 1 and x 179 returns 2. For example, x
				// 200 at y 10 returns 2, while x 502 or more returns -1.
				if (point.X < 99)		// 20 + 79
				{
					return 0;
				}
				else if (point.X < 179)
				{
					return 1;
				}
				else if (point.X < 260)	// 181 + 79
				{
					return 2;
				}
				else if (point.X < 340)
				{
					return 3;
				}
				else if (point.X < 421)	// 342 + 79
				{
					return 4;
				}
				else if (point.X < 502)
				{
					return 5;
				}
			}

			return -1;
		}

		#endregion
	}
}
