using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Properties;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// コントロールの描画・大きさの共通処理です。
	/// </summary>
	public static class ControlUtil
	{
		/// <summary>
		/// 標準の背景画像で背景を描きます。
		/// </summary>
		/// <param name="g">描画先</param>
		/// <param name="rect">背景を描く領域</param>
		public static void DrawBackgroud(Graphics g, Rectangle rect)
		{
			DrawBackgroud(g, rect, Resources.Background);
		}

		/// <summary>
		/// 背景画像を敷き詰め、枠線を描きます。
		/// </summary>
		/// <param name="g">描画先</param>
		/// <param name="rect">背景を描く領域</param>
		/// <param name="backImage">敷き詰める画像（null のときは背景色だけ）</param>
		public static void DrawBackgroud(Graphics g, Rectangle rect, Image backImage)
		{
			// Nothing is drawn for an empty area. This also keeps the border's width − 1 from
			// going negative.
			if (rect.Width <= 0 || rect.Height <= 0) return;
			// Fill with the skin colour first, so transparent parts of the image show it.
			using (Brush back = new SolidBrush(SalonFactoryCommon.BACK_COLOR_SKIN))
			{
				g.FillRectangle(back, rect);
			}
			if (backImage != null)
			{
				using (TextureBrush brush = new TextureBrush(backImage, WrapMode.Tile))
				{
					// Move the texture origin to the area's corner, so the tiles start at its
					// top-left rather than at the surface origin.
					brush.TranslateTransform(rect.X, rect.Y);
					g.FillRectangle(brush, rect);
				}
			}
			using (Pen pen = new Pen(SalonFactoryCommon.FORE_COLOR_GRAY))
			{
				// DrawRectangle covers width + 1 pixels, so subtracting 1 keeps the border inside
				// the area.
				g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			}
		}

		/// <summary>
		/// テキストボックスの幅を最大文字数（全角）が入る幅にします。
		/// </summary>
		/// <param name="textBox">対象のテキストボックス</param>
		public static void AutoWidth(TextBox textBox)
		{
			// MaxLength is clamped to 1..64, so the default 32767 does not give a huge box.
			// MaxLength 10 measures ten full-width zeros.
			int length = Math.Max(1, Math.Min(textBox.MaxLength, 64));
			int width = TextRenderer.MeasureText(new string('０', length), textBox.Font).Width;
			textBox.Width = width + textBox.Margin.Horizontal + 4;
		}
	}

	/// <summary>
	/// リッチテキスト（RTF）の文字列を作ります。
	/// ToRtf で作った文書に RichColor・RichFont で色と書体を付けます。
	/// </summary>
	public static class RtfUtil
	{
		private const string FONT_TABLE = @"{\fonttbl{\f0\fnil\fcharset128 ";
		private const string COLOR_TABLE = @"{\colortbl ;";
		private const string BODY = @"\pard\plain ";

		/// <summary>
		/// 文字列をリッチテキストにします。改行は段落の区切りに、ASCII 以外の文字は \u 表記にします。
		/// </summary>
		public static string ToRtf(string text)
		{
			StringBuilder sb = new StringBuilder();
			// RichFont finds FONT_TABLE here and replaces the name up to the following ";}". That
			// text must stay exactly as written.
			sb.Append(@"{\rtf1\ansi\ansicpg932\deff0").Append(FONT_TABLE).Append(SystemFonts.DefaultFont.Name).Append(";}}");
			// The colour table starts with only the auto entry. RichColor adds entry 1, which \cf1
			// refers to.
			sb.Append(COLOR_TABLE).Append("}").Append(BODY);
			string body = (text ?? "").Replace("\r\n", "\n");
			foreach (char c in body)
			{
				if (c == '\n') sb.Append(@"\par ");
				else if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
				else if (c < 0x80) sb.Append(c);
				else sb.Append(@"\u").Append(((int)(short)c).ToString(CultureInfo.InvariantCulture)).Append('?');
			}
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// ToRtf で作ったリッチテキストの文字色を設定します。
		/// </summary>
		public static string RichColor(string rtf, Color color)
		{
			int i = rtf.IndexOf(COLOR_TABLE, StringComparison.Ordinal);
			if (i < 0) return rtf;
			// end is the table's closing brace. Substring(end) keeps it, so a second call replaces
			// the colour entry instead of adding another.
			int end = rtf.IndexOf('}', i);
			string table = COLOR_TABLE + string.Format(CultureInfo.InvariantCulture, @"\red{0}\green{1}\blue{2};", color.R, color.G, color.B);
			rtf = rtf.Substring(0, i) + table + rtf.Substring(end);
			return rtf.Replace(BODY, BODY + @"\cf1 ");
		}

		/// <summary>
		/// ToRtf で作ったリッチテキストの書体・大きさ・太字などを設定します。
		/// </summary>
		public static string RichFont(string rtf, Font font)
		{
			int i = rtf.IndexOf(FONT_TABLE, StringComparison.Ordinal);
			if (i < 0) return rtf;
			int end = rtf.IndexOf(";}", i, StringComparison.Ordinal);
			// The font name is replaced up to the ";}" found above, and the table's closing text
			// is kept.
			rtf = rtf.Substring(0, i) + FONT_TABLE + font.Name + rtf.Substring(end);
			StringBuilder style = new StringBuilder();
			// \fs is in half-points, so a 9pt font gives \fs18.
			style.Append(@"\fs").Append(((int)Math.Round(font.SizeInPoints * 2)).ToString(CultureInfo.InvariantCulture));
			if (font.Bold) style.Append(@"\b");
			if (font.Italic) style.Append(@"\i");
			if (font.Underline) style.Append(@"\ul");
			style.Append(' ');
			return rtf.Replace(BODY, BODY + style.ToString());
		}
	}
}
