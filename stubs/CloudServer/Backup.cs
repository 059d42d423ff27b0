// The stand-in data server: backup and restore, as BackupRestoreDao asks for them. Procedure 29
// writes the shop's rows to a backup file (BackupHeader, key, encoded body) and opens a one-time
// FTP account for it; procedure 30 reads a file uploaded to the account procedure 15 opened and
// puts its rows back in place of the shop's. The tables are those BackupKind lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Mono.Data.Sqlite;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Net.Data;
using Cloud.SalonFactory.Common.Net.Protocol;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	public sealed partial class Database {
		/// <summary>バックアップ（ファイル作成とFTPアカウント）のプロシージャ番号</summary>
		private const int PROCEDURE_BACKUP = 29;
		/// <summary>リストア（送られたファイルの取り込み）のプロシージャ番号</summary>
		private const int PROCEDURE_RESTORE = 30;
		/// <summary>バックアップファイルのデータベースバージョン</summary>
		private const int BACKUP_DATABASE_VERSION = 3;
		/// <summary>暗号キーの長さ（BackupHeaderの鍵の位置と長さ）</summary>
		private const int BACKUP_KEY_LENGTH = 64;

		/// <summary>BackupKind のテーブル名と、このサーバでの名前が違うもの</summary>
		private static readonly Dictionary<string, string> BACKUP_TABLE_NAMES = new Dictionary<string, string> {
			{ "Shop3", "Shop" }, { "ShopPlan3", "ShopPlan" }, { "ShopTime3", "ShopTime" }, { "User", "Users" },
			{ "Internal_LatestNumber", "LatestNumber" }, { "ReportMailSettingDetail", "ReportMailDetail" }, { "DMHistoryDetail", "DMDetail" }
		};

		/// <summary>
		/// バックアップとリストアのプロシージャなら実行して返却を作る。それ以外の依頼はnull（Executeが扱う）。
		/// </summary>
		public BinaryResponse Backup(BinaryRequest request, string shopCode) {
			if (request == null || request.Type != Request.REQUESTTYPE_PROCEDURE || request.Sqls == null || request.Sqls.Length == 0
				|| (request.No != PROCEDURE_BACKUP && request.No != PROCEDURE_RESTORE)) {
				return null;
			}
			BinaryResponse response = new BinaryResponse();
			lock (sync) {
				using (SqliteTransaction transaction = connection.BeginTransaction()) {
					try {
						List<string[]> rows = request.No == PROCEDURE_BACKUP
							? WriteBackup(shopCode, transaction)
							: Restore(GetValues(request.Sqls[0], shopCode), shopCode, transaction);
						transaction.Commit();
						response.Count = response.MaxCount = rows.Count - 1;
						response.Data = new Result(new VirtualDataReader[] { new VirtualDataReader(rows) }).ToXml();
					} catch (Exception ex) {
						Console.Error.WriteLine("P" + request.No + ": " + ex.Message);
						response.Return = RETURN_ERROR;
					}
				}
			}
			return response;
		}

		/// <summary>店のバックアップ対象テーブル（このサーバにあるもの）</summary>
		private List<string> GetBackupTables(SqliteTransaction transaction) {
			List<string> tables = new List<string>();
			foreach (BackupKind kind in BackupKind.BackupKinds) {
				string name;
				if (!BACKUP_TABLE_NAMES.TryGetValue(kind.TableName, out name)) {
					name = kind.TableName;
				}
				if (GetColumns(name, transaction).Contains("ShopCode")) {
					tables.Add(name);
				}
			}
			return tables;
		}

		/// <summary>テーブルの列名（無いテーブルは空）</summary>
		private HashSet<string> GetColumns(string table, SqliteTransaction transaction) {
			HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			using (SqliteCommand command = connection.CreateCommand()) {
				command.Transaction = transaction;
				command.CommandText = "SELECT name FROM pragma_table_info(@Table)";
				command.Parameters.AddWithValue("@Table", table);
				using (SqliteDataReader reader = command.ExecuteReader()) {
					while (reader.Read()) {
						columns.Add(reader.GetString(0));
					}
				}
			}
			return columns;
		}

		/// <summary>
		/// 店の行をバックアップファイルに書き、FTPアカウントを作る。
		/// 返すのは DatabaseVersion, DatabaseDateTime, FileKey, HashValue, FtpUser, FtpPass の1行。
		/// </summary>
		private List<string[]> WriteBackup(string shopCode, SqliteTransaction transaction) {
			StringBuilder xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml)) {
				writer.WriteStartElement("Backup");
				foreach (string table in GetBackupTables(transaction)) {
					writer.WriteStartElement("Table");
					writer.WriteAttributeString("Name", table);
					using (SqliteCommand command = connection.CreateCommand()) {
						command.Transaction = transaction;
						command.CommandText = "SELECT * FROM " + table + " WHERE ShopCode = @ShopCode";
						command.Parameters.AddWithValue("@ShopCode", shopCode);
						using (SqliteDataReader reader = command.ExecuteReader()) {
							while (reader.Read()) {
								writer.WriteStartElement("Row");
								for (int i = 0; i < reader.FieldCount; i++) {
									if (!reader.IsDBNull(i)) {
										writer.WriteStartElement("Column");
										writer.WriteAttributeString("Name", reader.GetName(i));
										writer.WriteString(Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture));
										writer.WriteEndElement();
									}
								}
								writer.WriteEndElement();
							}
						}
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}

			BackupHeader header = new BackupHeader();
			header.DatabaseVersion = BACKUP_DATABASE_VERSION;
			header.ShopCode = shopCode;
			byte[] key = CryptoUtil.CreateCryptoKey(BACKUP_KEY_LENGTH);
			string fileKey;
			string ftpUser;
			lock (exportRandom) {
				fileKey = DateTime.Now.ToString("yyyyMMddHHmmssfff") + exportRandom.Next(1000).ToString("000");
				ftpUser = "bak" + exportRandom.Next(100000000).ToString("00000000");
			}
			string ftpPass = Guid.NewGuid().ToString("N");
			// The name the client's BackupInfo asks for: FileTag, shop, key, version, FileExtension.
			string fileName = "backup_" + shopCode + "_" + fileKey + "_" + BACKUP_DATABASE_VERSION + ".sfd";
			string path = Path.Combine(settings.FtpPath, fileName);
			Directory.CreateDirectory(settings.FtpPath);
			using (FileStream file = File.Create(path)) {
				byte[] encodedHeader = CryptoUtil.Encode(header.GetHesder(), key);
				byte[] body = CryptoUtil.Encode(Encoding.UTF8.GetBytes(xml.ToString()), key);
				file.Write(encodedHeader, 0, encodedHeader.Length);
				file.Write(key, 0, key.Length);
				file.Write(body, 0, body.Length);
			}
			string hashValue = GetFileHash(path);
			InsertFtpFile(shopCode, fileName, fileKey, hashValue, ftpUser, ftpPass, transaction);
			List<string[]> result = new List<string[]>();
			result.Add(new string[] { "DatabaseVersion", "DatabaseDateTime", "FileKey", "HashValue", "FtpUser", "FtpPass" });
			result.Add(new string[] { BACKUP_DATABASE_VERSION.ToString(), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), fileKey, hashValue, ftpUser, ftpPass });
			return result;
		}

		/// <summary>クライアントと同じく、ファイルをシフトJISの文字として読んだMD5</summary>
		private static string GetFileHash(string path) {
			using (StreamReader reader = new StreamReader(path, FILE_ENCODING)) {
				return CryptoUtil.GetMD5Hash(reader.ReadToEnd());
			}
		}

		/// <summary>
		/// プロシージャ15で開いたアカウントに送られたファイル（?FileKey）を確かめ（?HashValue、ヘッダの店とバージョン）、
		/// バックアップ対象テーブルの店の行をファイルの行に置き換える。アカウントは閉じる。
		/// </summary>
		private List<string[]> Restore(IDictionary<string, string> values, string shopCode, SqliteTransaction transaction) {
			string fileName;
			using (SqliteCommand command = CreateCommand("SELECT FileName FROM FtpFile WHERE ShopCode = @ShopCode AND FileKey = @FileKey AND FileName LIKE 'restore\\_%' ESCAPE '\\' AND DisposeDateTime IS NULL", values, transaction)) {
				fileName = command.ExecuteScalar() as string;
			}
			string path = fileName == null ? null : Path.Combine(settings.FtpPath, fileName);
			if (path == null || !File.Exists(path)) {
				throw new InvalidOperationException("no restore file for " + values["FileKey"]);
			}
			string hashValue;
			if (!values.TryGetValue("HashValue", out hashValue) || GetFileHash(path) != hashValue) {
				throw new InvalidOperationException("the restore file's hash differs");
			}
			byte[] data = File.ReadAllBytes(path);
			if (data.Length < 2 * BACKUP_KEY_LENGTH) {
				throw new InvalidOperationException("the restore file is too short");
			}
			byte[] key = new byte[BACKUP_KEY_LENGTH];
			Array.Copy(data, BACKUP_KEY_LENGTH, key, 0, BACKUP_KEY_LENGTH);
			byte[] encodedHeader = new byte[BACKUP_KEY_LENGTH];
			Array.Copy(data, 0, encodedHeader, 0, BACKUP_KEY_LENGTH);
			BackupHeader header = new BackupHeader();
			header.SetHesder(CryptoUtil.Decode(encodedHeader, key));
			if (header.Id != BackupHeader.TELEGRAM_ID || header.Kind != BackupHeader.TELEGRAM_KIND
				|| header.ShopCode != shopCode || header.DatabaseVersion != BACKUP_DATABASE_VERSION) {
				throw new InvalidOperationException("the restore file is no backup of this shop");
			}
			byte[] body = new byte[data.Length - 2 * BACKUP_KEY_LENGTH];
			Array.Copy(data, 2 * BACKUP_KEY_LENGTH, body, 0, body.Length);
			XmlDocument document = new XmlDocument();
			document.LoadXml(Encoding.UTF8.GetString(CryptoUtil.Decode(body, key)));

			int count = 0;
			foreach (string table in GetBackupTables(transaction)) {
				HashSet<string> columns = GetColumns(table, transaction);
				using (SqliteCommand command = connection.CreateCommand()) {
					command.Transaction = transaction;
					command.CommandText = "DELETE FROM " + table + " WHERE ShopCode = @ShopCode";
					command.Parameters.AddWithValue("@ShopCode", shopCode);
					command.ExecuteNonQuery();
				}
				foreach (XmlElement tableElement in document.DocumentElement.SelectNodes("Table")) {
					if (tableElement.GetAttribute("Name") != table) {
						continue;
					}
					foreach (XmlElement row in tableElement.SelectNodes("Row")) {
						// Only the table's own columns are taken; the shop is always the session's.
						List<string> names = new List<string> { "ShopCode" };
						using (SqliteCommand command = connection.CreateCommand()) {
							command.Transaction = transaction;
							command.Parameters.AddWithValue("@p0", shopCode);
							foreach (XmlElement column in row.SelectNodes("Column")) {
								string name = column.GetAttribute("Name");
								if (columns.Contains(name) && !names.Contains(name)) {
									command.Parameters.AddWithValue("@p" + names.Count, column.InnerText);
									names.Add(name);
								}
							}
							List<string> parameters = new List<string>();
							for (int i = 0; i < names.Count; i++) {
								parameters.Add("@p" + i);
							}
							command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", parameters) + ")";
							command.ExecuteNonQuery();
						}
						count++;
					}
				}
			}
			using (SqliteCommand command = CreateCommand("UPDATE FtpFile SET DisposeDateTime = datetime('now', 'localtime') WHERE ShopCode = @ShopCode AND FileKey = @FileKey AND DisposeDateTime IS NULL", values, transaction)) {
				command.ExecuteNonQuery();
			}
			File.Delete(path);
			List<string[]> result = new List<string[]>();
			result.Add(new string[] { "Count" });
			result.Add(new string[] { count.ToString() });
			return result;
		}
	}
}
