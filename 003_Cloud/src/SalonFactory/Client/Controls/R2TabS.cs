/*
 * Draws a two-tab control whose tabs sit at the right end of its top edge. The frame comes from
 * one of two background images, chosen by the active tab, and clicks are hit-tested against the
 * same tab band.
 */
using System.Drawing;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Controls.Design;

namespace Cloud.SalonFactory.Client.Controls {
	[Designer(typeof(TabDesigner))]
	public class R2TabS : AbstractTabBase {

		public R2TabS() {

			tabHeight = 30;

			tab1Text = "";
			tab2Text = "";
		}

		#region プロパティ
		private string tab1Text;

		public string Tab1Text {
			get {
				return tab1Text;
			}
			set {
				tab1Text = value;
			}
		}

		private string tab2Text;

		public string Tab2Text {
			get {
				return tab2Text;
			}
			set {
				tab2Text = value;
			}
		}
		#endregion

		#region 描画
		protected override void DrawTab(Graphics g) {

			// ペインが足りてない場合は飛ばす
			if (panels.Length != 2) return;

			// アクティブペインからフォーマットする
			Image back = null;
			Font font1 = null, font2 = null;
			Brush brush1 = null, brush2 = null;
			switch (activeIndex) {
				case 0:
					back = Properties.Resources.R2TabS1D;
					font1 = BoldFont; font2 = BaseFont;
					brush1 = ACTIVE_BRUSH; brush2 = DEACTIVE_BRUSH;
					panels[1].Visible = false;
					break;

				case 1:
					back = Properties.Resources.R2TabS2D;
					font1 = BaseFont; font2 = BoldFont;
					brush1 = DEACTIVE_BRUSH; brush2 = ACTIVE_BRUSH;
					panels[0].Visible = false;
					break;
			}
			int imgWidth = back.Width, imgHeight = back.Height;

			// 描画定数
			const int FRAME = 30;
			const int EDGE = 30;
			const int TAB_WIDTH = 200;
			const int LINE = 50;

			// This is the source x where the 230-pixel tab region starts at the image's right end.
			// On a 500-wide control the top strip is a 30-pixel corner, then one source column
			// stretched over 240 pixels, then the tab region drawn at x 270.
			int diawid = imgWidth - (TAB_WIDTH + FRAME);

			// タブ部分
			g.DrawImage(back, new Rectangle(0, 0, FRAME, LINE), 0, 0, FRAME, LINE, GraphicsUnit.Pixel);
			g.DrawImage(back, new Rectangle(FRAME, 0, Width - (TAB_WIDTH + FRAME) - FRAME, LINE), FRAME, 0, 1, LINE, GraphicsUnit.Pixel);
			g.DrawImage(back, new Rectangle(Width - (TAB_WIDTH + FRAME), 0, TAB_WIDTH + FRAME, LINE), diawid, 0, TAB_WIDTH + FRAME, LINE, GraphicsUnit.Pixel);

			// ペイン部分
			g.DrawImage(back, new Rectangle(0, LINE, FRAME, Height - LINE - EDGE), 0, LINE, FRAME, 1, GraphicsUnit.Pixel);
			g.DrawImage(back, new Rectangle(Width - FRAME, LINE, FRAME, Height - LINE - EDGE), imgWidth - FRAME, LINE, FRAME, 1, GraphicsUnit.Pixel);
			g.DrawImage(back, new Rectangle(0, Height - EDGE, FRAME, EDGE), 0, imgHeight - EDGE, FRAME, EDGE, GraphicsUnit.Pixel);
			g.DrawImage(back, new Rectangle(FRAME, Height - EDGE, Width - FRAME - FRAME, EDGE), FRAME, imgHeight - EDGE, 1, EDGE, GraphicsUnit.Pixel);
			g.DrawImage(back, new Rectangle(Width - FRAME, Height - EDGE, FRAME, EDGE), imgWidth - FRAME, imgHeight - EDGE, FRAME, EDGE, GraphicsUnit.Pixel);

			// テキスト
			g.DrawString(tab1Text, font1, brush1, new Rectangle(Width - 217, 0, 97, 31), GraphicsUtil.CenterStringFormat);
			g.DrawString(tab2Text, font2, brush2, new Rectangle(Width - 123, 0, 97, 31), GraphicsUtil.CenterStringFormat);
		}
		#endregion

		#region 当たり判定
		protected override Rectangle GetPanelRect() {
			// Gives an inset panel area; a 500 by 300 control yields x 15, y 35, a width of 470
			// and a height of 249.
			return new Rectangle(15, tabHeight + 5, Width - 30, Height - (tabHeight + 21));
		}

		protected override int GetIndex(Point point) {

			// The tabs lie in the top 30 pixels. On a 500-wide control base1 is 283, so x 300
			// gives tab 0, x 400 gives tab 1, and x 477 or beyond gives -1.
			if (point.Y < tabHeight) {
				int base1 = Width - 217;
				if (point.X > base1) {
					if (point.X < base1 + 97) return 0;
					if (point.X < base1 + 194) return 1;
				}
			}
			return -1;
		}

		protected override void DrawFocusTab(int index) {
		}
		#endregion
	}
}
