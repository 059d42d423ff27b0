using System;
using System.Collections.Generic;
using System.IO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Stubs.CloudServer;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// 003's client core: the configuration files ResourceManager loads and saves, and the
	/// schedule rules (plan days, a shop day's schedule list).
	/// </summary>
	[Collection("ResourceManager")]
	public class ClientCoreTests
	{
		private static string ConfigFile(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
		}

		[Fact]
		public void ShippedClientConfigsSendTheClientToTheLocalServer()
		{
			ResourceManager.LoadClientConfig();
			ResourceManager.LoadClientConfigs();

			ClientConfigs._Server[] servers = ResourceManager.GetCurServers();
			Assert.Single(servers);
			Assert.Equal("127.0.0.1", servers[0].Host);
			Assert.Equal(18080, servers[0].Port);
			Assert.Equal(300, ResourceManager.ClientConfig.NewworkSettings.ShortTimeout);
		}

		[Fact]
		public void UserSettingsAndLoginSurviveSaveAndReload()
		{
			ResourceManager.LoadUserConfig();
			ResourceManager.LoadUserConfigs();
			ResourceManager.UserConfig.Init.DefaultUser = "0000123";
			ResourceManager.UserConfigs.Login.SessionId = "S-42";
			Assert.True(ResourceManager.SaveUserConfig());
			Assert.True(ResourceManager.SaveUserConfigs());

			ResourceManager.LoadUserConfig();
			ResourceManager.LoadUserConfigs();
			Assert.Equal("0000123", ResourceManager.UserConfig.Init.DefaultUser);
			Assert.Equal("S-42", ResourceManager.UserConfigs.Login.SessionId);
		}

		[Fact]
		public void UnreadableUserSettingsAreReplacedByDefaults()
		{
			File.WriteAllText(ConfigFile(UserConfig.FILE_NAME), "not xml");

			ResourceManager.LoadUserConfig();

			Assert.Equal("0000000", ResourceManager.UserConfig.Init.DefaultUser);
			Assert.NotNull(UserConfig.Load(ConfigFile(UserConfig.FILE_NAME)));
		}

		[Fact]
		public void ToolSettingsAreWrittenAndReadBack()
		{
			string file = ConfigFile("ToolTest.config");
			Assert.True(ToolConfig.Save(file, new ToolConfig()));
			Assert.NotNull(ToolConfig.Load(file));
		}

		[Fact]
		public void MenuRightsFollowTheOperatorsFlags()
		{
			User clerk = new User();
			clerk.UserCode = "0000001";
			clerk.AuthorizeFlag = new AuthorizeFlag("".PadRight(92, '0') + "1");
			try
			{
				ResourceManager.CurrentUser = null;
				Assert.False(ResourceManager.IsRightMenu(92));

				ResourceManager.CurrentUser = clerk;
				Assert.True(ResourceManager.IsRightMenu(92));
				Assert.False(ResourceManager.IsRightMenu(91));
				Assert.False(ResourceManager.IsRightOption());
				Assert.False(ResourceManager.IsMainUser);

				ResourceManager.CurrentUser = new Root();
				Assert.True(ResourceManager.IsRightMenu(91));
				Assert.True(ResourceManager.IsRightOption());
				Assert.True(ResourceManager.IsMainUser);
			}
			finally
			{
				ResourceManager.CurrentUser = null;
			}
		}

		[Fact]
		public void WeeklyPlanFollowsItsWeekInterval()
		{
			// Every other week on Mondays, from Monday 2024/01/01 to 2024/03/31.
			ShopPlan plan = new ShopPlan(new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
			plan.PlanTermKind = PlanTermKind.EveryWeek;
			plan.DayOfWeekFlag = new DayOfWeekFlag("0100000");
			plan.WeekInterval = 2;

			Assert.True(plan.IncludeTargetDay(new DateTime(2024, 1, 1)));
			Assert.False(plan.IncludeTargetDay(new DateTime(2024, 1, 8)));
			Assert.True(plan.IncludeTargetDay(new DateTime(2024, 1, 15)));
			Assert.False(plan.IncludeTargetDay(new DateTime(2024, 1, 16)));
			Assert.False(plan.IncludeTargetDay(new DateTime(2024, 4, 8)));
		}

		[Fact]
		public void YearlySpanPlanRunsAcrossNewYear()
		{
			// 12/25 to 1/5 every year, with no end date.
			ShopPlan plan = new ShopPlan(new DateTime(2024, 1, 1), SalonFactoryCommon.NULL_DATE);
			plan.PlanTermKind.Kind = PlanTermKind.CodeEveryYearSpan;
			plan.TermStartMonth = 12;
			plan.TermStartDay = 25;
			plan.TermEndMonth = 1;
			plan.TermEndDay = 5;

			Assert.True(plan.IncludeTargetDay(new DateTime(2030, 12, 31)));
			Assert.True(plan.IncludeTargetDay(new DateTime(2031, 1, 5)));
			Assert.False(plan.IncludeTargetDay(new DateTime(2031, 1, 6)));
			Assert.False(plan.IncludeTargetDay(new DateTime(2023, 12, 28)));
		}

		[Fact]
		public void MonthWeekPlanTakesTheNthWeekdayOfTheMonth()
		{
			// The second Tuesday of each month.
			ShopPlan plan = new ShopPlan(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
			plan.PlanTermKind = PlanTermKind.EveryMonthWeek;
			plan.DayOfWeekFlag = new DayOfWeekFlag("0010000");
			plan.WeekNumber = 2;

			Assert.True(plan.IncludeTargetDay(new DateTime(2024, 10, 8)));
			Assert.False(plan.IncludeTargetDay(new DateTime(2024, 10, 1)));
			Assert.False(plan.IncludeTargetDay(new DateTime(2024, 10, 15)));
		}

		[Fact]
		public void OpenShopDayListsBusinessThenReserveThenFreePlans()
		{
			VirtualHolidayFlag flag = new VirtualHolidayFlag();
			ShopDaySchedule day = new ShopDaySchedule(new DateTime(2024, 3, 6));
			day.SetVirtualHolidayChars(flag, 6);
			day.BusinessSchedule.ExistPlan = true;
			day.ReserveSchedule.ExistPlan = true;
			Schedule free = new Schedule(Schedule.ScheduleTypes.FreePlan);
			day.FreeScheduleList = new List<Schedule> { free };

			IList<Schedule> list = day.GetScheduleList();

			Assert.False(day.IsVirtualHolidayGroup());
			Assert.Equal(3, list.Count);
			Assert.True(list[0].IsBusiness());
			Assert.True(list[1].IsReserve());
			Assert.True(list[2].IsFreePlan());
		}
	}

	/// <summary>
	/// A shop DAO through ResourceManager's CommunicationController to the stand-in server,
	/// started in-process on a free port with its own database.
	/// </summary>
	[Collection("ResourceManager")]
	public sealed class ClientDaoTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private readonly string directory;
		private readonly DataServer server;

		public ClientDaoTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "clientdao-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			ResourceManager.LoadClientConfig();
			ResourceManager.LoadClientConfigs();
			ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Port = server.Port;
		}

		public void Dispose()
		{
			TestServer.Stop(server, directory);
		}

		/// <summary>
		/// Logs in as the program does and reads the shop; the shop-time cache is read again
		/// from this test's server.
		/// </summary>
		private static void LogIn()
		{
			CommunicationController controller = ResourceManager.CommunicationController;
			string sessionId;
			Assert.True(controller.Connect());
			Assert.True(controller.Login(SHOP, PASSWORD, "", out sessionId));
			ResourceManager.Shop.Code = SHOP;
			ResourceManager.Shop.ShopPassword = PASSWORD;
			ResourceManager.Shop = ShopDao.Create().GetShop();
			ShopTimeDao.Create().Initialize();
		}

		/// <summary>
		/// Base hours 10:00-19:00, taking reservations until 18:00.
		/// </summary>
		private static List<ShopTime> BaseHours()
		{
			ShopTime business = new ShopTime();
			business.WeekKind = WeekKind.Base;
			business.BRKind = BusinessReserveKind.Business;
			business.StartTime = new Time(10, 0);
			business.EndTime = new Time(19, 0);
			ShopTime reserve = business.Clone();
			reserve.BRKind = BusinessReserveKind.Reserve;
			reserve.EndTime = new Time(18, 0);
			return new List<ShopTime> { business, reserve };
		}

		[Fact]
		public void ShopDaoReadsTheLoggedInShop()
		{
			CommunicationController controller = ResourceManager.CommunicationController;
			string sessionId;
			Assert.True(controller.Connect());
			Assert.True(controller.Login(SHOP, PASSWORD, "", out sessionId));
			Assert.NotEqual("", sessionId);
			ResourceManager.Shop.Code = SHOP;
			ResourceManager.Shop.ShopPassword = PASSWORD;

			ShopDao dao = ShopDao.Create();
			Shop shop = dao.GetShop();

			Assert.False(dao.IsError());
			Assert.NotNull(shop);
			Assert.Equal(SHOP, shop.Code);
			Assert.NotEqual("", shop.RowID);
			Assert.True(controller.Logout());
		}

		[Fact]
		public void StartupDataLoadsAfterLogin()
		{
			LogIn();
			// A shop always has its base hours; the schedule logic builds every weekday from them.
			Assert.True(ShopDao.Create().Update(null, BaseHours(), null, null, null));

			// The fetches ApplicationForm makes after the login, in its order. The caches are
			// shared by the whole program, so each is read again from this server.
			ShopDao shopDao = ShopDao.Create();
			ResourceManager.Shop = shopDao.GetShop();
			Assert.False(shopDao.IsError());
			foreach (AbstractCacheDaoBase dao in new AbstractCacheDaoBase[] {
				EmployeeDao.Create(), UserDao.Create(), MenuDao.Create(), ReserveMenuDao.Create() })
			{
				dao.Initialize();
				Assert.False(dao.IsError(), dao.GetType().Name);
			}
			TimeScheduleLogic logic = TimeScheduleLogic.Create();
			logic.Initialize();
			Assert.False(logic.IsInitializeError());
			InternalHolidayDao holidays = InternalHolidayDao.Create();
			holidays.Initialize();
			Assert.False(holidays.IsError());
		}

		[Fact]
		public void ShopHolidayShowsOnTheSchedule()
		{
			LogIn();
			// Base hours, and 2031/03/05 closed.
			Assert.True(ShopDao.Create().Update(null, BaseHours(), null, null, null));
			Holiday holiday = new Holiday("2031");
			HolidayFlag flag = new HolidayFlag();
			flag.SetHoliday(5);
			holiday.SetMonthHolidayFlag(3, flag);
			Assert.Equal(1, HolidayDao.Create().Update(holiday));

			ScheduleLogic logic = ScheduleLogic.Create();
			logic.Initialize();
			OneDaySchedule closed = logic.GetOneDaySchedule(new DateTime(2031, 3, 5));
			OneDaySchedule open = logic.GetOneDaySchedule(new DateTime(2031, 3, 6));

			Assert.False(logic.IsInitializeError());
			Assert.True(closed.IsVirtualHolidayGroup());
			Assert.Equal(Schedule.VIRTUAL_HOLIDAY_SEQUENCE, closed.ShopDaySchedule.GetScheduleList()[0].Sequence);
			Assert.False(open.IsVirtualHolidayGroup());
			Assert.Equal("10:00", open.ShopBusinessTimeRanges[0].StartTime.ToString());
			Assert.Equal("19:00", open.ShopBusinessTimeRanges[0].EndTime.ToString());
		}

		[Fact]
		public void WeekdaysSharingHoursAreGroupedAndOthersFollowTheBaseHours()
		{
			LogIn();
			List<ShopTime> times = new List<ShopTime>();
			foreach (object[] row in new object[][] {
				new object[] { WeekKind.Base, 10, 19 }, new object[] { WeekKind.Monday, 11, 20 },
				new object[] { WeekKind.Tuesday, 11, 20 }, new object[] { WeekKind.Saturday, 9, 17 } })
			{
				ShopTime time = new ShopTime();
				time.WeekKind = (WeekKind)row[0];
				time.BRKind = BusinessReserveKind.Business;
				time.StartTime = new Time((int)row[1], 0);
				time.EndTime = new Time((int)row[2], 0);
				times.Add(time);
			}
			Assert.True(ShopDao.Create().Update(null, times, null, null, null));

			ShopTimeDao dao = ShopTimeDao.Create();
			dao.Initialize();
			IDictionary<TimeRange, IList<WeekKind>> groups = dao.GetTimeRangeCollection();

			Assert.Equal(2, groups.Count);
			foreach (KeyValuePair<TimeRange, IList<WeekKind>> group in groups)
			{
				Assert.Equal(group.Key.StartTime.Hour == 11 ? 2 : 1, group.Value.Count);
			}
			Assert.Equal(10, dao.GetShopFirstTime(WeekKind.Sunday, BusinessReserveKind.Business).Hour);
			Assert.Equal(19, dao.GetShopLastTime(WeekKind.Sunday, BusinessReserveKind.Reserve).Hour);
		}

		[Fact]
		public void ADroppedConnectionIsReopenedAndLoggedInAgain()
		{
			LogIn();
			ResourceManager.LoadUserConfigs();
			ResourceManager.UserConfigs.Login.SessionId = "";
			ResourceManager.CommunicationController.Disconnect();

			ShopDao dao = ShopDao.Create();
			Shop shop = dao.GetShop();

			Assert.False(dao.IsError());
			Assert.NotNull(shop);
			Assert.NotEqual("", ResourceManager.UserConfigs.Login.SessionId);
		}

		[Fact]
		public void AReadStartedWhileAReplyIsAwaitedDoesNotSwapTheReplies()
		{
			LogIn();
			Assert.Equal(1, HolidayDao.Create().Update(new Holiday("2031")));
			string rowId = ShopDao.Create().GetShop().RowID;
			// The wait for the shop's reply pumps messages, so a queued UI call reads the holidays.
			using (System.Windows.Forms.Control control = new System.Windows.Forms.Control())
			{
				control.CreateControl();
				control.BeginInvoke((Action)delegate { HolidayDao.Create().GetHoliday(2031, false); });

				Shop shop = ShopDao.Create().GetShop();

				Assert.Equal(rowId, shop.RowID);
			}
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			CommunicationController controller = ResourceManager.CommunicationController;
			string sessionId;
			Assert.True(controller.Connect());

			Assert.False(controller.Login(SHOP, "wrong", "", out sessionId));
			Assert.Equal(CommunicationError.Authentication, controller.Error);
		}
	}
}
