using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary>
	/// 文字だけで描くタブ（幅の等しいタブを左から並べる）の基底です。
	/// </summary>
	public abstract class TextTabBase : AbstractTabBase
	{
		private readonly string[] tabTexts;
		private readonly int tabWidth;

		protected TextTabBase(string[] tabTexts, int tabWidth)
		{
			this.tabTexts = tabTexts;
			this.tabWidth = tabWidth;
			tabHeight = 30;
		}

		/// <summary>
		/// このタブだけを左端に描き、切り替えを受け付けないときのタブ番号（-1 は全てのタブ）です。
		/// </summary>
		protected virtual int OnlyTab
		{
			get { return -1; }
		}

		protected override void DrawTab(Graphics g)
		{
			// Nothing is drawn until every tab has a panel, so tabTexts[i] stays in range.
			if (panels.Length != tabTexts.Length) return;

			int onlyTab = OnlyTab;
			for (int i = 0; i < panels.Length; i++)
			{
				// Inactive panels are hidden even when their tab is not drawn.
				if (i != activeIndex) panels[i].Visible = false;
				if (onlyTab >= 0 && i != onlyTab) continue;

				// With a tab width of 120, tab 2 starts at x = 4 + 2 × 120 = 244. A lone tab
				// always sits at x = 4.
				int x = onlyTab >= 0 ? 4 : 4 + i * tabWidth;
				Rectangle rect = new Rectangle(x, 2, tabWidth - 4, tabHeight - 2);
				bool active = i == activeIndex;
				g.FillRectangle(active ? Brushes.White : SystemBrushes.Control, rect);
				g.DrawRectangle(SystemPens.ControlDark, rect);
				g.DrawString(tabTexts[i], active ? BoldFont : BaseFont, active ? ACTIVE_BRUSH : DEACTIVE_BRUSH,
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
			// A lone tab ignores clicks, so the active tab cannot change.
			if (OnlyTab >= 0) return -1;
			if (point.Y >= tabHeight || point.X < 4) return -1;
			// For example, a click at x = 130 with width 120 gives (130 − 4) / 120 = 1.
			int index = (point.X - 4) / tabWidth;
			return index < tabTexts.Length ? index : -1;
		}
	}
}
