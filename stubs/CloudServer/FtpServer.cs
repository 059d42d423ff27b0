// The stand-in data server: a small FTP server (passive mode) that hands over the files the data
// server made for a client (exports) or takes the files a client sends. Each file has its own
// one-time account (FtpFile row); the account ends when the client reports the file taken.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	/// <summary>ファイル受け渡し用FTPサーバ</summary>
	public sealed class FtpServer : IDisposable {
		private readonly ServerSettings settings;
		private readonly Database database;
		private TcpListener listener;
		private volatile bool stopping;

		public FtpServer(ServerSettings settings, Database database) {
			this.settings = settings;
			this.database = database;
		}

		/// <summary>実際に待ち受けているポート</summary>
		public int Port {
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		/// <summary>待ち受け開始</summary>
		public void Start() {
			Directory.CreateDirectory(settings.FtpPath);
			listener = new TcpListener(IPAddress.Parse(settings.Host), settings.FtpPort);
			listener.Start();
			Thread thread = new Thread(AcceptLoop);
			thread.IsBackground = true;
			thread.Start();
		}

		private void AcceptLoop() {
			while (!stopping) {
				TcpClient client;
				try {
					client = listener.AcceptTcpClient();
				} catch (Exception) {
					return;
				}
				Thread thread = new Thread(() => Serve(client));
				thread.IsBackground = true;
				thread.Start();
			}
		}

		/// <summary>1接続分のコマンドを処理する</summary>
		private void Serve(TcpClient client) {
			string user = null;
			string fileName = null;
			TcpListener passive = null;
			try {
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
				writer.NewLine = "\r\n";
				writer.AutoFlush = true;
				writer.WriteLine("220 CloudServer");
				string line;
				while ((line = reader.ReadLine()) != null) {
					int space = line.IndexOf(' ');
					string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
					string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
					switch (command) {
						case "USER":
							user = argument;
							fileName = null;
							writer.WriteLine("331 Password required");
							break;
						case "PASS":
							fileName = user == null ? null : database.GetFtpFileName(user, argument);
							writer.WriteLine(fileName != null ? "230 Logged in" : "530 Login incorrect");
							break;
						case "QUIT":
							writer.WriteLine("221 Bye");
							return;
						default:
							if (fileName == null) {
								writer.WriteLine("530 Not logged in");
							} else if (command == "PASV") {
								if (passive != null) {
									passive.Stop();
								}
								passive = new TcpListener(IPAddress.Parse(settings.Host), 0);
								passive.Start();
								int port = ((IPEndPoint)passive.LocalEndpoint).Port;
								writer.WriteLine("227 Entering Passive Mode (" + settings.Host.Replace('.', ',') + "," + (port / 256) + "," + (port % 256) + ")");
							} else if (command == "RETR" || command == "STOR") {
								// The account reaches only its own file.
								if (passive == null || Path.GetFileName(argument) != fileName) {
									writer.WriteLine("550 No such file");
									break;
								}
								string path = Path.Combine(settings.FtpPath, fileName);
								if (command == "RETR" && !File.Exists(path)) {
									writer.WriteLine("550 No such file");
									break;
								}
								writer.WriteLine("150 Opening data connection");
								using (TcpClient data = passive.AcceptTcpClient())
								using (NetworkStream dataStream = data.GetStream()) {
									if (command == "RETR") {
										using (FileStream file = File.OpenRead(path)) {
											file.CopyTo(dataStream);
										}
									} else {
										using (FileStream file = File.Create(path)) {
											dataStream.CopyTo(file);
										}
									}
								}
								passive.Stop();
								passive = null;
								writer.WriteLine("226 Transfer complete");
							} else if (command == "SIZE") {
								string path = Path.Combine(settings.FtpPath, fileName);
								if (Path.GetFileName(argument) == fileName && File.Exists(path)) {
									writer.WriteLine("213 " + new FileInfo(path).Length);
								} else {
									writer.WriteLine("550 No such file");
								}
							} else if (command == "PWD") {
								writer.WriteLine("257 \"/\"");
							} else if (command == "SYST") {
								writer.WriteLine("215 UNIX Type: L8");
							} else if (command == "TYPE" || command == "CWD" || command == "OPTS" || command == "NOOP" || command == "MODE" || command == "STRU") {
								writer.WriteLine("200 OK");
							} else {
								writer.WriteLine("502 Not implemented");
							}
							break;
					}
				}
			} catch (Exception ex) {
				if (!stopping) {
					Console.Error.WriteLine("ftp: " + ex.Message);
				}
			} finally {
				if (passive != null) {
					passive.Stop();
				}
				client.Close();
			}
		}

		public void Dispose() {
			stopping = true;
			if (listener != null) {
				listener.Stop();
			}
		}
	}
}
