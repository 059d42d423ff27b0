/*
 * Runs the application's whole session from the constructor of a hidden form, which serves only as
 * dialog owner and tray-icon host. Configuration is loaded, then login, then a wait form covers
 * master-data loading, the license check and user selection. Each of these three steps logs out
 * and stops on failure. After that the start is recorded, the main screen is shown modally, and
 * the end is recorded. When the form later loads, it disconnects and closes itself. The tray icon
 * follows communication status through an event that may arrive on another thread.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Main;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Operations;
using Cloud.SalonFactory.Main.Shops;

namespace Cloud.SalonFactory.Main
{
	/// <summary>
	/// アプリケーションフォーム。
	/// </summary>
	public class ApplicationForm : Form
	{
		/// <summary>
		/// ロガー。
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// 前回の通信ステータス。
		/// </summary>
		private CommunicationStatus prevStatus;

		/// <summary>
		/// 待機画面。
		/// </summary>
		private WaitForm waitForm;

		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// The components container also owns notifyIcon, because the icon was created with it,
			// so disposing the container disposes the tray icon too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components      = new System.ComponentModel.Container();
            this.notifyIcon      = new System.Windows.Forms.NotifyIcon (this.components);
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Visible = true;
            // 
            // ApplicationForm
            // 
            this.AutoScaleDimensions      = new System.Drawing.SizeF (6F, 12F);
            this.AutoScaleMode            = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize               = new System.Drawing.Size (292, 266);
            this.Name                     = "ApplicationForm";
            this.Text                     = "ApplicationForm";
            this.ResumeLayout(false);

        }

		#endregion

		/// <summary>
		/// Created in InitializeComponent; NotifyIcon is registered with it so it is disposed along
		/// with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private NotifyIcon notifyIcon;

		/// <summary>
		/// ApplicationForm インスタンスを初期化します。
		/// </summary>
		public ApplicationForm()
		{
			logger.Info("SalonFactory Ver " + ResourceManager.Version + " を開始しました。");
			prevStatus = CommunicationStatus.None;
			InitializeComponent();
			// The form is never meant to be seen; later dialogs use it only as their owner.
			Hide();
			// リソースマネージャーの初期化
			ResourceManager.MainAssembly = Assembly.GetExecutingAssembly();
			ResourceManager.CommonNameTypeName = typeof(CommonNameSearchForm).FullName;
			notifyIcon.Icon = Properties.Resources.S_Close;
			notifyIcon.BalloonTipTitle = "SalonFactory3";
			notifyIcon.Text = "未接続。";
			// Subscribing before DownLoad and login lets the tray reflect status changes from the
			// first connection onward.
			ResourceManager.CommunicationController.CommunicationStatusChange +=
				new EventHandler(communicationController_CommunicationStatusChange);
			// Configuration is read before DownLoad and the login dialog run.
			InitializeBeforeAuthentication();
			ResourceManager.DownLoad();
			// 待機画面の準備
			waitForm = new WaitForm();
			LoginForm loginForm = new LoginForm();
			// Any login result other than OK ends the constructor at once, without calling Logout.
			if (loginForm.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// 待機画面の表示
			waitForm.Show();
			// The checks run in a fixed order: master data, then license status, then user
			// selection. Each failure logs out, closes the wait form and returns.
			if (!InitializeAfterAuthentication())
			{
				ResourceManager.CommunicationController.Logout();
				waitForm.Close();
				return;
			}
			if (!IsUseStatusOK())
			{
				ResourceManager.CommunicationController.Logout();
				waitForm.Close();
				return;
			}
			User user = GetUser();
			if (user == null)
			{
				ResourceManager.CommunicationController.Logout();
				waitForm.Close();
				return;
			}
			// アプリケーションの起動を記録
			InternalFuncUseHistoryDao.Create();
			// Start is recorded only once a user is known, because the history mail detail is
			// built from the user's name.
			InsertFuncUseHistory(OperationKind.Start, user);
			// 待機画面の再表示
			waitForm.Refresh();
			// メイン画面の表示
			TopForm topForm = new TopForm(user);
			if (topForm.IsInitializeError())
			{
				ResourceManager.CommunicationController.Logout();
				return;
			}
			// 待機画面を閉じる
			waitForm.Close();
			// Options are applied before the modal dialog opens, and today's date is passed to it.
			topForm.SetOption();
			topForm.ShowDialog(this, DateTime.Today);
			// End is recorded only after the main dialog returns, for the same user as Start.
			InsertFuncUseHistory(OperationKind.End, user);
			ResourceManager.CommunicationController.Logout();
			waitForm.Close();
		}

		/// <summary>
		/// 認証前の初期化を行います。
		/// </summary>
		private void InitializeBeforeAuthentication()
		{
			// Receipt configuration is loaded only when the POS option reports that it is
			// available.
			ResourceManager.LoadClientConfig();
			ResourceManager.LoadClientConfigs();
			ResourceManager.LoadUserConfig();
			ResourceManager.LoadUserConfigs();
			if (ResourceManager.Option.IsPosAvailable())
			{
				ResourceManager.LoadReceiptConfig();
			}
		}

		/// <summary>
		/// 認証後の初期化を行います。
		/// </summary>
		/// <returns>初期化できたかどうか</returns>
		private bool InitializeAfterAuthentication()
		{
			logger.Debug("アプリケーションの初期化");
			// Progress goes up in steps of 15 (0, 15 … 90), then to 100 after the last step. The
			// shop is fetched first because IsUseStatusOK later reads
			// ResourceManager.Shop.UseStartDate.
			waitForm.ProgressBarValue = 00;
			ShopDao shopDao = ShopDao.Create();
			logger.Debug("店舗情報の取得");
			Shop shop = shopDao.GetShop();
			if (IsInitializeError(shopDao))
			{
				logger.Error("InitializeError-0010:店舗情報の取得に失敗しました。");
				return false;
			}
			// The shop is stored only after the error check, so a failed fetch leaves
			// ResourceManager.Shop as it was.
			ResourceManager.Shop = shop;
			waitForm.ProgressBarValue = 15;
			logger.Debug("スタッフ情報の取得");
			if (IsInitializeError(EmployeeDao.Create()))
			{
				logger.Error("InitializeError-0020:スタッフ情報の取得に失敗しました。");
				return false;
			}
			waitForm.ProgressBarValue = 30;
			logger.Debug("利用者情報の取得");
			if (IsInitializeError(UserDao.Create()))
			{
				logger.Error("InitializeError-0030:利用者情報の取得に失敗しました。");
				return false;
			}
			waitForm.ProgressBarValue = 45;
			logger.Debug("メニュー情報の取得");
			if (IsInitializeError(MenuDao.Create()))
			{
				logger.Error("InitializeError-0040:メニュー情報の取得に失敗しました。");
				return false;
			}
			waitForm.ProgressBarValue = 60;
			logger.Debug("予約メニュー情報の取得");
			if (IsInitializeError(ReserveMenuDao.Create()))
			{
				logger.Error("InitializeError-0050:予約メニュー情報の取得に失敗しました。");
				return false;
			}
			waitForm.ProgressBarValue = 75;
			logger.Debug("スケジュール情報の取得");
			// The schedule step uses TimeScheduleLogic's own error check instead of
			// IsInitializeError, so this class shows no message box when it fails.
			if (TimeScheduleLogic.Create().IsInitializeError())
			{
				logger.Error("InitializeError-0060:スケジュール情報の取得に失敗しました。");
				return false;
			}
			waitForm.ProgressBarValue = 90;
			logger.Debug("祝日情報の取得");
			if (IsInitializeError(InternalHolidayDao.Create()))
			{
				logger.Error("InitializeError-0070:祝日情報の取得に失敗しました。");
				return false;
			}
			waitForm.ProgressBarValue = 100;
			return true;
		}

		/// <summary>
		/// DAOの初期化エラーかどうかをチェックします。
		/// </summary>
		/// <param name="dao">DAO</param>
		/// <returns>初期化エラーかどうか</returns>
		private bool IsInitializeError(IDao dao)
		{
			// Returns false with no UI when the DAO reports no error. On error, SearchError gets
			// first chance to show a specific message. If it returns false, a generic message is
			// shown instead. The re-login message is shown in every error case, so the user sees
			// two boxes.
			if (!dao.IsError())
			{
				return false;
			}
			logger.Error("初期化エラー発生");
			if (!SalonFactoryFormBase.SearchError(dao))
			{
				SalonFactoryCommon.MessageError(
					"予期せぬエラーが発生しました。");
			}
			SalonFactoryCommon.MessageError(
				"アプリケーションを初期化できませんでした。\r\n" +
				"再度、ログインし直してください。");
			return true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// By the time the form loads, the constructor has already run the whole session, so
			// loading only disconnects and closes.
			ResourceManager.CommunicationController.Disconnect();
			Close();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Hiding and clearing the icon removes it from the tray when the form closes.
			notifyIcon.Visible = false;
			notifyIcon.Icon = null;
		}

		/// <summary>
		/// 通信ステータス変更イベント。
		/// </summary>
		/// <param name="sender">イベント発行者</param>
		/// <param name="e">イベント</param>
		private void communicationController_CommunicationStatusChange(object sender, EventArgs e)
		{
			// The socket raises this on its own thread; under Mono the tray icon is drawn through GDI+, which crashes
			// when touched from there, so the change is handed to the form's thread.
			if (InvokeRequired)
			{
				// Re-posts the same handler onto the form's thread and returns; the switch then
				// runs on that thread.
				BeginInvoke(new EventHandler(communicationController_CommunicationStatusChange), sender, e);
				return;
			}
			// Sending shows the S_Receive icon, and Receiveing shows the same icon and text as
			// Connected. Any other status leaves the icon and text unchanged.
			switch (ResourceManager.CommunicationController.Status)
			{
				case CommunicationStatus.None:
					notifyIcon.Icon = Properties.Resources.S_Close;
					notifyIcon.Text = "未接続。";
					break;
				case CommunicationStatus.Connected:
					notifyIcon.Icon = Properties.Resources.S_Connect;
					notifyIcon.Text = "接続済。";
					break;
				case CommunicationStatus.Sending:
					notifyIcon.Icon = Properties.Resources.S_Receive;
					notifyIcon.Text = "送信中...";
					break;
				case CommunicationStatus.Receiveing:
					notifyIcon.Icon = Properties.Resources.S_Connect;
					notifyIcon.Text = "接続済。";
					break;
			}
			prevStatus = ResourceManager.CommunicationController.Status;
		}

		/// <summary>
		/// ユーザ情報認証状態が運用中であるかどうかをチェックします。
		/// </summary>
		/// <returns>ユーザ情報認証状態が運用中かどうか</returns>
		private bool IsUseStatusOK()
		{
			logger.Debug("ユーザ情報認証状態の確認");
			ApplicantDao dao = ApplicantDao.Create();
			// A null kind means no certificate kind was returned. If the DAO also reports an
			// error, startup is refused after the error message.
			CertificateKind kind = dao.GetCertificateKind();
			DialogResult result = DialogResult.None;
			if (kind == null)
			{
				if (dao.IsError())
				{
					if (!SalonFactoryFormBase.SearchError(dao))
					{
						SalonFactoryCommon.MessageError(
							"予期せぬエラーが発生しました。");
					}
					return false;
				}
				TimeSpan span = ResourceManager.CommunicationController.LastServerDateTime.Date - 
					ResourceManager.Shop.UseStartDate.Date;
                // Compares dates only. For example, a server date 62 days after the use start date
                // opens the license message and forces Cancel, so startup is refused. At 61 days,
                // the trial form opens instead and its result decides.
                if (span.Days > 61)
				{
					// ライセンス更新通知
					UserRegMessageForm userRegMessageForm = new UserRegMessageForm(kind);
					if (userRegMessageForm.IsInitializeError())
					{
						return false;
					}
					userRegMessageForm.ShowDialog();
					result = DialogResult.Cancel;
				}
				else
				{
					// 試用期間終了のお知らせ
					TrialExpirationForm trialExpirationForm = new TrialExpirationForm();
					if (trialExpirationForm.IsInitializeError())
					{
						return false;
					}
					result = trialExpirationForm.ShowDialog();
				}
			}
			else if (kind.IsHold() || kind.IsStop())
			{
				// Hold and Stop both show the registration info form. Stop passes unless that form
				// returns Cancel.
				UserRegInfoForm userRegInfoForm = new UserRegInfoForm(kind);
				if (userRegInfoForm.IsInitializeError())
				{
					return false;
				}
				result = userRegInfoForm.ShowDialog();
				if (kind.IsHold())
				{
					// Hold always passes, whatever the info form returned; for example, a Cancel
					// here is reset to None and startup continues.
					result = DialogResult.None;
				}
			}
			else if (kind.InStops() || kind.IsDismiss())
			{
				// The message is shown, but the final return still refuses startup for these two
				// kinds.
				UserRegMessageForm userRegMessageForm = new UserRegMessageForm(kind);
				if (userRegMessageForm.IsInitializeError())
				{
					return false;
				}
				userRegMessageForm.ShowDialog();
			}
			// InStops and Dismiss always refuse startup, even after the message is shown. A null
			// kind passes only when the trial form did not return Cancel.
			return !((kind != null && (kind.InStops() || kind.IsDismiss())) ||
				(result == DialogResult.Cancel));
		}

		/// <summary>
		/// 利用者を取得します。
		/// </summary>
		/// <returns>利用者</returns>
		private User GetUser()
		{
			logger.Debug("利用者の選択");
			User selectUser = null;
			// Ignore means the selection dialog is still needed. The default-user path sets None
			// so that the dialog is skipped.
			DialogResult dialogResult = DialogResult.Ignore;
			// The default user is used only when login selection is off and a default user name is
			// set.
			if (!ResourceManager.UserConfig.Init.SelectLoginUser &&
				ResourceManager.UserConfig.Init.DefaultUser != "")
			{
				UserDao userDao = UserDao.Create();
				selectUser = userDao.GetUser(ResourceManager.UserConfig.Init.DefaultUser);
				dialogResult = DialogResult.None;
				if (selectUser.UserPassword != "")
				{
					PasswordCheckForm passwordCheckForm = 
						new PasswordCheckForm(selectUser, PasswordCheckForm.UserMode.DefaultUser);
					if (passwordCheckForm.IsInitializeError())
					{
						return null;
					}
					dialogResult = passwordCheckForm.ShowDialog();
					// Cancel clears the user; since Cancel is not Ignore, no selection dialog
					// follows, and the method returns null.
					if (dialogResult == DialogResult.Cancel)
					{
						selectUser = null;
					}
				}
			}
			// If the password form returns Ignore, the user is reached here with the default user
			// still set. A non-OK selection then returns that default user.
			if (dialogResult == DialogResult.Ignore)
			{
				UserChangeForm userChangeForm = 
					new UserChangeForm(UserChangeForm.FormMode.Select);
				if (userChangeForm.IsInitializeError())
				{
					return null;
				}
				DialogResult userChangeResult = userChangeForm.ShowDialog();
				if (userChangeResult.Equals(DialogResult.OK))
				{
					selectUser = userChangeForm.SelectedUser;
				}
				userChangeForm = null;
			}
			return selectUser;
		}

		/// <summary>
		/// 機能利用履歴を登録します。
		/// </summary>
		/// <param name="operationKind">操作種別</param>
		/// <param name="user">利用者</param>
		private void InsertFuncUseHistory(OperationKind operationKind, User user)
		{
			InternalFuncUseHistoryDao dao = InternalFuncUseHistoryDao.Create();
			// 機能利用履歴を作成
			InternalFuncUseHistory history = new InternalFuncUseHistory();
			history.FuncUseKind = new FuncUseKind(FuncKind.Main, operationKind);
			// Kind "008" is treated as start; every other operation kind is written as end.
			string detail = operationKind.Kind == "008" ? "起動されました" : "終了されました";
			history.MailContents = history.FuncUseKind.GetMailContents(detail, 
				dao.GetMainMailDetail(user.UserName));

			dao.Insert(history);
		}
	}
}
