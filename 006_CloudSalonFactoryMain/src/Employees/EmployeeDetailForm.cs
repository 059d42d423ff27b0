/*
 * Shows and edits one staff record, either as a new entry or as an update of an existing one. The
 * constructor stores the mode and record, builds the designer controls, then runs Initialize.
 * Initialize sets defaults, adds menu items for the mode, copies the record into the controls and
 * only then hooks the change events. The valueChanged flag makes the first edit enable Insert or
 * Update. Menu clicks lead to Clear, UpdateEmployee, DeleteEmployee or InsertEmployee. The save
 * paths validate with InputCheck, build a new Employee with ReadEmployeeDetailForm, and wrap their
 * DAO calls in BeginCommunication and EndCommunication, checking IsError after each lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Main.Employees
{
	/// <summary>
	/// スタッフ詳細画面のクラスです。
	/// </summary>
	public partial class EmployeeDetailForm : SalonFactoryDetailFormBase
	{
		/// <summary>スタッフ情報</summary>
		private Employee employee = null;

		/// <summary>開始状態</summary>
		private ActiveKind activeKind = null;

		/// <summary>DAO</summary>
		private EmployeeDao employeeDao = EmployeeDao.Create();

		// ******************************************************************
		// ! プロシージャ分割の考え方
		// * Initialize()          デザイン基本＋各コントロールIni、帰りにコントロールの値を表示
		// * SetEmployeeDetail()     コントロールに表示
		// * DesignEmployeeDetailForm()        モードに合わせて画面表示
		// * SetEnabled()          状態に合わせた画面表示/非表示
		//
		// * DefineValueChangeEvents()  値変更イベント登録
		// * control_ValueChanged()        値変更時の処理
		//
		// * defaultMenu_MenuClick()           メニュー押下時の処理
		// * Clear()               クリア処理
		// * UpdateEmployee(bool) 更新処理
		// * DeleteEmployee()      削除処理
		// * InsertEmployee()      新規登録処理
		//
		// * InputCheck()          入力チェック
		// * ReadEmployeeDetailForm()    コントロールからデータ読み込み
		// ******************************************************************

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode">画面の包囲基モード</param>
		/// <param name="Employee">表示するデータ</param>
		public EmployeeDetailForm(DetailMode mode, Employee employee, EntranceMode entranceMode)
		{
			// These must be set before InitializeComponent and Initialize, because
			// DesignEmployeeDetailForm and SetEmployeeDetail branch on mode and read employee.
			this.mode = mode;
			this.employee = employee;
			this.entranceMode = entranceMode;

			//' デザイナ
			InitializeComponent();
			// Must follow InitializeComponent, since it writes to the controls that the designer
			// code creates.
			Initialize();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EmployeeDetailForm()
			: this(DetailMode.New, null, EntranceMode.MenuBar)
		{ }

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			// Layout stays suspended through all the control setup and is resumed at the end of
			// this method.
			SuspendLayout();

			//---------------------------------------------------
			// 画面基本デザイン設定
			//---------------------------------------------------
			// タイトル
			this.Text = GetTitle("スタッフ");
			// The title label shows the same text as the window caption.
			this.titleLabel.Text = this.Text;

			// 画面基本設定
			InitializeForm(this.Text);

			//---------------------------------------------------
			// 共通コントロールIni
			//---------------------------------------------------
			// スタッフ区分
			this.employeeKindComboBox.DataSource = EmployeeKind.EmployeeKinds;
			// This is only the default selection; SetEmployeeDetail replaces it with the record's
			// kind when a record is supplied.
			this.employeeKindComboBox.SelectedValue = "A";

			// メモ
			this.remarkTextBox.LimitType = LimitType.None;

			// 生年月日・入社日の初期値
			this.birthDate.SetValue(DateTime.Today);
			// Today is the default for both dates; SetEmployeeDetail overwrites them with the
			// record's dates when a record exists.
			this.enterDate.SetValue(DateTime.Today);
			// Fills the age label for the default birth date; later edits refresh it through
			// birthDate_ValueChanged.
			this.referenceAgeLabel.Text = DateUtil.GetAgeString(this.birthDate.GetValue(), "歳");

			// 基本営業時間取得
			ShopTimeDao shopTimeDao = ShopTimeDao.Create();
			// The shop's base-week business opening and closing times are the default working
			// hours. SetEmployeeDetail replaces each one only when the record's value is non-null.
			this.workingTimeRange.Start = shopTimeDao.GetShopFirstTime(WeekKind.Base, BusinessReserveKind.Business);
			this.workingTimeRange.End = shopTimeDao.GetShopLastTime(WeekKind.Base, BusinessReserveKind.Business);

			// 画面ルックス
			DesignEmployeeDetailForm();

			// コントロールに表示
			SetEmployeeDetail();

			// メッセージ種類クリア
			this.messageKindLabel.MessageTypeClear();

			// 「値が変更されたか」フラグの設定
			DefineValueChangeEvents();

			// 同時予約受付数は非表示にする。
			this.label3.Visible = false;
			// The concurrent reservation count stays hidden, yet ReadEmployeeDetailForm still
			// saves its value: the designer default of 2, or the record's number.
			this.reservePossibleNumeric.Visible = false;

			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// 画面読込み時のイベント
		/// </summary>
		/// <param name="sender">呼出もと</param>
		/// <param name="e">イベントデータ</param>
		private void EmployeeDetailForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// コントロールに表示
		/// </summary>
		private void SetEmployeeDetail()
		{
			// スタッフ詳細Nullチェック
			if (employee == null)
			{
				// With no record, the form is a blank new entry that starts Active. The empty
				// Employee gives ReadEmployeeDetailForm something to Clone, and the controls keep
				// the defaults from Initialize. Clear never takes this path, because it passes a
				// non-null empty Employee, so its reset goes through the full fill below.
				activeKind = ActiveKind.Active;
				employee = new Employee();
				return;
			}

			//---------------------------------------------------
			// スタッフ詳細があれば、取得して表示
			//---------------------------------------------------
			// スタッフコード
			if (mode == DetailMode.Update)
			{
				// Only Update mode shows the stored code; otherwise the box switches to auto
				// numbering and InsertEmployee assigns the real code.
				employeeCodeTextBox.Code = employee.EmployeeCode;
			}
			else
			{
				employeeCodeTextBox.Auto = true;
			}

			// スタッフ区分
			this.employeeKindComboBox.SelectedValue = employee.EmployeeKind.Kind;

			// 氏名
			this.nameControl.SetName(employee.Name);

			// カナ氏名
			this.kanaNameControl.SetName(employee.KanaName);

			// 性別
			this.sexKindControl.SetKind(employee.SexKind);

			// 住所
			this.addressControl.SetAddress(employee.Address);

			// 生年月日
			this.birthDate.SetValue(employee.Birthday);

			// 電話番号
			this.telTextBox.SetTel(employee.Tel);

			// 携帯番号
			this.cellularTextBox.SetTel(employee.Cellular);

			// Email
			this.EmailTextBox.SetMail(employee.Mail);

			// 入社日
			this.enterDate.SetValue(employee.EnterDate);

			// スタッフ勤務時間
			if (employee.WorkTime != null)
			{
				// Null times leave the shop-hours defaults set in Initialize.
				workingTimeRange.Start = employee.WorkTime;
			}
			if (employee.LeaveTime != null)
			{
				this.workingTimeRange.End = employee.LeaveTime;
			}

			// メモ
			this.remarkTextBox.Text = employee.Remark;

			// 指名可能
			this.designateKindControl.SetKind(employee.DesignateKind);

			// 同時予約受付数
			this.reservePossibleNumeric.Value = (decimal)employee.ReservePossibleNumber;

			// レジのパスワード（入力用）
			this.cashRegPasswordTextBox.Text = employee.CashRegPassword;

			// 開始状態
			activeKind = employee.ActiveKind.Clone();
		}

		/// <summary>
		/// モードに合わせて画面表示
		/// </summary>
		private void DesignEmployeeDetailForm()
		{
			// Runs before SetEmployeeDetail. In Update mode it reads employee.ActiveKind directly,
			// so it needs a non-null record.
			bool isUpdate = (mode == DetailMode.Update);

			if (isUpdate)
			{
				// 更新ボタン
				defaultMenu.AddItem(DefaultMenu.MenuType.Update);
				// Both save buttons start disabled; control_ValueChanged enables the one for the
				// mode on the first edit.
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

				// 使用開始・使用停止・削除ボタン表示
				defaultMenu.AddItem(DefaultMenu.MenuType.Active);
				defaultMenu.AddItem(DefaultMenu.MenuType.Deactive);
				defaultMenu.AddItem(DefaultMenu.MenuType.Delete);
				// The code cannot be edited in Update mode, and SetEnabled never touches this box.
				this.employeeCodeTextBox.Enabled = false;

				//　以下の引数の値を変更すると有効・削除・現役が変更になる
				SetEnabled(employee.ActiveKind.IsActive());
			}
			else
			{
				// 登録・クリアボタン表示
				defaultMenu.AddItem(DefaultMenu.MenuType.Insert);
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
				// Clear is offered only when creating a record.
				defaultMenu.AddItem(DefaultMenu.MenuType.Clear);

				// 新規登録の場合には自動スタッフコードを入れる
				employeeCodeTextBox.Auto = true;
			}
		}

		/// <summary>
		/// 状態に合わせた画面表示/非表示
		/// </summary>
		/// <param name="enabled">現役</param>
		private void SetEnabled(bool enabled)
		{
			if (enabled)
			{
				// Exactly one of Active and Deactive is visible: an active record offers Deactive,
				// an inactive one offers Active, and all listed inputs are locked.
				defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Active, false);
				defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactive, true);
			}
			else
			{
				defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactive, false);
				defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Active, true);
			}

			employeeKindComboBox.Enabled = enabled;
			kanaNameControl.Enabled = enabled;
			nameControl.Enabled = enabled;
			sexKindControl.Enabled = enabled;
			addressControl.Enabled = enabled;
			birthDate.Enabled = enabled;
			japaneseDateY.Enabled = enabled;
			telTextBox.Enabled = enabled;
			cellularTextBox.Enabled = enabled;
			EmailTextBox.Enabled = enabled;
			enterDate.Enabled = enabled;
			workingTimeRange.Enabled = enabled;
			remarkTextBox.Enabled = enabled;
			designateKindControl.Enabled = enabled;
			reservePossibleNumeric.Enabled = enabled;
			cashRegPasswordTextBox.Enabled = enabled;
		}
		/// <summary>
		/// 「値が変更されたか」の検知用イベントの宣言
		/// </summary>
		private void DefineValueChangeEvents()
		{
			// Hooked only after SetEmployeeDetail has run in Initialize, so loading the record
			// into the controls does not count as an edit.
			this.employeeCodeTextBox.CheckedChanged += new EventHandler(control_ValueChanged);
			this.employeeKindComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			this.kanaNameControl.ValueChanged += new EventHandler(control_ValueChanged);
			this.nameControl.ValueChanged += new EventHandler(control_ValueChanged);
			this.sexKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
			this.addressControl.ValueChanged += new EventHandler(control_ValueChanged);
			this.birthDate.ValueChanged += new EventHandler(control_ValueChanged);
			this.telTextBox.ValueChanged += new EventHandler(control_ValueChanged);
			this.cellularTextBox.ValueChanged += new EventHandler(control_ValueChanged);
			this.EmailTextBox.ValueChanged += new EventHandler(control_ValueChanged);
			this.enterDate.ValueChanged += new EventHandler(control_ValueChanged);
			this.workingTimeRange.ValueChanged += new EventHandler(control_ValueChanged);
			this.remarkTextBox.TextChanged += new EventHandler(control_ValueChanged);
			this.designateKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
			this.reservePossibleNumeric.ValueChanged += new EventHandler(control_ValueChanged);
			this.cashRegPasswordTextBox.TextChanged += new EventHandler(control_ValueChanged);
		}
		/// <summary>
		/// 値が変更された時のイベント
		/// </summary>
		/// <param name="sender">呼出もと</param>
		/// <param name="e">イベントデータ</param>
		private void control_ValueChanged(object sender, EventArgs e)
		{
			// A one-shot latch: after the first change, later events return here. A successful
			// update or Clear sets it back to false, which reopens it.
			if (valueChanged)
			{
				return;
			}

			if (mode == DetailMode.Update)
			{
				// Enables the save action that matches the mode.
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
			}
			else 
			{
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
			}

			// Removes any earlier result message once the user edits again.
			this.messageKindLabel.MessageTypeClear();

			valueChanged = true;
		}

		/// <summary>
		/// 生年月日の変更イベント
		/// </summary>
		/// <param name="sender">呼出もと</param>
		/// <param name="e">イベントデータ</param>
		private void birthDate_ValueChanged(object sender, EventArgs e)
		{
			// This handler is wired in the designer. birthDate also raises control_ValueChanged,
			// so a birth date edit updates the age and marks the form changed.
			referenceAgeLabel.Text = DateUtil.GetAgeString(birthDate.GetValue(), "歳");
		}

		/// <summary>
		/// メニュー操作のイベント
		/// </summary>
		/// <param name="sender">呼出もと</param>
		/// <param name="e">イベントデータ</param>
		private void defaultMenu_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e)
		{
			// Close, update, delete and insert are matched by the literal ids "CL", "UP", "DL" and
			// "IN"; Clear, Active and Deactive are matched through GetMenuId.
			if (e.Id == "CL")
			{
				// 終了
				Close();
				return;
			}

			if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Clear))
			{
				// クリア
				Clear();
			}
			else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Deactive))
			{
				// 使用停止
				activeKind.SetDeactive();
				// activeKind is changed before saving, because ReadEmployeeDetailForm copies it
				// into the record that UpdateEmployee writes.
				UpdateEmployee(false);
			}
			else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Active))
			{
				// 使用開始
				activeKind.SetActive();
				UpdateEmployee(false);
			}
			else if (e.Id == "UP")
			{
				// Passing true selects the Updated message, not the TurnedActive or TurnedDeactive
				// one.
				UpdateEmployee(true);
			}
			else if (e.Id == "DL")
			{
				DeleteEmployee();
			}
			else if (e.Id == "IN")
			{
				// On failure the input stays on screen. On success the Inserted message is shown
				// and the form is cleared for the next entry.
				bool result = InsertEmployee();

				// 登録できなかった場合は、戻る。
				if (!result)
				{
					return;
				}

				messageKindLabel.SetMessageType(MessageType.Inserted);

				Clear();
			}
		}

		/// <summary>
		/// クリア処理
		/// </summary>
		private void Clear()
		{
			// The latch is closed during the reset, so events raised while refilling controls skip
			// control_ValueChanged. That keeps the Inserted message set just before from being
			// cleared.
			valueChanged = true;

			//モード、件数共通
			this.employee = new Employee();
			this.employee.Address.Kind.Kind = "00";

			// コントロールに表示
			SetEmployeeDetail();

			// Insert is disabled again until the next edit.
			this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

			// Reopening the latch lets the next edit enable Insert.
			valueChanged = false;
		}

		/// <summary>
		/// 更新処理
		/// </summary>
		/// <param name="isUpdate">ユーザー処理更新フラグ</param>
		private void UpdateEmployee(bool isUpdate)
		{
			// 入力チェック
			if (!InputCheck())
			{
				// Returns before BeginCommunication, so no EndCommunication is needed here.
				return;
			}

			// スタッフ情報読込み
			Employee newEmployee = ReadEmployeeDetailForm();

			// 通信中モードに変更
			BeginCommunication();

			// The finally block ends communication mode on every return inside, including the
			// early warnings.
			try
			{
				//----------------------------------------------------
				// 現役以外に変更する場合、現役の件数が０であるかをチェック。
				//----------------------------------------------------
				if (!newEmployee.ActiveKind.IsActive())
				{
					// Saving as not active is refused unless the DAO's active count for this
					// record is above zero.
					int actives = this.employeeDao.GetActiveCount(newEmployee);
					if (this.employeeDao.IsError())
					{
						// If SearchError returns false, a generic error message is shown instead.
						if (!SearchError(this.employeeDao))
						{
							SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
						}
						return;
					}
					if (actives <= 0)
					{
						MessageForm.ShowWarning("使用中のスタッフデータがなくなってしまうため、使用停止できません。");
						return;
					}
				}

				//---------------------------------------------------
				// スタッフ更新
				//---------------------------------------------------
				this.employeeDao.Update(newEmployee);

				// エラー判定
				if (UpdateError(this.employeeDao))
				{
					// On a save error, employee, the message and the menu states stay as they
					// were.
					return;
				}

				// 更新後の値を保存
				this.employee = newEmployee;

				Result = DetailResult.Updated;

				// An explicit update shows Updated. The Active and Deactive menus pass false and
				// show TurnedActive or TurnedDeactive, chosen from the state just saved.
				if (isUpdate)
				{
					this.messageKindLabel.SetMessageType(MessageType.Updated);
				}
				else if (employee.ActiveKind.IsActive())
				{
					this.messageKindLabel.SetMessageType(MessageType.TurnedActive);
				}
				else
				{
					this.messageKindLabel.SetMessageType(MessageType.TurnedDeactive);
				}

				// 以下の引数の値を変更すると有効・削除・現役が変更になる
				SetEnabled(employee.ActiveKind.IsActive());

				// The record is saved, so Update is disabled and the latch reopened until the next
				// edit.
				this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
				valueChanged = false;
			}
			finally
			{
				// 通信モード終了
				EndCommunication();
			}
		}

		/// <summary>
		/// 削除処理
		/// </summary>
		private void DeleteEmployee()
		{
			// 通信中モードに変更
			BeginCommunication();

			try
			{
				//----------------------------------------------------
				// 他データ使用件数取得
				//----------------------------------------------------
				IList<string> usedList = employeeDao.UsingCheck(employee);

				// Each DAO lookup is checked for an error before its result is used.
				if (employeeDao.IsError())
				{
					if (!SearchError(employeeDao))
					{
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return;
				}

				// 使用件数がある場合、
				bool usedEnabled = (usedList.Count > 0);
				// A record used elsewhere can be deleted only when the user's DeleteMaster setting
				// is true. Otherwise the warning lists each using name on its own line after a
				// blank line; two names A and B give the base text, then a blank line, then A,
				// then B.
				if (usedEnabled && !ResourceManager.UserConfig.Data.DeleteMaster)
				{
					//--------------------------------------------
					// ユーザーが削除権限以下の場合
					//--------------------------------------------
					string usedNames = "\r\n";
					foreach (string column in usedList)
					{
						usedNames += "\r\n" + column;
					}

					MessageForm.ShowWarning("他のデータで既に使用されているため、このデータを削除することはできません。" + usedNames);

					return;
				}

				// As with deactivation, deletion needs an active count above zero.
				int actives = this.employeeDao.GetActiveCount(employee);
				if (this.employeeDao.IsError())
				{
					if (!SearchError(this.employeeDao))
					{
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return;
				}
				if (actives <= 0)
				{
					MessageForm.ShowWarning("使用中のスタッフデータがなくなってしまうため、削除できません。");
					return;
				}

				//----------------------------------------------------
				// 削除確認
				//----------------------------------------------------
				DialogResult result = MessageForm.ShowQuestion(SalonFactoryCommon.Messages.GetQuestionDelete(usedEnabled));
				// Only a Yes answer deletes; the question text depends on whether the record is
				// used elsewhere.
				if (result == DialogResult.Yes)
				{
					//--------------------------------------------
					// 削除
					//--------------------------------------------
					employeeDao.Delete(employee);
					if (DeleteError(employeeDao))
					{
						return;
					}

					// 次の画面更新の対応として
					employee = null;

					// The record is cleared and Deleted reported before the form closes.
					Result = DetailResult.Deleted;

					MessageForm.ShowInfo("削除しました");
					Close();
				}
			}
			finally
			{
				// 通信モード終了
				EndCommunication();
			}
		}

		/// <summary>
		/// 新規登録処理
		/// </summary>
		/// <returns>判定結果</returns>
		private bool InsertEmployee()
		{
			// 入力チェック
			if (!InputCheck())
			{
				// Fails before BeginCommunication, so no EndCommunication is needed here.
				return false;
			}

			//---------------------------------------------------
			// コントロールの詳細クラスに値を移す。
			//---------------------------------------------------
			Employee newEmployee = ReadEmployeeDetailForm();

			// 更新中モードに変更
			BeginCommunication();

			try
			{
				// 新しいスタッフコードを取得
				string newEmployeeCode = employeeDao.GetNewEmployeeCode();
				// The next code is fetched even for manual entry, though only auto mode uses it.
				if (employeeDao.IsError())
				{
					if (!SearchError(employeeDao))
					{
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return false;
				}

				//---------------------------------------------------
				// スタッフコード　
				//---------------------------------------------------
				if (employeeCodeTextBox.Auto)
				{
					// 自動の場合
					if (newEmployeeCode == null)
					{
						// 空きが無い場合は登録不可
						MessageForm.ShowWarning("スタッフコードが最大値を超えました。新規登録できません。");
						return false;
					}

					newEmployee.EmployeeCode = newEmployeeCode;
				}
				else
				{
					// 手入力の場合

					if (employeeCodeTextBox.Code.Trim() == "0000000")
					{
						// Trim is applied first, so the code entered with surrounding spaces is
						// rejected as well.
						MessageForm.ShowInfo("スタッフコード(0000000)は、システムで使用しているため使用できません。");
						return false;
					}

					// 重複チェック
					int usedCount = employeeDao.EmployeeCodeCount(newEmployee);
					
					if (employeeDao.IsError())
					{
						if (!SearchError(employeeDao))
						{
							SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
						}
						return false;
					}
					// Any existing record with the same code blocks the insert and shows an error
					// tooltip on the code box.
					if (usedCount > 0)
					{
						MessageForm.ShowInfo(SalonFactoryCommon.Messages.GetWarningDuplicate("スタッフコード", "スタッフ"));
						ShowInputErrorInputToolTip("スタッフコード", employeeCodeTextBox);
						return false;
					}
				}

				//---------------------------------------------------
				// スタッフ情報マスタ登録
				//---------------------------------------------------
				employeeDao.Insert(newEmployee);

				// 挿入エラー対応
				if (InsertError(employeeDao))
				{
					return false;
				}

				// 次の画面更新の対応として
				employee = newEmployee;

				Result = DetailResult.Inserted;

				// employee now holds the inserted record, until the caller's Clear replaces it
				// with a blank one.
				return true;
			}
			finally
			{
				// 通信モード終了
				EndCommunication();
			}
		}

		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool InputCheck()
		{
			// スタッフコード
			if (employeeCodeTextBox.IsEmpty())
			{
				// Checks run in this order and stop at the first failure; only the code, the two
				// names and the sex are validated.
				ShowInputErrorInputToolTip("スタッフコード", employeeCodeTextBox);
				return false;
			}

			// 氏名
			if (!nameControl.IsValueCorrect("スタッフ"))
			{
				return false;
			}

			// カナ氏名
			if (!kanaNameControl.IsValueCorrect("スタッフ"))
			{
				return false;
			}

			// 性別
			if (sexKindControl.GetKind().IsUnknown())
			{
				ShowInputErrorSelectToolTip("性別", sexKindControl);
				return false;
			}

			return true;
		}

		/// <summary>
		/// コントロールからデータを読み込み
		/// </summary>
		/// <returns>スタッフ情報詳細クラス</returns>
		private Employee ReadEmployeeDetailForm()
		{
			// Starts from a Clone of the current record, so fields the form doesn't set come from
			// that clone. employee must be non-null, which SetEmployeeDetail ensures.
			Employee newEmployee = employee.Clone();

			// スタッフコード
			newEmployee.EmployeeCode = employeeCodeTextBox.Code;

			// スタッフ区分
			newEmployee.EmployeeKind.Kind = employeeKindComboBox.SelectedValue.ToString();

			// 氏名
			newEmployee.Name = nameControl.GetName();

			// カナ氏名
			newEmployee.KanaName = kanaNameControl.GetName();

			// 性別
			SexKind sex = sexKindControl.GetKind();
			// A None selection is stored as Unknown.
			newEmployee.SexKind = (sex.IsNone() ? SexKind.Unknown : sex);

			// 住所
			newEmployee.Address = addressControl.GetAddress();

			// 生年月日
			newEmployee.Birthday = birthDate.GetValue();

			// 電話番号
			newEmployee.Tel = telTextBox.GetTel();

			// 携帯
			newEmployee.Cellular = cellularTextBox.GetTel();

			// Eメール
			newEmployee.Mail = EmailTextBox.GetMail();

			// 入社日
			newEmployee.EnterDate = enterDate.GetValue();

			// スタッフ勤務時間
			newEmployee.WorkTime = workingTimeRange.Start;
			// The start and end of the range become the record's work and leave times.
			newEmployee.LeaveTime = workingTimeRange.End;

			// メモ
			newEmployee.Remark = remarkTextBox.Text;

			// 指名可能
			newEmployee.DesignateKind = designateKindControl.GetKind();

			// 同時予約受付数
			newEmployee.ReservePossibleNumber = (int)reservePossibleNumeric.Value;

			// レジのパスワード（入力用）
			newEmployee.CashRegPassword = cashRegPasswordTextBox.Text;

			// ステータス情報
			newEmployee.ActiveKind.Kind = activeKind.Kind;

			// The saved active state comes from activeKind, which holds any pending Active or
			// Deactive choice.
			return newEmployee;
		}
	}
}
