using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Main.Schedules;
using Cloud.SalonFactory.Main.Schedules.Controls;
using Cloud.SalonFactory.Stubs.CloudServer;
using Mono.Data.Sqlite;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// Schedules (menu 74): the shop schedule screen's own save against the stand-in server, and
	/// the schedule logic that reads the plans back; the rule that refuses a periodic plan with no
	/// day in its span.
	/// </summary>
	[Collection("client")]
	public sealed class ReserveTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
		private readonly string directory;
		private readonly DataServer server;

		public ReserveTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "reservetests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(directory);
			ServerSettings settings = new ServerSettings();
			settings.Port = 0;
			settings.Database = Path.Combine(directory, "test.db");
			settings.ShopCode = SHOP;
			settings.ShopPassword = PASSWORD;
			settings.DataDirectory = AppDomain.CurrentDomain.BaseDirectory;
			server = new DataServer(settings);
			server.Start();
			ClientConfigs._Server local = new ClientConfigs._Server();
			local.Host = "127.0.0.1";
			local.Port = server.Port;
			ResourceManager.ClientConfigs.NewworkSettings.MainServers = new ClientConfigs._Server[] { local };
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			// The schedule option is taken in this test's own database only.
			using (SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = "INSERT INTO OptionUse (ShopCode, OptionID, ApplicationDate, License, RowID) VALUES (@ShopCode, 'SCH', '', '', '1')";
				command.Parameters.AddWithValue("@ShopCode", SHOP);
				command.ExecuteNonQuery();
			}
			// The shop's base hours (week kind 0), as the shop screen stores them.
			foreach (string brKind in new string[] { BusinessReserveKind.BUSINESS, BusinessReserveKind.RESERVE })
			{
				using (SqliteCommand command = server.Database.Connection.CreateCommand())
				{
					command.CommandText = "INSERT INTO ShopTime (ShopCode, WeekKind, BRKind, StartTime, EndTime, RowID) VALUES (@ShopCode, '0', @BRKind, '10:00', '19:00', '1')";
					command.Parameters.AddWithValue("@ShopCode", SHOP);
					command.Parameters.AddWithValue("@BRKind", brKind);
					command.ExecuteNonQuery();
				}
			}
			OptionDao.Create().SetOption();
			ShopTimeDao.Create().Initialize();
			ShopPlanDao.Create().Initialize();
		}

		public void Dispose()
		{
			ResourceManager.Option.IsSchedule = false;
			ResourceManager.CommunicationController.Disconnect();
			server.Dispose();
			Directory.Delete(directory, true);
		}

		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, ANY).GetValue(target);
		}

		/// <summary>Clicks a menu of the screen's DefaultMenu.</summary>
		private static void Click(object form, DefaultMenu.MenuType type)
		{
			MenuClickEventArgs e = new MenuClickEventArgs();
			e.Id = DefaultMenu.GetMenuId(type);
			form.GetType().GetMethod("defaultMenu_MenuClick", ANY).Invoke(form, new object[] { form, e });
		}

		[Fact]
		public void ShopHolidayEnteredOnTheShopScheduleIsThatDaysShopPlan()
		{
			DateTime day = DateTime.Today.AddDays(10);
			using (ScheduleShopForm form = new ScheduleShopForm(DetailMode.New, new ShopPlan(day, day), EntranceMode.OtherDetail))
			{
				form.Show();
				Field<ShopPlanKindControl>(form, "shopPlanKindControl").SetKind(ShopPlanKind.Holiday, ShopPlanReasonKind.None);
				Click(form, DefaultMenu.MenuType.Insert);
				Assert.Equal(DetailResult.Inserted, form.Result);
			}

			ScheduleLogic logic = ScheduleLogic.Create();
			logic.InitializePlans();
			Schedule closed = logic.ReNewOneDaySchedule(day).ShopDaySchedule.BusinessSchedule;
			Schedule open = logic.ReNewOneDaySchedule(day.AddDays(1)).ShopDaySchedule.BusinessSchedule;
			Assert.True(closed.ExistPlan);
			Assert.False(open.ExistPlan);
			// The holiday leaves the day without business hours; the next day keeps the shop's.
			Assert.Empty(logic.GetShopBusinessTimeRanges(day) ?? new List<TimeRange>());
			Assert.Single(logic.GetShopBusinessTimeRanges(day.AddDays(1)));
		}

		[Fact]
		public void PeriodicPlanWithNoDayInItsSpanIsRefused()
		{
			// The 30th of each month, but only within February: no day matches.
			DateTime start = new DateTime(DateTime.Today.Year + 1, 2, 1);
			using (ScheduleShopForm form = new ScheduleShopForm(DetailMode.New, new ShopPlan(start, start.AddDays(26)), EntranceMode.OtherDetail))
			{
				form.Show();
				Field<ShopPlanKindControl>(form, "shopPlanKindControl").SetKind(ShopPlanKind.Holiday, ShopPlanReasonKind.None);
				PeriodicalTargetControl periodical = Field<PeriodicalTargetControl>(form, "periodicalTargetControl");
				periodical.SetPlanTermKind(PlanTermKind.EveryMonth);
				periodical.SetDate(PlanTermKind.EveryMonth, 0, 30, 0, 30);
				Click(form, DefaultMenu.MenuType.Insert);
				Assert.NotEqual(DetailResult.Inserted, form.Result);
			}

			ShopPlanDao dao = ShopPlanDao.Create();
			dao.Initialize();
			Assert.Empty(dao.GetSubCollection());
		}
	}
}
