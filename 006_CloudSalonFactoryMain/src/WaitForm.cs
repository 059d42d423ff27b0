using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main
{
	/// <summary>
	/// 待機画面（起動時のデータ読み込みの進み具合）。
	/// </summary>
	public class WaitForm : Form
	{
		private Label messageLabel;
		private ProgressBar progressBar;

		/// <summary>
		/// WaitForm インスタンスを初期化します。
		/// </summary>
		public WaitForm()
		{
			messageLabel = new Label();
			progressBar = new ProgressBar();
			SuspendLayout();
			messageLabel.Location = new Point(20, 15);
			messageLabel.Size = new Size(300, 20);
			messageLabel.Text = "起動しています。しばらくお待ちください...";
			progressBar.Location = new Point(20, 42);
			progressBar.Size = new Size(300, 20);
			progressBar.Minimum = 0;
			progressBar.Maximum = 100;
			ClientSize = new Size(340, 80);
			Controls.Add(messageLabel);
			Controls.Add(progressBar);
			// There is no close box, so the window cannot be closed while startup is loading.
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ForeColor = SalonFactoryCommon.FORE_COLOR;
			Name = "WaitForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = SalonFactoryCommon.APPLICATION_NAME;
			ResumeLayout(false);
		}

		/// <summary>
		/// 進み具合（0～100）を設定・取得します。設定すると画面を再描画します。
		/// </summary>
		public int ProgressBarValue
		{
			get { return progressBar.Value; }
			set
			{
				// A value outside 0 to 100 makes the ProgressBar throw
				// ArgumentOutOfRangeException. Refresh repaints immediately, so progress shows
				// even while the UI thread is busy loading.
				progressBar.Value = value;
				Refresh();
			}
		}
	}
}
