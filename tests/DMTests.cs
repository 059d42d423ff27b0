using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.DM;
using Cloud.SalonFactory.Stubs.CloudServer;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// Direct mail screens against the stand-in server started in-process, and mail over SMTP to
	/// Debian's aiosmtpd started on a free local port, storing what it receives in a maildir.
	/// </summary>
	[Collection("ResourceManager")]
	public sealed class DMTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private readonly string directory;
		private readonly DataServer server;
		private Process smtp;

		public DMTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "dm-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			ResourceManager.LoadClientConfig();
			ResourceManager.LoadClientConfigs();
			ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Port = server.Port;
			string sessionId;
			Assert.True(ResourceManager.CommunicationController.Connect());
			Assert.True(ResourceManager.CommunicationController.Login(SHOP, PASSWORD, "", out sessionId));
			ResourceManager.Shop.Code = SHOP;
			ResourceManager.Shop.ShopPassword = PASSWORD;
			ResourceManager.Shop = ShopDao.Create().GetShop();
			ResourceManager.CurrentUser = new Root();
		}

		public void Dispose()
		{
			if (smtp != null && !smtp.HasExited)
			{
				smtp.Kill();
				smtp.WaitForExit(5000);
			}
			TestServer.Stop(server, directory);
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>Starts aiosmtpd on 127.0.0.1:port with a maildir and waits until it listens.</summary>
		private string StartSmtp(int port)
		{
			string maildir = Path.Combine(directory, "maildir");
			ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3",
				"-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + maildir);
			info.UseShellExecute = false;
			smtp = Process.Start(info);
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using (TcpClient client = new TcpClient("127.0.0.1", port)) { return maildir; }
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new Exception("aiosmtpd did not start");
		}

		private static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		private static void Call(object form, string name, params object[] args)
		{
			MethodInfo method = form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
			try
			{
				method.Invoke(form, args);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>Fills the mail server screen as a person would: the shop's address, the servers and the SMTP port.</summary>
		private static MailServerSettingForm ServerSettingForm(int smtpPort)
		{
			MailServerSettingForm form = new MailServerSettingForm();
			Assert.False(form.IsInitializeError());
			Field<MailControl>(form, "email").SetMail(new Mail("shop", "salon.example"));
			Field<LimitTextBox>(form, "nameTextBox").Text = "サロン";
			Field<LimitTextBox>(form, "pop3ServerNameTextBox").Text = "127.0.0.1";
			Field<LimitTextBox>(form, "smtpServerNameTextBox").Text = "127.0.0.1";
			Field<LimitTextBox>(form, "smtpPortNoTextBox").Text = smtpPort.ToString();
			return form;
		}

		private static string Decode(string encodedWords)
		{
			StringBuilder text = new StringBuilder();
			foreach (Match m in Regex.Matches(encodedWords, @"=\?iso-2022-jp\?B\?([^?]+)\?=", RegexOptions.IgnoreCase))
			{
				text.Append(Encoding.GetEncoding("iso-2022-jp").GetString(Convert.FromBase64String(m.Groups[1].Value)));
			}
			return text.ToString();
		}

		/// <summary>Registers a customer with an e-mail address through the register screen's own insert.</summary>
		private static void Register(string nameS, string kanaS, string user, DMSendKind dmMail)
		{
			using (Cloud.SalonFactory.Main.Customers.CustomerDetailForm form = new Cloud.SalonFactory.Main.Customers.CustomerDetailForm())
			{
				Call(form, "OnLoad", EventArgs.Empty);
				Field<NameControl>(form, "nameControl").SetName(new Name(nameS, "花子"));
				Field<KanaNameControl>(form, "kanaNameControl").SetName(new Name(kanaS, "ハナコ"));
				Field<SexKind2Control>(form, "sexKindControl").SetKind(SexKind.Female);
				Field<MailControl>(form, "EmailTextBox").SetMail(new Mail(user, "example.com"));
				Field<Cloud.SalonFactory.Main.Customers.Controls.DMSendKindControl>(form, "dmMailKindControl").SetKind(dmMail);
				Call(form, "InsertCustomer");
				Assert.Equal(Cloud.SalonFactory.Main.DetailResult.Inserted, form.Result);
			}
		}

		/// <summary>Picks every customer the DM target search's customer selection finds with its default condition (DM mail allowed).</summary>
		private static System.Collections.Generic.IList<Customer> ChooseByTheDefaultCondition()
		{
			using (Cloud.SalonFactory.Main.Customers.CustomerInfoForm search = new Cloud.SalonFactory.Main.Customers.CustomerInfoForm(
				Cloud.SalonFactory.Main.Customers.CustomerInfoForm.PanelMode.Easy, Cloud.SalonFactory.Main.Customers.CustomerInfoForm.FormMode.DMSelect, new System.Collections.Generic.List<Customer>()))
			{
				// Opening the search tab runs the search with the screen's default condition: DM mail allowed.
				Call(search, "customerITabControl_PanelIndexChanging", search, new PanelChangeEventArgs { CurrentIndex = 0, NextIndex = 4 });
				Assert.Equal(2, Field<FarPoint.Win.Spread.SheetView>(search, "customerSpread_Sheet").RowCount);
				Call(search, "selectAllButton_Click", search, EventArgs.Empty);
				Call(search, "chooseButton_Click", search, EventArgs.Empty);
				Call(search, "selectButton_Click", search, EventArgs.Empty);
				Assert.Equal(Cloud.SalonFactory.Main.DetailResult.Selected, search.Result);
				return search.CustomerList;
			}
		}

		[Fact]
		public void TargetSearchTakesTheCustomersTheConditionFindsIntoTheDMList()
		{
			Register("山田", "ヤマダ", "yamada", DMSendKind.Able);
			Register("佐藤", "サトウ", "sato", DMSendKind.Able);
			Register("鈴木", "スズキ", "suzuki", DMSendKind.Disable);

			System.Collections.Generic.IList<Customer> chosen = ChooseByTheDefaultCondition();

			using (DMTargetSearchForm form = new DMTargetSearchForm(null))
			{
				Assert.False(form.IsInitializeError());
				Call(form, "SetDMList", chosen);
				System.Collections.Generic.List<string> mails = new System.Collections.Generic.List<string>();
				foreach (Customer customer in (System.Collections.Generic.IList<Customer>)form.GetType().GetMethod("GetCustomerList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null))
				{
					mails.Add(customer.Mail.ToString());
				}
				mails.Sort();
				Assert.Equal(new[] { "sato@example.com", "yamada@example.com" }, mails);
			}
		}

		/// <summary>While a modal form of type T is open, hands it to the action (once per form).</summary>
		private static System.Windows.Forms.Timer WhenOpen<T>(Action<T> action) where T : System.Windows.Forms.Form
		{
			System.Collections.Generic.List<System.Windows.Forms.Form> done = new System.Collections.Generic.List<System.Windows.Forms.Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += (sender, e) =>
			{
				foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
				{
					if (form is T && form.Modal && !done.Contains(form))
					{
						done.Add(form);
						action((T)form);
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>Registers two customers and sends them a mail through the mail send screen and its confirm screen, with the DM option marked paid.</summary>
		private void AcceptMailing()
		{
			// The DM option is taken in this test's own database only.
			using (Mono.Data.Sqlite.SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = "INSERT INTO Employee (ShopCode, EmployeeCode, NameS, NameF, ActiveKind, RowID) VALUES (@ShopCode, '0000001', '佐藤', '美紀', '', '1')";
				command.Parameters.AddWithValue("@ShopCode", SHOP);
				command.ExecuteNonQuery();
			}
			TestServer.PayOption(server, SHOP, "DMA");
			EmployeeDao.Create().Initialize();
			try
			{
				Register("山田", "ヤマダ", "yamada", DMSendKind.Able);
				Register("佐藤", "サトウ", "sato", DMSendKind.Able);
				System.Collections.Generic.IList<Customer> customers = ChooseByTheDefaultCondition();

				bool closed = false;
				using (MailSendForm form = new MailSendForm(null, customers))
				// The confirm screen's send, then its "accepted" message; the send closes the confirm screen itself.
				using (WhenOpen<MailSendConfirmForm>(confirm => confirm.BeginInvoke(new Action(() =>
				{
					Call(confirm, "insertButton_Click", confirm, EventArgs.Empty);
					closed = !confirm.Visible;
					if (!closed) confirm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				}))))
				using (WhenOpen<MessageForm>(message => message.DialogResult = System.Windows.Forms.DialogResult.OK))
				{
					Assert.False(form.IsInitializeError());
					Field<EmployeeCodeControl>(form, "employeeCode").Code = "1";
					Field<Cloud.SalonFactory.Main.DM.Controls.MailMessageControl>(form, "mailMessageControl1").Subject = "春のご案内";
					Field<Cloud.SalonFactory.Main.DM.Controls.MailMessageControl>(form, "mailMessageControl1").Body = "新メニューのご案内です。";
					Call(form, "confirmButton_Click", form, EventArgs.Empty);
					Assert.Equal(Cloud.SalonFactory.Main.DetailResult.Inserted, form.Result);
					Assert.True(closed);
				}
			}
			finally
			{
				ResourceManager.Option.IsDM = false;
			}
		}

		[Fact]
		public void MailToTheTwoCustomersIsAcceptedAndTheSentListAndHistoryReadItBack()
		{
			AcceptMailing();

			// The accepted mail is the sent list's setting, and the history holds the two addressees.
			Assert.Equal("春のご案内", Assert.Single(DMMailSettingDao.Create().GetList()).Subject);
			using (DMHistorySearchForm history = new DMHistorySearchForm(DMHistorySearchForm.DMKindType.All))
			{
				Call(history, "Search", true);
				Assert.Equal(1, Field<FarPoint.Win.Spread.SheetView>(history, "spread_Sheet").RowCount);
			}
			DMHistoryDao dao = DMHistoryDao.Create();
			DMHistory read = dao.GetDMHistory(1);
			dao.SetDMHistoryDetails(read);
			Assert.Equal(2, read.Details.Count);
		}

		[Fact]
		public void TheServerSendsTheAcceptedMailingToTheTwoCustomersAndTheHistoryShowsThemSent()
		{
			int port = FreePort();
			string maildir = StartSmtp(port);
			using (MailServerSettingForm form = ServerSettingForm(port))
			{
				Call(form, "defaultMenu1_MenuClick", form, new MenuClickEventArgs { Id = "IN" });
			}
			AcceptMailing();

			string[] mails = new string[0];
			for (int i = 0; i < 150 && mails.Length < 2; i++)
			{
				Thread.Sleep(100);
				mails = Directory.Exists(Path.Combine(maildir, "new")) ? Directory.GetFiles(Path.Combine(maildir, "new")) : mails;
			}
			System.Collections.Generic.List<string> to = new System.Collections.Generic.List<string>();
			foreach (string file in mails)
			{
				string mail = File.ReadAllText(file);
				to.Add(Regex.Match(mail, @"<?([\w.]+@example\.com)", RegexOptions.Multiline).Groups[1].Value);
				Assert.Contains("shop@salon.example", Regex.Match(mail, "^From:.*$", RegexOptions.Multiline).Value);
				Assert.Equal("春のご案内", Decode(Regex.Match(mail, @"^Subject:(.*(\r?\n[ \t].*)*)", RegexOptions.Multiline).Groups[1].Value));
			}
			to.Sort();
			Assert.Equal(new[] { "sato@example.com", "yamada@example.com" }, to);

			DMHistoryDao dao = DMHistoryDao.Create();
			DMHistory read = null;
			for (int i = 0; i < 50 && (read == null || read.EmailSendEndDatetime == DateTime.MinValue); i++)
			{
				Thread.Sleep(100);
				read = dao.GetDMHistory(1);
			}
			Assert.NotEqual(DateTime.MinValue, read.EmailSendStartDatetime);
			dao.SetDMHistoryDetails(read);
			Assert.Equal(2, read.Details.Count);
			foreach (DMHistory.Detail detail in read.Details)
			{
				Assert.Equal("送信済", detail.EmailSendStatus.Name);
				Assert.Equal("春のご案内", detail.Subject);
			}
		}

		[Fact]
		public void MailServerScreenSendsItsTestMailOverSmtpAndSavesTheServer()
		{
			int port = FreePort();
			string maildir = StartSmtp(port);
			using (MailServerSettingForm form = ServerSettingForm(port))
			{
				Call(form, "settingTestButton_Click", form, EventArgs.Empty);
				Assert.Equal("送信しました", Field<MessageKindLabel>(form, "messageKindLabel1").Text);

				string[] mails = Directory.GetFiles(Path.Combine(maildir, "new"));
				Assert.Single(mails);
				string mail = File.ReadAllText(mails[0]);
				Assert.Contains("shop@salon.example", Regex.Match(mail, "^To:.*$", RegexOptions.Multiline).Value);
				string subject = Regex.Match(mail, @"^Subject:(.*(\r?\n[ \t].*)*)", RegexOptions.Multiline).Groups[1].Value;
				Assert.Equal("サロンファクトリー販促メール送信テスト", Decode(subject));

				Call(form, "defaultMenu1_MenuClick", form, new MenuClickEventArgs { Id = "IN" });
				// The mail send screen enables its test mail only when this screen reports a save.
				Assert.Equal(Cloud.SalonFactory.Main.DetailResult.Inserted, form.Result);
			}
			DMMailServerSetting saved = DMMailServerSettingDao.Create().GetDMMailServerSetting();
			Assert.Equal("127.0.0.1", saved.SMTPServerName);
			Assert.Equal(port, saved.SMTPPortNo);
			Assert.Equal("shop@salon.example", saved.Email.ToString());
		}

		[Fact]
		public void TestMailToAServerThatIsNotThereFailsAndIsNotReportedSent()
		{
			using (MailServerSettingForm form = ServerSettingForm(FreePort()))
			{
				Assert.ThrowsAny<SmtpException>(() => Call(form, "settingTestButton_Click", form, EventArgs.Empty));
				Assert.NotEqual("送信しました", Field<MessageKindLabel>(form, "messageKindLabel1").Text);
			}
		}

		[Fact]
		public void HistoryDetailReadsTheAddresseesBackAndSavesTheirReplies()
		{
			DMHistoryDao dao = DMHistoryDao.Create();
			DMHistory history = new DMHistory();
			history.DMHistoryNumber = dao.GetNewHistoryNumber();
			history.DMKind = DMKind.Label;
			history.Overview = "春のご案内";
			foreach (string code in new[] { "0000001", "0000002" })
			{
				DMHistory.Detail detail = new DMHistory.Detail();
				detail.Customer.CustomerCode = code;
				detail.ReplyKind = ReplyKind.None;
				history.Details.Add(detail);
			}
			Assert.True(dao.Insert(history));

			using (DMHistoryDetailForm form = new DMHistoryDetailForm(dao.GetDMHistory(history.DMHistoryNumber)))
			{
				Assert.False(form.IsInitializeError());
				Assert.Equal("春のご案内", Field<System.Windows.Forms.TextBox>(form, "overviewTextBox").Text);
				FarPoint.Win.Spread.SheetView sheet = Field<FarPoint.Win.Spread.SheetView>(form, "spread_Sheet");
				Assert.Equal(2, sheet.RowCount);
				sheet.Cells[1, 2].Value = ReplyKind.ComingShop.Kind;
				sheet.Cells[1, 3].Value = "来店あり";

				Call(form, "defaultMenu1_MenuClick", form, new MenuClickEventArgs { Id = "UP" });
				Assert.Equal(Cloud.SalonFactory.Main.DetailResult.Updated, form.Result);
			}

			DMHistory read = dao.GetDMHistory(history.DMHistoryNumber);
			dao.SetDMHistoryDetails(read);
			Assert.Equal(ReplyKind.ComingShop.Kind, read.Details[1].ReplyKind.Kind);
			Assert.Equal("来店あり", read.Details[1].Remark);
			Assert.Equal(1, dao.GetCountDictionary(read)[ReplyKind.ComingShop.Kind]);
		}

		[Fact]
		public void SavingHistoryDetailColumnsLeavesTheStaffSearchColumns()
		{
			System.Collections.Generic.List<string> staffCols = ResourceManager.UserConfig.EmployeeSearch.Cols;
			ResourceManager.UserConfig.EmployeeSearch.Cols = new System.Collections.Generic.List<string> { "Code", "Name" };
			try
			{
				DMHistoryDetailFieldList fields = new DMHistoryDetailFieldList(false);
				fields.InitializeFieldTableList();
				fields.SetConfigCols(new[] { (Cloud.SalonFactory.Main.Common.Field)fields.FieldTableList["CName"] });

				Assert.Equal(new[] { "Code", "Name" }, ResourceManager.UserConfig.EmployeeSearch.Cols);
			}
			finally
			{
				ResourceManager.UserConfig.EmployeeSearch.Cols = staffCols;
			}
		}
			[Fact]
		public void LabelPreviewLaysTheAddresseesOutFromTheChosenStartLabel()
		{
			System.Collections.Generic.List<Customer> customers = new System.Collections.Generic.List<Customer>();
			foreach (string name in new[] { "山田", "佐藤", "鈴木" })
			{
				Customer customer = new Customer();
				customer.Name.Surname = name;
				customer.Address = new Address();
				customer.Address.Name1 = "東京都千代田区";
				customers.Add(customer);
			}
			// A sheet of 2 x 5 labels of 89 x 48 mm, which fits on A4.
			ResourceManager.LabelConfig.Label.ColumnCount = 2;
			ResourceManager.LabelConfig.Label.RowCount = 5;
			using (LabelPrintForm form = new LabelPrintForm(customers))
			{
				Call(form, "previewButton_Click", form, EventArgs.Empty);
				Assert.Single(form.viewer.Document.Pages);

				// Starting on the sheet's last label, the second and third addressees go to a new sheet.
				Field<Numeric2>(form, "startRowNumeric").Value = ResourceManager.LabelConfig.Label.RowCount;
				Field<Numeric2>(form, "startColumnNumeric").Value = ResourceManager.LabelConfig.Label.ColumnCount;
				Call(form, "previewButton_Click", form, EventArgs.Empty);
				Assert.Equal(2, form.viewer.Document.Pages.Count);
			}
		}
	}
}
