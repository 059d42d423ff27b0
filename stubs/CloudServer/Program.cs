// The stand-in data server: console entry point. Usage: mono CloudServer.exe [path/to/server.config]
using System;
using System.IO;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	/// <summary>スタンドインデータサーバの起動</summary>
	public static class Program {
		public static int Main(string[] args) {
			string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServerSettings.FILE_NAME);
			ServerSettings settings = ServerSettings.Load(path);
			using (DataServer server = new DataServer(settings)) {
				server.Start();
				Console.WriteLine("CloudServer listening on " + settings.Host + ":" + server.Port + " (" + settings.DatabasePath + ")");
				server.Wait();
			}
			return 0;
		}
	}
}
