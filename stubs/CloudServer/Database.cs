// The stand-in data server: the SQLite database and the running of each request's SQL ids.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Mono.Data.Sqlite;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Net.Data;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	/// <summary>SQLiteデータベースとSQL定義（sql.xml）</summary>
	public sealed partial class Database : IDisposable {
		/// <summary>正常</summary>
		public const int RETURN_OK = 0;
		/// <summary>エラー</summary>
		public const int RETURN_ERROR = -1;
		/// <summary>重複</summary>
		public const int RETURN_DUPLICATE = -2;
		/// <summary>結果なし（期待した件数と違う）</summary>
		public const int RETURN_NOT_RESULT = -3;

		private static readonly Regex PARAMETER = new Regex(@"@(\w+)");

		/// <summary>
		/// {Name}, {Name:Column}, {Name|absent}: where the client sends a piece of SQL (?Fields,
		/// ?Conditions, the term conditions) that its own code wrote, the piece stands there; :Column
		/// replaces the client's DATETIME_FIELD. An absent piece is the text after |, else 1=1 for a
		/// condition (…_COND) and empty for the rest.
		/// </summary>
		private static readonly Regex FRAGMENT = new Regex(@"\{(\w+)(?::([^}|]+))?(?:\|([^}]*))?\}");

		private readonly ServerSettings settings;
		private readonly Dictionary<string, string> sqls = new Dictionary<string, string>();
		private SqliteConnection connection;
		private readonly object sync = new object();

		public Database(ServerSettings settings) {
			this.settings = settings;
			SqliteFunction.RegisterFunction(typeof(RegexpFunction));
			SqliteFunction.RegisterFunction(typeof(ConcatFunction));
			SqliteFunction.RegisterFunction(typeof(IfFunction));
			SqliteFunction.RegisterFunction(typeof(DateFormatFunction));
			SqliteFunction.RegisterFunction(typeof(HourMinuteCollation));
		}

		/// <summary>CONCAT(a, b, ...)：クライアントのSQL片が使う（NULLがあればNULL）</summary>
		[SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
		private sealed class ConcatFunction : SqliteFunction {
			public override object Invoke(object[] args) {
				StringBuilder text = new StringBuilder();
				foreach (object arg in args) {
					if (arg == null || arg == DBNull.Value) {
						return null;
					}
					text.Append(Convert.ToString(arg, System.Globalization.CultureInfo.InvariantCulture));
				}
				return text.ToString();
			}
		}

		/// <summary>IF(条件, 真, 偽)</summary>
		[SqliteFunction(Name = "IF", Arguments = 3, FuncType = FunctionType.Scalar)]
		private sealed class IfFunction : SqliteFunction {
			public override object Invoke(object[] args) {
				double value;
				bool isTrue = args[0] != null && args[0] != DBNull.Value && double.TryParse(Convert.ToString(args[0], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value) && value != 0;
				return isTrue ? args[1] : args[2];
			}
		}

		/// <summary>DATE_FORMAT(日時, '%Y/%m/%d %H:%i:%s')</summary>
		[SqliteFunction(Name = "DATE_FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
		private sealed class DateFormatFunction : SqliteFunction {
			public override object Invoke(object[] args) {
				DateTime date;
				if (args[0] == null || args[0] == DBNull.Value || !DateTime.TryParse(Convert.ToString(args[0]), out date)) {
					return null;
				}
				return Convert.ToString(args[1]).Replace("%Y", date.ToString("yyyy")).Replace("%m", date.ToString("MM")).Replace("%d", date.ToString("dd"))
					.Replace("%H", date.ToString("HH")).Replace("%i", date.ToString("mm")).Replace("%s", date.ToString("ss"));
			}
		}

		/// <summary>COLLATE HOURMINUTE：時刻 "9:00" と "10:00" を時・分で比べる（分析の時間帯）</summary>
		[SqliteFunction(Name = "HOURMINUTE", FuncType = FunctionType.Collation)]
		private sealed class HourMinuteCollation : SqliteFunction {
			public override int Compare(string x, string y) {
				return Minutes(x).CompareTo(Minutes(y));
			}

			private static int Minutes(string time) {
				string[] parts = (time ?? "").Split(':');
				int hour, minute;
				return int.TryParse(parts[0], out hour) ? hour * 60 + (parts.Length > 1 && int.TryParse(parts[1], out minute) ? minute : 0) : -1;
			}
		}

		/// <summary>x REGEXP pattern（郵便番号の検索が正規表現で来る）</summary>
		[SqliteFunction(Name = "REGEXP", Arguments = 2, FuncType = FunctionType.Scalar)]
		private sealed class RegexpFunction : SqliteFunction {
			public override object Invoke(object[] args) {
				return args[0] != null && args[1] != null && Regex.IsMatch(Convert.ToString(args[1]), Convert.ToString(args[0])) ? 1 : 0;
			}
		}

		/// <summary>開く。ファイルが無ければ schema.sql で作る。</summary>
		public void Open() {
			LoadSql(Path.Combine(settings.DataDirectory, "sql.xml"));
			bool isNew = !File.Exists(settings.DatabasePath);
			connection = new SqliteConnection("Data Source=" + settings.DatabasePath);
			connection.Open();
			if (isNew) {
				Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				values["ShopCode"] = settings.ShopCode;
				values["ShopPassword"] = settings.ShopPassword;
				values["Now"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				values["RowID"] = DateTime.Now.Ticks.ToString();
				using (SqliteTransaction transaction = connection.BeginTransaction()) {
					foreach (string statement in File.ReadAllText(Path.Combine(settings.DataDirectory, "schema.sql")).Split(new string[] { ";\n", ";\r\n" }, StringSplitOptions.None)) {
						if (statement.Trim().Length > 0) {
							using (SqliteCommand command = CreateCommand(statement, values, transaction)) {
								command.ExecuteNonQuery();
							}
						}
					}
					transaction.Commit();
				}
			}
			// Sessions do not outlive the server.
			Run("DELETE FROM Session", null, null);
		}

		/// <summary>sql.xml を読む：&lt;Sql Id="..."&gt; と &lt;Procedure No="..."&gt;</summary>
		private void LoadSql(string path) {
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			foreach (XmlElement element in doc.DocumentElement.SelectNodes("Sql")) {
				sqls[element.GetAttribute("Id")] = element.InnerText;
				LoadExport(element.GetAttribute("Id"), element);
			}
			foreach (XmlElement element in doc.DocumentElement.SelectNodes("Procedure")) {
				sqls["P" + element.GetAttribute("No")] = element.InnerText;
				LoadExport("P" + element.GetAttribute("No"), element);
			}
		}

		/// <summary>セッションを加える</summary>
		public void AddSession(string sessionId, string shopCode) {
			Run("INSERT INTO Session (SessionId, ShopCode, LoginDateTime) VALUES (@SessionId, @ShopCode, datetime('now', 'localtime'))", sessionId, shopCode);
		}

		/// <summary>セッションを終える</summary>
		public void EndSession(string sessionId) {
			Run("DELETE FROM Session WHERE SessionId = @SessionId", sessionId, null);
		}

		/// <summary>店のセッションをすべて終える</summary>
		public void EndSessions(string shopCode) {
			Run("DELETE FROM Session WHERE ShopCode = @ShopCode", null, shopCode);
		}

		/// <summary>セッションの店コード（無効ならnull）</summary>
		public string GetSessionShopCode(string sessionId) {
			return Run("SELECT ShopCode FROM Session WHERE SessionId = @SessionId", sessionId, null) as string;
		}

		private object Run(string text, string sessionId, string shopCode) {
			lock (sync) {
				using (SqliteCommand command = connection.CreateCommand()) {
					command.CommandText = text;
					command.Parameters.AddWithValue("@SessionId", sessionId);
					command.Parameters.AddWithValue("@ShopCode", shopCode);
					return command.ExecuteScalar();
				}
			}
		}

		/// <summary>店コードとパスワードを確かめる</summary>
		public bool CheckShop(string shopCode, string password) {
			lock (sync) {
				using (SqliteCommand command = connection.CreateCommand()) {
					command.CommandText = "SELECT COUNT(*) FROM Shop WHERE ShopCode = @ShopCode AND ShopPassword = @ShopPassword";
					command.Parameters.AddWithValue("@ShopCode", shopCode);
					command.Parameters.AddWithValue("@ShopPassword", password);
					return Convert.ToInt32(command.ExecuteScalar()) > 0;
				}
			}
		}

		/// <summary>依頼を実行して返却を作る</summary>
		public BinaryResponse Execute(BinaryRequest request, string shopCode) {
			BinaryResponse response = new BinaryResponse();
			if (request == null || request.Sqls == null || request.Sqls.Length == 0) {
				response.Return = RETURN_ERROR;
				return response;
			}
			lock (sync) {
				using (SqliteTransaction transaction = connection.BeginTransaction()) {
					try {
						if (request.Type == Request.REQUESTTYPE_SELECT) {
							Select(request, shopCode, transaction, response);
						} else if (request.Type == Request.REQUESTTYPE_PROCEDURE) {
							Procedure(request, shopCode, transaction, response);
						} else {
							// Insert, update, delete, and a transaction: the newest Sql stands at index 0,
							// so they run from the last to the first.
							int total = 0;
							for (int i = request.Sqls.Length - 1; i >= 0; i--) {
								Sql sql = request.Sqls[i];
								int count;
								using (SqliteCommand command = CreateCommand(GetSql(sql.SqlID), GetValues(sql, shopCode), transaction)) {
									count = command.ExecuteNonQuery();
								}
								if (sql.Result > 0 && count != sql.Result) {
									response.Return = RETURN_NOT_RESULT;
									return response;
								}
								total += count;
							}
							response.Count = total;
						}
						transaction.Commit();
					} catch (SqliteException ex) {
						Console.Error.WriteLine(ex.Message);
						response.Return = ex.ErrorCode == SQLiteErrorCode.Constraint ? RETURN_DUPLICATE : RETURN_ERROR;
					} catch (Exception ex) {
						Console.Error.WriteLine(ex.Message);
						response.Return = RETURN_ERROR;
					}
				}
			}
			return response;
		}

		/// <summary>SELECT：Offset（0から）とCount（0は全件）で切り出し、MaxCountに全件数</summary>
		private void Select(BinaryRequest request, string shopCode, SqliteTransaction transaction, BinaryResponse response) {
			Sql sql = request.Sqls[0];
			List<VirtualDataReader> readers = new List<VirtualDataReader>();
			using (SqliteCommand command = CreateCommand(GetSql(sql.SqlID), GetValues(sql, shopCode), transaction))
			using (SqliteDataReader reader = command.ExecuteReader()) {
				List<string[]> rows = ReadRows(reader);
				if (exports.ContainsKey(sql.SqlID)) {
					reader.Close();
					readers.Add(Export(sql.SqlID, rows, GetValues(sql, shopCode), shopCode, transaction));
					response.Count = response.MaxCount = 1;
				} else {
					readers.Add(Page(rows, request, response));
				}
			}
			response.Data = new Result(readers.ToArray()).ToXml();
		}

		/// <summary>見出し行＋データ行を Offset（0から）と Count（0は全件）で切り出す。MaxCountに全件数、Countに切り出した件数。</summary>
		private static VirtualDataReader Page(List<string[]> rows, BinaryRequest request, BinaryResponse response) {
			int max = rows.Count - 1;
			int offset = Math.Max(0, Math.Min(request.Offset, max));
			int count = request.Count > 0 ? Math.Min(request.Count, max - offset) : max - offset;
			List<string[]> page = new List<string[]>();
			page.Add(rows[0]);
			page.AddRange(rows.GetRange(1 + offset, count));
			response.MaxCount = max;
			response.Count = count;
			return new VirtualDataReader(page);
		}

		/// <summary>プロシージャ：番号のSQLを流し、結果セットを全部返す。結果セットが一つなら SELECT と同じく切り出す。</summary>
		private void Procedure(BinaryRequest request, string shopCode, SqliteTransaction transaction, BinaryResponse response) {
			Sql sql = request.Sqls[0];
			List<List<string[]>> results = new List<List<string[]>>();
			int affected;
			using (SqliteCommand command = CreateCommand(GetSql("P" + request.No), GetValues(sql, shopCode), transaction))
			using (SqliteDataReader reader = command.ExecuteReader()) {
				do {
					if (reader.FieldCount > 0) {
						List<string[]> rows = ReadRows(reader);
						// A procedure whose number of results follows its values leaves one out by a first column Omit of 1.
						if (!(rows[0][0] == "Omit" && rows.Count > 1 && rows[1][0] == "1")) {
							results.Add(rows);
						}
					}
				} while (reader.NextResult());
				affected = reader.RecordsAffected;
			}
			if (sql.Result > 0 && affected != sql.Result) {
				throw new InvalidOperationException("P" + request.No + ": " + affected + " rows, " + sql.Result + " expected");
			}
			List<VirtualDataReader> readers = new List<VirtualDataReader>();
			if (exports.ContainsKey("P" + request.No)) {
				readers.Add(Export("P" + request.No, results[0], GetValues(sql, shopCode), shopCode, transaction));
				response.Count = response.MaxCount = 1;
			} else if (results.Count == 1) {
				readers.Add(Page(results[0], request, response));
			} else {
				foreach (List<string[]> rows in results) {
					readers.Add(new VirtualDataReader(rows));
				}
				response.Count = readers.Count > 0 ? readers[0].Count : Math.Max(affected, 0);
				response.MaxCount = response.Count;
			}
			response.Data = new Result(readers.ToArray()).ToXml();
		}

		/// <summary>見出し行＋データ行（値はすべて文字列、NULLは空文字）</summary>
		private static List<string[]> ReadRows(IDataReader reader) {
			List<string[]> rows = new List<string[]>();
			string[] header = new string[reader.FieldCount];
			for (int i = 0; i < header.Length; i++) {
				header[i] = reader.GetName(i);
			}
			rows.Add(header);
			while (reader.Read()) {
				string[] row = new string[header.Length];
				for (int i = 0; i < row.Length; i++) {
					object value = reader.GetValue(i);
					row[i] = value == DBNull.Value ? "" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				}
				rows.Add(row);
			}
			return rows;
		}

		private string GetSql(string id) {
			string text;
			if (id != null && froms.TryGetValue(id, out text)) {
				return GetSql(text);
			}
			if (id == null || !sqls.TryGetValue(id, out text)) {
				throw new InvalidOperationException("no SQL for id " + id);
			}
			return text;
		}

		/// <summary>依頼のパラメータ（?Name）を名前→値にする。店コードはセッションの店に置き換える。</summary>
		private static Dictionary<string, string> GetValues(Sql sql, string shopCode) {
			Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (sql.ParameterCollection != null) {
				foreach (VirtualDataParameter parameter in sql.ParameterCollection.ParamsList) {
					values[parameter.Name.TrimStart('?', '@')] = parameter.Value;
				}
			}
			values["ShopCode"] = shopCode;
			return values;
		}

		/// <summary>SQL中の @Name ごとに値をパラメータとして渡す（値がなければNULL）</summary>
		private SqliteCommand CreateCommand(string text, IDictionary<string, string> values, SqliteTransaction transaction) {
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = FRAGMENT.Replace(text, delegate(Match fragment) {
				string piece;
				if (!values.TryGetValue(fragment.Groups[1].Value, out piece) || string.IsNullOrEmpty(piece)) {
					return fragment.Groups[3].Success ? fragment.Groups[3].Value : fragment.Groups[1].Value.EndsWith("_COND") ? "1=1" : "";
				}
				return fragment.Groups[2].Success ? piece.Replace("DATETIME_FIELD", fragment.Groups[2].Value) : piece;
			});
			command.Transaction = transaction;
			HashSet<string> added = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			// Only the server's own text is searched for parameters, never the client's pieces.
			foreach (Match match in PARAMETER.Matches(FRAGMENT.Replace(text, ""))) {
				string name = match.Groups[1].Value;
				if (added.Add(name)) {
					string value;
					command.Parameters.AddWithValue("@" + name, values.TryGetValue(name, out value) && value != null ? value : DBNull.Value);
				}
			}
			return command;
		}

		/// <summary>テストが自分のデータベースを直接触るための接続</summary>
		public SqliteConnection Connection {
			get { return connection; }
		}

		public void Dispose() {
			if (connection != null) {
				connection.Close();
				connection = null;
			}
		}
	}
}
