/*
 * A button with a fixed size: every resize, after the base handling, resets it to 42 by 22 pixels,
 * whatever size the designer or a layout asks for.
 */
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Slips.Controls {

	/// <summary>
	/// 区切線追加ボタンクラスの概要の説明です。
	/// </summary>
	public sealed class RuledLineButton : ButtonBase {
		/// <summary>幅</summary>
		private const int WIDTH = 42;
		/// <summary>高さ</summary>
		private const int HEIGHT = 22;

		#region OnResizeメソッド
		/// <summary>
		/// リサイズイベントハンドラです。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(System.EventArgs e) {
			base.OnResize (e);

			this.Width = WIDTH;
			this.Height = HEIGHT;
		}
		#endregion
	}
}
