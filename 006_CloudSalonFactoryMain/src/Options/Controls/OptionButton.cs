using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Options.Controls {
	/// <summary>
	/// OptionButtonクラスの概要の説明です。
	/// </summary>
	public class OptionButton : Cloud.SalonFactory.Client.Controls.ButtonBase {
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public OptionButton() {
		}
	}
}
