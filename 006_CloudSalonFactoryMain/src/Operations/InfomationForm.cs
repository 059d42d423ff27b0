using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Operations
{
	/// <summary>
	/// お知らせ画面です（お知らせのページを表示します）。
	/// </summary>
	public class InfomationForm : SalonFactoryFormBase
	{
		private WebBrowser webBrowser;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public InfomationForm()
		{
			webBrowser = new WebBrowser();
			webBrowser.Dock = DockStyle.Fill;
			// Turns off the browser's own right-click menu.
			webBrowser.IsWebBrowserContextMenuEnabled = false;
			Controls.Add(webBrowser);
			ClientSize = new Size(640, 480);
			Name = "InfomationForm";
			InitializeForm("お知らせ");
			// The page address comes from ClientConfigs.Urls.Infomation.
			webBrowser.Navigate(ResourceManager.ClientConfigs.Urls.Infomation);
		}
	}
}
