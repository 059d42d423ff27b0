using System.IO;
using System.IO.Compression;
using System.Text;

namespace Cloud.SalonFactory.Common.Util
{
	/// <summary>
	/// 書き出し（CSV）ファイルの読み書き。文字コードはシフトJISです。
	/// </summary>
	public static partial class TextUtil
	{
		/// <summary>書き出しファイルの文字コード</summary>
		private static Encoding FileEncoding
		{
			get { return Encoding.GetEncoding("shift_jis"); }
		}

		/// <summary>
		/// ファイルを新しく作って（あれば上書きして）文字列を書きます。
		/// </summary>
		public static void NewWriteToFile(string text, string fileName)
		{
			File.WriteAllText(fileName, text, FileEncoding);
		}

		/// <summary>
		/// ファイルの末尾に文字列を書き足します（なければ作ります）。
		/// </summary>
		public static void WriteToFile(string text, string fileName)
		{
			// The true argument appends to an existing file and creates the file when it is
			// missing.
			using (StreamWriter writer = new StreamWriter(fileName, true, FileEncoding))
			{
				writer.Write(text);
			}
		}

		/// <summary>
		/// gzipファイルを伸張して、出力ファイルへ指定のモード（Append など）で書きます。
		/// </summary>
		public static void ReadFromGzipFile(string gzipFileName, string fileName, FileMode mode)
		{
			// The gzip content is copied as raw bytes with no Shift_JIS decoding. FileMode.Append
			// needs write-only access, which FileAccess.Write provides.
			using (GZipStream gz = new GZipStream(File.OpenRead(gzipFileName), CompressionMode.Decompress))
			using (FileStream output = new FileStream(fileName, mode, FileAccess.Write))
			{
				gz.CopyTo(output);
			}
		}
	}
}
