using System;
using System.IO;
using System.Net.Sockets;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Net.Data;
using Cloud.SalonFactory.Common.Net.Protocol;
using Cloud.SalonFactory.Stubs.CloudServer;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>The stand-in data server, started in-process on a free port with its own temporary database.</summary>
	public sealed class ServerTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private readonly string directory;
		private readonly DataServer server;

		public ServerTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "cloudserver-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(directory);
			ServerSettings settings = new ServerSettings();
			settings.Port = 0;
			settings.Database = Path.Combine(directory, "test.db");
			settings.ShopCode = SHOP;
			settings.ShopPassword = PASSWORD;
			settings.DataDirectory = AppDomain.CurrentDomain.BaseDirectory;
			server = new DataServer(settings);
			server.Start();
		}

		public void Dispose()
		{
			server.Dispose();
			Directory.Delete(directory, true);
		}

		/// <summary>One connection to the server: sends a Telegram and reads the reply.</summary>
		private sealed class Connection : IDisposable
		{
			private readonly TcpClient client;

			public Connection(int port)
			{
				client = new TcpClient("127.0.0.1", port);
			}

			public Telegram Send(Telegram telegram)
			{
				byte[] data = telegram.GetSendData();
				NetworkStream stream = client.GetStream();
				stream.Write(data, 0, data.Length);
				Telegram reply = new Telegram();
				byte[] buffer = new byte[4096];
				int length;
				while ((length = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					if (reply.Add(buffer, length))
					{
						return reply;
					}
				}
				throw new IOException("connection closed");
			}

			public Telegram Login(char kind, string password)
			{
				Telegram telegram = new Telegram();
				telegram.Kind = kind;
				telegram.ShopCode = SHOP;
				telegram.Password = password;
				telegram.SessionId = "";
				return Send(telegram);
			}

			public Telegram Query(BinaryRequest request, char kind = Telegram.KIND_QUERY)
			{
				Telegram telegram = new Telegram();
				telegram.Kind = kind;
				telegram.DataBuffer = request.ToArray();
				return Send(telegram);
			}

			public void Dispose()
			{
				client.Close();
			}
		}

		private static BinaryRequest MakeRequest(Request.RequestType type, string sqlId, int result, params string[] nameValues)
		{
			BinaryRequest request = new BinaryRequest(type, nameValues.Length / 2);
			request.SqlID = sqlId;
			request.Result = result;
			VirtualDataParameterCollection parameters = new VirtualDataParameterCollection();
			parameters.AddParameter("?ShopCode", SHOP);
			for (int i = 0; i < nameValues.Length; i += 2)
			{
				parameters.AddParameter(nameValues[i], nameValues[i + 1]);
			}
			request.ParameterCollection = parameters;
			return request;
		}

		private static BinaryResponse Response(Telegram reply)
		{
			Assert.Equal(Telegram.RESPONSE_OK, reply.Response);
			return BinaryResponse.Create(reply.DataBuffer);
		}

		[Fact]
		public void LoginChecksThePasswordAndHandsOutASession()
		{
			using (Connection connection = new Connection(server.Port))
			{
				Telegram wrong = connection.Login(Telegram.KIND_AUTHENTICATION, "wrong");
				Assert.Equal(Telegram.RESPONSE_AUTHENTICATION_ERROR, wrong.Response);
				Assert.Equal("", wrong.SessionId);

				Telegram right = connection.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				Assert.Equal(Telegram.RESPONSE_OK, right.Response);
				Assert.Equal(19, right.SessionId.Length);
				Assert.Equal(DateTime.Now.Date, right.ServerDateTime.Date);
			}
		}

		[Fact]
		public void ARowInsertedIsReadBackByAnotherSqlId()
		{
			using (Connection connection = new Connection(server.Port))
			{
				connection.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				BinaryResponse inserted = Response(connection.Query(MakeRequest(Request.RequestType.INSERT, "MNUI072001", 1,
					"?NewRowID", "1", "?MenuKind", "1", "?MenuCode", "001", "?LongName", "カット", "?ShortName", "C", "?GroupCode", "01",
					"?SkillCode", "", "?UnitPrice", "4500", "?TaxKind", "1", "?Point", "10", "?Remark", "", "?ActiveKind", "1")));
				Assert.Equal(0, inserted.Return);
				Assert.Equal(1, inserted.Count);

				BinaryResponse selected = Response(connection.Query(MakeRequest(Request.RequestType.SELECT, "MNUS071001", 0)));
				Assert.Equal(0, selected.Return);
				VirtualDataReader reader = Result.GetReader(selected.Data);
				Assert.True(reader.Read());
				Assert.Equal("カット", reader["LongName"]);
				Assert.Equal("4500", reader["UnitPrice"]);
				Assert.False(reader.Read());
			}
		}

		[Fact]
		public void AnUpdateWithAnOldRowIdChangesNothingAndSaysSo()
		{
			using (Connection connection = new Connection(server.Port))
			{
				connection.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				BinaryResponse updated = Response(connection.Query(MakeRequest(Request.RequestType.UPDATE, "SHOU051002", 1,
					"?RowID", "stale", "?NewRowID", "2", "?RootPassword", "root")));
				Assert.Equal(-3, updated.Return);
			}
		}

		[Fact]
		public void AnEndedSessionIsRefused()
		{
			using (Connection connection = new Connection(server.Port))
			{
				connection.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				Telegram end = new Telegram();
				end.Kind = Telegram.KIND_EXIT;
				Assert.Equal(Telegram.RESPONSE_OK, connection.Send(end).Response);

				Telegram refused = connection.Query(MakeRequest(Request.RequestType.SELECT, "SHOS000010", 0));
				Assert.Equal(Telegram.RESPONSE_SESSION_ERROR, refused.Response);
			}
		}

		[Fact]
		public void AForcedLoginEndsTheShopsOtherSessions()
		{
			using (Connection first = new Connection(server.Port))
			using (Connection second = new Connection(server.Port))
			{
				first.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				Assert.Equal(Telegram.RESPONSE_OK, second.Login(Telegram.KIND_FORCED_AUTHENTICATION, PASSWORD).Response);

				Assert.Equal(Telegram.RESPONSE_SESSION_ERROR, first.Query(MakeRequest(Request.RequestType.SELECT, "SHOS000010", 0)).Response);
				Assert.Equal(Telegram.RESPONSE_OK, second.Query(MakeRequest(Request.RequestType.SELECT, "SHOS000010", 0)).Response);
			}
		}

		[Fact]
		public void TheMainWindowTotalsAreSummedFromTheStoredSlips()
		{
			using (Connection connection = new Connection(server.Port))
			{
				connection.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				string today = DateTime.Today.ToString("yyyy/MM/dd");
				foreach (string[] slip in new string[][] { new string[] { "1", "3000", "1000" }, new string[] { "2", "5000", "0" } })
				{
					BinaryResponse inserted = Response(connection.Query(MakeRequest(Request.RequestType.INSERT, "SLII042002", 1,
						"?RowID", "r" + slip[0], "?InDate", today, "?SlipNumber", slip[0], "?InBusinessDate", today, "?InTime", "10:00", "?OutTime", "11:00",
						"?MenuPrice", slip[1], "?GoodsPrice", slip[2], "?Price", (int.Parse(slip[1]) + int.Parse(slip[2])).ToString())));
					Assert.Equal(1, inserted.Count);
				}

				BinaryRequest request = MakeRequest(Request.RequestType.STOREDPROCEDURE, null, 0,
					"?ReserveDateS", today.Substring(0, 8) + "01", "?ReserveDateE", today.Substring(0, 8) + "31", "?TargetDate", today,
					"?SlipDate", today, "?CountType", "", "?StartMonth", "4");
				request.No = 11;
				// The main window sends this one compressed.
				BinaryResponse response = Response(connection.Query(request, Telegram.KIND_COMPRESS));
				Assert.Equal(0, response.Return);
				System.Collections.Generic.IList<VirtualDataReader> readers = new Result(response.Data).GetReaders();
				Assert.Equal(8, readers.Count);
				Assert.Equal(2, readers[1].Count);
				VirtualDataReader day = readers[3];
				Assert.True(day.Read());
				Assert.Equal("8000", day["MT"]);
				Assert.Equal("1000", day["GT"]);
				Assert.Equal("9000", day["TT"]);
			}
		}

		[Fact]
		public void EachNewCodeNumberIsOneAboveTheLastUnlessAHigherFreeOneIsAsked()
		{
			using (Connection connection = new Connection(server.Port))
			{
				connection.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				Func<string[], string> next = nameValues =>
				{
					VirtualDataReader reader = Result.GetReader(Response(connection.Query(MakeRequest(Request.RequestType.SELECT, "ILNS000002", 0, nameValues))).Data);
					Assert.True(reader.Read());
					return (string)reader["LatestCodeNumber"];
				};
				Assert.Equal("1", next(new string[] { "CodeNumberKind", "S" }));
				Assert.Equal("2", next(new string[] { "CodeNumberKind", "S" }));
				Assert.Equal("1", next(new string[] { "CodeNumberKind", "R" }));
				Assert.Equal("50", next(new string[] { "CodeNumberKind", "S", "TargetNumber", "50" }));
				Assert.Equal("51", next(new string[] { "CodeNumberKind", "S", "TargetNumber", "10" }));
			}
		}
	}
}
