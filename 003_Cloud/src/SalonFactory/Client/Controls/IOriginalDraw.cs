using Cloud.SalonFactory.Client.ComponentModel;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 独自で描画を実行するインターフェイスです。
	/// </summary>
	public interface IOriginalDraw
	{
		/// <summary>
		/// 描画を実行します。
		/// </summary>
		void Draw();
	}
}
