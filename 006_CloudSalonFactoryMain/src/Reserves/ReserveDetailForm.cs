/*
 * Shows one reservation for entry or editing and turns the user's changes into calls on
 * ReserveDao. The constructor stores the mode and the reservation, builds the controls, and runs
 * Initialize. Initialize fills the controls through SetControlValue and only afterwards subscribes
 * value_Changed, so the initial fill does not mark the form as changed. Menu clicks go through
 * defaultMenu1_MenuClick to InsertData, UpdateData, DeleteData, ComingShopInsert or
 * CancelOrReturn. After a successful DAO call, each of these sets Result, records usage history
 * and resets the menu state and base.valueChanged. The start time, end time and checked menus are
 * linked through endTimeGap. OnClosing hands back any newly obtained numbers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Slips;

namespace Cloud.SalonFactory.Main.Reserves
{
    /// <summary>
    /// <remarks>
    /// 予約詳細画面
    /// </remarks>
    /// </summary>
    public partial class ReserveDetailForm : SalonFactoryDetailFormBase
    {
        #region Designer作成

        #region プロパティ
        #endregion

        #region コンストラクタ

        /// <summary>
        /// <remarks>
        /// Formオブジェクトをインスタンス化する。
        /// </remarks>
        /// </summary>
        /// <param name="mode">DetailMode</param>
        /// <param name="entranceMode">EntranceMode</param>
        /// <param name="reserve">予約情報</param>
        public ReserveDetailForm(DetailMode mode, EntranceMode entranceMode, Reserve reserve)
        {
            // These fields must be set before Initialize runs, because SetControlValue branches on
            // mode and reads or reloads the reservation from this.reserve.
            this.mode = mode;
            this.reserve = reserve;
            this.entranceMode = entranceMode;

            // The controls must exist before Initialize sets their steps, data sources and values.
            InitializeComponent();
            Initialize();
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// <remarks>
        /// 初期化処理を行う
        /// </remarks>
        /// </summary>
        private void Initialize()
        {
            // Layout is suspended while many controls are reconfigured, so they are not laid out
            // again after each change.
            this.SuspendLayout();

            // The title from GetTitle is reused as the window text, the heading in title1 and the
            // argument to InitializeForm.
            this.Text = GetTitle("予約");

            // 初期化
            Result = DetailResult.Cancel;

            this.title1.Text = Text;

            InitializeForm(Text);

            // コントロールの設定
            timeRangeControl1.MinuteIncriment
                = timeRangeControl1.MinuteUnit = 5;
            // All three time inputs step in 5-minute units, so reception, reservation and wish-end
            // times line up on the same grid.
            receptionTimeHM.MinuteIncrement 
                = receptionTimeHM.MinMinuteUnit = 5;
            wishEndTime.MinuteIncrement = wishEndTime.MinMinuteUnit = 5;
            // The combo binds to WishEndTimeKind.WishEndTimeKinds, and the designer makes Kind the
            // value and Name the display text. The wish-end time stays hidden until
            // wishEndKindComboBox_SelectedValueChanged sees a non-empty kind.
            wishEndKindComboBox.DataSource = WishEndTimeKind.WishEndTimeKinds;
            wishEndTime.Visible = false;

            // Clears any status text so that no stale message shows when the form opens.
            messageKindLabel.MessageTypeClear();

            // コントロールの値セット
            SetControlValue();

            // 初期化エラー
            if (CheckInitializeError(reserveDao))
            {
                // If CheckInitializeError reports a problem, the value-change events are never
                // subscribed, so edits cannot enable Insert or Update.
                return;
            }

            // 値変更イベントの登録
            AddValueChangeEvents();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void ReserveDetailForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// <remarks>
        /// 値の変更イベントを登録します。
        /// </remarks>
        /// </summary>
        private void AddValueChangeEvents()
        {
            // Every input feeds the same handler. The subscription happens here, after
            // SetControlValue, so the values set in code during loading are not treated as user
            // edits.
            receptionDate.ValueChanged += value_Changed;
            receptionTimeHM.ValueChanged += value_Changed;
            this.customerControl1.ValueChanged += value_Changed;
            reserveDateControl.ValueChanged += value_Changed;
            this.timeRangeControl1.ValueChanged += value_Changed;
            this.employeeCodeControl.ValueChanged += value_Changed;
            reserveMenuCheckedList.SelectedValueChanged += value_Changed;
            wishEndKindComboBox.SelectedValueChanged += value_Changed;
            wishEndTime.ValueChanged += value_Changed;
            reserveRemarkTextBox.TextChanged += value_Changed;
        }

        /// <summary>
        /// <remarks>
        /// コントロールの値をセットする。
        /// </remarks>
        /// </summary>
        private void SetControlValue()
        {
            // The customer control is reset before either branch below sets a customer or clears
            // it.
            this.customerControl1.Initialize();

            // New mode gets an Insert menu that stays disabled until the first edit.
            // ClearFormValue then fills the defaults and obtains a new reservation number.
            if (mode == DetailMode.New)
            {
                defaultMenu.AddItem(DefaultMenu.MenuType.Insert);
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

                ClearFormValue();
            }
            else
            {
                // Any mode other than New is treated as editing. It gets Update, which is disabled
                // until an edit, plus the come-in, cancel, return and delete actions.
                defaultMenu.AddItem(DefaultMenu.MenuType.Update);
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                // デフォルトメニュー(編集系画面のみ使用)
                defaultMenu.AddItem(DefaultMenu.MenuType.ComingShop);
                defaultMenu.AddItem(DefaultMenu.MenuType.ReserveCancel);
                defaultMenu.AddItem(DefaultMenu.MenuType.ReserveReturn);
                defaultMenu.AddItem(DefaultMenu.MenuType.Delete);

                // The full reservation is reloaded from the DAO and replaces the object passed to
                // the constructor. All values shown below come from this reloaded copy.
                reserve = reserveDao.GetReserveDetailDto(reserve);

                // The reservation date before editing is kept here.
                originReserveDate = reserve.ReserveDate;

                // 予約日。新規作成時のみ有効。
                reserveDateControl.Enabled = false;

                // The reception date is first shown as a read-only label with an edit button.
                // receptionDateEditButton_Click swaps in the editable control.
                receptionDateLabel.Visible = true;
                receptionDateEditButton.Visible = true;
                receptionDate.Visible = false;

                // The format gives the year, month and day without zero padding and the
                // abbreviated weekday name in the current culture.
                receptionDateLabel.Text = reserve.ReceptionDate.ToString("yyyy年M月d日(ddd)");
                // The hidden date control also gets the value, because ReadReserveDetailForm
                // always reads the reception date from it, even if the user never pressed edit.
                receptionDate.SetValue(reserve.ReceptionDate);

                receptionTimeLabel.Visible = true;
                receptionTimeEditButton.Visible = true;
                receptionTimeHM.Visible = false;

                // The reception time follows the same pattern: a label plus an edit button, and a
                // hidden TimeHMControl that holds the value ReadReserveDetailForm reads.
                receptionTimeLabel.Text = reserve.ReceptionTime.ToString();
                receptionTimeHM.Value = reserve.ReceptionTime;

                // 顧客情報
                this.customerControl1.SetValue(reserve.Customer, false);

                // ReadReserveDetailForm reads this label's text back as ReserveNumber, so the
                // number shown is the number saved.
                reserveNumberLabel.Text = reserve.ReserveNumber;
                reserveRemarkTextBox.Text = reserve.Remark;
                this.reserveMenuCheckedList.SetMenuList(reserve.Details);
                // The number of menu lines before editing is kept and passed to reserveDao.Update,
                // together with the original date.
                this.originReserveMenuCount = reserve.Details.Count;
                // The combo's ValueMember is Kind, so the selection is made by the stored kind
                // code.
                wishEndKindComboBox.SelectedValue = reserve.WishEndTimeKind.Kind;
                wishEndTime.Value = reserve.WishEndTime;
                reserveBusinessDateControl.SetValue(reserve.ReserveBusinessDate);

                // Inputs stay editable unless the reservation's instate kind code is "C".
                // SetEnabled also chooses which reservation menus are visible.
                SetEnabled(reserve.InstateKind.Kind != "C");
            }

            // These lines run in both modes. In New mode they replace the date, times and staff
            // code set by ClearFormValue with the values of the reservation passed to the
            // constructor.
            reserveDateControl.SetValue(reserve.ReserveDate);
            timeRangeControl1.Start = reserve.StartTime;
            timeRangeControl1.End = reserve.EndTime;
            employeeCodeControl.Code = reserve.EmployeeCode;
        }

        /// <summary>
        /// <remarks>
        /// 入力可能状態を設定します。
        /// </remarks>
        /// <param name="enabled">true入力可 false入力不可</param>
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            // If the reservation is not IsIn, the menus follow the enabled flag: Return shows only
            // when inputs are locked, while Cancel, ComingShop and Update show only when inputs
            // are editable. If it is IsIn, Return, Cancel, ComingShop and Delete are hidden
            // whatever the flag, and Update's visibility is left as it was.
            if (!reserve.InstateKind.IsIn())  // 売上登録もしない場合
            {
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.ReserveReturn, !enabled);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.ReserveCancel, enabled);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.ComingShop, enabled);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Update, enabled);
            }
            else
            {
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.ReserveReturn, false);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.ReserveCancel, false);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.ComingShop, false);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Delete, false);
            }

            // 受付日
            receptionDateLabel.Enabled = enabled;
            receptionDateEditButton.Enabled = enabled;
            receptionDate.Enabled = enabled;
            receptionDate.Enabled = enabled;

            // 受付時間
            receptionTimeEditButton.Enabled = enabled;
            receptionTimeLabel.Enabled = enabled;
            receptionTimeHM.Enabled = enabled;
            receptionTimeHM.Enabled = enabled;

            // Every remaining input follows the same flag, so a locked reservation can be viewed
            // but not changed.
            customerControl1.Enabled = enabled;
            reserveNumberLabel.Enabled = enabled;
            reserveRemarkTextBox.Enabled = enabled;
            reserveMenuCheckedList.Enabled = enabled;
            wishEndKindComboBox.Enabled = enabled;
            wishEndTime.Enabled = enabled;
            reserveBusinessDateControl.Enabled = enabled;
            reserveDateControl.Enabled = enabled;
            this.timeRangeControl1.Enabled = enabled;
            this.timeRangeControl1.Enabled = enabled;
            this.employeeCodeControl.Enabled = enabled;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// メニューがクリックされた時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // The menu id decides the action. An id not listed here does nothing.
            switch (e.Id)
            {
                #region 画面制御
                case "CL": // 閉じる
                    this.Close();
                    break;
                #endregion

                #region データ更新
                case "IN": // 新規登録
                    InsertData();
                    break;
                case "UP": // 修正  
                    UpdateData();
                    break;
                case "DL": // 削除
                    DeleteData();
                    break;
                #endregion

                #region 予約関連
                case "CS": // 来店
                    ComingShopInsert();
                    break;
                case "RC": // 予約取消
                    // Cancelling and returning share one routine and differ only in the instate
                    // kind they set.
                    CancelOrReturn(InstateKind.Cancel);
                    break;
                case "RR": // 予約に戻す
                    CancelOrReturn(InstateKind.Reserving);
                    break;
                #endregion
            }
        }

        /// <summary>
        /// <remarks>
        /// 値が変更されたら更新・登録のボタンを有効にする。
        /// </remarks>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void value_Changed(object sender, EventArgs e)
        {
            // The flag makes this handler act once per round of edits. After the first change it
            // returns at once. Successful saves, come-in registration and deletion reset the flag,
            // so the next edit runs the handler again.
            if ((base.valueChanged == true)) return;

            // A change clears the earlier success message, so "updated" or "inserted" does not
            // stay on screen next to unsaved input.
            messageKindLabel.MessageTypeClear();

            // Update mode enables Update, and every other mode enables Insert.
            if (this.mode == DetailMode.Update)    
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            else
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
                
                
            // Registering a come-in is blocked while there are unsaved edits. UpdateData enables
            // it again after a successful save.
            if (mode != DetailMode.New && defaultMenu.GetMenuVisible(DefaultMenu.MenuType.ComingShop))
            {
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.ComingShop, false);
            }
            base.valueChanged = true;
        }

        private void reserveDateControl_ValueChanged(object sender, EventArgs e)
        {
            // The business date is recomputed from the reservation date and the start time
            // whenever the date changes.
            reserveBusinessDateControl.SetValue(
                reserveDao.GetReserveBusinessDate(
                    reserveDateControl.GetValue(),
                    timeRangeControl1.Start));
        }

        private void startTime_ValueChanged(object sender, EventArgs e)
        {
            // Does the same computation as the reservation-date handler: reservation date plus
            // start time, through the DAO.
            reserveBusinessDateControl.SetValue(
                    reserveDao.GetReserveBusinessDate(
                        reserveDateControl.GetValue(),
                        timeRangeControl1.Start));

        }

        /// <summary>
        /// <remarks>
        /// 受付日の編集ボタンを押された時に表示を変更する。
        /// </remarks>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void receptionDateEditButton_Click(object sender, EventArgs e)
        {
            // Switches the reception date from read-only display to the editable control. The edit
            // button hides itself.
            receptionDateLabel.Visible = false;
            receptionDateEditButton.Visible = false;
            receptionDate.Visible = true;
        }

        /// <summary>
        /// <remarks>
        /// 受付時間の編集ボタンを押された時に表示を変更する。
        /// </remarks>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void receptionTimeEditButton_Click(object sender, EventArgs e)
        {
            // Does the same for the reception time: the label and button are hidden and the
            // TimeHMControl is shown.
            receptionTimeLabel.Visible = false;
            receptionTimeEditButton.Visible = false;
            receptionTimeHM.Visible = true;
        }

        private void timeRangeControl1_StartTimeChanged(object sender, EventArgs e)
        {
            // Work is done on clones, so the control's own Time objects are not changed by
            // AddMinute.
            Time newEndTime = timeRangeControl1.Start.Clone();
            Time endTime = timeRangeControl1.End.Clone();

            // New end = start + total minutes of the checked menus + endTimeGap. For example, a
            // start of 10:00, 60 checked minutes and a gap of 15 give 11:15.
            int menuMinutes = this.reserveMenuCheckedList.GetCheckedMenuTotalMinutes();

            newEndTime.AddMinute(menuMinutes + endTimeGap);

            // If the addition carries the hour past 23, 24 is subtracted to wrap past midnight, so
            // hour 24 becomes 0.
            if (newEndTime.Hour > 23)
            {
                newEndTime.Hour -= 24;
            }

            // No Tag is set here. If EndTimeChanged runs as a result, it recomputes the gap from
            // start and end, which gives back the same endTimeGap.
            timeRangeControl1.EndControl.Value = newEndTime;
        }

        private void timeRangeControl1_EndTimeChanged(object sender, EventArgs e)
        {
            // Tag true is the marker set by reserveMenuCheckedList_ItemCheck just before it moves
            // the end time. The marker is consumed here and the gap is left unchanged, so an end
            // time moved by a menu change does not become user-chosen extra time.
            if (timeRangeControl1.EndControl.Tag != null
                && bool.Parse(timeRangeControl1.EndControl.Tag.ToString()) == true)
            {
                timeRangeControl1.EndControl.Tag = null;
                return;
            }

            Time startTime = timeRangeControl1.Start.Clone();
            Time endTime = timeRangeControl1.End.Clone();

            int menuMinutes = this.reserveMenuCheckedList.GetCheckedMenuTotalMinutes();

            // An end hour earlier than the start hour is taken to be after midnight. For example,
            // start 23:00 and end 1:00 are treated as 23:00 to 25:00.
            if (endTime.Hour < startTime.Hour)
            {
                endTime.Hour += 24;
            }

            // The gap is the span minus the checked menu minutes. For example, 10:00 to 11:30 with
            // 60 menu minutes leaves a gap of 30. With no menus checked, the whole span becomes
            // the gap.
            endTimeGap = endTime.TotalMinute - startTime.TotalMinute;

            if (menuMinutes > 0)
            {
                endTimeGap -= menuMinutes;
            }

            // A new end time also triggers a business-date refresh, still based on the reservation
            // date and the start time.
            reserveBusinessDateControl.SetValue(
                            reserveDao.GetReserveBusinessDate(
                                reserveDateControl.GetValue(),
                                timeRangeControl1.Start));
        }

        private void reserveMenuCheckedList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Time newEndTime = timeRangeControl1.Start.Clone();

            // ItemCheck is raised before the item's check state changes, so this total still
            // reflects the old state. It is then corrected by the toggled item's EnforceMinute.
            int menuMinutes = this.reserveMenuCheckedList.GetCheckedMenuTotalMinutes();
            int checkedMinutes = (reserveMenuCheckedList.Items[e.Index] as ReserveMenu).EnforceMinute;

            if (e.NewValue == CheckState.Checked)
            {
                menuMinutes += checkedMinutes;
            }
            else
            {
                // The toggled item's minutes are subtracted only while the total is positive. For
                // example, with 90 checked minutes, unchecking a 30-minute menu leaves 60.
                if (menuMinutes > 0)
                {

                    menuMinutes -= checkedMinutes;
                }
            }

            // The end time is computed with the same formula as for a start change. For example, a
            // start of 10:00, menus of 60 + 30 and a gap of 0 give 11:30.
            newEndTime.AddMinute(menuMinutes + endTimeGap);

            if (newEndTime.Hour > 23)
            {
                newEndTime.Hour -= 24;
            }

            // The marker must be set before the value. Otherwise EndTimeChanged would recompute
            // endTimeGap and count the menu time as extra time.
            timeRangeControl1.EndControl.Tag = true;
            timeRangeControl1.EndControl.Value = newEndTime;

        }

        private void wishEndKindComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The wish-end time is shown only when the selected kind's value is a non-empty
            // string.
            wishEndTime.Visible = wishEndKindComboBox.SelectedValue.ToString() != "";
        }

        /// <summary>
        /// <remarks>
        /// 顧客情報が変更された時、
        /// </remarks>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customerControl1_CustomerChanged(object sender, EventArgs e)
        {
            // 新規の場合はDTO取得して、初期値入れるだけ
            if (mode == DetailMode.New)
            {
                // Only in New mode does a chosen customer fill the reservation. The customer is
                // cloned, and its ChargeCode becomes the default staff member when one is set. In
                // edit mode, a customer change does not affect the staff member.
                reserve.Customer = this.customerControl1.GetCustomer().Clone();

                // 担当者コードの設定が無い場合
                if (reserve.Customer.ChargeCode == "")
                {
                    return;
                }

                this.employeeCodeControl.Code = reserve.Customer.ChargeCode;
            }
        }



        /// <summary>
        /// <remarks>
        /// 顧客コードコントロール（柔軟検索込み）が検索されることを表します。
        /// </remarks>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customerControl1_SearchStart(object sender, EventArgs e)
        {
            // 情報取得中にする
            BeginInitialize();
        }

        /// <summary>
        /// <remarks>
        /// 顧客コードコントロール（柔軟検索込み）が検索終了したことを表します。
        /// </remarks>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customerControl1_SearchEnd(object sender, EventArgs e)
        {
            // 情報表示終了
            EndInitialize();
        }
        #endregion

        #endregion

        #region Members

        /// <summary>予約系情報アクセスクラス</summary>
        private ReserveDao reserveDao = ReserveDao.Create();
        /// <summary>表示・入力する予約情報</summary>
        private Reserve reserve = new Reserve();
        
        /// <summary>編集・削除前の予約日</summary>
        private DateTime originReserveDate = new DateTime();

        /// <summary>編集・削除前の予約伝票情報(入力されていた時)</summary>
        private Slip slip = new Slip();
        /// <summary>終了時間と予約時間との差</summary>
        private int endTimeGap = 0;

        /// <summary>予約番号情報</summary>
        private LatestNumber latestCodeNumber = new LatestNumber();
        
        /// <summary>編集・削除前の予約項目数</summary>
        private int originReserveMenuCount = 0;
        #endregion

        /// <summary>
        /// <remarks>
        /// ダイアログを閉じる時に
        /// 取得した新番号情報を戻す。
        /// </remarks>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The reservation number obtained by ClearFormValue, and any customer numbers the
            // customer control obtained, are handed back to the DAO when the form closes.
            base.OnClosing(e);

            // 新たに取得した新予約番号情報を戻す
            reserveDao.ReturnNewCodeNumber(latestCodeNumber);

            // 入力顧客コントロールで取得した新顧客番号情報を戻す
            if (this.customerControl1.LatestNumbers != null)
            {
                // Numbers are returned only when the customer control holds a list. Each entry is
                // returned separately.
                foreach(LatestNumber no in customerControl1.LatestNumbers)
                {
                    reserveDao.ReturnNewCodeNumber(no);
                }
            }
        }
 


        /// <summary>
        /// <remarks>
        /// 更新ボタンが押された時に更新の処理を行う
        /// </remarks>
        /// </summary>
        private void UpdateData()
        {

            // 入力値のチェック
            if (!IsControlValueCorrect())
            {
                // If validation fails, the DAO is not called and nothing changes.
                return;
            }

            // The date before editing is taken from this.reserve, which ReadReserveDetailForm
            // leaves untouched because it works on a clone. This date and the menu count are
            // passed to Update as the earlier values.
            DateTime originDate = this.reserve.ReserveDate;

            // 画面で入力した値をオブジェクトに入れる
            Reserve prmReserve = ReadReserveDetailForm();

            IList<Reserve.ReserveDetail> menuList = 
                reserveMenuCheckedList.GetReserveMenuList();

            // 通信中にする
            BeginCommunication();

            // The finally block ends communication mode on every path, including the early returns
            // below.
            try
            {
                // 取得できない場合
                if (!reserveDao.ExistData(prmReserve))
                {
                    // The record no longer exists on the server, so the update stops after a
                    // warning.
                    MessageForm.ShowWarning(
           "他のＰＣで削除されているため\n変更できません。");
                    return;
                }

                // 売上情報を登録の場合
                if (prmReserve.InstateKind.Kind == InstateKind.In.Kind)
                {
                    // For a reservation whose instate kind is In, the customer is compared with
                    // the sales slip. On a mismatch the user is asked, and any answer other than
                    // Yes cancels the update.
                    if (!IsCustomerInfoEqual(prmReserve))
                    {
                        DialogResult next = MessageForm.ShowQuestion(
                                "顧客情報が、売上の顧客情報と異なります。\r\nよろしいですか？");
                        if (next != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }

                // A customer is passed to Update only when the customer control reports
                // IsCustomerInsert. Otherwise null is passed.
                Customer customer = customerControl1.GetCustomer().Clone();
                
                reserveDao.Update(
                    prmReserve,originDate,
                    originReserveMenuCount,
                    customerControl1.IsCustomerInsert ? customer : null);

                // The steps below run only when UpdateError reports no error.
                if (!UpdateError(reserveDao))
                {

                    // The saved copy, with the cloned customer attached, becomes the form's
                    // reservation, so later actions work on what was saved.
                    prmReserve.Customer = customer;

                    reserve = prmReserve;

                    Result = DetailResult.Updated;

                    messageKindLabel.SetMessageType(
                        MessageType.Updated);

                    InsertFuncUseHistory(
                        OperationKind.Update, reserve);

                    // The baselines move to the saved values, so the next update passes these as
                    // the earlier date and menu count.
                    originReserveDate = reserve.ReserveDate;
                    originReserveMenuCount = reserve.Details.Count;

                    // Update waits for the next edit. ComingShop, which value_Changed disabled, is
                    // enabled again if it is visible.
                    defaultMenu.SetMenuEnabled(
                        DefaultMenu.MenuType.Update, false);
                    if (defaultMenu.GetMenuVisible(
                        DefaultMenu.MenuType.ComingShop))
                    {
                        defaultMenu.SetMenuEnabled(
                            DefaultMenu.MenuType.ComingShop, true);
                    }

                    // Input state and menu visibility are reapplied from the saved reservation's
                    // cancel state.
                    SetEnabled(
                        !reserve.InstateKind.IsCancel());

                    // Clearing the flag lets the next edit enable Update again through
                    // value_Changed.
                    base.valueChanged = false;
                }
            }
            finally
            {
                // 通信処理終了
                EndCommunication();
            }
        }


        /// <summary>
        /// <remarks>
        /// 来店（予約データから伝票を作る場合）
        /// </remarks>
        /// </summary>
        private void ComingShopInsert()
        {
            // 情報取得中にする
            BeginInitialize();

            // Uses BeginInitialize and EndInitialize rather than communication mode, and the
            // finally block ends it on every return.
            try
            {
                // The come-in is refused if the reservation was deleted or cancelled on the
                // server.
                if (!reserveDao.ExistData(reserve))
                {
                    MessageForm.ShowWarning(
                        "他のＰＣで削除されているため\n変更できません。");
                    return;
                }
                if (reserveDao.IsCancel(reserve))  // 予約取消されていたらエラーメッセージを表示する。
                {
                    MessageForm.ShowWarning(
                        "他のＰＣで予約取消されているため\n来店登録できません。");
                    return;
                }


                // A clone is handed to the come-in dialog. The form's reservation is replaced by
                // it only when the dialog does not close with Cancel.
                Reserve comingshopData = reserve.Clone();
                ComingShopForm form = new ComingShopForm(
                    comingshopData, ReserveMode.Reserve, EntranceMode.OtherDetail);
                form.ShowDialog();

                // キャンセルで閉じた場合は何もしない
                if (form.Result == DetailResult.Cancel)
                {
                    return;
                }

                Result = DetailResult.Updated;

                messageKindLabel.SetMessage(
                    @"来店の登録をおこないました");

                // The clone handed to the dialog becomes the form's reservation, so any changes
                // the dialog made to that object are kept.
                reserve = comingshopData;

                // The customer display, input locking, the Update menu and the changed flag are
                // refreshed from the new state.
                customerControl1.SetValue(reserve.Customer, false);

                SetEnabled(!reserve.InstateKind.IsCancel());

                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                base.valueChanged = false;
            }
            finally
            {
                // 情報表示終了
                EndInitialize();
            }
        }
        /// <summary>
        /// <remarks>
        /// 削除ボタンが押された時に削除の処理をおこなう。
        /// </remarks>
        /// </summary>
        private void DeleteData()
        {
            // 通信中にする
            BeginCommunication();

            // The finally block ends communication mode on every early return and after the final
            // Close.
            try
            {
                // 削除されているかの確認。
                if (!reserveDao.ExistData(reserve))
                {
                    MessageForm.ShowWarning(
"他のＰＣで削除されているため\n削除できません。");
                    return;
                }

                // 伝票が存在するかの確認。
                bool existSlip = reserveDao.ExistSlipInfo(reserve.ReserveNumber);
                
                // A DAO error during the slip check stops the deletion. If SearchError does not
                // handle it, a generic error message is shown.
                if (reserveDao.IsError())
                {
                    if (!SearchError(reserveDao))
                    {
                        SalonFactoryCommon.MessageError(
                            "予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // 伝票情報が存在する
                if (existSlip)
                {
                    SalonFactoryCommon.MessageError(
                        "売上情報が存在します。\r\n"
                        + "売上情報を削除してから、"
                        + "予約情報を削除して下さい。");
                    return;
                }

                // The user must confirm with Yes. Any other answer leaves the reservation
                // unchanged.
                DialogResult messageResult = MessageForm.ShowQuestion(
                    "予約を取り消す場合は、\r\n"
                    + "予約取消ボタンをクリックするか\r\n"
                    + "来店区分を予約取消に変更してください。\r\n\r\n"
                    + "削除してもよろしいですか？\r\n"
                    + "(削除したデータは永遠に失われます)");

                if (messageResult != DialogResult.Yes) return;

                // 削除する
                reserveDao.Delete(reserve);

                // If DeleteError reports a failure, the form stays open and Result is left
                // unchanged.
                if (DeleteError(reserveDao))
                {
                    return;
                }

                // Result is set to Deleted, history is written, and the changed flag is cleared
                // before Close. OnClosing then hands back any pending numbers.
                Result = DetailResult.Deleted;

                InsertFuncUseHistory(OperationKind.Delete, reserve);

                MessageForm.ShowInfo("削除しました");

                base.valueChanged = false;

                this.Close();
            }
            finally
            {
                // 通信処理終了
                EndCommunication();
            }
        }

        /// <summary>
        /// <remarks>
        /// 予約取消or復帰処理を行う。
        /// </remarks>
        /// </summary>
        /// <param name="instateKind"></param>
        private void CancelOrReturn(InstateKind instateKind)
        {

            // 通信中にする
            BeginCommunication();
            
            try
            {
                // 削除されているかの確認。
                if (!reserveDao.ExistData(reserve))
                {
                    MessageForm.ShowWarning(
           "他のＰＣで削除されているため\n変更できません。");
                    return;
                }

                // The change is made on a clone, so the form's reservation is replaced only after
                // the DAO reports success.
                Reserve newReserve = reserve.Clone();

                newReserve.InstateKind = instateKind;

                // 更新する
                reserveDao.CancelOrReturn(newReserve);

                if (UpdateError(reserveDao))
                {
                    return;
                }

                reserve = newReserve;

                Result = DetailResult.Updated;

                // The kind of history record follows the target state: cancel for a cancellation
                // and return otherwise.
                OperationKind operationKind = 
                    instateKind.IsCancel() ? OperationKind.Cancell : OperationKind.Return;

                InsertFuncUseHistory(operationKind, reserve);

                // After a cancel, SetEnabled locks the inputs and, unless the reservation is IsIn,
                // shows Return instead of Cancel, ComingShop and Update.
                SetEnabled(!reserve.InstateKind.IsCancel());

                string msg = instateKind.IsCancel() ? "予約の取消をおこないました" : "予約の復帰をおこないました";

                messageKindLabel.SetMessage(msg);


                // 未保存の入力がある場合は更新ボタンと変更状態をそのまま残す
                if (!base.valueChanged)
                {
                    defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                    base.valueChanged = false;
                }
            }
            finally
            {
                // 通信処理終了
                EndCommunication();
            }

        }
        #region Check


        #region プロパティ
        #endregion

        #region privateメソッド

        /// <summary>
        /// <remarks>
        /// 入力要素をチェックする。
        /// true(正常値)、false（異常値）
        /// </remarks>
        /// </summary>
        /// <returns>入力要素に異常がある場合はfalse</returns>
        private bool IsControlValueCorrect()
        {
            DateTime dt = reserveDao.GetReserveBusinessDate(
                reserveDateControl.GetValue(), timeRangeControl1.Start);
            dt = reserveDao.GetReserveBusinessDate(
               reserveDateControl.GetValue(), timeRangeControl1.End);


            // A staff member is required. An empty code shows an input-error tooltip on the staff
            // control.
            if (employeeCodeControl.Code == "")
            {
                base.ShowInputErrorInputToolTip("担当者", employeeCodeControl);
                return false;
            }

            // The customer control runs its own checks and shows its own messages.
            if (!customerControl1.IsValueCorrect())
            {
                return false;
            }

            // A reservation counts as past if its date is before today, or if it is today and the
            // start time plus 5 minutes is before now. For example, at 14:03 a start of 14:00
            // passes (14:05 is not earlier), while 13:55 triggers the question (14:00 is earlier).
            if (reserveDateControl.GetValue() < DateTime.Today  // 今日より前？
                || ((reserveDateControl.GetValue() == DateTime.Today) // 今日で
                && timeRangeControl1.Start.AddMinute(5) < Time.Now)) // 現在時刻より前の場合
            {
                DialogResult dr = MessageForm.ShowQuestion(
                    "過去の予約になります。よろしいですか？");
                
                // Only an explicit No stops the save. Any other answer continues.
                if (dr == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion


        /// <summary>
        /// <remarks>
        /// 画面をクリアにして新規につかえる状態にする
        /// </remarks>
        /// </summary>
        private void ClearFormValue()
        {
            // With a gap of zero, a new reservation's end time follows the checked menus alone
            // until the user moves the end time.
            endTimeGap = 0;

            // The business date is hidden for new entries. The reception date and time are shown
            // as editable controls with today's date and the current time.
            reserveBusinessDateControl.Visible = false;
            reserveBusinessDateTitleLabel.Visible = false;
            receptionTimeLabel.Visible = false;
            receptionTimeEditButton.Visible = false;
            receptionTimeHM.Visible = true;

            receptionTimeHM.Value = Time.Now;

            receptionDateLabel.Visible = false;
            receptionDateEditButton.Visible = false;
            receptionDate.Visible = true;

            receptionDate.SetValue(DateTime.Today);

            customerControl1.SetValue(null, false);

            // A fresh reservation number is obtained for each new entry and kept in
            // latestCodeNumber for OnClosing. If none is returned, the remaining defaults below
            // are not applied.
            latestCodeNumber = reserveDao.GetNewReserveNumber();

            if (latestCodeNumber == null) return;

            // The formatted number is displayed, and ReadReserveDetailForm reads this label back
            // as ReserveNumber.
            reserveNumberLabel.Text = latestCodeNumber.ForamtedLatestCodeNumber;

            // The first wish-end kind is selected, and the wish-end time defaults to now.
            wishEndKindComboBox.SelectedIndex = 0;
            wishEndTime.Value = Time.Now;

            // The menu list is reloaded without any reservation's details.
            reserveMenuCheckedList.SetMenuList();

            reserveDateControl.SetValue(DateTime.Today);
            // Start and end both begin at now, so the end moves forward only as menus are checked
            // or the start changes.
            timeRangeControl1.Start = Time.Now;
            timeRangeControl1.End = Time.Now;

            employeeCodeControl.Code = "";
        }
        #endregion
        
        #region Getter/Setter

        private Reserve ReadReserveDetailForm()
        {
            // The form reads into a clone of the current reservation. Fields the form does not
            // show carry over, and this.reserve itself changes only after a save succeeds.
            Reserve reserve = this.reserve.Clone();

            //レコード番号は DBで自動的に更新

            reserve.ReserveNumber = reserveNumberLabel.Text;
            reserve.ReserveDate = reserveDateControl.GetValue();
            reserve.StartTime = this.timeRangeControl1.Start;
            reserve.EndTime = this.timeRangeControl1.End;
            reserve.Remark = reserveRemarkTextBox.Text;
            // WebKind is always set to Normal for reservations saved from this form.
            reserve.WebKind = WebKind.Normal;
            reserve.EmployeeCode = employeeCodeControl.Code;

            reserve.ReserveBusinessDate = reserveBusinessDateControl.GetValue();

            reserve.WishEndTime = wishEndTime.Value;
            // The wish-end kind is stored as the combo's selected value in string form.
            reserve.WishEndTimeKind.Kind = wishEndKindComboBox.SelectedValue.ToString();

            Customer customer = customerControl1.GetCustomer();

            // The customer name is always copied. The other customer fields depend on whether a
            // customer code is present.
            reserve.Customer.Name = customer.Name.Clone();

            // An empty customer code makes a free customer: the phone number is copied and the
            // remark cleared. Otherwise the customer is fixed, and the customer code, member code
            // and remark are copied, but not the phone number.
            if (customer.CustomerCode == "")
            {
                reserve.CustomerKind = CustomerKind.Free;
                reserve.Customer.Tel = customer.Tel.Clone();
                reserve.Customer.Remark = "";
            }
            else
            {
                reserve.CustomerKind = CustomerKind.Fix;
                reserve.Customer.CustomerCode = customer.CustomerCode;
                reserve.Customer.MemberCode = customer.MemberCode;
                reserve.Customer.Remark = customer.Remark;
            }

            // The reception date and time come from the edit controls even when they are hidden,
            // because SetControlValue and ClearFormValue keep those controls set.
            reserve.ReceptionDate = receptionDate.GetValue();
            reserve.ReceptionTime = receptionTimeHM.Value;

            // The detail lines come from the checked menus.
            reserve.Details = reserveMenuCheckedList.GetReserveMenuList();

            return reserve;
        }
        #endregion

        private void InsertData()
        {
            // 入力値のチェック
            if (!IsControlValueCorrect())
            {
                return;
            }

            Reserve prmReserve = ReadReserveDetailForm();

            BeginCommunication();

            try
            {
                // The customer is passed only when the control reports IsCustomerInsert. It is
                // marked with the temporary registration kind so that the per-customer reservation
                // count is incremented. Otherwise null is passed.
                Customer customer = null;
                if (customerControl1.IsCustomerInsert)
                {
                // 顧客毎予約数のインクリメントの為に一時的な情報だと伝える
                    customer = customerControl1.GetCustomer().Clone();
                    customer.CustomerRegKind.Kind = CustomerRegKind.Temp.Kind;
                }
                reserveDao.Insert(prmReserve,customer);

                // If InsertError reports a failure, the form keeps its input and Result stays
                // unchanged.
                if (InsertError(reserveDao))
                {
                    return;
                }

                // Result, the success message and the history record all use the inserted data.
                Result = DetailResult.Inserted;

                messageKindLabel.SetMessageType(
                    MessageType.Inserted);

                InsertFuncUseHistory(
                    OperationKind.Insert, prmReserve);

               // 初期化
                reserve = new Reserve();
                // The form stays open for the next entry. ClearFormValue resets the inputs and
                // obtains the next reservation number, and the changed flag is cleared.
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

                ClearFormValue();
                base.valueChanged = false;
            }
            finally
            {
                // 通信処理終了
                EndCommunication();
            }
        }
        private bool IsCustomerInfoEqual(Reserve reserve)
        {
            // The slip's customer information is loaded by reservation number into the slip field.
            // The customer kinds must match first.
            SlipDao slipDao = SlipDao.Create();

            slip = slipDao.GetSlipCustomerInfo(reserve.ReserveNumber);

            // 顧客詳細区分が一致しない
            if (reserve.CustomerKind.Kind != slip.CustomerKind.Kind)
            {
                return false;
            }
            else  // 一致した場合
            {
                // 固定顧客の場合
                if (reserve.CustomerKind.Kind == CustomerKind.Fix.Kind)
                {
                    // For a fixed customer, only the customer codes are compared.
                    return (reserve.Customer.CustomerCode == slip.Customer.CustomerCode);
                }
                else  // 一見の場合
                {
                    // For any other customer kind, the name text and the sex kind must both match.
                    return (
                        // 顧客情報
                        reserve.Customer.Name.ToString() == slip.Customer.Name.ToString()
                        && reserve.Customer.SexKind.Kind == slip.Customer.SexKind.Kind
                        );
                }
            }
        }
        private void InsertFuncUseHistory(OperationKind operaionKind, Reserve reserve)
        {
            // Writes one usage-history row, keyed by the reservation function and the operation
            // kind.
            InternalFuncUseHistoryDao internalFuncUseHistoryDao =
                InternalFuncUseHistoryDao.Create();

            InternalFuncUseHistory historyData =
                new InternalFuncUseHistory();

            historyData.FuncUseKind =
                new FuncUseKind(FuncKind.Reserve, operaionKind);

            EmployeeDao employeeDao = EmployeeDao.Create();
            // The staff member is looked up by code, and EmployeeName is set on the reservation
            // passed in. An empty Name is used when no staff member is found.
            Employee employee = employeeDao.GetEmployee(reserve.EmployeeCode);
            reserve.EmployeeName = (employee == null) ? new Name() : employee.Name;


            // The mail contents are built from the DAO's reservation mail detail, formatted by the
            // FuncUseKind, before the row is inserted.
            historyData.MailContents = historyData.FuncUseKind.GetMailContents(
                internalFuncUseHistoryDao.GetReserveMailDetail(reserve));

            internalFuncUseHistoryDao.Insert(historyData);

        }

    }
}
