/*
 * A two-page tab control drawn from bitmap resources at a fixed width of 321 pixels. DrawTab
 * stretches the CTab2D frame to the control's height, copies a strip of CTab1D under the active
 * tab, draws both captions with bold font and active brush on the active one, and hides the
 * inactive panel. GetIndex maps a point to tab 0 or 1, and GetPanelRect gives the page area; both
 * are built on tabHeight. activeIndex, panels, the fonts and the brushes come from the base class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// 두개의 탭을 가진 TabControl. 
    /// Tab Page 1의 이미지를 기본값으로 한다.
    /// </summary>
    [System.ComponentModel.Designer(typeof(Design.TabDesigner))]
    public class C2Tab : AbstractTabBase
    {
        /// <summary>
        /// OnResize forces this width back, and every tab coordinate below assumes it.
        /// </summary>
        private const int WIDTH = 321;

        #region 멤버변수 
        private string tab1Text;
        private string tab2Text;
        #endregion

        public C2Tab()
            : base()
        {
            // Height of the caption strip, used by GetIndex and GetPanelRect.
            tabHeight = 30;
            tab1Text = "";
            tab2Text = "";
        }

        #region 프로퍼티
        public string Tab1Text
        {
            set
            {
                tab1Text = value;
            }
            get
            {
                return tab1Text;
            }
        }

        public string Tab2Text
        {
            set
            {
                tab2Text = value;
            }
            get
            {
                return tab2Text;
            }
        }
        #endregion

        protected override void DrawTab(Graphics g)
        {
            // 탭페이지가 두개가 아니면 리턴
            if (this.panels.Length != 2)
            {
                // Nothing is drawn unless there are exactly two panels.
                return;
            }

            // 필요한 이미지는 3장
            // #2D에 상단, Center, 하단부
            g.DrawImage(Client.Properties.Resources.CTab2D, new Rectangle(0, 0, WIDTH, 40), 0, 0, WIDTH, 40, GraphicsUnit.Pixel);
            // The top 40 rows of CTab2D are drawn once, and its single row at y 40 is stretched
            // over Height-70 rows, for example 230 rows at height 300; the bottom 30 rows come
            // from source y 176.
            g.DrawImage(Client.Properties.Resources.CTab2D, new Rectangle(0, 40, WIDTH, this.Height - 70), 0, 40, WIDTH, 1, GraphicsUnit.Pixel);
            g.DrawImage(Client.Properties.Resources.CTab2D, new Rectangle(1, (this.Height - 30), WIDTH, 30), 0, 176, WIDTH, 30, GraphicsUnit.Pixel);

            // 탭 이미지
            Rectangle rect = this.ClientRectangle;
            Font tab1Font = null;
            Font tab2Font = null;
            Brush tab1Brush = null;
            Brush tab2Brush = null;

            // Only activeIndex 0 or 1 sets the fonts, brushes and strip; any other value leaves
            // rect as the client rectangle.
            switch (activeIndex)
            {
                case 0:
                    // A 156x3 strip at y 28 under the first caption marks it as active.
                    rect = new Rectangle(6, 28, 156, 3);
                    tab1Font = this.BoldFont;
                    tab2Font = this.BaseFont;
                    tab1Brush = ACTIVE_BRUSH;
                    tab2Brush = DEACTIVE_BRUSH;
                    panels[1].Visible = false;
                    break;
                case 1:
                    rect = new Rectangle(161, 28, 155, 3);
                    tab1Font = this.BaseFont;
                    tab2Font = this.BoldFont;
                    tab1Brush = DEACTIVE_BRUSH;
                    tab2Brush = ACTIVE_BRUSH;
                    panels[0].Visible = false;
                    break;
            }

            // Source and destination rectangles are the same, so CTab1D's pixels are copied in
            // place.
            g.DrawImage(Client.Properties.Resources.CTab1D, rect, rect, GraphicsUnit.Pixel);
            // The caption boxes split at x 161: x 5 to 162 for the first tab and x 161 to 316 for
            // the second.
            g.DrawString(tab1Text, tab1Font, tab1Brush, new Rectangle(5, 2, 157, 29), GraphicsUtil.CenterStringFormat);
            g.DrawString(tab2Text, tab2Font, tab2Brush, new Rectangle(161, 2, 155, 29), GraphicsUtil.CenterStringFormat);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Any resize snaps the width back to 321, while the height stays free.
            this.Width = WIDTH;
        }

        protected override Rectangle GetPanelRect()
        {
            // Insets the page 15 px on each side and starts it 5 px below the tabs; at height 300
            // this gives (15, 35, 291, 250).
            return new Rectangle(15, tabHeight + 5, this.Width - 30, this.Height - (tabHeight + 20));
        }

        protected override int GetIndex(Point point)
        {
            // Only points in the top 30 rows with X above 5 hit a tab: X 6 to 160 gives 0, X 161
            // to 314 gives 1, and anything else gives -1.
            if (point.Y < tabHeight && point.X > 5)
            {
                if (point.X < 161)
                {
                    return 0;
                }
                else if (point.X < WIDTH - 6)
                {
                    return 1;
                }
            }

            return -1;
        }
    }
}
