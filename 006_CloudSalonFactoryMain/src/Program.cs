using System;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main
{
	/// <summary>
	/// プログラムの開始。
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// ログの設定（SalonFactory.exe.config の log4net）
			log4net.Config.XmlConfigurator.Configure();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ApplicationForm());
		}
	}
}
