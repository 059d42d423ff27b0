/*
 * Draws a single straight line with a pen whose colour and width LineColor and LineWeight change
 * directly. After each layout a control wider than tall becomes a 2-pixel-high horizontal line and
 * any other shape a 1-pixel-wide vertical line, and OnPaint draws along the top or left edge to
 * match.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Slips.Controls {

	/// <summary>
	/// Line の概要の説明です。
	/// </summary>
	public class Line2 : Control {
		/// <summary>
		/// 線色
		/// </summary>
		public Color LineColor {
			set { this.LINE_PEN.Color = value; }
			get { return this.LINE_PEN.Color; }
		}

		/// <summary>
		/// 線太さ
		/// </summary>
		public float LineWeight {
			set { this.LINE_PEN.Width = value; }
			get { return this.LINE_PEN.Width; }
		}

		#region OnLayout イベントハンドラ
		/// <summary>
		/// OnLayout
		/// </summary>
		/// <param name="levent"></param>
		protected override void OnLayout (System.Windows.Forms.LayoutEventArgs levent) {
			base.OnLayout (levent);

			// A square control counts as vertical.
			if (this.Width > this.Height) {
				this.Height = 2;
			}
			else {
				this.Width = 1;
			}
		}
		#endregion

		#region OnPaint
		/// <summary>
		/// OnPaint
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint (e);
			if (this.Width > this.Height) {
				e.Graphics.DrawLine(LINE_PEN, 0, 0, this.Width, 0);
			}
			else {
				e.Graphics.DrawLine(LINE_PEN, 0, 0, 0, this.Height);
			}
		}
		#endregion

		/// <summary>ペン</summary>
		private System.Drawing.Pen LINE_PEN = new System.Drawing.Pen(Color.Black, 2);
	}
}
