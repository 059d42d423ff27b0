/*
 * Shows one shop schedule entry in a two-tab detail window, where one tab is a read-only card and
 * the other is an edit form, and lets the user register, update or delete it. The constructor
 * keeps the passed plan as defaultShopPlan and works on a clone in shopPlan. Initialize fills the
 * edit controls from that clone (SetScheduleDetail) and then the card (SetSchedule). It attaches
 * change handlers last, so the first user edit enables the Insert or Update menu item. Menu clicks
 * run InputCheck, read the controls back into a fresh clone through ReadScheduleShopForm, and send
 * it through ShopPlanDao. When a plan has no sequence number (-1), holiday records built by
 * GetHolidayList are saved or deleted together with the plan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;

using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Schedules.Controls;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Main.Schedules {
    /// <summary>
    /// 店舗スケジュール画面クラス
    /// </summary>
    public partial class ScheduleShopForm : SalonFactoryDetailFormBase {

        /// <summary> 店舗予定データアクセスオブジェクト </summary>
        private ShopPlanDao shopPlanDao = ShopPlanDao.Create();
        /// <summary> 既定の店舗予定 </summary>
        private ShopPlan defaultShopPlan;
        /// <summary> 店舗予定情報 </summary>
        private ShopPlan shopPlan;

        /// <summary>
        /// 店舗スケジュール画面クラスのコンストラクタです。
        /// </summary>
        /// <param name="mode">詳細画面の表示モード</param>
        /// <param name="shopPlan">店舗スケジュール情報</param>
        /// <param name="entranceMode">起動モード</param>
        public ScheduleShopForm(DetailMode mode, ShopPlan shopPlan, EntranceMode entranceMode) {
            // mode may be rewritten from Info to Update in Initialize, so later code never sees
            // Info.
            this.mode = mode;
            // The caller's plan is kept unchanged as the reference copy. Clear restores from it,
            // the delete and update paths test its Sequence, and GetHolidayList reads its pre-edit
            // target days.
            this.defaultShopPlan = shopPlan;
            this.shopPlan = this.defaultShopPlan.Clone();
            this.entranceMode = entranceMode;
            // Controls must exist before Initialize, which writes into them.
            this.InitializeComponent();

            // 初期化処理
            this.Initialize();

        }

        /// <summary>
        /// 店舗スケジュール画面の初期化処理
        /// </summary>
        private void Initialize() {
            // Layout stays suspended until the end of Initialize, so the many property changes
            // below cause one layout pass instead of many.
            this.SuspendLayout();

            // 画面モードの設定
            if (this.mode == DetailMode.Info) {
                // Info mode opens on the card tab but is then handled exactly like Update, so the
                // menu, title and save path are those of an update.
                this.scheduleDTabControl.ActiveIndex = 0;
                this.mode = DetailMode.Update;
            } else {
                this.scheduleDTabControl.ActiveIndex = 1;
            }

            // After the Info rewrite above, the only outcomes are the "の変更" title for Update and
            // "の登録" for every other mode.
            string title = "店舗スケジュール";
            if (this.mode.Equals(DetailMode.Update)) {
                this.Text = title + "の変更";
            } else {
                this.Text = title + "の登録";
            }
            this.InitializeForm(this.Text);

            // 予定オプションが利用可能か？
            bool isAvailable = ResourceManager.Option.IsScheduleAvailable();
            // Both tab titles show whether the schedule option is available. The same check gates
            // saving in defaultMenu_MenuClick.
            this.title1.IsAvailable = isAvailable;
            this.titleLabel.IsAvailable = isAvailable;

            // 期間種別
            IList<DRangeKind> drangeKindList = new List<DRangeKind>();
            // Only these three range kinds can be chosen. They match the three cases that
            // SetScheduleDetail derives from the stored dates.
            drangeKindList.Add(DRangeKind.Since);
            drangeKindList.Add(DRangeKind.Between);
            drangeKindList.Add(DRangeKind.Only);
            this.targetDateRangeControl.SetRangeKindList(drangeKindList);
            this.targetDateRangeControl.DefaultDRangeKind = DRangeKind.Only;
            this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Only;
            // Today is only a starting value. SetScheduleDetail, called below, overwrites the
            // dates and kind from the plan.
            this.targetDateRangeControl.SetToday();

            // The remark box is left without an input restriction. Its length cap of 1000 is set
            // in the designer.
            this.remarkTextBox.LimitType = LimitType.None;

            // デザインの設定
            this.DesignScheduleShopForm();

            // 情報by予定
            this.SetScheduleDetail();

            // 情報カード
            this.SetSchedule();

            // メッセージ
            this.messageKindLabel.MessageTypeClear();

            // 値の変更を監視するイベントを定義
            this.DefineValueChangeEvents();

            // 営業時間と合わせるためのハック
            this.label3.Visible = false;

            // The designer's own handlers (date range, plan kind, all day) were already attached
            // and have run while the controls were being filled. So panel visibility now matches
            // the loaded plan.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 情報カードを設定する
        /// </summary>
        public void SetSchedule() {

            // A Sequence of -1 marks a plan that has no stored record yet, and the card shows a
            // dash instead of a number.
            if (this.shopPlan.Sequence == -1) {
                this.scheduleNoLabel.Text = "―";
            } else {
                this.scheduleNoLabel.Text = this.shopPlan.Sequence.ToString();
            }

            // 期間：日付範囲の表示
            this.targetDateRangeLabel.Text = this.targetDateRangeControl.GetText("yyyy年M月d日(ddd)");

            // 定期的な予定の表示
            if (this.targetDateRangeControl.SelectedDRangeKind.IsOnly()) {
                // With the "Only" range kind the periodical panel is hidden and its values are not
                // saved, so the card shows nothing for it.
                this.periodicalTargetLabel.Text = "";
            } else {
                this.periodicalTargetLabel.Text = this.periodicalTargetControl.GetText();
            }

            // 種別:店舗予定種別の表示
            this.shopPlanKindLabel.Text = this.shopPlan.ShopPlanKind.ShortName;
            // The card is built from shopPlan, not from the edit controls, except for the date
            // range and periodical text. So after an edit it shows stored values until shopPlan is
            // replaced.
            this.shopPlanReasonKindLabel.Text = this.shopPlan.GetPlanName();

            // 時間範囲の表示
            if (this.shopPlan.ExistPlanTime()) {
                // Only plans for which ExistPlanTime is true show a time row. For all-day plans
                // the row shows the all-day kind's name instead of a start–end range.
                this.timeRangeTitleLabel.Visible = true;
                this.timeRangeLabel.Visible = true;

                if (this.shopPlan.AllDayKind.IsAllDay()) {
                    this.timeRangeLabel.Text = this.shopPlan.AllDayKind.Name;
                } else {
                    this.timeRangeLabel.Text = new TimeRange(this.shopPlan.StartTime, this.shopPlan.EndTime).ToString();
                }

            } else {
                this.timeRangeTitleLabel.Visible = false;
                this.timeRangeLabel.Visible = false;
            }

            // 備考
            this.remarkLabel.Text = this.shopPlan.Remark;
        }

        /// <summary>
        /// 店舗予定の詳細を設定するメソッド
        /// </summary>
        private void SetScheduleDetail() {
            // DeleteShopPlan sets shopPlan to null. If this is called afterwards, the working copy
            // is rebuilt from the untouched default first.
            if (this.shopPlan == null) {
                this.shopPlan = this.defaultShopPlan.Clone();
            }

            // 期間：日付範囲の設定
            this.targetDateRangeControl.Date1 = this.shopPlan.TargetStartDate;
            // 当日はこの値が設定されていないため、現在日時を設定します。
            this.targetDateRangeControl.SetDefaultDate(this.shopPlan.TargetStartDate);

            // The range kind is inferred from the stored dates. No end date gives "Since", equal
            // dates give "Only", and anything else gives "Between". Date2 is set even for "Since"
            // so the second picker holds a valid value.
            if (DateUtil.IsNullDate(this.shopPlan.TargetEndDate)) {
                // 期限が設定されていない場合は開始日時に「以降」を設定
                this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Since;
                this.targetDateRangeControl.Date2 = this.shopPlan.TargetStartDate;
            } else if (this.shopPlan.TargetEndDate == this.shopPlan.TargetStartDate) {
                // 開始日時と終了日時がひとしい場合は「のみ」
                this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Only;
                this.targetDateRangeControl.Date2 = this.shopPlan.TargetEndDate;
            } else {
                this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Between;
                this.targetDateRangeControl.Date2 = this.shopPlan.TargetEndDate;
            }

            // 定休日優先区分
            this.planPriorityCheckBox.Checked = this.shopPlan.HolidayPriorityKind.IsPlanPriority();

            // 定期的な予定
            this.periodicalTargetControl.SetPlanTermKind(this.shopPlan.PlanTermKind);
            // Each periodical kind loads only the fields it uses. "W" and "N" load the day-of-week
            // flags with the interval or the week number. "M" and "Y" load the term start and end.
            // "D" needs nothing extra, and unknown kinds load nothing.
            switch (this.shopPlan.PlanTermKind.Kind) {
                case "D":
                    break;
                case "W":
                    this.periodicalTargetControl.SetDayOfWeekFlag(this.shopPlan.DayOfWeekFlag);
                    this.periodicalTargetControl.SetWeekInterval(this.shopPlan.WeekInterval);
                    break;
                case "M":
                    this.periodicalTargetControl.SetDefaultDate(this.shopPlan.TargetStartDate.Month, this.shopPlan.TermStartDay);
                    this.periodicalTargetControl.SetDate(this.shopPlan.PlanTermKind, this.shopPlan.TermStartMonth, this.shopPlan.TermStartDay, this.shopPlan.TermEndMonth, this.shopPlan.TermEndDay);
                    break;
                case "N":
                    this.periodicalTargetControl.SetDayOfWeekFlag(this.shopPlan.DayOfWeekFlag);
                    this.periodicalTargetControl.SetWeekNumber(this.shopPlan.WeekNumber);
                    break;
                case "Y":
                    this.periodicalTargetControl.SetDefaultDate(this.shopPlan.TermStartMonth, this.shopPlan.TermStartDay);
                    this.periodicalTargetControl.SetDate(this.shopPlan.PlanTermKind, this.shopPlan.TermStartMonth, this.shopPlan.TermStartDay, this.shopPlan.TermEndMonth, this.shopPlan.TermEndDay);
                    break;
            }

            // 毎月や毎年以外の場合は開始日をデフォルト値として記憶しておく
            if (!this.shopPlan.PlanTermKind.IsEveryMonth() &&
                !this.shopPlan.PlanTermKind.IsEveryYear()) {
                // This seeds the monthly and yearly settings from the start date, so switching the
                // periodical kind in the control begins from a sensible day. For example, a start
                // on month 3, day 15 gives a monthly setting of (0,15,0,15) and a yearly setting
                // of (3,15,3,15).
                int month = this.shopPlan.TargetStartDate.Month;
                int day = this.shopPlan.TargetStartDate.Day;
                this.periodicalTargetControl.SetDefaultDate(month, day);
                this.periodicalTargetControl.SetDate(PlanTermKind.EveryMonth, 0, day, 0, day);
                this.periodicalTargetControl.SetDate(PlanTermKind.EveryYear, month, day, month, day);
            }

            // 予定の種別
            this.shopPlanKindControl.SetKind(this.shopPlan.ShopPlanKind, this.shopPlan.ShopPlanReasonKind);

            // その他予定の場合、時間範囲と予定時間を設定する
            if (this.shopPlan.ShopPlanKind.IsFreePlan()) {
                // The all-day flag and free plan name only apply to the free plan kind. Other
                // kinds reset them, so no leftover value is read back by ReadScheduleShopForm.
                this.alldayCheckBox.Checked = this.shopPlan.AllDayKind.IsAllDay();
                this.shopPlanKindControl.SetFreePlanName(this.shopPlan.PlanName);
            } else {
                this.alldayCheckBox.Checked = false;
                this.shopPlanKindControl.SetFreePlanName("");
            }

            // 時間範囲
            this.timeRangeControl.Start = this.shopPlan.StartTime;
            // Start and end are always copied, even when the time panel is hidden, so switching
            // the kind later shows the stored times.
            this.timeRangeControl.End = this.shopPlan.EndTime;

            // 備考
            this.remarkTextBox.Text = this.shopPlan.Remark;
        }

        /// <summary>
        /// 店舗スケジュール画面のデザインを設定を行います。
        /// </summary>
        private void DesignScheduleShopForm() {
            // In update mode the Update item starts disabled and is enabled by the first change
            // seen in control_ValueChanged. Delete is always enabled.
            if (this.mode == DetailMode.Update) {
                this.titleLabel.Text = "店舗スケジュールの変更";

                this.defaultMenu.AddItem(DefaultMenu.MenuType.Update);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Delete);

                // The plan mode limits which kinds the kind control offers. "B" and "C" map to
                // Business, "H" and "D" map to Holiday, and "F" maps to FreePlan. Any other code
                // maps to None.
                switch (this.shopPlan.ShopPlanKind.Kind) {
                    case "B":
                    case "C":
                        this.shopPlanKindControl.SetPlanMode(ShopPlanKindControl.PlanModes.Business);
                        break;
                    case "H":
                    case "D":
                        this.shopPlanKindControl.SetPlanMode(ShopPlanKindControl.PlanModes.Holiday);
                        break;
                    case "F":
                        this.shopPlanKindControl.SetPlanMode(ShopPlanKindControl.PlanModes.FreePlan);
                        break;
                    default:
                        this.shopPlanKindControl.SetPlanMode(ShopPlanKindControl.PlanModes.None);
                        break;
                }

            } else {
                // Insert mode gets Insert, which is disabled until a change, and Clear. There is
                // no Delete, because nothing is stored yet.
                this.scheduleDTabControl.SetInsertMode();
                this.titleLabel.Text = "店舗スケジュールの登録";

                this.defaultMenu.AddItem(DefaultMenu.MenuType.Insert);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Clear);

            }

        }

        /// <summary>
        /// 値の変更を監視するイベントを定義
        /// </summary>
        private void DefineValueChangeEvents() {

            // 値の変更を監視するハンドラを追加
            this.targetDateRangeControl.ValueChanged += new EventHandler(control_ValueChanged);
            // These are attached only after every control has been filled. This keeps the loading
            // in SetScheduleDetail from counting as a user edit.
            this.planPriorityCheckBox.CheckedChanged += new EventHandler(control_ValueChanged);
            this.periodicalTargetControl.ValueChanged += new EventHandler(control_ValueChanged);
            this.shopPlanKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
            this.shopPlanKindControl.FreePlanNameChanged += new EventHandler(control_ValueChanged);
            this.alldayCheckBox.CheckedChanged += new EventHandler(control_ValueChanged);
            this.timeRangeControl.ValueChanged += new EventHandler(control_ValueChanged);
            this.remarkTextBox.TextChanged += new EventHandler(control_ValueChanged);

        }

        /// <summary>
        /// 詳細画面で表示しているコントロールの値が変わったことを通知するハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void control_ValueChanged(object sender, EventArgs e) {

            // 明示的に変更を許可しないようにしている場合は終了
            if (this.valueChanged) {
                // Once valueChanged is set, later edits return here. The menu enabling and message
                // clearing below run only on the first change after the flag is reset. Clear sets
                // the flag beforehand to mute this handler while it refills the controls.
                return;
            }

            if (this.mode == DetailMode.Update) {
                // 更新ボタンを使用可能に設定
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            } else {
                // 登録ボタンを使用可能に設定
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }

            // メッセージタイプクリア
            this.messageKindLabel.MessageTypeClear();
            // 変更フラグをONにする
            this.valueChanged = true;

        }

        /// <summary>
        /// 日付範囲コントロールの変更時に定期的な予定の表示を切り替えるハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dateRangeControl_ValueChanged(object sender, EventArgs e) {
            // The selected kind can be null while the control is changing, and the null check
            // keeps the panel hidden in that case.
            DRangeKind dRangeKind = this.targetDateRangeControl.SelectedDRangeKind;
            
            // This visibility is more than cosmetic. ReadScheduleShopForm saves periodical
            // settings only while this panel is visible, and clears them otherwise.
            this.periodicalTargetPanel.Visible = (dRangeKind != null && !dRangeKind.IsOnly());
        }

        /// <summary>
        /// 予定の種別 変更時イベント
        /// </summary>
        private void shopPlanKindControl1_CheckedChanged(object sender, EventArgs e) {

            // Visibility set here decides what gets saved. A hidden time panel makes InputCheck
            // skip the time-order check, and a hidden priority checkbox makes ReadScheduleShopForm
            // store HolidayPriorityKind.None.
            ShopPlanKind shopPlanKind = this.shopPlanKindControl.GetShopPlanKind();
            switch (shopPlanKind.Kind) {
                case "B":
                    // 営業
                    this.timePanel.Visible = true;
                    this.timeLabel.Text = "営業時間";
                    this.alldayCheckBox.Visible = false;
                    // Business plans have no all-day option, so the box is unchecked to keep
                    // timeRangeControl enabled and to stop an all-day value from persisting.
                    this.alldayCheckBox.Checked = false;
                    this.timeRangeControl.Enabled = true;
                    this.planPriorityCheckBox.Visible = true;
                    break;
                case "H":
                    // 休日
                    this.timePanel.Visible = false;
                    ShopPlanReasonKind shopPlanReasonKind = this.shopPlanKindControl.GetShopPlanReasonKind();

                    bool isHoliday = shopPlanReasonKind.IsHoliday();
                    // The priority checkbox is shown for holiday plans only when the reason kind
                    // is not itself a holiday.
                    this.planPriorityCheckBox.Visible = !isHoliday;
                    break;
                case "F":
                    // その他
                    this.timePanel.Visible = true;
                    this.timeLabel.Text = "予定時間";
                    this.alldayCheckBox.Visible = true;
                    this.planPriorityCheckBox.Visible = true;
                    break;
            }

        }

        /// <summary>
        /// 終日 変更時イベント
        /// </summary>
        private void alldayCheckBox_CheckedChanged(object sender, EventArgs e) {
            // A disabled range control is skipped by InputCheck's time-order check.
            // ReadScheduleShopForm then stores empty times for an all-day free plan.
            this.timeRangeControl.Enabled = !this.alldayCheckBox.Checked;

        }

        /// <summary>
        /// デフォルトメニュークリック時処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e) {

            // 閉じる
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Close)) {
                // Close and Clear are handled before the option check, so they still work when the
                // schedule option is unavailable.
                this.Close();
                return;
            }
            
            // クリア
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Clear)) {
                this.Clear();
                return;
            }

            // 予定オプションが利用不可の場合はオプションロック画面を表示
            if (!ResourceManager.Option.IsScheduleAvailable()) {
                // The option dialog is shown between BeginInitialize and EndInitialize. Afterwards
                // only the titles are refreshed, and the clicked action is not run, so the user
                // must click again.
                this.BeginInitialize();
                try {
                    OptionLockForm optionLockForm = new OptionLockForm("SCH");
                    optionLockForm.ShowDialog();

                    bool isAvailable = ResourceManager.Option.IsScheduleAvailable();
                    this.title1.IsAvailable = isAvailable;
                    this.titleLabel.IsAvailable = isAvailable;

                } finally {
                    this.EndInitialize();
                }
                return;
            }

            // 更新
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Update)) {

                // 予定番号 =無し は 事業所画面から 編集期間 !単一日 の場合に来る
                if (this.defaultShopPlan.Sequence == -1) {

                    // 新規の店舗予定として仮想店舗予定とともに登録する
                    bool result = this.InsertShopPlan(true);
                    // On failure the form stays open with the user's input intact. On success
                    // valueChanged is cleared before Close.
                    if (!result) {
                        return;
                    }
                    this.valueChanged = false;
                    this.Close();

                } else {

                    // 予定を更新する
                    this.UpdateShopPlan(true);

                }

                return;
            }

            // 削除
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Delete)) {
                
                // A plan without a sequence exists only as holiday data, so deletion must go
                // through the holiday records instead of the plan table.
                this.DeleteShopPlan(this.defaultShopPlan.Sequence == -1);

                return;
            }

            // 登録
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Insert)) {

                // Closing only on success lets the user fix validation or server errors without
                // losing input.
                bool result = this.InsertShopPlan(false);
                if (!result) {
                    return;
                }
                this.valueChanged = false;
                this.Close();

                return;
            }

        }

        /// <summary>
        /// クリアボタン クリック処理
        /// </summary>
        private void Clear() {
            // Setting the flag first mutes control_ValueChanged while the controls are refilled
            // from a fresh clone of the default plan. Resetting it afterwards makes the next real
            // edit enable Insert again.
            this.valueChanged = true;

            this.shopPlan = this.defaultShopPlan.Clone();
            this.SetScheduleDetail();
            this.SetSchedule();

            // Only Insert is disabled here, because the Clear item is added only in insert mode.
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
            this.valueChanged = false;

        }


        /// <summary>
        /// 店舗予定情報を更新する
        /// </summary>
        /// <param name="isUpdate">処理途中に通信時間表示・メッセージ表示をするか</param>
        private void UpdateShopPlan(bool isUpdate) {

            // 入力チェック
            if (!this.InputCheck()) {
                // Validation fails before any communication starts, so there is nothing to end in
                // the finally block.
                return;
            }

            // 予定
            ShopPlan shopPlan = this.ReadScheduleShopForm();

            // 通信開始
            this.BeginCommunication();
            // Each exit inside the try, including an error return, still runs EndCommunication.
            try {

                this.shopPlanDao.Update(shopPlan);
                // On an update error the form stays open and shopPlan keeps its previous value, so
                // the edit can be retried.
                if (UpdateError(this.shopPlanDao)) {
                    return;
                }

                // shopPlan is replaced only after a successful write, so it reflects what was sent
                // to the server.
                this.shopPlan = shopPlan;
                this.Result = DetailResult.Updated;

                this.valueChanged = false;
                this.Close();

            } finally {
                // 通信終了
                this.EndCommunication();
            }


        }

        /// <summary>
        /// 予定情報を削除する
        /// </summary>
        /// <param name="isVirtualHoliday">仮想休日も含めて更新するか</param>
        private void DeleteShopPlan(bool isVirtualHoliday) {

            // 通信開始
            this.BeginCommunication();

            // Communication is begun before the confirmation question, and answering anything
            // other than Yes leaves everything unchanged.
            try {

                DialogResult result = MessageForm.ShowQuestion("このスケジュールを\r\n削除してもよろしいですか？");
                if (result == DialogResult.Yes) {

                    // 店舗予定を削除
                    if (!isVirtualHoliday) {
                        // 仮想予定は休日情報に格納されているのでその時は処理しない
                        this.shopPlanDao.Delete(this.shopPlan);
                        // After a delete error the method returns with Result and shopPlan
                        // unchanged, and the form stays open.
                        if (DeleteError(this.shopPlanDao)) {
                            return;
                        }

                    } else {

                        // 仮想休日を含む場合
                        IList<Holiday> holidayList = this.GetHolidayList(this.shopPlan.Clone());
                        // A null list means GetHolidayList has already shown an error, so the
                        // delete is abandoned.
                        if (holidayList == null) {
                            return;
                        }

                        // This path passes the rebuilt holiday records to the list overload of
                        // Delete, not the plan itself.
                        this.shopPlanDao.Delete(holidayList);
                        if (DeleteError(this.shopPlanDao)) {
                            return;
                        }
                    }

                    // shopPlan is set to null so that a later SetScheduleDetail re-clones the
                    // default plan.
                    this.shopPlan = null;
                    this.Result = DetailResult.Deleted;

                    // 画面終了
                    MessageForm.ShowInfo("削除しました");
                    this.Close();
                }

            } finally {
                // 通信終了
                this.EndCommunication();
            }

        }

        /// <summary>
        /// 予定情報を登録
        /// </summary>
        /// <param name="isVirtualHoliday">仮想休日も含めて登録を行うかどうか</param>
        private bool InsertShopPlan(bool isVirtualHoliday) {

            // 入力チェック
            if (!this.InputCheck()) {
                // The boolean result tells defaultMenu_MenuClick whether to close the form.
                return false;
            }
            // 予定
            ShopPlan shopPlan = this.ReadScheduleShopForm();

            // 通信開始
            this.BeginCommunication();
            try {

                // 予定番号は登録前に採番しておく
                int sequece = this.shopPlanDao.GetNewSequence();
                // Errors and sequence values are checked separately. A DAO error shows the search
                // error or a generic message, and a negative number without an error shows its own
                // message.
                if (this.shopPlanDao.IsError()) {
                    if (!SearchError(this.shopPlanDao)) {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return false;
                }

                if (sequece < 0) {
                    SalonFactoryCommon.MessageError("登録できませんでした。");
                    return false;
                }

                // The new number is stamped on the read-back copy before either insert path, and
                // the in-memory working copy keeps its old Sequence until a success.
                shopPlan.Sequence = sequece;

                if (!isVirtualHoliday) {
                    // 新規の予定として追加
                    this.shopPlanDao.Insert(shopPlan);
                    // On an insert error false is returned, and the number already taken is not
                    // reused or released here.
                    if (InsertError(this.shopPlanDao)) {
                        return false;
                    }

                    this.shopPlan = shopPlan;
                    this.Result = DetailResult.Inserted;

                } else {

                    // The holiday list is built from a clone of the working copy as it was before
                    // editing. It is not built from the read-back copy.
                    IList<Holiday> holidayList = this.GetHolidayList(this.shopPlan.Clone());
                    if (holidayList == null) {
                        return false;
                    }

                    shopPlan.Sequence = sequece;

                    // 新規の店舗予定として仮想店舗予定とともに登録する
                    this.shopPlanDao.Insert(shopPlan, holidayList);
                    if (InsertError(this.shopPlanDao)) {
                        return false;
                    }

                    this.shopPlan = shopPlan;
                    // This path reports Updated, not Inserted, because the caller started from an
                    // existing holiday-derived entry.
                    this.Result = DetailResult.Updated;
                }

                return true;

            } finally {
                // 通信終了
                this.EndCommunication();
            }
             
        }


        /// <summary>
        /// 店舗予定の該当日を反映した休日情報の一覧を取得する
        /// </summary>
        /// <param name="clone">店舗予定情報</param>
        /// <returns>休日情報の一覧（エラー時は null）</returns>
        private IList<Holiday> GetHolidayList(ShopPlan clone) {

            // An empty list is a valid result, meaning no holiday year needs rewriting. Only a
            // null return means failure.
            IList<Holiday> result = new List<Holiday>();

            // All records come from one DAO, so its error state can be checked after each call.
            HolidayDao holidayDao = HolidayDao.Create();

            // 店舗予定範囲年  に含まれない年は更新する必要はない
            // 店舗予定範囲年  以降 で  定休日がある年を洗い出す
            int rangeYear = clone.TargetStartDate.Year;

            // 定休日情報
            IDictionary<string, Holiday> holidayDictionary = holidayDao.GetHolidayList();
            foreach (Holiday holiday in holidayDictionary.Values) {

                // TargetYear is a string and is converted to an integer here, so a non-numeric
                // value would throw.
                int holidayYear = Convert.ToInt32(holiday.TargetYear);
                // Years before the plan's start year are skipped because the plan cannot apply
                // there.
                if (holidayYear >= rangeYear) {
                    // 店舗予定範囲年以降なので
                    // 店舗予定の該当日と定休日の該当日を取得
                    IList<DateTime> clonedTargetDays = clone.GetTargetDays(new DateTime(holidayYear, 1, 1), new DateTime(holidayYear, 12, 31));
                    IList<DateTime> deviceTargetDays;
                    // In update mode the pre-edit plan's days for that year are collected. Their
                    // holiday flags are cleared below.
                    if (this.mode == DetailMode.Update) {
                        deviceTargetDays = this.defaultShopPlan.GetTargetDays(new DateTime(holidayYear, 1, 1), new DateTime(holidayYear, 12, 31));
                    } else {
                        // 新規の場合は変更前に存在しない
                        deviceTargetDays = new List<DateTime>();
                    }

                    // 適用日が無ければ更新対象外
                    if (clonedTargetDays.Count > 0) {

                        // 適用する必要があるので全休を取得
                        Holiday monthHoliday = holidayDao.GetHoliday(holidayYear, false);
                        // An error aborts the whole list with null, and records built so far are
                        // dropped.
                        if (holidayDao.IsError()) {
                            if (!SearchError(holidayDao)) {
                                SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                            }
                            return null;
                        }

                        // 月まるごとのデータを作成
                        Holiday cloneMonthHoliday = monthHoliday.Clone();

                        HolidayFlag holidayFlag = null;
                        int month = 0;
                        // Each time the month advances, the previous month's flags are written
                        // back and the next month's are loaded. This relies on the days arriving
                        // in ascending month order.
                        foreach (DateTime dateTime in deviceTargetDays) {
                            // For example, days on month 2 day 5, month 2 day 12 and month 4 day 1
                            // are handled like this. Month 2's flags are loaded, and days 5 and 12
                            // are cleared. Then month 2 is written back and month 4's flags are
                            // loaded, and day 1 is cleared.
                            if (month < dateTime.Month) {
                                cloneMonthHoliday.SetMonthHolidayFlag(month, holidayFlag);
                                // 月を更新
                                month = dateTime.Month;
                                holidayFlag = cloneMonthHoliday.GetMonthHolidayFlag(month);
                            }
                            holidayFlag.ClearHoliday(dateTime.Day);
                        }
                        // This writes back the last month touched, which the loop never does
                        // itself.
                        cloneMonthHoliday.SetMonthHolidayFlag(month, holidayFlag);

                        // A record is added only when the edited plan still hits at least one day
                        // in that year, even if no pre-edit days were cleared.
                        result.Add(cloneMonthHoliday);
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// コントロールの入力値チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool InputCheck() {

            // 編集期間と定期的点予定の日付が外れていないかチェック
            if (this.targetDateRangeControl.SelectedDRangeKind.IsBetween() ||
                this.targetDateRangeControl.SelectedDRangeKind.IsSince()) {

                // Validation runs against the same object that will be saved, so the check and the
                // saved data agree.
                ShopPlan clone = this.ReadScheduleShopForm();
                DateTime start = clone.TargetStartDate;
                DateTime end = clone.TargetEndDate;

                // 見る範囲を決める
                // 最小値は以降or範囲での開始日
                DateTime startDate = start;
                // 最大値は以後or範囲での終了日付
                // ただし、1年を超える場合は1年後とする
                DateTime endDate = (end == SalonFactoryCommon.NULL_DATE || end > start.AddYears(1)) ? start.AddYears(1) : end;
                // まずは最小指定年で閏日をもっていなければ年間を実施する

                DateTime leapDay = DateUtil.GetFirstLeapDay(start);
                bool exist = false;
                // The leap day returned by DateUtil.GetFirstLeapDay is tested first. A plan whose
                // only matching day is that leap day then passes, even if that day lies outside
                // the scanned window.
                if (clone.IncludeTargetDay(leapDay)) {
                    exist = true;
                } else {
                    // 存在しないので存在するかを調べる
                    while (startDate <= endDate) {
                        // This is a day-by-day scan of at most about 366 steps, and it stops at
                        // the first matching day.
                        if (clone.IncludeTargetDay(startDate)) {
                            exist = true;
                            break;
                        }
                        // 1日進める
                        startDate = startDate.AddDays(1);
                    }
                }

                if (!exist) {
                    ShowInputErrorToolTip("「編集期間」内に、「定期的な予定」の該当する日がありません。", this.periodicalTargetControl);
                    return false;
                }
            }

            // 種別がその他で予定名がからの場合はエラー
            if (this.shopPlanKindControl.GetShopPlanKind().IsFreePlan() && this.shopPlanKindControl.GetFreePlanName() == "") {
                // Only the free plan kind needs a name, and an empty string is rejected.
                ShowInputErrorInputToolTip("その他予定名", this.shopPlanKindControl);
                return false;
            }

            // 予定時間を利用しているかつ日付が不整合ではないか。
            if (this.timeRangeControl.Visible && this.timeRangeControl.Enabled &&
                this.timeRangeControl.Start > this.timeRangeControl.End) {
                // The order check runs only when times are actually in use, meaning the panel is
                // visible and the entry is not all-day. Equal start and end pass.
                ShowInputErrorToolTip("時間範囲が正しくありません。", this.timeRangeControl);
                return false;
            }
            // The checks run in order, and the first failure shows its tooltip and stops.
            return true;
        }

        /// <summary>
        /// 画面項目から店舗予定データ構造体に情報を読み込む
        /// </summary>
        /// <returns>店舗予定情報</returns>
        private ShopPlan ReadScheduleShopForm() {

            // 場合分けする必要はあまりない
            ShopPlan clone = this.shopPlan.Clone();

            // Building on a clone of the working copy carries over fields that no control edits,
            // such as Sequence, unchanged.
            clone.TargetStartDate = this.targetDateRangeControl.GetStartDate();
            clone.TargetEndDate = this.targetDateRangeControl.GetEndDate();

            // 定休日優先区分
            if (this.planPriorityCheckBox.Visible) {
                // A visible checkbox maps to PlanPriority when checked and to HolidayPriority when
                // unchecked.
                clone.HolidayPriorityKind = this.planPriorityCheckBox.Checked ? HolidayPriorityKind.PlanPriority : HolidayPriorityKind.HolidayPriority;
            } else {
                // 表示されていないならば指定なし
                clone.HolidayPriorityKind = HolidayPriorityKind.None;
            }

            // Panel visibility stands in for "range kind is not Only". Hidden means every
            // periodical field is reset to None or 0, so stale values from the control are never
            // saved.
            if (this.periodicalTargetPanel.Visible) {
                clone.PlanTermKind = this.periodicalTargetControl.GetPlanTermKind();
                clone.DayOfWeekFlag = this.periodicalTargetControl.GetDayOfWeekFlag();
                clone.TermStartMonth = this.periodicalTargetControl.GetStartMonth();
                clone.TermStartDay = this.periodicalTargetControl.GetStartDay();
                clone.TermEndMonth = this.periodicalTargetControl.GetEndMonth();
                clone.TermEndDay = this.periodicalTargetControl.GetEndDay();
                clone.WeekInterval = this.periodicalTargetControl.GetWeekInterval();
                clone.WeekNumber = this.periodicalTargetControl.GetWeekNumber();

            } else {

                clone.PlanTermKind = PlanTermKind.None;
                clone.DayOfWeekFlag = DayOfWeekFlag.None;
                clone.TermStartMonth = 0;
                clone.TermStartDay = 0;
                clone.TermEndMonth = 0;
                clone.TermEndDay = 0;
                clone.WeekInterval = 0;
                clone.WeekNumber = 0;
            }

            // 予定の種別
            clone.ShopPlanKind = this.shopPlanKindControl.GetShopPlanKind();
            clone.ShopPlanReasonKind = this.shopPlanKindControl.GetShopPlanReasonKind();
            // The free plan name is read for every kind. For non-free kinds SetScheduleDetail left
            // it as an empty string.
            clone.PlanName = this.shopPlanKindControl.GetFreePlanName();

            // その他予定の場合、時間範囲と予定時間を設定する

            if (clone.ShopPlanKind.IsFreePlan()) {
                if (this.alldayCheckBox.Checked) {
                    clone.AllDayKind = AllDayKind.AllDay;
                    // All-day free plans store fresh, unset Time objects, and the range control's
                    // values are ignored.
                    clone.StartTime = new Time();
                    clone.EndTime = new Time();
                } else {
                    clone.AllDayKind = AllDayKind.PartTime;
                    // The times are cloned so that later edits in the control cannot change the
                    // returned plan.
                    clone.StartTime = this.timeRangeControl.Start.Clone();
                    clone.EndTime = this.timeRangeControl.End.Clone();
                }
            } else {
                // Non-free kinds store AllDayKind.None but still keep the control's times.
                // SetSchedule shows them when ExistPlanTime is true.
                clone.AllDayKind = AllDayKind.None;
                clone.StartTime = this.timeRangeControl.Start.Clone();
                clone.EndTime = this.timeRangeControl.End.Clone();
            }

            clone.Remark = this.remarkTextBox.Text;

            return clone;
        }
    }
}
