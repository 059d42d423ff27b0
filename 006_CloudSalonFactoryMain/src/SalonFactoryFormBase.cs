using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main
{
	/// <summary>
	/// サロンファクトリーの画面の基底クラスです。
	/// </summary>
	public partial class SalonFactoryFormBase : Form
	{
		/// <summary>
		/// 初期化エラーがあったかどうか。
		/// </summary>
		private bool initializeError = false;

		/// <summary>
		/// InitializeForm で基本設定をしたかどうか（位置を保存するのはその画面のみ）。
		/// </summary>
		private bool isFormInitialized = false;

		/// <summary>
		/// 前回の位置を復元・保存するかどうか。
		/// </summary>
		protected bool saveLocation = true;

		/// <summary>
		/// 前回の大きさを復元・保存するかどうか。
		/// </summary>
		protected bool saveSize = true;

		/// <summary>
		/// 入力エラー表示用のツールチップ。
		/// </summary>
		private ToolTip errorToolTip;

		/// <summary>
		/// 画面の基本設定を行います。
		/// </summary>
		protected void InitializeForm()
		{
			InitializeForm(Text);
		}

		/// <summary>
		/// 画面の基本設定を行います。
		/// </summary>
		/// <param name="title">タイトル</param>
		protected void InitializeForm(string title)
		{
			// Set first so that GetFormPosition works for this form. Forms that never call
			// InitializeForm neither restore nor save their position.
			isFormInitialized = true;
			Text = title;
			ForeColor = SalonFactoryCommon.FORE_COLOR;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			// 前回の位置・大きさを復元
			UserConfig._Window._FormPosition position = GetFormPosition();
			// A negative width is treated as no saved position, and the form stays centered on its
			// parent.
			if (position != null && position.Width >= 0)
			{
				if (saveLocation)
				{
					StartPosition = FormStartPosition.Manual;
					Location = new Point(position.Left, position.Top);
				}
				if (saveSize)
				{
					// Size is restored independently of location, controlled by saveSize.
					Size = new Size(position.Width, position.Height);
				}
			}
		}

		/// <summary>
		/// 保存する位置設定を取得します。保存しない時はnullを返します。
		/// </summary>
		private UserConfig._Window._FormPosition GetFormPosition()
		{
			if (!isFormInitialized || ResourceManager.UserConfig == null || !ResourceManager.UserConfig.Window.SavePosition
				|| (!saveLocation && !saveSize))
			{
				return null;
			}
			// The key is the runtime type's full name, so each subclass keeps its own entry.
			return ResourceManager.UserConfig.Window.GetFormPosition(GetType().FullName);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// 位置・大きさを保存
			UserConfig._Window._FormPosition position = GetFormPosition();
			// Bounds are saved only in the Normal state, so minimized or maximized bounds are not
			// stored.
			if (position != null && WindowState == FormWindowState.Normal)
			{
				position.Left = Left;
				position.Top = Top;
				position.Width = Width;
				position.Height = Height;
				ResourceManager.SaveUserConfig();
			}
		}

		/// <summary>
		/// 初期化エラーかどうかを取得します。
		/// </summary>
		public bool IsInitializeError()
		{
			return initializeError;
		}

		/// <summary>
		/// 初期化時のDAOエラーをチェックし、エラーなら表示して初期化エラーにします。
		/// </summary>
		/// <param name="dao">DAO</param>
		/// <returns>エラーかどうか</returns>
		protected bool CheckInitializeError(IDao dao)
		{
			if (!dao.IsError())
			{
				return false;
			}
			// A timeout or session message takes priority. The generic message appears only if
			// neither was shown, so exactly one message is displayed.
			if (!SearchError(dao))
			{
				SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_CONTRARY);
			}
			// Callers check IsInitializeError before showing the form.
			initializeError = true;
			return true;
		}

		#region 画面操作不可設定

		/// <summary>
		/// 通信中にします（画面操作不可）。
		/// </summary>
		public void BeginCommunication()
		{
			// Every call must be paired with EndCommunication or Close, or the form stays
			// disabled.
			Enabled = false;
			Cursor = Cursors.WaitCursor;
		}

		/// <summary>
		/// 通信中を終了します。
		/// </summary>
		public void EndCommunication()
		{
			Enabled = true;
			// A null cursor falls back to the inherited cursor.
			Cursor = null;
		}

		/// <summary>
		/// 画面を閉じます。通信中（画面操作不可）に閉じても閉じるよう、先に操作可にします（Mono は操作不可の画面を閉じません）。
		/// </summary>
		public new void Close()
		{
			// Because this hides Form.Close with new, a call through a Form reference skips the
			// re-enable.
			Enabled = true;
			base.Close();
		}

		/// <summary>
		/// 初期化（子画面の表示など）を開始します（画面操作不可）。
		/// </summary>
		public void BeginInitialize()
		{
			BeginCommunication();
		}

		/// <summary>
		/// 初期化を終了します。
		/// </summary>
		public void EndInitialize()
		{
			EndCommunication();
		}

		#endregion

		#region ツールチップ

		/// <summary>
		/// 指定されたコントロールのそばにツールチップを表示します。
		/// </summary>
		protected void ShowToolTip(string title, string text, Control control)
		{
			ShowToolTip(title, text, control, false);
		}

		/// <summary>
		/// 指定されたコントロールのそばにツールチップを表示します。
		/// </summary>
		/// <param name="isError">エラーアイコンを表示するかどうか</param>
		protected void ShowToolTip(string title, string text, Control control, bool isError)
		{
			// One balloon is created lazily and reused, so each new message replaces the previous
			// one.
			if (errorToolTip == null)
			{
				errorToolTip = new ToolTip();
				errorToolTip.IsBalloon = true;
			}
			errorToolTip.ToolTipIcon = isError ? ToolTipIcon.Error : ToolTipIcon.Warning;
			errorToolTip.ToolTipTitle = title;
			// Shown at the control's center for 3000 ms. Focus moves to the control so the user
			// can correct it.
			errorToolTip.Show(text, control, control.Width / 2, control.Height / 2, 3000);
			control.Focus();
		}

		/// <summary>
		/// 入力エラーのツールチップを表示します。
		/// </summary>
		protected void ShowInputErrorToolTip(string text, Control control)
		{
			ShowToolTip("入力エラー", text, control);
		}

		/// <summary>
		/// 未入力エラーのツールチップを表示します。
		/// </summary>
		protected void ShowInputErrorInputToolTip(string name, Control control)
		{
			ShowToolTip("未入力エラー", name + "を入力してください", control);
		}

		/// <summary>
		/// 未選択エラーのツールチップを表示します。
		/// </summary>
		protected void ShowInputErrorSelectToolTip(string name, Control control)
		{
			ShowToolTip("未選択エラー", name + "を選択してください", control);
		}

		#endregion

		#region DAOエラー

		/// <summary>
		/// 通信のエラー（タイムアウト・セッション切れ）を表示します。
		/// </summary>
		/// <param name="dao">DAO</param>
		/// <returns>エラーを表示したかどうか</returns>
		public static bool SearchError(IDao dao)
		{
			if (dao.IsTimeout())
			{
				SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_TIMEOUT);
				return true;
			}
			if (!dao.IsSession())
			{
				SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_SESSION);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 登録のエラーを表示します。
		/// </summary>
		/// <returns>エラーがあったかどうか</returns>
		public static bool InsertError(IDao dao)
		{
			// Any result other than OK counts as an insert error.
			if (dao.IsOK())
			{
				return false;
			}
			if (!SearchError(dao))
			{
				SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_INSERT);
			}
			return true;
		}

		/// <summary>
		/// 更新のエラーを表示します。
		/// </summary>
		/// <returns>エラーがあったかどうか</returns>
		public static bool UpdateError(IDao dao)
		{
			return UpdateError(dao, SalonFactoryCommon.Messages.WARNING_ROWID_UPDATE);
		}

		/// <summary>
		/// 更新のエラーを表示します。
		/// </summary>
		/// <param name="dao">DAO</param>
		/// <param name="message">対象行が他のＰＣで変更されていた時のメッセージ</param>
		/// <returns>エラーがあったかどうか</returns>
		public static bool UpdateError(IDao dao, string message)
		{
			if (dao.IsOK())
			{
				return false;
			}
			// Checked before timeout and session, so a row changed elsewhere gives a warning, not
			// an error.
			if (dao.IsNotResult())
			{
				MessageForm.ShowWarning(message);
			}
			else if (!SearchError(dao))
			{
				SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_UPDATE);
			}
			return true;
		}

		/// <summary>
		/// 削除のエラーを表示します。
		/// </summary>
		/// <returns>エラーがあったかどうか</returns>
		public static bool DeleteError(IDao dao)
		{
			if (dao.IsOK())
			{
				return false;
			}
			if (dao.IsNotResult())
			{
				MessageForm.ShowWarning(SalonFactoryCommon.Messages.WARNING_ROWID_DELETE);
			}
			else if (!SearchError(dao))
			{
				SalonFactoryCommon.MessageError(SalonFactoryCommon.Messages.ERROR_DELETE);
			}
			return true;
		}

		#endregion
	}
}
