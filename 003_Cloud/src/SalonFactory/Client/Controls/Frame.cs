using System.ComponentModel; using System.Drawing; using System.Windows.Forms;
using Cloud.SalonFactory.Client.Properties; using System;
using Cloud.SalonFactory.Client.Drawing;
namespace Cloud.SalonFactory.Client.Controls {
#region Frame
/// <summary>
/// 日々のアプリケーションのベースとなるパネルを表します。
/// </summary>
public class Frame : Panel, ISupportInitialize {
    #region fields
    /// <summary>
    /// A panel whose background bitmap is rebuilt from backImage whenever its size changes.
    /// </summary>
    private readonly Image backImage;
    /// <summary>
    /// The background bitmap most recently created by this panel.
    /// </summary>
    private Bitmap createdBitmap;
    #endregion
    /// <summary>
    /// Frameクラスの新しいインスタンスを指定された背景イメージで初期化します。
    /// </summary>
    /// <param name="image">背景となるイメージです。</param>
    public Frame(Image image) {
        backImage                   = image;
        this.BackColor              = Color.White;
        this.BackgroundImageLayout  = ImageLayout.None;
    }
    /// <summary>
    /// Frameクラスの新しいインスタンスを初期化します。背景には「背景画像」が指定されます。
    /// </summary>
    public Frame() : this(Resources.Background) {}
    /// <summary>
    /// サイズが変わった時の処理です。必要であれば背景を再作成を行います。
    /// </summary>
    /// <param name="e">イベントデータを格納しているEventArgsです。</param>
    protected override void OnSizeChanged(EventArgs e) {
        base.OnSizeChanged(e);
        // The old BackgroundImage is replaced and disposed if this panel created it.
        Bitmap bitmap = CreateBitmap();
        Image old = this.BackgroundImage;
        this.BackgroundImage = bitmap;
        if (old != null && old == createdBitmap) old.Dispose();
        createdBitmap = bitmap;
    }
    /// <summary>
    /// 背景となるビットマップを描画します。
    /// </summary>
    /// <param name="rect">書き込みをクリッピングする位置と領域を表す矩形です。</param>
    /// <returns>背景の Bitmap オブジェクトです。</returns>
    protected virtual Bitmap CreateBitmap(Rectangle rect) {
        // Math.Max keeps each dimension at least 1, because Bitmap rejects a zero size while the
        // panel is collapsed.
        Bitmap bitmap = new Bitmap(Math.Max(1, this.Width), Math.Max(1, this.Height));
        using (Graphics g = Graphics.FromImage(bitmap)) {
            // Drawing is clipped to rect, but the bitmap always covers the whole control.
            ControlUtil.DrawBackgroud(g, rect, backImage);
        }
        return bitmap;
    }
    /// <summary>
    /// 背景となるビットマップを描画します。
    /// </summary>
    /// <returns>背景の Bitmap オブジェクトです。</returns>
    protected virtual Bitmap CreateBitmap() {
        return CreateBitmap(this.ClientRectangle);
    }
    #region ISupportInitialize メンバ
    /// <summary>
    /// コントロールの初期化処理をなにもしない。
    /// </summary>
    public void BeginInit() {}
    /// <summary>
    /// コントロールの初期化処理がおわったという通知を受けても何もしない。
    /// </summary>
    public void EndInit() {}
    #endregion
}
#endregion
}
