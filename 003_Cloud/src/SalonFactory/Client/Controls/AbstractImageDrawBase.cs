/*
 * Keeps an off-screen bitmap matching the control's size and paints into it. A resize rebuilds the
 * bitmap and calls Draw, and a back-color change just calls Draw. Draw clears the bitmap to
 * BackColor, enables anti-aliasing through GraphicsUtil, lets the subclass paint in _Draw, then
 * refreshes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Client.Controls {
  /// <summary>
  /// ユーザ定義画像描画コントロールの基底クラス。
  /// </summary>
  public abstract class AbstractImageDrawBase : AbstractOriginalDrawBase {

    #region イベントメソッド

    protected virtual void CreateBackgroundImage() {
      this.CreateBackgroundImage(this.Width, this.Height);
    }

    protected virtual void CreateBackgroundImage(int width, int height) {

      // 初期化中は負荷を減らすためコントロールが表示されない
      if (initialize) return;
      // A zero or negative size leaves Image as it is, so with no earlier bitmap Draw returns
      // without painting.
      if (width <= 0 || height <= 0) return;

      // Disposing the old bitmap releases its GDI handle at once instead of waiting for the
      // finalizer.
      if (Image != null) {
        Image.Dispose();
        Image = null;
      }
      Image = new Bitmap(width, height);
    }
    #endregion

    #region イベント

    /// <summary>
    /// Sizeプロパティの値が変更されたときに発生します。
    /// </summary>
    protected override void OnSizeChanged(EventArgs e) {
      base.OnSizeChanged(e);
      this.CreateBackgroundImage();
      this.Draw();
    }

    protected override void OnBackColorChanged(EventArgs e) {
      base.OnBackColorChanged(e);
      this.Draw();
    }
    #endregion

    public override void Draw() {

      // 初期化中は負荷を減らすためコントロールが表示されない
      if (initialize) return;

      if (Image == null) {
        this.CreateBackgroundImage();
        if (Image == null) return;
      }

      Graphics g;

      g = Graphics.FromImage(Image);

      g.Clear(this.BackColor);

      GraphicsUtil.SetAntiAlias(g);
      this._Draw(g);

      g.Dispose();

      this.Refresh();
    }

    protected abstract override void _Draw(Graphics g);

  }
}
