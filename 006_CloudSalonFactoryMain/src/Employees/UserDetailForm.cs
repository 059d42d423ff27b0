/*
 * Lets a user account be created, edited or deleted, and treats the account whose user code is
 * "0000000" as the administrator, whose password is saved on the shop record instead. The
 * constructor runs Initialize, which adds menu items by mode and fills the fields from the passed
 * User. Only after that does it hook every input to control_ValueChanged, so the first real edit
 * enables the save menu through the shared valueChanged flag. Menu clicks go to insert, update,
 * delete or clear. Each save runs InputCheck, copies the form into a clone with
 * ReadUserDetailForm, runs ExistCheck, calls the DAO between BeginCommunication and
 * EndCommunication, and writes a history row.
 */
using System;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Properties;
using System.Collections.Generic;
namespace Cloud.SalonFactory.Main.Employees {

    public partial class UserDetailForm : SalonFactoryDetailFormBase {

        /// <summary>
        /// The record being shown and the last saved state. It is null only when the form opens for
        /// a new entry, until SetUserDetail replaces it with a new User, and again after a delete.
        /// </summary>
        private User user;
        /// <summary>
        /// One DAO serves every user query, and each call is followed by an IsError check on this
        /// same instance.
        /// </summary>
        private UserDao userDao = UserDao.Create();
        /// <summary>
        /// Employee code captured on focus or after the name is auto-filled.
        /// employeeCodeControl_ValueChanged only rewrites the user name when the code differs from
        /// it.
        /// </summary>
        private string postEmployeeCode = "";


        /// <summary>
        /// A null user means a new entry. Mode Info opens the record in Update mode under a fixed
        /// title.
        /// </summary>
        public UserDetailForm(
                DetailMode mode,
                Cloud.SalonFactory.Client.Data.DTO.User user,
                EntranceMode entranceMode) {
            // These are stored before InitializeComponent and Initialize, because Initialize and
            // the methods it calls branch on mode and read user.
            this.mode = mode;
            this.user = user;
            this.entranceMode = entranceMode;
            InitializeComponent();

            // Must follow InitializeComponent, since it configures the controls created there.
            this.Initialize();
        }


        private void Initialize() {
            this.SuspendLayout();
            // Checked before the Info conversion below, so a form opened in Info mode gets no
            // delete item.
            if (this.mode == DetailMode.Update) {
                // 更新モードの場合は削除メニューを表示する
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Delete);
            }
            string title = "";
            // Info is rewritten to Update here, so DesignUserDetailForm and every later mode check
            // treat the form as an edit.
            if (this.mode == DetailMode.Info) {
                // 編集モードで起動された場合は、検索キーが変更できないように設定する
                this.mode = DetailMode.Update;
                title = "現在利用者の編集";
                this.Text = title;
            } else {
                title = GetTitle("サロファク利用者");
                this.Text = title;
            }
            this.titleLabel.Text = this.Text;

            this.InitializeForm(title);
            
            // 利用者名称と変更前パスワードと新パスワードと確認用のパスワードフィールドの入力を制限する
            this.userNameTextBox.LimitType = LimitType.NarrowOnly;
            this.postPasswordTextBox.LimitType = LimitType.NarrowOnly;
            this.newPasswordTextBox.LimitType = LimitType.NarrowOnly;
            this.confirmPasswordTextBox.LimitType = LimitType.NarrowOnly;

            // 入力画面のデザインを行う
            this.DesignUserDetailForm();

            // 利用者情報をセットする
            this.SetUserDetail();

            // 入力エラーのメッセージを消去する
            this.messageKindLabel.MessageTypeClear();

            // 値変更イベントを設定する
            this.DefineValueChangeEvents();

            // Layout was suspended at the start, so the many visibility and menu changes are laid
            // out in one pass here.
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        private void UserDetailForm_Load(object sender, EventArgs e) {
        }


