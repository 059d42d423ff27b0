using System.Drawing;

using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 左右2つに分かれたボタンです（「前年｜前３ヶ月」など）。クリックされた側を LCRClick で知らせます。
	/// 画像は EndInit で作ります。
	/// </summary>
	public sealed class LRButton : AbstractLCRButtonBase
	{
		/// <summary>
		/// 矢印の向きです。
		/// </summary>
		public enum LR_TYPE
		{
			/// <summary>左向き（前へ）</summary>
			LEFT,
			/// <summary>右向き（次へ）</summary>
			RIGHT
		}

		private const int WIDTH = 128;
		private const int HEIGHT = 34;
		private LR_TYPE lrType = LR_TYPE.LEFT;
		private string text1 = "";
		private string text2 = "";

		/// <summary>
		/// LRButtonクラスの新しいインスタンスを初期化します。
		/// </summary>
		public LRButton()
			: base(WIDTH, HEIGHT, WIDTH / 2, 0, WIDTH / 2)
		{
		}

		/// <summary>矢印の向きを取得、設定します。</summary>
		public LR_TYPE LRType
		{
			get { return this.lrType; }
			// Changing the direction does not repaint by itself, so it shows at the next paint.
			set { this.lrType = value; }
		}

		/// <summary>左側の文字を取得、設定します。</summary>
		public string Text1
		{
			get { return this.text1; }
			// null is stored as "", so DrawString always receives a string.
			set { this.text1 = value ?? ""; }
		}

		/// <summary>右側の文字を取得、設定します。</summary>
		public string Text2
		{
			get { return this.text2; }
			set { this.text2 = value ?? ""; }
		}

		protected override void DrawDefaultImage(Graphics g)
		{
			this.DrawImage(g, Resources.LRButtonD);
		}

		protected override void DrawFocusImage(Graphics g)
		{
			this.DrawImage(g, Resources.LRButtonF);
		}

		private void DrawImage(Graphics g, Image image)
		{
			g.DrawImage(image, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
			string arrow = this.lrType == LR_TYPE.LEFT ? "◀" : "▶";
			// The halves use the constant 128 by 34 size, so each is 64 px wide whatever the
			// control's current size.
			Rectangle left = new Rectangle(0, 0, WIDTH / 2, HEIGHT);
			Rectangle right = new Rectangle(WIDTH / 2, 0, WIDTH / 2, HEIGHT);
			using (Brush brush = new SolidBrush(this.ForeColor))
			{
				// For LEFT the arrow comes before the text, as in "◀前年". For RIGHT it follows, as
				// in "前年▶".
				g.DrawString(this.lrType == LR_TYPE.LEFT ? arrow + this.text1 : this.text1 + arrow, this.Font, brush, left, GraphicsUtil.CenterStringFormat);
				g.DrawString(this.lrType == LR_TYPE.LEFT ? arrow + this.text2 : this.text2 + arrow, this.Font, brush, right, GraphicsUtil.CenterStringFormat);
			}
		}
	}
}
