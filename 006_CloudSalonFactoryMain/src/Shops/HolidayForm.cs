/*
 * Lets the user view and edit the closed days of one year. The displayed year is held only in the
 * year label, and Search loads that year's Holiday through the DAO into the calendar control, then
 * clears the change flag and disables the Update menu item. Edits made in the calendar, or with
 * the weekday buttons, set the flag and enable Update, and UpdateHoliday writes the edited data
 * back. Reloading and changing the year first go through ValueChangedCancelCheck, so pending edits
 * are not dropped silently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Shops.Controls;

namespace Cloud.SalonFactory.Main.Shops
{
    /// <summary>
    /// HolidayForm : SalonFactoryDetailFormBase
    /// </summary>
    public partial class HolidayForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// Holds the last loaded or saved data, which is the base that UpdateHoliday clones before
        /// each save.
        /// </summary>
        private HolidayDao holidayDao = HolidayDao.Create();
        private Holiday holiday = new Holiday();

        //プロパティ

        /// <summary>
        /// 表示している年
        /// </summary>
        private int Year
        {
            get
            {
                // The label text is the only store of the year, so this throws if the label holds
                // anything that is not an integer.
                return int.Parse(yearLabel.Text);
            }
            set
            {
                yearLabel.Text = value.ToString();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HolidayForm()
            : this(DateTime.Today.Year)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="year"></param>
        public HolidayForm(int year)
        {
            // This must run before the Year setter, because the setter writes to yearLabel, which
            // InitializeComponent creates.
            InitializeComponent();
            Year = year;
            this.Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            SuspendLayout();
            this.InitializeForm();

            defaultMenu.AddItem(DefaultMenu.MenuType.ReShow);
            defaultMenu.AddItem(DefaultMenu.MenuType.Update);
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

            // The year handler unboxes Tag with an int cast, so these tags must be boxed ints and
            // not the string tags the weekday buttons use.
            beforeYearButton.Tag = -1;
            nextYearButton.Tag = 1;

            holidayControl.SetYear(Year);
            holidayControl.SetMultiSelect(true);
            holidayControl.SetSelectColor(Color.Pink);

            this.Search();

            // This handler is attached only after the first Search, so anything that load does to
            // the control happens before the handler is listening.
            holidayControl.ValueChanged += control_ValueChanged;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// アイテムが選択されたときのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void control_ValueChanged(object sender, DateClickEventArgs e)
        {
            // After the first edit, further change events do nothing until Search or UpdateHoliday
            // clears the flag.
            if (valueChanged == true)
            {
                return;
            }
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            valueChanged = true;
        }

        /// <summary>
        /// メニューがクリックされた
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            if (e.Id == "SH")
            {

                // A No answer keeps the unsaved edits on screen and skips the reload.
                if (DialogResult.No == this.ValueChangedCancelCheck())
                {
                    return;
                }

                this.Search();
                return;
            }
            if (e.Id == "UP")
            {

                this.UpdateHoliday();
                return;
            }
            if (e.Id == "CL")
            {
                this.Close();
            }
        }

        /// <summary>
        /// 年を増減変更したときのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void year_ChangeEvent(object sender, EventArgs e)
        {
            if (DialogResult.No == this.ValueChangedCancelCheck())
            {
                return;
            }
            int yearDelta = (int)(sender as Cloud.SalonFactory.Client.Controls.Button).Tag;
            // For example, 2024 with the previous-year tag of -1 becomes 2023, and that year is
            // then loaded.
            Year = int.Parse(yearLabel.Text) + yearDelta;
            this.Search();
        }

        /// <summary>
        /// 指定曜日が休みを選択したときのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dayNameButton_Click(object sender, EventArgs e)
        {
            // The tags run from "0" for Sunday to "6" for Saturday, for example "5" for Friday.
            int dayOfWeek = int.Parse((sender as Cloud.SalonFactory.Client.Controls.Button).Tag.ToString());
            holidayControl.SetWeekHoliday(dayOfWeek);
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            // This sets the flag directly instead of waiting for the control's ValueChanged event.
            valueChanged = true;
        }

        /// <summary>
        /// 指定年の休業日一覧を表示
        /// </summary>
        private void Search()
        {
            BeginCommunication();
            try
            {
                Holiday loaded = holidayDao.GetHoliday(Year, false);
                // On a null result the control, the stored data and the change flag are all left
                // as they were.
                if (loaded == null)
                {
                    return;
                }
                holiday = loaded;
                // The old days are cleared before the year and the new data are applied, so marks
                // from the previous year do not carry over.
                holidayControl.ClearHoliday();
                holidayControl.SetYear(Year);
                holidayControl.SetHoliday(holiday);
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                valueChanged = false;
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 休業データ更新
        /// </summary>
        private void UpdateHoliday()
        {
            // The edits go onto a clone, so the field keeps the last saved state if the update
            // fails and returns early.
            Holiday holiday = holidayControl.GetHoliday(this.holiday.Clone());
            BeginCommunication();
            try
            {
                holidayDao.Update(holiday);
                if (UpdateError(holidayDao))
                {
                    return;
                }
                // The field is replaced only after a successful update.
                this.holiday = holiday;
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                valueChanged = false;
            }
            finally
            {
                EndCommunication();
            }
        }
    }
}
