using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Main.Customers;
using Cloud.SalonFactory.Stubs.CloudServer;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// Customer register (menu 11) and customer list (menu 12): the screens' own save and search
	/// code against the stand-in server, and the rules the list builds its request from.
	/// </summary>
	[Collection("client")]
	public sealed class CustomerTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		/// <summary>
		/// Covers private and public, instance and static members, so the helpers reach the
		/// screens' private fields and handlers and static methods such as GetCondition.
		/// </summary>
		private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		private readonly string directory;
		private readonly DataServer server;

		public CustomerTests()
		{
			// xUnit builds a new instance per test, so each test gets its own directory and server
			// data and starts with no customers.
			directory = Path.Combine(Path.GetTempPath(), "customertests-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			TestServer.UseOnly(server);
			// Asserted here so a failed login stops the test before any screen or DAO call.
			Assert.True(new LoginForm().Login(SHOP, PASSWORD));
			// What the program loads after login, and the operator it then starts with.
			ResourceManager.Shop = ShopDao.Create().GetShop();
			ResourceManager.CurrentUser = ResourceManager.Shop.Root;
		}

		public void Dispose()
		{
			TestServer.Stop(server, directory);
		}

		/// <summary>
		/// GetField returns null for an unknown name, so a renamed field shows up as a
		/// NullReferenceException here.
		/// </summary>
		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, ANY).GetValue(target);
		}

		private static object Call(object target, string name, params object[] args)
		{
			// Passing a Type calls a static method with no instance. Exceptions come back wrapped
			// in TargetInvocationException, unlike the DM tests' Call.
			Type type = target as Type ?? target.GetType();
			return type.GetMethod(name, ANY).Invoke(target is Type ? null : target, args);
		}

		/// <summary>Registers one customer through the register screen's own insert.</summary>
		private static void Register(string nameS, string nameF, string kanaS, string kanaF)
		{
			using (CustomerDetailForm form = new CustomerDetailForm())
			{
				// The form is never shown, so its load-time setup is run by hand before any field
				// is filled.
				Call(form, "OnLoad", EventArgs.Empty);
				Field<NameControl>(form, "nameControl").SetName(new Name(nameS, nameF));
				Field<KanaNameControl>(form, "kanaNameControl").SetName(new Name(kanaS, kanaF));
				Field<SexKind2Control>(form, "sexKindControl").SetKind(SexKind.Female);
				Call(form, "InsertCustomer");
				Assert.Equal(DetailResult.Inserted, form.Result);
			}
		}

		[Fact]
		public void RegisteredCustomersAreFoundByTheListsKanaCondition()
		{
			Register("山田", "花子", "ヤマダ", "ハナコ");
			Register("山本", "太郎", "ヤマモト", "タロウ");
			Register("佐藤", "一郎", "サトウ", "イチロウ");

			using (CustomerInfoForm list = new CustomerInfoForm())
			{
				Field<KanaNameControl>(list, "kanaNameControl").SetName(new Name("ヤマ", ""));
				// The screen's own change handler is run after the name is set in code, as typing
				// would raise it.
				Call(list, "NameControl_ValueChanged", Field<KanaNameControl>(list, "kanaNameControl"), EventArgs.Empty);
				Call(list, "Search");

				FarPoint.Win.Spread.SheetView sheet = Field<FarPoint.Win.Spread.SheetView>(list, "customerSpread_Sheet");
				List<string> names = new List<string>();
				for (int row = 0; row < sheet.RowCount; row++)
				{
					// Each row's customer comes from the row header's Tag, not from the displayed
					// cells.
					names.Add(((Customer)sheet.RowHeader.Cells[row, 0].Tag).Name.ToString());
				}
				// The prefix ヤマ matches ヤマダ and ヤマモト but not サトウ, so two rows.
				Assert.Equal(2, names.Count);
				Assert.Contains(names, n => n.StartsWith("山田"));
				Assert.Contains(names, n => n.StartsWith("山本"));
			}
		}

		[Fact]
		public void AnEditedPhoneIsSavedAndShownInTheList()
		{
			Register("山田", "花子", "ヤマダ", "ハナコ");
			using (CustomerInfoForm list = new CustomerInfoForm())
			{
				Call(list, "Search");
				// Stands in for clicking the first row; the one registered customer is row 0.
				list.GetType().GetField("selectedRow", ANY).SetValue(list, 0);
				Customer found = (Customer)Call(list, "GetSelectedCustomer");
				using (CustomerDetailForm form = new CustomerDetailForm(DetailMode.Update, found, EntranceMode.MenuBar))
				{
					Call(form, "OnLoad", EventArgs.Empty);
					Field<TelControl>(form, "telTextBox").SetTel(new Tel("03", "1234", "5678"));
					Call(form, "UpdateCustomer", true);
					Assert.Equal(DetailResult.Updated, form.Result);
				}
				Call(list, "Search");
				FarPoint.Win.Spread.SheetView sheet = Field<FarPoint.Win.Spread.SheetView>(list, "customerSpread_Sheet");
				int tel = -1;
				for (int c = 0; c < sheet.ColumnCount; c++)
				{
					// Header Tags are object[] with the column key at index 1, so the column is
					// found by key rather than position. If no column matches, tel stays -1 and
					// the cell read fails.
					if ("Tel".Equals(((object[])sheet.ColumnHeader.Cells[0, c].Tag)[1])) tel = c;
				}
				Assert.Equal("03-1234-5678", sheet.Cells[0, tel].Value);
			}
		}

		[Fact]
		public void ARegisterWithoutAKanaNameIsRefusedAndNothingIsSaved()
		{
			using (CustomerDetailForm form = new CustomerDetailForm())
			{
				Call(form, "OnLoad", EventArgs.Empty);
				Field<NameControl>(form, "nameControl").SetName(new Name("鈴木", "次郎"));
				Field<SexKind2Control>(form, "sexKindControl").SetKind(SexKind.Male);
				Call(form, "InsertCustomer");
				// No kana name means no insert; the empty list below shows nothing reached the
				// database.
				Assert.Equal(DetailResult.Cancel, form.Result);
			}
			using (CustomerInfoForm list = new CustomerInfoForm())
			{
				Call(list, "Search");
				Assert.Equal(0, Field<FarPoint.Win.Spread.SheetView>(list, "customerSpread_Sheet").RowCount);
			}
		}

		[Fact]
		public void PrefixConditionsEscapeQuotesAndBackslashes()
		{
			// The C# literal is O'Ne\il. The quote is doubled, the backslash is doubled, and FRONT
			// appends % for a prefix match.
			string sql = (string)Call(typeof(CustomerInfoForm), "GetCondition", "CST.NameS", "O'Ne\\il", "FRONT");
			Assert.Equal("CST.NameS LIKE 'O''Ne\\\\il%'", sql);
		}

		[Fact]
		public void TheRegisterKindConditionNarrowsOnlyForTemporaryCustomers()
		{
			Assert.Equal("CST.CustomerRegKind='T'",
				(string)Call(typeof(CustomerInfoForm), "GetCondition", "CST.CustomerRegKind", CustomerRegKindEx.Temp, "EXACT_CUSTOMERREGKIND"));
			// None adds no condition at all, so its result is an empty string.
			Assert.Equal("",
				(string)Call(typeof(CustomerInfoForm), "GetCondition", "CST.CustomerRegKind", CustomerRegKindEx.None, "EXACT_CUSTOMERREGKIND"));
		}

		[Fact]
		public void ConditionRowsSplitIntoWhereAndHavingAndARemovedRowLeavesTheRequest()
		{
			using (CustomerInfoForm list = new CustomerInfoForm())
			{
				// The three tel parts are joined before matching, so 0312 also matches 03 + 1234
				// across the part boundary.
				Call(list, "AddCondition", "telTextBox", "0312");
				Call(list, "AddCondition", "remarkTextBox", "VIP");
				Call(list, "RemoveCondition", "remarkTextBox");
				HashtableList conditions = (HashtableList)Call(list, "GetConditionsList");
				List<string> where = (List<string>)conditions["WHERE"];
				Assert.Contains("CONCAT(CST.Tel1,CST.Tel2,CST.Tel3) LIKE '0312%'", where);
				Assert.DoesNotContain(where, w => w.Contains("VIP"));
				// With no term row, the request has no TERM key at all.
				Assert.False(conditions.ContainsKey("TERM"));
			}
		}

		[Fact]
		public void AnOrderOnTheNameSortsBySurnameThenFirstNameInTheChosenDirection()
		{
			using (CustomerInfoForm list = new CustomerInfoForm())
			{
				UserConfig._CustomerSearch._Sort sort = new UserConfig._CustomerSearch._Sort("Name", SortKind.Desc.Kind);
				// Name sorts on two columns, each taking the chosen direction.
				Assert.Equal("CST.NameS" + SortKind.Desc.Sql + ", CST.NameF" + SortKind.Desc.Sql, (string)Call(list, "GetOrder", sort));
			}
		}
	}
}
