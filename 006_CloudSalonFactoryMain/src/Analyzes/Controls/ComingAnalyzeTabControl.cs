using System.ComponentModel;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Controls.Design;
using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	/// <summary>
	/// 顧客分析画面のタブ（0:基本検索、1:失客検索、2:検索結果）です。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class ComingAnalyzeTabControl : AbstractTabBase
	{
		private const int TAB_WIDTH = 120;

		private static readonly string[] TAB_TEXTS = { "基本検索", "失客検索", "検索結果" };

		public ComingAnalyzeTabControl()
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