        /// <summary>
        /// 利用者情報をセットする
        /// </summary>
        private void SetUserDetail() {
            // 利用者情報が存在しない場合は、新規入力モードと判断する
            if (this.user == null) {
                // Setting Checked fires TypeRadioButton_CheckedChanged, which the designer wires
                // up. That handler hides the employee code label, control and required mark, so a
                // new entry starts as a group-type user.
                this.groupTypeRadioButton.Checked = true;
                // The type choice is shown only here, for new entries. ReadUserDetailForm copies
                // an employee code only while the employee radio button is visible.
                this.groupTypeRadioButton.Visible = true;
                this.employeeTypeRadioButton.Visible = true;
                this.user = new User();
            } else {
                // 利用者種別を表示する
                this.userKindLabel.Visible = true;

                // 利用者名称を表示する
                this.userNameTextBox.Text = this.user.UserName;

                // User code "0000000" is the administrator. Its name is read-only and the employee
                // code fields are hidden, so only the password fields stay editable.
                if (this.user.UserCode.Equals("0000000")) {
                    // 社員連動前のデータかつ管理者の場合は社員情報を登録できないようにする
                    this.employeeCodeControl.Code = this.user.EmployeeCode;
                    this.employeeCodeControl.Enabled = false;
                    this.userNameTextBox.ReadOnly = true;
                    this.employeeCodeLabel.Visible = false;
                    this.employeeCodeControl.Visible = false;
                    this.employeeNecessaryLabel.Visible = false;
                    this.userKindLabel.Text = "管理者";
                } else if (!String.IsNullOrEmpty(this.user.EmployeeCode)) {
                    // 社員連動タイプの場合
                    this.employeeCodeControl.Code = this.user.EmployeeCode;
                    // A staff-linked user's employee code is shown but disabled, so the link
                    // cannot be changed while editing.
                    this.employeeCodeControl.Enabled = false;
                    this.userKindLabel.Text = "スタッフタイプの利用者";
                } else {
                    // グループタイプの場合
                    this.employeeCodeLabel.Visible = false;
                    // No employee code means a group-type user, so the employee code fields stay
                    // hidden.
                    this.employeeCodeControl.Visible = false;
                    this.employeeNecessaryLabel.Visible = false;
                    this.userKindLabel.Text = "グループタイプの利用者";
                }
            }
        }


        /// <summary>
        /// 入力画面のデザインを行う
        /// </summary>
        private void DesignUserDetailForm() {
            // Any mode other than Update takes the default branch; Info has already become Update,
            // so this is the new-entry case. It hides the old-password field, adds a disabled
            // insert item and a clear item, and hooks the employee code auto-fill handlers.
            switch (this.mode) {
            default:
                // 変更前パスワードを隠す
                this.postPasswordLabel.Visible = false;
                this.postPasswordTextBox.Visible = false;

                // 登録メニューを表示する
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Insert);

                // 登録メニューボタンを使用不可にする
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

                // クリアメニューを表示する
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Clear);

                // スタッフコードのイベントを設定する
                this.employeeCodeControl.Enter += new EventHandler(employeeCodeControl_Enter);
                // Together with the handler added in DefineValueChangeEvents, a code change both
                // auto-fills the name and enables the insert item.
                this.employeeCodeControl.ValueChanged += new EventHandler(employeeCodeControl_ValueChanged);
                break;

            case DetailMode.Update:
                // When the logged-in user is the administrator, the old-password field is hidden.
                // InputCheck then skips the old-password test, because that test runs only while
                // the field is visible.
                if (ResourceManager.CurrentUser.UserCode.Equals("0000000")) {
                    this.postPasswordLabel.Visible = false;
                    this.postPasswordTextBox.Visible = false;
                }
                // 更新メニューを表示する
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Update);

