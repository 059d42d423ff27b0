using System.ComponentModel;

using Cloud.SalonFactory.Client.Controls.Design;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
	/// <summary>
	/// 顧客詳細画面のタブ（0:広告反響、1:情報、2:変更）です。
	/// 新規登録（DetailMode.New）では変更タブだけを表示し、タブを切り替えられません。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class CustomerDTabControl : TextTabBase
	{
		/// <summary>
		/// Update is the default, so all three tabs show until the mode is set.
		/// </summary>
		private DetailMode detailMode = DetailMode.Update;

		public CustomerDTabControl()
			: base(new string[] { "広告反響", "情報", "変更" }, 120)
		{
		}

		/// <summary>
		/// 顧客詳細画面の呼び出しモードを設定・取得します。
		/// </summary>
		[Browsable(false)]
		public DetailMode DetailMode
		{
			get { return detailMode; }
			set
			{
				detailMode = value;
				// Redrawn so that a mode change shows at once.
				Draw();
			}
		}

		// 新規登録では変更タブだけを描き、切り替えません
		protected override int OnlyTab
		{
			// 2 must stay the index of "変更" in the constructor's tab array.
			get { return detailMode == DetailMode.New ? 2 : -1; }
		}
	}
}
