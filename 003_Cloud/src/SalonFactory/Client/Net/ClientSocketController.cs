using System;
using System.Net;
using System.Net.Sockets;

using Cloud.SalonFactory.Common.Net;
using Cloud.SalonFactory.Common.Net.Protocol;

namespace Cloud.SalonFactory.Client.Net
{
	/// <summary>
	/// クライアント側のソケット制御クラス。
	/// 接続は非同期で行い、接続できたときに Connected を発生させます。
	/// </summary>
	public sealed class ClientSocketController : AbstractSocketControllerBase
	{
		/// <summary>
		/// 接続完了イベント
		/// </summary>
		public event EventHandler Connected;

		public ClientSocketController(IProtocol protocol) : base(protocol)
		{
		}

		/// <summary>
		/// サーバーへの接続を開始します。完了は Connected で通知します。
		/// </summary>
		public void Connect(string host, int port)
		{
			try
			{
				IPAddress address;
				if (!IPAddress.TryParse(host, out address))
				{
					// A host name is resolved and only its first address is tried; if it resolves
					// to nothing, the exception is only logged and Connected is never raised.
					address = Dns.GetHostAddresses(host)[0];
				}
				this.endPoint = new IPEndPoint(address, port);
				this.socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				// The socket travels as the async state so the callback ends or closes the socket
				// it began with, even if Connect runs again.
				this.socket.BeginConnect(this.endPoint, new AsyncCallback(this.ConnectCallback), this.socket);
			}
			catch (Exception ex)
			{
				logger.Warn("Connect", ex);
			}
		}

		private void ConnectCallback(IAsyncResult ar)
		{
			try
			{
				((Socket)ar.AsyncState).EndConnect(ar);
				this.OnConnected(EventArgs.Empty);
			}
			catch (Exception ex)
			{
				logger.Warn("ConnectCallback", ex);
				((Socket)ar.AsyncState).Close();
			}
		}

		private void OnConnected(EventArgs e)
		{
			if (this.Connected != null)
			{
				this.Connected(this, e);
			}
		}
	}
}
