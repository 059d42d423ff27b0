using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary>
	/// 項目一覧の1行の画像（先頭の線の画像と項目名）を描くタイトルです。
	/// </summary>
	public class FieldImage : Title
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="headIcon">先頭の画像</param>
		/// <param name="name">項目名</param>
		/// <param name="isTitle">見出しかどうか（見出しは項目より濃い色）</param>
		public FieldImage(Image headIcon, string name, bool isTitle)
		{
			// The font is used only for measuring and is disposed right after.
			using (Font font = new Font("ＭＳ Ｐゴシック", 11f, FontStyle.Bold))
			{
				// Width is icon width plus measured name width plus 4 pixels. For example, a
				// 16-pixel icon and a 60-pixel name give 80.
				Width = headIcon.Width + TextRenderer.MeasureText(name, font).Width + 4;
			}
			TitleColor = isTitle ? SalonFactoryCommon.FORE_COLOR
				: SalonFactoryCommon.FORE_COLOR_BROWN;
			Text = name;
			// 先頭の画像を設定すると画像が描かれる
			TitleImage = headIcon;
		}
	}
}
