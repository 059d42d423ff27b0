using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Main.Slips;
using Cloud.SalonFactory.Main.Slips.Controls;
using Cloud.SalonFactory.Stubs.CloudServer;
using Mono.Data.Sqlite;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// Slips and the register (menus 41-44, 81-87): the slip's own calculation, a slip saved and
	/// found through the stand-in server, and the register check's totals.
	/// </summary>
	[Collection("client")]
	public sealed class SlipTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		private readonly string directory;
		private readonly DataServer server;

		public SlipTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "sliptests-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			TestServer.UseOnly(server);
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			// The operator chosen after login (the register screens fill their staff from it).
			ResourceManager.CurrentUser = new User();
			// No device is attached here: a main window opened by an earlier test left its OPOS manager, whose drawer warning would wait for a click.
			ResourceManager.OPOSManager = null;
		}

		public void Dispose()
		{
			ResourceManager.Option.IsPos = false;
			ResourceManager.Option.IsPoint = false;
			TestServer.Stop(server, directory);
		}

		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, ANY).GetValue(target);
		}

		private static object Call(object target, string name, params object[] args)
		{
			return target.GetType().GetMethod(name, ANY, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args);
		}

		private static SlipMenu Line(string code, decimal unitPrice, decimal count)
		{
			SlipMenu menu = new SlipMenu();
			menu.MenuCode = code;
			menu.MenuName = code;
			menu.UnitPrice = unitPrice;
			menu.MenuCount = count;
			menu.MenuPrice = unitPrice * count;
			menu.Price = unitPrice * count;
			menu.TaxKind = TaxKind.In;
			return menu;
		}

		[Fact]
		public void TheTaxIsAddedToOrTakenOutOfAPriceWithTheRoundingChosen()
		{
			CalculateSetting setting = new CalculateSetting();
			setting.Tariff = 8;
			setting.RoundKind = RoundKind.Down;
			Assert.Equal(1060m, setting.GetInTaxPrice(982));
			Assert.Equal(80m, setting.GetTaxPrice(1080, true));
			Assert.Equal(78m, setting.GetTaxPrice(982, false));
			setting.RoundKind = RoundKind.Up;
			Assert.Equal(1061m, setting.GetInTaxPrice(982));
			Assert.Equal(79m, setting.GetTaxPrice(982, false));
			// Under the third outside-tax rule the tax is already in the unit price.
			setting.OutsideTaxCalcKind = OutsideTaxCalcKind.VersionThree;
			Assert.Equal(0m, setting.GetOutsideTaxPrice(982));
		}

		[Fact]
		public void TheSlipScreenTotalsItsLinesAndTakesTheSlipsPercentDiscountOff()
		{
			using (SlipForm form = new SlipForm(EntranceMode.MenuBar, new Slip()))
			{
				Assert.False(form.IsInitializeError());
				Field<Slip>(form, "slip").Discount.Percent = 10;
				// A third line, outside tax, has 10% off its unit price (a discount is a negative amount).
				SlipMenu discounted = Line("M3", 1000, 1);
				discounted.TaxKind = TaxKind.Out;
				discounted.Discount.Percent = 10;
				IList<SlipMenu> lines = new List<SlipMenu> { Line("M1", 3000, 1), Line("M2", 2000, 1), discounted };
				// As the menu choice (SlipMenuForm) hands them back.
				Field<Slip>(form, "slip").MenuList = lines;
				Call(form, "SetDetailSpreads", MenuType.Service, lines, true);
				// The lines are priced again as on a change of the tax rate.
				Call(form, "CalculateSpreadPrice", MenuType.Service, true);

				Assert.Equal(900m, discounted.Price);
				Assert.Equal(5900m, Field<NumericLabel>(form, "menuPriceLabel").Value);
				Assert.Equal(5900m, Field<NumericLabel>(form, "beforeDiscountPriceLabel").Value);
				Assert.Equal(-590m, Field<NumericLabel>(form, "discountPriceLabel").Value);
				Assert.Equal(5310m, Field<NumericLabel>(form, "totalPriceLabel").Value);
			}
		}

		[Fact]
		public void WithThePointOptionTheSlipEarnsAPointForEachDiscountPointYenOfItsTotal()
		{
			// The point option is paid in this test's own database only.
			TestServer.PayOption(server, SHOP, "PNT");
			Assert.True(ResourceManager.Option.IsPointAvailable());
			// The shop earns by the total, one point per 100 yen, rounded down.
			ResourceManager.Shop.PointModeKind = PointModeKind.None;
			ResourceManager.Shop.DiscountPoint = 100;
			ResourceManager.Shop.RoundKind = RoundKind.Down;
			using (SlipForm form = new SlipForm(EntranceMode.MenuBar, new Slip()))
			{
				Assert.False(form.IsInitializeError());
				Field<Slip>(form, "slip").Discount.Percent = 10;
				Call(form, "SetDetailSpreads", MenuType.Service, new List<SlipMenu> { Line("M1", 3050, 1) }, true);

				Assert.Equal(2745m, Field<NumericLabel>(form, "totalPriceLabel").Value);
				Assert.Equal(27m, Field<System.Windows.Forms.NumericUpDown>(form, "getPointNumeric").Value);
			}
		}

		[Fact]
		public void ASavedSlipIsFoundAgainWithItsAmounts()
		{
			SlipDao dao = SlipDao.Create();
			LatestNumber number = dao.GetNewSlipNumber();
			Assert.NotNull(number);

			Slip slip = new Slip();
			slip.SlipNumber = number.ForamtedLatestCodeNumber;
			slip.InDate = DateTime.Today;
			slip.InBusinessDate = DateTime.Today;
			slip.InTime = new Time(10, 0);
			slip.OutTime = new Time(11, 0);
			slip.MenuPrice = 4000;
			slip.Price = 4000;
			slip.PayCash = 4000;
			slip.ReceiptMoney = 4000;
			Assert.True(dao.Insert(slip, false));
			Assert.False(dao.IsError());

			Slip found = dao.GetDetailSlip(slip);
			Assert.Equal(4000m, found.Price);
			Assert.Equal(4000m, found.PayCash);
			Assert.Contains(dao.GetDateSlipList(DateTime.Today), s => s.SlipNumber == slip.SlipNumber);

			// The slip search (42) finds it for the day.
			using (SlipSearchForm search = new SlipSearchForm(DateTime.Today))
			{
				Assert.False(search.IsInitializeError());
				Call(search, "Search", true);
				FarPoint.Win.Spread.SheetView list = Field<FarPoint.Win.Spread.SheetView>(search, "slipListSpread_Sheet1");
				Assert.Equal(1, list.RowCount);
				Assert.Equal(slip.SlipNumber, ((Slip)list.Rows[0].Tag).SlipNumber);
				// A slip saved at the register is listed as paid (会計済).
				Assert.True(((Slip)list.Rows[0].Tag).SlipKind.IsSlip());

				// After a search of past dates the day button's arrow steps on from the last searched day.
				DateRangeControl2 range = Field<DateRangeControl2>(search, "dateRangeControl");
				range.SetDate(new DateTime(2020, 5, 1), new DateTime(2020, 5, 10));
				range.SetRangeKind(DRangeKind.Between);
				Call(search, "searchButton_Click", search, EventArgs.Empty);
				LCRButton day = Field<LCRButton>(search, "dayLCRButton");
				Call(search, "lcrButton_LCRClick", day, new LCRClickEventArgs { LCR = LCRClickEventArgs.LCRType.Right });
				Assert.Equal(new DateTime(2020, 5, 11), range.Date1);
			}
		}

		[Fact]
		public void TheMenuChoiceShowsTheTotalLessTheSlipsDiscountOnOpeningAndAfterARestore()
		{
			Discount discount = new Discount();
			discount.TargetPrice = 5000;
			discount.Price = -500;
			using (SlipMenuForm form = new SlipMenuForm(MenuType.Service, new CalculateSetting(), discount, new List<SlipMenu> { Line("M1", 5000, 1) }, 0))
			{
				form.Show();
				Assert.Equal(4500m, Field<NumericLabel>(form, "totalPriceLabel").Value);
				// The lines are cleared, then the caller's lines and discount are restored.
				Call(form, "menuClearButton_Click", form, EventArgs.Empty);
				Call(form, "reserveButton_Click", form, EventArgs.Empty);
				Assert.Equal(-500m, Field<NumericLabel>(form, "discountTotalLabel").Value);
				Assert.Equal(4500m, Field<NumericLabel>(form, "totalPriceLabel").Value);
			}
		}

		[Fact]
		public void ALineDiscountLeftUnconfirmedIsUndoneByARestoreAndNeverReachesTheCallersLine()
		{
			SlipMenu line = Line("M1", 5000, 1);
			using (SlipMenuForm form = new SlipMenuForm(MenuType.Service, new CalculateSetting(), new Discount(), new List<SlipMenu> { line }, 0))
			using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer())
			{
				form.Show();
				// The line's discount dialog is given -300 and OK.
				answer.Interval = 200;
				answer.Tick += (sender, e) =>
				{
					foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms)
					{
						if (open is SlipDiscountForm)
						{
							answer.Stop();
							Field<Numeric2>(open, "discountPrice").Value = -300;
							Call(open, "okButton_Click", open, EventArgs.Empty);
							return;
						}
					}
				};
				answer.Start();
				Type column = typeof(SlipMenuForm).GetNestedType("ColumnType", BindingFlags.NonPublic);
				int discountButton = (int)Field<System.Collections.IDictionary>(form, "columnDictionary")[Enum.Parse(column, "DiscountButton")];
				Call(form, "selectedMenuSpread_CellClick", form, new FarPoint.Win.Spread.CellClickEventArgs(null, 0, discountButton, 0, 0, System.Windows.Forms.MouseButtons.Left, false, false));
				FarPoint.Win.Spread.SheetView rows = Field<FarPoint.Win.Spread.SheetView>(form, "selectedMenuSpread_Sheet1");
				Assert.Equal(-300m, ((SlipMenu)rows.Rows[0].Tag).Discount.Price);

				Call(form, "reserveButton_Click", form, EventArgs.Empty);
				Assert.Equal(0m, ((SlipMenu)rows.Rows[0].Tag).Discount.Price);
				Assert.Equal(0m, line.Discount.Price);
			}
		}

		[Fact]
		public void TheFirstChangeOnANewCashInOutEntryEnablesItsClearButton()
		{
			using (RegisterInOutDetailForm form = new RegisterInOutDetailForm(DetailMode.New, RegisterInOutDetailForm.RegisterInOutMode.In))
			{
				Call(form, "control_ValueChanged", form, EventArgs.Empty);
				Assert.True(Field<DefaultMenu>(form, "defaultMenu").GetMenuEnabled(DefaultMenu.MenuType.InputClear));
			}
		}

		[Fact]
		public void ASlipRenumberedOnSaveKeepsItsLinesUnderTheNewNumber()
		{
			SlipDao dao = SlipDao.Create();
			// Two slip screens open: the first holds a number below the latest handed out.
			string first = dao.GetNewSlipNumber().ForamtedLatestCodeNumber;
			dao.GetNewSlipNumber();

			Slip slip = new Slip();
			slip.SlipNumber = first;
			slip.InDate = DateTime.Today;
			slip.InBusinessDate = DateTime.Today;
			slip.InTime = new Time(10, 0);
			slip.OutTime = new Time(11, 0);
			SlipMenu menu = Line("M1", 3000, 1);
			menu.SlipNumber = first;
			menu.DetailNumber = "1";
			menu.InDate = DateTime.Today;
			slip.MenuList.Add(menu);
			Assert.True(dao.Insert(slip, false));

			Assert.NotEqual(first, slip.SlipNumber);
			Slip saved = new Slip();
			saved.SlipNumber = slip.SlipNumber;
			saved.InDate = DateTime.Today;
			Assert.Equal("M1", Assert.Single(dao.GetSlipMenuList(saved).MenuList).MenuCode);
		}

		[Fact]
		public void TheDailyTotalsKindChoiceLeavesTheDateFieldFree()
		{
			// The slip totals (43): the row of total kinds is sized to its radios, so it does not lie
			// over the period's first date field below it.
			using (SlipTotalForm form = new SlipTotalForm())
			{
				form.Show();
				TotalKindControl kind = Field<TotalKindControl>(form, "totalKindControl");
				System.Windows.Forms.Control date = Field<System.Windows.Forms.Control>(form, "firstDateControl");
				Assert.Same(kind.Parent, date.Parent);
				Assert.False(kind.Bounds.IntersectsWith(date.Bounds), kind.Bounds + " covers " + date.Bounds);
			}
		}

		/// <summary>The register opened today at 0:00 with the given change fund.</summary>
		private static void OpenRegister(decimal prepareMoney)
		{
			RegisterCheckDao checkDao = RegisterCheckDao.Create();
			RegisterCheck prepare = new RegisterCheck();
			prepare.RegisterCode = ResourceManager.ReceiptConfig.Receipt.UseRegisterCode;
			prepare.HistoryNumber = checkDao.GetHistoryNumber();
			prepare.Sequence = "0";
			prepare.PrepareDate = DateTime.Today;
			prepare.PrepareTime = new Time(0, 0);
			prepare.PrepareMoney = new Money(InputMoneyKind.MoneyOnly);
			prepare.PrepareMoney.Total = prepareMoney;
			Assert.True(checkDao.Insert(prepare, null));
			Assert.False(checkDao.IsChecked());
		}

		/// <summary>A cash in or out entered on the cash in/out screen (83) and saved with its Insert item.</summary>
		private static void RecordInOut(bool isIn, decimal money)
		{
			using (RegisterInOutForm form = new RegisterInOutForm())
			{
				Assert.False(form.IsInitializeError());
				Field<System.Windows.Forms.RadioButton>(form, isIn ? "inRadio" : "outRadio").Checked = true;
				Field<EmployeeCodeControl>(form, "employeeControl").Code = "0000001";
				Field<Numeric2>(form, "moneyNumeric").Value = money;
				MenuClickEventArgs insert = new MenuClickEventArgs();
				insert.Id = "IN";
				Call(form, "defaultMenu1_MenuClick", form, insert);
				Assert.Equal(DetailResult.Inserted, form.Result);
			}
		}

		[Fact]
		public void CashPutInAndTakenOutOnTheRegisterCountInTheRegisterCheck()
		{
			// The POS option is paid in this test's own database only.
			TestServer.PayOption(server, SHOP, "RAR");
			Assert.True(ResourceManager.Option.IsPosAvailable());

			OpenRegister(10000);
			RecordInOut(true, 5000);
			// A withdrawal is entered as a negative amount (the screen's range for it ends at 0).
			RecordInOut(false, -2000);

			using (RegisterCheckForm form = new RegisterCheckForm(null))
			{
				Assert.False(form.IsInitializeError());
				Assert.Equal(5000m, Field<NumericLabel>(form, "inMoneyLabel").Value);
				Assert.Equal(-2000m, Field<NumericLabel>(form, "outMoneyLabel").Value);
				Assert.Equal(13000m, Field<NumericLabel>(form, "theoryMoneyLabel").Value);
			}
			// The in/out search (84) lists both for the day.
			using (RegisterInOutSearchForm search = new RegisterInOutSearchForm())
			{
				Assert.False(search.IsInitializeError());
				Assert.Equal(2, Field<FarPoint.Win.Spread.SheetView>(search, "listSpread_Sheet").RowCount);
			}
		}

		[Fact]
		public void ANewInOutSearchShowsTheFirstPageAgain()
		{
			TestServer.PayOption(server, SHOP, "RAR");
			OpenRegister(10000);
			RecordInOut(true, 5000);
			RecordInOut(true, 3000);

			using (RegisterInOutSearchForm search = new RegisterInOutSearchForm())
			{
				search.Show();
				FarPoint.Win.Spread.SheetView list = Field<FarPoint.Win.Spread.SheetView>(search, "listSpread_Sheet");
				// One row a page; the second page is chosen below the list.
				Field<PageControl>(search, "pageControl1").DisplayCount = 1;
				PageControl pages = Field<PageControl>(search, "pageControl2");
				pages.DisplayCount = 1;
				Call(search, "Search", false);
				Assert.Equal(1, list.RowCount);
				decimal first = ((RegisterInOut)list.Rows[0].Tag).Money;
				pages.SelectedPageNumber = 2;
				Assert.NotEqual(first, ((RegisterInOut)list.Rows[0].Tag).Money);

				// 検索 starts again from the first page.
				Call(search, "searchButton_Click", search, EventArgs.Empty);
				Assert.Equal(1, pages.SelectedPageNumber);
				Assert.Equal(first, ((RegisterInOut)list.Rows[0].Tag).Money);
			}
		}

		[Fact]
		public void AChangeFundTemplateSavedUnderAnotherTemplatesNameOverwritesThatTemplate()
		{
			PrepareMoneyDao dao = PrepareMoneyDao.Create();
			dao.Initialize();
			foreach (string name in new string[] { "A", "B" })
			{
				PrepareMoneyDto template = new PrepareMoneyDto();
				template.PrepareNumber = dao.GetNextPrepareNumber();
				template.Name = name;
				dao.Insert(template);
			}
			dao.Initialize();

			PrepareMoneyDto money = new PrepareMoneyDto();
			money.Money.Total = 30000;
			using (PrepareTemplateSaveForm form = new PrepareTemplateSaveForm(DetailMode.New, money))
			using (StartApplicationTests.Answer<MessageForm>(System.Windows.Forms.DialogResult.Yes))
			{
				form.Show();
				// Template A clicked in the list, then the name of template B typed and saving
				// confirmed: B is the one overwritten.
				Call(form, "templateListSpread_CellClick", form, new FarPoint.Win.Spread.CellClickEventArgs(null, 0, 0, 0, 0, System.Windows.Forms.MouseButtons.Left, false, false));
				System.Windows.Forms.TextBox name = Field<System.Windows.Forms.TextBox>(form, "templateNameTextBox");
				Assert.Equal("A", name.Text);
				name.Text = "B";
				Call(form, "saveButton_Click", form, EventArgs.Empty);
				dao.Initialize();
				Assert.Equal(new string[] { "A", "B" }, new List<PrepareMoneyDto>(dao.GetTemplateList()).ConvertAll(t => t.Name).ToArray());
				Assert.Equal(30000m, new List<PrepareMoneyDto>(dao.GetTemplateList()).Find(t => t.Name == "B").Money.Total);
			}
		}

		[Fact]
		public void TheRegisterCheckComparesTheCountedMoneyWithPrepareMoneyPlusCashSales()
		{
			OpenRegister(10000);

			using (RegisterCheckForm form = new RegisterCheckForm(null))
			{
				Assert.False(form.IsInitializeError());
				Assert.Equal(10000m, Field<NumericLabel>(form, "prepareMoneyLabel").Value);
				MoneyKindControl money = Field<MoneyKindControl>(form, "moneyControl");
				Money counted = new Money(InputMoneyKind.MoneyOnly);
				counted.Total = 9500;
				money.SetMoney(counted);

				Assert.Equal(10000m, Field<NumericLabel>(form, "theoryMoneyLabel").Value);
				Assert.Equal(9500m, Field<NumericLabel>(form, "registerMoneyLabel").Value);
				Assert.Equal(-500m, Field<NumericLabel>(form, "differenceMoneyLabel").Value);
			}
		}
	}
}