                // 更新メニューボタンを使用不可にする
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                break;
            }
        }


        /// <summary>
        /// 値変更イベントを設定する
        /// </summary>
        private void DefineValueChangeEvents() {

            // コントロールに値変更イベントを設定する
            this.groupTypeRadioButton.CheckedChanged += new EventHandler(control_ValueChanged);
            this.employeeTypeRadioButton.CheckedChanged += new EventHandler(control_ValueChanged);
            this.userNameTextBox.TextChanged += new EventHandler(control_ValueChanged);
            this.postPasswordTextBox.TextChanged += new EventHandler(control_ValueChanged);
            this.newPasswordTextBox.TextChanged += new EventHandler(control_ValueChanged);
            this.confirmPasswordTextBox.TextChanged += new EventHandler(control_ValueChanged);
            this.employeeCodeControl.ValueChanged += new EventHandler(control_ValueChanged);
        }


        /// <summary>
        /// 選択している値を変更した際に呼ばれる
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e) {

            // 既に値が変更されている場合はそのまま処理を終了する
            if (this.valueChanged) {
                // valueChanged makes this run once per unsaved edit: after the first change it
                // returns at once until a save or Clear sets the flag back to false.
                return;
            }

            // 編集モードの場合
            if (this.mode == DetailMode.Update) {
                // 更新メニューを有効にする
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            } else {
                // 登録メニューを有効にする
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }

            // 入力エラーのメッセージを消去する
            this.messageKindLabel.MessageTypeClear();
            this.valueChanged = true;
        }


        /// <summary>
        /// ラジオボタンの値が変更されたことを通知する
        /// </summary>
        private void TypeRadioButton_CheckedChanged(object sender, EventArgs e) {
            // Both radio buttons call this, and a toggle fires it for the button being unchecked
            // as well as the one being checked. The result depends only on the group button's
            // state.
            if (this.groupTypeRadioButton.Checked) {
                this.employeeCodeLabel.Visible = false;
                this.employeeCodeControl.Visible = false;
                this.employeeNecessaryLabel.Visible = false;
            } else {
                this.employeeCodeLabel.Visible = true;
                this.employeeCodeControl.Visible = true;
                this.employeeNecessaryLabel.Visible = true;
            }
        }


        /// <summary>
        /// スタッフコードが変更された時に呼ばれる
        /// </summary>
        private void employeeCodeControl_ValueChanged(object sender, EventArgs e) {
            // Text holds the displayed employee name, and the code below treats an empty name as
            // no matching employee.
            string employeeName = this.employeeCodeControl.Text;
            string employeeCode = this.employeeCodeControl.Code;
            // The code is left-padded to seven characters before comparison: "45" becomes
            // "000000045", and the last seven characters give "0000045".
            employeeCode = "0000000" + employeeCode.Trim();
            employeeCode = employeeCode.Substring(employeeCode.Length - 7, 7);

            if (employeeCode != this.postEmployeeCode) {
                // A found employee supplies the user name, with half-width spaces turned into
                // full-width ones. Otherwise the name and the baseline code fall back to the
                // record held in this.user.
                if (employeeName != "") {
                    this.userNameTextBox.Text = employeeName.Replace(" ", "　");
                    this.postEmployeeCode = this.employeeCodeControl.Code;
                } else {
                    this.userNameTextBox.Text = this.user.UserName;
                    this.postEmployeeCode = this.user.EmployeeCode;
                }
            }
        }


        /// <summary>
        /// スタッフコードが選択された時に呼ばれる
        /// </summary>
        private void employeeCodeControl_Enter(object sender, EventArgs e) {
            // Records the code on entry, so a later change is compared with the value present
            // before typing started.
            this.postEmployeeCode = this.employeeCodeControl.Code;
        }


        /// <summary>
        /// メニューがクリックされた時に実行される
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e) {
            // メニューに応じた処理を行う
            switch (e.Id) {
            case "CL":
                this.Close();
                break;

            case "CR":
                // Clearing and inserting are ignored while the administrator record is shown.
                if (this.user.UserCode.Equals("0000000")) {
                    return;
                }
                this.Clear();
                break;

            case "UP":
                // The administrator's password is saved on the shop record through UpdateRoot;
                // every other user goes through UpdateUser.
                if (this.user.UserCode.Equals("0000000")) {
                    this.UpdateRoot();
                } else {
                    this.UpdateUser();
                }
                break;

            case "DL":
                this.DeleteUser();
                break;

            case "IN":
                if (this.user.UserCode.Equals("0000000")) {
                    return;
                }
                // After a successful insert, the Inserted message is shown and Clear resets the
                // form for another entry. A failed insert keeps the typed values so they can be
                // corrected.
                bool ret = this.InsertUser();
                if (!ret) {
                    return;
                }
                this.messageKindLabel.SetMessageType(MessageType.Inserted);
                this.Clear();
                break;
            }
        }

        /// <summary>
        /// 値のクリア処理を行う
        /// </summary>
        private void Clear() {
            // valueChanged is held true during the reset, so the change events fired by
            // SetUserDetail do not re-enable the insert item through control_ValueChanged.
            this.valueChanged = true;

            // 利用者情報をクリアする
            this.user = new User();

            // 利用者区分ラジオボタンを初期化し、利用者情報をセットする
            this.groupTypeRadioButton.Checked = true;
            // this.user is now a fresh non-null User, so SetUserDetail takes its existing-record
            // branch and fills the fields from it.
            this.SetUserDetail();

            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

            // Set back to false so the next edit enables the insert item again.
            this.valueChanged = false;
        }

        /// <summary>
        /// Saves the new administrator password on a clone of the cached shop, so
        /// ResourceManager.Shop changes only after the DAO update succeeds. The history call reads
        /// the previous root from ResourceManager.Shop, which is why it runs before the cache is
        /// replaced.
        /// </summary>
        private void UpdateRoot() {
            if (!InputCheck()) {
                return;
            }

            // 更新データをDBに送る為に、更新項目を詰めたDTOを作る
            Shop shop = Cloud.SalonFactory.Client.Sys.ResourceManager.Shop.Clone();
            // Copied even when empty. For the administrator, InputCheck only requires the new and
            // confirmation fields to match.
            shop.Root.UserPassword = this.newPasswordTextBox.Text;

            this.BeginCommunication();
            try {
                // DBに更新を反映させ、表示中のデータのコードを取得する
                ShopDao shopDao = ShopDao.Create();
                shopDao.UpdateRootPassword(shop);
                // On a reported error the method returns with the cache, Result and menu
                // untouched, and the finally block still ends communication.
                if (UpdateError(shopDao)) {
                    return;
                }

                // 結果を設定する
                this.Result = DetailResult.Updated;

                // 利用者機能利用履歴に挿入する
                this.InsertFuncUseHistory(Cloud.SalonFactory.Common.Types.OperationKind.Update, ResourceManager.Shop.Root, shop.Root);

                // 画面に出す情報を、変更したものにする
                ResourceManager.Shop = shop;

                this.messageKindLabel.SetMessageType(MessageType.Updated);

                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                // Clearing the flag lets the next edit re-enable the update item, which was just
                // disabled.
                this.valueChanged = false;
            } finally {
                this.EndCommunication();
            }
        }


        /// <summary>
        /// 利用者の更新
        /// </summary>
        private void UpdateUser() {
            if (!InputCheck()) {
                return;
            }

            // 更新データをDBに送る為に、更新項目を詰めたDTOを作る
            User user = ReadUserDetailForm(this.user);

            this.BeginCommunication();
            try {
                // The duplicate checks run inside the communication block, and their early returns
                // still pass through finally. ExistCheck shows its own messages.
                if (!ExistCheck(user)) {
                    return;
                }

                // 利用者をDBに更新する
                this.userDao.Update(user);
                if (UpdateError(this.userDao)) {
                    return;
                }

                // 結果を設定する
                this.Result = DetailResult.Updated;

                // 利用者機能利用履歴に挿入する
                this.InsertFuncUseHistory(Cloud.SalonFactory.Common.Types.OperationKind.Update, user, this.user);

                // 表示用の利用者情報を更新する
                this.user = user;

                // this.user now holds the saved copy. The history row above was written first, so
                // it still received the previous values as oldUser. A later old-password test
                // compares against the newly saved password.
                this.messageKindLabel.SetMessageType(MessageType.Updated);

                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                this.valueChanged = false;
            } finally {
                this.EndCommunication();
            }
        }


        /// <summary>
        /// 利用者の削除
        /// </summary>
        private void DeleteUser() {
            // The administrator and the logged-in user are refused before any confirmation or
            // communication.
            if (this.user.UserCode.Equals("0000000")) {
                // 管理者は削除できないようにする
                MessageForm.ShowInfo("管理者を削除することはできません。");
                return;
            }
            if (this.user.UserCode.Equals(ResourceManager.CurrentUser.UserCode)) {
                // 使用中の利用者は削除できないようにする
                MessageForm.ShowInfo("現在使用中の利用者を削除することはできません。");
                return;
            }

            // 確認メッセージを出す
            DialogResult result = MessageForm.ShowQuestion("削除してもよろしいですか？");

            // Communication begins even when the answer is No; in that case nothing is sent and
            // finally ends it.
            this.BeginCommunication();
            try {
                if (result == DialogResult.Yes) {
                    // DBから利用者データを削除する
                    this.userDao.Delete(this.user);
                    if (DeleteError(this.userDao)) {
                        return;
                    }

                    // 結果を設定する
                    this.Result = DetailResult.Deleted;

                    // 利用者機能利用履歴に挿入する
                    this.InsertFuncUseHistory(Cloud.SalonFactory.Common.Types.OperationKind.Delete, this.user, null);

                    // データの削除処理が終了した場合
                    this.user = null;

                    MessageForm.ShowInfo("削除しました");
                    this.Close();
                }
            } finally {
                this.EndCommunication();
            }
        }


        /// <summary>
        /// 利用者情報を新規登録する
        /// </summary>
        private bool InsertUser() {
            // 登録前に入力エラーチェック
            bool ret = this.InputCheck();
            if (!ret) {
                return false;
            }

            // 入力された情報を利用者情報に詰める
            User user = this.ReadUserDetailForm(this.user);

            this.BeginCommunication();
            try {
                // 存在チェックを行う
                ret = this.ExistCheck(user);
                if (!ret) {
                    return false;
                }

                // 新規用利用者コードを取得する
                string newUserCode = this.userDao.GetNewUserCode();
                // GetNewUserCode can fail in two ways. An error on the DAO is reported by
                // SearchError, or by a generic message when SearchError returns false. A null code
                // is treated as the code range being exhausted.
                if (this.userDao.IsError()) {
                    if (!SearchError(this.userDao)) {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return false;
                } else if (newUserCode == null) {
                    MessageForm.ShowWarning("利用者コードが最大値を超えました。新規登録できません。");
                    return false;
                }

                // 利用者コードを新規利用者情報に設定する
                user.UserCode = newUserCode;

                // DBに新規データを登録する
                this.userDao.Insert(user);
                // On an insert error, this.user, Result and the history are left as they were.
                if (InsertError(this.userDao)) {
                    return false;
                }

                // 表示用の利用者情報を更新する
                this.user = user;

                // 結果を設定する
                this.Result = DetailResult.Inserted;

                // 利用者機能利用履歴に挿入する
                this.InsertFuncUseHistory(Cloud.SalonFactory.Common.Types.OperationKind.Insert, this.user, null);

                // true tells the menu handler to show the Inserted message and clear the form.
                return true;
            } finally {
                this.EndCommunication();
            }
        }
        
        /// <summary>
        /// 入力エラーチェック
        /// </summary>
        private bool InputCheck() {
            // 管理者以外は、入力エラーチェックを行う
            if (!this.user.UserCode.Equals("0000000")) {
                // スタッフコードのエラー判定
                if (this.employeeTypeRadioButton.Checked && this.employeeCodeControl.IsCodeSpace()) {
                    // Checks run in this order and stop at the first failure, which shows a
                    // tooltip on the failing control. The three employee checks apply only while
                    // the employee radio button is checked.
                    this.ShowInputErrorInputToolTip("スタッフコード", this.employeeCodeControl);
                    return false;
                }

                // スタッフコードのエラー判定
                if (this.employeeTypeRadioButton.Checked && !this.employeeCodeControl.IsEmployeeExist()) {
                    this.ShowInputErrorToolTip("指定されたコードのスタッフは存在しません。", this.employeeCodeControl);
                    return false;
                }

                // スタッフコードのエラー判定
                if (this.employeeTypeRadioButton.Checked && !this.employeeCodeControl.IsEmployeeActive()) {
                    this.ShowInputErrorToolTip("指定されたスタッフは使用停止中です。", this.employeeCodeControl);
                    return false;
                }

                // 利用者名称のエラー判定
                if (this.userNameTextBox.Text.Trim() == "") {
                    // Names are trimmed for these tests only; ReadUserDetailForm stores the
                    // untrimmed text.
                    this.ShowInputErrorInputToolTip("利用者名称", this.userNameTextBox);
                    return false;
                }

                // 利用者名称のエラー判定
                if (this.userNameTextBox.Text.Trim() == "管理者") {
                    this.ShowInputErrorToolTip("利用者名称に 「管理者」 は指定できません。", this.userNameTextBox);
                    return false;
                }

                // 変更前パスワードのエラー判定
                if (this.postPasswordTextBox.Visible && this.postPasswordTextBox.Text != this.user.UserPassword) {
                    // Compared against the password of this.user, the last saved state. The test
                    // runs only while the old-password field is visible, so new entries and
                    // administrator sessions skip it.
                    this.ShowInputErrorToolTip("変更前パスワードが違います。", this.postPasswordTextBox);
                    return false;
                }
            }

            // 新しいパスワードと確認用のパスワードが違う場合は入力エラーを表示する
            if (this.newPasswordTextBox.Text != this.confirmPasswordTextBox.Text) {
                // Runs for every user, the administrator included. Two empty fields match, and in
                // Update mode that keeps the password, because ReadUserDetailForm copies only a
                // non-empty new password.
                this.ShowInputErrorToolTip("新しいパスワードと確認用のパスワードが違います。", this.confirmPasswordTextBox);
                this.newPasswordTextBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="user"></param>
        private bool ExistCheck(User user) {
            // 利用者名称の存在チェックし、存在する場合はエラーメッセージを出して終了する
            bool flg = this.userDao.UserNameExistCheck(user, this.mode.Equals(DetailMode.Update));
            // The second argument of both DAO checks tells them whether this is an update. A DAO
            // error returns false after the error is shown, and flg true means a user with the
            // same name already exists.
            if (this.userDao.IsError()) {
                if (!SearchError(this.userDao)) {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return false;
            } else if (flg) {
                MessageForm.ShowWarning("既に同一名称の利用者が登録されています。" + "\r\n" + "別の利用者名称を入力してください。");
                this.userNameTextBox.Focus();
                return false;
            }
            // スタッフコードの存在チェックし、存在する場合はエラーメッセージを出して終了する
            IList<string> userNameList = this.userDao.EmployeeExistCheck(user, this.mode.Equals(DetailMode.Update));
            if (this.userDao.IsError()) {
                if (!SearchError(this.userDao)) {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return false;
            } else if (userNameList != null && userNameList.Count > 0) {
                string message = "";
                foreach (string userName in userNameList) {
                    message = message + "\r\n" + userName;
                }
                MessageForm.ShowWarning("既に同一スタッフの利用者が登録されています。" + "\r\n" + message);
                this.employeeCodeControl.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力された内容を利用者情報に詰める
        /// </summary>
        /// <param name="user"></param>
        private User ReadUserDetailForm(User user) {
            // Works on a clone so this.user keeps the saved values until the DAO call succeeds and
            // the caller replaces it.
            User newUser = user.Clone();
            newUser.UserName = this.userNameTextBox.Text;

            // 変更後パスワードを利用者情報にセットする
            if (this.mode != DetailMode.Update || this.newPasswordTextBox.Text != "") {
                newUser.UserPassword = this.newPasswordTextBox.Text;
            }

            // The employee code is copied only while the type choice is visible, which
            // SetUserDetail allows only for new entries, and the employee button is checked. Other
            // users keep whatever code the source record had.
            if (this.employeeTypeRadioButton.Visible && this.employeeTypeRadioButton.Checked) {
                newUser.EmployeeCode = this.employeeCodeControl.Code;
            }


            return newUser;
        }


        /// <summary>
        /// 利用者機能利用履歴を挿入する
        /// </summary>
        /// <param name="operationKind">操作タイプ</param>
        /// <param name="user">現在情報</param>
        /// <param name="oldUser">変更前情報</param>
        private void InsertFuncUseHistory(Cloud.SalonFactory.Common.Types.OperationKind operationKind, User user, User oldUser) {
            // 利用者機能利用履歴に挿入する
            InternalFuncUseHistoryDao funcDao = InternalFuncUseHistoryDao.Create();
            // The mail text is built from the DAO's detail of the current and previous records.
            // oldUser is null for inserts and deletes; for a delete, the current record is the one
            // removed.
            InternalFuncUseHistory history = new InternalFuncUseHistory();
            history.FuncUseKind = new Cloud.SalonFactory.Common.Types.FuncUseKind(Cloud.SalonFactory.Common.Types.FuncKind.User, operationKind);
            history.MailContents = history.FuncUseKind.GetMailContents(funcDao.GetUserMailDetail(user, oldUser));
            funcDao.Insert(history);
        }
    }
}
