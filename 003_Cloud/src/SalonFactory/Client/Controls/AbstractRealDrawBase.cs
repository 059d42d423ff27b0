/*
 * Custom-drawn control base that paints through the subclass's _Draw with anti-aliasing and
 * repaints the whole surface on every resize. Drawing is skipped while the inherited initialize
 * flag is set. Draw forces a repaint through Refresh.
 */
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// カスタム描画の抽象クラスです。
	/// </summary>
	public abstract class AbstractRealDrawBase : AbstractOriginalDrawBase
	{
		/// <summary>
		/// constructor
		/// </summary>
		public AbstractRealDrawBase()
		{
			//サイズ変更時に再描画する
			this.ResizeRedraw = true;
		}
        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The base paint still runs while initialize is set, but the custom drawing is skipped
            // until initialization ends.
            if (this.initialize) { return; }

            GraphicsUtil.SetAntiAlias(e.Graphics);
            this._Draw(e.Graphics);
        }


		/// <summary>
		/// 再表示処理
		/// </summary>
		public override void Draw()
		{
			if (this.initialize) { return; }

			// Refresh invalidates and repaints at once, so the redraw goes through OnPaint and
			// _Draw.
			this.Refresh();
		}


		protected abstract override void _Draw(Graphics g);
	}
}
