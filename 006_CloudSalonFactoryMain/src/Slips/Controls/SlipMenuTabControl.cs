/*
 * A two-tab control for sales slip menus that can switch into goods mode. In goods mode the tab
 * captions are not drawn, only the first panel is shown, and clicks do not change tabs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Controls.Design;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// 売上のメニュー用タブコントロールです。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class SlipMenuTabControl : R2Tab
	{
		private bool isGoods;

		/// <summary>
		/// SlipMenuTabControl クラスのインスタンスを初期化します。
		/// </summary>
		public SlipMenuTabControl()
			: base()
		{
			this.isGoods = false;
			this.Tab1Text = "技術明細";
			this.Tab2Text = "担当入力";
		}

		/// <summary>
		/// 明細ありメニューに切り替えます
		/// </summary>
		public void SetGoodsMode()
		{
			// Nothing in this class clears the flag, so goods mode stays on for the rest of the
			// control's life.
			this.isGoods = true;
			base.Draw();
		}

		protected override void DrawTab(Graphics g)
		{
			if (isGoods)
			{
				// Goods mode expects exactly two panels and draws nothing otherwise.
				if (panels.Length != 2)
				{
					return;
				}
				//背景
				ControlUtil.DrawBackgroud(g, new Rectangle(0, this.tabHeight - 6, this.Width, this.Height - (this.tabHeight - 6)));
				//中へ
				panels[0].Visible = true;
				panels[1].Visible = false;
			}
			else
			{
				base.DrawTab(g);
			}
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (isGoods)
			{
				//メニュー明細なしモードでは、タブ切替は行いません
				return;
			}
			base.OnMouseDown(e);
		}
	}
}
