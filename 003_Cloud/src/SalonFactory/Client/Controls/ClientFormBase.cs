using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Forms
{
	/// <summary>
	/// 入力コントロールから開く小さな画面（日付・時刻の選択など）の基底クラスです。
	/// </summary>
	public class ClientFormBase : Form
	{
		/// <summary>
		/// ClientFormBaseクラスの新しいインスタンスを初期化します。
		/// </summary>
		public ClientFormBase()
		{
			this.ShowInTaskbar = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}
	}

	/// <summary>
	/// 画面の共通処理です。
	/// </summary>
	public static class FormUtil
	{
		/// <summary>
		/// 画面とその上のコントロールのカーソルを通常のポインターにします。
		/// </summary>
		/// <param name="form">対象の画面</param>
		public static void PointCursor(Form form)
		{
			form.Cursor = Cursors.Default;
		}
	}
}
