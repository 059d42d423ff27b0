using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Main.Analyzes;
using Cloud.SalonFactory.Main.Analyzes.Controls;
using Cloud.SalonFactory.Stubs.CloudServer;
using FarPoint.Win.Spread;
using Mono.Data.Sqlite;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// The analyses: the slip report's figures as the stand-in server computes them from stored
	/// slips, and the range and year/month/week/day rules of the analysis controls.
	/// </summary>
	[Collection("ResourceManager")]
	public sealed class AnalyzeTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private readonly string directory;
		private readonly DataServer server;

		public AnalyzeTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "analyzetests-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			TestServer.UseOnly(server);
		}

		public void Dispose()
		{
			TestServer.Stop(server, directory);
		}

		private static void StoreSlip(DateTime date, string menuCode, decimal price, CustomerKind customerKind, NewKind newKind)
		{
			StoreSlip(date, menuCode, price, customerKind, newKind, new Time(10, 0));
		}

		private static void StoreSlip(DateTime date, string menuCode, decimal price, CustomerKind customerKind, NewKind newKind, Time inTime)
		{
			SlipDao dao = SlipDao.Create();
			Slip slip = new Slip();
			slip.SlipNumber = dao.GetNewSlipNumber().ForamtedLatestCodeNumber;
			slip.InDate = date;
			slip.InBusinessDate = date;
			slip.InTime = inTime;
			slip.OutTime = new Time(11, 0);
			slip.CustomerKind = customerKind;
			slip.NewKind = newKind;
			SlipMenu menu = new SlipMenu();
			menu.InDate = date;
			menu.MenuCode = menuCode;
			menu.MenuName = menuCode;
			menu.UnitPrice = price;
			menu.MenuCount = 1;
			menu.MenuPrice = price;
			menu.Price = price;
			menu.TaxKind = TaxKind.In;
			slip.MenuList.Add(menu);
			slip.MenuPrice = price;
			slip.Price = price;
			slip.PayCash = price;
			slip.ReceiptMoney = price;
			Assert.True(dao.Insert(slip, false));
		}

		private static void LoginWithShopHours()
		{
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			ShopPlanDao.Create().Initialize();
			ShopTimeDao.Create().Initialize();
			// The report counts business days from the shop's schedule, which needs base hours.
			ShopTime business = new ShopTime();
			business.WeekKind = WeekKind.Base;
			business.BRKind = BusinessReserveKind.Business;
			business.StartTime = new Time(10, 0);
			business.EndTime = new Time(19, 0);
			ShopTime reserve = business.Clone();
			reserve.BRKind = BusinessReserveKind.Reserve;
			Assert.True(ShopDao.Create().Update(null, new List<ShopTime> { business, reserve }, null, null, null));
			ShopTimeDao.Create().Initialize();
		}

		[Fact]
		public void TheSlipReportTotalsTheSlipsOfItsDaysOnly()
		{
			LoginWithShopHours();
			DateTime day = DateTime.Today;
			StoreSlip(day, "M1", 4000, CustomerKind.Fix, NewKind.New);
			StoreSlip(day, "M2", 6000, CustomerKind.Free, NewKind.Normal);
			StoreSlip(day.AddDays(-1), "M3", 9000, CustomerKind.Fix, NewKind.Normal);

			// As SlipReportForm asks for one day with no employee chosen.
			SlipReportAnalyze report = AnalyzeDao.Create().GetSlipReportAnalyze(new DateRange(day, day, DRangeKind.Between), null);

			Assert.NotNull(report);
			Assert.Equal(10000m, report.Slip.Total);
			Assert.Equal(10000m, report.Slip.CashTotal);
			Assert.Equal(2m, report.CustomerCount.Total);
			Assert.Equal(1m, report.CustomerCount.MemberNewCount.Count);
			Assert.Equal(1m, report.CustomerCount.FreeAgainCount.Count);
			Assert.Equal(5000m, report.CustomerPurchase.Total);
		}

		[Fact]
		public void TheSlipReportScreenCountsTodaysSlipsInTheirTimeBands()
		{
			LoginWithShopHours();
			DateTime day = DateTime.Today;
			StoreSlip(day, "M1", 4000, CustomerKind.Fix, NewKind.New, new Time(9, 30));
			StoreSlip(day, "M2", 6000, CustomerKind.Free, NewKind.Normal, new Time(16, 30));
			StoreSlip(day.AddDays(-1), "M3", 9000, CustomerKind.Fix, NewKind.Normal, new Time(13, 0));

			// The screen opens on today's daily report and runs it at once.
			using (SlipReportForm form = new SlipReportForm())
			{
				ReportTimeZoneSpread timeZoneSpread = (ReportTimeZoneSpread)typeof(SlipReportForm)
					.GetField("timeZoneSpread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				SheetView sheet = timeZoneSpread.Spread.ActiveSheet;

				// The default bands 9-12, 12-15, 15-18, 18-21, then the total row.
				Assert.Equal(5, sheet.RowCount);
				Assert.Equal(1, sheet.Cells[0, 1].Value);
				Assert.Equal(0, sheet.Cells[1, 1].Value);
				Assert.Equal(1, sheet.Cells[2, 1].Value);
				Assert.Equal(0, sheet.Cells[3, 1].Value);
				Assert.Equal(2m, sheet.Cells[4, 1].Value);
			}
		}

		[Fact]
		public void TheSlipReportsWeeklyYearCompareIsTheSameWeekdayOfTheSameWeekAYearBefore()
		{
			// The default setting compares by week, weeks starting on Sunday; 2031/03/12 is a
			// Wednesday, and the report asks for the day a year before as SlipReportForm does.
			AnalyzeSetting setting = new AnalyzeSetting();
			DateTime day = new DateTime(2031, 3, 12);
			DateTime compare = setting.GetCompareDate(day, -1);

			Assert.Equal(2030, compare.Year);
			Assert.Equal(DayOfWeek.Wednesday, compare.DayOfWeek);
			Assert.Equal(setting.GetYearWeek(day).WeekNumber, setting.GetYearWeek(compare).WeekNumber);
			// With years starting in April, 2031/02/12 is in the year 2030 and compares with 2030/02.
			setting.YearStartMonth = 4;
			Assert.Equal(new DateTime(2030, 2, 13), setting.GetCompareDate(new DateTime(2031, 2, 12), -1));
		}

		[Fact]
		public void TheSlipReportScreenShowsAKindsShareThatRoundsUpToTheNextPercent()
		{
			LoginWithShopHours();
			DateTime day = DateTime.Today;
			// Cut takes 12.95% of today's service takings, which rounds up to 13.0%.
			StoreStaffSlip(day, "0000001", MenuKind.Cut, 1295);
			StoreStaffSlip(day, "0000001", MenuKind.Permanent, 8705);

			// The screen opens on today's daily report and runs it at once.
			using (SlipReportForm form = new SlipReportForm())
			{
				ReportMainSpread mainSpread = (ReportMainSpread)typeof(SlipReportForm)
					.GetField("mainSpread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				SheetView sheet = mainSpread.Spread.ActiveSheet;

				// Row 0 is the service total, row 1 the cut; each column block is takings, count, share.
				Assert.Equal(10000m, sheet.Cells[0, 0].Value);
				Assert.Equal(1295m, sheet.Cells[1, 0].Value);
				Assert.Equal("13.0%", sheet.Cells[1, 2].Value);
			}
		}

		private static void StoreStaffSlip(DateTime date, string employeeCode, MenuKind kind, decimal price)
		{
			SlipDao dao = SlipDao.Create();
			Slip slip = new Slip();
			slip.SlipNumber = dao.GetNewSlipNumber().ForamtedLatestCodeNumber;
			slip.InDate = date;
			slip.InBusinessDate = date;
			slip.InTime = new Time(10, 0);
			slip.OutTime = new Time(11, 0);
			slip.CustomerKind = CustomerKind.Free;
			SlipMenu menu = new SlipMenu();
			menu.InDate = date;
			menu.SlipNumber = slip.SlipNumber;
			menu.DetailNumber = "1";
			menu.MenuKind = kind;
			menu.MenuCode = "M1";
			menu.UnitPrice = price;
			menu.MenuCount = 1;
			menu.MenuPrice = price;
			menu.Price = price;
			SlipCharge charge = new SlipCharge();
			charge.InDate = date;
			charge.SlipNumber = slip.SlipNumber;
			charge.ChargeKind = ChargeKind.Menu;
			charge.DetailNumber = "1";
			charge.EmployeeCode = employeeCode;
			menu.Charges.Add(charge);
			slip.MenuList.Add(menu);
			slip.MenuPrice = price;
			slip.Price = price;
			slip.PayCash = price;
			slip.ReceiptMoney = price;
			Assert.True(dao.Insert(slip, false));
		}

		private static void SetPrivate(object form, string name, bool isChecked)
		{
			((CheckBox)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = isChecked;
		}

		/// <summary>Two staff with their slips, logged in with the analysis option taken in this test's own database only.</summary>
		private void StoreTwoStaffsSlips()
		{
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			TestServer.PayOption(server, SHOP, "ANA");
			// The operator chosen after login.
			ResourceManager.CurrentUser = new User();
			foreach (string code in new string[] { "0000001", "0000002" })
			{
				Employee employee = new Employee();
				employee.EmployeeCode = code;
				employee.Name.Surname = "S" + code;
				employee.WorkTime = new Time(9, 0);
				employee.LeaveTime = new Time(18, 0);
				Assert.Equal(1, EmployeeDao.Create().Insert(employee));
			}
			// The staff list is read again, as after the program's data load.
			EmployeeDao.Create().Initialize();
			DateTime day = DateTime.Today;
			StoreStaffSlip(day, "0000001", MenuKind.Cut, 4000);
			StoreStaffSlip(day, "0000001", MenuKind.Goods, 1500);
			StoreStaffSlip(day.AddDays(-3), "0000002", MenuKind.Cut, 6000);
		}

		/// <summary>The staff list is shared by the program's screens: the next tests start without these staff.</summary>
		private void DeleteStaffs()
		{
			using (SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = "DELETE FROM Employee";
				command.ExecuteNonQuery();
			}
			EmployeeDao.Create().Initialize();
		}

		/// <summary>Runs the staff analysis over the whole data (the period panel starts off) for all menus and goods, with the given boxes ticked.</summary>
		private static SheetView SearchStaffAnalysis(EmployeeAnalyzeForm form, params string[] checkBoxes)
		{
			SetPrivate(form, "allMenuCheckBox", true);
			SetPrivate(form, "goodsMenuCheckBox", true);
			foreach (string checkBox in checkBoxes)
			{
				SetPrivate(form, checkBox, true);
			}
			typeof(EmployeeAnalyzeForm).GetMethod("searchButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
			return (SheetView)typeof(EmployeeAnalyzeForm).GetField("employeeAnalyzeSpread_Sheet1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void TheStaffAnalysisScreenTotalsEachStaffsMainChargeMenus()
		{
			StoreTwoStaffsSlips();
			try
			{
				using (EmployeeAnalyzeForm form = new EmployeeAnalyzeForm())
				{
					// Takings and count.
					SheetView sheet = SearchStaffAnalysis(form, "totalPriceCheckBox", "totalCountCheckBox");

					// Per staff two rows (takings, count); after the five fixed columns, the all-menu
					// and the goods columns of the whole term.
					Assert.Equal(4, sheet.RowCount);
					int first = "0000001".Equals(((Employee)((object[])sheet.Cells[0, 1].Tag)[0]).EmployeeCode) ? 0 : 2;
					// The staff's own total beside the name (the slip totals query).
					Assert.Equal(5500d, ((object[])sheet.Cells[first, 1].Tag)[1]);
					Assert.Equal("5500", sheet.Cells[first, 5].Value);
					Assert.Equal("2", sheet.Cells[first + 1, 5].Value);
					Assert.Equal("1500", sheet.Cells[first, 6].Value);
					Assert.Equal("6000", sheet.Cells[2 - first, 5].Value);
					Assert.Equal("0", sheet.Cells[2 - first, 6].Value);
				}
			}
			finally
			{
				DeleteStaffs();
			}
		}

		[Fact]
		public void TheStaffAnalysisSharesAreTakenOfEachStaffsOwnWholePeriod()
		{
			StoreTwoStaffsSlips();
			try
			{
				using (EmployeeAnalyzeForm form = new EmployeeAnalyzeForm())
				{
					// Takings with their share: per kind a takings and a share column.
					SheetView sheet = SearchStaffAnalysis(form, "totalPriceCheckBox", "totalPercentShowKindCheckBox");

					int first = "0000001".Equals(((Employee)((object[])sheet.Cells[0, 1].Tag)[0]).EmployeeCode) ? 0 : 1;
					// Over the whole data each figure is all of its own staff's and kind's period.
					Assert.Equal("1500", sheet.Cells[first, 7].Value);
					Assert.Equal("100%", sheet.Cells[first, 8].Value);
					Assert.Equal("6000", sheet.Cells[1 - first, 5].Value);
					Assert.Equal("100%", sheet.Cells[1 - first, 6].Value);
				}
			}
			finally
			{
				DeleteStaffs();
			}
		}

		[Fact]
		public void ACrossFavouriteLoadedOnTheCrossAnalysisScreenBringsItsOwnFields()
		{
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			ResourceManager.CurrentUser = new User();
			using (CrossAnalyzeForm form = new CrossAnalyzeForm())
			{
				// A favourite saved with new customers and reservations as its fields ("NC,RE").
				CrossFavorite favorite = form.GetCrossFavorite();
				favorite.FieldList = "NC,RE";
				form.SetCrossFavorite(favorite);
			}
			Assert.Equal(new List<string> { "NCCount", "RECount" }, ResourceManager.UserConfig.CrossSlipAnalyze.Cols);
		}

		private static AnalyzeRange Range(AnalyzeRangeKind kind, NRangeKind rangeKind, decimal start, decimal end)
		{
			AnalyzeRange range = new AnalyzeRange();
			range.AnalyzeRangeKind = kind;
			range.NRangeKind = rangeKind;
			range.StartValue = start;
			range.EndValue = end;
			return range;
		}

		/// <summary>An age range list shown on the form and filled with the ranges, as the analysis settings show it.</summary>
		private static AnalyzeRangeList ShowAgeRangeList(Form form, params AnalyzeRange[] ranges)
		{
			AnalyzeRangeList list = new AnalyzeRangeList();
			list.AnalyzeRangeKind = AnalyzeRangeKind.Age;
			form.Controls.Add(list);
			form.Show();
			list.SetList(new List<AnalyzeRange>(ranges));
			return list;
		}

		[Fact]
		public void TheRangeListGivesBackItsRowsNumberedInOrderWithoutTheBlankRow()
		{
			using (Form form = new Form())
			{
				AnalyzeRangeList list = ShowAgeRangeList(form,
					Range(AnalyzeRangeKind.Age, NRangeKind.Between, 20, 29),
					Range(AnalyzeRangeKind.Age, NRangeKind.Over, 30, 0));

				Assert.Equal(2, list.GetRowCount());
				IList<AnalyzeRange> ranges = list.GetAnalyzeRangeList();
				Assert.Equal(2, ranges.Count);
				Assert.Equal("0", ranges[0].Sequence);
				Assert.Equal(20m, ranges[0].StartValue);
				Assert.Equal(29m, ranges[0].EndValue);
				Assert.True(ranges[0].NRangeKind.IsSameKind(NRangeKind.Between));
				Assert.Equal("1", ranges[1].Sequence);
				Assert.True(ranges[1].NRangeKind.IsSameKind(NRangeKind.Over));
				Assert.Equal("AG1", ranges[1].Key);
			}
		}

		[Fact]
		public void TheRangeListForgetsASelectedRowItsDeleteButtonRemoved()
		{
			using (Form form = new Form())
			{
				AnalyzeRangeList list = ShowAgeRangeList(form,
					Range(AnalyzeRangeKind.Age, NRangeKind.Between, 20, 29),
					Range(AnalyzeRangeKind.Age, NRangeKind.Between, 30, 39),
					Range(AnalyzeRangeKind.Age, NRangeKind.Over, 40, 0));
				Panel panel = (Panel)typeof(AnalyzeRangeList).GetField("panel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
				AnalyzeRangeControl second = (AnalyzeRangeControl)panel.Controls[1];

				// The user clicks the second row, then its delete button.
				typeof(AnalyzeRangeControl).GetMethod("cotrol_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(second, new object[] { second, EventArgs.Empty });
				Assert.Equal(1, list.SelectedIndex);
				typeof(AnalyzeRangeControl).GetMethod("deleteButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(second, new object[] { null, EventArgs.Empty });

				Assert.Equal(-1, list.SelectedIndex);
				// The up button the setting screen leaves enabled for a selected row moves nothing.
				list.MoveRow(true);
				IList<AnalyzeRange> ranges = list.GetAnalyzeRangeList();
				Assert.Equal(2, ranges.Count);
				Assert.Equal(20m, ranges[0].StartValue);
				Assert.Equal(40m, ranges[1].StartValue);
			}
		}

		[Fact]
		public void TheYmwdChoiceOnlyCountsTheUnitsItsModePlaces()
		{
			YMWDCheckControl control = new YMWDCheckControl();
			control.Mode = YMWDCheckControl.DateMode.YearMonthWeekDay;
			control.SetKind(YMWDKind.Week);
			Assert.Equal(YMWDKind.WEEK, control.GetKind().Kind);

			// A week chosen where the mode places no week radio counts as no choice.
			control.Mode = YMWDCheckControl.DateMode.YearMonth;
			control.SetKind(YMWDKind.Week);
			Assert.Equal("", control.GetKind().Kind);
			control.SetKind(YMWDKind.Month);
			Assert.Equal(YMWDKind.MONTH, control.GetKind().Kind);
		}
	}
}
