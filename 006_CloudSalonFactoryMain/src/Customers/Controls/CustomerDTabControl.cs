using System.ComponentModel;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Controls.Design;
using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
	/// <summary>
	/// 顧客詳細画面のタブ（0:広告反響、1:情報、2:変更）です。
	/// 新規登録（DetailMode.New）では変更タブだけを表示し、タブを切り替えられません。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class CustomerDTabControl : AbstractTabBase
	{
		private const int TAB_WIDTH = 120;

		private static readonly string[] TAB_TEXTS = { "広告反響", "情報", "変更" };

		private DetailMode detailMode = DetailMode.Update;

		public CustomerDTabControl()
		{
			tabHeight = 30;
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
				Draw();
			}
		}

		protected override void DrawTab(Graphics g)
		{
			if (panels.Length != TAB_TEXTS.Length) return;

			bool isNew = detailMode == DetailMode.New;
			for (int i = 0; i < panels.Length; i++)
			{
				if (i != activeIndex) panels[i].Visible = false;
				// 新規登録では変更タブ以外を描きません
				if (isNew && i != 2) continue;

				int x = isNew ? 4 : 4 + i * TAB_WIDTH;
				Rectangle rect = new Rectangle(x, 2, TAB_WIDTH - 4, tabHeight - 2);
				bool active = i == activeIndex;
				g.FillRectangle(active ? Brushes.White : SystemBrushes.Control, rect);
				g.DrawRectangle(SystemPens.ControlDark, rect);
				g.DrawString(TAB_TEXTS[i], active ? BoldFont : BaseFont, active ? ACTIVE_BRUSH : DEACTIVE_BRUSH,
					rect, GraphicsUtil.CenterStringFormat);
			}
			g.DrawRectangle(SystemPens.ControlDark, 0, tabHeight, Width - 1, Height - tabHeight - 1);
		}

		protected override Rectangle GetPanelRect()
		{
			return new Rectangle(4, tabHeight + 4, Width - 8, Height - (tabHeight + 8));
		}

		protected override int GetIndex(Point point)
		{
			// 新規登録ではタブを切り替えません
			if (detailMode == DetailMode.New) return -1;
			if (point.Y >= tabHeight || point.X < 4) return -1;
			int index = (point.X - 4) / TAB_WIDTH;
			return index < TAB_TEXTS.Length ? index : -1;
		}
	}
}
