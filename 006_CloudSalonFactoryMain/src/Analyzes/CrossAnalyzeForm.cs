/*
 * Runs a cross sales analysis. The user picks a row kind, a column kind, a period and comparison
 * options, and Search lays the results from crossAnalyzeDao out as a grid with two header levels.
 * Search checks the pair and the period length, sends the period from GetDateRange and the field
 * lists from SetFieldCols, then walks the row and column entries in step with the results. It
 * fills in values, shares and previous-period ratios, and sums row totals itself when none was
 * returned. The combo box handler keeps the date controls and comparison options in line with the
 * chosen kinds. Favorites round-trip the conditions through GetCrossFavorite and SetCrossFavorite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Options;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;
using MathUtil = Cloud.Commons.MathUtil;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// クロス集計画面
    /// </summary>
    public partial class CrossAnalyzeForm : SalonFactoryFormBase
    {
        // 列の合計・項目なし列のフィールドコード
        // 鬼門なので、変更しないでください。
        private const string CROSS = "x";
        /// <summary>
        /// Search builds each cell key as rowKey + CROSS + colKey and compares it with a result's
        /// GroupText. NULL is the key of the unknown entry and SUM the key of every total entry, so
        /// the grand total of one past level carries the GroupText "*x*". The same texts are used
        /// to find the grand totals in totalDataList, so all of these places must agree with what
        /// the query returns.
        /// </summary>
        private const string NULL = "?";
        private const string SUM = "*";

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CrossAnalyzeForm ()
        {
            // InitializeComponent has to run first because Initialize reads, rebinds and restyles
            // the controls it creates.
            InitializeComponent();
            Initialize();
        }

        #region メンバー
        /// <summary>
        /// Private copy of the cached analysis settings, made in Initialize. It turns dates into
        /// year-week values, both when the week range control is filled and when GetDays builds
        /// week keys.
        /// </summary>
        private AnalyzeSetting analyzeSetting;
        /// <summary>
        /// Each data access object is created once per form and reused by Initialize, Search and
        /// GetItemKinds. Errors are read back from the object itself through CheckInitializeError
        /// or IsError after a call.
        /// </summary>
        private CrossAnalyzeDao crossAnalyzeDao = CrossAnalyzeDao.Create();
        private AnalyzeRangeDao analyzeRangeDao = AnalyzeRangeDao.Create();
        private CommonNameDao commonNameDao = CommonNameDao.Create();
        private EmployeeDao employeeDao = EmployeeDao.Create();
        private MenuDao menuDao = MenuDao.Create();

        /// <summary>
        /// Set at the end of the first Search that gets results. displaySettingButton_Click
        /// rebuilds the grid after a field change only when this is true, so changing fields alone
        /// never runs a query.
        /// </summary>
        private bool searched;

        /// <summary>
        /// Menus offered as entries for the menu kind. Initialize loads them, and
        /// ShowMenuSettingForm replaces them with the list returned by MenuSettingForm when the
        /// user confirms.
        /// </summary>
        private IList<Menu> menuList;
        /// <summary>
        /// These three lists are kept in step, position for position, by SetFieldCols. They hold
        /// the favorite codes used by GetCrossFavorite, then the field names sent to
        /// crossAnalyzeDao and the names read back from it. They stay null until SetFieldCols first
        /// runs.
        /// </summary>
        private IList<string> fieldCodeList;
        private IList<string> sqlFieldList;
        private IList<string> receiveFieldList;
        private Dictionary<string, string> colHeaderDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Helper that puts an edit button item on the grid; it is created in
        /// DesignCrossAnalyzeSpread.
        /// </summary>
        private SpreadCellButton cellButton;
        /// <summary>
        /// The favorite last saved or loaded. The overwrite button is enabled only while this is
        /// non-null, so favoriteOverwriteButton_Click can pass it on without a null check.
        /// </summary>
        private CrossFavorite loadedCrossFavorite;

        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初期化

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            {
                // Starts from a clone of the cached settings, or from defaults when no cache
                // exists, so later week conversions work on the form's own copy.
                AnalyzeSettingDao dao = AnalyzeSettingDao.Create();

                analyzeSetting = dao.Cache == null ? new AnalyzeSetting() : dao.Cache.Clone();
            }

            // Layout stays suspended for the whole setup and is resumed at the end. The many
            // visibility, size and binding changes below then cause a single layout pass.
            SuspendLayout();
            InitializeForm(Text);
            InitializeSpread(crossAnalyzeSpread);
            // Runs after InitializeSpread, so the cross-table styling here is applied on top of
            // the shared spread defaults.
            DesignCrossAnalyzeSpread();

            // Both the default and the selected range kind start as Between, one of the two range
            // kinds Search accepts when a year-based kind is chosen.
            dateYMDRangeControl2.DefaultDRangeKind = DRangeKind.Between;
            dateYMDRangeControl2.SelectedDRangeKind = DRangeKind.Between;

            // 子画面にオプション情報を引き継ぐ
            title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();
            // The export button depends on the export option being available and on the current
            // user's export authorization flag.
            exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(2);

            // ドロップダウンリストを作成
            IList<CrossAnalyzeKind> yearCrossAnalyzeKinds = CrossAnalyzeKind.YearCrossAnalyzeKinds;
            // Free-item kinds get their configured display name from commonNameDao before the
            // lists are bound, so the combo boxes show those names. Initialization stops at the
            // first DAO error reported by CheckInitializeError.
            foreach (CrossAnalyzeKind kind in yearCrossAnalyzeKinds) {
                if (kind.IsFreeItem()) {
                    kind.FreeItemName = commonNameDao.GetFreeItemName(kind, false);
                }
            }
            if (CheckInitializeError(commonNameDao)) {
                return;
            }

            IList<CrossAnalyzeKind> noneCrossAnalyzeKinds = CrossAnalyzeKind.NoneCrossAnalyzeKinds;
            foreach (CrossAnalyzeKind kind in noneCrossAnalyzeKinds) {
                if (kind.IsFreeItem()) {
                    kind.FreeItemName = commonNameDao.GetFreeItemName(kind, false);
                }
            }
            if (CheckInitializeError(commonNameDao)) {
                return;
            }

            // The vertical box starts with YearCrossAnalyzeKinds and the horizontal box with
            // NoneCrossAnalyzeKinds. changeButton_Click swaps the two lists, so each list is bound
            // to exactly one side at any time.
            verticalAnalyzeComboBox.DataSource = yearCrossAnalyzeKinds;
            horizontalAnalyzeComboBox.DataSource = noneCrossAnalyzeKinds;

            // The menu DTOs are copied into a typed list, which GetItemKinds reads and
            // MenuSettingForm edits.
            IList<IDto> dtos = menuDao.GetDtoList();
            if (CheckInitializeError(menuDao)) {
                return;
            }
            menuList = new List<Menu>();
            foreach (Menu dto in dtos) {
                menuList.Add(dto);
            }

            // The result caption stays empty and overwriting stays disabled until a search or a
            // favorite gives them something to show.
            conditionLabel.Text = "";
            favoriteOverwriteButton.Enabled = false;
            conditionLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
            countTitleLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;

            // Opens on today's date with the day-based range control. The week control stays
            // hidden until a week kind is chosen.
            dateYMDRangeControl2.SetToday();
            yearWeekRangeControl2.Visible = false;
            dateYMDRangeControl2.SetRangeKind(DRangeKind.Between);
            ymwdCheckControl.SetKind(YMWDKind.Year);
            // Calling the handler directly sets the comparison checkbox captions for the year unit
            // on first display, before any user change.
            ymwdCheckControl_CheckedChanged(ymwdCheckControl, EventArgs.Empty);
            ResumeLayout(false);
            PerformLayout();
        }

        #region FPの初期化メソッド

        /// <summary>
        /// クロス集計一覧(FP)の初期化
        /// </summary>
        private void DesignCrossAnalyzeSpread ()
        {
            // Restyles the designer-built grid for the cross table: two header rows, two
            // row-header columns, and no cells until Search builds them.
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();

            crossAnalyzeSpread.About = "2.5.2012.2005";

            this.crossAnalyzeSpread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.crossAnalyzeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.crossAnalyzeSpread.BackColor = System.Drawing.Color.White;
            this.crossAnalyzeSpread.Name = "crossAnalyzeSpread";
            this.crossAnalyzeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crossAnalyzeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.crossAnalyzeSpread_Sheet1});
            this.crossAnalyzeSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.crossAnalyzeSpread.TabIndex = 13;

            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.crossAnalyzeSpread.TextTipAppearance = tipAppearance1;

            this.crossAnalyzeSpread_Sheet1.SheetName = "Sheet1";
            this.crossAnalyzeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.crossAnalyzeSpread_Sheet1.ColumnHeader.RowCount = 2;
            this.crossAnalyzeSpread_Sheet1.RowHeader.ColumnCount = 2;
            this.crossAnalyzeSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.crossAnalyzeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.crossAnalyzeSpread_Sheet1.ColumnCount = 0;
            this.crossAnalyzeSpread_Sheet1.RowCount = 0;
            this.crossAnalyzeSpread_Sheet1.ColumnHeader.DefaultStyle.CellType = null;
            this.crossAnalyzeSpread_Sheet1.RowHeader.DefaultStyle.BackColor = Color.Empty;
            // Header row 0 and row-header column 0 carry the column and row entry names, while row
            // 1 and column 1 carry the item and subject names. Each level gets its own shade.
            this.crossAnalyzeSpread_Sheet1.ColumnHeader.Rows[0].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
            this.crossAnalyzeSpread_Sheet1.ColumnHeader.Rows[1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
            this.crossAnalyzeSpread_Sheet1.RowHeader.Columns[0].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
            this.crossAnalyzeSpread_Sheet1.RowHeader.Columns[1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
            // Zero header height and width keep the headers out of sight until the first Search
            // sets them to 20, so the empty grid shows no header frame.
            this.crossAnalyzeSpread_Sheet1.ColumnHeader.Rows.Default.Height = 0;
            this.crossAnalyzeSpread_Sheet1.RowHeader.Columns.Default.Width = 0;

            // The vertical and horizontal caption labels appear only once Search has filled the
            // grid.
            verticalConditionLabel.Visible = false;
            horizontalConditionLabel.Visible = false;
            crossAnalyzeSpread_Sheet1.RowHeader.Visible = true;

            // The cell button helper is attached to this grid with an edit button item.
            cellButton = new SpreadCellButton(crossAnalyzeSpread);
            cellButton.AddItem(SpreadCellButton.ButtonType.Edit);
        }
        #endregion

        #endregion

        #region 集計条件初期化

        private void ConditionClear()
        {
        }
        #endregion

        #region ボタン処理

        /// <summary>
        /// メニュー処理です。
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">イベント データ</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the close item is handled, and it closes the form.
            switch (e.Id)
            {
                case "CL": // 「閉じる」ボタン
                    Close();
                    break;
            }
        }

        /// <summary>
        /// True only while changeButton_Click is swapping the lists.
        /// CrossAnalyzeComboBox_SelectedValueChanged then ignores the in-between states where both
        /// boxes briefly hold the same list.
        /// </summary>
        private bool isChanging;

        private void changeButton_Click(object sender, EventArgs e)
        {
            isChanging = true;
            // The vertical list and its selection are set aside before being overwritten, and are
            // then given to the horizontal box. A null selection is passed on as an empty string.
            object tempDataSource = verticalAnalyzeComboBox.DataSource;
            object tempSelectedValue = verticalAnalyzeComboBox.SelectedValue;

            verticalAnalyzeComboBox.DataSource = horizontalAnalyzeComboBox.DataSource;
            verticalAnalyzeComboBox.SelectedValue = horizontalAnalyzeComboBox.SelectedValue != null ? horizontalAnalyzeComboBox.SelectedValue : "";

            horizontalAnalyzeComboBox.DataSource = tempDataSource;
            horizontalAnalyzeComboBox.SelectedValue = tempSelectedValue != null ? tempSelectedValue : "";

            isChanging = false;
        }
        #region 画面表示

        /// <summary>
        /// 画面表示処理
        /// </summary>
        private void verticalSettingButtonSS_Click(object sender, EventArgs e)
        {
            // Only the vertical kind is looked at. Time, age and price range kinds open the range
            // editor, the menu kind opens the menu picker, and any other kind does nothing.
            object value = verticalAnalyzeComboBox.SelectedValue;
            CrossAnalyzeKind kind = CrossAnalyzeKind.None;
            kind.Kind = (string)value;
            switch (kind.Kind) {
                case "TR":
                    ShowRangeSettingForm(AnalyzeRangeKind.Time);
                    break;
                case "AR":
                    ShowRangeSettingForm(AnalyzeRangeKind.Age);
                    break;
                case "PR":
                    ShowRangeSettingForm(AnalyzeRangeKind.TotalPrice);
                    break;
                case "ME":
                    ShowMenuSettingForm();
                    break;
            }
        }

        /// <summary>
        /// Ranges are not kept on this form. GetItemKinds reads them again from analyzeRangeDao at
        /// each Search, so changes made in the dialog show up on the next search. BeginInitialize
        /// and EndInitialize bracket the dialog, including the early return on an initialization
        /// error.
        /// </summary>
        private void ShowRangeSettingForm(AnalyzeRangeKind kind)
        {
            BeginInitialize();
            try {
                AnalyzeRangeSettingForm form = new AnalyzeRangeSettingForm(kind);
                if (form.IsInitializeError()) {
                    return;
                }
                form.ShowDialog();
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// The current menu list is handed to the dialog and replaced only when the dialog closes
        /// with OK. Cancelling keeps the previous selection.
        /// </summary>
        private void ShowMenuSettingForm()
        {
            BeginInitialize();
            try {
                MenuSettingForm form = new MenuSettingForm(menuList);
                if (form.IsInitializeError()) {
                    return;
                }

                DialogResult result = form.ShowDialog();

                if (result == DialogResult.OK) {
                    menuList = form.MenuList;
                }
            }
            finally {
                EndInitialize();
            }
        }

        #endregion

        private void searchButton_Click(object sender, EventArgs e)
        {
            // Focus moves to the button first, so whichever control had focus gives it up before
            // any value is read.
            searchButton.Focus();

            // オプションチェック
            if (!ResourceManager.Option.IsAnalyzeAvailable()) {
                // Without the analysis option a lock form is shown, and this click ends without
                // searching even if the option becomes available there. The title is refreshed so
                // the next click sees the new state.
                BeginInitialize();
                try {
                    OptionLockForm optionLockForm = new OptionLockForm("ANA");
                    optionLockForm.ShowDialog();

                    title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();
                }
                finally {
                    EndInitialize();
                }
                return;
            }

            // 集計処理
            Search();
        }
        #endregion

        #region チェックボックス

        private void ymwdCheckControl_CheckedChanged(object sender, EventArgs e)
        {
            // A hidden control falls back to the year unit. The unit name is spliced into the
            // three comparison captions, so a name N gives 前N, 前々N and 前N比.
            YMWDKind ymwdKind = ymwdCheckControl.Visible
                    ? ymwdCheckControl.GetKind()
                    : YMWDKind.Year;

            string name = ymwdKind.Name;

            pastShowKind1CheckBox.Text = "前" + name;
            pastShowKind2CheckBox.Text = "前々" + name;
            pastPercentShowKindCheckBox.Text = "前" + name + "比";
        }
        #endregion

        #region クロス集計の新規保存・上書き保存・呼出

        /// <summary>
        /// お気に入り集計新規保存処理
        /// </summary>
        private void favoriteSaveButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try {
                // The current conditions are captured through GetCrossFavorite, which also
                // rebuilds the field lists. The registration form then saves them as a new
                // favorite.
                CrossAnalyzeConditionRegForm regForm = new CrossAnalyzeConditionRegForm(CrossAnalyzeConditionRegForm.FormMode.Save, GetCrossFavorite());
                if (regForm.IsInitializeError()) {
                    return;
                }
                regForm.ShowDialog();

                title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

                // Resultが Inserted ならクロス集計を読み込み
                if (regForm.Result == DetailResult.Inserted) {
                    // The newly inserted favorite becomes the one that the overwrite button writes
                    // to.
                    loadedCrossFavorite = regForm.CrossFavorite;
                }

                // お気に入り集計上書き保存ボタンの使用可能制御
                favoriteOverwriteButton.Enabled = (loadedCrossFavorite != null);
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// お気に入り集計上書き保存処理
        /// </summary>
        private void favoriteOverwriteButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try {
                CrossAnalyzeConditionRegForm regForm = new CrossAnalyzeConditionRegForm(CrossAnalyzeConditionRegForm.FormMode.Overwrite, GetCrossFavorite());
                if (regForm.IsInitializeError()) {
                    return;
                }
                // No dialog is shown here. The current conditions are written over
                // loadedCrossFavorite, which is non-null because this button is enabled only while
                // a favorite is loaded.
                regForm.InsertCrossFavorite(loadedCrossFavorite);

                title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

                // Resultが Inserted ならクロス集計を読み込み
                if (regForm.Result == DetailResult.Inserted) {
                    loadedCrossFavorite = regForm.CrossFavorite;
                }

                // お気に入り集計上書き保存ボタンの使用可能制御
                favoriteOverwriteButton.Enabled = (loadedCrossFavorite != null);
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// お気に入り集計呼出処理
        /// </summary>
        private void favoriteLoadButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try {
                // A chosen favorite is remembered and applied to the input controls. The grid is
                // not refreshed until the user searches again.
                CrossAnalyzeConditionForm form = new CrossAnalyzeConditionForm(null);
                if (form.IsInitializeError()) {
                    return;
                }
                form.ShowDialog();

                title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

                // 選択されたお気に入りを設定します。
                if (form.Result == DetailResult.Selected) {
                    loadedCrossFavorite = form.CrossFavorite;
                    SetCrossFavorite(loadedCrossFavorite);
                }

                // お気に入り集計上書き保存ボタンの使用可能制御
                favoriteOverwriteButton.Enabled = (loadedCrossFavorite != null);
            }
            finally {
                EndInitialize();
            }
        }
        #endregion

        private void dateRangeCheck_ValueChanged(object sender, EventArgs e)
        {
        }

        #region 集計処理

        /// <summary>
        /// 集計を行います。
        /// </summary>
        private void Search()
        {
            // クロス集計区分を取得
            CrossAnalyzeKind verticalAnalyzeKind = CrossAnalyzeKind.None;
            // Both kinds are read from the combo boxes. Free-item kinds fetch their display name
            // again, so captions and error texts use the configured name.
            verticalAnalyzeKind.Kind = (string)verticalAnalyzeComboBox.SelectedValue;
            if (verticalAnalyzeKind.IsFreeItem()) {
                verticalAnalyzeKind.FreeItemName = commonNameDao.GetFreeItemName(verticalAnalyzeKind, false);
            }
            CrossAnalyzeKind horizonalAnalyzeKind = CrossAnalyzeKind.None;
            horizonalAnalyzeKind.Kind = (string)horizontalAnalyzeComboBox.SelectedValue;
            if (horizonalAnalyzeKind.IsFreeItem()) {
                horizonalAnalyzeKind.FreeItemName = commonNameDao.GetFreeItemName(horizonalAnalyzeKind, false);
            }

            // 同じ項目をクロス検索できません。
            if (verticalAnalyzeKind.Kind == horizonalAnalyzeKind.Kind) {
                // A kind crossed with itself is refused before anything is queried.
                ShowToolTip("選択エラー", verticalAnalyzeKind.Name + "どうしでクロス集計することはできません。", horizontalAnalyzeComboBox, true);
                return;
            }

            // 対象期間
            DateRange dateRange = GetDateRange();

            // 年指定が入っていたら、チェック
            bool yearCheck = verticalAnalyzeKind.IsYear() || horizonalAnalyzeKind.IsYear();
            // Period limits apply only when a year-based kind is on either side. The period must
            // then be switched on, with the range kind Between or Only.
            if (yearCheck) {
                bool yearWeekCheck = (verticalAnalyzeKind.IsWeek() || horizonalAnalyzeKind.IsWeek());
                if (yearWeekCheck) {
                    YearWeekRange yearWeekTermRange = yearWeekRangeControl2.GetYearWeekRange();
                    // Week kinds take their range kind from the year-week control. dateRange is
                    // null when the period panel is unchecked, so an unchecked period is refused
                    // here as well.
                    if (dateRange == null || (!yearWeekTermRange.RangeKind.IsBetween() && !yearWeekTermRange.RangeKind.IsOnly())) {
                        ShowToolTip("選択エラー", verticalAnalyzeKind.Name + "をクロス集計するときは、集計対象期間を「から」または「のみ」で指定してください。", yearWeekRangeControl2, true);
                        return;
                    }

                    DateTime startDate = dateRange.Date1;
                    DateTime endDate = dateRange.Date2;

                    // 週指定が入っていたら、チェック
                    bool yearMonthCheckFlag = false;
                    int weekYearMonthCheck = 0;
                    if (verticalAnalyzeKind.Kind == "YW" || horizonalAnalyzeKind.Kind == "YW") {
                        weekYearMonthCheck = 10;

                        // Counts whole years between the dates, one fewer when the end falls
                        // earlier in its year than the start. Ten or more whole years are refused
                        // for year-week crossing. For example, a start in month 6 and an end in
                        // month 5 ten calendar years later counts nine whole years and passes.
                        yearMonthCheckFlag = ((endDate.Month > startDate.Month) || (endDate.Month == startDate.Month) && (endDate.Day >= startDate.Day))
                            ? endDate.Year - startDate.Year >= weekYearMonthCheck
                            : endDate.Year - startDate.Year - 1 >= weekYearMonthCheck;
                    }

                    if (yearMonthCheckFlag && weekYearMonthCheck > 0) {
                        ShowToolTip("選択エラー", verticalAnalyzeKind.Name + "をクロス集計するときは、集計対象期間を " + weekYearMonthCheck + "年以内 で指定してください。", yearWeekRangeControl2, true);
                        return;
                    }
                }
                else {
                    MultiDateRange multiDateRange = dateYMDRangeControl2.GetMultiDateRange();
                    // The same Between-or-Only rule as for weeks, read from the day-based control.
                    if (dateRange == null || (!multiDateRange.RangeKind.IsBetween() && !multiDateRange.RangeKind.IsOnly())) {
                        ShowToolTip("選択エラー", verticalAnalyzeKind.Name + "をクロス集計するときは、集計対象期間を「から」または「のみ」で指定してください。", dateYMDRangeControl2, true);
                        return;
                    }

                    DateTime startDate = dateRange.Date1;
                    DateTime endDate = dateRange.Date2;

                    // 日指定が入っていたら、チェック
                    bool yearMonthCheckFlag = false;
                    int dayYearMonthCheck = 0;
                    // The limit comes from the first year-based kind found, in the order YY, YM,
                    // YD: 100 years, 15 whole years or 5 whole years. For YY only the year numbers
                    // are compared, so start year Y with end year Y+99 passes and Y+100 is
                    // refused.
                    if (verticalAnalyzeKind.Kind == "YY" || horizonalAnalyzeKind.Kind == "YY") {
                        dayYearMonthCheck = 100;

                        yearMonthCheckFlag = endDate.Year - startDate.Year >= dayYearMonthCheck;
                    }
                    else if (verticalAnalyzeKind.Kind == "YM" || horizonalAnalyzeKind.Kind == "YM") {
                        dayYearMonthCheck = 15;

                        // Months ignore the day because GetDateRange has already moved both dates
                        // to month boundaries. From month 4 of year Y to month 3 of Y+15 counts 14
                        // whole years and passes; ending in month 4 counts 15 and is refused.
                        yearMonthCheckFlag = (endDate.Month >= startDate.Month)
                            ? endDate.Year - startDate.Year >= dayYearMonthCheck
                            : endDate.Year - startDate.Year - 1 >= dayYearMonthCheck;
                    }
                    else if (verticalAnalyzeKind.Kind == "YD" || horizonalAnalyzeKind.Kind == "YD") {
                        dayYearMonthCheck = 5;

                        // Days compare month and day: from month 6, day 10 of year Y to month 6,
                        // day 9 of Y+5 counts four whole years and passes.
                        yearMonthCheckFlag = ((endDate.Month > startDate.Month) || (endDate.Month == startDate.Month) && (endDate.Day >= startDate.Day))
                            ? endDate.Year - startDate.Year >= dayYearMonthCheck
                            : endDate.Year - startDate.Year - 1 >= dayYearMonthCheck;
                    }

                    if (yearMonthCheckFlag && dayYearMonthCheck > 0) {
                        ShowToolTip("選択エラー", verticalAnalyzeKind.Name + "をクロス集計するときは、集計対象期間を " + dayYearMonthCheck + "年以内 で指定してください。", dateYMDRangeControl2, true);
                        return;
                    }
                }
            }

            // Everything from here on runs between BeginCommunication and EndCommunication,
            // including the early return on a DAO error.
            BeginCommunication();
            try {
                // 集計条件のリストを作成
                HashtableList conditionsList = GetConditionsList();

                // フィールドリストを作成
                SetFieldCols();

                // 比較表示の指定
                bool pastCheck1 = yearCheck && pastShowKind1CheckBox.Checked;
                // The three comparison options count only when a year-based kind is chosen, which
                // is also when their checkboxes are enabled. The share option does not depend on
                // the kind.
                bool pastCheck2 = yearCheck && pastShowKind2CheckBox.Checked;
                bool totalCheck = totalPercentShowKindCheckBox.Checked;
                bool pastCheck = yearCheck && pastPercentShowKindCheckBox.Checked;

                // サブジェクトを作成
                string subject1 = null;
                string subject2 = null;
                string subject3 = null;
                string subject4 = null;
                {
                    // The YMWD kind gives the key prefix of both subject lists and the unit name
                    // used in their captions.
                    YMWDKind ymwdKind = ymwdCheckControl.GetKind();

                    string kindName = ymwdKind.KindName;
                    string name = ymwdKind.Name;

                    HashtableList subjectList1 = new HashtableList();

                    // Levels are fetched even when hidden if a ratio needs them. Level 1 is
                    // fetched for 前比 alone, and for 前々 so that the levels stay in step with
                    // generateSubjectFlag. Level 2 is fetched for 前々, or for 前比 together with 前.
                    // Level 3 is fetched for 前比 together with 前々. Keys end in _0.._3 and name the
                    // PastShowLevel values that the matching below expects.
                    subjectList1.Add(kindName + "_0", "実績");
                    {
                        // The values of subjectList1 become the row captions of each row block;
                        // subject1 and subject2 only hold the caption text.
                        if (pastCheck || pastCheck1 || pastCheck2) {
                            subject1 = "前" + name;
                            subjectList1.Add(kindName + "_1", subject1);
                        }
                        if ((pastCheck && pastCheck1 || pastCheck2)) {
                            subject2 = "前々" + name;
                            subjectList1.Add(kindName + "_2", subject2);
                        }
                        if (pastCheck) {
                            if (pastCheck2) {
                                subjectList1.Add(kindName + "_3", "３" + name + "前");
                            }
                        }
                    }

                    // タイトル表示の作成
                    HashtableList subjectList2 = new HashtableList();
                    // subjectList2 decides how many columns each item gets: the value, plus a
                    // share column and a previous-period ratio column when those options are on.
                    // Its Count is percentNumber below.
                    subjectList2.Add(kindName + "_0", "値");

                    if (totalCheck) {
                        subject3 = "割合";
                        subjectList2.Add(kindName + "_1", subject3);
                    }
                    if (pastCheck) {
                        subject4 = "前" + name + "比";
                        subjectList2.Add(kindName + "_2", subject4);
                    }
                    // データ取得
                    IList<CrossAnalyze> resultList = crossAnalyzeDao.GetCrossAnalyzeList(
                            sqlFieldList, conditionsList, verticalAnalyzeKind, horizonalAnalyzeKind, subjectList1, receiveFieldList);
                    // The DAO is expected to return one result per row key, column key and past
                    // level, identified by GroupText and PastShowLevel. An error ends the search,
                    // and SearchError decides whether the generic message is needed as well.
                    if (crossAnalyzeDao.IsError()) {
                        if (!SearchError(crossAnalyzeDao)) {
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return;
                    }
                    // The caption names the period shown by whichever date control is visible, or
                    // only the title when the period is off.
                    conditionLabel.Text = "クロス売上集計結果";
                    {
                        if (termDateEnablePanel.Checked) {
                            if (dateYMDRangeControl2.Visible) {
                                conditionLabel.Text = dateYMDRangeControl2.GetText() + " のクロス売上集計結果";
                            }
                            else if (yearWeekRangeControl2.Visible) {
                                conditionLabel.Text = yearWeekRangeControl2.GetText() + " のクロス売上集計結果";
                            }
                        }

                        // -- 縦要素リスト取得 --
                        HashtableList rowKindList = GetItemKinds(verticalAnalyzeKind);

                        // -- 横要素リスト取得 --
                        HashtableList colKindList = GetItemKinds(horizonalAnalyzeKind);
                        // Extra column entries follow the real ones. 選択なし gets an empty key for
                        // customer kinds other than sex, and for payment, slip charge and slip
                        // menu kinds. An unknown entry keyed NULL is added for customer or age
                        // range kinds. A total keyed SUM always comes last.
                        if ((horizonalAnalyzeKind.IsCustomer() && !horizonalAnalyzeKind.IsSex())
                                || horizonalAnalyzeKind.IsPayment()
                                || horizonalAnalyzeKind.IsSlipCharge()
                                || horizonalAnalyzeKind.IsSlipMenu()) {
                            colKindList.Add("", "選択なし");
                        }

                        if ((horizonalAnalyzeKind.IsCustomer() && !horizonalAnalyzeKind.IsSex())) {
                            colKindList.Add(NULL, "不明（非会員）");
                        }
                        else if (horizonalAnalyzeKind.IsAgeRange()) {
                            colKindList.Add(NULL, "不明");
                        }

                        colKindList.Add(SUM, "合計");

                        // Rows get the same extra entries as columns, so the last row block is
                        // always the total block.
                        if ((verticalAnalyzeKind.IsCustomer() && !verticalAnalyzeKind.IsSex())
                                || verticalAnalyzeKind.IsPayment()
                                || verticalAnalyzeKind.IsSlipCharge()
                                || verticalAnalyzeKind.IsSlipMenu()) {
                            rowKindList.Add("", "選択なし");
                        }

                        if ((verticalAnalyzeKind.IsCustomer() && !verticalAnalyzeKind.IsSex())) {
                            rowKindList.Add(NULL, "不明（非会員）");
                        }
                        else if (verticalAnalyzeKind.IsAgeRange()) {
                            rowKindList.Add(NULL, "不明");
                        }

                        rowKindList.Add(SUM, "合計");

                        // スプレッドの初期化
                        crossAnalyzeSpread_Sheet1.ColumnHeader.Rows.Default.Height = 20;
                        // The headers hidden by DesignCrossAnalyzeSpread become visible here, and
                        // the grid is emptied so every search rebuilds it from nothing.
                        crossAnalyzeSpread_Sheet1.RowHeader.Columns.Default.Width = 20;

                        verticalConditionLabel.Visible = true;
                        horizontalConditionLabel.Visible = true;


                        crossAnalyzeSpread_Sheet1.ColumnCount = 0;
                        crossAnalyzeSpread_Sheet1.RowCount = 0;

                        int rowCount = 0;
                        int colCount = 0;

                        // data is an empty result used for cells that have no matching result.
                        // count is the cursor into resultList; nextData, groupText and
                        // pastShowLevel describe the result it points at.
                        CrossAnalyze data = new CrossAnalyze();
                        int count = 0;
                        CrossAnalyze nextData = null;
                        CrossAnalyze[] totalDataList = new CrossAnalyze[4];
                        string groupText = null;
                        int pastShowLevel = -1;
                        // The last four results are scanned for grand totals, whose GroupText is
                        // SUM + CROSS + SUM. Each total is stored under its past level as the
                        // denominator for share percentages. A level still empty when a non-total
                        // is met gets the empty result, and a level never reached stays null,
                        // which GetTotalPercent shows as -%.
                        if (resultList.Count > count) {
                            for (int i = resultList.Count - 1, j = 0; i >= 0 && j < 4; i--, j++) {
                                CrossAnalyze crossAnalyze = resultList[i];
                                if (crossAnalyze.GroupText == (SUM + CROSS + SUM)) {
                                    totalDataList[crossAnalyze.PastShowLevel] = crossAnalyze;
                                }
                                else {
                                    if (totalDataList[crossAnalyze.PastShowLevel] == null) {
                                        totalDataList[crossAnalyze.PastShowLevel] = data;
                                    }
                                }
                            }
                            // The cursor starts on the first result. With an empty list groupText
                            // stays null, so every cell falls to the empty-result branch.
                            nextData = resultList[count];
                            groupText = nextData.GroupText;
                            pastShowLevel = nextData.PastShowLevel;
                            count++;
                        }

                        // The column layout comes from the stored field configuration, the same
                        // source SetFieldCols used for the query, so columns and fetched fields
                        // line up.
                        CrossAnalyzeFieldList fieldList = new CrossAnalyzeFieldList();
                        fieldList.InitializeFieldTableList();
                        HashtableList fieldTableList = fieldList.FieldTableList;
                        IList<string> colList = fieldList.GetConfigCols();

                        // テーブルのサイズは以下のようなもの
                        //      ＊＊
                        // 横         ＜
                        // タ         ＜＜＜＜＜＜＜＜＜＜＜＞＞＞＞＞＞＞
                        //
                        //  縦 ＊＊＜　　＜集計 集計 集計 集計＞＞　割合  割合  割合  割合＞
                        //
                        //  集計項目項目数＋前年項目数＋割合項目数

                        int shapeNumber = subjectList1.Count;
                        // shapeNumber is the number of past levels fetched and percentNumber the
                        // number of columns per item. With two items and both share and ratio on,
                        // each column entry takes 2 × 3 = 6 columns, and four column entries need
                        // 24 columns.
                        int percentNumber = subjectList2.Count;
                        int itemNumber = colList.Count;

                        crossAnalyzeSpread_Sheet1.ColumnCount = itemNumber * percentNumber * colKindList.Count;

                        int setCrossColumn = 0;
                        foreach (DictionaryEntry colEntry in colKindList.Items) {
                            // Header row 0 spans a whole column entry group and holds its name.
                            // Each item column gets its header through AddColumn, followed by its
                            // share and ratio columns when those are on, in the same order the
                            // cells are filled below.
                            crossAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, setCrossColumn].ColumnSpan = itemNumber * percentNumber;
                            foreach (string key in colList) {
                                crossAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, setCrossColumn].Value = colEntry.Value;
                                AddColumn(setCrossColumn, key);
                                setCrossColumn++;
                                if (totalCheck) {
                                    crossAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, setCrossColumn].Value = colEntry.Value;
                                    SetColumnProperty(setCrossColumn, subject3, 45, CellHorizontalAlignment.Right);
                                    setCrossColumn++;
                                }
                                if (pastCheck) {
                                    crossAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, setCrossColumn].Value = colEntry.Value;
                                    SetColumnProperty(setCrossColumn, subject4, 65, CellHorizontalAlignment.Right);
                                    setCrossColumn++;
                                }
                            }
                        }

                        // The column kind name is shown across the top of the grid.
                        horizontalConditionLabel.Text = horizonalAnalyzeKind.Name;
                        // For each past level, prePastData holds the running row total built while
                        // the columns of one row entry are filled. It is cleared at the start of
                        // every row entry.
                        CrossAnalyze[] prePastData = new CrossAnalyze[4];
                        // 比較のデータ
                        {
                            // generateSubjectFlag says which past levels get a visible row: the
                            // actual level always, level 1 with 前, level 2 with 前々, and level 3
                            // never. Fetched levels without a row are still visited, so their
                            // values can feed the ratio shown in the row above.
                            bool[] generateSubjectFlag = { true, pastCheck1, pastCheck2, false };

                            int totalResultRow = -1;
                            int totalResultCol = -1;
                            // 何行分あるか計算する。
                            int subjectRows = 1;
                            // subjectRows is the number of visible rows per row entry, between 1
                            // and 3.
                            if (pastCheck1) {
                                subjectRows += 1;
                            }
                            if (pastCheck2) {
                                subjectRows += 1;
                            }
                            // Each row entry adds subjectRows rows. Its name spans them in
                            // row-header column 0, and each visible level writes its subject name
                            // in column 1. Rows after the first one of a block are shaded.
                            foreach (DictionaryEntry rowEntry in rowKindList.Items) {
                                Array.Clear(prePastData, 0, prePastData.Length);
                                crossAnalyzeSpread_Sheet1.RowCount += subjectRows;

                                crossAnalyzeSpread_Sheet1.RowHeader.Cells[rowCount, 0].RowSpan = subjectRows;
                                int rowNumber = 0;

                                int pastPosition = 0;
                                foreach (string subject in subjectList1.Values) {
                                    if (generateSubjectFlag[pastPosition]) {
                                        crossAnalyzeSpread_Sheet1.RowHeader.Cells[rowCount + rowNumber, 0].Value = rowEntry.Value;
                                        crossAnalyzeSpread_Sheet1.RowHeader.Cells[rowCount + rowNumber, 1].Value = subject;

                                        if (rowNumber > 0) {
                                            crossAnalyzeSpread_Sheet1.Rows[rowCount + rowNumber].BackColor = SalonFactoryCommon.BACK_COLOR_GRAY;
                                        }

                                        // The first row of the total block gets a red border, and
                                        // its index is kept for the corner cell.
                                        if ((string)rowEntry.Key == SUM) {
                                            crossAnalyzeSpread_Sheet1.RowHeader.Cells[rowCount + rowNumber, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED;

                                            // 初めの一つ目の合計の時は、赤枠
                                            if (rowNumber == 0) {
                                                totalResultRow = rowCount;
                                                crossAnalyzeSpread_Sheet1.Rows[totalResultRow].Border = new FarPoint.Win.ComplexBorder(
                                                    null,
                                                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine, SalonFactoryCommon.FORE_COLOR_RED),
                                                    null, null);
                                            }
                                        }
                                        rowNumber++;
                                    }
                                    pastPosition++;
                                }
                                colCount = 0;
                                foreach (DictionaryEntry colEntry in colKindList.Items) {
                                    CrossAnalyze prevCrossAnalyze = null;
                                    int noUseCount = 0;
                                    // j walks the fetched levels, and useRow skips the hidden
                                    // ones. With only 前々 shown the flags are true, false, true, so
                                    // level 2 lands in the block's second row. past tells whether
                                    // the row above belongs to the previous level, the row the
                                    // ratio goes into.
                                    for (int j = 0; j < shapeNumber; j++) {
                                        bool useFlag = generateSubjectFlag[j];
                                        bool past = j > 0 ? generateSubjectFlag[j - 1] : false;
                                        int columnNumber = 0;
                                        int useRow = rowCount + j - noUseCount;

                                        string key = rowEntry.Key + CROSS + colEntry.Key;
                                        // A result is consumed only when both its key and its
                                        // level match the current cell. The results therefore have
                                        // to arrive in the order rows, columns and levels are
                                        // visited here, or their cells fall to the else branch.
                                        if (key == groupText && j == pastShowLevel) {
                                            // The first matched result of a level within a row
                                            // entry starts that level's running row total.
                                            if (prePastData[j] == null) {
                                                prePastData[j] = new CrossAnalyze();
                                            }

                                            // The result object is also kept as the tag of the
                                            // group's first cell.
                                            if (useFlag) {
                                                crossAnalyzeSpread_Sheet1.Cells[useRow, colCount + columnNumber].Tag = nextData;
                                            }
                                            System.Console.WriteLine(key + ", " + groupText + ". " + j + ", " + pastShowLevel + "＜―");
                                            foreach (string item in colList) {
                                                if (useFlag) {
                                                    crossAnalyzeSpread_Sheet1.Cells[useRow, colCount + columnNumber].Value = GetCrossAnalyzeValue(item, nextData, prePastData[j]);
                                                }
                                                columnNumber++;
                                                if (totalCheck) {
                                                    if (useFlag) {
                                                        crossAnalyzeSpread_Sheet1.Cells[useRow, colCount + columnNumber].Value = GetTotalPercent(item, nextData, totalDataList[j]);
                                                    }
                                                    columnNumber++;
                                                }
                                                // The ratio compares the previous level's result
                                                // with this one and is written into the row above,
                                                // the previous level's row. The 実績 row thus shows
                                                // actual against one period back.
                                                if (pastCheck) {
                                                    if (past) {
                                                        GetPastPercent(item, prevCrossAnalyze, nextData, useRow - 1, colCount + columnNumber);
                                                    }
                                                    columnNumber++;
                                                }
                                            }
                                            // This level's result becomes the comparison base for
                                            // the next level of the same column entry.
                                            if (pastCheck) {
                                                prevCrossAnalyze = nextData;
                                            }
                                            // 次のループのために
                                            if (resultList.Count > count) {
                                                nextData = resultList[count];
                                                groupText = nextData.GroupText;
                                                pastShowLevel = nextData.PastShowLevel;
                                                count++;
                                            }
                                            else {
                                                nextData = null;
                                                groupText = null;
                                                pastShowLevel = -1;
                                            }
                                        }
                                        else {
                                            System.Console.WriteLine(key + ", " + groupText + ". " + j + ", " + pastShowLevel);
                                            // In the total column group with no result of its own,
                                            // the running row total built from the earlier columns
                                            // is shown instead. It is then dropped so the next row
                                            // entry starts fresh.
                                            if ((string)colEntry.Key == SUM && prePastData[j] != null) {
                                                foreach (string item in colList) {
                                                    if (useFlag) {
                                                        crossAnalyzeSpread_Sheet1.Cells[useRow, colCount + columnNumber].Value = GetCrossAnalyzeValue(item, prePastData[j]);
                                                    }
                                                    columnNumber++;
                                                    if (totalCheck) {
                                                        if (useFlag) {
                                                            crossAnalyzeSpread_Sheet1.Cells[useRow, colCount + columnNumber].Value = GetTotalPercent(item, prePastData[j], totalDataList[j]);
                                                        }
                                                        columnNumber++;
                                                    }
                                                    if (pastCheck) {
                                                        if (past) {
                                                            GetPastPercent(item, prevCrossAnalyze, prePastData[j], useRow - 1, colCount + columnNumber);
                                                        }
                                                        columnNumber++;
                                                    }
                                                }
                                                if (pastCheck) {
                                                    prevCrossAnalyze = prePastData[j];
                                                }
                                                prePastData[j] = null;
                                            }
                                            else {
                                                // A cell without a result shows the empty result's
                                                // values, and its shares and ratios are computed
                                                // from it as well.
                                                foreach (string item in colList) {
                                                    if (useFlag) {
                                                        crossAnalyzeSpread_Sheet1.Cells[useRow, colCount + columnNumber].Value = GetCrossAnalyzeValue(item, data);
                                                    }
                                                    columnNumber++;
                                                    if (totalCheck) {
                                                        if (useFlag) {
                                                            crossAnalyzeSpread_Sheet1.Cells[useRow, colCount + columnNumber].Value = GetTotalPercent(item, data, totalDataList[j]);
                                                        }
                                                        columnNumber++;
                                                    }
                                                    if (pastCheck) {
                                                        if (past) {
                                                            GetPastPercent(item, prevCrossAnalyze, data, useRow - 1, colCount + columnNumber);
                                                        }
                                                        columnNumber++;
                                                    }
                                                }
                                                if (pastCheck) {
                                                    prevCrossAnalyze = data;
                                                }
                                            }
                                        }

                                        // 合計の時は、赤
                                        if (useRow == 0 && (string)colEntry.Key == SUM) {
                                            // On the first sheet row only, the item headers of the
                                            // total column group are colored, and its first column
                                            // gets a red border whose position is kept for the
                                            // corner cell.
                                            for (int u = 0; u < columnNumber; u++) {
                                                crossAnalyzeSpread_Sheet1.ColumnHeader.Cells[1, colCount + u].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
                                            }
                                            totalResultCol = colCount;
                                            crossAnalyzeSpread_Sheet1.Columns[totalResultCol].Border = new FarPoint.Win.ComplexBorder(
                                                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine, SalonFactoryCommon.FORE_COLOR_RED)
                                                    , null, null, null);
                                        }
                                        // Counting hidden levels keeps useRow on the visible rows
                                        // for the levels that follow.
                                        if (!useFlag) {
                                            noUseCount++;
                                        }
                                    }
                                    // Each column entry takes itemNumber × percentNumber columns,
                                    // so colCount moves to the start of the next group.
                                    colCount += itemNumber * percentNumber;
                                }
                                rowCount += subjectRows;
                            }
                            // The cell where the total row and the total column meet gets both
                            // borders.
                            if (totalResultRow > -1 && totalResultCol > -1) {
                                crossAnalyzeSpread_Sheet1.Cells[totalResultRow, totalResultCol].Border = new FarPoint.Win.ComplexBorder(
                                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine, SalonFactoryCommon.FORE_COLOR_RED),
                                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidLine, SalonFactoryCommon.FORE_COLOR_RED),
                                    null, null);

                            }

                            // The row kind name is stacked one character per line to fit the
                            // narrow vertical label.
                            verticalConditionLabel.Text = GetVerticalText(verticalAnalyzeKind.Name);
                            crossAnalyzeSpread_Sheet1.RowHeader.Columns[0].Width = 130;
                            crossAnalyzeSpread_Sheet1.RowHeader.Columns[1].Width = 60;

                            // With no row kind, the first row block, built for the 指定なし entry from
                            // GetItemKinds, is removed. With no column kind, the first column
                            // group is removed in the same way.
                            if (verticalAnalyzeKind.IsNone()) {
                                crossAnalyzeSpread_Sheet1.RemoveRows(0, subjectRows);
                            }
                            if (horizonalAnalyzeKind.IsNone()) {
                                crossAnalyzeSpread_Sheet1.RemoveColumns(0, itemNumber * percentNumber);
                            }
                        }

                    }
                    // Marks that a result is on screen, for displaySettingButton_Click.
                    searched = true;
                }
            }
            finally {
                EndCommunication();
            }
        }

        /// <summary>
        /// Formats one item of a result as text, chosen by its column key. An unknown key gives
        /// null, so that cell stays empty.
        /// </summary>
        private string GetCrossAnalyzeValue(string col, CrossAnalyze crossAnalyze)
        {
            switch (col) {
                case "RECount":
                    return (crossAnalyze.Reserve).ToString();
                case "RCCount":
                    return (crossAnalyze.Cancel).ToString();
                case "CNCount":
                    return (crossAnalyze.Instate).ToString();
                case "NCCount":
                    return (crossAnalyze.OnceInstate).ToString();
                case "NVCount":
                    return (crossAnalyze.NewMemberInstate).ToString();
                case "SVCount":
                    return (crossAnalyze.AgainMemberInstate).ToString();
                case "RVCount":
                    return (crossAnalyze.FixInstate).ToString();
                case "NFCount":
                    return (crossAnalyze.NewFreeInstate).ToString();
                case "FVCount":
                    return (crossAnalyze.FreeInstate).ToString();
                case "TPrice":
                    return (crossAnalyze.TotalPrice).ToString();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the same text as the two-argument overload and also adds the value into
        /// rowTotalCrossAnalyze, which is how Search builds a row total across column entries. For
        /// example, Instate values of 3 and 5 in two columns leave 8 in the total.
        /// </summary>
        private string GetCrossAnalyzeValue(string col, CrossAnalyze crossAnalyze, CrossAnalyze rowTotalCrossAnalyze)
        {
            switch (col) {
                case "RECount":
                    rowTotalCrossAnalyze.Reserve += crossAnalyze.Reserve;
                    return crossAnalyze.Reserve.ToString();

                case "RCCount":
                    rowTotalCrossAnalyze.Cancel += crossAnalyze.Cancel;
                    return crossAnalyze.Cancel.ToString();
                case "CNCount":
                    rowTotalCrossAnalyze.Instate += crossAnalyze.Instate;
                    return crossAnalyze.Instate.ToString();
                case "NCCount":
                    rowTotalCrossAnalyze.OnceInstate += crossAnalyze.OnceInstate;
                    return crossAnalyze.OnceInstate.ToString();
                case "NVCount":
                    rowTotalCrossAnalyze.NewMemberInstate += crossAnalyze.NewMemberInstate;
                    return crossAnalyze.NewMemberInstate.ToString();
                case "SVCount":
                    rowTotalCrossAnalyze.AgainMemberInstate += crossAnalyze.AgainMemberInstate;
                    return crossAnalyze.AgainMemberInstate.ToString();
                case "RVCount":
                    rowTotalCrossAnalyze.FixInstate += crossAnalyze.FixInstate;
                    return crossAnalyze.FixInstate.ToString();
                case "NFCount":
                    rowTotalCrossAnalyze.NewFreeInstate += crossAnalyze.NewFreeInstate;
                    return crossAnalyze.NewFreeInstate.ToString();
                case "FVCount":
                    rowTotalCrossAnalyze.FreeInstate += crossAnalyze.FreeInstate;
                    return crossAnalyze.FreeInstate.ToString();
                case "TPrice":
                    rowTotalCrossAnalyze.TotalPrice += crossAnalyze.TotalPrice;
                    return crossAnalyze.TotalPrice.ToString();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Share of this result in the grand total of the same past level, formatted by
        /// MathUtil.GetPercentText. A missing total gives -%, and TotalPrice is converted to
        /// decimal for the call.
        /// </summary>
        private string GetTotalPercent(string col, CrossAnalyze crossAnalyze, CrossAnalyze totalCrossAnalyze)
        {
            if (totalCrossAnalyze == null) {
                return "-%";
            }

            switch (col) {
                case "RECount":
                    return MathUtil.GetPercentText(crossAnalyze.Reserve, totalCrossAnalyze.Reserve);
                case "RCCount":
                    return MathUtil.GetPercentText(crossAnalyze.Cancel, totalCrossAnalyze.Cancel);
                case "CNCount":
                    return MathUtil.GetPercentText(crossAnalyze.Instate, totalCrossAnalyze.Instate);
                case "NCCount":
                    return MathUtil.GetPercentText(crossAnalyze.OnceInstate, totalCrossAnalyze.OnceInstate);
                case "NVCount":
                    return MathUtil.GetPercentText(crossAnalyze.NewMemberInstate, totalCrossAnalyze.NewMemberInstate);
                case "SVCount":
                    return MathUtil.GetPercentText(crossAnalyze.AgainMemberInstate, totalCrossAnalyze.AgainMemberInstate);
                case "RVCount":
                    return MathUtil.GetPercentText(crossAnalyze.FixInstate, totalCrossAnalyze.FixInstate);
                case "NFCount":
                    return MathUtil.GetPercentText(crossAnalyze.NewFreeInstate, totalCrossAnalyze.NewFreeInstate);
                case "FVCount":
                    return MathUtil.GetPercentText(crossAnalyze.FreeInstate, totalCrossAnalyze.FreeInstate);
                case "TPrice":
                    return MathUtil.GetPercentText((decimal)crossAnalyze.TotalPrice, (decimal)totalCrossAnalyze.TotalPrice);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes the ratio straight into the given cell instead of returning it. The ratio is
        /// taken only when the older value is above zero, so nothing is divided by zero. Otherwise
        /// the cell shows -% followed by two full-width spaces. An unknown column writes nothing.
        /// </summary>
        private void GetPastPercent(string col, CrossAnalyze crossAnalyze, CrossAnalyze pastCrossAnalyze, int row, int column)
        {
            double percent = 0;
            string percentStr = null;
            if (pastCrossAnalyze != null) {
                switch (col) {
                    case "RECount":
                        if (pastCrossAnalyze.Reserve > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.Reserve, pastCrossAnalyze.Reserve);
                            percentStr = percent + "%";
                        }
                        break;
                    case "RCCount":
                        if (pastCrossAnalyze.Cancel > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.Cancel, pastCrossAnalyze.Cancel);
                            percentStr = percent + "%";
                        }
                        break;
                    case "CNCount":
                        if (pastCrossAnalyze.Instate > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.Instate, pastCrossAnalyze.Instate);
                            percentStr = percent + "%";
                        }
                        break;
                    case "NCCount":
                        if (pastCrossAnalyze.OnceInstate > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.OnceInstate, pastCrossAnalyze.OnceInstate);
                            percentStr = percent + "%";
                        }
                        break;
                    case "NVCount":
                        if (pastCrossAnalyze.NewMemberInstate > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.NewMemberInstate, pastCrossAnalyze.NewMemberInstate);
                            percentStr = percent + "%";
                        }
                        break;
                    case "SVCount":
                        if (pastCrossAnalyze.AgainMemberInstate > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.AgainMemberInstate, pastCrossAnalyze.AgainMemberInstate);
                            percentStr = percent + "%";
                        }
                        break;
                    case "RVCount":
                        if (pastCrossAnalyze.FixInstate > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.FixInstate, pastCrossAnalyze.FixInstate);
                            percentStr = percent + "%";
                        }
                        break;
                    case "NFCount":
                        if (pastCrossAnalyze.NewFreeInstate > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.NewFreeInstate, pastCrossAnalyze.NewFreeInstate);
                            percentStr = percent + "%";
                        }
                        break;
                    case "FVCount":
                        if (pastCrossAnalyze.FreeInstate > 0) {
                            percent = MathUtil.GetPercent(crossAnalyze.FreeInstate, pastCrossAnalyze.FreeInstate);
                            percentStr = percent + "%";
                        }
                        break;
                    case "TPrice":
                        if (pastCrossAnalyze.TotalPrice > 0) {
                            percent = MathUtil.GetPercent((decimal)crossAnalyze.TotalPrice, (decimal)pastCrossAnalyze.TotalPrice);
                            percentStr = percent + "%";
                        }
                        break;
                    default:
                        return;
                }
            }

            if (percentStr == null) {
                crossAnalyzeSpread_Sheet1.Cells[row, column].Value = "-%\u3000\u3000";
            }
            else {
                // Above 100 shows an up arrow in blue, below 100 a down arrow in red, and exactly
                // 100 a right arrow in the default color. For example, a percent of 120 shows as
                // 120% ↑.
                if (percent > 100) {
                    crossAnalyzeSpread_Sheet1.Cells[row, column].Value = percentStr + " ↑";
                    crossAnalyzeSpread_Sheet1.Cells[row, column].ForeColor = SalonFactoryCommon.FORE_COLOR_BLUE;
                }
                else if (percent < 100) {
                    crossAnalyzeSpread_Sheet1.Cells[row, column].Value = percentStr + " ↓";
                    crossAnalyzeSpread_Sheet1.Cells[row, column].ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
                }
                else {
                    crossAnalyzeSpread_Sheet1.Cells[row, column].Value = percentStr + " →";
                }
            }
        }

        /// <summary>
        /// 集計項目のヘッダリストを作成します
        /// </summary>
        /// <returns> 連想配列 key:集計用コード、value:列名　</returns>
        private HashtableList GetItemKinds(CrossAnalyzeKind crossAnalyzeKind)
        {
            // Keys are the codes that appear on either side of CROSS in a result's GroupText, and
            // values are the header texts. Search lays out the grid in the order these entries are
            // enumerated.
            switch (crossAnalyzeKind.Kind) {
                // No kind gives a single 指定なし entry with an empty key, which Search later removes
                // from the grid.
                case "": // 指定なし
                    {
                        HashtableList blank = new HashtableList();
                        blank.Add("", "指定なし");
                        return blank;
                    }
                // Period kinds list every year, month, week or day in the chosen period through
                // GetDays. A period that is off, or not Between or Only, gives no entries.
                case "YY": // X年Y年…
                    return GetDays(YMWDKind.Year);
                case "YM": // X年Y月…
                    return GetDays(YMWDKind.Month);
                case "YW": // X年第Y週…
                    return GetDays(YMWDKind.Week);
                case "YD": // X年Y月Y日
                    return GetDays(YMWDKind.Day);
                case "MM": // X月…
                    // Fixed kinds list a number range: months 1 to 12, weeks 1 to 53, days 1 to 31
                    // and weekdays 0 to 6.
                    return GetNumbers(1, 12, 1, crossAnalyzeKind);
                case "WW": // 第X週…
                    return GetNumbers(1, 53, 1, crossAnalyzeKind);
                case "DD": // X日…
                    return GetNumbers(1, 31, 1, crossAnalyzeKind);
                case "YO":  // X曜日
                    return GetNumbers(0, 6, 1, crossAnalyzeKind);
                case "TR": // 時間帯
                    {
                        // Range kinds key each range by its sequence number padded to four digits,
                        // so sequence 3 becomes 0003, and use the range's text as the label.
                        IList<AnalyzeRange> list = analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Time, false);

                        HashtableList result = new HashtableList();
                        foreach (AnalyzeRange range in list) {
                            result.Add(Convert.ToInt32(range.Sequence).ToString("0000"), range.ToString());
                        }
                        return result;
                    }
                case "SX": // 性別
                    {
                        HashtableList result = new HashtableList();
                        foreach (SexKind kind in SexKind.SexKinds) {
                            result.Add(kind.Kind, kind.Name);
                        }
                        return result;
                    }
                case "AN": // 年齢
                    return new HashtableList();
                case "AG": // 属性１
                case "WK": // 属性２
                case "MA": // 属性３
                case "HO": // 属性４
                case "MO": // 属性５
                case "PS": // 支払種別
                case "F1": // フリー項目1
                case "F2": // フリー項目2
                case "F3": // フリー項目3
                case "F4": // フリー項目4
                case "F5": // フリー項目5
                case "PA": // 都道府県
                    // Attribute, payment, free-item and prefecture kinds take their entries from
                    // the common-name table for the matching name kind. A null list gives no
                    // entries.
                    IList<CommonName> commonNames = commonNameDao.GetSubCommonNameList(crossAnalyzeKind.CreateCommonNameKind());
                    HashtableList hashForm = new HashtableList();
                    if (commonNames != null) {
                        foreach (CommonName name in commonNames) {
                            hashForm.Add(name.NameCode, name.ShortName);
                        }
                    }
                    return hashForm;
                case "AR": // 年齢層
                    {
                        IList<AnalyzeRange> list = analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Age, false);

                        HashtableList result = new HashtableList();
                        foreach (AnalyzeRange range in list) {
                            result.Add(Convert.ToInt32(range.Sequence).ToString("0000"), range.ToString());
                        }
                        return result;
                    }
                case "PR": // 客単価
                    {
                        IList<AnalyzeRange> list = analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.TotalPrice, false);

                        HashtableList result = new HashtableList();
                        foreach (AnalyzeRange range in list) {
                            result.Add(Convert.ToInt32(range.Sequence).ToString("0000"), range.ToString());
                        }
                        return result;
                    }
                case "MS": // 担当者
                    {
                        // Employees are keyed by employee code.
                        IList<Employee> employees = employeeDao.GetEmployeeList();
                        HashtableList result = new HashtableList();
                        foreach (Employee employee in employees) {
                            result.Add(employee.EmployeeCode, employee.Name.ToString());
                        }
                        return result;
                    }
                case "ME": // メニュー
                    {
                        HashtableList result = new HashtableList();
                        foreach (Menu menu in menuList) {
                            // Menu keys join the menu kind, group code and menu code. Only the
                            // menus kept in menuList appear.
                            result.Add(menu.MenuKind.Kind + menu.GroupCode + menu.MenuCode, menu.MenuKind.Name + " " + menu.ShortName);
                        }
                        return result;
                    }
                default:
                    return new HashtableList();
            }
        }

        #region ドロップダウン用リスト

        /// <summary>
        /// Builds entries from start to end inclusive, in steps of intarval. Month, week and day
        /// keys are padded to two digits, so month 3 gives key 03 and label 3月. Weekday keys are
        /// left unpadded and labelled through Week.GetString. Any other kind leaves the list empty.
        /// </summary>
        private HashtableList GetNumbers(int start, int end, int intarval, CrossAnalyzeKind crossAnalyzeKind)
        {
            HashtableList list = new HashtableList();

            for (int i = start; i <= end; i += intarval) {
                switch (crossAnalyzeKind.Kind) {
                    case "MM": // 月
                        list.Add(i.ToString("00"), i.ToString() + "月");
                        break;
                    case "WW": // 週
                        list.Add(i.ToString("00"), "第" + i.ToString() + "週");
                        break;
                    case "DD": // 日
                        list.Add(i.ToString("00"), i.ToString() + "日");
                        break;
                    case "YO": // 曜日
                        list.Add(i.ToString(), Week.GetString(i) + "曜日");
                        break;
                }
            }
            return list;
        }

        /// <summary>
        /// Walks from Date1 to Date2 inclusive, one unit per step, adding one entry per step. For
        /// months, month 11 of year Y to month 2 of Y+1 gives four entries keyed in yyyy-MM form.
        /// </summary>
        private HashtableList GetDays(YMWDKind ymwdKind)
        {
            HashtableList list = new HashtableList();

            // 日付取得
            DateRange dateRange = GetDateRange();
            // No period, or a range kind other than Between or Only, gives an empty list and so no
            // entries on that side.
            if (dateRange == null || (!dateRange.RangeKind.IsBetween() && !dateRange.RangeKind.IsOnly())) {
                return list;
            }

            DateTime targetDate = dateRange.Date1;
            DateTime endStr = dateRange.Date2;

            while (targetDate <= endStr) {
                switch (ymwdKind.Kind) {
                    case "Y": // 年
                        list.Add(targetDate.ToString("yyyy"), targetDate.ToString("yyyy年"));
                        targetDate = targetDate.AddYears(1);
                        break;
                    case "M": // 月
                        list.Add(targetDate.ToString("yyyy-MM"), targetDate.ToString("yyyy年MM月"));
                        targetDate = targetDate.AddMonths(1);
                        break;
                    case "W": // 週
                        // Weeks are converted through analyzeSetting, so year and week number
                        // follow its week rules. The key leaves the week unpadded while the label
                        // pads it to two digits. Seven-day steps give one entry per week.
                        YearWeek yearWeek = analyzeSetting.GetYearWeek(targetDate);
                        int year = yearWeek.Year;
                        int week = yearWeek.WeekNumber;
                        list.Add(year + "-" + week, year + "年第" + week.ToString("00") + "週");
                        targetDate = targetDate.AddDays(7);
                        break;
                    case "D": // 日
                        list.Add(targetDate.ToString("yyyy-MM-dd"), targetDate.ToString("yyyy年MM月dd日"));
                        targetDate = targetDate.AddDays(1);
                        break;
                }
            }
            return list;
        }


        /// <summary>
        /// 日付の範囲を返却します。
        /// </summary>
        /// <returns>日付の範囲</returns>
        private DateRange GetDateRange()
        {
            // Returns null when the period is off. Otherwise the range is widened to the unit of
            // the chosen kinds, checked in the order week, year, month. Week kinds take the start
            // of the first week and the end of the last, YY takes January 1 to December 31, YM and
            // MM take whole months, and anything else keeps the dates as entered.
            if (!termDateEnablePanel.Checked) {
                return null;
            }

            // 縦区分を取得
            CrossAnalyzeKind verticalAnalyzeKind = CrossAnalyzeKind.None;
            verticalAnalyzeKind.Kind = (string)verticalAnalyzeComboBox.SelectedValue;
            // 横区分を取得
            CrossAnalyzeKind horizonalAnalyzeKind = CrossAnalyzeKind.None;
            horizonalAnalyzeKind.Kind = (string)horizontalAnalyzeComboBox.SelectedValue;

            DateRange dateRange = new DateRange();
            if (verticalAnalyzeKind.Kind == "YW" || verticalAnalyzeKind.Kind == "WW"
                    || horizonalAnalyzeKind.Kind == "YW" || horizonalAnalyzeKind.Kind == "WW") {
                YearWeekRange range = yearWeekRangeControl2.GetYearWeekRange();
                YearWeek start = range.YearWeek1;
                YearWeek end = range.YearWeek2;
                dateRange.Date1 = start.StartDate;
                dateRange.Date2 = end.EndDate;
                dateRange.RangeKind = range.RangeKind;
            }
            else {
                MultiDateRange range = dateYMDRangeControl2.GetMultiDateRange();
                MultiDate start = range.MultiDate1;
                MultiDate end = range.MultiDate2;
                if (verticalAnalyzeKind.Kind == "YY" || horizonalAnalyzeKind.Kind == "YY") {
                    dateRange.Date1 = new DateTime(start.Year, 1, 1);
                    dateRange.Date2 = new DateTime(end.Year, 12, 31);
                    dateRange.RangeKind = range.RangeKind;
                }
                else if (verticalAnalyzeKind.Kind == "YM" || verticalAnalyzeKind.Kind == "MM" || horizonalAnalyzeKind.Kind == "YM" || horizonalAnalyzeKind.Kind == "MM") {
                    dateRange.Date1 = new DateTime(start.Year, start.Month, 1);
                    // The last day of the end month is its first day plus one month minus one day,
                    // so a February end gives 28 or 29 depending on the year.
                    dateRange.Date2 = new DateTime(end.Year, end.Month, 1).AddMonths(1).AddDays(-1);
                    dateRange.RangeKind = range.RangeKind;
                }
                else {
                    dateRange.Date1 = new DateTime(start.Year, start.Month, start.Day);
                    dateRange.Date2 = new DateTime(end.Year, end.Month, end.Day);
                    dateRange.RangeKind = range.RangeKind;
                }
            }
            return dateRange;
        }

        /// <summary>
        /// 縦書き表示用に1文字ごとに改行を挿入します。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>縦書き用の文字列</returns>
        private string GetVerticalText(string str)
        {
            // Adds a line break after every character and then removes the final one. A
            // two-character name becomes the first character, a line break and the second, and an
            // empty string stays empty.
            string tempStr = "";
            char[] chars = str.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                tempStr += chars[i] + "\r\n";
            }
            if (tempStr.Length >= 2) {
                tempStr = tempStr.Remove(tempStr.Length - 2, 2);

            }
            return tempStr;
        }
        #region Excelエクスポート
        /// <summary>
        /// Excelエクスポート処理
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            // The export form reads the grid as it is on screen, so it exports whatever the last
            // search produced.
            BeginInitialize();
            try {
                ExportForm form = new ExportForm(new CrossAnalyzeExport(crossAnalyzeSpread_Sheet1));
                if (form.IsInitializeError()) {
                    return;
                }
                form.ShowDialog();
                exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally {
                EndInitialize();
            }
        }
        #endregion
        #endregion

        #region 表示項目選択

        private void displaySettingButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try {
                // When the field selection is saved the grid is rebuilt with the new columns, but
                // only if a search result is already shown.
                FieldForm form = new FieldForm(new CrossAnalyzeFieldList());
                form.ShowDialog();
                if (form.Result == DetailResult.Updated) {
                    if (searched) {
                        Search();
                    }
                }
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// Rebuilds the three field lists from the stored column configuration, keeping only
        /// columns known to the field table, in their configured order. Search and GetCrossFavorite
        /// both call it, so the lists match the configuration at the time of each call.
        /// </summary>
        private void SetFieldCols()
        {
            fieldCodeList = new List<string>();
            sqlFieldList = new List<string>();
            receiveFieldList = new List<string>();

            CrossAnalyzeFieldList fieldList = new CrossAnalyzeFieldList();
            fieldList.InitializeFieldTableList();
            HashtableList fieldTableList = fieldList.FieldTableList;
            IList<string> colList = fieldList.GetConfigCols();

            int colNo = 0;
            foreach (string col in colList) {
                if (fieldTableList.ContainsKey(col)) {
                    AddField(colNo, col);
                    colNo++;
                }
            }
        }

        private void AddField(int index, string col)
        {
            // Each known column adds one entry at the same position to all three lists: its
            // favorite code, plus the field name used both in the query and when reading results.
            // An unknown column adds nothing.
            switch (col) {
                case "TPrice":
                    fieldCodeList.Add("SL");
                    sqlFieldList.Add("TotalPrice");
                    receiveFieldList.Add("TotalPrice");
                    break;
                case "CNCount":
                    fieldCodeList.Add("CN");
                    sqlFieldList.Add("Instate");
                    receiveFieldList.Add("Instate");
                    break;
                case "NCCount":
                    fieldCodeList.Add("NC");
                    sqlFieldList.Add("OnceInstate");
                    receiveFieldList.Add("OnceInstate");
                    break;
                case "NVCount":
                    fieldCodeList.Add("NV");
                    sqlFieldList.Add("NewMemberInstate");
                    receiveFieldList.Add("NewMemberInstate");
                    break;
                case "SVCount":
                    fieldCodeList.Add("SV");
                    sqlFieldList.Add("AgainMemberInstate");
                    receiveFieldList.Add("AgainMemberInstate");
                    break;
                case "RVCount":
                    fieldCodeList.Add("RV");
                    sqlFieldList.Add("FixInstate");
                    receiveFieldList.Add("FixInstate");
                    break;
                case "NFCount":
                    fieldCodeList.Add("NF");
                    sqlFieldList.Add("NewFreeInstate");
                    receiveFieldList.Add("NewFreeInstate");
                    break;
                case "FVCount":
                    fieldCodeList.Add("FV");
                    sqlFieldList.Add("FreeInstate");
                    receiveFieldList.Add("FreeInstate");
                    break;
                case "RECount":
                    fieldCodeList.Add("RE");
                    sqlFieldList.Add("Reserve");
                    receiveFieldList.Add("Reserve");
                    break;
                case "RCCount":
                    fieldCodeList.Add("RC");
                    sqlFieldList.Add("Cancel");
                    receiveFieldList.Add("Cancel");
                    break;

            }
        }

        #endregion

        #region 各カラムのプロパティ

        private void AddColumn(int index, string col)
        {
            // Sets the item header and width for a known column. The price column gets a currency
            // cell type and the count columns plain text; an unknown column is left unformatted.
            switch (col) {
                case "TPrice":
                    SetColumnProperty(index, "売上額", 80, CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());
                    break;
                case "CNCount":
                    SetColumnProperty(index, "来店顧客数", 80, CellHorizontalAlignment.Right);
                    break;
                case "NCCount":
                    SetColumnProperty(index, "純顧客数", 80, CellHorizontalAlignment.Right);
                    break;
                case "NVCount":
                    SetColumnProperty(index, "新規顧客数", 80, CellHorizontalAlignment.Right);
                    break;
                case "SVCount":
                    SetColumnProperty(index, "新規再来顧客数", 100, CellHorizontalAlignment.Right);
                    break;
                case "RVCount":
                    SetColumnProperty(index, "固定顧客数", 80, CellHorizontalAlignment.Right);
                    break;
                case "NFCount":
                    SetColumnProperty(index, "新規フリー顧客数", 100, CellHorizontalAlignment.Right);
                    break;
                case "FVCount":
                    SetColumnProperty(index, "フリー顧客数", 80, CellHorizontalAlignment.Right);
                    break;
                case "RECount":
                    SetColumnProperty(index, "予約数", 80, CellHorizontalAlignment.Right);
                    break;
                case "RCCount":
                    SetColumnProperty(index, "予約取消数", 80, CellHorizontalAlignment.Right);
                    break;
            }
        }

        /// <summary>
        /// Plain-text shortcut for the overload below.
        /// </summary>
        private void SetColumnProperty(int index, string colName, float width, CellHorizontalAlignment align)
        {
            SetColumnProperty(index, colName, width, align, new TextCellType());
        }

        private void SetColumnProperty(int index, string colName, float width, CellHorizontalAlignment align, ICellType cellType)
        {
            // The name goes into header row 1, under the column entry name in row 0. A positive
            // width is applied, zero hides the column, and a negative width leaves the width
            // unchanged. Every column is locked so results cannot be edited.
            crossAnalyzeSpread_Sheet1.ColumnHeader.Cells.Get(1, index).Value = colName;
            crossAnalyzeSpread_Sheet1.Columns.Get(index).Label = colName;
            crossAnalyzeSpread_Sheet1.Columns.Get(index).CellType = cellType;
            if (width > 0) {
                crossAnalyzeSpread_Sheet1.Columns.Get(index).Width = width;
            }
            else if (width == 0) {
                crossAnalyzeSpread_Sheet1.Columns.Get(index).Visible = false;
            }
            crossAnalyzeSpread_Sheet1.Columns.Get(index).HorizontalAlignment = align;
            crossAnalyzeSpread_Sheet1.Columns.Get(index).Locked = true;
        }
        #endregion

        #region お気に入りの登録・読込

        /// <summary>
        /// 集計条件リストを作成します。
        /// </summary>
        /// <returns>集計条件リスト</returns>
        private HashtableList GetConditionsList()
        {
            // Builds the single TERM condition group. When the period is off its three values are
            // empty strings rather than missing, so the group is always sent.
            HashtableList termList = new HashtableList();
            // 期間区分
            DateRange dateRange = GetDateRange();
            if (dateRange != null) {
                // The dates go out as year/month/day text together with the range kind code.
                termList.Add("TERM_DATE1", dateRange.Date1.ToString("yyyy/MM/dd"));
                termList.Add("TERM_DATE2", dateRange.Date2.ToString("yyyy/MM/dd"));
                termList.Add("TERM_RANGE", dateRange.RangeKind.Kind);
            }
            else {
                termList.Add("TERM_DATE1", "");
                termList.Add("TERM_DATE2", "");
                termList.Add("TERM_RANGE", "");
            }

            HashtableList result = new HashtableList();
            if (termList.Count > 0) {
                result.Add("TERM", termList);
            }
            return result;
        }

        /// <summary>
        /// 現在の集計条件のクロス集計お気に入りを作成します。
        /// </summary>
        /// <returns>クロス集計条件</returns>
        public CrossFavorite GetCrossFavorite()
        {
            // Captures the current conditions as a favorite. One period range carries the period
            // and the other is replaced by a new range; with the period off, both are new.
            // Checkbox states are stored as S when checked and as an empty code otherwise.
            CrossFavorite result = new CrossFavorite();
            // 期間
            if (!termDateEnablePanel.Checked) {
                result.TermMultiDateRange = new MultiDateRange();
                result.TermYearWeekRange = new YearWeekRange();
            }
            else if (yearWeekRangeControl2.Visible) {
                result.TermMultiDateRange = new MultiDateRange();
                YearWeekRange range = yearWeekRangeControl2.GetYearWeekRange();
                // Only the range kind code and the two week values are copied into the favorite's
                // own year-week range.
                result.TermYearWeekRange.RangeKind.Kind = range.RangeKind.Kind;
                result.TermYearWeekRange.YearWeek1 = range.YearWeek1;
                result.TermYearWeekRange.YearWeek2 = range.YearWeek2;
            }
            else {
                MultiDateRange range = dateYMDRangeControl2.GetMultiDateRange();
                // Each date part and kind code is copied one field at a time into the favorite's
                // own range objects.
                result.TermMultiDateRange.RangeKind.Kind = range.RangeKind.Kind;
                result.TermMultiDateRange.MultiDate1.Year = range.MultiDate1.Year;
                result.TermMultiDateRange.MultiDate1.Month = range.MultiDate1.Month;
                result.TermMultiDateRange.MultiDate1.Day = range.MultiDate1.Day;
                result.TermMultiDateRange.MultiDate1.Kind.Kind = range.MultiDate1.Kind.Kind;
                result.TermMultiDateRange.MultiDate2.Year = range.MultiDate2.Year;
                result.TermMultiDateRange.MultiDate2.Month = range.MultiDate2.Month;
                result.TermMultiDateRange.MultiDate2.Day = range.MultiDate2.Day;
                result.TermMultiDateRange.MultiDate2.Kind.Kind = range.MultiDate2.Kind.Kind;

                result.TermYearWeekRange = new YearWeekRange();
            }
            // 縦区分
            result.RowItemList = (string)verticalAnalyzeComboBox.SelectedValue;
            // 横区分
            result.ColumnItemList = (string)horizontalAnalyzeComboBox.SelectedValue;
            // 年月日
            result.YMWDKind.Kind = ymwdCheckControl.GetKind().Kind;
            // 比較項目１
            result.PastShowKind1.Kind = pastShowKind1CheckBox.Checked ? "S" : "";
            // 比較項目２
            result.PastShowKind2.Kind = pastShowKind2CheckBox.Checked ? "S" : "";
            // 割合表示区分
            result.TotalPercentShowKind.Kind = totalPercentShowKindCheckBox.Checked ? "S" : "";
            // 前の割合表示区分
            result.PastPercentShowKind.Kind = pastPercentShowKindCheckBox.Checked ? "S" : "";
            // 住所番号
            result.AddressNumberList = "";
            // メニュー
            result.MenuList = "";

            // フィールド
            SetFieldCols();
            // The favorite codes are joined with commas and the trailing comma is removed, so
            // codes SL and CN become SL,CN. With no configured fields the text is empty.
            StringBuilder builder = new StringBuilder();
            foreach (string field in fieldCodeList) {
                builder.Append(field + ",");
            }
            if (builder.Length >= 1) {
                builder = builder.Remove(builder.Length - 1, 1);
            }
            result.FieldList = builder.ToString();
            return result;
        }

        /// <summary>
        /// 入力エリアに指定の集計条件クロス集計お気に入りを設定します。
        /// </summary>
        /// <param name="crossFavorite">クロス集計お気に入り</param>
        public void SetCrossFavorite(CrossFavorite crossFavorite)
        {
            // Restores a favorite into the controls: the period first, then the kinds, the
            // comparison options, and finally the stored field configuration. No search is run.
            ConditionClear();

            // 期間
            if (!crossFavorite.TermMultiDateRange.RangeKind.IsNone()) {
                // A saved date range takes precedence over a saved week range. With neither, the
                // period is switched off and the date control is shown.
                termDateEnablePanel.Checked = true;
                dateYMDRangeControl2.SetMultiDateRange(crossFavorite.TermMultiDateRange);
                dateYMDRangeControl2.Visible = true;
                yearWeekRangeControl2.Visible = false;
            }
            else if (!crossFavorite.TermYearWeekRange.RangeKind.IsNone()) {
                termDateEnablePanel.Checked = true;
                yearWeekRangeControl2.SetYearWeekRange(crossFavorite.TermYearWeekRange);
                yearWeekRangeControl2.Visible = true;
                dateYMDRangeControl2.Visible = false;
            }
            else {
                termDateEnablePanel.Checked = false;
                dateYMDRangeControl2.Visible = true;
                yearWeekRangeControl2.Visible = false;
            }
            // 縦区分
            CrossAnalyzeKind verticalAnalyzeKind = CrossAnalyzeKind.None;
            verticalAnalyzeKind.Kind = crossFavorite.RowItemList;
            // 横区分
            CrossAnalyzeKind horizontalAnalyzeKind = CrossAnalyzeKind.None;
            horizontalAnalyzeKind.Kind = crossFavorite.ColumnItemList;
            // When the saved kinds belong to the lists opposite to those currently bound, the
            // lists are swapped through changeButton_Click so the saved values can be selected.
            // The test uses the item counts of the two boxes to tell which list each one holds.
            if ((horizontalAnalyzeKind.IsYear() || verticalAnalyzeKind.IsNone())
                && verticalAnalyzeComboBox.Items.Count > horizontalAnalyzeComboBox.Items.Count
                || ((horizontalAnalyzeKind.IsNone() || verticalAnalyzeKind.IsYear())
                && verticalAnalyzeComboBox.Items.Count < horizontalAnalyzeComboBox.Items.Count)) {
                changeButton_Click(changeButton, EventArgs.Empty);
            }
            // 縦区分
            verticalAnalyzeComboBox.SelectedValue = verticalAnalyzeKind.Kind;
            // 横区分
            horizontalAnalyzeComboBox.SelectedValue = horizontalAnalyzeKind.Kind;
            // 年月日
            if (verticalAnalyzeKind.IsYear() || horizontalAnalyzeKind.IsYear()) {
                // The YMWD unit is restored only when a year-based kind is on either side.
                ymwdCheckControl.SetKind(crossFavorite.YMWDKind);
            }
            // 比較項目１
            pastShowKind1CheckBox.Checked = crossFavorite.PastShowKind1.IsShow();
            // 比較項目２
            pastShowKind2CheckBox.Checked = crossFavorite.PastShowKind2.IsShow();
            // 割合表示区分
            totalPercentShowKindCheckBox.Checked = crossFavorite.TotalPercentShowKind.IsShow();
            // 前年比表示区分
            pastPercentShowKindCheckBox.Checked = crossFavorite.PastPercentShowKind.IsShow();
            // 集計対象フィールドリストの設定
            string[] fieldList = crossFavorite.FieldList.Split(',');
            // Codes are mapped back to fields through GetFieldByCode, and unknown codes are
            // skipped. The result goes to SetConfigCols, the configuration that GetConfigCols
            // later returns to SetFieldCols and Search.
            if (fieldList != null) {
                CrossAnalyzeFieldList fieldListController = new CrossAnalyzeFieldList();
                fieldListController.InitializeFieldTableList();

                List<Field> fieldCols = new List<Field>();
                foreach (string field in fieldList) {
                    Field fieldCol = fieldListController.GetFieldByCode(field);
                    if (fieldCol != null) {
                        fieldCols.Add(fieldCol);
                    }
                }

                fieldListController.SetConfigCols(fieldCols.ToArray());
            }
        }
        #endregion

        /// <summary>
        /// エクスポート用のFPスプレッドを返却します。
        /// </summary>
        public FpSpread GetConditionSpread()
        {
            return null;
        }
        #endregion

        private void panel_Layout(object sender, LayoutEventArgs e)
        {
            // Splits the panel into two equal halves with a 60-pixel gap for the swap button. A
            // 440-pixel panel gives halves of 190, with the horizontal half starting at 250 and
            // the button at 196.
            int w = (panel.Width - 60) / 2;
            int h = panel.Height;

            verticalPanel.Location = new Point(0, 0);
            horizontalPanel.Location = new Point(panel.Width - w, 0);

            verticalPanel.Width = w;
            horizontalPanel.Width = w;

            verticalPanel.Height = h;
            horizontalPanel.Height = h;

            changeButton.Location = new Point(w + 6, 0);
            changeButton.Height = h;
        }

        private void CrossAnalyzeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Does nothing while changeButton_Click is swapping the lists. Otherwise the settings
            // buttons, the date controls and the comparison options are set to match the chosen
            // pair.
            if (isChanging) {
                return;
            }
            // クロス集計区分を取得
            CrossAnalyzeKind verticalAnalyzeKind = CrossAnalyzeKind.None;
            verticalAnalyzeKind.Kind = (string)verticalAnalyzeComboBox.SelectedValue;
            CrossAnalyzeKind horizonalAnalyzeKind = CrossAnalyzeKind.None;
            horizonalAnalyzeKind.Kind = (string)horizontalAnalyzeComboBox.SelectedValue;

            // Each settings button is enabled for range, address number and slip menu kinds on its
            // own side.
            verticalSettingButtonSS.Enabled = verticalAnalyzeKind.IsRange() || verticalAnalyzeKind.IsAddressNumber() || verticalAnalyzeKind.IsSlipMenu();
            horizontalSettingButtonSS.Enabled = horizonalAnalyzeKind.IsRange() || horizonalAnalyzeKind.IsAddressNumber() || horizonalAnalyzeKind.IsSlipMenu();

            bool yearCheck = verticalAnalyzeKind.IsYear() || horizonalAnalyzeKind.IsYear();
            // The first matching unit wins, in the order YY, YM or MM, YW or WW, YD or DD, so a
            // year-and-week pair uses the year-only date control. When switching away from the
            // week control, its first week's start and last week's end are carried over to the
            // date control.
            if (verticalAnalyzeKind.Kind == "YY" || horizonalAnalyzeKind.Kind == "YY") {
                if (yearWeekRangeControl2.Visible) {
                    dateYMDRangeControl2.MultiDate1 = new MultiDate(yearWeekRangeControl2.YearWeek1.StartDate);
                    dateYMDRangeControl2.MultiDate2 = new MultiDate(yearWeekRangeControl2.YearWeek2.EndDate);
                }
                yearWeekRangeControl2.Visible = false;
                dateYMDRangeControl2.Visible = true;
                dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YEAR_ONLY;
                // The YMWD mode follows the unit, or None when neither kind is year-based.
                ymwdCheckControl.Mode = yearCheck ? Analyzes.Controls.YMWDCheckControl.DateMode.Year : Analyzes.Controls.YMWDCheckControl.DateMode.None;
            }
            else if (verticalAnalyzeKind.Kind == "YM" || verticalAnalyzeKind.Kind == "MM" || horizonalAnalyzeKind.Kind == "YM" || horizonalAnalyzeKind.Kind == "MM") {
                if (yearWeekRangeControl2.Visible) {
                    dateYMDRangeControl2.MultiDate1 = new MultiDate(yearWeekRangeControl2.YearWeek1.StartDate);
                    dateYMDRangeControl2.MultiDate2 = new MultiDate(yearWeekRangeControl2.YearWeek2.EndDate);
                }
                yearWeekRangeControl2.Visible = false;
                dateYMDRangeControl2.Visible = true;
                dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YEAR_MONTH;
                ymwdCheckControl.Mode = yearCheck ? Analyzes.Controls.YMWDCheckControl.DateMode.YearMonth : Analyzes.Controls.YMWDCheckControl.DateMode.None;
            }
            else if (verticalAnalyzeKind.Kind == "YW" || verticalAnalyzeKind.Kind == "WW" || horizonalAnalyzeKind.Kind == "YW" || horizonalAnalyzeKind.Kind == "WW") {
                if (dateYMDRangeControl2.Visible) {
                    dateYMDRangeControl2.Visible = false;
                    dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YEAR_MONTH_DAY;

                    // Going to weeks, the week values are derived from the current dates through
                    // analyzeSetting's week rules.
                    yearWeekRangeControl2.YearWeek1 = analyzeSetting.GetYearWeek(dateYMDRangeControl2.MultiDate1.ToDate());
                    yearWeekRangeControl2.YearWeek2 = analyzeSetting.GetYearWeek(dateYMDRangeControl2.MultiDate2.ToDate());
                }
                dateYMDRangeControl2.Visible = false;
                yearWeekRangeControl2.Visible = true;
                ymwdCheckControl.Mode = yearCheck ? Analyzes.Controls.YMWDCheckControl.DateMode.YearWeek : Analyzes.Controls.YMWDCheckControl.DateMode.None;
            }
            else if (verticalAnalyzeKind.Kind == "YD" || verticalAnalyzeKind.Kind == "DD" || horizonalAnalyzeKind.Kind == "YD" || horizonalAnalyzeKind.Kind == "DD") {
                if (yearWeekRangeControl2.Visible) {
                    dateYMDRangeControl2.MultiDate1 = new MultiDate(yearWeekRangeControl2.YearWeek1.StartDate);
                    dateYMDRangeControl2.MultiDate2 = new MultiDate(yearWeekRangeControl2.YearWeek2.EndDate);
                    dateYMDRangeControl2.Visible = true;
                }
                yearWeekRangeControl2.Visible = false;
                dateYMDRangeControl2.Visible = true;
                dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YEAR_MONTH_DAY;
                ymwdCheckControl.Mode = yearCheck ? Analyzes.Controls.YMWDCheckControl.DateMode.YearMonthWeekDay : Analyzes.Controls.YMWDCheckControl.DateMode.None;
            }
            else {
                if (yearWeekRangeControl2.Visible) {
                    dateYMDRangeControl2.MultiDate1 = new MultiDate(yearWeekRangeControl2.YearWeek1.StartDate);
                    dateYMDRangeControl2.MultiDate2 = new MultiDate(yearWeekRangeControl2.YearWeek2.EndDate);
                    dateYMDRangeControl2.Visible = true;
                }
                yearWeekRangeControl2.Visible = false;
                dateYMDRangeControl2.Visible = true;
                dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YEAR_MONTH_DAY;
                ymwdCheckControl.Mode = Analyzes.Controls.YMWDCheckControl.DateMode.None;
            }

            // The comparison checkboxes are usable only when the YMWD mode is not None, the same
            // case in which Search takes them into account.
            bool pastCheckEnabled = ymwdCheckControl.Mode != Analyzes.Controls.YMWDCheckControl.DateMode.None;
            pastShowKind1CheckBox.Enabled = pastCheckEnabled;
            pastShowKind2CheckBox.Enabled = pastCheckEnabled;
            pastPercentShowKindCheckBox.Enabled = pastCheckEnabled;
        }
    }
}
