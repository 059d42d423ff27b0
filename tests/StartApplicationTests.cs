using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Main.Main.Controls;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Stubs.CloudServer;
using Mono.Data.Sqlite;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// The start after login: the loads of InitializeAfterAuthentication and the trial check (on the
	/// server's date), through ApplicationForm against the stand-in server.
	/// </summary>
	[Collection("ResourceManager")]
	public sealed class StartApplicationTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private readonly string directory;
		private readonly DataServer server;

		public StartApplicationTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "startapptests-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			TestServer.UseOnly(server);
		}

		public void Dispose()
		{
			TestServer.Stop(server, directory);
		}

		/// <summary>While a dialog of type T is open, answers it with the given result.</summary>
		internal static Timer Answer<T>(DialogResult answer) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T)
					{
						form.DialogResult = answer;
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>An ApplicationForm whose constructor (the whole interactive session) has not run.</summary>
		private static ApplicationForm Application0()
		{
			ApplicationForm form = (ApplicationForm)FormatterServices.GetUninitializedObject(typeof(ApplicationForm));
			typeof(ApplicationForm).GetField("waitForm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new WaitForm());
			return form;
		}

		private static bool Call(ApplicationForm form, string method)
		{
			return (bool)typeof(ApplicationForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
		}

		private void SetUseStartDate(DateTime date)
		{
			using (SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = "UPDATE Shop SET UseStartDate = @Date WHERE ShopCode = @ShopCode";
				command.Parameters.AddWithValue("@Date", date.ToString("yyyy/MM/dd HH:mm:ss"));
				command.Parameters.AddWithValue("@ShopCode", SHOP);
				command.ExecuteNonQuery();
			}
		}

		private void Execute(string sql)
		{
			using (SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = sql;
				command.Parameters.AddWithValue("@ShopCode", SHOP);
				command.Parameters.AddWithValue("@Today", DateTime.Today.ToString("yyyy/MM/dd"));
				command.ExecuteNonQuery();
			}
		}

		/// <summary>Logs in and runs the loads of InitializeAfterAuthentication.</summary>
		private ApplicationForm LoginAndLoad()
		{
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			ApplicationForm form = Application0();
			Assert.True(Call(form, "InitializeAfterAuthentication"));
			return form;
		}

		[Fact]
		public void LoginThenTheStartLoadsTheShop()
		{
			LoginAndLoad();
			Assert.Equal(SHOP, ResourceManager.Shop.Code);
			Assert.Equal(DateTime.Today, ResourceManager.Shop.UseStartDate.Date);
		}


		[Fact]
		public void WithinTheTrialTheNoticeLetsTheUserGoOnOrEnd()
		{
			ApplicationForm form = LoginAndLoad();
			SetUseStartDate(DateTime.Today.AddDays(-61));
			Assert.True(Call(form, "InitializeAfterAuthentication"));
			using (Answer<TrialExpirationForm>(DialogResult.OK))
			{
				Assert.True(Call(form, "IsUseStatusOK"));
			}
			using (Answer<TrialExpirationForm>(DialogResult.Cancel))
			{
				Assert.False(Call(form, "IsUseStatusOK"));
			}
		}

		[Fact]
		public void TheMainWindowShowsTheDayFromTheServer()
		{
			LoginAndLoad();
			Execute("INSERT INTO Reserve (ShopCode, ReserveNumber, ReserveDate, ReserveBusinessDate, StartTime, EndTime, InstateKind, CustomerKind, FreeCustomerNameS, FreeCustomerNameF, RowID) VALUES (@ShopCode, '0000000001', @Today, @Today, '17:00', '18:00', 'R', 'F', 'Sato', 'Keiko', '1')");
			Execute("INSERT INTO Slip (ShopCode, InDate, SlipNumber, InBusinessDate, CustomerKind, FreeCustomerNameS, SlipKind, InTime, OutTime, Price, MenuPrice, GoodsPrice, RowID) VALUES (@ShopCode, @Today, '0001', @Today, 'F', 'Suzuki', 'S', '10:00', '11:00', 5500, 4000, 1500, '1')");
			// TopForm is internal to the program: made and driven as ApplicationForm does.
			Type type = typeof(ApplicationForm).Assembly.GetType("Cloud.SalonFactory.Main.Main.TopForm");
			using (SalonFactoryFormBase top = (SalonFactoryFormBase)Activator.CreateInstance(type, new Root()))
			{
				Assert.False(top.IsInitializeError());
				type.GetMethod("View", new Type[] { typeof(DateTime) }).Invoke(top, new object[] { DateTime.Today });
				MainDao main = (MainDao)type.GetField("mainDao", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top);
				Assert.Equal(1, main.ReserveCounts[DateTime.Today.Day - 1]);
				Assert.Equal("Sato", Assert.Single(main.ReserveList).Customer.Name.Surname);
				Assert.Equal("Suzuki", Assert.Single(main.SlipList).Customer.Name.Surname);
				Assert.Equal("73%", main.Slips[4][1]);
			}
		}

		[Fact]
		public void ExitFromTheMenuAsksAndClosesTheMainWindow()
		{
			LoginAndLoad();
			Type type = typeof(ApplicationForm).Assembly.GetType("Cloud.SalonFactory.Main.Main.TopForm");
			using (SalonFactoryFormBase top = (SalonFactoryFormBase)Activator.CreateInstance(type, new Root()))
			{
				// Menu 0, entry 1: id 1, the exit.
				object menu = type.GetField("topMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top);
				menu.GetType().GetField("menuID").SetValue(menu, 0);
				menu.GetType().GetField("subMenuID").SetValue(menu, 1);
				int ticks = 0;
				int asked = 0;
				using (Timer click = new Timer())
				using (Timer answer = new Timer())
				{
					answer.Interval = 200;
					answer.Tick += (sender, e) =>
					{
						foreach (Form form in Application.OpenForms)
						{
							if (form is CloseMessageForm && form.Modal)
							{
								asked++;
								form.DialogResult = DialogResult.Yes;
								return;
							}
						}
					};
					click.Interval = 200;
					click.Tick += (sender, e) =>
					{
						// The start's loads pump messages too: nothing is clicked before the window shows.
						if (!top.Visible)
						{
							return;
						}
						ticks++;
						if (ticks == 2)
						{
							type.GetMethod("MenuClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(top, null);
						}
						else if (ticks == 30)
						{
							// The exit did not close it: closed here without the question.
							type.GetField("isForceClose", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(top, true);
							top.DialogResult = DialogResult.Abort;
						}
					};
					answer.Start();
					click.Start();
					type.GetMethod("ShowDialog", new Type[] { typeof(IWin32Window), typeof(DateTime) }).Invoke(top, new object[] { null, DateTime.Today });
				}
				Assert.Equal(1, asked);
				Assert.True(ticks < 30);
			}
		}

		[Fact]
		public void AfterTheTrialTheStartIsRefused()
		{
			ApplicationForm form = LoginAndLoad();
			SetUseStartDate(DateTime.Today.AddDays(-62));
			Assert.True(Call(form, "InitializeAfterAuthentication"));
			using (Answer<UserRegMessageForm>(DialogResult.OK))
			{
				Assert.False(Call(form, "IsUseStatusOK"));
			}
		}
	}
}
