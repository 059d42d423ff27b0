using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Employees;
using Cloud.SalonFactory.Main.Environments;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Menus;
using Cloud.SalonFactory.Main.Shops;
using Cloud.SalonFactory.Main.Slips;
using Mono.Data.Sqlite;
using Cloud.SalonFactory.Stubs.CloudServer;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// Shop, staff and settings screens (menus 61-64, 71-75, 91-94): each saves through the
	/// screen's own code to the stand-in server and the saved values are read back.
	/// </summary>
	[Collection("ResourceManager")]
	public sealed class ShopTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		/// <summary>
		/// NonPublic is included because the screens' controls and handlers are private. Static is
		/// not included, so Field and Click here reach instance members only.
		/// </summary>
		private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
		private readonly string directory;
		private readonly DataServer server;

		public ShopTests()
		{
			// xUnit builds this class once per test, so each test gets its own folder and server
			// data, and Dispose removes them.
			directory = Path.Combine(Path.GetTempPath(), "shoptests-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD, Path.Combine(directory, "ftp"));
			TestServer.UseOnly(server);
			// The login is asserted here so that a failed login stops the test at setup rather
			// than in the first screen.
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
		}

		public void Dispose()
		{
			TestServer.Stop(server, directory);
		}

		/// <summary>
		/// GetField returns null for a misspelt name, so a wrong name ends in a
		/// NullReferenceException instead of a clear message.
		/// </summary>
		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, ANY).GetValue(target);
		}

		private void Sql(string text)
		{
			using (SqliteCommand command = server.Database.Connection.CreateCommand())
			{
				command.CommandText = text;
				command.Parameters.AddWithValue("@ShopCode", SHOP);
				command.ExecuteNonQuery();
			}
		}

		private static void Click(object form, string handler, string id)
		{
			// The handler gets the form as sender and only the menu id. "IN" saves a new entry and
			// "UP" saves an edited one.
			form.GetType().GetMethod(handler, ANY).Invoke(form, new object[] { form, new MenuClickEventArgs { Id = id } });
		}

		private static void FillEmployee(EmployeeDetailForm form, Name name, Name kana)
		{
			Field<Cloud.SalonFactory.Client.Controls.NameControl>(form, "nameControl").SetName(name);
			Field<Cloud.SalonFactory.Client.Controls.KanaNameControl>(form, "kanaNameControl").SetName(kana);
		}

		[Fact]
		public void TwoEmployeesAddedOnTheirScreenAreStoredUnderTheirOwnCodes()
		{
			using (EmployeeDetailForm form = new EmployeeDetailForm())
			{
				// Shown as menu 61 shows it; Enter typed on the staff kind (WM_CHAR) leaves it as shown.
				form.Show();
				ComboBox kind = Field<ComboBox>(form, "employeeKindComboBox");
				kind.GetType().GetMethod("WndProc", ANY).Invoke(kind, new object[] { Message.Create(kind.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero) });
				FillEmployee(form, new Name("田中", "太郎"), new Name("タナカ", "タロウ"));
				// The form stays open after an insert, so the second employee is entered on the
				// same screen.
				Click(form, "defaultMenu_MenuClick", "IN");
				FillEmployee(form, new Name("鈴木", "花子"), new Name("スズキ", "ハナコ"));
				Click(form, "defaultMenu_MenuClick", "IN");
			}

			EmployeeDao dao = EmployeeDao.Create();
			dao.Initialize();
			IList<Employee> employees = dao.GetActiveEmployeeList();
			Assert.Equal(new[] { "田中", "鈴木" }, employees.Select(e => e.Name.Surname).ToArray());
			Assert.Equal("花子", employees[1].Name.Firstname);
			// Different codes show that the second insert took a new code instead of overwriting
			// the first.
			Assert.NotEqual(employees[0].EmployeeCode, employees[1].EmployeeCode);
			Assert.Equal(new[] { "A", "A" }, employees.Select(e => e.EmployeeKind.Kind).ToArray());
		}

		[Fact]
		public void AnEmployeeWithoutANameIsRefusedWithTheScreensWarning()
		{
			using (EmployeeDetailForm form = new EmployeeDetailForm())
			{
				// Only the name is empty and the kana is valid, so the refusal can only come from
				// the name check.
				FillEmployee(form, new Name("", ""), new Name("タナカ", "タロウ"));
				Click(form, "defaultMenu_MenuClick", "IN");
				Cloud.SalonFactory.Client.Controls.NameControl name = Field<Cloud.SalonFactory.Client.Controls.NameControl>(form, "nameControl");
				// The warning is read from the title of the name control's tooltip.
				Assert.Equal("未入力エラー", Field<ToolTip>(name, "toolTip").ToolTipTitle);
			}

			EmployeeDao dao = EmployeeDao.Create();
			dao.Initialize();
			// An empty list shows that the refused insert stored nothing.
			Assert.Empty(dao.GetActiveEmployeeList());
		}

		/// <summary>Registers an operator with a password on the operator screen (menu 63).</summary>
		private static void AddOperator(string name, string password)
		{
			using (UserDetailForm form = new UserDetailForm(DetailMode.New, null, EntranceMode.MenuBar))
			{
				Field<TextBox>(form, "userNameTextBox").Text = name;
				Field<TextBox>(form, "newPasswordTextBox").Text = password;
				// Both boxes hold the same value so that the confirmation check passes.
				Field<TextBox>(form, "confirmPasswordTextBox").Text = password;
				Click(form, "defaultMenu_MenuClick", "IN");
			}
		}

		[Fact]
		public void AnOperatorWithAPasswordGetsOnlyTheMenusItsRightsAllow()
		{
			AddOperator("Uketsuke", "abc123");
			// The rights screen: the operator may register customers (menu 11), nothing else; the top
			// menu asks IsRightMenu for its entries by these ids (customer register 11, employee register 61).
			using (AuthorizeForm form = new AuthorizeForm())
			{
				IList<ImageField> fields = Field<IList<ImageField>>(form, "fields");
				FarPoint.Win.Spread.SheetView sheet = Field<FarPoint.Win.Spread.SheetView>(form, "authorizeSpread_Sheet1");
				for (int r = 0; r < fields.Count; r++)
				{
					// Column 1 is ticked only on the authority row keyed "11". Every other row,
					// including fields of other types, is set to false, so the operator keeps that
					// one right alone.
					sheet.Cells[r, 1].Value = fields[r].FieldType == ImageField.FieldTypes.Authorize && fields[r].Key == "11";
				}
				form.GetType().GetMethod("okButton_Click", ANY).Invoke(form, new object[] { form, EventArgs.Empty });
				Assert.Equal(DetailResult.Updated, form.Result);
			}

			UserDao dao = UserDao.Create();
			dao.Initialize();
			User saved = dao.GetUserList().OfType<User>().Single(u => u.UserName == "Uketsuke");
			Assert.Equal("abc123", saved.UserPassword);
			try
			{
				// ResourceManager is static and shared across tests, so the finally block puts
				// CurrentUser back to null whether or not the checks pass.
				ResourceManager.CurrentUser = saved;
				Assert.True(ResourceManager.IsRightMenu(11));
				Assert.False(ResourceManager.IsRightMenu(61));
			}
			finally
			{
				ResourceManager.CurrentUser = null;
			}
		}

		[Fact]
		public void AnOperatorRenamedWithoutANewPasswordKeepsItsPassword()
		{
			AddOperator("Uketsuke", "abc123");
			UserDao dao = UserDao.Create();
			dao.Initialize();
			User saved = dao.GetUserList().OfType<User>().Single(u => u.UserName == "Uketsuke");
			try
			{
				// The operator edits its own entry (menu 63): old password given, new password left empty.
				ResourceManager.CurrentUser = saved;
				using (UserDetailForm form = new UserDetailForm(DetailMode.Update, saved, EntranceMode.MenuBar))
				{
					Field<TextBox>(form, "userNameTextBox").Text = "Uketsuke2";
					// Only the old password is given. With the new password left empty, the update
					// must keep the stored password.
					Field<TextBox>(form, "postPasswordTextBox").Text = "abc123";
					Click(form, "defaultMenu_MenuClick", "UP");
					Assert.Equal(DetailResult.Updated, form.Result);
				}
			}
			finally
			{
				ResourceManager.CurrentUser = null;
			}

			// The DAO is initialized again so that the list read next comes after the update.
			dao.Initialize();
			Assert.Equal("abc123", dao.GetUserList().OfType<User>().Single(u => u.UserName == "Uketsuke2").UserPassword);
		}

		[Fact]
		public void OperatorsWithoutAStaffMemberAreAllSavedButAStaffMemberGetsOnlyOne()
		{
			using (EmployeeDetailForm form = new EmployeeDetailForm())
			{
				FillEmployee(form, new Name("田中", "太郎"), new Name("タナカ", "タロウ"));
				Click(form, "defaultMenu_MenuClick", "IN");
			}
			EmployeeDao.Create().Initialize();
			int warned = 0;
			// Saving an operator can open a modal MessageForm that would block this thread. The
			// timer runs on the message loop, which the modal dialog keeps pumping, so every 200
			// ms it answers the first such form with OK and counts it.
			using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 })
			using (UserDetailForm form = new UserDetailForm(DetailMode.New, null, EntranceMode.MenuBar))
			{
				answer.Tick += (sender, e) =>
				{
					foreach (Form open in Application.OpenForms)
						if (open is Cloud.SalonFactory.Client.Controls.MessageForm && open.Modal) { warned++; open.DialogResult = DialogResult.OK; return; }
				};
				answer.Start();
				form.Show();
				// opA and opB without a staff member, then two operators for the same staff member.
				foreach (string name in new[] { "opA", "opB", "opC", "opD" })
				{
					// opC and opD both name staff member 0000001, so the second of them is
					// expected to be warned about and not saved.
					bool staff = name == "opC" || name == "opD";
					Field<RadioButton>(form, "employeeTypeRadioButton").Checked = staff;
					if (staff) Field<Cloud.SalonFactory.Client.Controls.EmployeeCodeControl>(form, "employeeCodeControl").Code = "0000001";
					Field<TextBox>(form, "userNameTextBox").Text = name;
					Click(form, "defaultMenu_MenuClick", "IN");
				}
			}

			UserDao dao = UserDao.Create();
			dao.Initialize();
			// The "op" filter leaves out operators not made here, such as the one logged in. The
			// names are expected in the order they were entered.
			Assert.Equal(new[] { "opA", "opB", "opC" }, dao.GetUserList().OfType<User>().Select(u => u.UserName).Where(n => n.StartsWith("op")).ToArray());
			// Exactly one warning is expected, because opA and opB, having no staff member, raise
			// none.
			Assert.Equal(1, warned);
		}

		[Fact]
		public void TheShopsNewNameIsStoredAndTakenForTheTitle()
		{
			using (ShopForm form = new ShopForm())
			{
				form.Show();
				Field<Cloud.SalonFactory.Client.Controls.KanaControl>(form, "shopKanaControl").Text = "サロンアオバ";
				Field<TextBox>(form, "shopNameTextBox").Text = "サロン青葉";
				Click(form, "defaultMenu1_MenuClick", "UP");
				form.Close();
			}

			Assert.Equal("サロン青葉", ShopDao.Create().GetShop().Name);
			// The new name must also reach ResourceManager.Shop, which the title is taken from.
			Assert.Equal("サロン青葉", ResourceManager.Shop.Name);
		}

		[Fact]
		public void ANewCommonNameIsSavedByItsDetailScreenAndListedAfterwards()
		{
			CommonName hobby = new CommonName();
			hobby.NameKind = new CommonNameKind(CommonNameKind.HOBBY);
			using (CommonNameDetailForm form = new CommonNameDetailForm(DetailMode.New, hobby))
			{
				Field<TextBox>(form, "longNameTextBox").Text = "ゴルフ";
				Field<TextBox>(form, "shortNameTextBox").Text = "ゴルフ";
				form.GetType().GetMethod("defaultMenu_MenuClick", ANY)
					.Invoke(form, new object[] { form, new MenuClickEventArgs { Id = "IN" } });
				Assert.Equal(DetailResult.Inserted, form.Result);
			}

			CommonNameDao dao = CommonNameDao.Create();
			dao.Initialize();
			IList<CommonName> hobbies = dao.GetSubCommonNameList(new CommonNameKind(CommonNameKind.HOBBY));
			CommonName saved = Assert.Single(hobbies, c => c.LongName == "ゴルフ");
			// A code was assigned even though the screen was given none.
			Assert.NotEqual("", saved.NameCode);
			Assert.True(saved.ActiveKind.IsActive());
		}

		[Fact]
		public void TheEnvironmentScreenStoresTheShopsTaxRoundingAndYearStart()
		{
			using (EnvironmentForm form = new EnvironmentForm())
			{
				Field<NumericUpDown>(form, "tariffNumeric").Value = 10;
				Field<Cloud.SalonFactory.Main.Environments.Controls.RoundKindControl>(form, "roundKindControl").SetKind(RoundKind.Down);
				Field<Cloud.SalonFactory.Main.Environments.Controls.YearStartMonthKindControl>(form, "yearStartMonthKindControl").SetKind(YearStartMonthKind.Month4);
				Assert.True(form.Save());
			}

			Shop shop = ShopDao.Create().GetShop();
			Assert.Equal(10, shop.Tariff);
			Assert.Equal(RoundKind.Down.Kind, shop.RoundKind.Kind);
			Assert.Equal(4, shop.YearStartMonth);
			// Month4 is stored as month 4 and is also copied into ResourceManager.Shop for the
			// running session.
			Assert.Equal(4, ResourceManager.Shop.YearStartMonth);
		}

		[Fact]
		public void AGroupAndAMenuAddedOnTheMenuScreenAreStoredUnderTheirKind()
		{
			CommonName group;
			using (MenuDetailForm form = new MenuDetailForm(MenuDetailForm.MenuTypeMode.Service))
			{
				Assert.False(form.IsInitializeError());
				form.NewGroup(MenuKind.Cut);
				Field<TextBox>(form, "longNameTextBox").Text = "レディース";
				Assert.True(form.Save());
				// editGroup holds the group just saved, with its assigned NameCode, and the menu
				// below is filed under it.
				group = Field<CommonName>(form, "editGroup");

				form.NewMenu(MenuKind.Cut, group);
				Field<TextBox>(form, "longNameTextBox").Text = "カット（ロング）";
				Field<NumericUpDown>(form, "priceNumeric").Value = 4500;
				Assert.True(form.Save());
				Assert.Equal(DetailResult.Updated, form.Result);
			}

			MenuDao dao = MenuDao.Create();
			dao.Initialize();
			Cloud.SalonFactory.Client.Data.DTO.Menu saved = Assert.Single(dao.GetSubMenuList(MenuKind.Cut));
			Assert.Equal("カット（ロング）", saved.LongName);
			// Only the long name was typed, so the short name is expected to be filled from it.
			Assert.Equal("カット（ロング）", saved.ShortName);
			Assert.Equal(4500, saved.UnitPrice);
			Assert.Equal(group.NameCode, saved.GroupCode);
		}

		[Fact]
		public void AGoodsItemAddedOnTheGoodsScreenIsOfferedInSlipEntry()
		{
			using (MenuDetailForm form = new MenuDetailForm(MenuDetailForm.MenuTypeMode.Goods))
			{
				form.NewGroup(MenuKind.Goods);
				Field<TextBox>(form, "longNameTextBox").Text = "ヘアケア";
				Assert.True(form.Save());
				form.NewMenu(MenuKind.Goods, Field<CommonName>(form, "editGroup"));
				Field<TextBox>(form, "longNameTextBox").Text = "シャンプー";
				Field<NumericUpDown>(form, "priceNumeric").Value = 2800;
				Assert.True(form.Save());
			}
			// Both DAOs are initialized again before the goods choice is built, so that it lists
			// the group and item just saved.
			MenuDao.Create().Initialize();
			CommonNameDao.Create().Initialize();

			using (SlipMenuForm form = new SlipMenuForm(MenuType.Goods, new CalculateSetting(), new Discount(), new List<SlipMenu>(), 0))
			{
				FarPoint.Win.Spread.SheetView sheet = Field<FarPoint.Win.Spread.SheetView>(form, "menuListSpread_Sheet1");
				string[] shown = Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, 0].Text.Trim()).ToArray();
				// The list runs kind heading, then group, then item. Cells are trimmed before they
				// are compared.
				Assert.Equal(new[] { "商品", "ヘアケア", "シャンプー" }, shown);
			}
		}

		[Fact]
		public void TheReportMailScreensUpdateStoresTheAddressAndItsCloseClosesIt()
		{
			TestServer.PayOption(server, SHOP, "RML");
			try
			{
				// The form is not in a using block, because the Close item must dispose it, which
				// IsDisposed checks.
				ReportMailForm form = new ReportMailForm();
				form.Show();
				IList<Cloud.SalonFactory.Main.Shops.Controls.MailControl> rows = Field<IList<Cloud.SalonFactory.Main.Shops.Controls.MailControl>>(Field<object>(form, "mailListControl"), "rows");
				// The address goes into the last row of the list.
				rows[rows.Count - 1].SetReportMailAddress(new ReportMailAddress { Mail = new Mail("owner", "example.com"), ActiveKind = ActiveKind.Active });
				Click(form, "defaultMenu1_MenuClick", Cloud.SalonFactory.Client.Controls.DefaultMenu.GetMenuId(Cloud.SalonFactory.Client.Controls.DefaultMenu.MenuType.Update));
				Click(form, "defaultMenu1_MenuClick", Cloud.SalonFactory.Client.Controls.DefaultMenu.GetMenuId(Cloud.SalonFactory.Client.Controls.DefaultMenu.MenuType.Close));
				Assert.True(form.IsDisposed);
			}
			finally
			{
				// The report-mail flag on the shared ResourceManager.Option is cleared even when a
				// check fails, so later tests do not see it.
				ResourceManager.Option.IsReportMail = false;
			}
			// This is read after the form is gone, so the address must have reached the server on
			// Update.
			Assert.Equal("owner@example.com", Assert.Single(ReportMailDao.Create().GetReportMailAddressList()).Mail.ToString());
		}

		[Fact]
		public void ABackupTakenOnTheBackupScreenRestoresTheShopsData()
		{
			// The export option (which backup needs) is taken in this test's own database only.
			TestServer.PayOption(server, SHOP, "EXP");
			CommonName hobby = new CommonName();
			hobby.NameKind = new CommonNameKind(CommonNameKind.HOBBY);
			hobby.NameCode = "01";
			hobby.LongName = hobby.ShortName = "ゴルフ";
			CommonNameDao names = CommonNameDao.Create();
			names.Insert(hobby);
			// The client fetches the file from port 21 of the server's host; another program there would
			// leave the screen's failure message open.
			Assert.NotNull(server.FtpServer);
			string folder = Path.Combine(directory, "backup");
			Directory.CreateDirectory(folder);
			try
			{
				using (BackupForm form = new BackupForm(BackupForm.FormMode.Nomal))
				{
					Field<TextBox>(form, "backupFolderPathTextBox").Text = folder;
					form.GetType().GetMethod("backupButton_Click", ANY).Invoke(form, new object[] { form, EventArgs.Empty });
					Assert.StartsWith("salonfactory_data_", Field<Label>(form, "fileNameLabel").Text);
				}
			}
			finally
			{
				ResourceManager.Option.IsExport = false;
			}
			// The screen joins folder and name with a backslash: a separator where MONO_IOMAP is set, part
			// of the name beside the folder where it is not.
			string file = Assert.Single(Directory.GetFiles(directory, "*salonfactory_data_*", SearchOption.AllDirectories));

			// Every CommonName row of the shop is deleted, so the hobby can only come back from
			// the file.
			Sql("DELETE FROM CommonName WHERE ShopCode = @ShopCode");
			// The restore is given an MD5 of the file as read in Shift_JIS. Reading the file in
			// another encoding would give a different hash.
			string hash = CryptoUtil.GetMD5Hash(File.ReadAllText(file, Encoding.GetEncoding("shift_jis")));
			BackupRestoreDao dao = BackupRestoreDao.Create();
			Assert.NotNull(dao.RestoreUpload(file, "restore1", hash));
			Assert.False(dao.IsError());

			names.Initialize();
			// Single also shows that the restore did not add the row twice.
			Assert.Equal("ゴルフ", Assert.Single(names.GetSubCommonNameList(new CommonNameKind(CommonNameKind.HOBBY))).LongName);
		}

		[Fact]
		public void ARestoreOfAFileWhoseHashDiffersChangesNothing()
		{
			string file = Path.Combine(directory, "other.sfd");
			File.WriteAllText(file, "not a backup");
			// The row is written directly so that it exists without any screen, and the failed
			// restore must leave it in place.
			Sql("INSERT INTO CommonName (ShopCode, NameKind, NameCode, LongName, ShortName, ActiveKind, RowID) VALUES (@ShopCode, 'HO', '01', 'ゴルフ', 'ゴルフ', '', '1')");

			Assert.NotNull(server.FtpServer);
			BackupRestoreDao dao = BackupRestoreDao.Create();
			// This value has the shape of an MD5 hex digest but is not the file's hash.
			dao.RestoreUpload(file, "restore2", "0123456789abcdef0123456789abcdef");

			Assert.True(dao.IsError());
			CommonNameDao names = CommonNameDao.Create();
			names.Initialize();
			// Exactly one row remains, so nothing was replaced or removed.
			Assert.Single(names.GetSubCommonNameList(new CommonNameKind(CommonNameKind.HOBBY)));
		}
	}
}
