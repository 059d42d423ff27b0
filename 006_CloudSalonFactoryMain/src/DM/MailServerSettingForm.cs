/*
 * Edits the one stored DM mail server setting: the DAO loads it when the form is built, the
 * controls show it, and a save writes it back as an insert or an update. Initialize picks New or
 * Update mode from whether a setting exists, fills the controls through SetControl, and only then
 * hooks value_Changed, so loading the form does not count as an edit. The first edit after a load,
 * save or revert enables the confirm menu item and the revert button. Insert validates with
 * IsValueCorrect, builds a DTO with ReadFormValue and writes it. originDto holds the last loaded
 * or saved setting, which the revert button restores, and the test button sends a mail using the
 * unsaved form values.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using log4net;
using System.Reflection;

namespace Cloud.SalonFactory.Main.DM
{
	/// <summary>
	/// メール設定
	/// </summary>
	public partial class MailServerSettingForm : SalonFactoryDetailFormBase
	{
		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Created once per form and used both by Initialize for loading and by Insert for saving,
		/// so the error state checked after each call belongs to this same instance.
		/// </summary>
		DMMailServerSettingDao dmMailServerSettingDao = DMMailServerSettingDao.Create();

		/// <summary>
		/// 読み込んだ設定
		/// </summary>
		private DMMailServerSetting originDto;

		/// <summary>
		/// 一度に送信する規定のメール件数
		/// </summary>
		private const int SEND_NUMBER = 100;

		/// <summary>
		/// 一度に送信する規定の送信間隔
		/// </summary>
		private const int SEND_INTERVAL = 30;

		/// <summary>
		/// 1通に送信する規定のメール送信間隔
		/// </summary>
		private const int SEND_INTERVAL_PER_MAIL = 500;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MailServerSettingForm()
		{
			// Must run before Initialize, because Initialize and SetControl read and assign the
			// designer-created controls.
			InitializeComponent();

			Initialize();
		}

		#region 初期化

		/// <summary>
		/// 初期化する(独自実装)
		/// </summary>
		public void Initialize()
		{
			SuspendLayout();

			// タイトル文字列
			Text = "メールサーバー設定";

            this.InitializeForm(Text);

			this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

			// A null result means no setting is stored yet. That selects New mode below and the
			// blank-defaults branch of SetControl.
			this.originDto = this.dmMailServerSettingDao.GetDMMailServerSetting();
			// When loading reports an error, the rest of setup is skipped: menus, control values
			// and change handlers.
			if (this.CheckInitializeError(this.dmMailServerSettingDao)) return;

			this.mode = originDto == null ? DetailMode.New : DetailMode.Update;

			// メニューを初期化
			this.defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
			// The Update item is always added but starts disabled; value_Changed enables it on the
			// first edit.
			this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

			if (mode == DetailMode.New)
			{
				// In New mode the visible confirm item is Insert and Update is hidden. Insert
				// swaps these back after the first successful save.
				this.defaultMenu1.AddItem(DefaultMenu.MenuType.Insert);
				this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

				this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Update, false);
			}

			// SetControl runs before SetEvent so that filling the controls here does not fire
			// value_Changed and mark the form dirty.
			this.SetControl();
			this.SetEvent();

			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// コントロールの設定
		/// </summary>
		private void SetControl()
		{
			// Clears any earlier saved or sent message. This matters when the method is called
			// again from the revert button.
			this.messageKindLabel1.MessageTypeClear();

			if (originDto == null)
			{
				// 新規

				this.email.SetMail(new Mail());
				this.nameTextBox.Text = "";

				this.mailAccountTextBox.Text = "";
				this.mailPasswordTextBox.Text = "";

				// New settings start with the port numbers 110 and 25. These are also the values
				// the port TextChanged handlers fall back to.
				this.pop3PortNoTextBox.Text = "110";
				this.smtpPortNoTextBox.Text = "25";

				this.pop3ServerNameTextBox.Text = "";
				this.smtpServerNameTextBox.Text = "";

				this.isSMTPAuthCheckBox.Checked = false;
				this.smtpAuthKindPanel.Enabled = false;

				this.samePOP3Radio.Checked = true;
				this.smtpAuthAccountTextBox.Text = "";
				this.smtpAuthPasswordTextBox.Text = "";

				// In the new case the numerics keep their designer value of 1. ReadFormValue
				// ignores them while the standard radio is checked, so the constants are saved
				// instead.
				this.starndardRadio.Checked = true;
			}
			else
			{
				// 更新

				this.email.SetMail(originDto.Email);
				this.nameTextBox.Text = originDto.Name;

				this.mailAccountTextBox.Text = originDto.MailAccount;
				this.mailPasswordTextBox.Text = originDto.MailPassword;

				this.pop3PortNoTextBox.Text = originDto.POPPortNo.ToString();
				this.smtpPortNoTextBox.Text = originDto.SMTPPortNo.ToString();

				this.pop3ServerNameTextBox.Text = originDto.POPServerName;
				this.smtpServerNameTextBox.Text = originDto.SMTPServerName;

				// SMPTAuthKind None unchecks the box. Each other kind checks it and selects the
				// matching radio, e.g. AccountAndPassword checks the box and
				// accountAndPasswordRadio.
				this.isSMTPAuthCheckBox.Checked = !originDto.SMPTAuthKind.IsSameKind(SMTPAuthKind.None);
				this.samePOP3Radio.Checked = originDto.SMPTAuthKind.IsSameKind(SMTPAuthKind.SamePOP);
				this.accountAndPasswordRadio.Checked = originDto.SMPTAuthKind.IsSameKind(SMTPAuthKind.AccountAndPassword);
				this.logonPOP3Radio.Checked = originDto.SMPTAuthKind.IsSameKind(SMTPAuthKind.POPBeforeSMTP);
				this.smtpAuthAccountTextBox.Text = originDto.SMTPAuthAccount;
				this.smtpAuthPasswordTextBox.Text = originDto.SMTPAuthPassword;

				// Standard mode is shown only when all three stored values equal the constants.
				// For example, 100/30/500 shows standard, but 100/30/600 shows manual with the
				// stored values in the numerics.
				if (originDto.SendNumber == SEND_NUMBER
					&& originDto.SendInterval == SEND_INTERVAL
					&& originDto.SendIntervalPerMail == SEND_INTERVAL_PER_MAIL)
				{
					// 規定値と同じであれば標準設定で使用する

					this.starndardRadio.Checked = true;
					this.sendIntervalNumeric.Value = SEND_INTERVAL;
					this.sendNumberNumeric.Value = SEND_NUMBER;
					this.sendIntervalPerMailNumeric.Value = SEND_INTERVAL_PER_MAIL;
				}
				else
				{
					// 規定値以外であれば手動設定で使用する

					this.manualRadio.Checked = true;
					this.sendIntervalNumeric.Value = originDto.SendInterval;
					this.sendNumberNumeric.Value = originDto.SendNumber;
					this.sendIntervalPerMailNumeric.Value = originDto.SendIntervalPerMail;
				}
			}

			// These resets come after every control assignment. When called from the revert
			// button, the assignments above fire value_Changed, and these lines then mark the form
			// clean again and disable the revert button and the Update item.
			valueChanged = false;

			// ボタン
			reverseButton.Enabled = false;
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
		}

		/// <summary>
		/// イベントの設定
		/// </summary>
		private void SetEvent()
		{
            // Each handler is added on top of any designer-wired handler for the same event, so
            // both run. For example, a port edit runs both the port fallback and value_Changed.
            this.email.ValueChanged += value_Changed;
            this.nameTextBox.TextChanged += value_Changed;
            this.mailAccountTextBox.TextChanged += value_Changed;
            this.mailPasswordTextBox.TextChanged += value_Changed;
            this.pop3PortNoTextBox.TextChanged += value_Changed;
            this.smtpPortNoTextBox.TextChanged += value_Changed;
            this.pop3ServerNameTextBox.TextChanged += value_Changed;
            this.smtpServerNameTextBox.TextChanged += value_Changed;
            this.samePOP3Radio.CheckedChanged += value_Changed;
            this.accountAndPasswordRadio.CheckedChanged += value_Changed;
            this.logonPOP3Radio.CheckedChanged += value_Changed;
            this.isSMTPAuthCheckBox.CheckedChanged += value_Changed;
            this.smtpAuthAccountTextBox.TextChanged += value_Changed;
            this.smtpAuthPasswordTextBox.TextChanged += value_Changed;
            this.sendIntervalNumeric.ValueChanged += value_Changed;
            this.sendNumberNumeric.ValueChanged += value_Changed;
            this.sendIntervalPerMailNumeric.ValueChanged += value_Changed;
            this.starndardRadio.CheckedChanged += value_Changed;
            this.manualRadio.CheckedChanged += value_Changed;
		}

		#endregion

		#region Form値の操作

		/// <summary>
		/// Formの値を読み込み、Dtoにセットする
		/// </summary>
		/// <returns>Formの値をセットしたDto</returns>
		public DMMailServerSetting ReadFormValue()
		{
			DMMailServerSetting dmMailServerSetting = new DMMailServerSetting();

			dmMailServerSetting.Email = this.email.GetMail();
			dmMailServerSetting.MailAccount = this.mailAccountTextBox.Text;
			dmMailServerSetting.MailPassword = this.mailPasswordTextBox.Text;
			dmMailServerSetting.Name = this.nameTextBox.Text;
			// Cannot throw for edits made through the box, because pop3PortNoTextBox_TextChanged
			// replaces any text that fails Int32.TryParse with "110".
			dmMailServerSetting.POPPortNo = int.Parse(pop3PortNoTextBox.Text);
			dmMailServerSetting.POPServerName = pop3ServerNameTextBox.Text;
			// While the standard radio is checked, the three sending values come from the
			// constants and not from the hidden numerics.
			dmMailServerSetting.SendInterval = manualRadio.Checked ? sendIntervalNumeric.Value : SEND_INTERVAL;
			dmMailServerSetting.SendIntervalPerMail = manualRadio.Checked ? sendIntervalPerMailNumeric.Value : SEND_INTERVAL_PER_MAIL;
			dmMailServerSetting.SendNumber = manualRadio.Checked ? sendNumberNumeric.Value : SEND_NUMBER;
			// smtpAuthKindPanel.Enabled is used as the test for SMTP auth. When the panel is
			// disabled, SMPTAuthKind and the auth credentials keep whatever defaults a new DTO
			// has.
			if (this.smtpAuthKindPanel.Enabled)
			{
				dmMailServerSetting.SMPTAuthKind = this.GetSMTPAuthKind();
				// Credentials are copied only for AccountAndPassword, so text left in the auth
				// boxes under another kind is not saved.
				if (dmMailServerSetting.SMPTAuthKind.IsSameKind(SMTPAuthKind.AccountAndPassword))
				{
					dmMailServerSetting.SMTPAuthAccount = this.smtpAuthAccountTextBox.Text;
					dmMailServerSetting.SMTPAuthPassword = this.smtpAuthPasswordTextBox.Text;
				}
			}
			dmMailServerSetting.SMTPPortNo = int.Parse(smtpPortNoTextBox.Text);
			dmMailServerSetting.SMTPServerName = smtpServerNameTextBox.Text;

			return dmMailServerSetting;
		}

		/// <summary>
		/// SMTP認証方法を取得
		/// </summary>
		/// <returns></returns>
		private SMTPAuthKind GetSMTPAuthKind()
		{
			// The three radios share smtpAuthKindPanel, so at most one is checked. None is
			// returned only when none is checked.
			if (samePOP3Radio.Checked) return SMTPAuthKind.SamePOP;
			if (accountAndPasswordRadio.Checked) return SMTPAuthKind.AccountAndPassword;
			if (logonPOP3Radio.Checked) return SMTPAuthKind.POPBeforeSMTP;
			return SMTPAuthKind.None;
		}

		/// <summary>
		/// Formの値が正当か調べる
		/// </summary>
		/// <returns>正当ならtrue</returns>
		private bool IsValueCorrect()
		{
			// メールアドレス
			Mail mail = this.email.GetMail();
			// Checks run in order and stop at the first failure, which shows a tooltip on the
			// offending control and returns false.
			if (mail.User == "" || mail.Domain == "")
			{
				this.ShowInputErrorInputToolTip("電子メールアドレス", this.email);
				return false;
			}

			// 名前
			if (this.nameTextBox.Text == "名前")
			{
				this.ShowInputErrorInputToolTip("", this.nameTextBox);
				return false;
			}

			// アカウント名
			if (this.mailAccountTextBox.Text == "アカウント名")
			{
				this.ShowInputErrorInputToolTip("", this.mailAccountTextBox);
				return false;
			}

			// パスワード
			if (this.mailPasswordTextBox.Text == "パスワード")
			{
				this.ShowInputErrorInputToolTip("", this.mailPasswordTextBox);
				return false;
			}

			// ポート番号1
			if (this.pop3PortNoTextBox.Text == "受信サーバーポート番号")
			{
				this.ShowInputErrorInputToolTip("", this.pop3PortNoTextBox);
				return false;
			}

			// ポート番号2
			if (this.smtpPortNoTextBox.Text == "送信サーバーポート番号")
			{
				this.ShowInputErrorInputToolTip("", this.smtpPortNoTextBox);
				return false;
			}

			// 受信メールサーバー
			if (this.pop3ServerNameTextBox.Text == "")
			{
				this.ShowInputErrorInputToolTip("受信メールサーバー名", this.pop3ServerNameTextBox);
				return false;
			}

			// 送信メールサーバー
			if (this.smtpServerNameTextBox.Text == "")
			{
				this.ShowInputErrorInputToolTip("送信メールサーバー名", this.smtpServerNameTextBox);
				return false;
			}

			// The auth method and credentials are checked only when SMTP auth is ticked. This
			// stops ReadFormValue from saving None while auth is requested.
			if (this.isSMTPAuthCheckBox.Checked)
			{
				// SMTP認証方法　None以外の未選択時
				if (!this.samePOP3Radio.Checked
					&& !this.accountAndPasswordRadio.Checked
					&& !this.logonPOP3Radio.Checked)
				{
					// 選択肢の表示位置にlabelがなくToolTip表示の座標が上手く取れないので
					// smtpAuthKindPanelを座標に使用する
					this.ShowInputErrorSelectToolTip("SMTP認証方法", this.smtpAuthKindPanel);

					return false;
				}

				if (this.accountAndPasswordRadio.Checked)
				{
					// アカウント名
					if (this.smtpAuthAccountTextBox.Text == "")
					{
						this.ShowInputErrorInputToolTip("アカウント名", this.smtpAuthAccountTextBox);
						return false;
					}

					// パスワード
					if (this.smtpAuthPasswordTextBox.Text == "")
					{
						this.ShowInputErrorInputToolTip("パスワード", this.smtpAuthPasswordTextBox);
						return false;
					}
				}
			}

			return true;
		}

		#endregion

        #region 更新

		/// <summary>
		/// 確定
		/// </summary>
		private void Insert()
		{
			// On a validation failure nothing is read or sent, and the tooltip shown by
			// IsValueCorrect is the only feedback.
			if (!this.IsValueCorrect()) return;

			DMMailServerSetting dmMailServerSetting = this.ReadFormValue();

			this.BeginCommunication();
			try
			{
				MessageType messageType;
				if (this.mode == DetailMode.Update)
				{
					// Re-reads the stored setting to take its RowID for the update. If that read
					// returns null, the method returns without saving, and the finally block still
					// ends communication.
					DMMailServerSetting originDto = this.dmMailServerSettingDao.GetDMMailServerSetting();
					if (originDto == null) return;
					dmMailServerSetting.RowID = originDto.RowID;

					this.dmMailServerSettingDao.Update(dmMailServerSetting);
					if (UpdateError(this.dmMailServerSettingDao)) return;

					messageType = MessageType.Updated;
					this.Result = DetailResult.Updated;
				}
				else
				{
					this.dmMailServerSettingDao.Insert(dmMailServerSetting);
					if (InsertError(this.dmMailServerSettingDao)) return;

					messageType = MessageType.Inserted;
					this.Result = DetailResult.Inserted;

					// After the first insert the form switches to Update mode, so the next confirm
					// updates the row that was just created.
					this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Insert, false);
					this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Update, true);
					this.mode = DetailMode.Update;
				}

				// The saved DTO becomes the baseline, so the revert button now restores these
				// values instead of the ones originally loaded.
				this.originDto = dmMailServerSetting;

				this.messageKindLabel1.SetMessageType(messageType);
                this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                this.valueChanged = false;
			}
			finally
			{
				this.EndCommunication();
			}
		}

		#endregion

		#region イベント

		/// <summary>
		/// 表示内容が変更されたイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void value_Changed(object sender, EventArgs e)
		{
			// Only the first change after a load, save or revert does any work. Later changes
			// return at once until SetControl or Insert clears the flag.
			if (this.valueChanged) return;

			this.messageKindLabel1.MessageTypeClear();

			if (mode == DetailMode.New)
            {
                this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }
			else
            {
                this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            }
            reverseButton.Enabled = true;

			this.valueChanged = true;
		}

		/// <summary>
		/// メニューがクリックされたイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
		{
			// The Insert and Update items both route to Insert, which chooses the DAO call by
			// mode. Other item ids are ignored.
			switch (e.Id)
			{
				case "CL":		// 閉じる
					this.Close();
					break;
				case "IN":		// 確定
				case "UP":		// 確定
					this.Insert();
					break;
			}
		}

		/// <summary>
		/// 「設定のテスト」ボタンが押されたイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void settingTestButton_Click(object sender, EventArgs e)
		{
			if (!this.IsValueCorrect()) return;

			Mail mail = this.email.GetMail();
			// The test uses the current, possibly unsaved form values, both as the server settings
			// and as the recipient address.
			DMMailServerSetting dmMailServerSetting = this.ReadFormValue();

			this.BeginInitialize();
			try
			{
				DMMailSettingDao dao = DMMailSettingDao.Create();

				dao.SendTestMail(
					dmMailServerSetting.Email,
					"サロンファクトリー販促メール送信テスト",
					"サロンファクトリー販促メール送信テストです。" + Environment.NewLine + "万が一、このメールにお心当たりがない場合は、このメールを削除してください。" + Environment.NewLine + "間違って届いている可能性がございます。",
					dmMailServerSetting);

				this.messageKindLabel1.SetMessage("送信しました");
			}
			finally
			{
				// Runs even if SendTestMail throws, so the initialize state begun above is always
				// ended.
				this.EndInitialize();
			}
		}

		/// <summary>
		/// 「SMTP認証が必要」チェックボックスの変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void isSMTPAuthCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Enabling or disabling the panel also enables or disables all three auth radios and
			// both credential boxes inside it.
			this.smtpAuthKindPanel.Enabled = this.isSMTPAuthCheckBox.Checked;
		}

		/// <summary>
		/// SMTP認証方法が変更されたラジオボタン変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void smtpAuthKind_CheckedChanged(object sender, EventArgs e)
		{
			// The account and password boxes can be edited only while accountAndPasswordRadio is
			// selected.
			this.smtpAuthPasswordTextBox.Enabled = this.accountAndPasswordRadio.Checked;
			this.smtpAuthAccountTextBox.Enabled = this.accountAndPasswordRadio.Checked;
		}

		/// <summary>
		/// 受信メールサーバー　ポート番号が変更されたイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pop3PortNoTextBox_TextChanged(object sender, EventArgs e)
		{
			int result = 0;

			// For any text that does not parse as an Int32, such as empty text or an out-of-range
			// number, the box is set back to "110". That assignment raises TextChanged again, and
			// the second time the text parses.
			if (Int32.TryParse(pop3PortNoTextBox.Text, out result)) return;

			pop3PortNoTextBox.Text = "110";
		}

		/// <summary>
		/// 送信メールサーバー　ポート番号が変更されたイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void smtpPortNoTextBox_TextChanged(object sender, EventArgs e)
		{
			int result = 0;

			// Same fallback as the POP3 port: any text that does not parse as an Int32 becomes
			// "25", which keeps int.Parse in ReadFormValue from failing.
			if (Int32.TryParse(smtpPortNoTextBox.Text, out result)) return;

			smtpPortNoTextBox.Text = "25";
		}

		/// <summary>
		/// 送信メール設定の変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sendIntervalRadio_CheckedChanged(object sender, EventArgs e)
		{
			// Both radios share this handler, and the numerics panel is shown only in manual mode.
			this.sendIntervalPanel.Visible = this.manualRadio.Checked;
		}

		/// <summary>
		/// 「変更を元に戻す」イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void reverseButton_Click(object sender, EventArgs e)
		{
			// Reloads the controls from originDto, or from the blank defaults when no setting is
			// stored. SetControl then marks the form clean again.
			this.SetControl();
		}

		#endregion

	}
}
