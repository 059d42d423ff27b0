// The stand-in data server: listens for the client's Telegrams, keeps the sessions, answers each kind.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Cloud.SalonFactory.Common.Net.Data;
using Cloud.SalonFactory.Common.Net.Protocol;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	/// <summary>データサーバ（TCP、Telegram）</summary>
	public sealed class DataServer : IDisposable {
		private readonly ServerSettings settings;
		private readonly Database database;
		private TcpListener listener;
		private Thread acceptThread;
		private volatile bool stopping;
		private readonly List<TcpClient> clients = new List<TcpClient>();
		private readonly Random random = new Random();
		private FtpServer ftpServer;

		public DataServer(ServerSettings settings) {
			this.settings = settings;
			this.database = new Database(settings);
		}

		/// <summary>データベース</summary>
		public Database Database {
			get { return database; }
		}

		/// <summary>実際に待ち受けているポート（設定が0なら空きポート）</summary>
		public int Port {
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		/// <summary>待ち受け開始</summary>
		public void Start() {
			database.Open();
			listener = new TcpListener(IPAddress.Parse(settings.Host), settings.Port);
			listener.Start();
			acceptThread = new Thread(AcceptLoop);
			acceptThread.IsBackground = true;
			acceptThread.Start();
			new DMMailSender(database).Start();
			if (settings.FtpPort >= 0) {
				ftpServer = new FtpServer(settings, database);
				try {
					ftpServer.Start();
				} catch (SocketException ex) {
					// Another program holds the port: the data server runs on, without file hand-over.
					Console.Error.WriteLine("ftp: port " + settings.FtpPort + ": " + ex.Message);
					ftpServer = null;
				}
			}
		}

		/// <summary>ファイル受け渡しのFTPサーバ（待ち受けていなければnull）</summary>
		public FtpServer FtpServer {
			get { return ftpServer; }
		}

		/// <summary>停止まで待つ</summary>
		public void Wait() {
			acceptThread.Join();
		}

		private void AcceptLoop() {
			while (!stopping) {
				TcpClient client;
				try {
					client = listener.AcceptTcpClient();
				} catch (Exception) {
					return;
				}
				lock (clients) {
					clients.Add(client);
				}
				Thread thread = new Thread(() => Serve(client));
				thread.IsBackground = true;
				thread.Start();
			}
		}

		/// <summary>1接続分：電文を受けては答える。セッションは接続ごとにログインで決まる。</summary>
		private void Serve(TcpClient client) {
			string sessionId = null;
			try {
				NetworkStream stream = client.GetStream();
				byte[] buffer = new byte[8192];
				Telegram request = new Telegram();
				int length;
				while ((length = stream.Read(buffer, 0, buffer.Length)) > 0) {
					if (!request.Add(buffer, length)) {
						continue;
					}
					Telegram reply = Answer(request, ref sessionId);
					byte[] data = reply.GetSendData();
					stream.Write(data, 0, data.Length);
					request.Dispose();
					request = new Telegram();
				}
			} catch (Exception ex) {
				if (!stopping) {
					Console.Error.WriteLine("connection: " + ex.Message);
				}
			} finally {
				lock (clients) {
					clients.Remove(client);
				}
				client.Close();
			}
		}

		/// <summary>電文種別ごとの応答を作る</summary>
		private Telegram Answer(Telegram request, ref string sessionId) {
			Telegram reply = new Telegram();
			reply.Kind = request.Kind;
			reply.Sequence = request.Sequence;
			reply.ServerDateTime = DateTime.Now;
			switch (request.Kind) {
				case Telegram.KIND_AUTHENTICATION:
				case Telegram.KIND_FORCED_AUTHENTICATION:
				case Telegram.KIND_TOOL_AUTHENTICATION:
					reply.ShopCode = request.ShopCode;
					if (!database.CheckShop(request.ShopCode, request.Password)) {
						sessionId = null;
						reply.Response = Telegram.RESPONSE_AUTHENTICATION_ERROR;
						reply.SessionId = "";
						break;
					}
					sessionId = Login(request.Kind, request.ShopCode, request.SessionId);
					reply.Response = Telegram.RESPONSE_OK;
					reply.SessionId = sessionId;
					break;
				case Telegram.KIND_QUERY:
				case Telegram.KIND_COMPRESS:
					string shopCode = GetShopCode(sessionId);
					BinaryResponse response;
					if (shopCode == null) {
						reply.Response = Telegram.RESPONSE_SESSION_ERROR;
						response = new BinaryResponse();
						response.Return = Database.RETURN_ERROR;
					} else {
						reply.Response = Telegram.RESPONSE_OK;
						reply.SessionId = sessionId;
						BinaryRequest query = BinaryRequest.Create(request.DataBuffer);
						response = database.Backup(query, shopCode) ?? database.Execute(query, shopCode);
					}
					reply.DataBuffer = response.ToArray();
					break;
				case Telegram.KIND_EXIT:
					if (GetShopCode(sessionId) == null) {
						reply.Response = Telegram.RESPONSE_SESSION_ERROR;
					} else {
						database.EndSession(sessionId);
						reply.Response = Telegram.RESPONSE_OK;
					}
					sessionId = null;
					break;
				default:
					// Trial and V2 conversion: this server holds no older data to convert.
					reply.Response = Telegram.RESPONSE_ERROR;
					break;
			}
			return reply;
		}

		/// <summary>セッションを発行する。強制認証は同じ店の他のセッションを終える。前のセッションが生きていれば続ける。</summary>
		private string Login(char kind, string shopCode, string oldSessionId) {
			if (kind == Telegram.KIND_FORCED_AUTHENTICATION) {
				database.EndSessions(shopCode);
			}
			if (!string.IsNullOrEmpty(oldSessionId) && database.GetSessionShopCode(oldSessionId) == shopCode) {
				return oldSessionId;
			}
			string sessionId;
			lock (random) {
				sessionId = DateTime.Now.ToString("yyyyMMddHHmmss") + random.Next(100000).ToString("00000");
			}
			database.AddSession(sessionId, shopCode);
			return sessionId;
		}

		/// <summary>有効なセッションの店コード（無効ならnull）</summary>
		private string GetShopCode(string sessionId) {
			return sessionId == null ? null : database.GetSessionShopCode(sessionId);
		}

		public void Dispose() {
			stopping = true;
			if (listener != null) {
				listener.Stop();
			}
			if (ftpServer != null) {
				ftpServer.Dispose();
			}
			lock (clients) {
				foreach (TcpClient client in clients) {
					client.Close();
				}
			}
			database.Dispose();
		}
	}
}
