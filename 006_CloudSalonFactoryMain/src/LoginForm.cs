using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main
{
	/// <summary>
	/// ログイン画面（店舗コードとパスワード）。
	/// </summary>
	public class LoginForm : Form
	{
		/// <summary>
		/// ロガー。
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private Label shopCodeLabel;
		private TextBox shopCodeTextBox;
		private Label passwordLabel;
		private TextBox passwordTextBox;
		private CheckBox savePasswordCheckBox;
		private System.Windows.Forms.Button loginButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// LoginForm インスタンスを初期化します。
		/// </summary>
		public LoginForm()
		{
			InitializeComponent();
			var login = ResourceManager.UserConfigs.Login;
			shopCodeTextBox.Text = login.ShopCode;
			// The saved password is filled in only when saving it was turned on.
			savePasswordCheckBox.Checked = ResourceManager.UserConfig.Init.SaveLoginPass;
			if (savePasswordCheckBox.Checked)
			{
				passwordTextBox.Text = login.Password;
			}
		}

		private void InitializeComponent()
		{
			shopCodeLabel = new Label();
			shopCodeTextBox = new TextBox();
			passwordLabel = new Label();
			passwordTextBox = new TextBox();
			savePasswordCheckBox = new CheckBox();
			loginButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			SuspendLayout();
			shopCodeLabel.Location = new Point(20, 23);
			shopCodeLabel.Size = new Size(90, 20);
			shopCodeLabel.Text = "店舗コード";
			shopCodeTextBox.Location = new Point(115, 20);
			shopCodeTextBox.Name = "shopCodeTextBox";
			shopCodeTextBox.Size = new Size(160, 19);
			shopCodeTextBox.TabIndex = 0;
			passwordLabel.Location = new Point(20, 53);
			passwordLabel.Size = new Size(90, 20);
			passwordLabel.Text = "パスワード";
			passwordTextBox.Location = new Point(115, 50);
			passwordTextBox.Name = "passwordTextBox";
			passwordTextBox.PasswordChar = '*';
			passwordTextBox.Size = new Size(160, 19);
			passwordTextBox.TabIndex = 1;
			savePasswordCheckBox.Location = new Point(115, 78);
			savePasswordCheckBox.Size = new Size(170, 20);
			savePasswordCheckBox.TabIndex = 2;
			savePasswordCheckBox.Text = "パスワードを保存する";
			loginButton.Location = new Point(75, 110);
			loginButton.Name = "loginButton";
			loginButton.Size = new Size(90, 28);
			loginButton.TabIndex = 3;
			loginButton.Text = "ログイン";
			loginButton.Click += new EventHandler(loginButton_Click);
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(175, 110);
			cancelButton.Size = new Size(90, 28);
			cancelButton.TabIndex = 4;
			cancelButton.Text = "キャンセル";
			AcceptButton = loginButton;
			CancelButton = cancelButton;
			ClientSize = new Size(300, 155);
			Controls.AddRange(new Control[] {
				shopCodeLabel, shopCodeTextBox, passwordLabel, passwordTextBox,
				savePasswordCheckBox, loginButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ForeColor = SalonFactoryCommon.FORE_COLOR;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "LoginForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "ログイン - " + SalonFactoryCommon.APPLICATION_NAME;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// ログインボタンクリックイベント。
		/// </summary>
		private void loginButton_Click(object sender, EventArgs e)
		{
			// Only the shop code is trimmed; spaces in the password are sent as typed.
			string shopCode = shopCodeTextBox.Text.Trim();
			string password = passwordTextBox.Text;
			if (shopCode == "")
			{
				MessageForm.ShowWarning("店舗コードを入力してください。");
				shopCodeTextBox.Focus();
				return;
			}
			// The finally block restores the cursor even if Login throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				if (Login(shopCode, password))
				{
					// DialogResult is set only on success, so a failed login leaves the form open
					// for another try.
					DialogResult = DialogResult.OK;
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// サーバーに接続してログインします。
		/// 成功すると店舗コード・セッションIDを保存し、ResourceManager.Shop に店舗コードとパスワードを設定します。
		/// </summary>
		/// <returns>ログインできたかどうか</returns>
		public bool Login(string shopCode, string password)
		{
			CommunicationController controller = ResourceManager.CommunicationController;
			var login = ResourceManager.UserConfigs.Login;
			if (!controller.Connect())
			{
				logger.Warn("サーバーに接続できませんでした。");
				SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_TIMEOUT);
				return false;
			}
			string sessionId;
			// The previous session ID is sent, and the server's new one comes back in sessionId.
			bool isLogin = controller.Login(shopCode, password, login.SessionId, out sessionId);
			// ライセンス不足：他のＰＣが使用中でなければ強制ログイン
			if (!isLogin && controller.Error == CommunicationError.License)
			{
				if (MessageForm.ShowQuestion(SalonFactoryCommon.Messages.QUESTION_LICENSE) != DialogResult.Yes)
				{
					// Declining the forced login disconnects before returning, as every failure
					// path here does.
					controller.Disconnect();
					return false;
				}
				isLogin = controller.ForcedLogin(shopCode, password, login.SessionId, out sessionId);
			}
			if (!isLogin)
			{
				logger.Warn("ログインに失敗しました。(" + controller.Error + ")");
				// After a forced login, Error describes that attempt, not the first one.
				switch (controller.Error)
				{
					case CommunicationError.Authentication:
						MessageForm.ShowWarning(SalonFactoryCommon.Messages.WARNING_AUTHENTICATION);
						break;
					case CommunicationError.License:
						MessageForm.ShowWarning(SalonFactoryCommon.Messages.WARNING_LICENSE);
						break;
					default:
						SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_LOGIN);
						break;
				}
				controller.Disconnect();
				return false;
			}
			logger.Info("ログインしました。店舗コード:" + shopCode);
			// ログイン情報の保存
			ResourceManager.UserConfig.Init.SaveLoginPass = savePasswordCheckBox.Checked;
			login.ShopCode = shopCode;
			// The shop code is always stored, but the password is stored only when the box is
			// checked; otherwise it is emptied.
			login.Password = savePasswordCheckBox.Checked ? password : "";
			login.SessionId = sessionId;
			ResourceManager.SaveUserConfig();
			// Init settings and login details are kept in two separate files, and both are
			// written.
			ResourceManager.SaveUserConfigs();
			// 店舗情報を取得するまでの店舗（再接続時の再ログインにも使われる）
			Shop shop = new Shop();
			shop.Code = shopCode;
			// The password is kept in memory even when it was not saved to file.
			shop.ShopPassword = password;
			ResourceManager.Shop = shop;
			return true;
		}
	}
}
