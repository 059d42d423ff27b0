/*
 * Draws a classic raised push button itself. Mouse down and the Space key set a pressed flag, and
 * each change of that flag, of the colors, of the border style or of focus calls Draw. The _Draw
 * override then picks the face from the pressed flag and Enabled, the text color from focus, and
 * adds frame lines and corner touches by border style. Releasing Space raises Click here, while
 * mouse clicks are left to the base control.
 */
using System.Windows.Forms; using System.ComponentModel; using System.Drawing; using System;
using Cloud.SalonFactory.Client.Drawing;
namespace Cloud.SalonFactory.Client.Controls {
#region OldButton
/// <summary>
/// Windows2000などでよく見られた、Windowsのデフォルトのボタンコントロールを表します。
/// </summary>
public sealed class OldButton : AbstractRealDrawBase {
    /// <summary>
    /// Light end of the top gradient band in the raised state.
    /// </summary>
    private Color lightColor;
    /// <summary>
    /// Dark end of the whole face when pressed and of the bottom band when raised.
    /// </summary>
    private Color darkColor;
    /// <summary>
    /// Sets the face inset in _Draw: 0 for None, 1 for FixedSingle, 2 for any other style.
    /// </summary>
    private BorderStyle borderStyle;
    private Brush brush;
    /// <summary>
    /// True between a mouse or Space press and its release; makes _Draw paint the sunken face.
    /// </summary>
    private bool isMouseDown;
    /// <summary>
    /// Buttonクラスの新しいインスタンスを初期化します。
    /// </summary>
    public OldButton() {
        BackColor    = SystemColors.ButtonFace;
        Size         = new Size(80, 25);
        lightColor   = SystemColors.ButtonHighlight;
        darkColor    = SystemColors.ButtonShadow;
        borderStyle  = BorderStyle.Fixed3D;
    }
    #region 隠蔽プロパティ
    /// <summary>
    /// タブインデックスを設定または取得します。（効果はありません)
    /// </summary>
    public int TabIndex {
        // Always reads 0 and ignores writes. Because this hides the inherited member, only code
        // typed as OldButton sees it, while code holding a Control still reaches the base value;
        // TabStop works the same way with true.
        get { return 0; }
        set {  }
    }
    /// <summary>
    /// タブストップの使用を切り替える値を設定もしくは取得します。
    /// </summary>
    public bool TabStop {
        get { return true; }
        set { }
    }
    #endregion
    /// <summary>
    /// 背景色を取得します。
    /// </summary>
    [DefaultValue(typeof(Color), "ButtonFace")]
    public override Color BackColor { get { return base.BackColor; } }
    /// <summary>
    /// ボタンの明るい色を設定または取得します。
    /// </summary>
    [DefaultValue(typeof(Color), "ButtonHighlight"), Description("ボタンの明るい色です。"), Category("表示")]
    public Color LightColor {
        get { return lightColor; }
        set { lightColor = value; Draw(); }
    }
    /// <summary>
    /// ボタンのくらい色を設定または取得します。
    /// </summary>
    [Description("ボタンの暗い色です。"), Category("表示"), DefaultValue(typeof(Color), "ButtonShadow")]
    public Color DarkColor {
        get { return darkColor; }
        set { darkColor = value; Draw(); }
    }
    /// <summary>
    /// 境界線のスタイルを設定または取得します。
    /// </summary>
    [Category("表示"), Description("境界線のスタイルです。"), DefaultValue(typeof(BorderStyle), "Fixed3D")]
    public BorderStyle BorderStyle {
        get { return borderStyle; }
        set { borderStyle = value; Draw(); }
    }
    /// <summary>
    /// マウスが押されたときに発生するイベントを処理します。
    /// </summary>
    /// <param name="e">イベントデータを格納している MouseEventArgs。</param>
    protected override void OnMouseDown(MouseEventArgs e) {
        base.OnMouseDown(e);
        // Takes focus on press so the redraw below already uses the focused text color.
        this.Focus();
        isMouseDown = true;
        Draw();
    }
    /// <summary>
    /// マウスが離されたときに発生するイベントを処理します。
    /// </summary>
    /// <param name="e">イベントデータを格納している MouseEventArgs。</param>
    protected override void OnMouseUp(MouseEventArgs e) {
        base.OnMouseUp(e);
        isMouseDown = false;
        Draw();
    }
    /// <summary>
    /// キーが押されたときに発生するイベントを処理します。
    /// </summary>
    /// <param name="e">イベントデータを格納している KeyEventArgs。</param>
    protected override void OnKeyDown(KeyEventArgs e) {
        base.OnKeyDown(e);
        if (e.KeyCode == Keys.Space) {
            isMouseDown = true;
            Draw();
        }
    }
    /// <summary>
    /// キーが離されたときに発生するイベントを処理します。
    /// </summary>
    /// <param name="e">イベントデータを格納している KeyEventArgs。</param>
    protected override void OnKeyUp(KeyEventArgs e) {
        base.OnKeyUp(e);
        if (e.KeyCode == Keys.Space) {
            isMouseDown = false;
            this.Draw();
            // Keyboard Click is raised on release, after the face is redrawn as raised.
            this.OnClick(EventArgs.Empty);
        }
    }
    /// <summary>
    /// コントロールがフォーカスを取得したときに発生するイベントを処理します。
    /// </summary>
    /// <param name="e">イベントデータを格納している EventArgs。</param>
    protected override void OnGotFocus(EventArgs e) {
        base.OnGotFocus(e);
        this.Draw();
    }
    /// <summary>
    /// コントロールを再描画します。
    /// </summary>
    /// <param name="g">グラフィックオブジェクト。</param>
    protected override void _Draw(Graphics g) {
        int w = this.Width;
        int h = this.Height;
        Rectangle rect;
        // Example: an 80x25 Fixed3D button gives rect (2, 2, 76, 21); FixedSingle would give (1,
        // 1, 78, 23).
        if (borderStyle == BorderStyle.None)            rect = new Rectangle(0, 0, w, h);
        else if (borderStyle == BorderStyle.FixedSingle)rect = new Rectangle(1, 1, w - 2, h - 2);
        else                                            rect = new Rectangle(2, 2, w - 4, h - 4);
        if (Enabled) {
            if (isMouseDown) {
                GraphicsUtil.DrawVerticalGradientRectangle(g, rect, darkColor, BackColor);
            } else {
                // With rect height 21, border is 21/4 = 5: a 5-pixel light-to-face band is painted
                // at the top and a face-to-dark band at y 18; the middle is not painted here.
                int border = rect.Height/4;
                GraphicsUtil.DrawVerticalGradientRectangle(g, new Rectangle(rect.X, rect.Y, rect.Width, border), lightColor, BackColor);
                GraphicsUtil.DrawVerticalGradientRectangle(g, new Rectangle(rect.X, rect.Y + (rect.Height - border), rect.Width, border), BackColor, darkColor);
            }
            if (this.Focused) brush = new SolidBrush(Color.CadetBlue);
            else              brush = new SolidBrush(ForeColor);
        } else {
            // The disabled look ignores the pressed flag.
            g.FillRectangle(new SolidBrush(BackColor), rect);
            brush = new SolidBrush(SystemColors.GrayText);
        }
        if (borderStyle != BorderStyle.None) {
            // DrawRectangle covers width+1 by height+1 pixels, so the dark gray one at 0,0 shows
            // only its top and left edges and the black one at -1,-1 only its right and bottom
            // edges, which gives a lit top and a shadowed bottom.
            if (borderStyle == BorderStyle.Fixed3D) {
                // 後ろの周りの線
                g.DrawRectangle(Pens.DarkGray, 0, 0, w, h);
                g.DrawRectangle(Pens.Black, -1, -1, w, h);
            } 
            // 前の周りの線は常に描く。
            g.DrawRectangle(Pens.DimGray, rect.X - 1, rect.Y - 1, rect.Width + 1, rect.Height + 1);

        }
        /*** 四隅の処理 ***/
        if (borderStyle == BorderStyle.Fixed3D && Parent != null) {
            // Each corner's 2x2 square is painted in the parent's back color so it blends into the
            // parent and looks rounded; the short diagonal lines then redraw the bevel.
            Pen pen = new Pen(Parent.BackColor);
            Pen darkPen = Pens.DimGray;
            Pen pen1 = new Pen(Color.FromArgb(50, Color.Black));
            // 左上
            g.DrawLine(pen1, 1, 1, 2, 2);
            g.DrawRectangle(pen, 0, 0, 1, 1);
            g.DrawLine(Pens.DarkGray, 0, 2, 2, 0);
            g.DrawLine(darkPen, 1, 2, 2, 1);
            // 右上
            g.DrawLine(pen1, w - 2, 1, w - 3, 2);
            g.DrawRectangle(pen, w - 2, 0, 1, 1);
            g.DrawLine(Pens.LightGray, w - 3, 0, w - 1, 2);
            g.DrawLine(darkPen, w - 3, 1, w - 2, 2);
            // 左下
            g.DrawLine(pen1, 1, h - 2, 2, h - 3);
            g.DrawRectangle(pen, 0, h - 2, 1, 1);
            g.DrawLine(Pens.LightGray, 0, h - 3, 2, this.Height - 1);
            g.DrawLine(darkPen, 1, h - 3, 2, h - 2);
            // 右下
            g.DrawLine(pen1, w - 2, h - 2, w - 3, h - 3);
            g.DrawRectangle(pen, w - 2, h - 2, 1, 1);
            g.DrawLine(Pens.White, w - 1, h - 3, w - 3, h - 1);
            g.DrawLine(darkPen, w - 2, h - 3, w - 3, h - 2);
        }
        // Text is centered on the whole control, so the border style does not shift it.
        g.DrawString(Text, Font, brush, new Rectangle(0, 0, w, h), GraphicsUtil.CenterStringFormat);
    }
}
#endregion
}
