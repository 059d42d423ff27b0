/*
 * Shows a single reserve menu record for editing in a Windows Forms dialog. In Update mode the
 * form offers update, activate, deactivate and delete; otherwise it registers a new record and
 * offers insert and clear. The constructor stores the mode and record, builds the controls, and
 * then Initialize sets up the menu and fills the fields before it hooks the change events, so
 * loading values does not count as an edit. The first edit enables the confirm item. Menu clicks
 * go to the insert, update, delete or clear routines, which validate, read a cloned record from
 * the controls, call ReserveMenuDao between BeginCommunication and EndCommunication, and set
 * Result for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.ComponentModel;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Reserves {
    /// <summary>
    /// Detail dialog for one reserve menu, built on the shared detail-form base that supplies mode,
    /// valueChanged, Result and the communication and error helpers.
    /// </summary>
    public class ReserveMenuDetailForm : SalonFactoryDetailFormBase {

        /// <summary>
        /// 予約メニュー情報
        /// </summary>
        private ReserveMenu reserveMenu = null;

        /// <summary>
        /// Working copy of the record's active state. The Active and Deactive menu clicks change
        /// it, and ReadReserveMenuDetailForm copies it into the record that is saved, so
        /// reserveMenu itself is not touched until the database write succeeds.
        /// </summary>
        private ActiveKind activeKind;

        private IContainer components = null;
        private DefaultMenu defaultMenu;
        private Frame frame1;
        private Label label12;
        private Title titleLabel;
        private CodeTextBox reserveMenuCodeTextBox;
        private LimitTextBox remarkTextBox;
        private Numeric enforceMinuteNumeric;
        private Label label9;
        private Label label11;
        private Label label1;
        private LimitTextBox symbolTextBox;
        private LimitTextBox nameTextBox;
        private Label label5;
        private Label label8;
        private Label label3;
        private Label label4;
        private NecessaryLabel necessaryLabel1;
        private MessageKindLabel messageKindLabel;

        /// <summary>
        /// One DAO instance serves the whole form, so each IsError or IsDuplicate check is made
        /// right after the call it belongs to.
        /// </summary>
        private ReserveMenuDao reserveMenuDao = ReserveMenuDao.Create();

        /// <summary>
        /// The fields must be set before Initialize runs, because the layout step reads mode and,
        /// in Update mode, dereferences reserveMenu.ActiveKind. A null record is therefore usable
        /// only outside Update mode.
        /// </summary>
        public ReserveMenuDetailForm(DetailMode mode, ReserveMenu reserveMenu)
        {
            this.mode = mode;
            this.reserveMenu = reserveMenu;
            InitializeComponent();
            Initialize();
        }

        #region - 初期化処理 -

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize() {
            // Layout is suspended while the title, menu items and field values are set up, and
            // resumed at the end.
            this.SuspendLayout();
            this.Text = GetTitle("予約メニュー");
            titleLabel.Text = this.Text;

            InitializeForm(this.Text);
            this.messageKindLabel.MessageTypeClear();

            // Cancel stays the result unless an insert, update or delete later succeeds.
            this.Result = DetailResult.Cancel;

            DesignReserveMenuDetailForm();

            // Replaces the designer's MinUnit of 1 with 5, matching the 5-minute Increment and the
            // hint label beside the field.
            this.enforceMinuteNumeric.MinUnit = 5;

            this.nameTextBox.LimitType = LimitType.None;
            this.symbolTextBox.LimitType = LimitType.None;
            this.remarkTextBox.LimitType = LimitType.None;

            // Fields are filled before AddValueChangeEvents runs, so setting them here does not
            // enable the confirm menu item.
            SetReserveMenuDetail();

            AddValueChangeEvents();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region - 画面上データ表示処理 -

        /// <summary>
        /// Formロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuDetailForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 予約メニュー情報を画面に設定
        /// </summary>
        private void SetReserveMenuDetail()
        {
            //画面遷移時と内容が消えた時
            if (reserveMenu == null)
            {
                // With no record supplied, the form starts as an active, blank entry. The empty
                // ReserveMenu lets ReadReserveMenuDetailForm clone it later, and the controls keep
                // their designer defaults.
                activeKind = ActiveKind.Active;
                reserveMenu = new ReserveMenu();
                return;
            }

            // An existing record shows its own code. Otherwise the code box switches to automatic
            // numbering, which InsertReserveMenu then honours.
            if (mode == DetailMode.Update)
                this.reserveMenuCodeTextBox.Code = reserveMenu.ReserveMenuCode;
            else
                this.reserveMenuCodeTextBox.Auto = true;

            //予約メニュー基本情報
            this.nameTextBox.Text = reserveMenu.Name;
            this.symbolTextBox.Text = reserveMenu.Symbol;
            this.remarkTextBox.Text = reserveMenu.Remark;
            // EnforceMinute is converted to int before it is placed in the numeric control.
            this.enforceMinuteNumeric.Value = Convert.ToInt32(reserveMenu.EnforceMinute);
            // The active state is cloned so that menu toggles change only this working copy.
            this.activeKind = reserveMenu.ActiveKind.Clone();
        }

        /// <summary>
        /// 予約メニュー情報用画面を状態に合ったレイアウトに設定
        /// </summary>
        private void DesignReserveMenuDetailForm()
        {
            // Update mode adds Update, Active, Deactive and Delete. Any other mode adds Insert and
            // Clear.
            if (mode == DetailMode.Update)
            {
                //更新ボタン
                defaultMenu.AddItem(DefaultMenu.MenuType.Update);
                // Update stays disabled until control_ValueChanged sees the first edit.
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                defaultMenu.AddItem(DefaultMenu.MenuType.Active);
                defaultMenu.AddItem(DefaultMenu.MenuType.Deactive);
                defaultMenu.AddItem(DefaultMenu.MenuType.Delete);

                // The code identifies the stored record, so it cannot be edited in Update mode.
                this.reserveMenuCodeTextBox.Enabled = false;

                // Chooses which toggle item is visible and whether the fields can be edited, based
                // on the record's current state.
                SetEnabled(reserveMenu.ActiveKind.IsActive());
                this.activeKind = reserveMenu.ActiveKind.Clone();
            }
            else
            {
                // 登録
                defaultMenu.AddItem(DefaultMenu.MenuType.Insert);
                // Insert stays disabled until the first edit.
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

                defaultMenu.AddItem(DefaultMenu.MenuType.Clear);
                reserveMenuCodeTextBox.Auto = true;
            }
        }

        /// <summary>
        /// 編集可能かどうかを設置する
        /// </summary>
        /// <param name="enabled"></param>
        private void SetEnabled(bool enabled)
        {
            // Only the opposite toggle is shown. An active record shows Deactive; an inactive one
            // shows Active and has its fields locked.
            if (enabled) {
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Active, false);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactive, true);
            }
            else {
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactive, false);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Active, true);
            }

            // 予約メニュー情報 
            this.nameTextBox.Enabled = enabled;
            // The code box is not included here; its enabled state depends only on the mode.
            this.symbolTextBox.Enabled = enabled;
            this.remarkTextBox.Enabled = enabled;
            this.enforceMinuteNumeric.Enabled = enabled;
        }


        /// <summary>
        /// 値が変更されたことを画面に知らせるイベントの登録
        /// </summary>
        private void AddValueChangeEvents() {

            // Every editable control reports to the same handler, including the code box's checked
            // toggle.
            this.reserveMenuCodeTextBox.CheckedChanged += new EventHandler(control_ValueChanged);
            (nameTextBox).TextChanged += new EventHandler(control_ValueChanged);
            (symbolTextBox).TextChanged += new EventHandler(control_ValueChanged);
            (remarkTextBox).TextChanged += new EventHandler(control_ValueChanged);
            enforceMinuteNumeric.ValueChanged += new EventHandler(control_ValueChanged);
        }

        /// <summary>
        /// 値が変更されたことを画面に知らせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void control_ValueChanged(Object sender, EventArgs e) {
            // Only the first change after a load, save or clear does any work. valueChanged is
            // cleared again after a successful update and by Clear.
            if (valueChanged) {
                return;
            }

            // Removes the previous outcome message, such as "updated", once the user edits again.
            this.messageKindLabel.MessageTypeClear();

            if (mode == DetailMode.Update) {
                //F7 確定（更新）
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            }
            else {
                //F7 確定（登録）
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }
            // Latches the flag so later keystrokes skip the menu work.
            valueChanged = true;

        }

        #endregion

        #region - 画面上インプットチェック処理   -
        #endregion
        #region - 画面遷移・閉じる・クリア処理     -

        /// <summary>
        /// メニュークリックイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Dispatches on the clicked menu ID. An ID with no matching branch does nothing.
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Close))
                Close();
            else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Clear))
                Clear();
            else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Deactive))
            {
                //画面上メニュー：無効
                this.activeKind.SetDeactive();
                // activeKind is changed before the update, so the record that is read from the
                // form carries the new state.
                UpdateReserveMenu("DA");
            }
            else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Active))
            {
                //画面上メニュー：有効 
                this.activeKind.SetActive();
                // Same sequence as deactivation, with the opposite state.
                UpdateReserveMenu("AC");
            }
            else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Update))
            {
                UpdateReserveMenu("UP"); //確定（更新）
            }
            else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Delete))
                DeleteReserveMenu();
            else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Insert))
            {
                // On failure the inputs are kept so the user can correct them.
                if (!InsertReserveMenu())
                    return;

                // The message is set before Clear, and Clear does not reset the label, so the
                // "inserted" notice stays visible on the emptied form until the next edit.
                this.messageKindLabel.SetMessageType(MessageType.Inserted);
                this.Clear();
            }
        }

        /// <summary>
        /// 消去
        /// </summary>
        private void Clear()
        {
            // valueChanged is held true while the fields are reset, so the TextChanged events that
            // fire do not re-enable Insert. It is set false afterwards so the next real edit does.
            valueChanged = true;
            this.reserveMenu = new ReserveMenu();
            this.SetReserveMenuDetail();
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
            valueChanged = false;
        }
        #endregion
        #region - データベース登録・更新・削除処理 -

        /// <summary>
        /// 予約メニュー情報データベース更新処理
        /// </summary>
        /// <param name="menuID">UP:確定（更新）/AC:有効/DA:無効</param>
        private void UpdateReserveMenu(string menuID)
        {
            // Validation failures return before any communication starts.
            if (!InputCheck())
                return;

            // updated is a clone. reserveMenu is replaced only after the DAO update passes its
            // error check.
            ReserveMenu updated = ReadReserveMenuDetailForm();

            // EndCommunication sits in finally, so it runs on every return below, including the
            // early warnings.
            this.BeginCommunication();
            try
            {
                // Stops if the record no longer exists, for example because another PC deleted it.
                if (!this.reserveMenuDao.ExistData(updated))
                {
                    MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。");
                    return;
                }

                reserveMenuDao.Update(updated);
                // UpdateError handles reporting; this method just stops.
                if (UpdateError(this.reserveMenuDao))
                    return;

                // The saved copy becomes the current record, so the next read clones the updated
                // values.
                this.reserveMenu = updated;
                this.Result = DetailResult.Updated;

                // The menu ID only chooses the message. Any value other than UP, AC or DA leaves
                // the label as it was.
                switch (menuID)
                {
                    case "UP": //確定（更新）
                        this.messageKindLabel.SetMessageType(MessageType.Updated);
                        break;
                    case "AC":  //有効
                        this.messageKindLabel.SetMessageType(MessageType.TurnedActive);
                        break;
                    case "DA":  //無効 
                        this.messageKindLabel.SetMessageType(MessageType.TurnedDeactive);
                        break;
                }
                // Re-applies the toggle and lock state from the new record. After a deactivation
                // the fields lock and Active appears.
                this.SetEnabled(reserveMenu.ActiveKind.IsActive());
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                // The form counts as unchanged again, so the next edit re-enables Update.
                valueChanged = false;
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 予約メニュー削除処理
        /// </summary>
        private void DeleteReserveMenu() {
            // Begin and End bracket every DAO call in this method via try/finally.
            this.BeginCommunication();
            try {
                // 削除する前に他のユーザが削除していないか調べる。
                if (!reserveMenuDao.ExistData(reserveMenu)) {
                    // Another PC removed the record first, so there is nothing to delete.
                    MessageForm.ShowWarning("他のＰＣで削除されているため\n削除できません。");
                    return;
                }

                // DELETE前に使用チェック
                IList<string> usinglist = reserveMenuDao.UsingCheck(reserveMenu);
                // A failed usage check aborts the delete. SearchError is tried first, and a
                // generic message is shown only if it returns false.
                if (reserveMenuDao.IsError()) {
                    // エラーメッセージ表示
                    if (!SalonFactoryFormBase.SearchError(this.reserveMenuDao))
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    return;
                }
                // A non-empty usage list means other data refers to this menu.
                bool warning = usinglist.Count > 0;

                if (warning) {
                    // 「他のデータで使用されています」
                    // 「削除を許可している（userConfigファイルDeleteMaster=true)」
                    // 上記2つの条件が揃った場合のみ削除出来るので、
                    // 他のデータで使用している場合で削除を許可していないときは、何もせずリターン
                    if (!Client.Sys.ResourceManager.UserConfig.Data.DeleteMaster) {
                        // Builds a blank line followed by one user per line. For example,
                        // ["A","B"] yields "\r\n\r\nA\r\nB".
                        string message = "\r\n";
                        foreach (string useData in usinglist) {
                            message += "\r\n" + useData;
                        }
                        MessageForm.ShowWarning("他のデータで既に使用されているため、このデータを削除することはできません。" + message);
                        return;
                    }
                }

                // The confirmation wording changes when the menu is still in use. Only an explicit
                // Yes proceeds.
                DialogResult dr = MessageForm.ShowQuestion(SalonFactoryCommon.Messages.GetQuestionDelete(warning));

                if (dr == DialogResult.Yes) {
                    // それぞれの表示順を削除に合わせて再設定
                    IList<ReserveMenu> reserveMenuSortList = new List<ReserveMenu>();
                    // Closes the gap in panel order. If the deleted menu has order 3, entries 4
                    // and 5 become 3 and 4. Clones are changed so the DAO's list items are left
                    // unchanged.
                    foreach (ReserveMenu menu in reserveMenuDao.GetDtoList()) {

                        // 番号が削除する番号より大きい場合再設定
                        if (menu.PanelOrderNumber > reserveMenu.PanelOrderNumber) {
                            ReserveMenu sortMenu = menu.Clone();
                            sortMenu.PanelOrderNumber -= 1;
                            reserveMenuSortList.Add(sortMenu);
                        }
                    }

                    // The delete and the renumbered list are passed together in one call.
                    reserveMenuDao.Delete(reserveMenu, reserveMenuSortList);
                    if (DeleteError(this.reserveMenuDao))
                        return;

                    // The record is cleared and Deleted is reported to the caller before the
                    // dialog closes.
                    this.reserveMenu = null;
                    this.Result = DetailResult.Deleted;

                    MessageForm.ShowInfo("削除しました");
                    this.Close();
                }
            }
            finally {
                EndCommunication();
            }
        }

        /// <summary>
        /// 予約メニュー情報データベース登録処理
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        private bool InsertReserveMenu()
        {
            // Returns false without contacting the DAO when validation fails.
            if (!InputCheck())
                return false;

            ReserveMenu insertdto = ReadReserveMenuDetailForm();

            this.BeginCommunication();
            try
            {
                //自動入力の場合
                if (reserveMenuCodeTextBox.Auto)
                {
                    // コードを自動で取得する
                    string code = reserveMenuDao.GetNewReserveMenuCode();
                    // The DAO error is checked before the null result, because a null code on its
                    // own means the code range is exhausted.
                    if (this.reserveMenuDao.IsError()) {
                        // エラーメッセージ表示
                        if (!SalonFactoryFormBase.SearchError(this.reserveMenuDao))
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        return false;
                    }
                    if (code == null) {
                        SalonFactoryCommon.MessageError("予約メニューコードが最大値を超えました。新規予約メニューコードを自動で作成できません。");
                        return false;
                    }

                    // The generated code replaces whatever the code box held.
                    insertdto.ReserveMenuCode = code;
                }
                else
                {
                    //手動入力の場合
                    insertdto.ReserveMenuCode = reserveMenuCodeTextBox.Code;
                }

                // A duplicate code is reported as a warning on the code field. Other insert errors
                // only return false after InsertError runs.
                reserveMenuDao.Insert(insertdto);
                if (InsertError(this.reserveMenuDao)) {
                    if (this.reserveMenuDao.IsDuplicate()) {
                        MessageForm.ShowWarning(SalonFactoryCommon.Messages.GetWarningDuplicate("コード( " + reserveMenuCodeTextBox.Code + " )", "予約メニュー"));
                        this.ShowInputErrorInputToolTip("予約メニューコード", this.reserveMenuCodeTextBox);
                    }
                    return false;
                }

                // The inserted record becomes current and Inserted is reported, although the
                // caller then clears the form for the next entry.
                this.reserveMenu = insertdto;
                this.Result = DetailResult.Inserted;

                return true;
            }
            finally
            {
                EndCommunication();
            }
        }
        #endregion

        /// <summary>
        /// インプットチェック
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // 予約メニューコード
            if (reserveMenuCodeTextBox.IsEmpty())
            {
                // Checks run in order and stop at the first failure, which is shown as a tooltip
                // on that control.
                ShowInputErrorInputToolTip("予約メニューコード", reserveMenuCodeTextBox);
                return false;
            }

            //名称
            if (nameTextBox.Text.Trim() == "")
            {
                // A name made only of whitespace counts as empty.
                ShowInputErrorInputToolTip("予約メニュー名", nameTextBox);
                return false;
            }

            return true;
        }
  
        /// <summary>
        /// 画面から予約メニュー情報を読み取る
        /// </summary>
        /// <returns>メニュー情報</returns>
        private ReserveMenu ReadReserveMenuDetailForm()
        {
            // The current record is cloned so that fields not shown on the form, such as the code
            // and panel order, carry over unchanged.
            ReserveMenu dto = this.reserveMenu.Clone();

            dto.Name = this.nameTextBox.Text;
            dto.Symbol = this.symbolTextBox.Text;
            dto.Remark = this.remarkTextBox.Text;
            // The cast drops any fractional part of the numeric value.
            dto.EnforceMinute = (int)this.enforceMinuteNumeric.Value;
            // The state is cloned again so that later menu toggles cannot change the record being
            // saved.
            dto.ActiveKind = this.activeKind.Clone();

            return dto;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only when the designer
            // created it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base dispose runs in both cases.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer-built layout. It also wires MenuClick to defaultMenu_MenuClick, which drives
        /// every action on the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReserveMenuDetailForm));
            this.defaultMenu = new DefaultMenu();
            this.frame1 = new Frame();
            this.messageKindLabel = new MessageKindLabel();
            this.necessaryLabel1 = new NecessaryLabel();
            this.label12 = new Label();
            this.titleLabel = new Title();
            this.reserveMenuCodeTextBox = new CodeTextBox();
            this.remarkTextBox = new LimitTextBox();
            this.enforceMinuteNumeric = new Numeric();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label1 = new Label();
            this.symbolTextBox = new LimitTextBox();
            this.nameTextBox = new LimitTextBox();
            this.label5 = new Label();
            this.label8 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            ((ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((ISupportInitialize)(this.titleLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = DockStyle.Top;
            this.defaultMenu.Location = new Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new Size(443, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.frame1.BackColor = Color.White;
            this.frame1.BackgroundImage = ((Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = ImageLayout.None;
            this.frame1.Controls.Add(this.messageKindLabel);
            this.frame1.Controls.Add(this.necessaryLabel1);
            this.frame1.Controls.Add(this.label12);
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Controls.Add(this.reserveMenuCodeTextBox);
            this.frame1.Controls.Add(this.remarkTextBox);
            this.frame1.Controls.Add(this.enforceMinuteNumeric);
            this.frame1.Controls.Add(this.label9);
            this.frame1.Controls.Add(this.label11);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.symbolTextBox);
            this.frame1.Controls.Add(this.nameTextBox);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.label8);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Location = new Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new Size(419, 281);
            this.frame1.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new Point(253, 29);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new Size(105, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.necessaryLabel1.AutoSize = true;
            this.necessaryLabel1.BackColor = Color.White;
            this.necessaryLabel1.BackColorType = ColorLabel.BackColorTypes.White;
            this.necessaryLabel1.Font = new Font("MS UI Gothic", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel1.ForeColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel1.ForeColorType = ColorLabel.ForeColorTypes.Red;
            this.necessaryLabel1.Location = new Point(351, 109);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new Size(41, 10);
            this.necessaryLabel1.TabIndex = 5;
            this.necessaryLabel1.Text = "< 必須 >";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new Point(211, 143);
            this.label12.Name = "label12";
            this.label12.Size = new Size(110, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "例：CUT（4文字以内)";
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new Point(30, 22);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(218, 26);
            this.titleLabel.TabIndex = 40;
            this.titleLabel.TabStop = false;
            this.titleLabel.Text = "新しい予約メニューの登録";
            this.titleLabel.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ReserveIcon;
            // 
            // reserveMenuCodeTextBox
            // 
            this.reserveMenuCodeTextBox.AutoCode = "";
            this.reserveMenuCodeTextBox.Code = "";
            this.reserveMenuCodeTextBox.Location = new Point(102, 68);
            this.reserveMenuCodeTextBox.MaxLength = 3;
            this.reserveMenuCodeTextBox.Name = "reserveMenuCodeTextBox";
            this.reserveMenuCodeTextBox.Size = new Size(157, 19);
            this.reserveMenuCodeTextBox.TabIndex = 2;
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.remarkTextBox.ImeMode = ImeMode.Hiragana;
            this.remarkTextBox.Location = new Point(102, 178);
            this.remarkTextBox.MaxLength = 100;
            this.remarkTextBox.Multiline = true;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new Size(285, 41);
            this.remarkTextBox.TabIndex = 10;
            // 
            // enforceMinuteNumeric
            // 
            this.enforceMinuteNumeric.AllowEmpty = true;
            this.enforceMinuteNumeric.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.enforceMinuteNumeric.Location = new Point(102, 233);
            this.enforceMinuteNumeric.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.enforceMinuteNumeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.enforceMinuteNumeric.MinUnit = new decimal(new int[] { 1, 0, 0, 0 });
            this.enforceMinuteNumeric.Name = "enforceMinuteNumeric";
            this.enforceMinuteNumeric.Size = new Size(95, 20);
            this.enforceMinuteNumeric.TabIndex = 12;
            this.enforceMinuteNumeric.Text = "numeric1";
            this.enforceMinuteNumeric.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new Point(253, 237);
            this.label9.Name = "label9";
            this.label9.Size = new Size(143, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "※ 5分単位で指定できます。";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(203, 237);
            this.label11.Name = "label11";
            this.label11.Size = new Size(17, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "分";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(30, 181);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "説明";
            // 
            // symbolTextBox
            // 
            this.symbolTextBox.ImeMode = ImeMode.Hiragana;
            this.symbolTextBox.Location = new Point(102, 140);
            this.symbolTextBox.MaxLength = 4;
            this.symbolTextBox.Name = "symbolTextBox";
            this.symbolTextBox.Size = new Size(103, 19);
            this.symbolTextBox.TabIndex = 7;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.nameTextBox.ImeMode = ImeMode.Hiragana;
            this.nameTextBox.Location = new Point(102, 104);
            this.nameTextBox.MaxLength = 50;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(243, 19);
            this.nameTextBox.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new Point(30, 237);
            this.label5.Name = "label5";
            this.label5.Size = new Size(57, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "施術時間";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new Point(30, 73);
            this.label8.Name = "label8";
            this.label8.Size = new Size(35, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "コード";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(30, 107);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "メニュー名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new Point(30, 143);
            this.label4.Name = "label4";
            this.label4.Size = new Size(57, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "省略記号";
            // 
            // ReserveMenuDetailForm
            // 
            this.ClientSize = new Size(443, 376);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.Name = "ReserveMenuDetailForm";
            this.Text = "ReserveMenuDetailForm";
            this.Load += new EventHandler(this.MenuDetailForm_Load);
            ((ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((ISupportInitialize)(this.titleLabel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
