/*
 * Shows a paged list of reservations for one date or date range, optionally for one employee, and
 * opens the reservation detail form to add or change a reservation. Initialize sets the range to
 * today only and loads the active employees after an "all" entry. It then calls SetSpreadCols,
 * which builds the sheet columns together with sqlFieldList (select expressions) and
 * receiveFieldList (names read back) from the configured column list; Search depends on both.
 * Search builds conditions from the date range and employee, asks ReserveDao for one page using
 * the lower page control's offset and display count, fills the sheet, and keeps copies of the
 * conditions and order for the CSV export. The day/week/month buttons, the page controls, the
 * detail form and the field-selection dialog each end by calling Search; each sheet row carries
 * its Reserve in Tag, and selectedRow marks the highlighted row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Exports;
using log4net;
using FarPoint.Win.Spread;

namespace Cloud.SalonFactory.Main.Reserves
{
    public partial class ReserveSearchForm : SalonFactoryFormBase
    {
        /// <summary>
        /// One DAO instance serves the whole form: Search reads GetList and then MaxCount as the
        /// total hit count for paging, GetConditionsList asks it for the date-range SQL, and
        /// ShowReserveDetailForm checks ExistData through it.
        /// </summary>
        private ReserveDao reserveDao = ReserveDao.Create();

        /// <summary>
        /// -1 means no row is selected; ShowReserveList puts it back to -1 on every redraw, and the
        /// update button is enabled only while a row is selected.
        /// </summary>
        private int selectedRow = -1;

        // 検索済みフラグ
        private bool searched;

        // ＳＱＬで受け取る必要のあるフィールドリスト
        private IList<string> sqlFieldList;

        // 受け取り用のフィールドリスト
        private IList<string> receiveFieldList;

        private Dictionary<string, string> colHeaderDictionary = new Dictionary<string, string>();
 
        // スプレッドのセル上に表示するボタン
        private SpreadCellButton cellButton;

        // 検索条件
        private IList<string>[] postConditionsList;
        /// <summary>
        /// Together with postConditionsList, set only after a successful Search and stored as
        /// copies, so the CSV export repeats the query behind the displayed list even if the date
        /// or employee controls have been changed since; both stay null until the first successful
        /// search.
        /// </summary>
        private IList<string> postOrderList;

        /// <summary>
        /// InitializeComponent must come first because Initialize reconfigures the controls it
        /// creates.
        /// </summary>
        public ReserveSearchForm()
        {
            // フォーム初期化
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            // Layout is suspended while the spread, combo box and columns are reconfigured, and
            // resumed at the end.
            this.SuspendLayout();

            InitializeForm(Text);
            InitializeSpread(reserveListSpread);

            // Creates cellButton, which ShowReserveList needs to place the edit button in each
            // row, and hooks up the cell click handlers.
            DesignReserveSpread();

            // 範囲の開始値をＯｎｌｙにしておく
            dateRangeControl.DefaultDRangeKind = DRangeKind.Only;
            // Both the default and the selected kind are set to Only, so the form starts with a
            // single-day range rather than a from-to range.
            dateRangeControl.SelectedDRangeKind = DRangeKind.Only;
            // 出力オプションの有無
            exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            // 出力権限
            exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(ExportAuthorizeFlag.Item.Reserves);

            // 更新ボタンセットアップ
            updateReserveButton.Enabled = false;

            // 担当者コンボボックスセットアップ
            IList<Employee> employeeList = new List<Employee>();
            // An entry with an empty employee code heads the list as the first, default choice;
            // GetConditionsList adds no employee condition for an empty code, so choosing it
            // searches all employees.
            Employee emp = new Employee();
            emp.EmployeeCode = "";
            emp.Name.Surname = "すべて";
            employeeList.Insert(0, emp);

            EmployeeDao employeeDao = EmployeeDao.Create();

            // 在職中の担当者のみ検索
            foreach (Employee e in employeeDao.GetActiveEmployeeList())
            {
                employeeList.Add(e.Clone());
            }

            // If loading employees set an error on the DAO, initialization stops here, before the
            // combo box is bound and before the columns are built.
            if (CheckInitializeError(employeeDao))
            {
                return;
            }

            // The designer binds DisplayMember to Name and ValueMember to EmployeeCode, so
            // SelectedValue later yields the code used in the search condition.
            employeeComboBox.DataSource = employeeList;

            // 件数ラベルが固定の色になるように設定
            countLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
            countTitleLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;

            // Dateに今日の日付を入れておく
            dateRangeControl.SetToday();
            // Today with kind Only gives a single-day range as the starting search condition.
            dateRangeControl.SetRangeKind(DRangeKind.Only);

            // Must run before any Search, since it fills sqlFieldList and receiveFieldList, which
            // GetList and the export both use.
            SetSpreadCols();

            // The list starts on page 1, so the first search fetches from the beginning.
            pageControl2.SelectedPageNumber = 1;

            // The DAO was created when the field was initialized; an error recorded then also
            // stops initialization here.
            if (CheckInitializeError(reserveDao))
            {
                return;
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // 予約一覧スプレッドのデザイン
        private void DesignReserveSpread()
        {
            // Repeats the spread properties set by the designer and adds what the designer does
            // not: the tooltip style, the click and double-click handlers and the edit cell
            // button.
            FarPoint.Win.Spread.TipAppearance tipAppearance = new FarPoint.Win.Spread.TipAppearance();
            reserveListSpread.About = "2.5.2012.2005";


            this.reserveListSpread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.reserveListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reserveListSpread.BackColor = System.Drawing.Color.White;
            this.reserveListSpread.Name = "reserveListSpread";
            this.reserveListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reserveListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.reserveListSpread_Sheet});

            this.reserveListSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reserveListSpread.TabIndex = 13;
            tipAppearance.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
            this.reserveListSpread.TextTipAppearance = tipAppearance;
            this.reserveListSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.reserveListSpread_CellDoubleClick);
            this.reserveListSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.reserveListSpread_CellClick);

            this.reserveListSpread_Sheet.SheetName = "Sheet1";

            // ボタンセットアップ
            cellButton = new SpreadCellButton(reserveListSpread);
            // Registers the edit button type that ShowReserveList places in the extra last column
            // of every row.
            cellButton.AddItem(SpreadCellButton.ButtonType.Edit);
        }

        #region メニューイベントハンドラ
        /// <summary>
        /// Only the menu id "CL" is handled, by closing the form; clicks with any other id do
        /// nothing here.
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // システム終了クリック時
            if (e.Id == "CL")
            {
                // フォームを閉じる
                Close();
            }
        }
        #endregion

        #region 予約管理コンポーネントイベントハンドラ
        private void searchButton_Click(object sender, EventArgs e)
        {
            // Clearing the Tags makes the next day-arrow press step from today instead of from a
            // date chosen earlier with the arrows.
            dayLCRButton.Tag = null;
            weekLCRButton.Tag = null;
            monthLCRButton.Tag = null;

            //検索ボタンにフォーカスをセット
            searchButton.Focus();
            // Passing true moves both page controls back to page 1, since the new conditions may
            // give fewer pages.
            Search(true);
        }
        #endregion

        #region 予約一覧コンポーネントイベントハンドラ

        //スプレッド上のセルがクリックされた時
        private void reserveListSpread_CellClick(object sender, CellClickEventArgs e)
        {
            //ヘッダーを除く予約情報箇所のクリック時
            if (e.RowHeader || e.ColumnHeader) return;

            // The highlight changes only when a different row is clicked: the old row gets the
            // unselected color, the new one the selected color, and the update button becomes
            // usable.
            if (selectedRow != e.Row)
            {
                if (selectedRow >= 0)
                {
                    reserveListSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                }

                selectedRow = e.Row;
                reserveListSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;

                updateReserveButton.Enabled = true;
            }

            //もし、編集列が押下された場合は、
            if (e.Column == reserveListSpread_Sheet.ColumnCount - 1)
            {
                // The last column is the edit column appended by SetSpreadCols; selectedRow was
                // already updated above, so the detail form opens for the row that was clicked.
                this.ShowReserveDetailForm(DetailMode.Update);
            }
        }

        //スプレッドセルがダブルクリックされた時
        private void reserveListSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {

            // The double-click opens whatever row selectedRow holds; while no row is selected it
            // does nothing.
            if (selectedRow == -1)
            {
                return;
            }

            //予約詳細編集画面
            this.ShowReserveDetailForm(DetailMode.Update);

        }
        #endregion

        #region 予約の変更／新しい予約の登録ボタンイベント処理

        //新しい予約の登録ボタンが押下された時の処理
        private void insertReserveButton_Click(object sender, EventArgs e)
        {
            //予約詳細編集画面
            this.ShowReserveDetailForm(DetailMode.New);
        }

        //予約の変更ボタンで処理
        private void updateReserveButton_Click(object sender, System.EventArgs e)
        {
            // The button is enabled only after a row click, but this check also covers the list
            // being redrawn, which resets selectedRow to -1.
            if (selectedRow < 0)
            {
                return;
            }
            //予約詳細編集画面
            this.ShowReserveDetailForm(DetailMode.Update);
        }

        #endregion

        #region ロジック

        // 予約詳細画面表示
        private void ShowReserveDetailForm(DetailMode mode)
        {
            // BeginInitialize is paired with EndInitialize in the finally block, so it is ended on
            // every path, including the warning and cancel returns.
            BeginInitialize();
            try
            {
                Reserve reserve = new Reserve();

                // For an update, the Reserve comes from the selected row's Tag; ExistData checks
                // that the reservation still exists, and if it is gone the user is warned and no
                // form opens.
                if (mode != DetailMode.New)
                {
                    // 選択中のものを取得する
                    reserve = GetSelectedReserve();
                    if (!this.reserveDao.ExistData(reserve))
                    {
                        MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。");
                        return;
                    }
                }

                // In New mode the empty Reserve created above is passed in.
                ReserveDetailForm form = new ReserveDetailForm(mode, EntranceMode.MenuBar, reserve);
                form.ShowDialog();

                // A cancelled dialog leaves the list as it is; any other result refreshes it with
                // Search(false), keeping the current page.
                if (form.Result == DetailResult.Cancel)
                {
                    return;
                }

                // 最新に
                Search(false);
            }
            finally
            {
                EndInitialize();
            }
        }

        //予約情報を取得する
        private Reserve GetSelectedReserve()
        {
            // Requires selectedRow to point at an existing row; the Tag was set in
            // ShowReserveList, and "as" yields null if it holds no Reserve.
            return reserveListSpread_Sheet.Rows[selectedRow].Tag as Reserve;
        }

        private void page_PageChanged(object sender, EventArgs e)
        {

        }

        private void dateRangeCheck_ValueChanged(object sender, System.EventArgs e)
        {

        }



        // 予約データを取得して表示
        private void Search(bool isPageNumberReset)
        {
            // True for a new search from the search button or the date buttons; false when
            // refreshing or moving between pages, so the current page is kept.
            if (isPageNumberReset)
            {
                pageControl1.SetSelectedPage(1);
                pageControl2.SetSelectedPage(1);
            }

            // 条件を集める
            IList<string>[] conditionsList = GetConditionsList();

            // The order is fixed: business date, then start time, then reservation number.
            IList<string> orderList = GetOrderList();

            // 状態変更
            BeginCommunication();

            // EndCommunication sits in finally, so the communication state is ended even on the
            // error and page-back returns.
            try
            {
                // リスト取得
                IList<Reserve> list = reserveDao.GetList(
                    this.sqlFieldList, conditionsList, orderList, this.receiveFieldList,
                    this.pageControl2.OffSet,
                    this.pageControl2.DisplayCount);

                // SearchError handles the DAO error; if it returns false, a generic message is
                // shown. Either way the sheet, counts and saved conditions stay as they were.
                if (reserveDao.IsError())
                {
                    if (!SearchError(reserveDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // Guards against a page past the end. For example, with 100 rows per page, page 3
                // selected and MaxCount 200, the offset is 100 * 2 = 200 >= 200, so the page is
                // stepped back to 2 and the method returns without redrawing.
                if (pageControl2.DisplayCount * (pageControl2.SelectedPageNumber - 1) >= reserveDao.MaxCount)
                {
                    pageControl2.SelectedPageNumber -= 1;
                    return;
                }

                // 件数
                pageControl1.RecordCount = reserveDao.MaxCount;
                // Both page controls get the same total so their page counts match.
                pageControl2.RecordCount = reserveDao.MaxCount;

                // The result label shows the range text the lower page control builds from its
                // page and total.
                countLabel.Text = pageControl2.GetDisplayRangeText();

                // 範囲ラベル
                dateRangeLabel.Text = dateRangeControl.GetText("yyyy年M月d日(ddd)") + "の予約状況";

                // 条件を覚えておく
                this.postConditionsList = new IList<string>[] {
                    new List<string>(conditionsList[0]),
                    new List<string>(conditionsList[1]) };
                // Copies are kept, so later changes to the lists returned by GetConditionsList and
                // GetOrderList do not affect what the export uses.
                this.postOrderList = new List<string>(orderList);

                // 表示
                ShowReserveList(list);

                // Lets displaySettingButton_Click know whether a search has already run and the
                // data must be fetched again.
                this.searched = true;
            }
            finally
            {
                EndCommunication();
            }
        }
        
        // 予約情報一覧表示
        private void ShowReserveList(IList<Reserve> list)
        {
            // スプレッドクリア
            reserveListSpread_Sheet.RowCount = 0;

            // ボタンクリア
            updateReserveButton.Enabled = false;

            // The rows are rebuilt, so any earlier selection index would point at a different
            // reservation.
            selectedRow = -1;

            // 予約情報がなければ
            if (list == null || list.Count == 0)
            {
                // An empty or null list leaves an empty sheet with no edit buttons.
                return;
            }

            // 予約情報登録
            int beginRow = reserveListSpread_Sheet.RowCount;
            // RowCount was just set to 0, so beginRow is 0 and rows are numbered from the top.
            int row = beginRow;
            // The cell mapping uses the configured column order again: position col in this list
            // must match sheet column col built by SetSpreadCols, which holds when every
            // configured name has a FieldTableList entry.
            IList<string> cols = new ReserveFieldList().GetConfigCols();

            reserveListSpread.SuspendLayout();

            foreach (Reserve r in list)
            {

                reserveListSpread_Sheet.RowCount += 1;

                // 行データ
                reserveListSpread_Sheet.Rows[row].Tag = r;

                // The inclusive bound runs one extra step for the edit column; with three
                // configured columns, indexes 0 to 2 get values and index 3 gets the button.
                for (int col = 0; col <= cols.Count; col++)
                {
                    string value = "";
  
                    if (col == cols.Count)
                    {
                        cellButton.SetButton(row, col, "ED");
                    }
                    else
                    {
                        // A configured name without a case here leaves its cell with an empty
                        // string.
                        switch (cols[col].ToString())
                        {
                            case "RNumber":
                                value =  r.ReserveNumber;
                                break;
                            case "RDate":
                                value = r.ReserveBusinessDate.ToString("yyyy/MM/dd");
                                break;
                            case "TimeSpan":
                                value = r.GetStayTime();
                                break;
                            case "CName":
                                value = r.GetCustomerName();
                                break;
                            case "CKind":
                                value = r.CustomerKind.Name;
                                break;
                            case "Employee":
                                value = r.EmployeeName.ToString();
                                break;
                            case "IKind":
                                value = r.InstateKind.Name;
                                // The instate kind also sets the text color of its cell from the
                                // kind's own color.
                                reserveListSpread_Sheet.Cells[row, col].ForeColor = r.InstateKind.NameColor; 
                                break;
                        }
                        reserveListSpread_Sheet.Cells[row, col].Value = value;
                    }
                }
                row++;
            }

            // Merges the row header into one cell over all the rows added; for five reservations
            // the header cell of the first row spans five rows.
            reserveListSpread_Sheet.RowHeader.Cells.Get(beginRow, 0).RowSpan = row - beginRow;

            // スプレッドリユーム
            reserveListSpread.ResumeLayout(true);
        }

        #endregion

        #region コンポーネントイベントハンドラ 
        
        //LCRボタンが押下された時の処理
        private void lcrButton_LCRClick(object sender, LCRClickEventArgs e)
        {
            // 無効
            if (e.LCR == LCRClickEventArgs.LCRType.Invalid)
            {
                // Clicks reported as Invalid are ignored, so neither the range nor the list
                // changes.
                return;
            }

            // 送信元取得
            LCRButton btn = sender as LCRButton;

            // 基準日付を取得する。
            // 日指定で、範囲種別がDの場合、前回指定した日（なければ今日）。それ以外は、終了日で。
            DateTime baseTime;
            if (btn == this.dayLCRButton && dateRangeControl.RangeKind == "D")
            {
                // The Tag holds the DateTime stored at the end of this method; it is turned back
                // into a date through ToString and Parse.
                baseTime = btn.Tag != null ? DateTime.Parse(btn.Tag.ToString()) : DateTime.Today;
            }
            else
            {
                // For week and month, and for the day button when the range is not a single day,
                // stepping starts from the range's end date.
                baseTime = dateRangeControl.Date2;
            }

            // FormatExceptionになるので・・・。
            if (baseTime == SalonFactoryCommon.NULL_DATE)
            {
                // A Tag set to NULL_DATE by a week or month press parses back to NULL_DATE and is
                // also replaced by today here.
                baseTime = DateTime.Today;
            }

            DateTime criterionDate = default(DateTime);

            // Left and Right step back or forward by one day, seven days or one month depending on
            // the button; Current always goes to today. AddMonths clamps the day, so a 31st moves
            // to the last day of a shorter month.
            switch (e.LCR)
            {
                case LCRClickEventArgs.LCRType.Left:
                    criterionDate = btn == this.dayLCRButton
                        ? baseTime.AddDays(-1) : btn == this.weekLCRButton
                        ? baseTime.AddDays(-7) : baseTime.AddMonths(-1);
                    break;
                case LCRClickEventArgs.LCRType.Current:
                    criterionDate = DateTime.Today;
                    break;
                case LCRClickEventArgs.LCRType.Right:
                    criterionDate = btn == this.dayLCRButton
                        ? baseTime.AddDays(1) : btn == this.weekLCRButton
                        ? baseTime.AddDays(7) : baseTime.AddMonths(1);
                    break;
            }

            // 日付指定
            if (btn == this.dayLCRButton)
            {
                // The day button selects a single date; the week and month buttons below set a
                // from-to range taken from the week or month that contains criterionDate.
                dateRangeControl.SetDate(criterionDate);
                dateRangeControl.SetRangeKind(DRangeKind.Only);
            }
            else
            {
                // 週、月
                DateTime[] dates = btn == this.weekLCRButton
                    ? DateUtil.GetWeekRange(criterionDate) : DateUtil.GetMonthRange(criterionDate);
                dateRangeControl.SetDate(dates[0], dates[1]);
                dateRangeControl.SetRangeKind(DRangeKind.Between);
            }

            // Only the pressed button keeps the new date; the day button's Tag is read back on its
            // next press, and the others are set to NULL_DATE.
            dayLCRButton.Tag = (btn == this.dayLCRButton ? criterionDate : SalonFactoryCommon.NULL_DATE);
            weekLCRButton.Tag = (btn == this.weekLCRButton ? criterionDate : SalonFactoryCommon.NULL_DATE);
            monthLCRButton.Tag = (btn == this.monthLCRButton ? criterionDate : SalonFactoryCommon.NULL_DATE);
            
            // A new range always starts again from page 1.
            Search(true);

        }
        #endregion

        #region 表示項目コンポーネントイベント
        
        // CSVファイル出力ボタン
        private void exportButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try
            {
                // 検索条件がなければ作成する
                if (this.postConditionsList == null)
                {
                    // Before any successful search there are no saved conditions, so they are
                    // built from the current controls instead.
                    this.postConditionsList = GetConditionsList();
                }

                if (this.postOrderList == null)
                {
                    this.postOrderList = GetOrderList();
                }

                // The export takes the saved conditions and order but the current field lists,
                // which SetSpreadCols rebuilds whenever the column settings change.
                ReserveExport export = new ReserveExport(this.sqlFieldList, this.postConditionsList, this.postOrderList, this.receiveFieldList);

                ExportForm form = new ExportForm(export);
                // If the export form failed to initialize, no dialog is shown.
                if (form.IsInitializeError())
                {
                    return;
                }

                form.ShowDialog();

                // Export availability is read again after the dialog closes, and the button is
                // updated to match.
                exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }

        // 表示項目の選択ボタン
        private void displaySettingButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try
            {

                // FieldForm edits the column configuration that ReserveFieldList supplies;
                // SetSpreadCols reads it again afterward.
                FieldForm form = new FieldForm(new ReserveFieldList());
                form.ShowDialog();

                // The columns are always rebuilt after an update. The data is fetched again only
                // after a search has run.
                if (form.Result == DetailResult.Updated)
                {
                    // スプレッドカラム設定しなおし 
                    SetSpreadCols();
                    // データを取得する
                    if (this.searched)
                    {
                        Search(false);
                    }
                }
            }
            finally
            {
                EndInitialize();
            }
        }
        #endregion

        #region ロジック
        /// <summary>
        /// Rebuilds the columns and both field lists from scratch, so removed columns leave no
        /// stale select expressions behind.
        /// </summary>
        private void SetSpreadCols()
        {
            // スプレッドのカラムを増減しやすいように、一旦すべて削除する。
            reserveListSpread_Sheet.ColumnCount = 0;
            this.sqlFieldList = new List<string>();
            this.receiveFieldList = new List<string>();

            ReserveFieldList configList = new ReserveFieldList();

            // FieldTableList is read just below, so it has to be initialized first.
            configList.InitializeFieldTableList();

            //フィールド名とテーブル名のリスト
            HashtableList up_FieldTableList = configList.FieldTableList;

            // フィールド生成
            sqlFieldList.Add("RES.ReserveNumber");
            // Along with ReserveNumber, these are selected whatever columns are configured;
            // receiveFieldList gets the number and dates only through the RNumber and RDate
            // columns.
            sqlFieldList.Add("RES.ReserveDate");
            sqlFieldList.Add("RES.ReserveBusinessDate");

            IList<string> cols = configList.GetConfigCols();

            reserveListSpread_Sheet.ColumnCount = 0;

            int index = 0;

            // カラム生成
            foreach (string col in cols)
            {
                // Names without a FieldTableList entry get no column, and index counts only added
                // columns, so data columns stay contiguous from 0.
                if (!up_FieldTableList.ContainsKey(col))
                {
                    continue;
                }

                // The column must exist before AddField sets its header and properties.
                reserveListSpread_Sheet.ColumnCount += 1;
                AddField(index, col);

                index++;
            }

            // 編集カラム
            reserveListSpread_Sheet.ColumnCount += 1;

            // The edit column always comes last, at index equal to the number of data columns;
            // CellClick relies on this by comparing against ColumnCount - 1.
            reserveListSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = "編集";
            reserveListSpread_Sheet.Columns.Get(index).Label = "編集";
            reserveListSpread_Sheet.Columns.Get(index).CellType = new ImageCellType();
            reserveListSpread_Sheet.Columns.Get(index).Resizable = false;
            reserveListSpread_Sheet.Columns.Get(index).Width = 40;
            reserveListSpread_Sheet.Columns.Get(index).Locked = true;
        }

        /// <summary>
        /// Each known name sets up its column and appends what it needs to both lists. An entry in
        /// sqlFieldList may hold several comma-separated select expressions, and receiveFieldList
        /// names must match their column names or aliases, such as C_NameS.
        /// </summary>
        private void AddField(int index, string col)
        {
            // column コンフィグ名が増えたら増やす
            switch (col)
            {
                case "RNumber": // 予約番号
                    SetColumnProperty(index, "予約番号", 70, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
                    receiveFieldList.Add("ReserveNumber");
                    break;
                case "RDate": // 予約日
                    SetColumnProperty(index, "予約日", 90, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
                    receiveFieldList.Add("ReserveDate");
                    receiveFieldList.Add("ReserveBusinessDate");
                    break;
                case "TimeSpan": // 施術時間
                    SetColumnProperty(index, "施術時間", 90, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
                    sqlFieldList.Add("RES.StartTime, RES.EndTime");
                    receiveFieldList.Add("StartTime");
                    receiveFieldList.Add("EndTime");
                    break;
                case "CName": // 顧客名
                    SetColumnProperty(index, "顧客", 120, FarPoint.Win.Spread.CellHorizontalAlignment.Left);
                    sqlFieldList.Add("RES.FreeCustomerNameS, RES.FreeCustomerNameF, CST.NameS as C_NameS, CST.NameF as C_NameF");
                    receiveFieldList.Add("FreeCustomerNameS");
                    receiveFieldList.Add("FreeCustomerNameF");
                    receiveFieldList.Add("C_NameS");
                    receiveFieldList.Add("C_NameF");

                    // CName and CKind both need CustomerKind; the Contains checks keep it from
                    // being added twice when both columns are configured, in either order.
                    if (!sqlFieldList.Contains("RES.CustomerKind"))
                    {
                        sqlFieldList.Add("RES.CustomerKind");
                    }
                    if (!receiveFieldList.Contains("CustomerKind"))
                    {
                        receiveFieldList.Add("CustomerKind");
                    }

                    break;
                case "CKind": // 顧客区分
                    SetColumnProperty(index, "顧客区分", 60, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
                    if (!sqlFieldList.Contains("RES.CustomerKind"))
                    {
                        sqlFieldList.Add("RES.CustomerKind");
                    }
                    if (!receiveFieldList.Contains("CustomerKind"))
                    {
                        receiveFieldList.Add("CustomerKind");
                    }
                    break;
                case "Employee": // 担当
                    SetColumnProperty(index, "担当", 120, FarPoint.Win.Spread.CellHorizontalAlignment.Left);
                    sqlFieldList.Add("EMP.NameS as E_NameS, EMP.NameF as E_NameF");
                    receiveFieldList.Add("E_NameS");
                    receiveFieldList.Add("E_NameF");
                    break;
                case "IKind": // 指名
                    SetColumnProperty(index, "区分", 60, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
                    sqlFieldList.Add("RES.InstateKind");
                    receiveFieldList.Add("InstateKind");
                    break;
            }
        }

        /// <summary>
        /// A positive width is applied, zero hides the column, and a negative width keeps the
        /// default. Every data column is a locked text column.
        /// </summary>
        private void SetColumnProperty(int index, string colName, float width, CellHorizontalAlignment align)
        {
            reserveListSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = colName;
            reserveListSpread_Sheet.Columns.Get(index).Label = colName;
            reserveListSpread_Sheet.Columns.Get(index).CellType = new TextCellType();
            
            if (width > 0)
            {
                reserveListSpread_Sheet.Columns.Get(index).Width = width;
            }
            else if (width == 0)
            {
                reserveListSpread_Sheet.Columns.Get(index).Visible = false;
            }
            
            reserveListSpread_Sheet.Columns.Get(index).HorizontalAlignment = align;
            reserveListSpread_Sheet.Columns.Get(index).Locked = true;
        }


        // 検索条件の作成
        private IList<string>[] GetConditionsList()
        {
            // Returns two lists: index 0 holds SQL condition fragments and index 1 holds
            // parameters, which stay empty here. Search copies both indexes.
            IList<string> conditionsList = new List<string>();
            IList<string> parameterList = new List<string>();

            DateRange range = dateRangeControl.GetDateRange();

            //日付範囲の初期検索条件を追加
            conditionsList.Add(reserveDao.GetRangeKindConditionSql(range));

            // 担当者の検索条件
            if (employeeComboBox.SelectedValue.ToString() != "")
            {
                // Single quotes in the code are doubled, as SQL string literals require. The
                // fragment also joins reservations to employees on both employee code and shop
                // code.
                conditionsList.Add("EMP.EmployeeCode = '" + employeeComboBox.SelectedValue.ToString().Replace("'", "''") + "' " +
                    "AND RES.EmployeeCode = EMP.EmployeeCode AND RES.ShopCode = EMP.ShopCode");
            }

            IList<string>[] lists = new IList<string>[] { conditionsList, parameterList };

            return lists;
        }

        private IList<string> GetOrderList()
        {
            // A fresh list is built on each call, and Search keeps a copy of it for the export.
            IList<string> orderList = new List<string>();

            orderList.Add("RES.ReserveBusinessDate");
            orderList.Add("RES.StartTime");
            orderList.Add("RES.ReserveNumber");

            return orderList;
        }
        
        #endregion

        #region ページ制御
        // 表示ページ切替え
        private void pageControl1_PageChanged(object sender, System.EventArgs e)
        {
            // Whichever control fired, the other is moved to the same page so the upper and lower
            // controls stay in step. The data is then fetched again without resetting the page.
            if (sender as PageControl == pageControl1)
            {
                pageControl2.SetSelectedPage(pageControl1.SelectedPageNumber);
            }
            else
            {
                pageControl1.SetSelectedPage(pageControl2.SelectedPageNumber);
            }
            Search(false);
        }

        // 表示ページ範囲
        private void pageControl2_PageRangeChanged(object sender, EventArgs e)
        {            
            // Only the first visible page number is synchronized here; no search runs.
            if (sender as PageControl == pageControl1)
            {
                pageControl2.StartPage = pageControl1.StartPage;
            }
            else
            {
                pageControl1.StartPage = pageControl2.StartPage;
            }
        }


        // 表示件数
        private void pageControl2_DisplayCountChanged(object sender, EventArgs e)
        {
            // Copies the count and page limit from the lower control, which is the only one
            // showing the display-count selector, and moves the upper one to page 1; no search
            // runs here.
            pageControl1.MaxPageCount = pageControl2.MaxPageCount;
            pageControl1.DisplayCount = pageControl2.DisplayCount;
            pageControl1.SelectedPageNumber = 1;
        }
        #endregion 

        #region 範囲指定操作時
        private void dateRangeControl_ValueChanged(object sender, EventArgs e)
        {
        }


        #endregion
    }
}
