using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Main.Environments;
using Cloud.SalonFactory.Main.Menus;
using Cloud.SalonFactory.Main.Shops;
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
		private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
		private readonly string directory;
		private readonly DataServer server;

		public ShopTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "shoptests-" + Guid.NewGuid().ToString("N"));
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
		}

		public void Dispose()
		{
			ResourceManager.CommunicationController.Disconnect();
			server.Dispose();
			Directory.Delete(directory, true);
		}

		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, ANY).GetValue(target);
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
			Assert.Equal("カット（ロング）", saved.ShortName);
			Assert.Equal(4500, saved.UnitPrice);
			Assert.Equal(group.NameCode, saved.GroupCode);
		}
	}
}
