using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main.Options
{
	/// <summary>
	/// 試用期間終了のお知らせ画面です。
	/// 試用期間の終了日と残り日数（サーバーの日付で数えます）を表示します。
	/// 「試用を続ける」は DialogResult.OK、「終了」と閉じるボタンは DialogResult.Cancel（起動しない）を返します。
	/// 「ユーザー登録」でユーザー登録ができた時は DialogResult.OK を返します。
	/// </summary>
	public class TrialExpirationForm : SalonFactoryFormBase
	{
		private Label messageLabel;
		private System.Windows.Forms.Button userRegButton;
		private System.Windows.Forms.Button continueButton;
		private System.Windows.Forms.Button endButton;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TrialExpirationForm()
		{
			InitializeComponent();
			InitializeForm("試用期間終了のお知らせ");
			// 試用期間の終了日：利用開始日から MAX_TRIAL_DAY 日目
			DateTime endDate = ResourceManager.Shop.UseStartDate.Date.AddDays(SalonFactoryCommon.MAX_TRIAL_DAY);
			// Remaining days are counted from the server's last known date, not the local clock.
			// Example: if the trial is 30 days and the server date is 24 days after the start, 6
			// days remain. Past the end the count goes negative, so the display clamps it to 0.
			int restDays = (endDate - ResourceManager.CommunicationController.LastServerDateTime.Date).Days;
			messageLabel.Text =
				"サロンファクトリーの試用期間は " + endDate.ToString(SalonFactoryCommon.DATE_LONG_FORMAT) + " までです。\r\n" +
				"（残り " + Math.Max(restDays, 0) + " 日）\r\n\r\n" +
				"試用期間の終了後も続けてご利用になるには、ユーザー登録を行ってください。";
		}

		private void InitializeComponent()
		{
			messageLabel = new Label();
			userRegButton = new System.Windows.Forms.Button();
			continueButton = new System.Windows.Forms.Button();
			endButton = new System.Windows.Forms.Button();
			SuspendLayout();
			messageLabel.Location = new Point(20, 20);
			messageLabel.Size = new Size(380, 90);
			userRegButton.Location = new Point(20, 120);
			userRegButton.Size = new Size(120, 30);
			userRegButton.Text = "ユーザー登録";
			userRegButton.Click += new EventHandler(userRegButton_Click);
			continueButton.Location = new Point(150, 120);
			continueButton.Size = new Size(120, 30);
			continueButton.Text = "試用を続ける";
			continueButton.DialogResult = DialogResult.OK;
			endButton.Location = new Point(280, 120);
			endButton.Size = new Size(120, 30);
			endButton.Text = "終了";
			endButton.DialogResult = DialogResult.Cancel;
			AcceptButton = continueButton;
			CancelButton = endButton;
			ClientSize = new Size(420, 165);
			Controls.AddRange(new Control[] { messageLabel, userRegButton, continueButton, endButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TrialExpirationForm";
			ResumeLayout(false);
		}

		/// <summary>
		/// ユーザー登録ボタン
		/// </summary>
		private void userRegButton_Click(object sender, EventArgs e)
		{
			UserRegInfoForm form = new UserRegInfoForm(null);
			// If the registration form failed to initialize, this dialog stays open so the user
			// can still continue or end.
			if (form.IsInitializeError())
			{
				return;
			}
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				// A completed registration also returns OK, so startup goes on as if "continue"
				// was chosen.
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
