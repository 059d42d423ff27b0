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
using Cloud.SalonFactory.Main.Reserves;
using Cloud.SalonFactory.Main.Reserves.Controls;
using Cloud.SalonFactory.Main.Schedules;
using Cloud.SalonFactory.Main.Slips;
using Cloud.SalonFactory.Main.Schedules.Controls;
using Cloud.SalonFactory.Stubs.CloudServer;
using FarPoint.Win.Spread;
using Mono.Data.Sqlite;
using System.Windows.Forms;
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
		/// <summary>
		/// Reflection with these flags reaches the screens' private controls and their menu
		/// handlers.
		/// </summary>
		private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
		private readonly string directory;
		private readonly DataServer server;

		public ReserveTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "reservetests-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			TestServer.UseOnly(server);
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			// The schedule option is taken in this test's own database only.
			TestServer.PayOption(server, SHOP, "SCH");
			// These DAOs are initialized after the login and option, so they load from this test's
			// new database.
			ShopTimeDao.Create().Initialize();
			ShopPlanDao.Create().Initialize();
		}

		public void Dispose()
		{
			// ResourceManager is static and outlives each test. It is reset so the next test in
			// the collection starts without a user or the schedule option.
			ResourceManager.Option.IsSchedule = false;
			ResourceManager.CurrentUser = null;
			TestServer.Stop(server, directory);
		}

		/// <summary>
		/// GetField returns null for a name the type does not declare, so a renamed control shows
		/// up here as a NullReferenceException.
		/// </summary>
		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, ANY).GetValue(target);
		}

		private void Sql(string sql)
		{
			using (SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = sql;
				command.Parameters.AddWithValue("@ShopCode", SHOP);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>A customer, a stylist taking reservations and two reservation menus.</summary>
		private void StoreCustomerStaffAndMenus()
		{
			Sql("INSERT INTO Customer (ShopCode, CustomerCode, MemberCode, CustomerRegKind, NameS, NameF, KanaNameS, KanaNameF, SexKind, BirthYear, BirthMonth, BirthDay, ActiveKind, Remark, RowID) VALUES (@ShopCode, '000000001', '1', '', '鈴木', '一郎', 'スズキ', 'イチロウ', '', '0', '0', '0', '', '', '1')");
			Sql("INSERT INTO Employee (ShopCode, EmployeeCode, EmployeeKind, NameS, NameF, WorkTime, LeaveTime, DesignateKind, ReservePossibleNumber, ActiveKind, PaidHoliday, Pay, RowID) VALUES (@ShopCode, '0000001', 'S', '山田', '花子', '10:00', '19:00', '', 2, '', 0, 0, '1')");
			Sql("INSERT INTO ReserveMenu (ShopCode, ReserveMenuCode, Name, Symbol, Remark, EnforceMinute, ActiveKind, PanelColorNumber, PanelOrderNumber, RowID) VALUES (@ShopCode, '001', 'カット', 'C', '', 60, '', 1, 1, '1'), (@ShopCode, '002', 'パーマ', 'P', '', 90, '', 2, 2, '1')");
			// These DAOs are initialized again so the rows written directly above are seen.
			EmployeeDao.Create().Initialize();
			ReserveMenuDao.Create().Initialize();
		}

		/// <summary>Books through the new reservation screen (menu 31) as a user fills it in.</summary>
		/// <summary>Stores the customer, staff and menus, books the customer at 11:00 on the day and reads the booking back.</summary>
		private Reserve BookFirstCustomer(DateTime day)
		{
			StoreCustomerStaffAndMenus();
			Assert.Equal(DetailResult.Inserted, Book(CustomerDao.Create().GetCustomer("000000001"), "0000001", day, new Time(11, 0), 0));
			ReserveDao reserveDao = ReserveDao.Create();
			// Taking the first reservation of the day assumes this booking is the only one on it.
			return reserveDao.GetReserveDetailDto(reserveDao.GetDateReserveList(day)[0]);
		}

		/// <summary>
		/// The menus are item indexes in the reservation menu list, not menu codes. Passing 0, 1
		/// checks both menus.
		/// </summary>
		private static DetailResult Book(Customer customer, string employeeCode, DateTime day, Time start, params int[] menus)
		{
			using (ReserveDetailForm form = new ReserveDetailForm(DetailMode.New, EntranceMode.MenuBar, new Reserve()))
			{
				form.Show();
				Field<CustomerControl>(form, "customerControl1").SetValue(customer, false);
				Field<EmployeeCodeControl>(form, "employeeCodeControl").Code = employeeCode;
				Field<Date>(form, "reserveDateControl").SetValue(day);
				ReserveMenuCheckedList list = Field<ReserveMenuCheckedList>(form, "reserveMenuCheckedList");
				TimeRangeControl range = Field<TimeRangeControl>(form, "timeRangeControl1");
				range.Start = start;
				foreach (int menu in menus)
				{
					list.SetItemChecked(menu, true);
				}
				// The result must be read before the using block disposes the form.
				Click(form, DefaultMenu.MenuType.Insert);
				return form.Result;
			}
		}

		/// <summary>Clicks a menu of the screen's DefaultMenu.</summary>
		private static void Click(object form, DefaultMenu.MenuType type)
		{
			MenuClickEventArgs e = new MenuClickEventArgs();
			e.Id = DefaultMenu.GetMenuId(type);
			// Screens name their menu handler differently, so both names are tried. If neither
			// exists, click is null and Invoke throws.
			MethodInfo click = form.GetType().GetMethod("defaultMenu_MenuClick", ANY) ?? form.GetType().GetMethod("defaultMenu1_MenuClick", ANY);
			click.Invoke(form, new object[] { form, e });
		}

		[Fact]
		public void TwoReservationsBookedOnTheScreenAreFoundByTheReservationSearch()
		{
			StoreCustomerStaffAndMenus();
			Customer customer = CustomerDao.Create().GetCustomer("000000001");
			DateTime day = DateTime.Today.AddDays(3);
			Assert.Equal(DetailResult.Inserted, Book(customer, "0000001", day, new Time(11, 0), 0));
			Assert.Equal(DetailResult.Inserted, Book(customer, "0000001", day, new Time(14, 0), 0, 1));

			// The operator picked at the start (the administrator) opens the search.
			ResourceManager.CurrentUser = new Root();
			using (ReserveSearchForm form = new ReserveSearchForm())
			{
				form.Show();
				Field<DateRangeControl>(form, "dateRangeControl").SetDate(day, day);
				form.GetType().GetMethod("Search", ANY).Invoke(form, new object[] { true });
				SheetView sheet = Field<SheetView>(form, "reserveListSpread_Sheet");
				Assert.Equal(2, sheet.RowCount);
				// Row 1 is the 14:00 booking, the one with both menus.
				Reserve second = (Reserve)sheet.Rows[1].Tag;
				Assert.Equal("鈴木", second.Customer.Name.Surname);
				Assert.Equal("山田", second.EmployeeName.Surname);
				// The two menus' 150 minutes set the end of the second booking.
				Assert.Equal(new Time(16, 30).ToString(), second.EndTime.ToString());
			}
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
			// ExistPlan is set only on the planned day. The next day must show no plan.
			Schedule closed = logic.ReNewOneDaySchedule(day).ShopDaySchedule.BusinessSchedule;
			Schedule open = logic.ReNewOneDaySchedule(day.AddDays(1)).ShopDaySchedule.BusinessSchedule;
			Assert.True(closed.ExistPlan);
			Assert.False(open.ExistPlan);
			// The holiday leaves the day without business hours; the next day keeps the shop's.
			Assert.Empty(logic.GetShopBusinessTimeRanges(day) ?? new List<TimeRange>());
			Assert.Single(logic.GetShopBusinessTimeRanges(day.AddDays(1)));
		}

		[Fact]
		public void ArrivalReceivedForABookingMarksItArrivedAndOpensItsSlip()
		{
			DateTime day = DateTime.Today.AddDays(1);
			Reserve booked = BookFirstCustomer(day);
			ReserveDao reserveDao = ReserveDao.Create();

			// The reservation's arrival, as the reservation screen's 来店 opens it.
			using (ComingShopForm form = new ComingShopForm(booked.Clone(), ReserveMode.Reserve, EntranceMode.OtherDetail))
			{
				form.Show();
				Click(form, DefaultMenu.MenuType.Insert);
				Assert.Equal(DetailResult.Inserted, form.Result);
			}

			Reserve arrived = reserveDao.GetDateReserveList(day)[0];
			// The arrival sets the reservation's arrival state and creates exactly one slip for
			// that day.
			Assert.True(arrived.InstateKind.IsIn());
			Assert.Single(SlipDao.Create().GetDateSlipList(day));
		}

		[Fact]
		public void EditsMadeBeforeCancellingAndRestoringABookingCanStillBeSaved()
		{
			DateTime day = DateTime.Today.AddDays(2);
			Reserve booked = BookFirstCustomer(day);
			ReserveDao reserveDao = ReserveDao.Create();

			using (ReserveDetailForm form = new ReserveDetailForm(DetailMode.Update, EntranceMode.MenuBar, booked))
			{
				form.Show();
				Field<TextBox>(form, "reserveRemarkTextBox").Text = "カラー希望";
				Click(form, DefaultMenu.MenuType.ReserveCancel);
				// The restore follows the cancel on the same open form, before any save.
				Click(form, DefaultMenu.MenuType.ReserveReturn);
				// The remark typed before the cancel is still unsaved, so the update stays offered.
				Assert.True(Field<DefaultMenu>(form, "defaultMenu").GetMenuEnabled(DefaultMenu.MenuType.Update));
				Click(form, DefaultMenu.MenuType.Update);
			}

			// The remark is read from the stored reservation, not from the form.
			Assert.Equal("カラー希望", reserveDao.GetReserveDetailDto(reserveDao.GetDateReserveList(day)[0]).Remark);
		}

		[Fact]
		public void StaffWorkPlanReplacesTheirWeeklyHoursWithinTheShopsReservationHours()
		{
			StoreCustomerStaffAndMenus();
			ScheduleLogic logic = ScheduleLogic.Create();
			logic.Initialize();
			Employee stylist = EmployeeDao.Create().GetActiveEmployeeList()[0];
			DateTime day = DateTime.Today.AddDays(5);
			List<WorkPlanEmployee> employees = new List<WorkPlanEmployee> { new WorkPlanEmployee(stylist) };
			using (ScheduleEmployeeForm form = new ScheduleEmployeeForm(DetailMode.New, new WorkPlan(day, day, employees), EntranceMode.OtherDetail))
			{
				form.Show();
				// The radio button is private to the kind control, so it is reached through that
				// control.
				Field<RadioButton>(Field<WorkPlanKindControl>(form, "workPlanKindControl"), "workRadio").Checked = true;
				TimeRangeControl range = Field<TimeRangeControl>(form, "timeRangeControl");
				range.Start = new Time(12, 0);
				range.End = new Time(21, 0);
				Click(form, DefaultMenu.MenuType.Insert);
				Assert.Equal(DetailResult.Inserted, form.Result);
			}

			logic.InitializePlans();
			// The plan's 12:00-21:00 is the stylist's work that day, and their reservable hours are
			// that work cut to the shop's reservation hours (9:00-18:00); the next day the stylist's
			// weekly 10:00-19:00 is cut the same way.
			WorkDaySchedule planned = logic.ReNewOneDaySchedule(day).GetWorkDaySchedule(stylist.EmployeeCode);
			WorkDaySchedule weekly = logic.ReNewOneDaySchedule(day.AddDays(1)).GetWorkDaySchedule(stylist.EmployeeCode);
			Assert.Equal("12:00 ～ 21:00", string.Join(",", planned.WorkSchedule.TimeRanges));
			Assert.Equal("12:00 ～ 18:00", string.Join(",", planned.ReserveSchedule.TimeRanges));
			Assert.Equal("10:00 ～ 18:00", string.Join(",", weekly.ReserveSchedule.TimeRanges));
		}

		[Fact]
		public void StaffDayScheduleReadDayAfterDayHoldsEachSlotOnce()
		{
			DateTime day = DateTime.Today.AddDays(5);
			Sql("INSERT INTO WorkSchedule (ShopCode, TargetDate, EmployeeCode, WRKind, StartTime, EndTime, RowID, UpdateDateTime) VALUES (@ShopCode, '"
				+ day.AddDays(1).ToString("yyyy/MM/dd") + " 00:00:00', '0000001', 'W', '12:00', '21:00', '1', '2000/01/01 00:00:00')");

			// As the time schedule caches the days it shows one after another: each day's read also
			// loads the next day, so the second read meets its own day loaded already.
			WorkPlan2Dao dao = WorkPlan2Dao.Create();
			dao.CreateWorkPlanCache(day, day);
			dao.CreateWorkPlanCache(day.AddDays(1), day.AddDays(1));
			// Two entries here would mean the second call loaded the next day's row again.
			Assert.Single(dao.GetSubList(day.AddDays(1), "0000001", WorkReserveKind.Work));
		}

		[Fact]
		public void OverlappingShopHoursOfADayMergeIntoOneRange()
		{
			List<ShopTime> times = new List<ShopTime>();
			foreach (int[] hours in new int[][] { new int[] { 10, 14 }, new int[] { 13, 19 }, new int[] { 10, 18 } })
			{
				ShopTime time = new ShopTime();
				time.WeekKind = WeekKind.Base;
				// The first two rows are business hours and the third is reservation hours.
				// Business 10-14 and 13-19 overlap into 10:00-19:00; the 10-18 reservation row
				// stays out of business hours.
				time.BRKind = times.Count < 2 ? BusinessReserveKind.Business : BusinessReserveKind.Reserve;
				time.StartTime = new Time(hours[0], 0);
				time.EndTime = new Time(hours[1], 0);
				times.Add(time);
			}
			// Only the shop times are passed; the other parts are null.
			Assert.True(ShopDao.Create().Update(null, times, null, null, null));
			ShopTimeDao.Create().Initialize();
			ScheduleLogic logic = ScheduleLogic.Create();
			logic.InitializeShopTimes();
			Assert.Equal("10:00 ～ 19:00", string.Join(",", logic.GetShopBusinessTimeRanges(DateTime.Today.AddDays(2))));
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
				// Any result other than Inserted counts as refused.
				Assert.NotEqual(DetailResult.Inserted, form.Result);
			}

			ShopPlanDao dao = ShopPlanDao.Create();
			dao.Initialize();
			// Reading the plans fresh shows the refused plan was never stored.
			Assert.Empty(dao.GetSubCollection());
		}
	}
}
