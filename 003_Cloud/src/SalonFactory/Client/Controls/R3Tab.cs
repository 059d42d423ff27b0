/*
 * A three-tab control that draws its frame from one of three skin images, chosen by the active
 * tab. Corners and the top-right block are copied as they are, and the edges are stretched from
 * one-pixel slices so the frame fits any size. The three tab captions sit in 197-pixel slots
 * anchored at Width − 608, and GetIndex maps clicks in the top 30 pixels to the same slots. The
 * two inactive panels are hidden on every draw.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Client.Controls.Design;
using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Client.Controls {
    [Designer(typeof(TabDesigner))]
    public class R3Tab : AbstractTabBase {
        private string tab1Text;
        private string tab2Text;
        private string tab3Text;

        public R3Tab() {
            // The 30-pixel tab height is shared by the click test in GetIndex and the panel area
            // in GetPanelRect.
            this.tabHeight = 30;
            tab1Text = "";
            tab2Text = "";
            tab3Text = "";
        }

        public string Tab1Text {
            get { return tab1Text; }
            set {
                tab1Text = value;
            }
        }

        public string Tab2Text {
            get { return tab2Text; }
            set {
                tab2Text = value;
            }
        }

        public string Tab3Text {
            get { return tab3Text; }
            set {
                tab3Text = value;
            }
        }

        protected override void DrawTab(Graphics g) {
            // Nothing is drawn unless there are exactly three panels, since the code below indexes
            // panels 0–2.
            if(panels.Length != 3) {
                return;
            }
            // 描画
            Image tab = null;
            Font font1 = null, font2 = null, font3 = null;
            Brush brush1 = null, brush2 = null, brush3 = null;
            // The active tab picks the skin image, the bold font and the active brush, and hides
            // the other two panels; the active panel's own visibility is not set here.
            switch (activeIndex) {
                case 0:
                    tab = Properties.Resources.R3Tab1D;
                    font1 = BoldFont;
                    font2 = BaseFont;
                    font3 = BaseFont;
                    brush1 = ACTIVE_BRUSH;
                    brush2 = DEACTIVE_BRUSH;
                    brush3 = DEACTIVE_BRUSH;
                    panels[1].Visible = false;
                    panels[2].Visible = false;
                    break;
                case 1:
                    tab = Properties.Resources.R3Tab2D;
                    font1 = BaseFont;
                    font2 = BoldFont;
                    font3 = BaseFont;
                    brush1 = DEACTIVE_BRUSH;
                    brush2 = ACTIVE_BRUSH;
                    brush3 = DEACTIVE_BRUSH;
                    panels[0].Visible = false;
                    panels[2].Visible = false;
                    break;
                case 2:
                    tab = Properties.Resources.R3Tab3D;
                    font1 = BaseFont;
                    font2 = BaseFont;
                    font3 = BoldFont;
                    brush1 = DEACTIVE_BRUSH;
                    brush2 = DEACTIVE_BRUSH;
                    brush3 = ACTIVE_BRUSH;
                    panels[0].Visible = false;
                    panels[1].Visible = false;
                    break;
            }
            int tw = tab.Width;
            int th = tab.Height;
            int leftAreaWith = 30;
            int bottomAreaWidth = 30;
            int rightAreaWidth = 600;
            int topAreaWidth = 50;
            // The source x where the right-hand 630-pixel block begins in the image: an image 1000
            // wide gives 370.
            int rightStart = tw - (rightAreaWidth + leftAreaWith);

            // data1 - 左上端
            g.DrawImage(tab, new Rectangle(0, 0, leftAreaWith, topAreaWidth),
                     0, 0, leftAreaWith, topAreaWidth, GraphicsUnit.Pixel);
            // data2 - 上端
            g.DrawImage(tab, new Rectangle(leftAreaWith, 0, Width - (rightAreaWidth + leftAreaWith) - leftAreaWith, topAreaWidth),
                     leftAreaWith, 0, 1, topAreaWidth, GraphicsUnit.Pixel);
            // data3 - 上端右
            g.DrawImage(tab, new Rectangle(Width - (rightAreaWidth + leftAreaWith), 0, rightAreaWidth + leftAreaWith, topAreaWidth),
                     rightStart, 0, rightAreaWidth + leftAreaWith, topAreaWidth, GraphicsUnit.Pixel);
            // data4 - 左
            g.DrawImage(tab, new Rectangle(0, topAreaWidth, leftAreaWith, Height - topAreaWidth - bottomAreaWidth),
                     0, topAreaWidth, leftAreaWith, 1, GraphicsUnit.Pixel);

            // data5 - 右
            g.DrawImage(tab,
                new Rectangle(Width - leftAreaWith, topAreaWidth, leftAreaWith, Height - topAreaWidth - bottomAreaWidth),
                tw - leftAreaWith, topAreaWidth, leftAreaWith, 1, GraphicsUnit.Pixel);

            // data6 - 左下端
            g.DrawImage(tab,
                new Rectangle(0, Height - bottomAreaWidth, leftAreaWith, bottomAreaWidth),
                0, th - bottomAreaWidth, leftAreaWith, bottomAreaWidth, GraphicsUnit.Pixel);
            // data7 - 下端
            g.DrawImage(tab,
                new Rectangle(leftAreaWith, Height - bottomAreaWidth, Width - leftAreaWith - leftAreaWith, bottomAreaWidth),
                leftAreaWith, th - bottomAreaWidth, 1, bottomAreaWidth, GraphicsUnit.Pixel);
            // data8 - 右下端
            g.DrawImage(tab,
                new Rectangle(Width - leftAreaWith, Height - bottomAreaWidth, leftAreaWith, bottomAreaWidth),
                tw - leftAreaWith, th - bottomAreaWidth, leftAreaWith, bottomAreaWidth, GraphicsUnit.Pixel);
            // 文字列描画
            g.DrawString(tab1Text, font1, brush1, new Rectangle(Width - 608, 0, 197, 31), GraphicsUtil.CenterStringFormat);
            // With Width 800 the slots span 192–389, 389–586 and 586–783.
            g.DrawString(tab2Text, font2, brush2, new Rectangle(Width - 608 + 197, 0, 197, 31), GraphicsUtil.CenterStringFormat);
            g.DrawString(tab3Text, font3, brush3, new Rectangle(Width - 608 + 394, 0, 197, 31), GraphicsUtil.CenterStringFormat);
        }

        protected override Rectangle GetPanelRect() {
            // The panels are inset 15 pixels on each side and start 5 below the tabs: Height 400
            // gives a rectangle at y=35, 349 high.
            return new Rectangle(15, tabHeight + 5, Width - 30, Height - (tabHeight + 21));
        }

        /// <summary>
        /// Uses the same slots as the captions. Points exactly on a slot's left edge at pos, or at
        /// pos+591 and beyond, return -1, as does any point below the tab row.
        /// </summary>
        protected override int GetIndex(Point point) {
            if (point.Y < tabHeight) {
                int pos = this.Width - 608;
                if (point.X > pos) {
                    if (point.X < pos + 197) {
                        return 0;
                    } else if (point.X < pos + 394) {
                        return 1;
                    } else if (point.X < pos + 591) {
                        return 2;
                    }
                }
            }
            return -1;
        }

        // 非表示なので、特に処理は書かない
        protected override void DrawFocusTab(int index) {
        }
    }
}
