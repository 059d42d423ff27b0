/*
 * Base for controls that draw themselves on a transparent background. The constructor enables
 * transparent back colors and sets the back color to Transparent. Derived classes supply the
 * drawing through _Draw. BackColor overrides only its getter, which returns the base value, and is
 * hidden from the property browser and marked read-only.
 */
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// 透明描画基本コンポーネント。
    /// </summary>
    public abstract class AbstractTransparentRealDrawBase : AbstractRealDrawBase
    {

		/// <summary>
		/// 描画を実行する。
		/// </summary>
		/// <param name="g">描画領域</param>
		protected abstract override void _Draw(Graphics g);

        /// <summary>
        /// インスタンスを生成する。
        /// </summary>
        public AbstractTransparentRealDrawBase(): base()
		{
            // SupportsTransparentBackColor has to be on before Color.Transparent is assigned,
            // because WinForms rejects a transparent back color on a control without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.BackColor = Color.Transparent;
		}

        /// <summary>
        /// バックカラー。
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
        }
    }
}
