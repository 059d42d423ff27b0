/*
 * Edits the analysis settings record: calendar or fiscal year with its start month, first weekday,
 * first-week rule, same-weekday or same-date comparison, and lost-customer day count. The
 * constructor loads the record through AnalyzeSettingDao, and a null cache puts the form in New
 * mode, otherwise Update. SetControl shows the values before SetEvent attaches change handlers, so
 * loading does not count as an edit. The first edit enables the menu, and a menu click runs
 * Process, which saves the controls as a DTO, refreshes the cache and disables the menu until the
 * next edit.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Analyzes {
    /// <summary>
    /// 分析設定画面クラス
    /// </summary>
    public partial class AnalyzeSettingForm : SalonFactoryDetailFormBase {
        /// <summary>
        /// 分析設定Dao
        /// </summary>
        private AnalyzeSettingDao analyzeSettingDao;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AnalyzeSettingForm() {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {

            SuspendLayout();

            // 画面初期化
            this.InitializeForm(Text);

            // 各マスタを初期化
            analyzeSettingDao = AnalyzeSettingDao.Create();

            // 各マスタバージョンチェック
            if (this.CheckInitializeError(analyzeSettingDao)) {
                // When the DAO fails its check, the form stays without mode, menu items, combo
                // data or values.
                return;
            }

            // モード設定
            mode = analyzeSettingDao.Cache == null ? DetailMode.New : DetailMode.Update;

            // メニュー設定
            this.defaultMenu.AddItem(DefaultMenu.MenuType.CONTROL);
            // CONTROL is shown only in New mode and EDIT only in Update mode; both start disabled
            // because nothing has been edited yet.
            this.defaultMenu.AddItem(DefaultMenu.MenuType.EDIT);
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.CONTROL, false);
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.EDIT, false);
            this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.CONTROL, mode == DetailMode.New);
            this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.EDIT, mode == DetailMode.Update);

            // コンボボックス設定
            dayNameComboBox.DisplayMember = "Name";
            dayNameComboBox.ValueMember = "Kind";
            // Must be bound before SetControl, which selects an item by its Kind value.
            dayNameComboBox.DataSource = WeekStartDayKind.GetWeekStartDayKinds();

            // 画面にレコード表示
            SetControl(analyzeSettingDao.Cache);

            // イベント設定
            SetEvent();

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 画面＜−−＞DTO
        /// </summary>
        private void SetControl(AnalyzeSetting dto) {

            // メッセージ
            this.messageKindLabel.MessageTypeClear();

            // 画面にレコード表示
            if (dto == null) {

                // 新規登録時
                this.yearRadio.Checked = true;
                // Setting yearRadio above fires yearKindRadio_CheckedChanged, which the designer
                // wires earlier, so the month box is already disabled and its designer value of 12
                // is replaced with 1.
                this.fiscalStartMonthNumeric.Value = 1;
                this.dayNameComboBox.SelectedValue = "0";
                this.firstRadio.Checked = true;
                this.weekRadio.Checked = true;
                // Default threshold is 180 days, inside the box's range of 1 to 1000.
                this.lostDaysNumeric.Value = 180;

            } else {

                // 修正時
                this.yearRadio.Checked = dto.YearKind.IsSameKind(YearKind.Year);
                // Both radios in each group are set from the stored kind, so the group matches the
                // record and the year handler refreshes the labels.
                this.fiscalRadio.Checked = dto.YearKind.IsSameKind(YearKind.Fiscal);
                this.fiscalStartMonthNumeric.Value = dto.YearStartMonth;
                this.dayNameComboBox.SelectedValue = dto.WeekStartDayKind.Kind;
                this.firstRadio.Checked = dto.WeekStartKind.IsSameKind(WeekStartKind.One);
                this.fourRadio.Checked = dto.WeekStartKind.IsSameKind(WeekStartKind.Four);
                this.sevenRadio.Checked = dto.WeekStartKind.IsSameKind(WeekStartKind.Seven);
                this.weekRadio.Checked = dto.CompareKind.IsSameKind(CompareKind.Week);
                this.dayRadio.Checked = dto.CompareKind.IsSameKind(CompareKind.Day);
                this.lostDaysNumeric.Value = dto.LostDays;
            }
        }

        /// <summary>
        /// イベント設定
        /// </summary>
        private void SetEvent() {
            // Attached only after SetControl has filled the controls, so the initial load does not
            // enable the menu.
            this.yearRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.fiscalRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.fiscalStartMonthNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.dayNameComboBox.SelectedValueChanged += new EventHandler(this.value_Changed);
            this.firstRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.fourRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.sevenRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.weekRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.dayRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.lostDaysNumeric.ValueChanged += new EventHandler(this.value_Changed);

        }

        /// <summary>
        /// 画面→DTO
        /// </summary>
        private AnalyzeSetting ReadFormValue() {

            AnalyzeSetting dto = new AnalyzeSetting();

            dto.CompareKind = this.weekRadio.Checked ? CompareKind.Week : CompareKind.Day;
            dto.LostDays = (int)this.lostDaysNumeric.Value;
            // The stored first weekday is the combo's Kind value as a string.
            dto.WeekStartDayKind.Kind = this.dayNameComboBox.SelectedValue.ToString();
            // firstRadio gives One, fourRadio gives Four, and anything else falls through to
            // Seven.
            dto.WeekStartKind = this.firstRadio.Checked ? WeekStartKind.One : this.fourRadio.Checked ? WeekStartKind.Four : WeekStartKind.Seven;
            dto.YearKind = this.yearRadio.Checked ? YearKind.Year : YearKind.Fiscal;
            // In calendar-year mode the month box is ignored: with yearRadio checked and the box
            // showing 4, the month is saved as 1.
            dto.YearStartMonth = this.yearRadio.Checked ? 1 : (int)this.fiscalStartMonthNumeric.Value;

            return dto;
        }

        /// <summary>
        /// 登録・修正処理
        /// </summary>
        private void Process() {

            // 画面値取得
            AnalyzeSetting dto = ReadFormValue();

            // 修正時
            if (this.mode == DetailMode.Update) {
                // The update targets the row loaded into the DAO cache, which is reloaded after
                // each successful save.
                dto.RowID = analyzeSettingDao.Cache.RowID;
            }

            this.BeginCommunication();

            try {
                MessageType messageType;
                if (this.mode == DetailMode.New) {

                    // 分析設定登録処理
                    analyzeSettingDao.Insert(dto);

                    // On an insert error it returns early; the finally block still ends
                    // communication, and the menu stays enabled with valueChanged still true, so
                    // the user can retry.
                    if (InsertError(analyzeSettingDao)) {
                        return;
                    }

                    messageType = MessageType.Process;

                } else {

                    // 分析設定修正処理
                    analyzeSettingDao.Update(dto);

                    if (UpdateError(analyzeSettingDao)) {
                        return;
                    }

                    messageType = MessageType.Modify;

                }

                // 不活性
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.CONTROL, false);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.EDIT, false);

                // 新規登録時は修正にして、登録削除を不可視
                if (mode == DetailMode.New) {
                    defaultMenu.SetMenuVisible(DefaultMenu.MenuType.CONTROL, false);
                    defaultMenu.SetMenuVisible(DefaultMenu.MenuType.EDIT, true);
                    // After the first insert the form acts as an edit form, so the next save goes
                    // through Update using the RowID from the reloaded cache.
                    this.mode = DetailMode.Update;
                }

                // キャッシュ更新
                analyzeSettingDao.Initialize();

                // メッセージ
                this.messageKindLabel.SetMessageType(messageType);

                // Clearing the flag lets the next edit enable the menu and clear the message
                // again.
                this.valueChanged = false;

            } finally {
                this.EndCommunication();
            }
        }

        /// <summary>
        /// 項目値変更
        /// </summary>
        private void value_Changed(object sender, EventArgs e) {

            // Only the first change after a load or save does any work; later changes find the
            // menu already enabled.
            if (this.valueChanged) {
                return;
            }

            // 活性
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.CONTROL, true);
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.EDIT, true);

            // メッセージ削除
            this.messageKindLabel.MessageTypeClear();
            this.valueChanged = true;
        }

        /// <summary>
        /// メニュークリック
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e) {

            // Both "IN" and "UP" go to Process, which picks insert or update from the current
            // mode, not from the menu ID.
            switch (e.Id) {
                case "CL":

                    this.Close();
                    break;
                case "IN":
                case "UP":

                    this.Process();
                    break;
            }
        }

        /// <summary>
        /// 年が選択された場合
        /// </summary>
        private void yearKindRadio_CheckedChanged(object sender, EventArgs e) {

            // 年度の場合
            fiscalStartMonthNumeric.Enabled = fiscalRadio.Checked;

            // 年度指定時の文言変更
            label4.Text = yearRadio.Checked ? "年の最初の週" : "年度の最初の週";
            // The labels switch between year and fiscal-year wording, and the start-month box is
            // editable only while fiscalRadio is checked.
            firstRadio.Text = yearRadio.Checked ? "年開始月１日から開始" : "年度開始月１日から開始";
        }

    }
}
