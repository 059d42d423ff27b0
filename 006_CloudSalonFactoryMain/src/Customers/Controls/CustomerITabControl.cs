using System.ComponentModel;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Controls.Design;
using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
	/// <summary>
	/// 顧客情報画面のタブ（0:基本、1:詳細、2:来店、3:配信、4:検索）です。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class CustomerITabControl : AbstractTabBase
	{
		private const int TAB_WIDTH = 100;

		private static readonly string[] TAB_TEXTS = { "基本", "詳細", "来店", "配信", "検索" };

		public CustomerITabControl()
		{
			tabHeight = 30;
		}

		protected override void DrawTab(Graphics g)
		{
			if (panels.Length != TAB_TEXTS.Length) return;

			for (int i = 0; i < panels.Length; i++)
			{
				if (i != activeIndex) panels[i].Visible = false;

				Rectangle rect = new Rectangle(4 + i * TAB_WIDTH, 2, TAB_WIDTH - 4, tabHeight - 2);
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
			if (point.Y >= tabHeight || point.X < 4) return -1;
			int index = (point.X - 4) / TAB_WIDTH;
			return index < TAB_TEXTS.Length ? index : -1;
		}
	}
}
