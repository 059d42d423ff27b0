// The stand-in data server: exports. A sql.xml entry with Export="<ExportKind>" writes the rows of
// its SQL (or of the entry named in From) as the CSV file the client fetches by FTP, and answers
// the file's key, hash and one-time FTP account, as the export DAOs read them.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Mono.Data.Sqlite;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	public sealed partial class Database {
		/// <summary>書き出しファイルの拡張子（クライアントの ExportInfo と同じ）</summary>
		private const string EXPORT_FILE_EXTENSION = ".csv.enc.gz";

		/// <summary>書き出しファイルの文字コード（クライアントが読むシフトJIS）</summary>
		private static readonly Encoding FILE_ENCODING = Encoding.GetEncoding("shift_jis");

		/// <summary>書き出しのSQL：キーからExportKindの名前</summary>
		private readonly Dictionary<string, string> exports = new Dictionary<string, string>();

		/// <summary>行を別のエントリのSQLから取るもの：キーからそのキー</summary>
		private readonly Dictionary<string, string> froms = new Dictionary<string, string>();

		private readonly Random exportRandom = new Random();

		/// <summary>sql.xml のエントリの Export と From を読む</summary>
		private void LoadExport(string key, System.Xml.XmlElement element) {
			if (element.GetAttribute("Export").Length > 0) {
				exports[key] = element.GetAttribute("Export");
			}
			if (element.GetAttribute("From").Length > 0) {
				froms[key] = element.GetAttribute("From");
			}
		}

		/// <summary>
		/// 行（見出し行＋データ行）を区切り文字（?PunctuationKind）のCSVにし、暗号化（先頭64バイトがキー）して
		/// gzipで FtpPath に書き、そのファイル用のFTPアカウントを作る。返すのは FileKey, HashValue, FtpUser, FtpPass の1行。
		/// </summary>
		private VirtualDataReader Export(string key, List<string[]> rows, IDictionary<string, string> values, string shopCode, SqliteTransaction transaction) {
			ExportKind kind = (ExportKind)typeof(ExportKind).GetProperty(exports[key]).GetValue(null, null);
			string punctuation;
			values.TryGetValue("PunctuationKind", out punctuation);
			char separator = PunctuationKind.Comma.GetChar();
			foreach (PunctuationKind each in PunctuationKind.PunctuationKinds) {
				if (each.Kind == punctuation) {
					separator = each.GetChar();
				}
			}
			StringBuilder csv = new StringBuilder();
			for (int i = 1; i < rows.Count; i++) {
				csv.Append(string.Join(separator.ToString(), rows[i])).Append("\r\n");
			}
			byte[] cryptoKey = CryptoUtil.CreateCryptoKey(64);
			byte[] encoded = CryptoUtil.Encode(FILE_ENCODING.GetBytes(csv.ToString()), cryptoKey);
			string fileKey;
			string ftpUser;
			lock (exportRandom) {
				fileKey = DateTime.Now.ToString("yyyyMMddHHmmssfff") + exportRandom.Next(1000).ToString("000");
				ftpUser = "exp" + exportRandom.Next(100000000).ToString("00000000");
			}
			string ftpPass = Guid.NewGuid().ToString("N");
			string fileName = kind.FileTag + shopCode + "_" + fileKey + EXPORT_FILE_EXTENSION;
			string path = Path.Combine(settings.FtpPath, fileName);
			Directory.CreateDirectory(settings.FtpPath);
			using (FileStream file = File.Create(path))
			using (GZipStream gzip = new GZipStream(file, CompressionMode.Compress)) {
				gzip.Write(cryptoKey, 0, cryptoKey.Length);
				gzip.Write(encoded, 0, encoded.Length);
			}
			// The client hashes the downloaded file read as Shift_JIS text; so is it hashed here.
			string hashValue;
			using (StreamReader reader = new StreamReader(path, FILE_ENCODING)) {
				hashValue = CryptoUtil.GetMD5Hash(reader.ReadToEnd());
			}
			InsertFtpFile(shopCode, fileName, fileKey, hashValue, ftpUser, ftpPass, transaction);
			List<string[]> result = new List<string[]>();
			result.Add(new string[] { "FileKey", "HashValue", "FtpUser", "FtpPass" });
			result.Add(new string[] { fileKey, hashValue, ftpUser, ftpPass });
			return new VirtualDataReader(result);
		}

		/// <summary>FtpPath に置いたファイルを、そのファイルだけのFTPアカウントで渡せるようにする</summary>
		private void InsertFtpFile(string shopCode, string fileName, string fileKey, string hashValue, string ftpUser, string ftpPass, SqliteTransaction transaction) {
			Dictionary<string, string> account = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			account["ShopCode"] = shopCode;
			account["FileName"] = fileName;
			account["FileKey"] = fileKey;
			account["HashValue"] = hashValue;
			account["FtpUser"] = ftpUser;
			account["FtpPass"] = ftpPass;
			using (SqliteCommand command = CreateCommand("INSERT INTO FtpFile (ShopCode, FileName, FileKey, HashValue, FtpUser, FtpPass, InsertDateTime) VALUES (@ShopCode, @FileName, @FileKey, @HashValue, @FtpUser, @FtpPass, datetime('now', 'localtime'))", account, transaction)) {
				command.ExecuteNonQuery();
			}
		}

		/// <summary>FTPアカウントが受け渡すファイル名（受け取り済みのもの、無いものはnull）</summary>
		public string GetFtpFileName(string ftpUser, string ftpPass) {
			lock (sync) {
				using (SqliteCommand command = connection.CreateCommand()) {
					command.CommandText = "SELECT FileName FROM FtpFile WHERE FtpUser = @FtpUser AND FtpPass = @FtpPass AND DisposeDateTime IS NULL";
					command.Parameters.AddWithValue("@FtpUser", ftpUser);
					command.Parameters.AddWithValue("@FtpPass", ftpPass);
					return command.ExecuteScalar() as string;
				}
			}
		}
	}
}
