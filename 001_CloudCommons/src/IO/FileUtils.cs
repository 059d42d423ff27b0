using System.IO;
using System.Collections.Generic;

namespace Cloud.Commons.IO
{
	/// <summary>
	/// ファイル操作をサポートします。
	/// </summary>
	public static class FileUtils
	{
		/// <summary>
		/// 指定した検索パスから指定したパターンのファイル名を配列で返します。
		/// </summary>
		/// <param name="path">検索を行うパス</param>
		/// <param name="pattern">ワイルドカードを含む検索パターン</param>
		/// <returns>見つかったファイル名の配列</returns>
		public static string[] GetFilesMostDeep(string path, string pattern)
		{
			// Files directly in the folder come first, then each subfolder in turn, depth-first.
			List<string> list = new List<string>(Directory.GetFiles(path, pattern));
			//ディレクトリを取得
			string[] dirs = Directory.GetDirectories(path);

			//サブディレクトリを検索するのループ
			int count = dirs.Length;
			for(int i = 0; i<count; i++)
			{
				// Each level builds its own array and copies it up, so deep trees copy the same
				// names several times.
				list.AddRange(GetFilesMostDeep(dirs[i], pattern));
			}

			return list.ToArray();
		}
		/// <summary>
		/// 指定したディレクトリを別の場所に複製します。
		/// </summary>
		/// <param name="sourcePath">コピー元のディレクトリ</param>
		/// <param name="destPath">コピー先のディレクトリ</param>
		public static void CopyDirectory(string sourcePath, string destPath)
		{
			// コピー先のディレクトリがなければ作成する
			if (Directory.Exists(destPath) == false) {
				Directory.CreateDirectory(destPath);
				// Attributes are copied only when the folder is newly created; an existing
				// destination keeps its own attributes.
				File.SetAttributes(destPath, File.GetAttributes(sourcePath));
			}

			// An empty destPath fails here with an index error, so callers must pass a non-empty
			// path.
			if (destPath[destPath.Length - 1] != Path.DirectorySeparatorChar) 
				destPath = destPath + Path.DirectorySeparatorChar;

			// コピー元のディレクトリにあるファイルをコピー
			string[] files = Directory.GetFiles(sourcePath);
			int count = files.Length;
			for(int i=0; i<count; i++)
			{
				string file = files[i];
				// Existing files in the destination are overwritten because of the true argument.
				File.Copy(file, destPath + Path.GetFileName(file), true);
			}

			// コピー元のディレクトリにあるサブディレクトリのループ
			string[] dirs = Directory.GetDirectories(sourcePath);
			count = dirs.Length;
			foreach(string dir in dirs)
			{
				// コピー先へサブディレクトリも含めて再帰的に呼び出す
				CopyDirectory(dir, destPath + Path.GetFileName(dir));
			}
		}
	}
}
