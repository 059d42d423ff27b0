/*
 * Edits report-mail settings: a shared list of notification addresses, shop conditions that each
 * have their own contents and timing, and one daily and one monthly sales report. Saved settings
 * are loaded once through reportMailDao into originReportSettingDictionary, keyed by kind "S", "D"
 * or "M", and into originReportMailAddressList. Those saved copies are the baseline for reverting
 * and for the update call. Edits to the controls set one of four dirty flags, and SetValueChanged
 * folds them into the Update menu and the revert buttons. Shop edits live in one shared detail
 * panel, so the panel is written back into the selected condition before the selection moves or a
 * save runs.
 */
namespace Cloud.SalonFactory.Main.Shops {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Cloud.SalonFactory.Client.Controls;
  using Cloud.SalonFactory.Client.Data.DAO;
  using Cloud.SalonFactory.Client.Data.DTO;
  using Cloud.SalonFactory.Common.Types;

  using Cloud.SalonFactory.Main.Options;
  using Cloud.SalonFactory.Main.Shops.Controls;

  using Client = Cloud.SalonFactory.Client;
  /**
   * メール通知設定クラス
   */
  public partial class ReportMailForm : SalonFactoryDetailFormBase {

    /// <summary>
    /// Chooses which dirty flag SetValueChanged updates.
    /// </summary>
    private enum ValueType {Mail, Shop, SlipDaily, SlipMonthly};

    //初期入力値
    private IDictionary<string, IList<ReportMailSetting>> originReportSettingDictionary;
    /// <summary>
    /// Saved state as last read from the DAO; refreshed after update, insert and delete so that
    /// reverts and the next update compare against what is stored.
    /// </summary>
    private IList<ReportMailAddress> originReportMailAddressList;

    private Cloud.SalonFactory.Client.Data.DAO.ReportMailDao reportMailDao;

    /// <summary>
    /// One flag per area; value_Changed ORs them to enable the Update menu and the revert buttons.
    /// </summary>
    private bool isMailListValueChanged = false;
    private bool isShopValueChanged = false;
    private bool isSlipDailyValueChanged = false;
    private bool isSlipMonthlyValueChanged = false;

    /**
     * コンストラクタ
     */
    public ReportMailForm() {
      // Controls must exist before Initialize fills them.
      InitializeComponent();
      this.Initialize();
    }

