using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary>
	/// Web ページを表示する画面です（ヘルプ、公式サイト、機能詳細、ユーザー登録の方法など）。
	/// </summary>
	public class BrowserForm : Form
	{
		private WebBrowser webBrowser;

		/// <summary>
		/// ページを表示する画面を作ります。
		/// </summary>
		/// <param name="title">タイトル</param>
		/// <param name="url">URL</param>
		/// <param name="param">POST するパラメータ（name=value&amp;...、空なら POST しない）</param>
		public BrowserForm(string title, string url, string param)
		{
			webBrowser = new WebBrowser();
			webBrowser.Dock = DockStyle.Fill;
			Controls.Add(webBrowser);
			ClientSize = new Size(900, 650);
			StartPosition = FormStartPosition.CenterScreen;
			Text = title;
			if (string.IsNullOrEmpty(param))
			{
				webBrowser.Navigate(url);
			}
			else
			{
				webBrowser.Navigate(url, null, Encoding.UTF8.GetBytes(param),
					"Content-Type: application/x-www-form-urlencoded\r\n");
			}
		}

		/// <summary>
		/// ページを表示します。
		/// </summary>
		/// <param name="url">URL</param>
		/// <param name="title">タイトル</param>
		public static void Show(string url, string title)
		{
			Show(url, title, "");
		}

		/// <summary>
		/// パラメータを POST してページを表示します。
		/// </summary>
		/// <param name="url">URL</param>
		/// <param name="title">タイトル</param>
		/// <param name="param">パラメータ（name=value&amp;...）</param>
		public static void Show(string url, string title, string param)
		{
			new BrowserForm(title, url, param).Show();
		}
	}
}
