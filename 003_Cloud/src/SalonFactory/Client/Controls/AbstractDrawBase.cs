/*
 * Base for drawn controls: a PictureBox whose Image only subclasses can replace and which the
 * designer does not show, plus an initialize flag that BeginInit sets and EndInit clears.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls {
  /// <summary>
  /// 描画系コントロールの基底クラス。
  /// </summary>
  public abstract class AbstractDrawBase : PictureBox, ISupportInitialize {

    #region 変数定義

    /// <summary>
    /// True between BeginInit and EndInit; the image-drawing subclass skips bitmap creation and
    /// painting while it is set.
    /// </summary>
    protected bool initialize;

    #endregion

    #region コンストラクタ
    /// <summary>
    /// 描画系コントロールの基底クラスのインスタンスを生成します。
    /// </summary>
    public AbstractDrawBase() {
      initialize = false;
    }
    #endregion

    #region プロパティ

    /// <summary>Imageを返します。</summary>
    [Browsable(false), ReadOnly(true)]
    public new Image Image {
      get { return base.Image; }
      protected set { base.Image = value; }
    }

    #endregion

    #region ISupportInitialize

    /// <summary>
    /// 初期化処理のためのメソッド
    /// </summary>
    public virtual void BeginInit() {
      initialize = true;
    }

    /// <summary>
    /// 初期化処理のためのメソッド
    /// </summary>
    public virtual void EndInit() {
      initialize = false;
    }
    #endregion
  }
}
