using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 子コントロールを並べて作る入力コントロールの基底クラスです。
	/// 大きさは派生クラスが OnLayout で子コントロールから決めます。
	/// </summary>
	public abstract class AbstractControlBase : UserControl
	{
		/// <summary>
		/// AbstractControlBaseクラスの新しいインスタンスを初期化します。
		/// </summary>
		protected AbstractControlBase()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = System.Drawing.Color.Transparent;
		}
	}
}
