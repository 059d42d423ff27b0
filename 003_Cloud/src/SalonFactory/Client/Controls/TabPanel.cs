using System.ComponentModel;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// タブコントロール（AbstractTabBase）の1ページです。Text がタブの見出しになります。
	/// </summary>
	public class TabPanel : Panel
	{
		private int tabWidth;

		/// <summary>
		/// 描画されたタブの幅を取得、設定します（タブの描画時に設定され、クリック位置の判定に使われます）。
		/// </summary>
		[Browsable(false)]
		public int TabWidth
		{
			get { return this.tabWidth; }
			set { this.tabWidth = value; }
		}

		/// <summary>
		/// タブの見出しを取得、設定します。
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				// Repaints the parent so the tab heading shows the new text at its new width.
				if (this.Parent != null) this.Parent.Invalidate();
			}
		}
	}
}
