using System;
using System.IO;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using Mono.Data.Sqlite;
using Cloud.SalonFactory.Stubs.CloudServer;

namespace SalonFactory.Tests
{
	/// <summary>
	/// The stand-in server as the tests run it: in-process on a free port, with its own database in a
	/// temporary directory.
	/// </summary>
	internal static class TestServer
	{
		/// <summary>Starts a server holding one shop account, its database (and FTP files, if given) in directory.</summary>
		public static DataServer Start(string directory, string shop, string password, string ftpDirectory = null)
		{
			Directory.CreateDirectory(directory);
			ServerSettings settings = new ServerSettings();
			settings.Port = 0;
			settings.Database = Path.Combine(directory, "test.db");
			settings.ShopCode = shop;
			settings.ShopPassword = password;
			if (ftpDirectory != null) settings.FtpDirectory = ftpDirectory;
			settings.DataDirectory = AppDomain.CurrentDomain.BaseDirectory;
			DataServer server = new DataServer(settings);
			server.Start();
			return server;
		}

		/// <summary>Points the client's server list at the server alone.</summary>
		public static void UseOnly(DataServer server)
		{
			ClientConfigs._Server local = new ClientConfigs._Server();
			local.Host = "127.0.0.1";
			local.Port = server.Port;
			ResourceManager.ClientConfigs.NewworkSettings.MainServers = new ClientConfigs._Server[] { local };
		}

		/// <summary>Marks a paid option in the server's own database and has the client read its options again.</summary>
		public static void PayOption(DataServer server, string shop, string optionId)
		{
			using (SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = "INSERT INTO OptionUse (ShopCode, OptionID, ApplicationDate, License, RowID) VALUES (@ShopCode, @OptionID, '', '', @OptionID)";
				command.Parameters.AddWithValue("@ShopCode", shop);
				command.Parameters.AddWithValue("@OptionID", optionId);
				command.ExecuteNonQuery();
			}
			OptionDao.Create().SetOption();
		}

		/// <summary>Ends the client's connection, stops the server and deletes its directory.</summary>
		public static void Stop(DataServer server, string directory)
		{
			ResourceManager.CommunicationController.Disconnect();
			server.Dispose();
			Directory.Delete(directory, true);
		}
	}
}
