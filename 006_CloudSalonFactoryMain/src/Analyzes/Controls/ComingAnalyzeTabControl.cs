using System.ComponentModel;

using Cloud.SalonFactory.Client.Controls.Design;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	/// <summary>
	/// 顧客分析画面のタブ（0:基本検索、1:失客検索、2:検索結果）です。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class ComingAnalyzeTabControl : TextTabBase
	{
		/// <summary>
		/// The caption order fixes the tab indexes 0 to 2 listed above, so reordering the captions
		/// renumbers the tabs.
		/// </summary>
		public ComingAnalyzeTabControl()
			: base(new string[] { "基本検索", "失客検索", "検索結果" }, 120)
		{
		}
	}
}
