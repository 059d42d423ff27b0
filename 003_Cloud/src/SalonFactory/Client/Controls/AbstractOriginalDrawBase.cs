/*
 * Makes a user-drawn control repaint whenever its enabled state, fore color, focus or text
 * changes, by calling the abstract Draw after the base handler has run. Font, ForeColor and Text
 * are made visible in the designer, and ReDraw drops the current Image so that Draw begins from a
 * new bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Client.Controls {
  /// <summary>
  /// ユーザ定義描画コントロールの基底クラス
  /// </summary>
  public abstract class AbstractOriginalDrawBase : AbstractDrawBase, IOriginalDraw {

    #region イベント

    /// <summary>
    /// Enabledプロパティの値が変更されたときに発生します。
    /// </summary>
    protected override void OnEnabledChanged(EventArgs e) {
      base.OnEnabledChanged(e);
      this.Draw();
    }

    /// <summary>
    /// ForeColorプロパティの値が変更されたときに発生します。
    /// </summary>
    protected override void OnForeColorChanged(EventArgs e) {
      base.OnForeColorChanged(e);
      this.Draw();
    }

    /// <summary>
    /// フォーカスを受け取ったときに発生します。
    /// </summary>
    protected override void OnGotFocus(EventArgs e) {
      base.OnGotFocus(e);
      this.Draw();
    }

    /// <summary>
    /// フォーカスを失ったときに発生します。
    /// </summary>
    protected override void OnLostFocus(EventArgs e) {
      base.OnLostFocus(e);
      this.Draw();
    }

    /// <summary>
    /// Textプロパティの値が変更されたときに発生します。
    /// </summary>
    protected override void OnTextChanged(EventArgs e) {
      base.OnTextChanged(e);
      this.Draw();
    }
    #endregion

    #region イベントメソッド

    /// <summary>
    /// この描画領域の再描画を行います。
    /// </summary>
    public void ReDraw() {
      // With Image null, AbstractImageDrawBase.Draw first builds a bitmap at the current width and
      // height, then paints it.
      this.Image = null;
      this.Draw();
    }
    #endregion

    #region オーバーライドフィールド

    /// <summary>
    /// フォント。
    /// </summary>
    [Browsable(true)]
    public override Font Font {
      get {
        return base.Font;
      }
      set {
        base.Font = value;
      }
    }

    /// <summary>
    /// 前景色。
    /// </summary>
    [Browsable(true)]
    public override Color ForeColor {
      get {
        return base.ForeColor;
      }
      set {
        base.ForeColor = value;
      }
    }

    /// <summary>
    /// 表示データを持つ文字列。
    /// </summary>
    [Browsable(true)]
    public override string Text {
      get {
        return base.Text;
      }
      set {
        base.Text = value;
      }
    }
    #endregion

    /// <summary>
    /// Implementations paint on the Graphics they receive; in AbstractImageDrawBase it targets the
    /// cleared bitmap and is disposed right after the call.
    /// </summary>
    protected abstract void _Draw(Graphics g);

    /// <summary>
    /// AbstractImageDrawBase's version returns early while initialize is set or when no bitmap can
    /// be created.
    /// </summary>
    public abstract void Draw();

  }
}
