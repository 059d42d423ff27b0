using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Net.Data;
using Cloud.SalonFactory.Common.Net.Protocol;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Stubs.CloudServer;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>The stand-in data server, started in-process on a free port with its own temporary database.</summary>
	[Collection("ResourceManager")]
	public sealed class ServerTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private readonly string directory;
		private readonly DataServer server;

		public ServerTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "cloudserver-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD, Path.Combine(directory, "ftp"));
			ResourceManager.LoadClientConfigs();
			// The first main server is pointed at this run's port, so the program's own controller
			// connects here.
			ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Port = server.Port;
		}

		public void Dispose()
		{
			TestServer.Stop(server, directory);
		}

		/// <summary>One connection to the server: sends a Telegram and reads the reply.</summary>
		private sealed class Connection : IDisposable
		{
			private readonly TcpClient client;

			public Connection(int port)
			{
				client = new TcpClient("127.0.0.1", port);
			}

			/// <summary>
			/// A telegram may span several reads, so bytes are fed until Add reports it complete. A
			/// close before that throws IOException.
			/// </summary>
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
				// No session exists before the login, so the session id is sent empty.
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

		/// <summary>
		/// nameValues alternate name and value. An odd count makes nameValues[i + 1] go out of
		/// range. ?ShopCode is always added first.
		/// </summary>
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

		/// <summary>Logs the program's own controller in, as the login screen does.</summary>
		private static CommunicationController LogIn()
		{
			CommunicationController controller = ResourceManager.CommunicationController;
			string sessionId;
			Assert.True(controller.Connect());
			Assert.True(controller.Login(SHOP, PASSWORD, "", out sessionId));
			// The shop's code and password are kept as the login screen leaves them.
			ResourceManager.Shop.Code = SHOP;
			ResourceManager.Shop.ShopPassword = PASSWORD;
			return controller;
		}

		private static BinaryResponse Response(Telegram reply)
		{
			// Only an OK reply is parsed. Any other response fails the test here.
			Assert.Equal(Telegram.RESPONSE_OK, reply.Response);
			return BinaryResponse.Create(reply.DataBuffer);
		}

		[Fact]
		public void ALoginWithTheStoredPasswordGetsASessionAndAWrongOneIsRefused()
		{
			CommunicationController controller = ResourceManager.CommunicationController;
			string sessionId;
			Assert.True(controller.Connect());

			// A refused login sets the Authentication error, and the same connection then accepts
			// the right password.
			Assert.False(controller.Login(SHOP, "wrong", "", out sessionId));
			Assert.Equal(CommunicationError.Authentication, controller.Error);
			Assert.True(controller.Login(SHOP, PASSWORD, "", out sessionId));
			Assert.False(string.IsNullOrEmpty(sessionId));
		}

		[Fact]
		public void TheCustomerListTakesTheClientsConditionsAndOrder()
		{
			LogIn();
			CustomerDao dao = CustomerDao.Create();
			// WHERE keeps the two 山田 customers and HAVING keeps those without slips. Remark DESC
			// puts SP-3 (太郎) before SP-1 (花子). The joined name is read through the NameS alias
			// into Surname.
			foreach (string[] person in new[] { new[] { "山田", "花子", "SP-1" }, new[] { "佐藤", "一郎", "SP-2" }, new[] { "山田", "太郎", "SP-3" } })
			{
				Customer customer = new Customer();
				customer.Name = new Name(person[0], person[1]);
				customer.Remark = person[2];
				Assert.True(dao.Insert(customer, true) >= 0);
			}
			HashtableList conditions = new HashtableList();
			conditions.Add("WHERE", new System.Collections.Generic.List<string> { "CST.NameS = '山田'" });
			conditions.Add("HAVING", new System.Collections.Generic.List<string> { "IFNULL(SLPS.SLP_COUNT,0) = 0" });
			System.Collections.Generic.IList<Customer> found = dao.GetList(new[] { "CST.CustomerCode", "CONCAT(CST.NameS, CST.NameF) AS NameS" },
				conditions, new[] { "CST.Remark DESC" }, new[] { "CustomerCode", "NameS" }, 0, 0);
			Assert.Equal(new[] { "山田太郎", "山田花子" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(found, c => c.Name.Surname)));
		}

		[Fact]
		public void AProcedureListIsPagedAndCountsEveryRow()
		{
			LogIn();
			CustomerDao dao = CustomerDao.Create();
			foreach (string remark in new[] { "A", "B", "C" })
			{
				Customer customer = new Customer();
				customer.Name = new Name("山田", remark);
				customer.Remark = remark;
				Assert.True(dao.Insert(customer, true) >= 0);
			}
			HashtableList conditions = new HashtableList();
			conditions.Add("WHERE", new List<string>());
			conditions.Add("HAVING", new List<string>());

			// Sorted by remark as A, B, C, a page of 1 starting after 1 row holds only B. MaxCount
			// still counts all 3.
			IList<Customer> page = dao.GetList(new[] { "CST.CustomerCode", "CST.Remark" }, conditions, new[] { "CST.Remark" }, new[] { "CustomerCode", "Remark" }, 1, 1);

			Assert.Equal(new[] { "B" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(page, c => c.Remark)));
			Assert.Equal(3, dao.MaxCount);
		}

		[Fact]
		public void AnExportIsFetchedByFtpAndItsAccountEndsWhenTaken()
		{
			LogIn();
			RegisterInOutDao dao = RegisterInOutDao.Create();
			RegisterInOut row = new RegisterInOut();
			row.RegisterCode = "1";
			row.HistoryNumber = "1";
			row.InOutKind.Kind = "I";
			row.TargetDate = DateTime.Today;
			row.TargetTime = new Time(10, 0);
			row.OpenDate = DateTime.Today;
			row.OpenTime = new Time(10, 0);
			row.UserCode = "0000000";
			row.Money = 500;
			row.Remark = "釣銭";
			Assert.True(dao.Insert(row));
			// The export arrives gzipped and encrypted: unzipping gives inout.csv.enc, and
			// decrypting it gives inout.csv.
			string gz = Path.Combine(directory, "inout.csv.enc.gz");

			ExportInfo info = dao.ExportDownload(new List<string> { "RIO.Money", "RIO.Remark" },
				new IList<string>[] { new List<string> { "RIO.InOutKind = 'I'" }, new List<string>() }, new List<string> { "RIO.HistoryNumber" }, gz);

			Assert.NotNull(info);
			TextUtil.ReadFromGzipFile(gz, Path.Combine(directory, "inout.csv.enc"), FileMode.Append);
			Assert.True(CryptoUtil.DecryptFile(Path.Combine(directory, "inout.csv.enc"), FileMode.Append));
			// Only the two chosen columns of the kind-I row appear, Money first, in Shift_JIS with
			// CRLF line ends.
			Assert.Equal("500,釣銭\r\n", File.ReadAllText(Path.Combine(directory, "inout.csv"), Encoding.GetEncoding("shift_jis")));
			// After the account is disposed, the same FTP login must fail, and WebClient then
			// throws WebException.
			Assert.True(dao.ExportUserDispose(info));
			using (WebClient ftp = new WebClient())
			{
				ftp.Credentials = new NetworkCredential(info.FtpUser, info.FtpPass);
				Assert.Throws<WebException>(() => ftp.DownloadData("ftp://127.0.0.1/" + info.FileTag + SHOP + "_" + info.FileKey + info.FileExtension));
			}
		}

		[Fact]
		public void AnImportTakesItsCustomersButNotAMemberCodeTheShopHolds()
		{
			LogIn();
			Customer held = new Customer();
			held.Name = new Name("山田", "花子");
			held.MemberCode = "M1";
			// The shop already holds member code M1, so the import's second line clashes with it.
			Assert.True(CustomerDao.Create().Insert(held, false) >= 0);
			CustomerImpDao dao = CustomerImpDao.Create();
			CustomerImpHistory history = dao.CreateNewCustomerImpHistory();
			// The uploaded file's lines, as the import's upload step leaves them.
			foreach (string[] line in new[] { new[] { "1", "C901", "M2", "佐藤" }, new[] { "2", "C902", "M1", "鈴木" } })
			{
				using (Mono.Data.Sqlite.SqliteCommand command = server.Database.Connection.CreateCommand())
				{
					command.CommandText = "INSERT INTO TempCustomer (ShopCode, HistoryNumber, RowNumber, CustomerCode, MemberCode, NameS, BirthYear, BirthMonth, BirthDay, RowID) VALUES (@ShopCode, @HistoryNumber, @RowNumber, @CustomerCode, @MemberCode, @NameS, 0, 0, 0, @RowNumber)";
					command.Parameters.AddWithValue("@ShopCode", SHOP);
					command.Parameters.AddWithValue("@HistoryNumber", history.HistoryNumber);
					command.Parameters.AddWithValue("@RowNumber", line[0]);
					command.Parameters.AddWithValue("@CustomerCode", line[1]);
					command.Parameters.AddWithValue("@MemberCode", line[2]);
					command.Parameters.AddWithValue("@NameS", line[3]);
					command.ExecuteNonQuery();
				}
			}

			IList<HashtableList> errors = (IList<HashtableList>)dao.CustomerImp(history.HistoryNumber, 10);

			// One error row is returned per refused line, and it carries the clashing member code.
			Assert.Equal("M1", Assert.Single(errors)["MemberCode"]);
			Assert.Equal("佐藤", CustomerDao.Create().GetCustomer("C901", true).Name.Surname);
			// The whole clashing line is refused, not only its member code.
			Assert.Null(CustomerDao.Create().GetCustomer("C902", true));
		}

		[Fact]
		public void AnOperatorAddedThroughUserDaoIsReadBackThroughEmployeeDao()
		{
			LogIn();
			Employee employee = new Employee();
			employee.EmployeeCode = "0000001";
			employee.Name.Surname = "山田";
			employee.WorkTime = new Time(9, 0);
			employee.LeaveTime = new Time(18, 0);
			Assert.Equal(1, EmployeeDao.Create().Insert(employee));
			User user = new User();
			user.UserCode = "001";
			user.UserName = "yamada";
			user.UserPassword = "";
			user.EmployeeCode = "0000001";
			// The user is linked to the employee through EmployeeCode, which is how
			// GetFullEmployee finds it.
			Assert.Equal(1, UserDao.Create().Insert(user));

			Employee read = EmployeeDao.Create().GetFullEmployee("0000001");

			Assert.Equal("山田", read.Name.Surname);
			Assert.Equal("yamada", read.User.UserName);
		}

		[Fact]
		public void AnUpdateWithAnOldRowIdChangesNothingAndSaysSo()
		{
			LogIn();
			ShopDao dao = ShopDao.Create();
			Shop shop = dao.GetShop();
			// A RowID that matches no stored row makes the update touch nothing.
			shop.RowID = "stale";
			shop.Root.UserPassword = "root";

			Assert.Equal(-1, dao.UpdateRootPassword(shop));
			Assert.True(dao.IsNotResult());
			// The root password keeps its stored empty value.
			Assert.Equal("", ShopDao.Create().GetShop().Root.UserPassword);
		}

		[Fact]
		public void AnEndedSessionIsRefused()
		{
			CommunicationController controller = LogIn();
			Assert.True(controller.Logout());

			ShopDao dao = ShopDao.Create();
			// After logout, a DAO call returns null and the controller records a session error.
			Assert.Null(dao.GetShop());
			Assert.False(dao.IsSession());
			Assert.Equal(CommunicationError.Session, controller.Error);
		}

		[Fact]
		public void AForcedLoginEndsTheShopsOtherSessions()
		{
			CommunicationController controller = LogIn();
			CommunicationController other = new CommunicationController();
			string sessionId;
			Assert.True(other.Connect());
			// A forced login on a second connection ends the first one's session, so the first
			// controller's next call fails.
			Assert.True(other.ForcedLogin(SHOP, PASSWORD, "", out sessionId));

			Assert.Null(ShopDao.Create().GetShop());
			Assert.Equal(CommunicationError.Session, controller.Error);
			other.Disconnect();
		}

		[Fact]
		public void TheMainWindowTotalsAreSummedFromTheStoredSlips()
		{
			using (Connection connection = new Connection(server.Port))
			{
				connection.Login(Telegram.KIND_AUTHENTICATION, PASSWORD);
				string today = DateTime.Today.ToString("yyyy/MM/dd");
				// The menu totals sum to 3000 + 5000 = 8000, goods to 1000 + 0 = 1000, and price
				// to 4000 + 5000 = 9000.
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
				// Of the eight result sets, the fourth holds today's totals.
				VirtualDataReader day = readers[3];
				Assert.True(day.Read());
				Assert.Equal("8000", day["MT"]);
				Assert.Equal("1000", day["GT"]);
				Assert.Equal("9000", day["TT"]);
			}
		}

		[Fact]
		public void EachNewSlipNumberIsOneAboveTheLastAndACheckedOneIsKeptUnlessTaken()
		{
			LogIn();
			InternalLatestNumberDao dao = InternalLatestNumberDao.Create();
			Assert.Equal(1, dao.GetNewSlipNumber().LatestCodeNumber);
			Assert.Equal(2, dao.GetNewSlipNumber().LatestCodeNumber);
			// Reservation numbers are counted apart from slip numbers and start again at 1.
			Assert.Equal(1, dao.GetNewReserveNumber().LatestCodeNumber);
			// The number just handed out is kept when the slip is saved with it.
			Assert.Equal(2, dao.CheckSlipNumber("0002").LatestCodeNumber);
			// The latest is 2 here, so "0002" above keeps 2. 50 is higher and is kept, becoming
			// the latest. 10 is below it and is replaced by 51.
			Assert.Equal(50, dao.CheckSlipNumber("50").LatestCodeNumber);
			Assert.Equal(51, dao.CheckSlipNumber("10").LatestCodeNumber);
		}
	}
}
