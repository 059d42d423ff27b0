using System.ComponentModel;

using Cloud.SalonFactory.Client.Controls.Design;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
	/// <summary>
	/// 顧客情報画面のタブ（0:基本、1:詳細、2:来店、3:配信、4:検索）です。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class CustomerITabControl : TextTabBase
	{
		/// <summary>
		/// The label order fixes each tab's index (0 basic through 4 search, as listed above), so
		/// reordering shifts every index.
		/// </summary>
		public CustomerITabControl()
			: base(new string[] { "基本", "詳細", "来店", "配信", "検索" }, 100)
		{
		}
	}
}
