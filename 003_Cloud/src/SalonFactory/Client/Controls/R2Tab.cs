/*
 * Two-page tab control that draws its own frame and header from one of two bitmaps, chosen by the
 * active page. DrawTab stretches slices of that bitmap over the control, hides the inactive page
 * and writes both titles. GetIndex maps a click in the top strip to page 0 or 1, and GetPanelRect
 * gives the page area inside the frame.
 */
using System.ComponentModel; using System.Drawing; using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls.Design; using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Properties;
namespace Cloud.SalonFactory.Client.Controls {
#region R2Tab
[Designer(typeof(TabDesigner))]
public class R2Tab : AbstractTabBase {
    private string tab1Text;
    private string tab2Text;
    public R2Tab() {
        tabHeight = 30;
        tab1Text  = "";
        tab2Text  = "";
    }
    public string Tab1Text {
        get { return tab1Text; }
        set { tab1Text = value; }
    }
    public string Tab2Text {
        get { return tab2Text; }
        set { tab2Text = value; }
    }
    // タブ部を描画する。
    protected override void DrawTab(Graphics g) {
        if (panels.Length != 2) return; // このタブは 2 ページ構成。
        Image    image      = null;
        Font     tab1Font   = null;
        Font     tab2Font   = null;
        Brush    tab1Brush  = null;
        Brush    tab2Brush  = null;
        switch (activeIndex) {
        case 0:
            image         = Resources.R2Tab1D;
            tab1Font      = BoldFont;
            tab2Font      = BaseFont;
            tab1Brush     = AbstractTabBase.ACTIVE_BRUSH;
            tab2Brush     = AbstractTabBase.DEACTIVE_BRUSH;
            panels[1].Visible = false;
            break;
        case 1:
            image         = Resources.R2Tab2D;
            tab1Font      = BaseFont;
            tab2Font      = BoldFont;
            tab1Brush     = AbstractTabBase.DEACTIVE_BRUSH;
            tab2Brush     = AbstractTabBase.ACTIVE_BRUSH;
            panels[0].Visible = false;
            break;
        }
        int imageWidth  = image.Width;
        int imageHeight = image.Height;
        int x0 = 30;   // 左右幅
        int y1 = 30;   // 下部の高さ
        int x2 = 400;  // 中央部幅
        int y0 = 50;   // 高さ
        // Source x of the right piece: the bitmap's rightmost 430 (x2 + x0) pixels, which hold the
        // tab headers, are copied unscaled to the right end of the top row.
        int mr1 = imageWidth - (x2 + x0);   // 中央部の始点
        // 1行目 y0
        g.DrawImage(image, new Rectangle(0,                     0, x0,                     y0), 0,   0, x0, y0, GraphicsUnit.Pixel);
        // One 1-pixel column at x0 is stretched across the middle of the top row, so the frame
        // fits any width; the side edges and bottom row stretch 1-pixel slices the same way, and
        // the interior is not painted.
        g.DrawImage(image, new Rectangle(x0,                    0, this.Width - (x2 + x0) - x0, y0), x0,  0, 1 , y0, GraphicsUnit.Pixel);
        g.DrawImage(image, new Rectangle(this.Width-(x2+x0),    0, x2 + x0,                y0), mr1, 0, x2 + x0, y0, GraphicsUnit.Pixel);
        // 2行目
        g.DrawImage(image, new Rectangle(0,                         y0, x0,                      this.Height - y0 - y1), 0,   y0, x0, 1,   GraphicsUnit.Pixel);
        g.DrawImage(image, new Rectangle(this.Width - x0,           y0, x0,                      this.Height - y0 - y1), imageWidth - x0, y0, x0, 1,   GraphicsUnit.Pixel);
        // 3行目
        g.DrawImage(image, new Rectangle(0,            this.Height - y1, x0,                     y1), 0,                imageHeight - y1, x0,                     y1, GraphicsUnit.Pixel);
        g.DrawImage(image, new Rectangle(x0,           this.Height - y1, this.Width - x0 - x0,   y1), x0,               imageHeight - y1, 1,                      y1, GraphicsUnit.Pixel);
        g.DrawImage(image, new Rectangle(this.Width -x0, this.Height - y1, x0,                     y1), imageWidth - x0, imageHeight - y1, x0,                     y1, GraphicsUnit.Pixel);
        // タブ部のタイトルを描く
        g.DrawString(tab1Text, tab1Font, tab1Brush,
                    new Rectangle(this.Width - 411, 0, 197, 31),
                    GraphicsUtil.CenterStringFormat);
        // The second title box starts 197 pixels after the first, matching the hit ranges in
        // GetIndex.
        g.DrawString(tab2Text, tab2Font, tab2Brush,
                    new Rectangle(this.Width - 411 + 197, 0, 197, 31),
                    GraphicsUtil.CenterStringFormat);
    }
    protected override Rectangle GetPanelRect() {
        // Example: an 800x600 control with tabHeight 30 gives pages the area (15, 35, 770, 549).
        return new Rectangle(15, tabHeight+5, this.Width-30, this.Height-(tabHeight+21));
    }
    protected override int GetIndex(Point point) {
        if (point.Y < tabHeight) {
            // Example with Width 800: x1 is 389, so x 390 to 585 gives page 0, x 586 to 782 gives
            // page 1, and any other x, or y of 30 or more, gives -1.
            int x1 = this.Width - 411;
            if (point.X > x1) {
                if (point.X < x1 + 197)
                    return 0;
                else if (point.X < x1 + 394)
                    return 1;
            }
        }
        return -1;
    }
    protected override void DrawFocusTab(int index) {
        // なにもしない
    }
}
#endregion
}
