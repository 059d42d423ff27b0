// The stand-in data server: its settings, read from server.config beside the program.
using System;
using System.IO;
using System.Xml;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	/// <summary>サーバ設定</summary>
	public sealed class ServerSettings {
		/// <summary>設定ファイル名</summary>
		public const string FILE_NAME = "server.config";

		/// <summary>待ち受けアドレス</summary>
		public string Host = "127.0.0.1";
		/// <summary>待ち受けポート</summary>
		public int Port = 18080;
		/// <summary>SQLiteファイル</summary>
		public string Database = "cloudserver.db";
		/// <summary>店コード</summary>
		public string ShopCode = "0000000001";
		/// <summary>パスワード</summary>
		public string ShopPassword = "password";
		/// <summary>書き出し・バックアップのファイルを渡すFTPのポート（クライアントは ftp://ホスト/ で取りに来るので21。0は空きポート、-1は待ち受けない）</summary>
		public int FtpPort = 21;
		/// <summary>FTPで渡すファイルの置き場所（相対パスはサーバの横）</summary>
		public string FtpDirectory = "ftp";
		/// <summary>schema.sql と sql.xml の置き場所</summary>
		public string DataDirectory = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>設定ファイルを読む（無ければ既定値）</summary>
		public static ServerSettings Load(string path) {
			ServerSettings settings = new ServerSettings();
			if (!File.Exists(path)) {
				return settings;
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement root = doc.DocumentElement;
			settings.Host = Read(root, "Host", settings.Host);
			settings.Port = int.Parse(Read(root, "Port", settings.Port.ToString()));
			settings.Database = Read(root, "Database", settings.Database);
			settings.ShopCode = Read(root, "ShopCode", settings.ShopCode);
			settings.ShopPassword = Read(root, "ShopPassword", settings.ShopPassword);
			settings.FtpPort = int.Parse(Read(root, "FtpPort", settings.FtpPort.ToString()));
			settings.FtpDirectory = Read(root, "FtpDirectory", settings.FtpDirectory);
			settings.DataDirectory = Path.GetDirectoryName(Path.GetFullPath(path));
			return settings;
		}

		private static string Read(XmlElement root, string name, string defaultValue) {
			XmlNode node = root.SelectSingleNode(name);
			return node == null ? defaultValue : node.InnerText.Trim();
		}

		/// <summary>FTPで渡すファイルの置き場所の絶対パス</summary>
		public string FtpPath {
			get { return Path.Combine(DataDirectory, FtpDirectory); }
		}

		/// <summary>SQLiteファイルの絶対パス</summary>
		public string DatabasePath {
			get { return Path.Combine(DataDirectory, Database); }
		}
	}
}
