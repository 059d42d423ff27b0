/*
 * Runs the client's request and reply exchange with the server over a ClientSocketController. It
 * connects to one server from the configured list, sends one telegram at a time, and blocks the
 * calling thread while pumping Windows messages. The wait ends when the socket's received event
 * sets a flag or a count of 100 ms sleeps runs out. Socket events move Status through Connect,
 * Send and Receive, and each one raises CommunicationStatusChange. Login, logout, request and
 * conversion calls each build a telegram of one kind, pass it through SendTelegram, and map the
 * reply's response code into Error. If no connection exists, a non-login send first connects and
 * logs in again with the stored shop credentials.
 */
using log4net;
using System;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data;

using Cloud.SalonFactory.Common.Net.Protocol;
using Cloud.SalonFactory.Common.Net.Data;
using Cloud.SalonFactory.Common.Net;
using Cloud.SalonFactory.Common.Util;

using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Net
{
	/// <summary>
	/// 通信コントロールクラス
	/// </summary>
	public sealed class CommunicationController
	{
		/// ロガー
		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// 通信状態変更イベントデリゲート
		/// </summary>
		private EventHandler communicationStatusChange;

		/// <summary>
		/// 通信状態変更イベント
		/// </summary>
		public event EventHandler CommunicationStatusChange
		{
			// Synchronized add and remove lock this instance, so subscribers added or removed from
			// different threads do not lose each other's changes to the delegate chain.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.communicationStatusChange += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.communicationStatusChange -= value;
			}
		}

		/// <summary>
		/// 通信制御クラス
		/// </summary>
		private ClientSocketController socketController;

		/// <summary>
		/// 通信状態
		/// </summary>
		private CommunicationStatus status;

		/// <summary>
		/// 通信状態
		/// </summary>
		public CommunicationStatus Status
		{
			get
			{
				return this.status;
			}
			// The public setter changes Status without raising CommunicationStatusChange.
			set
			{
				this.status = value;
			}
		}

		/// <summary>
		/// 通信エラー状態
		/// </summary>
		private CommunicationError error;

		/// <summary>
		/// 通信エラー状態
		/// </summary>
		public CommunicationError Error
		{
			get
			{
				return this.error;
			}
		}

		/// <summary>
		/// 接続フラグ
		/// </summary>
		private bool isConnected;

		/// <summary>
		/// 送信フラグ
		/// </summary>
		private bool isSendReceived;

		/// <summary>
		/// 最後に取得したサーバー日時
		/// </summary>
		private DateTime lastServerDateTime;

		/// <summary>
		/// 最後に取得したサーバー日時
		/// </summary>
		public DateTime LastServerDateTime
		{
			get
			{
				return this.lastServerDateTime;
			}
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommunicationController()
		{
			this.Initialize();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			// Returns to the disconnected state. A null socketController is what makes the next
			// non-login SendTelegram reconnect. serverIndex is not reset, so the next Connect
			// resumes from the last server used.
			this.socketController = null;
			this.status = CommunicationStatus.Close;
			this.isConnected = false;
			this.isSendReceived = false;
		}

		/// <summary>
		/// サーバーと接続する
		/// </summary>
		/// <returns></returns>
		public bool Connect()
		{
			// A fresh socket controller is built on every call, and its three events are wired to
			// the handlers that drive isConnected, Status and isSendReceived.
			this.socketController = new ClientSocketController(new Telegram());
			socketController.ReserveBufferSize = ResourceManager.ClientConfig.NewworkSettings.BufferSize;
			socketController.Connected += new EventHandler(controller_Connected);
			socketController.Sended += new EventHandler(controller_Sended);
			socketController.Received += new EventHandler(controller_Received);
			this.isConnected = false;

			// サーバーリストの数だけ接続をためす
			var servers = ResourceManager.GetCurServers();
			var serverNum = servers.Length;
			// serverIndex starts at -1 and is chosen only once. Later calls start from the server
			// tried last, which is the one that answered if the previous attempt succeeded.
			if (this.serverIndex < 0)
			{
				// 最初の接続先を決める
				if (serverNum > 1)
				{
					// With more than one server, the first index comes from a Random seeded with
					// Environment.TickCount.
					var seed = Environment.TickCount;
					var rand = new Random(seed++);
					this.serverIndex = rand.Next(serverNum);
				}
				else
				{
					this.serverIndex = 0;
				}
			}
			// Each server is tried at most once per call, wrapping round the list. With three
			// servers and a start index of 2, the order is 2, 0, 1.
			for (var i = 0; i < serverNum; i++)
			{
				logger.Debug("サーバー No." + this.serverIndex + " に接続施行...");
				if (this.ConnectOne(servers[this.serverIndex].Host, servers[this.serverIndex].Port))
				{
					return true;
				}
				// 次のサーバーへ
				this.serverIndex++;
				if (this.serverIndex >= serverNum)
				{
					this.serverIndex = 0;
				}
			}
			// When every server fails, Disconnect closes the socket controller and Initialize
			// clears it, so socketController is null again.
			this.Disconnect();
			return false;
		}

		private int serverIndex = -1;
		/// <summary>
		/// メインサーバーに接続してみる
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		/// <returns></returns>
		private bool ConnectOne(string host, int port)
		{
			// Connect returns before the link is up. The Connected event sets isConnected, which
			// the loop below polls.
			this.socketController.Connect(host, port);

			var connectTimeout = ResourceManager.ClientConfig.NewworkSettings.ConnectTimeout;

			// The timeout counts 100 ms sleeps, and the post-increment check runs past the
			// setting. With ConnectTimeout 5, the loop gives up after the seventh sleep, about 0.7
			// s.
			var ct = 0;
			while (!this.isConnected)
			{
				// DoEvents keeps the window responsive while this thread waits.
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(100);

				if (ct++ > connectTimeout)
				{
					logger.Warn("接続タイムアウトが発生しました。");
					// On timeout the socket controller stays in place, and Connect calls Connect
					// on it again with the next host.
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 通信ステータス変更時処理
		/// </summary>
		/// <param name="e"></param>
		private void OnCommunicationStatusChange(EventArgs e)
		{
			if (this.communicationStatusChange != null)
			{
				this.communicationStatusChange(this, e);
			}
		}

		/// <summary>
		/// サーバー接続時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void controller_Connected(object sender, EventArgs e)
		{
			// Setting isConnected ends the wait loop in ConnectOne.
			this.isConnected = true;
			this.status = CommunicationStatus.Connect;

			this.OnCommunicationStatusChange(EventArgs.Empty);
		}

		/// <summary>
		/// 送信完了受信時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void controller_Sended(object sender, EventArgs e)
		{
			// Once the outgoing data has gone, the read of the reply starts here, so each
			// completed send is followed by one Receive.
			this.socketController.Receive();

			this.status = CommunicationStatus.Receive;

			this.OnCommunicationStatusChange(EventArgs.Empty);
		}

		/// <summary>
		/// 送信受信時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void controller_Received(object sender, EventArgs e)
		{
			// This flag ends the wait loop in SendTelegram, which then takes the reply from
			// socketController.Protocol.
			this.isSendReceived = true;
			this.status = CommunicationStatus.Connect;

			this.OnCommunicationStatusChange(EventArgs.Empty);
		}
		/// <summary>
		/// サーバーと切断する
		/// </summary>
		public void Disconnect()
		{
			if (this.socketController != null)
			{
				try
				{
					// A failure while closing is only logged, so the state is reset either way. No
					// status-change event is raised here.
					this.socketController.Close();
				}
				catch(Exception e)
				{
					logger.Warn("Disconnect", e);
				}
				this.Initialize();
			}
		}
		/// <summary>
		/// 送受信
		/// </summary>
		/// <param name="telegram">使用後、内部でDispose()する</param>
		/// <returns>使用後、必要ならDispose()する</returns>
		private Telegram SendTelegram(Telegram telegram, int timeout)
		{
			string sessionId;
			// With no connection, login kinds A, F and B return null instead of reconnecting,
			// because the reconnect below itself sends an A login. Other kinds connect and log in
			// again with the shop code, password and session ID held by ResourceManager.
			if (this.socketController == null)
			{
				if (telegram.Kind == 'A' 
					|| telegram.Kind == 'F'
					|| telegram.Kind == 'B')
				{
					return null;
				}
				if (this.Connect())
				{
					var login = ResourceManager.UserConfigs.Login;
					if (this.Login(ResourceManager.Shop.Code, ResourceManager.Shop.ShopPassword, login.SessionId,out sessionId))
					{
						// A new session ID from the server is stored and the user configuration is
						// saved, so later logins present it.
						if (sessionId != login.SessionId)
						{
							login.SessionId = sessionId;
							ResourceManager.SaveUserConfigs();
						}
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			// The wait below pumps messages (DoEvents), so a UI handler can start another send on
			// this same thread while a reply is awaited. The lock would let it in, and the two
			// requests would share the reply flag and the Protocol object, so it is refused.
			if (System.Threading.Monitor.IsEntered(this.socketController))
			{
				telegram.Dispose();
				return null;
			}
			// Holding this lock is what the IsEntered check above detects.
			lock (this.socketController)
			{
				this.status = CommunicationStatus.Send;
				this.OnCommunicationStatusChange(EventArgs.Empty);

				// The flag is cleared before sending, so a reply from an earlier exchange cannot
				// end this wait.
				this.isSendReceived = false;
				this.socketController.Send(telegram.GetSendData());

				// Ticks are counted as in ConnectOne, with timeout as a number of 100 ms sleeps. A
				// timeout closes the connection, so the next send reconnects.
				var ct = 0;
				while (!isSendReceived)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);

					if (ct++ > timeout)
					{
						// タイムアウト
						telegram.Dispose();
						this.Disconnect();
						logger.Warn("タイムアウトが発生しました。");
						return null;
					}
				}
				telegram.Dispose();
				// The reply is the Protocol object that the socket controller filled in; Connect
				// built it with a Telegram. Its server time is kept for LastServerDateTime.
				var receivedTelegram = (Telegram)this.socketController.Protocol;

				this.lastServerDateTime = receivedTelegram.ServerDateTime;
				return receivedTelegram;
			}
		}

		/// <summary>
		/// The three login entry points differ only in telegram kind: A for Login, F for
		/// ForcedLogin and B for ToolLogin.
		/// </summary>
		public bool Login(string shopCode, string password, string sessionId,out string newSessionId)
		{
			return this.Login('A', shopCode, password, sessionId, out newSessionId);
		}

		public bool ForcedLogin(string shopCode, string password, string sessionId, out string newSessionId)
		{
			return this.Login('F', shopCode, password, sessionId, out newSessionId);
		}

		public bool ToolLogin(string shopCode, string password, string sessionId, out string newSessionId)
		{
			return this.Login('B', shopCode, password, sessionId, out newSessionId);
		}
		/// <summary>
		/// ログイン
		/// </summary>
		/// <param name="shopCode"></param>
		/// <param name="password"></param>
		/// <param name="newSessionId"></param>
		/// <returns></returns>
		public bool Login(char kind ,string shopCode, string password, string sessionId,out string newSessionId)
		{
			var telegram = new Telegram();
			telegram.Kind = kind;
			telegram.ShopCode = shopCode;
			telegram.Password = password;
			telegram.SessionId = sessionId;
			// A login telegram carries the configured buffer size in Sequence.
			telegram.Sequence = ResourceManager.ClientConfig.NewworkSettings.BufferSize;

			telegram = this.SendTelegram(telegram, ResourceManager.ClientConfig.NewworkSettings.ShortTimeout);

			// Error is reset after the exchange. A null reply is then reported as status Close
			// with error Other.
			this.error = CommunicationError.None;
			if (telegram == null)
			{
				this.status = CommunicationStatus.Close;
				this.OnCommunicationStatusChange(EventArgs.Empty);
				newSessionId = "";
				this.error = CommunicationError.Other;
				return false;
			}
			newSessionId = telegram.SessionId;
			// The reply's session ID is returned even when the response code is an error. Success
			// means CheckError found no error.
			return !this.CheckError(telegram);
		}
		/// <summary>
		/// エラーがある場合はtrue
		/// </summary>
		/// <param name="telegram"></param>
		/// <returns></returns>
		private bool CheckError(Telegram telegram)
		{
			// Returns true for failure. OK and AppLogic leave Error unchanged. V2ConvertTarget and
			// TrialConverting are not failures, but they are recorded in Error so a successful
			// login can still report them.
			if (telegram == null) return true;

			if (telegram.Response == (int)TelegramResult.AppLogic)
			{
				return false;
			}
			if (telegram.Response == (int)TelegramResult.OK)
			{
				return false;
			}
			if (telegram.Response == (int)TelegramResult.V2ConvertTarget)
			{
				this.error = CommunicationError.V2ConvertTarget;
				return false;
			}
			
			if (telegram.Response == (int)TelegramResult.TrialConverting)
			{
				this.error = CommunicationError.TrialConverting;
				return false;
			}
			// Every other code is a failure. The known codes map to their CommunicationError
			// value, and anything else maps to Other.
			if (telegram.Response == (int)TelegramResult.AuthenticationError)
			{
				this.error = CommunicationError.Authentication;
			}
			else if (telegram.Response == (int)TelegramResult.LicenseError)
			{
				this.error = CommunicationError.License;
			}
			else if (telegram.Response == (int)TelegramResult.SessionIdError)
			{
				this.error = CommunicationError.Session;
			}
			else if (telegram.Response == (int)TelegramResult.V2ConvertError)
			{
				this.error = CommunicationError.V2Convert;
			}
			else if (telegram.Response == (int)TelegramResult.V2Converting)
			{
				this.error = CommunicationError.V2Converting;
			}
			else if (telegram.Response == (int)TelegramResult.V2Session)
			{
				this.error = CommunicationError.V2Session;
			}
			else
			{
				this.error = CommunicationError.Other;
			}
			return true;
		}

		/// <summary>
		/// リクエスト送信処理
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		private IResponse SendRequest(IRequest request, char kind, int timeout)
		{
			Telegram telegram = new Telegram();
			telegram.Kind = kind;
			telegram.DataBuffer = request.ToArray();

			telegram = this.SendTelegram(telegram, timeout);
			if (telegram == null)
			{
				return null;
			}

			// The return value is not used here. The call only records the response code in Error,
			// and the body is parsed whatever the code is.
			CheckError(telegram);

			return BinaryResponse.Create(telegram.DataBuffer);
		}

		public IResponse Send(IRequest request, bool isCompress, int timeout)
		{
			//圧縮対象のとき以下は圧縮可変長電文にしよう
			char kind = 'Q';
			// Compressed requests use kind C and plain ones use kind Q; SendRequest does the rest.
			if (isCompress)
			{
				kind = 'C';
			}
			return this.SendRequest(request, kind, timeout);
		}
		/// <summary>
		/// ログアウト通知送信処理
		/// </summary>
		/// <returns></returns>
		public bool Logout()
		{
			Telegram telegram = new Telegram();
			telegram.Kind = 'E';

			// A null reply counts as an error, so Logout returns false when the server could not
			// be reached.
			telegram = this.SendTelegram(telegram, ResourceManager.ClientConfig.NewworkSettings.ShortTimeout);
			return !this.CheckError(telegram);
		}

		public IDataReader TrialConvert(IRequest request)
		{
			var telegram = new Telegram();
			telegram.Kind = 'T';
			telegram.DataBuffer = request.ToArray();

			// Conversion uses the long timeout. A null reply or an error code gives null, and
			// Error holds the reason when a reply arrived.
			telegram = this.SendTelegram(telegram, ResourceManager.ClientConfig.NewworkSettings.LongTimeout);
			if (telegram == null || this.CheckError(telegram))
			{
				return null;
			}
			logger.Debug(telegram.Data);

			IResponse response = BinaryResponse.Create(telegram.DataBuffer);
			if (response != null)
			{
				// The reply body becomes a data reader for the caller. The debug line logs
				// whatever StopWatchUtil.Check returns.
				var reader = Result.GetReader(response.Data);
				logger.Debug("受信完了:《" + StopWatchUtil.Check().ToString() + "》");

				return reader;
			}
			return null;
		}

		public bool V2Convert(string shopCode, string password, string sessionId, out string newSessionId)
		{
			var telegram = new Telegram();
			telegram.Kind = 'V';
			telegram.ShopCode = shopCode;
			telegram.Password = password;
			telegram.SessionId = sessionId;

			// Unlike CheckError, only AppLogic counts as success here. OK or any other code fails,
			// with Error set from the three V2 codes or to Other.
			telegram = this.SendTelegram(telegram, ResourceManager.ClientConfig.NewworkSettings.LongTimeout);

			this.error = CommunicationError.None;
			if (telegram == null)
			{
				this.status = CommunicationStatus.Close;
				this.OnCommunicationStatusChange(EventArgs.Empty);
				newSessionId = "";
				this.error = CommunicationError.Other;
				return false;
			}
			newSessionId = telegram.SessionId;
			if (telegram.Response == (int)TelegramResult.AppLogic)
			{
				return true;
			}
			if (telegram.Response == (int)TelegramResult.V2ConvertError)
			{
				this.error = CommunicationError.V2Convert;
			}
			else if (telegram.Response == (int)TelegramResult.V2Converting)
			{
				this.error = CommunicationError.V2Converting;
			}
			else if (telegram.Response == (int)TelegramResult.V2Session)
			{
				this.error = CommunicationError.V2Session;
			}
			else
			{
				this.error = CommunicationError.Other;
			}
			return false;
		}
	}
}