    /**
     * 初期化
     */
    private void Initialize() {
      this.SuspendLayout();

      this.Text = "メール通知設定";

      InitializeForm(this.Text);

      // The title shows whether the report-mail option is currently available.
      this.title1.IsAvailable = Client.Sys.ResourceManager.Option.IsReportMailAvailable();

      this.defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
      this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

      this.reportMailDao = ReportMailDao.Create();

      // A true result from CheckInitializeError ends initialization early, leaving the lists and
      // panels unfilled.
      this.originReportSettingDictionary = this.reportMailDao.GetReportMailSettingList();
      if (this.CheckInitializeError(this.reportMailDao)) {
        return;
      }

      this.originReportMailAddressList = this.reportMailDao.GetReportMailAddressList();
      if (this.CheckInitializeError(this.reportMailDao)) {
        return;
      }
      this.mailListControl.SetMailList(this.originReportMailAddressList);

      // Fill every control before SetValueChangedEvent runs, so loading saved values does not set
      // the dirty flags.
      this.SetConditionList();
      // A blank setting clears the shared detail panel until a condition is selected.
      this.SetDetailPanelValue(new ReportMailSetting());

      this.SetSlipDailyValue();
      this.SetSlipMonthlyValue();

      this.deleteConditionButton.Enabled = false;

      this.messageKindLabel1.MessageTypeClear();

      // Editing, testing and reverting stay off until a condition is selected or a value changes.
      this.detailPanel.Enabled = false;
      this.tesShopButton.Enabled = false;
      this.shopReverseButton.Enabled = false;
      this.slipReverseButton.Enabled = false;

      this.SetValueChangedEvent();
      
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Close closes the form; Update runs the full validate-and-save path.
    /// </summary>
    private void defaultMenu1_MenuClick(object sender, Client.ComponentModel.MenuClickEventArgs e) {
      //閉じる
      if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Close)) {
        this.Close();
      }
      //更新
      else if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Update)) {
        this.UpdateData();
      }
    }

    /**
     * CommonNameR2Tab.PanelIndexChanging
     * タブ切替え
     */
    private void commonNameR2Tab1_PanelIndexChanging(object sender, Cloud.SalonFactory.Client.ComponentModel.PanelChangeEventArgs e) {
    }

    /// <summary>
    /// Central refresh called by SetValueChanged; the shop revert tracks only shop edits, while the
    /// slip revert covers both daily and monthly.
    /// </summary>
    private void value_Changed(object sender, System.EventArgs e) {
      this.valueChanged = isMailListValueChanged || isShopValueChanged || isSlipDailyValueChanged || isSlipMonthlyValueChanged;

      this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, this.valueChanged);

      this.shopReverseButton.Enabled = isShopValueChanged;
      this.slipReverseButton.Enabled = isSlipDailyValueChanged || isSlipMonthlyValueChanged;

      // Any edit clears the last status message, such as "updated" or "deleted".
      this.messageKindLabel1.MessageTypeClear();
    }

    private void mailListControl_ValueChanged(object sender, System.EventArgs e) {
      int activeCount = this.mailListControl.MailControlCount;

      this.SetValueChanged(ValueType.Mail, true);
    }

    /// <summary>
    /// Wired to shopReverseButton: reloads the shop conditions from the saved baseline, dropping
    /// unsaved edits, then reselects the condition that was selected if it had a positive number.
    /// </summary>
    private void reverseMailListButton_Click(object sender, System.EventArgs e) {
      int selectedConditionNumber = this.conditionListControl.Selected == null ? -1 : this.conditionListControl.Selected.ReportMailSetting.ConditionNumber;

      this.SetConditionList();

      if (selectedConditionNumber > 0) {
        this.conditionListControl.SetSelectedPanel(selectedConditionNumber);
      }
    }

    /**
     * 更新処理
     */
    private void UpdateData() {
      //オプションに鍵がかけられた場合
      if (!Client.Sys.ResourceManager.Option.IsReportMailAvailable()) {
        // The lock form runs between BeginInitialize and EndInitialize and refreshes the title
        // availability; validation then continues.
        this.BeginInitialize();
        try {
          this.ShowOptionLockForm();
        }
        finally {
          this.EndInitialize();
        }
      }

      // An empty string means the address list is valid; otherwise a tooltip points at it and
      // nothing is saved.
      string errorMessage = this.mailListControl.GetErrorMessage();
      if (errorMessage != "") {
        this.ShowInputErrorToolTip(errorMessage, this.mailListControl);
        return;
      }

      // Warnings do not block, but the user must answer Yes to continue.
      var warnningMessage = this.mailListControl.GetWarningMessage();
      if (warnningMessage != "") {
        if (Client.Controls.MessageForm.ShowQuestion(warnningMessage + Environment.NewLine + "よろしいですか？") != System.Windows.Forms.DialogResult.Yes) {
          return;
        }
      }

      // The detail panel holds the selected condition's latest edits, so it is read into a clone
      // and stored back on the item. A failed name check or a null result, meaning an invalid
      // specified time, aborts the save.
      if (this.conditionListControl.Selected != null && this.conditionListControl.Selected.IsValueChanged) {
        //店舗の名称チェック
        if (!this.conditionListControl.Selected.IsNameCorrect()) {
          return;
        }
        ReportMailSetting reportMailSettuing = this.ReadShopValue(this.conditionListControl.Selected.ReportMailSetting.Clone(), this.conditionListControl.Selected.ActiveKind.Clone());
        if (reportMailSettuing == null) {
          return;
        }
        this.conditionListControl.Selected.ReportMailSetting = reportMailSettuing;
      }

      // Daily times are checked only when the daily report is on; tab 0 is activated so the
      // tooltip is visible.
      if (this.slipDailyCheckBox.Checked) {
        errorMessage = this.slipDailyTimeControl.GetErrorMessage();
        if (errorMessage != "") {
          this.commonNameR2Tab1.ActiveIndex = 0;
          this.ShowInputErrorToolTip(errorMessage, this.slipDailyTimeControl);
          return;
        }
      }


      this.BeginCommunication();
      try {
        IList<ReportMailAddress> mailList = null;
        int originMailAddressCount = 0;
        // mailList stays null unless addresses were edited; the DAO also gets the saved count,
        // which otherwise stays 0.
        if (this.mailListControl.IsValueChanged) {
          mailList = this.mailListControl.GetMailList();
          originMailAddressCount = this.originReportMailAddressList.Count;
        }

        bool reload = false;
        // One fresh number is fetched and handed out in sequence; a value below 1 means the fetch
        // failed.
        int conditionNumber = this.reportMailDao.GetNewConditionNumber();
        if (conditionNumber < 1) {
          MessageForm.ShowWarning("メール通知条件番号の取得に失敗しました");
          return;
        }

        //売上日報
        ReportMailSetting slipDailySetting = null;
        // The daily record is built when none is saved yet or when it was edited, so the first
        // save always creates it. Otherwise null is passed and the stored record is left as is.
        if (!this.originReportSettingDictionary.ContainsKey("D") || this.isSlipDailyValueChanged) {
          slipDailySetting = this.originReportSettingDictionary.ContainsKey("D") ? this.originReportSettingDictionary["D"][0].Clone() : new ReportMailSetting();
          slipDailySetting = this.ReadDailySlipValue(slipDailySetting);
          // Only a new record has ConditionNumber 0. Example: with no D or M saved and a fetched
          // number of 5, daily gets 5 and monthly gets 6.
          if (slipDailySetting.ConditionNumber == 0) {
            slipDailySetting.ConditionNumber = conditionNumber;
            conditionNumber++;
          }
          reload = true;
        }

        //売上月報
        ReportMailSetting slipMonthlySetting = null;
        if (!this.originReportSettingDictionary.ContainsKey("M") || this.isSlipMonthlyValueChanged) {
          slipMonthlySetting = this.originReportSettingDictionary.ContainsKey("M") ? this.originReportSettingDictionary["M"][0].Clone() : new ReportMailSetting();
          slipMonthlySetting = this.ReadMonthlyValue(slipMonthlySetting);
          if (slipMonthlySetting.ConditionNumber == 0) {
            slipMonthlySetting.ConditionNumber = conditionNumber;
            conditionNumber++;
          }
          reload = true;
        }

        //店舗条件
        IList<ReportMailSetting> conditionList = this.conditionListControl.GetValueChangedList();

        // The settings are reread only if something besides addresses was written.
        if (!reload) {
          reload = conditionList.Count > 0;
        }

        // Shop conditions, daily, monthly and addresses go in one call, together with the saved
        // baseline.
        this.reportMailDao.Update(conditionList, slipDailySetting, slipMonthlySetting, this.originReportSettingDictionary, mailList, originMailAddressCount);
        if (UpdateError(this.reportMailDao)) {
          return;
        }

        if (reload) {
          this.originReportSettingDictionary = this.reportMailDao.GetReportMailSettingList();
        }
        if (mailList != null) {
          this.originReportMailAddressList = this.reportMailDao.GetReportMailAddressList();
        }

        // Detach the shop detail handlers before the panel is reset, so the reset does not mark
        // the shop area dirty.
        this.SetShopValueChangedEvent(false);
        this.SetConditionList();
        this.SetDetailPanelValue(new ReportMailSetting());
        this.detailPanel.Enabled = false;
        this.tesShopButton.Enabled = false;      

        // Reloading these controls fires the slip handlers and sets their flags, which are cleared
        // just below.
        this.SetSlipDailyValue();
        this.SetSlipMonthlyValue();

        this.isSlipDailyValueChanged = false;
        this.isSlipMonthlyValueChanged = false;

        this.shopReverseButton.Enabled = false;

        this.messageKindLabel1.SetMessageType(MessageType.Updated);
        // Set directly because value_Changed is not called after the flags are cleared.
        this.valueChanged = false;
        this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
      }
      finally {
        this.EndCommunication();
      }
    }

    /**
     * ValueChanged
     */
    private void SetValueChangedEvent() {
      // Attached once, after the initial load; the shop detail-panel handlers are attached and
      // detached separately per selection.
      this.mailListControl.ValueChanged += new EventHandler(mailListControl_ValueChanged);
      this.conditionListControl.ValueChanged += new System.EventHandler(this.shopValue_Changed);
      this.slipDailyCheckBox.CheckedChanged += new System.EventHandler(this.slipDaily_ValueChanged);
      this.slipDailyYesterdayRadio.CheckedChanged += new System.EventHandler(this.slipDaily_ValueChanged);
      this.slipDailyTodayRadio.CheckedChanged += new System.EventHandler(this.slipDaily_ValueChanged);
      this.slipDailyTimeControl.ValueChanged += new System.EventHandler(this.slipDaily_ValueChanged);
      this.slipMonthlyCheckBox.CheckedChanged += new System.EventHandler(this.slipMonthly_ValueChanged);
      this.slipMonthlyTime.ValueChanged += new System.EventHandler(this.slipMonthly_ValueChanged);
    }

    /**
     * テスト送信
     */
    private void SendTestMail(IList<ReportMailKind> kinds) {
      // The address list must be error-free and, unlike UpdateData, warning-free before any test
      // mail is sent.
      string errorMessage = this.mailListControl.GetErrorMessage();
      if (errorMessage != "") {
        this.ShowInputErrorToolTip(errorMessage, this.mailListControl);
        return;
      }
      var warnningMessage = this.mailListControl.GetWarningMessage();
      if (warnningMessage != "") {
        this.ShowInputErrorToolTip(warnningMessage, this.mailListControl);
        return;
      }


      // A shop test needs at least one notification item checked; this is checked for all kinds
      // before any mail goes out.
      foreach (ReportMailKind kind in kinds) {
        if (kind.Kind == "S" && this.funcUseKindControl1.GetDetails().Count == 0) {
          this.ShowInputErrorSelectToolTip("メール通知内容", this.funcUseKindControl1);
          return;
        }
      }

      this.BeginCommunication();

      try {
        // Each kind is built from the current, unsaved control values and sent to the addresses
        // shown in the list. Sending stops at the first DAO error.
        foreach (ReportMailKind kind in kinds) {
          ReportMailSetting dto = null;

          switch (kind.Kind) {
            case "S":
              // A shop test is sent as active whatever the condition's checkbox says; a null
              // result from an invalid time is skipped.
              dto = this.ReadShopValue(new ReportMailSetting(), ActiveKind.Active);
              break;
            case "D":
              dto = this.ReadDailySlipValue(new ReportMailSetting());
              dto.SlipDailyReportKind = this.slipDailyTodayRadio.Checked ? SlipDailyReportKind.Today : SlipDailyReportKind.Yesterday;
              break;
            case "M":
              dto = this.ReadMonthlyValue(new ReportMailSetting());
              break;
          }

          if (dto != null) {
            this.reportMailDao.SendTestMail(dto, this.mailListControl.GetMailList());
            if (UpdateError(this.reportMailDao)) {
              return;
            }
          }
        }
        // Shown only after every requested kind was sent without error.
        this.messageKindLabel1.Text = "送信しました";
      }
      finally {
        this.EndCommunication();
      }
    }
        
    /**
     * 変更前の情報を取得
     */
    private ReportMailSetting GetOriginReportMailSetting(ReportMailKind kind, int conditionNumber) {
      // Searches the saved list for the given kind by condition number; that kind's key must
      // already be in the dictionary. Returns a copy, or null when no condition matches.
      ReportMailSetting setting = null;
      foreach (ReportMailSetting s in this.originReportSettingDictionary[kind.Kind]) {
        if (s.ConditionNumber == conditionNumber) {
          setting = s.Clone();
          break;
        }
      }

      return setting != null ? setting.Clone() : null;
    }

    /**
     * ValueChanged
     */
    private void SetValueChanged(ValueType type, bool isChanged) {
      // Records a change for one area, then refreshes the menu and buttons through value_Changed.
      switch (type) {
        case ValueType.Mail:
          this.isMailListValueChanged = isChanged;
          break;
        case ValueType.Shop:
          // For shops, the flag lives on the selected list item. The area flag is then recounted
          // over all items, so edits on other conditions keep it set.
          if (this.conditionListControl.Selected != null) {
            this.conditionListControl.Selected.IsValueChanged = isChanged;
          }

          this.isShopValueChanged = this.conditionListControl.GetValueChangedCount() > 0;

          break;
        case ValueType.SlipDaily:
          this.isSlipDailyValueChanged = isChanged;
          break;
        case ValueType.SlipMonthly:
          this.isSlipMonthlyValueChanged = isChanged;
          break;
      }

      this.value_Changed(this, System.EventArgs.Empty);
    }

    /// <summary>
    /// Expects a selected condition; the detail panel is editable only while that condition is
    /// checked on.
    /// </summary>
    private void conditionListControl_CheckedChanged(object sender, EventArgs e) {
      this.detailPanel.Enabled = this.conditionListControl.Selected.IsChecked;

      this.SetValueChanged(ValueType.Shop, true);
    }

    /// <summary>
    /// Handlers come off while the panel is loaded from the newly selected condition, then go back
    /// on, so loading does not count as an edit. Each true call adds one subscription, so true and
    /// false calls must stay paired.
    /// </summary>
    private void conditionListControl_SelectedChanged(object sender, EventArgs e) {
      this.SetShopValueChangedEvent(false);

      if(this.conditionListControl.Selected == null) {
        this.deleteConditionButton.Enabled = false;
        return;
      }
      this.SetDetailPanelValue(this.conditionListControl.Selected.ReportMailSetting);

      this.detailPanel.Enabled = this.conditionListControl.Selected.IsChecked;
      this.tesShopButton.Enabled = true;
      this.deleteConditionButton.Enabled = true;

      this.SetShopValueChangedEvent(true);
    }

    /// <summary>
    /// Before the selection moves, unsaved panel edits are validated and stored on the outgoing
    /// item, because the panel will be overwritten. A failed check cancels the switch.
    /// </summary>
    private void conditionListControl_SelectedChanging(object sender, CancelEventArgs e) {
      if (this.conditionListControl.Selected == null || !this.conditionListControl.Selected.IsValueChanged) {
        return;
      }

      //店舗の名称チェック
      if (!this.conditionListControl.Selected.IsNameCorrect()) {
        e.Cancel = true;
        return;
      }
      ReportMailSetting reportMailSettuing = this.ReadShopValue(this.conditionListControl.Selected.ReportMailSetting.Clone(), this.conditionListControl.Selected.ActiveKind.Clone());
      if (reportMailSettuing == null) {
        e.Cancel = true;
        return;
      }
      this.conditionListControl.Selected.ReportMailSetting = reportMailSettuing;
    }

    private void timing_CheckedChanged(object sender, EventArgs e) {
      // Only the time entry matches "specified" and only the interval box matches "interval"; with
      // "now" both stay disabled.
      this.mailTimeControl2.Enabled = this.reportTimingSpecifyRadio.Checked;
      this.intervalNumeric.Enabled = this.reportTimingIntervalRadio.Checked;
    }

    private void clearButton_Click(object sender, EventArgs e) {
      this.funcUseKindControl1.SetAllCheck(false);
    }

    #region 店舗条件関連処理
    /**
     * 削除ボタンクリック
     */
    private void deleteConditionButton_Click(object sender, EventArgs e) {
      // Asks for confirmation, deletes the stored record and drops the item from the list.
      if (this.conditionListControl.Selected == null) {
        return;
      }

      if (MessageForm.ShowQuestion("使用しなくなった通知条件は\r\nチェックをはずして\r\n残しておかれることを推奨します。\r\n\r\n削除してもよろしいですか？\r\n（削除したデータは永遠に失われます。）") != DialogResult.Yes) {
        return;
      }

      this.BeginCommunication();

      try {
        // The delete uses the saved copy found by condition number, not the edited one; if none is
        // found the method ends without a message.
        ReportMailSetting orignSetting = this.GetOriginReportMailSetting(ReportMailKind.Shop, this.conditionListControl.Selected.ReportMailSetting.ConditionNumber);
        if (orignSetting == null) {
          return;
        }

        this.reportMailDao.Delete(orignSetting);

        if (DeleteError(this.reportMailDao)) {
          return;
        }

        this.messageKindLabel1.SetMessageType(MessageType.Deleted);

        this.conditionListControl.RemoveSelected();
        this.deleteConditionButton.Enabled = false;
        this.detailPanel.Enabled = false;
        this.tesShopButton.Enabled = false;


        //IsValueChangedの値合わせ込みで変更前に戻る
        this.SetValueChanged(ValueType.Shop, false);

        // Reloaded so the baseline no longer contains the deleted condition.
        this.originReportSettingDictionary = this.reportMailDao.GetReportMailSettingList();
      }
      finally {
        this.EndCommunication();
      }

    }

    /**
     * 新規ボタンクリック
     */
    private void newConditionButton_Click(object sender, EventArgs e) {
      // Creates a condition in storage straight away, under the default name, with a fresh number.
      // A number below 1 ends silently.
      this.BeginCommunication();

      try {

        ReportMailSetting dto = new ReportMailSetting();
        dto.ConditionNumber = this.reportMailDao.GetNewConditionNumber();
        if (dto.ConditionNumber < 1) {
          return;
        }
        dto.ReportMailKind = ReportMailKind.Shop;
        dto.Name = "新しいメール通知条件";

        this.reportMailDao.Insert(dto);
        if (InsertError(this.reportMailDao)) {
          return;
        }
        this.messageKindLabel1.SetMessageType(MessageType.Inserted);
        // The baseline is updated locally instead of reread, creating the "S" list if this is the
        // first shop condition.
        if (this.originReportSettingDictionary.ContainsKey("S")) {
          this.originReportSettingDictionary["S"].Add(dto);
        }
        else {
          IList<ReportMailSetting> list = new List<ReportMailSetting>();
          list.Add(dto);
          this.originReportSettingDictionary.Add("S", list);
        }

        // The new item is added and selected, which loads it into the detail panel.
        this.conditionListControl.AddConditionList(new ReportMailSetting[] { dto });
        this.conditionListControl.SetSelectedPanel(dto.ConditionNumber);
      }
      finally {
        this.EndCommunication();
      }
    }

    


    #endregion

    #region 店舗運営日報関連処理

    /**
     * 値の変更
     */
    private void shopValue_Changed(object sender, EventArgs e) {
      this.SetValueChanged(ValueType.Shop, true);
    }

    private void tesShopButton_Click(object sender, EventArgs e) {
      this.SendTestMail(
        new ReportMailKind[]{
          ReportMailKind.Shop
        }
      );
    }
    private void reverseShopButton_Click(object sender, EventArgs e) {
    }
    /// <summary>
    /// Loads a setting into the detail panel; timing kind "S" fills the three send times, "I" the
    /// interval, and anything else selects "now". Setting a radio also fires timing_CheckedChanged.
    /// </summary>
    private void SetDetailPanelValue(ReportMailSetting dto) {
      this.funcUseKindControl1.SetDetails(dto);

      switch (dto.ReportTimingKind.Kind) {
        case "S":
          this.reportTimingSpecifyRadio.Checked = true;
          this.mailTimeControl2.SetSendTime(new ReportSendTime[] { dto.ReportSendTime1, dto.ReportSendTime2, dto.ReportSendTime3 });          
          break;
        case "I":
          this.reportTimingIntervalRadio.Checked = true;          
          this.intervalNumeric.Value = dto.SendInterval;          
          break;
        default:
          this.reportTimingNowRadio.Checked = true;          
          break;
      }
    }

    private void SetConditionList() {
      // Falls back to an empty list when no shop conditions are saved, then resets the shop flag.
      IList<ReportMailSetting> conditionList = this.originReportSettingDictionary.ContainsKey("S") ? this.originReportSettingDictionary["S"] : new List<ReportMailSetting>();

      this.conditionListControl.SetConditionList(conditionList);
      this.SetValueChanged(ValueType.Shop, false);
    }


    /// <summary>
    /// Fills and returns the given dto from the detail panel. The send times and interval are
    /// stored whatever the timing kind. Returns null only when "specified" timing has an invalid
    /// time, after the tooltip is shown.
    /// </summary>
    private ReportMailSetting ReadShopValue(ReportMailSetting dto, ActiveKind activeKind) {
      dto.ReportMailKind = ReportMailKind.Shop;

      dto.Details = this.funcUseKindControl1.GetDetails();

      // The caller's active state is copied, so the panel itself never changes it.
      dto.ActiveKind = activeKind.Clone();

      var sendTimeList = this.mailTimeControl2.GetSendTimeList();
      dto.ReportSendTime1 = sendTimeList[0];
      dto.ReportSendTime2 = sendTimeList[1];
      dto.ReportSendTime3 = sendTimeList[2];

      if (this.reportTimingNowRadio.Checked) {
        dto.ReportTimingKind = ReportTimingKind.Now;
      }
      else if (this.reportTimingSpecifyRadio.Checked) {
        dto.ReportTimingKind = ReportTimingKind.Specify;
        string errorMessage = this.mailTimeControl2.GetErrorMessage();
        if (errorMessage != "") {
          this.ShowInputErrorToolTip(errorMessage, this.mailTimeControl2);
          return null;
        }
      }
      else {
        dto.ReportTimingKind = ReportTimingKind.Interval;
      }

      dto.SendInterval = this.intervalNumeric.Value;

      dto.SlipDailyReportKind = SlipDailyReportKind.None;

      return dto;
    }

    /// <summary>
    /// true attaches and false detaches the shop detail-panel change handlers.
    /// </summary>
    private void SetShopValueChangedEvent(bool isAdd) {
      if (isAdd) {
        funcUseKindControl1.ValueChanged += new EventHandler(this.shopValue_Changed);
        reportTimingNowRadio.CheckedChanged += new EventHandler(this.shopValue_Changed);
        reportTimingSpecifyRadio.CheckedChanged += new EventHandler(this.shopValue_Changed);
        reportTimingIntervalRadio.CheckedChanged += new EventHandler(this.shopValue_Changed);
        mailTimeControl2.ValueChanged += new EventHandler(this.shopValue_Changed);
        intervalNumeric.ValueChanged += new EventHandler(this.shopValue_Changed);
      }
      else {
        funcUseKindControl1.ValueChanged -= new EventHandler(this.shopValue_Changed);
        reportTimingNowRadio.CheckedChanged -= new EventHandler(this.shopValue_Changed);
        reportTimingSpecifyRadio.CheckedChanged -= new EventHandler(this.shopValue_Changed);
        reportTimingIntervalRadio.CheckedChanged -= new EventHandler(this.shopValue_Changed);
        mailTimeControl2.ValueChanged -= new EventHandler(this.shopValue_Changed);
        intervalNumeric.ValueChanged -= new EventHandler(this.shopValue_Changed);
      }
    }

    #endregion

    #region 売上日報/月報関連処理

    private void slipDailyCheckBox_CheckedChanged(object sender, EventArgs e) {
      //売上日報
      this.slipDailyPanel.Enabled = this.slipDailyCheckBox.Checked;
      // The shared test button is enabled while either report is checked.
      this.testSlipButton.Enabled = this.slipDailyCheckBox.Checked || this.slipMonthlyCheckBox.Checked;
    }

    private void slipMonthlyCheckBox_CheckedChanged(object sender, EventArgs e) {
      //売上月報
      this.slipMonthlyPanel.Enabled = this.slipMonthlyCheckBox.Checked;
      this.testSlipButton.Enabled = this.slipDailyCheckBox.Checked || this.slipMonthlyCheckBox.Checked;
    }

    private void slipDaily_ValueChanged(object sender, EventArgs e) {
      this.SetValueChanged(ValueType.SlipDaily, true);
    }

    private void slipMonthly_ValueChanged(object sender, EventArgs e) {
      this.SetValueChanged(ValueType.SlipMonthly, true);
    }

    private void testSlipDailyButton_Click(object sender, EventArgs e) {

    }

    /// <summary>
    /// Wired to testSlipButton: sends one test for each checked report, daily first.
    /// </summary>
    private void testSlipMonthlyButton_Click(object sender, EventArgs e) {
      IList<ReportMailKind> kinds = new List<ReportMailKind>();
      if (this.slipDailyCheckBox.Checked) {
        kinds.Add(ReportMailKind.SlipDaily);
      }
      if (this.slipMonthlyCheckBox.Checked) {
        kinds.Add(ReportMailKind.SlipMonthly);
      }
      this.SendTestMail(kinds);
    }
    private void reverseSlipDailyButton_Click(object sender, EventArgs e) {
    }
    private void reverseSlipMonthlyButton_Click(object sender, EventArgs e) {      
    }
    /// <summary>
    /// Only the first saved "D" record is used. The send times are cloned so edits in the control
    /// do not change the baseline. With no record, the report is off, "yesterday" is selected and
    /// three inactive times are set to Time.Now.
    /// </summary>
    private void SetSlipDailyValue() {

      if (this.originReportSettingDictionary.ContainsKey("D")){
       IList<ReportMailSetting> vals = this.originReportSettingDictionary["D"];

        this.slipDailyCheckBox.Checked = vals[0].ActiveKind.IsActive();
        this.slipDailyTodayRadio.Checked = vals[0].SlipDailyReportKind.IsToday();
        this.slipDailyYesterdayRadio.Checked = !this.slipDailyTodayRadio.Checked;
        this.slipDailyTimeControl.SetSendTime(new ReportSendTime[] { vals[0].ReportSendTime1.Clone(), vals[0].ReportSendTime2.Clone(), vals[0].ReportSendTime3.Clone()});
      }
      else {
        this.slipDailyCheckBox.Checked = false;
        this.slipDailyTodayRadio.Checked = false;
        this.slipDailyYesterdayRadio.Checked = !this.slipDailyTodayRadio.Checked;
        this.slipDailyTimeControl.SetSendTime(new ReportSendTime[] {
          new ReportSendTime(ActiveKind.Deactive, Time.Now),
          new ReportSendTime(ActiveKind.Deactive, Time.Now),
          new ReportSendTime(ActiveKind.Deactive, Time.Now)
        });        
      }
    }

    /// <summary>
    /// Only the first saved "M" record and its first send time are used; with no record, the report
    /// is off at Time.Now.
    /// </summary>
    private void SetSlipMonthlyValue() {
      if (this.originReportSettingDictionary.ContainsKey("M")) {
        IList<ReportMailSetting> vals = this.originReportSettingDictionary["M"];

        this.slipMonthlyCheckBox.Checked = vals[0].ActiveKind.IsActive();
        this.slipMonthlyTime.Value = vals[0].ReportSendTime1.SendTime.Clone();
      }
      else {
        this.slipMonthlyCheckBox.Checked = false;
        this.slipMonthlyTime.Value = Time.Now;
      }
    }

    /// <summary>
    /// Daily reports always use specified timing with interval 0; the three send times come from
    /// the daily time control.
    /// </summary>
    public ReportMailSetting ReadDailySlipValue(ReportMailSetting dto) {
      dto.ReportMailKind = ReportMailKind.SlipDaily;
      dto.SlipDailyReportKind = this.slipDailyTodayRadio.Checked ? SlipDailyReportKind.Today : SlipDailyReportKind.Yesterday;
      dto.ReportTimingKind = ReportTimingKind.Specify;
      var sendTimeList = this.slipDailyTimeControl.GetSendTimeList();
      dto.ReportSendTime1 = sendTimeList[0];
      dto.ReportSendTime2 = sendTimeList[1];
      dto.ReportSendTime3 = sendTimeList[2];
      dto.SendInterval = 0;
      dto.ActiveKind = this.slipDailyCheckBox.Checked ? ActiveKind.Active : ActiveKind.Deactive;
      return dto;
    }

    /// <summary>
    /// Monthly reports use one always-active send time from slipMonthlyTime, with interval 0 and no
    /// daily kind. This changes the ReportSendTime1 object already held by the given setting.
    /// </summary>
    private ReportMailSetting ReadMonthlyValue(ReportMailSetting dto) {
      dto.ReportMailKind = ReportMailKind.SlipMonthly;
      dto.SlipDailyReportKind = SlipDailyReportKind.None;
      dto.ReportTimingKind = ReportTimingKind.Specify;
      dto.ReportSendTime1.ActiveKind = ActiveKind.Active;
      dto.ReportSendTime1.SendTime = this.slipMonthlyTime.Value;
      dto.SendInterval = 0;
      dto.ActiveKind = this.slipMonthlyCheckBox.Checked ? ActiveKind.Active : ActiveKind.Deactive;

      return dto;
    }
    private void slipReverseButton_Click(object sender, EventArgs e) {
      // Each restore fires the change handlers first, so its flag is cleared after it; the reverse
      // order would leave the flags set.
      this.SetSlipDailyValue();
      this.SetValueChanged(ValueType.SlipDaily, false);
      this.SetSlipMonthlyValue();
      this.SetValueChanged(ValueType.SlipMonthly, false);
    }
    #endregion

    /**
     * ロック画面の表示
     */
    private void ShowOptionLockForm() {
      // Shows the lock dialog modally, then refreshes the title availability for the report-mail
      // option.
      OptionLockForm form = new OptionLockForm("RML");
      form.ShowDialog();

      this.title1.IsAvailable = Client.Sys.ResourceManager.Option.IsReportMailAvailable();
    }
  }
}
