using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary>
	/// Web ページを表示する画面です（ヘルプ、公式サイト、機能詳細など）。
	/// </summary>
	public class BrowserForm : Form
	{
		private WebBrowser webBrowser;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="title">タイトル</param>
		private BrowserForm(string title)
		{
			webBrowser = new WebBrowser();
			webBrowser.Dock = DockStyle.Fill;
			Controls.Add(webBrowser);
			ClientSize = new Size(900, 650);
			StartPosition = FormStartPosition.CenterScreen;
			Text = title;
		}

		/// <summary>
		/// ページを表示します。
		/// </summary>
		/// <param name="url">URL</param>
		/// <param name="title">タイトル</param>
		public static void Show(string url, string title)
		{
			BrowserForm form = new BrowserForm(title);
			form.webBrowser.Navigate(url);
			form.Show();
		}

		/// <summary>
		/// パラメータを POST してページを表示します。
		/// </summary>
		/// <param name="url">URL</param>
		/// <param name="title">タイトル</param>
		/// <param name="param">パラメータ（name=value&amp;...）</param>
		public static void Show(string url, string title, string param)
		{
			BrowserForm form = new BrowserForm(title);
			form.webBrowser.Navigate(url, null, Encoding.UTF8.GetBytes(param),
				"Content-Type: application/x-www-form-urlencoded\r\n");
			form.Show();
		}
	}
}
