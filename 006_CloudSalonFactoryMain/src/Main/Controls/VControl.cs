using System;
using System.Windows.Forms;
using System.Drawing;

namespace Cloud.SalonFactory.Main.Main.Controls
{
	/// <summary>
	/// バーチャルコントロールベース
	/// </summary>
	class VControl : AbstractVirtualControlBase
	{
		/// <summary>
		/// 選択時
		/// </summary>
		public event EventHandler Click;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="x">左</param>
		/// <param name="y">上</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="image">画像</param>
		public VControl(int x, int y, int width, int height, Image image)
			: base(x, y, width, height)
		{
			// GetImage hands back this same image object unchanged.
			this.image = image;
		}

		/// <summary>
		/// 拡張画像を取得する
		/// </summary>
		/// <returns>拡張画像</returns>
		public override Image GetImage() 
		{
			return image;
		}

		/// <summary>
		/// 選択時
		/// </summary>
		public override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// Raised after the base handling, and only when a handler is attached.
			if(Click != null) Click(this, e);
		}
	}
}
