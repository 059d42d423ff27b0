/*
 * Runs the shop settings screen: it loads the shared shop record, shows it read-only on the info
 * tab and as editable controls on the change tab, and saves the edits through one shopDao.Update
 * call. Both tabs have a six-month strip of calendars; the edit strip keeps its closed-day changes
 * in editVirtualHolidayDictionary, and SetCalendars saves the visible changes through
 * AddEditHolidayDictionary before it changes which month each calendar shows. Three dirty flags
 * and the changed-year and changed-month lists decide which parts UpdateData sends.
 * InitializePanelData resets every flag and list, so it runs after each load, reload and
 * successful update. The change handlers are attached only after the first load has finished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;
using Daf = Cloud.SalonFactory.Client.Data.DAO;
using Dto = Cloud.SalonFactory.Client.Data.DTO;
using Lgc = Cloud.SalonFactory.Client.Logic;

using Dsys = Cloud.SalonFactory.Client.Sys;
using CompModel = Cloud.SalonFactory.Client.ComponentModel;

using Csys = Cloud.SalonFactory.Common.Sys;


namespace Cloud.SalonFactory.Main.Shops
{
	/// <summary>
	/// 店舗編集画面
	/// </summary>
	public partial class ShopForm : SalonFactoryDetailFormBase
	{
		/// <summary>
		/// The schedule logic provides the closed-day flags shown in the calendars; it is
		/// re-initialized after a reload or after saved closed-day changes.
		/// </summary>
		private Lgc.ScheduleLogic scheduleLogic = Lgc.ScheduleLogic.Create();
		private Daf.ShopDao shopDao = Daf.ShopDao.Create();
		private Daf.HolidayDao holidayDao = Daf.HolidayDao.Create();
		private Daf.ShopTimeDao shopTimeDao = Daf.ShopTimeDao.Create();
		private Daf.InternalHolidayDao iHolidayDao = Daf.InternalHolidayDao.Create();
		/// <summary>
		/// Years whose edit calendars the user has changed; UpdateData rebuilds the closed-day
		/// record of each year in this list, and a non-empty list means there are closed-day edits
		/// to save.
		/// </summary>
		private IList<int> valueChangedYearList = new List<int>();
		/// <summary>
		/// Months touched in the edit calendars; AddEditHolidayDictionary only saves a calendar's
		/// flags when its year is in the year list and its month is in this list.
		/// </summary>
		private IList<int> valueChangedMonthList = new List<int>();

        /// <summary>
        /// Stored in display order: the first calendar shows the starting month and each later one
        /// shows the month after it, filling the strip left to right and then top to bottom.
        /// </summary>
        private Client.Controls.Calendar3[] editCalendars;
        private Client.Controls.Calendar3[] readOnlyCalendars;
        /// <summary>
        /// Closed-day flags as they were when loaded, keyed by year text with one entry per month
        /// at index month - 1; UpdateData compares the edits against these to decide which plans to
        /// create.
        /// </summary>
        private IDictionary<string, IList<VirtualHolidayFlag>> pastVirtualHolidayDictionary;
        /// <summary>
        /// Working set of closed-day flags with the same keys and layout as the past set; it holds
        /// edits that are no longer on screen because the user moved to other months.
        /// </summary>
        private IDictionary<string, IList<VirtualHolidayFlag>> editVirtualHolidayDictionary;
        /// <summary>
        /// Set when a name, kana, address, phone, fax or mail control changes; UpdateData sends a
        /// new shop record only while this is true.
        /// </summary>
        private bool shopValueChanged;
        /// <summary>
        /// Set when the base hours or the weekday schedule changes; UpdateData sends a shop-time
        /// list only while this is true.
        /// </summary>
        private bool shopTimeValueChanged;
        
		/// <summary>
		/// 
		/// </summary>
		public ShopForm()
		{
			// The designer must build the controls first, because Initialize fills the calendar
			// arrays with them and changes them.
			InitializeComponent();
			Initialize();
		}

		#region 初期処理

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			this.SuspendLayout();

			// If the shop cannot be loaded, the method returns here after CheckInitializeError.
			// The shop is not stored in that case, and the remaining setup steps are skipped.
			this.InitializeForm(this.Text);

			//リソースの取得
            editCalendars = new Client.Controls.Calendar3[]{
                this.calendar1,this.calendar2,this.calendar3,
                this.calendar4,this.calendar5,this.calendar6,};

            // The read-only strip sits on the info tab and follows the same month order as the
            // edit strip.
            readOnlyCalendars = new Client.Controls.Calendar3[]{
                this.calendarR1,this.calendarR2,this.calendarR3,
                this.calendarR4,this.calendarR5,this.calendarR6,};



            // Only Update and Close are added to the menu; the Update item starts disabled and is
            // enabled by the first change through control_ValueChanged.
            defaultMenu.AddItem(Client.Controls.DefaultMenu.MenuType.Update);
            defaultMenu.AddItem(Client.Controls.DefaultMenu.MenuType.Close);

            messageKindLabel1.MessageTypeClear();
            // The message label belongs to the form itself, not to a tab panel, so it stays in one
            // place whichever tab is shown.
            messageKindLabel1.Location = new System.Drawing.Point(210, 123);

            Dto.Shop shop = this.shopDao.GetShop();
			if(this.CheckInitializeError(shopDao))
			{
				return;
			}
			// Every Set*Value method, GetBasePanelValue and UpdateData read this shared shop, so
			// it must be stored before OnLoad calls InitializePanelData.
			Dsys.ResourceManager.Shop = shop;

            scheduleLogic.Initialize();

            // The designer leaves the change tab active; the form opens on the read-only info tab
            // instead.
            r2Tab1.ActiveIndex = 0;

            //今のところ店舗設定から呼ぶのでバックアップボタンは非表示とする。
            this.buttonSS1.Visible = false;

            //ダイアログボタン
            this.buttonSS2.Visible = false;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>
		/// ロード時処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Loading runs before the change handlers are attached, so filling the controls at
			// startup does not mark the form as changed or enable Update.
			InitializePanelData();

            this.DefineValueChangeEvents();
		}

        /// <summary>
        /// 初期値の設定
        /// </summary>
        private void InitializePanelData()
        {
            this.SuspendLayout();
            // While all three flags are true, each change handler returns at once. On a reload or
            // after a save, filling the controls therefore cannot enable Update or record a
            // section as changed.
            this.valueChanged = true;
            this.shopValueChanged = true;
            this.shopTimeValueChanged = true;

            /*支クリアする*/
            this.valueChangedYearList.Clear();
            // Both lists are emptied before the calendars are redrawn. Otherwise SetCalendars,
            // through AddEditHolidayDictionary, would save calendar contents from before the
            // reload into the fresh edit dictionary.
            this.valueChangedMonthList.Clear();

            /*営業時間、店舗情報*/
            this.SetEditTabValue();

            this.SetInfoTabValue();


            /*カレンダー初期値*/
            DateTime targetDate = DateTime.Today.AddMonths(-1); //先月
            // The strip starts at last month and shows six months. A start after June reaches into
            // the next year, so both years are requested. Example: today in September 2024 gives a
            // start of August 2024 and a virtual year of 2025, for calendars August 2024 to
            // January 2025. A start in March 2024 gives 2024 twice.
            int virtualYear = (targetDate.Month <= 6 ? targetDate.Year : targetDate.Year + 1);
            // The same call is made twice so the past set and the edit set each come from their
            // own call; edits are written only into the edit set.
            this.pastVirtualHolidayDictionary = this.scheduleLogic.GetVirtualHolidayFlagDictionary(targetDate.Year, virtualYear);
            this.editVirtualHolidayDictionary = this.scheduleLogic.GetVirtualHolidayFlagDictionary(targetDate.Year, virtualYear);

            this.SetThisMonthCalendar(this.editCalendars);
            this.SetThisMonthCalendar(this.readOnlyCalendars);


            // The flags are cleared only after all controls hold their loaded values, so the next
            // user change is the first one recorded.
            this.valueChanged = false;
            this.shopValueChanged = false;
            this.shopTimeValueChanged = false;
            defaultMenu.SetMenuEnabled(Client.Controls.DefaultMenu.MenuType.Update, false);


            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 店舗情報の変更タブの初期値を設定。
        /// </summary>
        private void SetEditTabValue()
        {
            //店舗コード
            this.shopCodeLabel.Text = Dsys.ResourceManager.Shop.Code;

            //利用開始日
            this.useStartDateLabel.Text = "サロファク登録日（" + Dsys.ResourceManager.Shop.UseStartDate.ToString("yyyy年M月d日") + "～）";

            //店舗かな
            this.shopKanaControl.Text = Dsys.ResourceManager.Shop.KanaName;

            //店舗情報
            this.shopNameTextBox.Text = Dsys.ResourceManager.Shop.Name;

            //住所
            this.addressControl.SetAddress(Dsys.ResourceManager.Shop.Address);

            //電話番号
            this.telTextBox.SetTel(Dsys.ResourceManager.Shop.Tel);

            //FAX番号
            this.faxTextBox.SetTel(Dsys.ResourceManager.Shop.Fax);

            //EMail
            this.mailControl.SetMail(Dsys.ResourceManager.Shop.EMail);


            //Kind = 0 基本
            TimeRange timeRange = this.shopTimeDao.GetFullTimeRangeText(WeekKind.Base, BusinessReserveKind.Business);

            //基本営業開始時刻
            this.baseTimeRange.Start = timeRange.StartTime;
            //基本営業終了時刻
            this.baseTimeRange.End = timeRange.EndTime;

            // The schedule panel is given the same base range shown in baseTimeRange;
            // baseTimeRange_ValueChanged later keeps the two in step.
            this.timeSchedulePanel1.BaseTimeRange = timeRange;
            this.timeSchedulePanel1.SetTimeSchedule(this.shopTimeDao.GetTimeRangeCollection());
        }

        /// <summary>
        /// 店舗情報タブの初期値を設定。
        /// </summary>
        private void SetInfoTabValue()
        {
            //店舗コード
            this.shopCodeLabel2.Text = Dsys.ResourceManager.Shop.Code;

            //利用開始日
            this.useStartDateLabel2.Text = "サロファク登録日（" + Dsys.ResourceManager.Shop.UseStartDate.ToString("yyyy年M月d日") + "～）";

            //店舗情報
            this.shopNameKanaLabel.Text = Dsys.ResourceManager.Shop.KanaName;
            // The info tab shows plain labels filled from the same shop object as the change tab.
            // These labels are only refreshed when InitializePanelData runs again.
            this.shopNameLabel.Text = Dsys.ResourceManager.Shop.Name;

            //住所
            this.addressNumberLabel.Text = Dsys.ResourceManager.Shop.Address.Number.ToString();
            // The address is shown as separate labels for the number, the kind name and the four
            // name parts, matching the designer layout for postal code, prefecture, city, town,
            // street and building.
            this.addressKindNameLabel.Text = Dsys.ResourceManager.Shop.Address.Kind.Name;
            this.address1Label.Text = Dsys.ResourceManager.Shop.Address.Name1;
            this.address2Label.Text = Dsys.ResourceManager.Shop.Address.Name2;
            this.address3Label.Text = Dsys.ResourceManager.Shop.Address.Name3;
            this.address4Label.Text = Dsys.ResourceManager.Shop.Address.Name4;

            //電話番号
            this.telLabel.Text = Dsys.ResourceManager.Shop.Tel.ToString();

            //FAX番号
            this.faxLabel.Text = Dsys.ResourceManager.Shop.Fax.ToString();

            //EMail
            this.mailLabel.Text = Dsys.ResourceManager.Shop.EMail.ToString();

            // Maps each distinct time range to the weekdays that use it; each entry becomes one
            // row in the two-column hours listing.
            IDictionary<TimeRange, IList<WeekKind>> dictionary = this.shopTimeDao.GetTimeRangeCollection();

            // Two labels build parallel lines: the title label holds the row names and the time
            // label holds the ranges. The first row is always the base business hours, and each
            // later row comes from the dictionary.
            this.shopTimeTitleLabel.Text = "基本営業時間" + Environment.NewLine;
            this.shopTimeLabel.Text = this.shopTimeDao.GetFullTimeRangeText(WeekKind.Base, BusinessReserveKind.Business).ToString("24:00", true) + Environment.NewLine;
            foreach (TimeRange range in dictionary.Keys)
            {
                IList<WeekKind> weeks = dictionary[range];

                // Joins the ShortName of each weekday with "・". For days with short names A, B and
                // C the row title is "A・B・C".
                string weekString = "";
                for (int i = 0; i < weeks.Count; i++)
                {
                    if (weekString.Length > 0)
                    {
                        weekString += "・";
                    }
                    weekString += weeks[i].ShortName;
                }
                this.shopTimeTitleLabel.Text += weekString + Environment.NewLine;
                this.shopTimeLabel.Text += range.ToString("24:00", true) + Environment.NewLine;
            }

            // The title width depends on the weekday text, so the time column is placed 10 pixels
            // to the right of wherever the title label now ends.
            this.shopTimeLabel.Left = this.shopTimeTitleLabel.Right + 10;
            this.shopTimeTitleLabel.Space = 5;
            this.shopTimeLabel.Space = 5;
        }

        /// <summary>
        /// 更新タブの値変更イベントを定義
        /// </summary>
        private void DefineValueChangeEvents()
        {
            // The shop name box has no ValueChanged event of its own and uses TextChanged. All six
            // shop fields share one handler, which sets shopValueChanged.
            this.shopKanaControl.ValueChanged += new EventHandler(this.shopInfo_ValueChanged);
            this.shopNameTextBox.TextChanged += new EventHandler(shopInfo_ValueChanged);
            this.addressControl.ValueChanged += new EventHandler(this.shopInfo_ValueChanged);
            this.telTextBox.ValueChanged += new EventHandler(this.shopInfo_ValueChanged);
            this.faxTextBox.ValueChanged += new EventHandler(this.shopInfo_ValueChanged);
            this.mailControl.ValueChanged += new EventHandler(this.shopInfo_ValueChanged);

            // baseTimeRange already has baseTimeRange_ValueChanged from the designer; this second
            // handler only records that the hours changed.
            this.baseTimeRange.ValueChanged += new EventHandler(this.shopTime_ValueChanged);
            this.timeSchedulePanel1.ValueChanged += new EventHandler(this.shopTime_ValueChanged);

            // Only the edit calendars are watched; the read-only strip never marks the form as
            // changed.
            foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
            {
                calendar.ValueChanged += new EventHandler(this.calendar_ValueChanged);
            }

        }

		#endregion

		#region イベント処理
		/// <summary>
		/// DefaultMeenuのボタンのクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void defaultMenu1_MenuClick(object sender, CompModel.MenuClickEventArgs e)
		{
			// Menu ids: "CL" closes the form, "UP" saves, and "SH" reloads everything from the
			// server.
			if (e.Id == "CL")
			{
				base.Close();
			}
			else if (e.Id == "UP")
			{
				this.UpdateData();
			}
            else if (e.Id == "SH")
            {
                // The reload order matters: the shop, shop times and schedule logic are refreshed
                // first, because InitializePanelData reads all three while it redraws both tabs.
                this.BeginCommunication();
                try
                {
                    Dto.Shop shop = this.shopDao.GetShop();

                    Dsys.ResourceManager.Shop = shop;
                    //シフトテーブルの初期化。
                    this.shopTimeDao.Initialize();
                    //予定データの初期化
                    this.scheduleLogic.Initialize();
                    //店舗情報の初期化
                    this.InitializePanelData();
                }
                finally
                {
                    this.EndCommunication();
                }
            }
        }

		/// <summary>
		/// コントロールの値変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void control_ValueChanged(object sender, EventArgs e)
		{
			// Only the first change after a load has an effect: it enables Update and clears any
			// earlier "updated" message. Later changes return here.
			if (this.valueChanged)
			{
				return;
			}
			this.valueChanged = true;
            defaultMenu.SetMenuEnabled(Client.Controls.DefaultMenu.MenuType.Update, true);
            this.messageKindLabel1.MessageTypeClear();

        }

        /// <summary>
        /// Calls control_ValueChanged before setting its own flag, so the menu is enabled even when
        /// this is the first change of any kind. Once set, further shop field edits skip both
        /// steps.
        /// </summary>
        private void shopInfo_ValueChanged(object sender, EventArgs e)
        {
            if (this.shopValueChanged)
            {
                return;
            }
            this.control_ValueChanged(sender, e);
            this.shopValueChanged = true;
        }

        /// <summary>
        /// Works like shopInfo_ValueChanged, but for base hours and the weekday schedule.
        /// </summary>
        private void shopTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.shopTimeValueChanged)
            {
                return;
            }
            this.control_ValueChanged(sender, e);
            this.shopTimeValueChanged = true;
        }

        /// <summary>
        /// The sender is always one of the edit calendars, because DefineValueChangeEvents attaches
        /// this handler only to them.
        /// </summary>
        private void calendar_ValueChanged(object sender, EventArgs e)
        {
            Client.Controls.Calendar3 calendar = sender as Client.Controls.Calendar3;
            // A year is stored once however many of its days are changed, so UpdateData rebuilds
            // each year's closed-day record only once.
            if (!valueChangedYearList.Contains(calendar.Year))
            {
                this.valueChangedYearList.Add(calendar.Year);
            }
            if (!valueChangedMonthList.Contains(calendar.Year))
            {
                this.valueChangedMonthList.Add(calendar.Month);
            }
            this.control_ValueChanged(sender, e);

        }


		#endregion

		#region 月カレンダーの値設定
		/// <summary>
		/// 先月を取得して、１月でカレンダーの値を設定します。
		/// </summary>
		private void SetThisMonthCalendar(Client.Controls.Calendar3[] calendars)
		{
			// The strip starts at last month; for example, a date in January 2025 gives December
			// 2024 as the first calendar.
			DateTime targetDate = DateTime.Today.AddMonths(-1); //先月
			this.SetCalendars(calendars, targetDate.Year, targetDate.Month);
        }

        /// <summary>
        /// カレンダーの表示月を変更します。
        /// </summary>
        /// <param name="calendars">カレンダー配列</param>
        /// <param name="addMonth">加算値</param>
        private void ChangeCalendars(Client.Controls.Calendar3[] calendars, int addMonth)
        {
            // The offset is applied to the first calendar's month, and at most one year is added
            // or taken away. This covers the offsets the buttons use (±1, ±3, ±12). Example: month
            // 5 with -12 gives -7, which becomes 12 + (-7) = 5 of the previous year. Month 11 with
            // +3 gives 14, which becomes 2 of the next year.
            int month = calendars[0].Month + addMonth;
            int year = calendars[0].Year;

            if (month > 12)
            {
                month = month - 12;
                year++;
            }
            else if (month < 1)
            {
                month = 12 + month;
                year--;
            }
            this.SetCalendars(calendars, year, month);
        }

        /// <summary>
        /// カレンダーの値を設定
        /// </summary>
        /// <param name="calendars">カレンダー配列</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        private void SetCalendars(Client.Controls.Calendar3[] calendars, int year, int month)
        {

            // Before any calendar is moved, its changes are saved into the edit dictionary, so
            // edits made in months that scroll out of view are kept.
            this.AddEditHolidayDictionary();

            this.SuspendLayout();
            VirtualHolidayFlag getVirtualHolidayFlag;

            foreach (Client.Controls.Calendar3 calendar in calendars)
            {
                // Moves to January of the next year when the run of months passes December.
                // Example: a start of November 2024 gives November, December, then January to
                // April 2025.
                if (month > 12)
                {
                    year++;
                    month = 1;
                }

                calendar.SetYearMonth(year, month);
                // The holiday list is fetched for each month; it is separate from the closed-day
                // flags applied below.
                calendar.Holidays = this.iHolidayDao.GetHolidayList(year, month);
                getVirtualHolidayFlag = null;

                // This is a reference comparison between arrays, so callers must pass the
                // editCalendars field itself for edit behaviour.
                if (calendars == this.editCalendars)
                {
                    //計画設定中
                    if (!this.editVirtualHolidayDictionary.ContainsKey(year.ToString()))
                    {
                        // A year that is not in the edit dictionary has no saved edits, so the
                        // flags come from the schedule logic.
                        getVirtualHolidayFlag = this.scheduleLogic.GetVirtualHolidayFlag(year, month);
                    }
                    else
                    {
                        // A stored year uses the edit dictionary, which may hold unsaved changes.
                        // The index is month - 1 because the list starts with January.
                        getVirtualHolidayFlag = this.editVirtualHolidayDictionary[year.ToString()][month - 1];
                    }
                }
                else
                {
                    //変更なし
                    getVirtualHolidayFlag = this.scheduleLogic.GetVirtualHolidayFlag(year, month);
                    // The read-only strip always shows the stored schedule. A missing month is
                    // shown as an empty VirtualHolidayFlag instead of being left unset.
                    if (getVirtualHolidayFlag == null)
                    {
                        getVirtualHolidayFlag = new VirtualHolidayFlag();
                    }
                }

                calendar.SetVirtualHoliDayFlag(getVirtualHolidayFlag,false);

                // The local month goes one past the last calendar; it is used only inside this
                // loop.
                month++;
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// 現在の値を編集中の辞書に設定
        /// </summary>
        private void AddEditHolidayDictionary()
        {
            foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
            {
                // A calendar is saved only when its year is in the year list and its month is in
                // the month list. With both lists empty, as after a reload or after 元に戻す, nothing
                // is saved.
                if (valueChangedYearList.Contains(calendar.Year) && valueChangedMonthList.Contains(calendar.Month))
                {
                    if (!this.editVirtualHolidayDictionary.ContainsKey(calendar.Year.ToString()))
                    {
                        // Creates twelve empty month entries the first time a year is saved, so
                        // the month - 1 index below is always valid.
                        IList<VirtualHolidayFlag> flags = new List<VirtualHolidayFlag>();
                        for (int i = 1; i <= 12; i++)
                        {
                            flags.Add(new VirtualHolidayFlag());
                        }
                        this.editVirtualHolidayDictionary.Add(calendar.Year.ToString(), flags);
                    }
                    // The stored month entry is passed to the calendar and the return value is not
                    // used. Any captured state therefore reaches the dictionary only through that
                    // object.
                    calendar.GetVirtualHolidayFlag(this.editVirtualHolidayDictionary[calendar.Year.ToString()][calendar.Month - 1]);
                }
            }
        }

		#endregion

		#region 営業時間タブ処理

        /// <summary>
        /// 基本営業時間変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void baseTimeRange_ValueChanged(object sender, EventArgs e)
        {
            this.timeSchedulePanel1.BaseTimeRange = this.baseTimeRange.Range;
        }

		#endregion


		#region 入力チェック処理
		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns></returns>
		private bool IsValueCorrect()
		{
			//基本情報
			if (this.shopKanaControl.Text == "")
			{
				ShowInputErrorInputToolTip("店舗名カナ", this.shopKanaControl);
				return false;
			}
			if (this.shopNameTextBox.Text == "")
			{
				ShowInputErrorInputToolTip("店舗名漢字", this.shopNameTextBox);
				return false;
			}
			return true;
		}
		#endregion

		#region データベース更新処理
		/// <summary>
		/// 店舗データを更新します。 
		/// </summary>
		private void UpdateData()
		{
			// Validation happens before BeginCommunication, so a missing name or kana shows its
			// tooltip without entering the communication state.
			if (!this.IsValueCorrect())
			{
				return;
			}

            this.BeginCommunication();
            try
            {
                ///更新用データの取得。
                Dto.Shop newShop = null;
                // Each section stays null unless its flag or the year list shows a change, and
                // Update receives it in that state.
                IList<Dto.ShopTime> newShopTimeList = null;
                IList<Dto.Holiday> newHolidays = null;
                IList<Dto.ShopPlan> newShopPlans = null;
                IList<Dto.ShopPlan> cancelHolidayShopPlans = null;


                if (this.shopValueChanged)
                {
                    newShop = this.GetBasePanelValue();
                }

                //基本営業時間
                if (this.shopTimeValueChanged)
                {
                    newShopTimeList = this.GetShopTimeList();
                }

                /*計画*/
                if (this.valueChangedYearList.Count > 0)
                {
                    /*定休日計画を作るための処置*/
                    Daf.ShopPlanDao shopPlanDao = Daf.ShopPlanDao.Create();
                    // Gets the first sequence number for new plans. It is read only when closed
                    // days changed, and it is increased once for each plan created below.
                    int newSequence = shopPlanDao.GetNewSequence();
                    if (shopPlanDao.IsError())
                    {
                        // A failed read ends the update after showing either the DAO's own error
                        // or a generic message. The finally block still calls EndCommunication.
                        if (!SearchError(shopPlanDao))
                        {
                            Csys.SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return;
                    }
                    if (newSequence < 0)
                    {
                        Csys.SalonFactoryCommon.MessageError("更新できませんでした。");
                        return;
                    }

                    // All three closed-day lists are created only when the year list has entries,
                    // so they stay null when no closed days were edited.
                    newHolidays = new List<Dto.Holiday>();
                    newShopPlans = new List<Dto.ShopPlan>();
                    cancelHolidayShopPlans = new List<Dto.ShopPlan>();

                    /*計画時の休日設定を取得*/
                    /*編集時の情報*/
                    this.AddEditHolidayDictionary();

                    /*新規情報をDTOにセット*/
                    foreach (int year in this.valueChangedYearList)
                    {
                        /*元のデータ*/
                        Dto.Holiday oldHoliday = this.holidayDao.GetHoliday(year, false);
                        // The stored record of each changed year is read and checked for an error
                        // before anything is built from it. An error stops the whole update, so no
                        // partial record is sent.
                        if (this.holidayDao.IsError())
                        {
                            if (!SearchError(this.holidayDao))
                            {
                                Csys.SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                            }
                            return;
                        }

                        // The edits are applied to the object returned by Clone, month by month;
                        // newHolidays collects it for Update.
                        Dto.Holiday newHoliday = oldHoliday.Clone();

                        for (int month = 1; month <= 12; month++)
                        {
                            // Each month's edited flags are compared with the loaded flags for the
                            // same month, looked up with the same year text and month - 1 index.
                            VirtualHolidayFlag editHolidayFlag = this.editVirtualHolidayDictionary[year.ToString()][month - 1];
                            VirtualHolidayFlag pastVirtualHolidayFlag = null;
                            if (this.pastVirtualHolidayDictionary.ContainsKey(year.ToString()))
                            {
                                pastVirtualHolidayFlag = this.pastVirtualHolidayDictionary[year.ToString()][month - 1];
                            }
                            // A year or month with no loaded flags is compared against an empty
                            // VirtualHolidayFlag; this uses the same fallback as the read-only
                            // strip.
                            if (pastVirtualHolidayFlag == null)
                            {
                                pastVirtualHolidayFlag = new VirtualHolidayFlag();
                            }

                            /*編集した休日フラグ*/
                            HolidayFlag editHolidayFlags = editHolidayFlag.HolidayFlag;
                            /*編集対象の月を取得*/
                            HolidayFlag workHolidayFlags = newHoliday.GetMonthHolidayFlag(month);

                            /*編集した休日フラグと照らし合わせて計算*/
                            for (int day = 1; day <= 31; day++)
                            {
                                /*仮に休日だった*/
                                if (editHolidayFlags.IsHoliday(day))
                                {
                                    /*過去が「なし」*/
                                    if (pastVirtualHolidayFlag.PlanHolidayFlag.IsNone(day))
                                    {
                                        /*休日 = yes*/
                                        workHolidayFlags.SetHoliday(day);
                                    }
                                    else if (pastVirtualHolidayFlag.PlanHolidayFlag.IsCancelHoliday(day))
                                    {
                                        /*休日 = yes*/
                                        workHolidayFlags.SetHoliday(day);

                                        //休日キャンセル
                                        DateTime oneDay = new DateTime(year, month, day);

                                        // The day was a cancelled holiday and is now closed again.
                                        // The holiday bit is set, and a CancelHoliday plan for
                                        // that day goes to cancelHolidayShopPlans, Update's fifth
                                        // argument, with no sequence.
                                        Dto.ShopPlan shopPlan = new Dto.ShopPlan(
                                            oneDay,
                                            oneDay,
                                            ShopPlanKind.CancelHoliday,
                                            ShopPlanReasonKind.None);
                                        cancelHolidayShopPlans.Add(shopPlan);
                                    }
                                    /*休日キャンセルがあり、休日はない*/
                                    else if (!pastVirtualHolidayFlag.IsVirtualHolidayGroup(day)
                                        && !pastVirtualHolidayFlag.PlanHolidayFlag.IsCancelBusiness(day))
                                    {
                                        DateTime oneDay = new DateTime(year, month, day);
                                        // The day is now closed, the loaded state did not count it
                                        // as a holiday, and no business cancellation was in place.
                                        // It gets a new CancelBusiness plan with the next sequence
                                        // number in newShopPlans.
                                        Dto.ShopPlan shopPlan = new Dto.ShopPlan(
                                            oneDay,
                                            oneDay,
                                            ShopPlanKind.CancelBusiness,
                                            ShopPlanReasonKind.None);
                                        shopPlan.Sequence = newSequence;
                                        newShopPlans.Add(shopPlan);
                                        // Sequences are given out in order. Example: if
                                        // GetNewSequence returned 40, the first two new plans get
                                        // 40 and 41, and the counter ends at 42.
                                        newSequence++;
                                    }
                                }
                                else if (editHolidayFlags.IsBusinessGroup(day))
                                {
                                    /*過去が「なし」*/
                                    if (pastVirtualHolidayFlag.PlanHolidayFlag.IsNone(day))
                                    {
                                        /*休日 = None*/
                                        workHolidayFlags.ClearHoliday(day);
                                    }
                                    else if (pastVirtualHolidayFlag.PlanHolidayFlag.IsCancelBusiness(day))
                                    {
                                        //営業キャンセル
                                        DateTime oneDay = new DateTime(year, month, day);

                                        // The day is open again and the loaded plan was a business
                                        // cancellation. That CancelBusiness plan is passed in
                                        // cancelHolidayShopPlans; the holiday bits are left as
                                        // they are.
                                        Dto.ShopPlan shopPlan = new Dto.ShopPlan(
                                            oneDay,
                                            oneDay,
                                            ShopPlanKind.CancelBusiness,
                                            ShopPlanReasonKind.None);
                                        cancelHolidayShopPlans.Add(shopPlan);
                                    }
                                    /*Noneの場合は何もしないよ*/
                                    /*営業キャンセルがあり、営業日ではない場合*/
                                    else if (!pastVirtualHolidayFlag.IsVirtualBusinessGroup(day)
                                        && !pastVirtualHolidayFlag.PlanHolidayFlag.IsCancelHoliday(day))
                                    {
                                        /*休日 = None*/
                                        workHolidayFlags.ClearHoliday(day);
                                        // The day is open, the loaded state did not count it as a
                                        // business day, and no holiday cancellation was in place.
                                        // Its holiday bit is cleared, and a new CancelHoliday plan
                                        // gets the next sequence number.
                                        DateTime oneDay = new DateTime(year, month, day);

                                        Dto.ShopPlan shopPlan = new Dto.ShopPlan(
                                            oneDay,
                                            oneDay,
                                            ShopPlanKind.CancelHoliday,
                                            ShopPlanReasonKind.None);
                                        shopPlan.Sequence = newSequence;
                                        newShopPlans.Add(shopPlan);
                                        newSequence++;
                                    }
                                }

                            }
                            // The changed month is written back into the record, so newHoliday
                            // ends with all twelve months filled.
                            newHoliday.SetMonthHolidayFlag(month, workHolidayFlags);
                        }
                        newHolidays.Add(newHoliday);
                    }
                }

                // All sections go in one call. If UpdateError reports a failure, none of the
                // caches below are refreshed and the form keeps the user's edits.
                this.shopDao.Update(
                    newShop,
                    newShopTimeList,
                    newHolidays,
                    newShopPlans,
                    cancelHolidayShopPlans);
                if (UpdateError(this.shopDao))
                {
                    /*何かエラーがあれば終了*/
                    return;
                }

                if (this.shopValueChanged)
                {
                    // The shared shop is replaced before InitializePanelData, because both tabs
                    // are redrawn from it.
                    Dsys.ResourceManager.Shop = newShop;
                }

                //基本営業時間
                if (this.shopTimeValueChanged)
                {
                    // The shop-time DAO is re-initialized so the schedule and the info tab's hours
                    // listing read the saved hours.
                    this.shopTimeDao.Initialize();
                }


                /*休日計画の変更があれば、スケジュールロジックを初期処理する。*/
                if (this.valueChangedYearList.Count > 0)
                {
                    /*スケジュールロジックの初期化*/
                    this.scheduleLogic.InitializeHolidays();
                }

                //基本処理
                this.Result = DetailResult.Updated;
                // The message is set before InitializePanelData, which does not clear it. It stays
                // visible until control_ValueChanged clears it on the next edit.
                this.messageKindLabel1.SetMessageType(Client.Controls.MessageType.Updated);
                this.InitializePanelData();

            }
            finally
            {
                this.EndCommunication();
            }
		}

		/// <summary>
		/// 基本情報から更新データを取得
		/// </summary>
		/// <returns></returns>
		private Dto.Shop GetBasePanelValue()
		{
            // Fields the user cannot edit, such as the code and the start date, come unchanged
            // from the shared shop's Clone result. Only the six editable fields are replaced.
            Dto.Shop shop = Dsys.ResourceManager.Shop.Clone();

            shop.KanaName = this.shopKanaControl.Text;
            shop.Name = this.shopNameTextBox.Text;
            shop.Address = this.addressControl.GetAddress();
            shop.Tel = this.telTextBox.GetTel();
            shop.Fax = this.faxTextBox.GetTel();
            shop.EMail = this.mailControl.GetMail();

			return shop;
		}

        /// <summary>
        /// 営業時間の取得
        /// </summary>
        /// <returns></returns>
        private IList<Dto.ShopTime> GetShopTimeList()
        {
            // The weekday-specific times come from the panel. Two base entries are added to the
            // same list, so the list holds the panel's entries plus two.
            IList<Dto.ShopTime> shopTimeList = this.timeSchedulePanel1.GetShopTimeList();

            Dto.ShopTime baseBusinessShopTime = new Dto.ShopTime();
            baseBusinessShopTime.StartTime = this.baseTimeRange.Start;
            baseBusinessShopTime.EndTime = this.baseTimeRange.End;
            baseBusinessShopTime.WeekKind = WeekKind.Base.Clone();
            baseBusinessShopTime.BRKind = BusinessReserveKind.Business.Clone();

            // The reserve entry is built from the business entry with only BRKind changed, so both
            // base entries carry the start and end from baseTimeRange.
            Dto.ShopTime baseReserveShopTime = baseBusinessShopTime.Clone();
            baseReserveShopTime.BRKind = BusinessReserveKind.Reserve.Clone();

            shopTimeList.Add(baseBusinessShopTime);
            shopTimeList.Add(baseReserveShopTime);

            return shopTimeList;
        }
		#endregion
		#region 祝日テストボタン
		private void testButton_Click(object sender, EventArgs e)
		{
			int whichIndex = int.Parse((sender as Client.Controls.Button).Tag.ToString());

			bool selectFlag = false;

			if (whichIndex == 7)
			{
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
				{
                    if (!calendar.IsHolidaySelect())
					{
						selectFlag = true;
						break;
					}
				}
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
				{
                    calendar.SetHolidaySelect(selectFlag,true);
				}
			}
			else
			{
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
				{
                    if (!calendar.IsWeekSelect(whichIndex))
					{
						selectFlag = true;
						break;
					}
				}
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
				{
                    calendar.SetWeekSelect(whichIndex, selectFlag,true);
				}
			}
        }

        /// <summary>
        /// 祝日等を選択する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void weekButton1_WeekButtonClick(object sender, Client.ComponentModel.WeekKindClickEventArgs e)
        {
            // Index 7 stands for holidays, which use the holiday selection methods. Any other
            // index is a weekday passed to the week selection methods.
            int whichIndex = e.WeekIndex;

            // Selection is toggled across all six calendars. If any calendar is not fully
            // selected, every calendar is selected; only when all six are already selected is the
            // selection cleared. Example: five of six selected gives true, which selects all six.
            bool selectFlag = false;

            if (whichIndex == 7)
            {
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
                {
                    if (!calendar.IsHolidaySelect())
                    {
                        selectFlag = true;
                        break;
                    }
                }
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
                {
                    calendar.SetHolidaySelect(selectFlag, true);
                }
            }
            else
            {
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
                {
                    if (!calendar.IsWeekSelect(whichIndex))
                    {
                        selectFlag = true;
                        break;
                    }
                }
                foreach (Client.Controls.Calendar3 calendar in this.editCalendars)
                {
                    calendar.SetWeekSelect(whichIndex, selectFlag, true);
                }
            }
        }

        #region 月カレンダー戻り進みボタン処理

        /// <summary>
        /// 月カレンダーを指定した月にセットする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void beforeLRButton_LCRClick(object sender, CompModel.LCRClickEventArgs e)
        {
            // Both tabs' button sets are wired to this handler, so the active tab decides the
            // strip: index 0, the info tab, moves the read-only calendars, and any other index
            // moves the edit calendars.
            Client.Controls.Calendar3[] calendars = (this.r2Tab1.ActiveIndex == 0)
                    ? this.readOnlyCalendars
                    : this.editCalendars;
            this.BeginCommunication();
            try
            {
                // Left (前年) moves the strip back 12 months and Right (前３ヶ月) moves it back 3;
                // ChangeCalendars can handle offsets of up to 12 in either direction.
                if (e.LCR == CompModel.LCRClickEventArgs.LCRType.Left)
                {
                    this.ChangeCalendars(calendars, -12);
                }
                else if (e.LCR == CompModel.LCRClickEventArgs.LCRType.Right)
                {
                    this.ChangeCalendars(calendars, -3);
                }
            }
            finally
            {
                this.EndCommunication();
            }
        }

        /// <summary>
        /// 月カレンダーを指定した月にセットする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void thisMonthLCRButton_LCRClick(object sender, CompModel.LCRClickEventArgs e)
        {
            Client.Controls.Calendar3[] calendars = (this.r2Tab1.ActiveIndex == 0)
                    ? this.readOnlyCalendars
                    : this.editCalendars;
            this.BeginCommunication();
            try
            {
                switch (e.LCR)
                {
                    case CompModel.LCRClickEventArgs.LCRType.Left:
                        // Left and right step by one month; centre goes back to the default start,
                        // last month, the same start InitializePanelData uses.
                        this.ChangeCalendars(calendars, -1);
                        break;
                    case CompModel.LCRClickEventArgs.LCRType.Center:
                        DateTime targetDate = DateTime.Today.AddMonths(-1); //先月
                        this.SetCalendars(calendars, targetDate.Year, targetDate.Month);
                        break;
                    case CompModel.LCRClickEventArgs.LCRType.Right:
                        this.ChangeCalendars(calendars, 1);
                        break;
                }
            }
            finally
            {
                this.EndCommunication();
            }

        }

        /// <summary>
        /// 月カレンダーを指定した月にセットする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void afterLRButton_LCRClick(object sender, CompModel.LCRClickEventArgs e)
        {
            Client.Controls.Calendar3[] calendars = (this.r2Tab1.ActiveIndex == 0)
                    ? this.readOnlyCalendars
                    : this.editCalendars;
            this.BeginCommunication();
            try
            {
                // Left (翌３ヶ月) moves the strip forward 3 months and Right (翌年) forward 12; this
                // mirrors beforeLRButton_LCRClick.
                if (e.LCR == CompModel.LCRClickEventArgs.LCRType.Left)
                {
                    this.ChangeCalendars(calendars, 3);
                }
                else if (e.LCR == CompModel.LCRClickEventArgs.LCRType.Right)
                {
                    this.ChangeCalendars(calendars, 12);
                }
            }
            finally
            {
                this.EndCommunication();
            }
        }

        #endregion

        #region 更新メニュー処理

        /// <summary>
        /// 元に戻す：編集中の定休日設定を破棄する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void returnButton_Click(object sender, EventArgs e)
        {
            this.BeginCommunication();
            try
            {
                /*カレンダー初期値*/
                DateTime targetDate = DateTime.Today.AddMonths(-1); //先月
                int virtualYear = (targetDate.Month <= 6 ? targetDate.Year : targetDate.Year + 1);
                // Both dictionaries are fetched again with the same rule InitializePanelData uses,
                // so every closed-day edit is dropped, including edits to months not on screen.
                this.pastVirtualHolidayDictionary = this.scheduleLogic.GetVirtualHolidayFlagDictionary(targetDate.Year, virtualYear);
                this.editVirtualHolidayDictionary = this.scheduleLogic.GetVirtualHolidayFlagDictionary(targetDate.Year, virtualYear);

                /*編集中のカレンダーの値をクリア*/
                this.valueChangedYearList.Clear();
                // The lists are cleared before SetCalendars below. Otherwise
                // AddEditHolidayDictionary would copy the discarded calendar state back into the
                // fresh edit dictionary.
                this.valueChangedMonthList.Clear();

                // Only closed-day edits are undone. If shop or hours changes are still pending,
                // the form stays changed and Update stays enabled.
                this.valueChanged = (this.shopValueChanged || this.shopTimeValueChanged);
                if (!this.valueChanged)
                {
                    defaultMenu.SetMenuEnabled(Client.Controls.DefaultMenu.MenuType.Update, false);
                }

                //編集タブのみ再描画
                this.SetCalendars(this.editCalendars, this.calendar1.Year, this.calendar1.Month);
            }
            finally
            {
                this.EndCommunication();
            }
        }

        #endregion

        /// <summary>
        /// 店舗パスワードの編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void passwordEditButton_Click(object sender, EventArgs e)
        {
            // The password dialog runs modally between BeginInitialize and EndInitialize; it does
            // not set any of this form's change flags.
            this.BeginInitialize();
            try
            {
                ShopPasswordForm shopPasswordForm = new ShopPasswordForm();
                shopPasswordForm.ShowDialog();
            }
            finally
            {
                this.EndInitialize();
            }

        }

        /// <summary>
        /// 編集タブと参照タブを切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void r2Tab1_PanelIndexChanged(object sender, EventArgs e)
        {
            // The tab switch can leave the new panel above the message label, which belongs to the
            // form; bringing the label to the front keeps it visible.
            this.messageKindLabel1.BringToFront();
        }

        #region バックアップ処理
        /// <summary>
        /// バックアップ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSS1_Click(object sender, EventArgs e)
        {
            // Initialize hides this button, so this handler runs only if the button is made
            // visible again elsewhere.
            this.BeginInitialize();
            try
            {
                Cloud.SalonFactory.Main.Exports.BackupForm form = new Cloud.SalonFactory.Main.Exports.BackupForm(Cloud.SalonFactory.Main.Exports.BackupForm.FormMode.Nomal);
                // A form that fails to initialize is not shown. Returning inside the try still
                // runs EndInitialize.
                if (form.IsInitializeError())
                {
                    return;
                }
                form.ShowDialog();
            }
            finally
            {
                this.EndInitialize();
            }
        }

        /// <summary>
        /// メール通知画面を呼び出す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSS2_Click(object sender, EventArgs e)
        {
            // Initialize also hides this button; this handler uses the same check-then-show
            // pattern as the backup handler.
            this.BeginInitialize();
            try
            {
                ReportMailForm form = new ReportMailForm();
                if (form.IsInitializeError())
                {
                    return;
                }
                form.ShowDialog();
            }
            finally
            {
                this.EndInitialize();
            }
        }
        #endregion
        #endregion
    }
}
