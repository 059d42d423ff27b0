using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Controls.Design;

namespace Cloud.SalonFactory.Main.Schedules.Controls
{
	/// <summary>
	/// ScheduleDTabControl の概要の説明です。
	/// </summary>
	[Designer(typeof(TabDesigner))]
	public sealed class ScheduleDTabControl : R2TabS
	{
		// 挿入モード
		private bool isInsert;

		/// <summary>
		/// Tab 1 shows information and tab 2 shows changes; insert mode hides tab 1.
		/// </summary>
		public ScheduleDTabControl()
		{
			// 挿入モードを落として
			this.isInsert = false;
			// タブ１のテキストの設定
			Tab1Text = "情報";
			// タブ２のテキストの設定
			Tab2Text = "変更";
		}


		/// <summary>
		/// 挿入モードの設定
		/// </summary>
		public void SetInsertMode()
		{
			// There is no way to leave insert mode; once set, the control stays in it.
			this.isInsert = true;

			// パネルとタブの描画
			Draw();
		}


		/// <summary>
		/// タブの描画
		/// </summary>
		/// <param name="g">Graphics オブジェクト</param>
		protected override void DrawTab(Graphics g)
		{
			// 挿入モードだったら	
			if(this.isInsert)
			{
				// ２つパネルを配置してあるのだが。。。	
				if(panels.Length != 2) return;

				// 重ねている１枚目を見えないように
				ControlUtil.DrawBackgroud(g, new Rectangle(0, tabHeight - Offset.Offset06_06, 
					Width, Height - (tabHeight - Offset.Offset06_06)));

				// 一枚目をすけすけにして
				panels[0].Visible = false;	
			}
			// 違う場合はパネルとタブ（基本クラスの）の描画	
			else
			{
				// Outside insert mode, drawing falls back to the base tabs. In insert mode the
				// first panel is covered and hidden, so only the second panel shows.
				base.DrawTab(g);
			}
		}


		/// <summary>
		/// マウスダウンイベント
		/// </summary>
		/// <param name="e">マウスイベント情報</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// 挿入モードだったらなんもしない
			if(this.isInsert) return;
			// 違う場合は基本クラスのマウスダウンイベント
			base.OnMouseDown(e);
		}
	}
}
