using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 区切り線を表示するコントロールです。
	/// 横長のときは横線、縦長のときは縦線を中央に描きます。
	/// </summary>
	public class Line : Control
	{
		/// <summary>
		/// Lineクラスの新しいインスタンスを初期化します。
		/// </summary>
		public Line()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
				| ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			// The control is never selectable and never a tab stop, so a separator cannot take
			// focus.
			this.SetStyle(ControlStyles.Selectable, false);
			this.BackColor = Color.Transparent;
			this.ForeColor = SalonFactoryCommon.FORE_COLOR_GRAY;
			this.TabStop = false;
			this.Size = new Size(100, 2);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The line is drawn through the centre along the longer side, and a square control
			// gets a horizontal line. At the default 100x2 size it lies at y = 1.
			using (Pen pen = new Pen(this.ForeColor))
			{
				if (this.Width >= this.Height)
					e.Graphics.DrawLine(pen, 0, this.Height / 2, this.Width, this.Height / 2);
				else
					e.Graphics.DrawLine(pen, this.Width / 2, 0, this.Width / 2, this.Height);
			}
		}
	}
}
