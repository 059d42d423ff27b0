using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
	/// <summary>
	/// 共有名設定画面などで使う 2 ページ構成のタブです（タブの描画と切替えは R2Tab が行います）。
	/// </summary>
	public class CommonNameR2Tab : R2Tab
	{
	}
}
