// The stand-in data server: sends the DM e-mail mailings the client stores (DMMailSettingDao.Insert)
// once their send date and time has come, to the shop's SMTP server of DMMailServerSetting, and
// writes each addressee's status (DMDetail) and the send start/end (DMHistory) the client reads back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Mail;
using System.Threading;
using Mono.Data.Sqlite;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	/// <summary>DMメールの送信（数秒ごとに送信時刻の来た履歴を送る）</summary>
	public sealed class DMMailSender {
		/// <summary>送信時刻を調べる間隔（ミリ秒）</summary>
		private const int INTERVAL = 3000;

		private readonly Database database;
		private readonly Thread thread;

		public DMMailSender(Database database) {
			this.database = database;
			thread = new Thread(Loop);
			thread.IsBackground = true;
		}

		/// <summary>送信開始（データベースが閉じられると終わる）</summary>
		public void Start() {
			thread.Start();
		}

		private void Loop() {
			while (database.IsOpen) {
				try {
					foreach (Database.DMMailing mailing in database.GetDueDMMailings(DateTime.Now)) {
						Send(mailing);
					}
				} catch (Exception ex) {
					if (database.IsOpen) {
						Console.Error.WriteLine("dm mail: " + ex.Message);
					}
				}
				for (int i = 0; i < INTERVAL / 100 && database.IsOpen; i++) {
					Thread.Sleep(100);
				}
			}
		}

		/// <summary>1履歴分を送り、宛先ごとの結果と送信開始・終了日時を書く</summary>
		private void Send(Database.DMMailing mailing) {
			Dictionary<string, string> server = mailing.Server;
			if (server == null) {
				// メールサーバが設定されるまで送らない
				return;
			}
			string start = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			string subject = WebUtility.HtmlDecode(mailing.Subject ?? "");
			string body = WebUtility.HtmlDecode(mailing.Body ?? "");
			foreach (KeyValuePair<string, string> customer in mailing.Addresses) {
				string error = null;
				try {
					string user = null;
					string password = null;
					switch (server["SMTPAuthKind"]) {
						case "S":
							user = server["MailAccount"];
							password = server["MailPassword"];
							break;
						case "A":
							user = server["SMTPAuthAccount"];
							password = server["SMTPAuthPassword"];
							break;
						case "P":
							SMTPUtil.POPBeforeSMTP(server["POPServerName"], ToInt(server["POPPortNo"], 110), server["MailAccount"], server["MailPassword"]);
							break;
					}
					MailMessage message = SMTPUtil.GetMailMessage(customer.Value, "", server["EmailUser"] + "@" + server["EmailServer"], server["Name"] ?? "", subject, body);
					SMTPUtil.SendMail(server["SMTPServerName"], ToInt(server["SMTPPortNo"], 25), user, password, message);
				} catch (Exception ex) {
					error = ex.Message;
				}
				database.SetDMDetailSent(mailing, customer.Key, error);
			}
			database.SetDMHistorySent(mailing, start, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
		}

		private static int ToInt(string text, int otherwise) {
			int value;
			return int.TryParse(text, out value) ? value : otherwise;
		}
	}

	public sealed partial class Database {
		/// <summary>送信するDMメール1履歴分</summary>
		public sealed class DMMailing {
			public string ShopCode;
			public long DMHistoryNumber;
			public long SettingNumber;
			public string Subject;
			public string Body;
			/// <summary>顧客コードからメールアドレス</summary>
			public List<KeyValuePair<string, string>> Addresses = new List<KeyValuePair<string, string>>();
			/// <summary>店舗のメールサーバ設定（未設定ならnull）</summary>
			public Dictionary<string, string> Server;
		}

		/// <summary>開いているか</summary>
		public bool IsOpen {
			get { return connection != null; }
		}

		/// <summary>送信日時の来た、まだ送っていない有効な販促メール（即時・日時指定）の履歴</summary>
		public List<DMMailing> GetDueDMMailings(DateTime now) {
			List<DMMailing> mailings = new List<DMMailing>();
			lock (sync) {
				if (connection == null) {
					return mailings;
				}
				using (SqliteCommand command = connection.CreateCommand()) {
					command.CommandText = "SELECT H.ShopCode, H.DMHistoryNumber, H.SettingNumber, S.SendDate, S.SendTime, S.Subject, S.Body FROM DMHistory H"
						+ " JOIN DMMailSetting S ON S.ShopCode = H.ShopCode AND S.SettingNumber = H.SettingNumber"
						+ " WHERE H.DMKind = @DMKind AND H.EmailSendEndDatetime IS NULL AND COALESCE(S.ActiveKind, '') = @ActiveKind AND S.DMEmailKind IN (@Just, @Datetime)";
					command.Parameters.AddWithValue("@DMKind", "E");
					command.Parameters.AddWithValue("@Just", DMEmailKind.JUST);
					command.Parameters.AddWithValue("@Datetime", DMEmailKind.DATETIME);
					command.Parameters.AddWithValue("@ActiveKind", "");
					using (SqliteDataReader reader = command.ExecuteReader()) {
						while (reader.Read()) {
							if (SendDatetime(Text(reader, 3), Text(reader, 4)) > now) {
								continue;
							}
							DMMailing mailing = new DMMailing();
							mailing.ShopCode = Text(reader, 0);
							mailing.DMHistoryNumber = Convert.ToInt64(reader.GetValue(1));
							mailing.SettingNumber = Convert.ToInt64(reader.GetValue(2));
							mailing.Subject = Text(reader, 5);
							mailing.Body = Text(reader, 6);
							mailings.Add(mailing);
						}
					}
				}
				foreach (DMMailing mailing in mailings) {
					using (SqliteCommand command = connection.CreateCommand()) {
						command.CommandText = "SELECT D.CustomerCode, C.EmailUser, C.EmailServer FROM DMDetail D LEFT JOIN Customer C ON C.ShopCode = D.ShopCode AND C.CustomerCode = D.CustomerCode"
							+ " WHERE D.ShopCode = @ShopCode AND D.DMHistoryNumber = @DMHistoryNumber AND COALESCE(D.EmailSendStatus, '') = '' ORDER BY D.CustomerCode";
						command.Parameters.AddWithValue("@ShopCode", mailing.ShopCode);
						command.Parameters.AddWithValue("@DMHistoryNumber", mailing.DMHistoryNumber);
						using (SqliteDataReader reader = command.ExecuteReader()) {
							while (reader.Read()) {
								mailing.Addresses.Add(new KeyValuePair<string, string>(Text(reader, 0), Text(reader, 1) + "@" + Text(reader, 2)));
							}
						}
					}
					using (SqliteCommand command = connection.CreateCommand()) {
						command.CommandText = "SELECT EmailUser, EmailServer, MailAccount, MailPassword, Name, POPPortNo, POPServerName, SMTPAuthKind, SMTPAuthAccount, SMTPAuthPassword, SMTPPortNo, SMTPServerName FROM DMMailServerSetting WHERE ShopCode = @ShopCode";
						command.Parameters.AddWithValue("@ShopCode", mailing.ShopCode);
						using (SqliteDataReader reader = command.ExecuteReader()) {
							if (reader.Read()) {
								mailing.Server = new Dictionary<string, string>();
								for (int i = 0; i < reader.FieldCount; i++) {
									mailing.Server[reader.GetName(i)] = Text(reader, i);
								}
							}
						}
					}
				}
			}
			return mailings;
		}

		/// <summary>宛先1件の送信結果：送信済（S）か送信エラー（E）とそのメッセージ、送った件名と本文</summary>
		public void SetDMDetailSent(DMMailing mailing, string customerCode, string error) {
			lock (sync) {
				if (connection == null) {
					return;
				}
				using (SqliteCommand command = connection.CreateCommand()) {
					command.CommandText = "UPDATE DMDetail SET EmailSendStatus = @EmailSendStatus, EmailSendError = @EmailSendError, Subject = @Subject, Body = @Body"
						+ " WHERE ShopCode = @ShopCode AND DMHistoryNumber = @DMHistoryNumber AND CustomerCode = @CustomerCode";
					command.Parameters.AddWithValue("@EmailSendStatus", error == null ? "S" : "E");
					command.Parameters.AddWithValue("@EmailSendError", (object)error ?? DBNull.Value);
					command.Parameters.AddWithValue("@Subject", mailing.Subject);
					command.Parameters.AddWithValue("@Body", mailing.Body);
					command.Parameters.AddWithValue("@ShopCode", mailing.ShopCode);
					command.Parameters.AddWithValue("@DMHistoryNumber", mailing.DMHistoryNumber);
					command.Parameters.AddWithValue("@CustomerCode", customerCode);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>履歴の送信開始・終了日時と、設定の最終送信日時</summary>
		public void SetDMHistorySent(DMMailing mailing, string start, string end) {
			lock (sync) {
				if (connection == null) {
					return;
				}
				using (SqliteCommand command = connection.CreateCommand()) {
					command.CommandText = "UPDATE DMHistory SET DMEmailKind = (SELECT DMEmailKind FROM DMMailSetting WHERE ShopCode = @ShopCode AND SettingNumber = @SettingNumber),"
						+ " EmailSendStartDatetime = @Start, EmailSendEndDatetime = @End WHERE ShopCode = @ShopCode AND DMHistoryNumber = @DMHistoryNumber;"
						+ "UPDATE DMMailSetting SET LastSendDatetime = @End WHERE ShopCode = @ShopCode AND SettingNumber = @SettingNumber";
					command.Parameters.AddWithValue("@Start", start);
					command.Parameters.AddWithValue("@End", end);
					command.Parameters.AddWithValue("@ShopCode", mailing.ShopCode);
					command.Parameters.AddWithValue("@DMHistoryNumber", mailing.DMHistoryNumber);
					command.Parameters.AddWithValue("@SettingNumber", mailing.SettingNumber);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>送信日（yyyy/MM/dd …）と送信時刻（時と分の数字）の日時。読めない日は今すぐ。</summary>
		private static DateTime SendDatetime(string sendDate, string sendTime) {
			DateTime date;
			if (sendDate == null || !DateTime.TryParse(sendDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) {
				return DateTime.MinValue;
			}
			string digits = System.Text.RegularExpressions.Regex.Replace(sendTime ?? "", @"\D", "");
			if (digits.Length >= 3) {
				digits = digits.PadLeft(4, '0');
				return date.Date.AddHours(int.Parse(digits.Substring(0, 2))).AddMinutes(int.Parse(digits.Substring(2, 2)));
			}
			return date;
		}

		private static string Text(SqliteDataReader reader, int index) {
			return reader.IsDBNull(index) ? null : Convert.ToString(reader.GetValue(index), CultureInfo.InvariantCulture);
		}
	}
}
