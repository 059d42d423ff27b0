using System;
using System.IO;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Stubs.CloudServer;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// The start's login: LoginForm logs in through ResourceManager.CommunicationController to the
	/// stand-in server, which checks the shop code and password it stores.
	/// </summary>
	[Collection("ResourceManager")]
	public sealed class StartTests : IDisposable
	{
		private const string SHOP = "0000000001";
		private const string PASSWORD = "password";
		private readonly string directory;
		private readonly DataServer server;

		public StartTests()
		{
			directory = Path.Combine(Path.GetTempPath(), "starttests-" + Guid.NewGuid().ToString("N"));
			server = TestServer.Start(directory, SHOP, PASSWORD);
			TestServer.UseOnly(server);
			ResourceManager.Shop = null;
		}

		public void Dispose()
		{
			TestServer.Stop(server, directory);
		}

		/// <summary>How many dialogs Answer has closed.</summary>
		private int answered;

		/// <summary>While a modal dialog of type T is open, answers it with the given result.</summary>
		private Timer Answer<T>(DialogResult answer) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T && form.Modal)
					{
						answered++;
						form.DialogResult = answer;
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		[Fact]
		public void LoginSetsTheShopAndKeepsTheSession()
		{
			ResourceManager.UserConfigs.Login.SessionId = "";

			Assert.True(new LoginForm().Login(SHOP, PASSWORD));

			Assert.Equal(SHOP, ResourceManager.Shop.Code);
			Assert.Equal(SHOP, ResourceManager.UserConfigs.Login.ShopCode);
			Assert.NotEqual("", ResourceManager.UserConfigs.Login.SessionId);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			// The refusal is the authentication warning (a MessageForm); a connection failure would
			// be an error message box instead.
			using (Answer<MessageForm>(DialogResult.OK))
			{
				Assert.False(new LoginForm().Login(SHOP, "wrong"));
			}

			Assert.Equal(1, answered);
			Assert.Null(ResourceManager.Shop);
		}
	}
}
