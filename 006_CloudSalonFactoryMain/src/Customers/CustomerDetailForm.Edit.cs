/*
 * Edits one customer record in the detail form: it enables or disables the fields according to the
 * active state, watches the controls for the first change, and runs insert, update, activate,
 * deactivate and delete through customerDao. A menu click is routed to one of these actions.
 * Update and insert check the input, build a cloned Customer from the controls, check the member
 * code for duplicates when it was typed by hand, and call the DAO between BeginCommunication and
 * EndCommunication. The methods share the valueChanged latch, the customer field, selectedDMRow
 * and latestNumbers. Each DM history row keeps its CustomerDMHistory in the row header Tag, and
 * changes are found by comparing that Tag with the cells in columns 5 and 6.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Customers.Controls;

namespace Cloud.SalonFactory.Main.Customers {
	/// <summary>
	/// 顧客詳細のフォームクラスです。
	/// </summary>
	public partial class CustomerDetailForm : SalonFactoryDetailFormBase {

		/// <summary>
		/// 編集不可能な状態を設定します。
		/// </summary>
		/// <param name="enabled">編集可能ならtrue</param>
		private void SetEnabled(bool enabled) {
			// In Inspection mode the menus are left alone. Otherwise only the opposite action is
			// offered: an enabled customer shows Deactivate, and a disabled one shows Activate.
			if (customerDTabControl.DetailMode != DetailMode.Inspection) {
				if (enabled) {
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Activate, false);
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactivate, true);
				} else {
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactivate, false);
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Activate, true);
				}
			}

			// The listed input controls all follow the same flag. The DM history spread and the DM
			// text boxes are not touched here.
			memberCodeTextBox.Enabled = enabled;
			kanaNameControl.Enabled = enabled;
			nameControl.Enabled = enabled;
			birthDate.Enabled = enabled;
			japaneseDateY.Enabled = enabled;
			addressControl.Enabled = enabled;
			EmailTextBox.Enabled = enabled;
			introducerDetailLabel.Enabled = enabled;
			introducerSearchButtonS.Enabled = enabled;
			sexKindControl.Enabled = enabled;
			telTextBox.Enabled = enabled;
			cellularTextBox.Enabled = enabled;
			employeeCodeControl.Enabled = enabled;
			ageComboBox.Enabled = enabled;
			workComboBox.Enabled = enabled;
			hobbyComboBox.Enabled = enabled;
			marriageComboBox.Enabled = enabled;
			motiveComboBox.Enabled = enabled;
			personalityComboBox.Enabled = enabled;
			free1ComboBox.Enabled = enabled;
			free2ComboBox.Enabled = enabled;
			free3ComboBox.Enabled = enabled;
			free4ComboBox.Enabled = enabled;
			free5ComboBox.Enabled = enabled;
			dmMailKindControl.Enabled = enabled;
			dmPostKindControl.Enabled = enabled;
			attentionKindControl.Enabled = enabled;
			remarkTextBox.Enabled = enabled;
		}

		/// <summary>
		/// コントロールが更新されたら発生するイベントを定義します。
		/// </summary>
		private void DefineValueChangeEvents() {

			// The DM spread is wired only when the DM option is available, so edits in the DM
			// history count as changes only then.
			if (ResourceManager.Option.IsDMAvailable()) {
				dmHistorySpread.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(dmHistorySpread_EditChange);
			}

			// Both CheckedChanged and TextChanged are wired, so switching the member code to or
			// from auto and typing a code both mark the form as changed.
			memberCodeTextBox.CheckedChanged += new EventHandler(control_ValueChanged);
			memberCodeTextBox.TextChanged += new EventHandler(control_ValueChanged);
			kanaNameControl.ValueChanged += new EventHandler(control_ValueChanged);
			nameControl.ValueChanged += new EventHandler(control_ValueChanged);
			birthDate.ValueChanged += new EventHandler(control_ValueChanged);
			ageComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			addressControl.ValueChanged += new EventHandler(control_ValueChanged);
			EmailTextBox.ValueChanged += new EventHandler(control_ValueChanged);
			employeeCodeControl.ValueChanged += new EventHandler(control_ValueChanged);
			sexKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
			telTextBox.ValueChanged += new EventHandler(control_ValueChanged);
			cellularTextBox.ValueChanged += new EventHandler(control_ValueChanged);
			workComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			hobbyComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			marriageComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			motiveComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			personalityComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			free1ComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			free2ComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			free3ComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			free4ComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			free5ComboBox.SelectedValueChanged += new EventHandler(control_ValueChanged);
			dmMailKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
			dmPostKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
			attentionKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
			remarkTextBox.TextChanged += new EventHandler(control_ValueChanged);

		}

		/// <summary>
		/// Passes spread edits on to the common handler with empty event arguments.
		/// </summary>
		private void dmHistorySpread_EditChange(Object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e) {
			control_ValueChanged(sender, EventArgs.Empty);
		}

		private void control_ValueChanged(Object sender, EventArgs e) {

			// valueChanged works as a latch. After the first change, later events do nothing until
			// Clear or a successful update resets it to false.
			if (valueChanged) {
				return;
			}

			// The Update menu is enabled in Update mode. Every other mode enables Insert.
			if (detailMode == DetailMode.Update) {
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
			} else {
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
			}

			// Clears the result messages from the last save once the user starts editing again.
			messageKindLabel1.MessageTypeClear();
			messageKindLabel2.MessageTypeClear();

			valueChanged = true;
		}

		/// <summary>
		/// Reloads the five free-item captions from CommonNameDao after the common-name editor
		/// closes, so renamed items show at once.
		/// </summary>
		private void CommonNameControl_EditFormClosed(Object sender, EventArgs e) {
			CommonNameDao daos = CommonNameDao.Create();
			free1NameLabel.Text = daos.GetFreeItem1Name();
			free2NameLabel.Text = daos.GetFreeItem2Name();
			free3NameLabel.Text = daos.GetFreeItem3Name();
			free4NameLabel.Text = daos.GetFreeItem4Name();
			free5NameLabel.Text = daos.GetFreeItem5Name();
		}

		/// <summary>
		/// 生年月日が変更された時の処理を行います。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void birthDate_ValueChanged(Object sender, EventArgs e) {
			// Recomputes the age from the birth date, with "歳" as the suffix.
			referenceAgeLabel.Text = DateUtil.GetAgeString(birthDate.GetMultiValue(), "歳");
		}

		private void dmHistorySpread_CellClick(Object sender, FarPoint.Win.Spread.CellClickEventArgs e) {

			// A click on a header changes nothing, and the current selection stays.
			if (e.ColumnHeader) {
				return;
			}
			// A negative selectedDMRow means no row is selected yet. Otherwise the old row's
			// highlight is removed before the new row is coloured.
			if (selectedDMRow >= 0) {
				dmHistorySpread_Sheet.Rows[selectedDMRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
			}
			selectedDMRow = e.Row;
			dmHistorySpread_Sheet.Rows[selectedDMRow].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

			// When the row header Tag is not a CustomerDMHistory, the mail error, subject and body
			// boxes keep their previous text.
			CustomerDMHistory dm = dmHistorySpread_Sheet.RowHeader.Cells[selectedDMRow, 0].Tag as CustomerDMHistory;
			if (dm != null) {
				mailSendErrorTextBox.Text = dm.MailSendError;
				subjectTextBox.Text = dm.Subject;
				bodyTextBox.Text = dm.Body;
			}
		}

		private void introducerDetailButton_Click(Object sender, EventArgs e) {
			
		}

		private void introducerSearchButtonS_Click(Object sender, EventArgs e) {
			
			// Opens the customer list modally in Select mode. The introducer is set and the form
			// marked changed only when the result is Selected, because introducerDetailLabel is
			// not among the controls wired in DefineValueChangeEvents.
			CustomerInfoForm sf = new CustomerInfoForm(CustomerInfoForm.FormMode.Select);
			if (sf.IsInitializeError()) {
				return;
			}
			sf.ShowDialog();
			if (sf.Result == DetailResult.Selected) {
				introducerDetailLabel.SetCustomer(sf.Customer);
				control_ValueChanged(introducerDetailLabel, EventArgs.Empty);
			}
		}

		/// <summary>
		/// メニューがクリックされたら発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void defaultMenu_MenuClick(Object sender, MenuClickEventArgs e) {
			if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Exit)) {
				Close();
			} else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Clear)) {
				Clear();
			} else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Deactivate)) {
				// activeKind is set before UpdateCustomer(false). This lets ReadCustomerDetailForm
				// pick up the new state, and the message shows Activate or Deactivate instead of
				// Update.
				activeKind.SetDeactive();
				UpdateCustomer(false);
			} else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Activate)) {
				activeKind.SetActive();
				UpdateCustomer(false);
			} else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Update)) {
				UpdateCustomer(true);
			} else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Delete)) {
				DeleteCustomer();
			} else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Insert)) {
				InsertCustomer();
			}
		}

		/// <summary>
		/// 画面をクリアする
		/// </summary>
		private void Clear() {

			// Set to true while SetCustomerDetail fills the controls, so the events it raises do
			// not enable any menu. It is reset to false at the end, so the next user edit counts.
			valueChanged = true;

			// DTOを新規作成
			customer = new Customer();

			japaneseDateY.SetYear(0);

			// 画面表示
			SetCustomerDetail();

			// Insert is disabled because the blank form has no edits yet.
			defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

			valueChanged = false;
		}

		private void UpdateCustomer(bool isUpdate) {

			// Validation runs before any communication starts. Failing input leaves the form
			// unchanged.
			if (!InputCheck()) {
				return;
			}

			// This local copy shadows the field. this.customer is replaced only after the DAO
			// update succeeds, so a failure keeps the original record.
			Customer customer = ReadCustomerDetailForm();

			BeginCommunication();
			try {
				// The duplicate check runs only for a member code typed by hand. Its early return
				// still runs EndCommunication in finally.
				if (!memberCodeTextBox.Auto) {
					if (!CheckMemberCode(customer)) {
						return;
					}
				}

				// DM履歴の編集状態を判定する
				IList<CustomerDMHistory> changedCustomerDMHistorys = null;

				// When the DM option is off the list stays null. The DAO receives null, and
				// RefreshCustomerDMHistorys returns at once.
				if (ResourceManager.Option.IsDMAvailable()) {
					changedCustomerDMHistorys = GetChangedCustomerDMHistorys();
				}

				customerDao.Update(customer, changedCustomerDMHistorys);
				if (UpdateError(customerDao)) {
					return;
				}

				this.customer = customer;

				// Replaces the row Tags with the saved copies, so the next
				// GetChangedCustomerDMHistorys compares against what was just stored.
				RefreshCustomerDMHistorys(changedCustomerDMHistorys);

				Result = DetailResult.Updated;

				if (isUpdate) {
					messageKindLabel2.SetMessageType(MessageType.Update);
				} else {
					// For activate and deactivate, the message is chosen from the active state
					// after the save.
					if (this.customer.ActiveKind.IsActive()) {
						messageKindLabel2.SetMessageType(MessageType.Activate);
					} else {
						messageKindLabel2.SetMessageType(MessageType.Deactivate);
					}
				}

				if (ResourceManager.Option.IsDMAvailable()) {
					// The DM message appears only when at least one history row was changed. An
					// empty list shows nothing.
					if (changedCustomerDMHistorys != null && changedCustomerDMHistorys.Count > 0) {
						messageKindLabel1.SetMessageType(MessageType.Update);
					}
				}

				// Applies the new active state to the fields, shows the record again, disables
				// Update and resets the latch for the next edit.
				SetEnabled(this.customer.ActiveKind.IsActive());
				SetCustomer(this.customer);
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
				valueChanged = false;

			} finally {
				EndCommunication();
			}
		}

		/// <summary>
		/// 更新で表示されてるDMを更新
		/// </summary>
		/// <param name="changedCustomerDMHistorys"></param>
		private void RefreshCustomerDMHistorys(IList<CustomerDMHistory> changedCustomerDMHistorys) {
			// A null list means the DM option is off and nothing was sent.
			if (changedCustomerDMHistorys == null) {
				return;
			}
			int count = dmHistorySpread_Sheet.RowCount;
			foreach (CustomerDMHistory history in changedCustomerDMHistorys) {
				int historyNumber = history.DMHistoryNumber;
				// For each changed history, the rows are searched for the same DMHistoryNumber,
				// and only the first match has its Tag replaced.
				for (int i = 0; i < count; i++) {
					CustomerDMHistory item = dmHistorySpread_Sheet.RowHeader.Cells[i, 0].Tag as CustomerDMHistory;
					if (item.DMHistoryNumber == historyNumber) {
						dmHistorySpread_Sheet.RowHeader.Cells[i, 0].Tag = history;
						break;
					}
				}
			}
		}

		/// <summary>
		/// 顧客の削除
		/// </summary>
		private void DeleteCustomer() {

			BeginCommunication();
			try {

				// 使用中かどうかチェックする
				IList<string> errors = customerDao.UsingCheck(customer);
				// If the usage check fails, SearchError reports the error. When it returns false,
				// a generic error message is shown instead, and nothing is deleted.
				if (customerDao.IsError()) {
					if (!SearchError(customerDao)) {
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return;
				}
				// Any returned reference counts as in use. Without the DeleteMaster user setting
				// such a customer cannot be deleted. For errors ["A","B"] the warning ends with
				// "\r\n\r\nA\r\nB", a blank line followed by one reference per line.
				bool isUsing = (errors.Count > 0);
				if (isUsing && !ResourceManager.UserConfig.Data.DeleteMaster) {
					string message = "\r\n";
					foreach (string error in errors) {
						message += "\r\n" + error;
					}
					MessageForm.ShowWarning("他のデータで既に使用されているため、このデータを削除することはできません。" + message);
					return;
				}

				// The wording of the confirmation depends on isUsing, so users who are allowed to
				// delete a record in use get a different question.
				DialogResult result = MessageForm.ShowQuestion(SalonFactoryCommon.Messages.GetQuestionDelete(isUsing));
				if (result == DialogResult.Yes) {
					customerDao.Delete(customer);
					if (DeleteError(customerDao)) {
						return;
					}
					// After a successful delete the customer field is set to null, the result is
					// Deleted, and the form closes.
					customer = null;
					Result = DetailResult.Deleted;
					MessageForm.ShowInfo("削除しました");
					Close();
				}

			} finally {
				EndCommunication();
			}
		}

		/// <summary>
		/// 新規登録
		/// </summary>
		private void InsertCustomer() {

			// 入力チェックエラーの場合
			if (!InputCheck()) {
				return;
			}

			Customer customer = ReadCustomerDetailForm();

			BeginCommunication();
			try {

				if (!memberCodeTextBox.Auto) {
					if (!CheckMemberCode(customer)) {
						return;
					}
				}

				// memberCodeTextBox.Auto is passed so the DAO knows whether to assign the member
				// code itself.
				customerDao.Insert(customer, memberCodeTextBox.Auto);
				if (InsertError (customerDao)) {
					return;
				}

				// this.customer is read just below and is then replaced by the new blank Customer
				// created in Clear.
				this.customer = customer;

				Result = DetailResult.Inserted;

				messageKindLabel2.SetMessageType(MessageType.Insert);

				// If the saved member code equals the offered auto code, auto mode is turned back
				// on for the next entry.
				if (memberCodeTextBox.AutoCode == this.customer.MemberCode) {
					memberCodeTextBox.Auto = true;
				}
				
				// After an insert the form stays open and is cleared for another new customer.
				Clear();
			} finally {
				EndCommunication();
			}
		}

		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns>入力エラーがあった時はfalse</returns>
		private Boolean InputCheck() {

			// The checks run in a fixed order: member code, name, kana name, sex. The first
			// failure shows its message and stops the rest.
			if (memberCodeTextBox.IsEmpty()) {
				ShowInputErrorInputToolTip("会員コード", memberCodeTextBox);
				return false;
			}

			if (!nameControl.IsValueCorrect("顧客", true, false)) {
				return false;
			}

			if (!kanaNameControl.IsValueCorrect("顧客", true, false)) {
				return false;
			}
						
			// A sex of None counts as not selected and is rejected.
			if (sexKindControl.GetKind().IsNone()) {
				ShowInputErrorSelectToolTip("性別", sexKindControl);
				return false;
			}

			return true;

		}

		/// <summary>
		/// 画面から顧客IDを作成する
		/// </summary>
		/// <returns>顧客ID</returns>
		private Customer ReadCustomerDetailForm() {
			// Starts from a clone of the current customer, so properties the form does not set
			// keep their current values.
			Customer customer = this.customer.Clone();
			
			customer.CustomerCode = customerCodeAutoLabel.Text;
			customer.MemberCode = memberCodeTextBox.Code;
			customer.Name = nameControl.GetName();
			customer.KanaName = kanaNameControl.GetName();
			customer.SexKind = sexKindControl.GetKind();
			customer.Birthday = birthDate.GetMultiValue();
			customer.Address = addressControl.GetAddress();
			customer.Tel = telTextBox.GetTel();
			customer.Cellular = cellularTextBox.GetTel();
			customer.Mail = EmailTextBox.GetMail();
			// Takes the introducer code from the customer held by introducerDetailLabel, which
			// introducerSearchButtonS_Click sets.
			customer.IntroducerCode = introducerDetailLabel.GetCustomer().CustomerCode;
			customer.ChargeCode = employeeCodeControl.Code;
			customer.Remark = remarkTextBox.Text;
			// Copies the kind that the Activate or Deactivate menu set on activeKind just before.
			customer.ActiveKind.Kind = activeKind.Kind;
			customer.AgeCode = ageComboBox.Code;
			customer.WorkCode = workComboBox.Code;
			customer.MarriageCode = marriageComboBox.Code;
			customer.HobbyCode = hobbyComboBox.Code;
			customer.MotiveCode = motiveComboBox.Code;
			customer.PersonalityCode = personalityComboBox.Code;
			customer.Free1Code = free1ComboBox.Code;
			customer.Free2Code = free2ComboBox.Code;
			customer.Free3Code = free3ComboBox.Code;
			customer.Free4Code = free4ComboBox.Code;
			customer.Free5Code = free5ComboBox.Code;
			Name chargeName = employeeCodeControl.EmployeeName;
			// A null employee name is replaced with an empty Name.
			customer.ChargeName = (chargeName == null) ? new Name() : chargeName;
			customer.AgeName = ageComboBox.ShortName;
			customer.WorkName = workComboBox.ShortName;
			customer.MarriageName = marriageComboBox.ShortName;
			customer.HobbyName = hobbyComboBox.ShortName;
			customer.MotiveName = motiveComboBox.ShortName;
			customer.PersonalityName = personalityComboBox.ShortName;
			customer.Free1Name = free1ComboBox.ShortName;
			customer.Free2Name = free2ComboBox.ShortName;
			customer.Free3Name = free3ComboBox.ShortName;
			customer.Free4Name = free4ComboBox.ShortName;
			customer.Free5Name = free5ComboBox.ShortName;
			customer.DMMailKind = dmMailKindControl.GetKind();
			customer.DMPostKind = dmPostKindControl.GetKind();
			customer.AttentionKind = attentionKindControl.GetKind();

			return customer;
		}

		/// <summary>
		/// 登録する顧客DM履歴をリストで取得する。
		/// 変更されていない場合は空のIListが返却される。
		/// </summary>
		/// <returns>DM履歴リスト</returns>
		private IList<CustomerDMHistory> GetChangedCustomerDMHistorys() {
			// Returns an empty list, not null, when no row changed.
			IList<CustomerDMHistory> histories = new List<CustomerDMHistory>();
			int count =  dmHistorySpread_Sheet.RowCount;
			for (int i = 0; i < count; i++) {
				CustomerDMHistory history = dmHistorySpread_Sheet.RowHeader.Cells[i, 0].Tag as CustomerDMHistory;
				// Columns 5 and 6 hold the reply kind and the remark, and both are compared with
				// the Tag values. For example, a Tag ReplyKind.Kind of "1" and a cell value of "2"
				// add a clone with Kind "2".
				Object replyValue = dmHistorySpread_Sheet.Cells[i, 5].Value;
				Object remarkValue = dmHistorySpread_Sheet.Cells[i, 6].Value;

				// String comparison with != compares values, so a null cell and a null remark
				// count as equal.
				if (history.ReplyKind.Kind != (String)replyValue || history.Remark != (String)remarkValue) {
					
					// 変更されている場合は保存用に保持する
					CustomerDMHistory updateHistory = history.Clone();

					updateHistory.ReplyKind.Kind = (String)replyValue;
					updateHistory.Remark = (String)remarkValue;
					histories.Add(updateHistory);
				}
			}
			return histories;
		}

		/// <summary>
		/// 会員コードが重複して存在していないかをチェック
		/// </summary>
		/// <param name="customer">保存する顧客情報</param>
		/// <returns>チェック結果で羽はfalse</returns>
		private Boolean CheckMemberCode(Client.Data.DTO.Customer customer) {
			// A count greater than 0 means another customer already uses this member code. A DAO
			// error is reported and also returns false.
			int count = customerDao.MemberCodeCount(customer);
			if (customerDao.IsError()) {
				if (!SearchError(customerDao)) {
					SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				}
				return false;
			}
			if (count > 0) {
				MessageForm.ShowWarning(SalonFactoryCommon.Messages.GetWarningDuplicate("会員コード", "顧客"));
				ShowInputErrorInputToolTip("会員コード", memberCodeTextBox);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 採番した番号を登録していない場合戻す処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosing(CancelEventArgs e) {
			// After the base handler runs, every code number reserved in latestNumbers is handed
			// back through ReturnNewCodeNumber.
			base.OnClosing(e);
			if (latestNumbers != null) {
				foreach (LatestNumber latestNumber in latestNumbers) {
					customerDao.ReturnNewCodeNumber(latestNumber);
				}
			}
		}

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The designer components are disposed only when disposing is true, and then the base
			// class runs.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}

}
