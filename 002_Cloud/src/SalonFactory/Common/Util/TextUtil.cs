using System;
using System.Drawing;
using System.Text;

namespace Cloud.SalonFactory.Common.Util
{
	/// <summary>
	/// 文字列の幅（半角1・全角2の桁数）をそろえる処理です。レシートなど固定幅の印字に使います。
	/// </summary>
	public static partial class TextUtil
	{
		/// <summary>
		/// 文字の幅（半角1・全角2）を返します。ASCII と半角カナが半角です。
		/// </summary>
		private static int GetCharWidth(char c)
		{
			// Below 0x80 is ASCII and 0xFF61–0xFF9F is halfwidth katakana. Everything else counts
			// 2, so a character stored as a surrogate pair counts 4.
			return (c < 0x80 || (0xff61 <= c && c <= 0xff9f)) ? 1 : 2;
		}

		/// <summary>
		/// 文字列の幅（半角1・全角2で数えた桁数）を返します。
		/// </summary>
		public static int GetByteCount(string text)
		{
			int count = 0;
			// Null counts as width 0. Example: "Aｱ漢" gives 1 + 1 + 2 = 4.
			foreach (char c in text ?? "") count += GetCharWidth(c);
			return count;
		}

		/// <summary>
		/// 文字を指定の幅（桁数）だけ繰り返した文字列を返します。全角文字は2桁で数えます。
		/// </summary>
		public static string GetRepeatCharText(char c, int width)
		{
			// An odd width leaves one column unfilled for a full-width character. Example: '＝'
			// with width 5 gives 2 characters, 4 columns.
			int count = Math.Max(0, width) / GetCharWidth(c);
			return new string(c, count);
		}

		/// <summary>
		/// 文字列を指定の幅（桁数）に収まるように後ろを切ります。
		/// </summary>
		public static string GetAdjustText(string text, int maxWidth)
		{
			StringBuilder sb = new StringBuilder();
			int width = 0;
			foreach (char c in text ?? "")
			{
				int w = GetCharWidth(c);
				// Stops at the first character that would overflow, so a full-width character is
				// never split and the result may fall one column short.
				if (width + w > maxWidth) break;
				sb.Append(c);
				width += w;
			}
			return sb.ToString();
		}

		/// <summary>
		/// 文字列を指定の幅（桁数）に収め、残りを空白で埋めて左・中央・右に寄せます。
		/// </summary>
		public static string GetAlignedText(string text, int width, ContentAlignment alignment)
		{
			string adjusted = GetAdjustText(text, width);
			// Odd leftover space in centering goes to the right. Example: width 7, "ab": space 5,
			// left 2, right 3.
			int space = width - GetByteCount(adjusted);
			int left;
			switch (alignment)
			{
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					left = space / 2;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					left = space;
					break;
				default:
					left = 0;
					break;
			}
			return new string(' ', left) + adjusted + new string(' ', space - left);
		}

		/// <summary>
		/// 左の文字列と右の文字列の間を空白で埋め、全体を1行の幅（桁数）にします。
		/// 倍角で印字するときは、1行に入る桁数が半分になります。
		/// </summary>
		/// <param name="left">左寄せの文字列</param>
		/// <param name="right">右寄せの文字列</param>
		/// <param name="width">1行の幅（桁数）</param>
		/// <param name="isDouble">倍角で印字するか</param>
		public static string GetCenterSpaceText(string left, string right, int width, bool isDouble)
		{
			int lineWidth = isDouble ? width / 2 : width;
			int rightWidth = GetByteCount(right);
			string l = GetAdjustText(left, Math.Max(0, lineWidth - rightWidth - 1));
			// At least one space always separates the two parts, so a right text wider than the
			// line pushes the result past it. Example: width 20 doubled gives 10; "カット" and "1000"
			// give "カッ", 2 spaces, then "1000".
			int space = Math.Max(1, lineWidth - GetByteCount(l) - rightWidth);
			return l + new string(' ', space) + right;
		}

		/// <summary>
		/// 描画したときに1行が指定の幅（ピクセル）を超えないように改行を入れます。元の改行は残します。
		/// </summary>
		public static string GetAutoNewLineText(string text, Font font, int maxWidth)
		{
			StringBuilder result = new StringBuilder();
			// The 1x1 bitmap only supplies a Graphics for MeasureString. Nothing is drawn on it.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// CRLF is folded to LF first, and the result uses LF only.
				string[] lines = (text ?? "").Replace("\r\n", "\n").Split('\n');
				for (int i = 0; i < lines.Length; i++)
				{
					if (i > 0) result.Append("\n");
					StringBuilder line = new StringBuilder();
					foreach (char c in lines[i])
					{
						// line.Length > 0 keeps at least one character per line, so a character
						// wider than maxWidth still gets its own line instead of stalling.
						if (line.Length > 0 && g.MeasureString(line.ToString() + c, font).Width > maxWidth)
						{
							result.Append(line.ToString()).Append("\n");
							line.Length = 0;
						}
						line.Append(c);
					}
					result.Append(line.ToString());
				}
			}
			return result.ToString();
		}
	}
}
