/*
 * Shows a paged, searchable history of cash drawer in/out records for one register, filtered by a
 * date range, an employee and an in/out kind, with CSV export of the same query. The constructor
 * builds the designer controls, then Initialize fills the combo boxes, builds the sheet columns
 * and runs the first search. Every search goes through Search, which builds WHERE conditions from
 * the current controls and asks RegisterInOutDao for one page. It then syncs the two page controls
 * and hands the rows to ShowSlipList. The last successful conditions and order are kept in fields
 * so the export button reuses them. The day, week and month buttons, the search button and the
 * page controls all end in a call to Search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Exports;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// ドロア開閉履歴検索フォーム
    /// </summary>
    public class RegisterInOutSearchForm : SalonFactoryFormBase
    {
        /// <summary>
        /// Opens the form on today's date by delegating to the date-taking constructor.
        /// </summary>
        public RegisterInOutSearchForm() : this(DateTime.Today)
        {
        }

        /// <summary>選択している行</summary>
        private int selectedRow = -1;
        /// <summary>取得するSqlフィールド</summary>
        private IList<string> sqlFieldList;
        /// <summary>受け取るフィールド</summary>
        private IList<string> receiveFieldList;
        /// <summary>行のセルをボタンにする</summary>
        private SpreadCellButton cellButton;
        /// <summary>前回検索時の条件</summary>
        private IList<string>[] postConditionsList;
        /// <summary>前回検索時のオーダー</summary>
        private IList<string> postOrderList;

        /// <summary>入出金</summary>
        private RegisterInOutDao registerCheckDao = RegisterInOutDao.Create();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="date"></param>
        public RegisterInOutSearchForm(DateTime date)
        {
            // InitializeComponent must run first, because Initialize reads and changes the
            // controls it creates.
            InitializeComponent();
            // Initialize ends by running a search, so the form already holds data when the
            // constructor returns.
            Initialize(date);
        }

        /// <summary>
        /// 初期化処理全般。コンストラクタから呼び出される
        /// </summary>
        /// <param name="date"></param>
        private void Initialize(DateTime date)
        {
            // The order matters here. DesignSlipSpread empties the sheet before SetSpreadCols adds
            // columns. SetSpreadCols fills sqlFieldList, which Search needs, so it must come
            // before the first Search.
            SuspendLayout();
            Text = "ドロア開閉履歴";
            InitializeForm(Text);
            InitializeSpread(listSpread);
            DesignSlipSpread();

            // オプション
            title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
            // The date control starts in single-day mode, matching the single date set further
            // down.
            dateRangeControl.DefaultDRangeKind = DRangeKind.Only;
            dateRangeControl.SelectedDRangeKind = DRangeKind.Only;

            // CSV
            exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            // The export button is only clickable when the current user's export authority flag
            // passes IsAble for 8; IsAvailable above controls whether it is offered at all.
            exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(8);


            // コンボボックスの初期化
            EmployeeDao employeeDao = EmployeeDao.Create();
            IList<Employee> activeEmployees = employeeDao.GetActiveEmployeeList();
            // If loading employees failed, the rest of setup is skipped, including the combo boxes
            // and the first search.
            if (CheckInitializeError(employeeDao))
                return;

            IList<Employee> employeeList = new List<Employee>();
            // An "all" entry with an empty EmployeeCode goes first. GetConditionsList treats an
            // empty value as no employee filter, so this entry is selected by default and searches
            // all employees.
            Employee allEmployees = new Employee();
            allEmployees.EmployeeCode = "";
            allEmployees.Name.Surname = "すべて";
            employeeList.Add(allEmployees);
            foreach (Employee employee in activeEmployees)
            {
                // Adds each active employee as a Clone after the "all" entry.
                employeeList.Add(employee.Clone());
            }
    
            // 入出金区分
            HashtableList hsList = new HashtableList();
            // The empty key plays the same "no filter" role for the in/out kind that the empty
            // EmployeeCode plays for employees.
            hsList.Add("", "すべて");
            foreach (RegisterInOutKind kind in RegisterInOutKind.RegisterInOutKinds)
            {
                hsList.Add(kind.Kind, kind.Name);
            }

            // Key and Value replace the designer's Kind/Name members because the items now come
            // from HashtableList. The members are set before DataSource so the binding uses them.
            inOutKindComboBox.ValueMember = "Key";
            inOutKindComboBox.DisplayMember = "Value";
            inOutKindComboBox.DataSource = hsList.Items;

            employeeComboBox.DataSource = employeeList;

            countLabel.ForeColor  = SalonFactoryCommon.FORE_COLOR_RED;
            countTitleLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;

            // 初期値
            dateRangeControl.SetDate(date, date);
            dateRangeControl.SetRangeKind(DRangeKind.Only);

            // スプレッドの列を設定する
            SetSpreadCols();

            // データを取りにいく
            Search(false);

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 一覧スプレッドをデザインする
        /// </summary>
        private void DesignSlipSpread()
        {
            // listSpread
            TipAppearance textTipAppearance = new TipAppearance();
            listSpread.About = "2.5.2012.2005";
            listSpread.AccessibleDescription = "slipListSpread, Sheet1, Row 0, Column 0, ";
            listSpread.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            listSpread.BackColor = Color.White;
            listSpread.Name = "slipListSpread";
            listSpread.RightToLeft = RightToLeft.No;
            listSpread.Sheets.AddRange(new SheetView[] {
            this.listSpread_Sheet});
            listSpread.BorderStyle = BorderStyle.FixedSingle;
            listSpread.TabIndex = 13;
            textTipAppearance.BackColor = System.Drawing.SystemColors.Info;
            textTipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            textTipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
            listSpread.TextTipAppearance = textTipAppearance;

            // Clears every column and row the designer defined, so that SetSpreadCols can build
            // the columns from scratch.
            listSpread_Sheet.SheetName = "Sheet1";
            listSpread_Sheet.ReferenceStyle = ReferenceStyle.R1C1;
            listSpread_Sheet.ColumnCount = 0;
            listSpread_Sheet.RowCount = 0;

            // The button helper is bound to listSpread and given the Edit button type;
            // ShowSlipList later places it in each row with the id ED.
            this.cellButton = new SpreadCellButton(listSpread);
            this.cellButton.AddItem(SpreadCellButton.ButtonType.Edit);
        }

        /// <summary>
        /// メニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the "CL" menu id is handled, and it closes the form; other ids are ignored.
            if (e.Id == "CL")
            {
                Close();
            }
        }

        /// <summary>
        /// 検索ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchButton_Click(object sender, EventArgs e)
        {
            // Clearing the Tags means the next left or right click on the day button starts from
            // today instead of a remembered date.
            dayLCRButton.Tag = null;
            weekLCRButton.Tag = null;
            monthLCRButton.Tag = null;
            searchButton.Focus();

            Search(true);
        }

        /// <summary>
        /// スプレッドのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listSpread_CellClick(object sender, CellClickEventArgs e)
        {
            // Header clicks are ignored so that selectedRow only ever holds a data row index.
            if (e.RowHeader || e.ColumnHeader)
                return;

            // Only one row is highlighted at a time. The previous row goes back to the unselected
            // color before the new one is colored. A selectedRow of -1 means no row is highlighted
            // yet, so there is nothing to restore.
            if (selectedRow != e.Row)
            {
                if (selectedRow >= 0)
                {
                    this.listSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                }
                selectedRow = e.Row;
                this.listSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
            }
        }

        private void updateSlipButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 選択している伝票を返す
        /// </summary>
        /// <returns></returns>
        private RegisterInOut GetSelectedSlip()
        {
            // Requires a selected row (selectedRow >= 0). It returns the RegisterInOut object that
            // ShowSlipList stored in the row's Tag, or null if the Tag holds some other type.
            return this.listSpread_Sheet.Rows[selectedRow].Tag as RegisterInOut;
        }

        private void dateRangeCheck_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 表示する
        /// </summary>
        private void Search(bool isPageNumberReset)
        {
            // A new search starts on page 1 in both page controls. Page-change events pass false
            // so the chosen page is kept.
            if (isPageNumberReset)
            {
                this.pageControl1.SetSelectedPage(1);
                this.pageControl2.SetSelectedPage(1);
            }

            // Passing true includes the in/out kind filter in the displayed search.
            IList<string>[] conditionsList = GetConditionsList(true);
            IList<string> orderList = GetOrderList();

            // 通信開始
            BeginCommunication();

            try
            {
                IList<RegisterInOut> list = null;
                // Offset and page size always come from pageControl2, the control that has the
                // display-count selector; pageControl1 only mirrors it.
                list = this.registerCheckDao.GetList(
                    this.sqlFieldList, conditionsList, orderList, this.receiveFieldList,
                     pageControl2.OffSet, pageControl2.DisplayCount);

                // A null list means the query failed. SearchError reports the DAO's error, and the
                // generic message only appears when SearchError returns false. EndCommunication
                // still runs through finally.
                if (list == null)
                {
                    if (!SearchError(this.registerCheckDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // 表示していたページが無くなった場合は
                // ページ数を１減らす。
                if (this.pageControl2.DisplayCount * (this.pageControl2.SelectedPageNumber - 1) >= this.registerCheckDao.MaxCount)
                {
                    // For example, with 100 rows per page, page 3 and a MaxCount of 150: 100 * 2 =
                    // 200 >= 150, so the page drops to 2 and this search returns without redrawing
                    // the sheet.
                    this.pageControl2.SelectedPageNumber--;
                    return;
                }

                // ページコントロールをセットする
                this.pageControl2.RecordCount = this.registerCheckDao.MaxCount;
                this.pageControl1.MaxPageCount = this.pageControl2.MaxPageCount;

                this.countLabel.Text = this.pageControl2.GetDisplayRangeText();

                // ラベルの作成
                this.dateRangeLabel.Text = this.dateRangeControl.GetText("yyyy年M月d日(ddd)") + "のドロア開閉履歴";

                // 検索条件を保存する
                this.postConditionsList = GetConditionsList(false);
                this.postOrderList = new List<string>(orderList);

                // 読み出した履歴を表示する
                ShowSlipList(list);
            }
            finally
            {
                // 終了
                EndCommunication();
            }
        }

        /// <summary>
        /// 履歴を表示する
        /// </summary>
        /// <param name="list"></param>
        private void ShowSlipList(IList<RegisterInOut> list)
        {
            // Each call replaces the whole sheet and clears the selection. As a result
            // fromRowIndex below is always 0, and an empty or null list leaves an empty sheet.
            listSpread_Sheet.RowCount = 0;
            this.selectedRow = -1;

            if (list == null || list.Count == 0)
                return;

            int fromRowIndex = this.listSpread_Sheet.RowCount;
            int row = fromRowIndex;

            // This order must match the field order in SetSpreadCols, because column index col is
            // both the position here and the column whose header AddField set.
            IList<string> fieldList = new string[] { "TDate", "TTime", "Kind", "Money", "User", "Employee", "Remark" };

            // スプレッド描画停止
            this.listSpread.SuspendLayout();

            // 表示する
            foreach (RegisterInOut rio in list)
            {
                this.listSpread_Sheet.RowCount += 1;
                this.listSpread_Sheet.Rows[row].Tag = rio;

                // The loop runs one step past the last field. That extra index goes to cellButton
                // as the ED edit button, and the data columns get text.
                for (int col = 0; col <= fieldList.Count; col++)
                {
                    string text = "";
                    if (col == fieldList.Count)
                    {
                        this.cellButton.SetButton(row, col, "ED");
                    }
                    else
                    {
                        switch (fieldList[col])
                        {
                            case "TDate":
                                text = rio.TargetDate.ToShortDateString();
                                break;
                            case "TTime":
                                text = rio.TargetTime.ToString();
                                break;
                            case "Kind":
                                text = rio.InOutKind.Name;
                                break;
                            case "Money":
                                text = rio.Money.ToString();
                                break;
                            case "User":
                                // Rows whose UserCode is "0000000" show the fixed label 管理者
                                // instead of the stored user name.
                                text = (rio.UserCode == "0000000" ? "管理者" : rio.UserName);
                                break;
                            case "Employee":
                                text = rio.EmployeeName.ToString();
                                break;
                            case "Remark":
                                text = rio.Remark;
                                break;
                        }
                        this.listSpread_Sheet.Cells[row, col].Value = text;
                    }
                }
                row++;
            }

            // セルの結合
            this.listSpread_Sheet.RowHeader.Cells.Get(fromRowIndex, 0).RowSpan = row - fromRowIndex;

            // スプレッド再開
            this.listSpread.ResumeLayout(true);
        }

        private void displaySettingButton_Click(object sender, EventArgs e)
        {
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            // BeginInitialize and EndInitialize are paired through finally, so the early return
            // when the export form fails still ends the initialize state.
            BeginInitialize();

            try
            {
                // この処理は検索処理が実行されていない場合がある（明示的に検索ボタンがクリックされてない場合）
                // そのために GetConditionsList, GetOrderList で条件とオーダーを再生成している
                if (this.postConditionsList == null)
                {
                    this.postConditionsList = GetConditionsList(false);
                }
                if (this.postOrderList == null)
                {
                    this.postOrderList = GetOrderList();
                }


                // CSV出力の内容
                RegisterInOutExport export = new RegisterInOutExport(this.sqlFieldList, this.postConditionsList, this.postOrderList, this.receiveFieldList) {Target = inOutKindComboBox.SelectedValue.ToString()};

                // フォームを作成
                ExportForm form = new ExportForm(export);
                if (form.IsInitializeError())
                    return;

                // 表示
                form.ShowDialog();

                // オプション調整
                exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }


        #region SPREAD関連の処理

        /// <summary>
        /// スプレッドにフィールドをセットする
        /// </summary>
        private void SetSpreadCols()
        {

            // Both lists are rebuilt on each call. The SQL fields cover the shown columns plus
            // HistoryNumber (the sort key) and RegisterCode, with user and employee name parts
            // from the joined USR and EMP tables.
            sqlFieldList = new List<string>();
            receiveFieldList = new List<string>();

            // Sql
            sqlFieldList.Add("RIO.TargetDate");
            sqlFieldList.Add("RIO.TargetTime");
            sqlFieldList.Add("RIO.InOutKind");
            sqlFieldList.Add("RIO.Money");
            sqlFieldList.Add("RIO.Remark");

            sqlFieldList.Add("RIO.HistoryNumber");
            sqlFieldList.Add("RIO.RegisterCode");

            sqlFieldList.Add("USR.UserName");
            sqlFieldList.Add("EMP.NameS");
            sqlFieldList.Add("EMP.NameF");

            string field;

            int i = 0;
            IList<string> fields = new string[] { "TDate", "TTime", "Kind", "Money", "User", "Employee", "Remark" };
            foreach (string fld in fields)
            {
                field = fld;
                // The column is added before AddField because SetColumnProperty addresses it by
                // index.
                listSpread_Sheet.ColumnCount += 1;
                this.AddField(i, field);
                i++;
            }
        }

        /// <summary>
        /// 列を設定する
        /// </summary>
        /// <param name="index"></param>
        /// <param name="col"></param>
        private void AddField(int index, string col)
        {
            // A name not listed here leaves the new column with default settings.
            switch (col)
            {
                case "TDate":
                    SetColumnProperty(index, "入出金日", 99, CellHorizontalAlignment.Center);
                    break;
                case "TTime":
                    SetColumnProperty(index, "入出金時間", 70, CellHorizontalAlignment.Center);
                    break;
                case "Kind":
                    SetColumnProperty(index, "区分", 90, CellHorizontalAlignment.Center);
                    break;
                case "Money":
                    SetColumnProperty(index, "レジ金額", 73, CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());
                    break;
                case "User":
                    SetColumnProperty(index, "利用者", 100, CellHorizontalAlignment.Left);
                    break;
                case "Employee":
                    SetColumnProperty(index, "担当", 100, CellHorizontalAlignment.Left);
                    break;
                case "Remark":
                    SetColumnProperty(index, "理由", 130, CellHorizontalAlignment.Left);
                    break;
            }
        }
        private void SetColumnProperty(int index, string colName, float width, CellHorizontalAlignment align)
        {
            SetColumnProperty(index, colName, width, align, new TextCellType());
        }
        private void SetColumnProperty(int index, string colName, float width, CellHorizontalAlignment align, ICellType cellType)
        {
            listSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = colName;
            listSpread_Sheet.Columns.Get(index).Label = colName;
            listSpread_Sheet.Columns.Get(index).CellType = cellType;
            // Widths work like this: a positive width is applied, zero hides the column, and a
            // negative width keeps the sheet's default width.
            if (width > 0)
            {
                listSpread_Sheet.Columns.Get(index).Width = width;
            }
            else if (width == 0)
            {
                listSpread_Sheet.Columns.Get(index).Visible = false;
            }
            listSpread_Sheet.Columns.Get(index).HorizontalAlignment = align;
            // Every column is locked, so cells cannot be edited in place.
            listSpread_Sheet.Columns.Get(index).Locked = true;
        }
        #endregion

        #region Sqlのwhere文を作成する。
        /// <summary>
        /// 検索用Sqlのwhere句を作成する。
        /// </summary>
        /// <param name="isSearch">true のとき区分の条件を含める</param>
        /// <returns></returns>
        private IList<string>[] GetConditionsList(bool isSearch)
        {
            List<string> conditions = new List<string>();
            List<string> detailConditions = new List<string>();

            DateRange range = dateRangeControl.GetDateRange();

            // The date part of the WHERE clause comes from the DAO, built from the control's
            // range.
            conditions.Add(registerCheckDao.GetRangeKindConditionSql(range));
            // Results are always limited to the register code set in the receipt configuration.
            conditions.Add("RIO.RegisterCode = '" + EscapeSqlValue(ResourceManager.ReceiptConfig.Receipt.UseRegisterCode) + "'");
            if (employeeComboBox.SelectedValue.ToString() != "")
            {
                conditions.Add("RIO.EmployeeCode = '" + EscapeSqlValue(employeeComboBox.SelectedValue.ToString()) + "'");
            }
            // The kind filter is added only for displayed searches and only when a kind other than
            // "all" is chosen.
            if(isSearch && inOutKindComboBox.SelectedValue.ToString() != "")
            {
                conditions.Add("RIO.InOutKind = '" + EscapeSqlValue(inOutKindComboBox.SelectedValue.ToString()) + "'");
            }

            // The second list, detailConditions, is always empty here.
            return new List<string>[] { conditions, detailConditions };
        }

        /// <summary>
        /// Sqlの文字列リテラル用に値をエスケープする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(object value)
        {
            // Single quotes are doubled for a SQL string literal, so a'b becomes a''b; null
            // becomes an empty string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        #endregion

        #region Sqlのorder by句を作成する。
        /// <summary>
        /// 検索用Sqlのorder by句を作成する。
        /// </summary>
        /// <returns></returns>
        private IList<string> GetOrderList()
        {
            IList<string> orderList = new List<string>();
            // Rows are always ordered by HistoryNumber ascending.
            orderList.Add("RIO.HistoryNumber");
            return orderList;
        }
        #endregion

        /// <summary>
        /// 今日、今週、今月のＬＣＲボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lcrButton_LCRClick(object sender, LCRClickEventArgs e)
        {
            // Clicks that hit no part of the button do nothing.
            if (e.LCR == LCRClickEventArgs.LCRType.None)
                return;

            // The base date is chosen as follows. The day button in single-day mode ("D") uses its
            // own remembered Tag date, or today if there is none. Every other case uses the range
            // end, Date2.
            LCRButton button = sender as LCRButton;

            // 今日ボタンで単日指定のときは前回の日付を基準にする
            DateTime baseDate = (button == this.dayLCRButton) ?
                                (this.dayLCRButton == button && this.dateRangeControl.RangeKind == "D" ? (this.dayLCRButton.Tag != null ? DateTime.Parse(this.dayLCRButton.Tag.ToString()) : DateTime.Today) : this.dateRangeControl.Date2) : this.dateRangeControl.Date2;
            // A NULL_DATE base can come from an unset range or from a Tag another button set to
            // NULL_DATE; today is used instead.
            if (baseDate == SalonFactoryCommon.NULL_DATE) baseDate = DateTime.Today;


            DateTime date = new DateTime();
            switch (e.LCR)
            {
                // Left steps back one day, seven days or one calendar month from the base date.
                // AddMonths clamps the day, so from the 31st, stepping into a 30-day month gives
                // the 30th.
                case LCRClickEventArgs.LCRType.Left:
                    date = (button == this.dayLCRButton ? baseDate.AddDays(-1) :
                        button == this.weekLCRButton ? baseDate.AddDays(-7) :
                        baseDate.AddMonths(-1));
                    break;
                case LCRClickEventArgs.LCRType.Center:
                    // The center part always jumps to today, whatever the base date is.
                    date = DateTime.Today;
                    break;
                case LCRClickEventArgs.LCRType.Right:
                    date = (button == this.dayLCRButton ? baseDate.AddDays(1) :
                        button == this.weekLCRButton ? baseDate.AddDays(7) :
                        baseDate.AddMonths(1));
                    break;
            }

            if (button == this.dayLCRButton)
            {
                this.dateRangeControl.SetDate(date);
                this.dateRangeControl.SetRangeKind(DRangeKind.Only);
            }
            else
            {
                // The week or month containing the new date becomes a Between range, using the
                // first and second array elements as its bounds.
                DateTime[] bet = (button == this.weekLCRButton ? DateUtil.GetWeekRange(date) : DateUtil.GetMonthRange(date));
                dateRangeControl.SetDate(bet[0], bet[1]);
                dateRangeControl.SetRangeKind(DRangeKind.Between);
            }

            // 押されたボタンに日付を保持し、それ以外は「NULL_DATE」にする
            dayLCRButton.Tag = (button == this.dayLCRButton ? date : SalonFactoryCommon.NULL_DATE);
            weekLCRButton.Tag = (button == this.weekLCRButton ? date : SalonFactoryCommon.NULL_DATE);
            monthLCRButton.Tag = (button == this.monthLCRButton ? date : SalonFactoryCommon.NULL_DATE);
            Search(true);
        }

        /// <summary>
        /// ページが変わったイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageControl1_PageChanged(object sender, EventArgs e)
        {
            // A page clicked in either control is copied to the other. Search(false) then loads it
            // without resetting to page 1.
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

        /// <summary>
        /// ページ範囲が変わったイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageControl1_PageRangeChanged(object sender, EventArgs e)
        {
            // The visible page window is kept the same in both controls.
            if (sender as PageControl == pageControl1)
            {
                pageControl2.StartPage = pageControl1.StartPage;
            }
            else
            {
                pageControl1.StartPage = pageControl2.StartPage;
            }
        }

        /// <summary>
        /// 表示件数が変わり、ページカウントが変化したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageControl2_DisplayCountChanged(object sender, EventArgs e)
        {
            // Only pageControl2 has the display-count selector, so its count and page total are
            // pushed to pageControl1, which returns to page 1.
            pageControl1.MaxPageCount = pageControl2.MaxPageCount;
            pageControl1.DisplayCount = pageControl2.DisplayCount;
            pageControl1.SelectedPageNumber = 1;
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        /// <summary>
        /// Drives paging: Search reads OffSet and DisplayCount from this control.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.PageControl pageControl2;
        /// <summary>
        /// Mirrors pageControl2 above the sheet; its page count and selection are copied from
        /// pageControl2.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.PageControl pageControl1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label countTitleLabel;
        private System.Windows.Forms.Label countLabel;
        private Cloud.SalonFactory.Client.Controls.DateRangeControl2 dateRangeControl;
        private System.Windows.Forms.Label dateRangeLabel;
        private System.Windows.Forms.ComboBox employeeComboBox;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.SearchButton searchButton;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private FarPoint.Win.Spread.FpSpread listSpread;
        private FarPoint.Win.Spread.SheetView listSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.LCRButton dayLCRButton;
        private Cloud.SalonFactory.Client.Controls.LCRButton weekLCRButton;
        private Cloud.SalonFactory.Client.Controls.LCRButton monthLCRButton;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private System.Windows.Forms.ComboBox inOutKindComboBox;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.OptionButton exportButton;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on explicit disposal, and the
            // base class is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the form and its controls. Event handlers are wired here, including
        /// both page controls sharing the pageControl1_* handlers, and the initial sheet contents,
        /// which DesignSlipSpread and SetSpreadCols replace at startup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterInOutSearchForm));
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("ja-JP", false);
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.inOutKindComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pageControl2 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.pageControl1 = new Cloud.SalonFactory.Client.Controls.PageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.countTitleLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.dateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl2();
            this.dateRangeLabel = new System.Windows.Forms.Label();
            this.employeeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.searchButton = new Cloud.SalonFactory.Client.Controls.SearchButton();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.listSpread = new FarPoint.Win.Spread.FpSpread();
            this.listSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.dayLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.weekLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.monthLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.exportButton);
            this.frame1.Controls.Add(this.inOutKindComboBox);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.pageControl2);
            this.frame1.Controls.Add(this.pageControl1);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Controls.Add(this.dateRangeControl);
            this.frame1.Controls.Add(this.dateRangeLabel);
            this.frame1.Controls.Add(this.employeeComboBox);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.searchButton);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.listSpread);
            this.frame1.Controls.Add(this.dayLCRButton);
            this.frame1.Controls.Add(this.weekLCRButton);
            this.frame1.Controls.Add(this.monthLCRButton);
            this.frame1.Location = new System.Drawing.Point(9, 82);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(731, 486);
            this.frame1.TabIndex = 6;
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ForeImage = null;
            this.exportButton.IsAvailable = false;
            this.exportButton.Location = new System.Drawing.Point(581, 186);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(120, 32);
            this.exportButton.Space = 6;
            this.exportButton.TabIndex = 38;
            this.exportButton.Text = "CSVファイル出力";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // inOutKindComboBox
            // 
            this.inOutKindComboBox.DisplayMember = "Name";
            this.inOutKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inOutKindComboBox.FormattingEnabled = true;
            this.inOutKindComboBox.Location = new System.Drawing.Point(257, 136);
            this.inOutKindComboBox.Name = "inOutKindComboBox";
            this.inOutKindComboBox.Size = new System.Drawing.Size(121, 20);
            this.inOutKindComboBox.TabIndex = 37;
            this.inOutKindComboBox.ValueMember = "Kind";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 12);
            this.label2.TabIndex = 36;
            this.label2.Text = "区分別に表示";
            // 
            // pageControl2
            // 
            this.pageControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl2.DisplayCount = 100;
            this.pageControl2.Enabled = false;
            this.pageControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.pageControl2.Location = new System.Drawing.Point(30, 431);
            this.pageControl2.MaxPageCount = 0;
            this.pageControl2.Name = "pageControl2";
            this.pageControl2.RecordCount = 0;
            this.pageControl2.SelectedPageNumber = 1;
            this.pageControl2.ShowDisplayCountControl = true;
            this.pageControl2.Size = new System.Drawing.Size(671, 23);
            this.pageControl2.StartPage = 1;
            this.pageControl2.TabIndex = 35;
            this.pageControl2.Text = "pageControl2";
            this.pageControl2.DisplayCountChanged += new System.EventHandler(this.pageControl2_DisplayCountChanged);
            this.pageControl2.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
            this.pageControl2.PageRangeChanged += new System.EventHandler(this.pageControl1_PageRangeChanged);
            // 
            // pageControl1
            // 
            this.pageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl1.DisplayCount = 100;
            this.pageControl1.Enabled = false;
            this.pageControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.pageControl1.Location = new System.Drawing.Point(30, 220);
            this.pageControl1.MaxPageCount = 0;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.RecordCount = 0;
            this.pageControl1.SelectedPageNumber = 1;
            this.pageControl1.ShowDisplayCountControl = false;
            this.pageControl1.Size = new System.Drawing.Size(671, 23);
            this.pageControl1.StartPage = 1;
            this.pageControl1.TabIndex = 34;
            this.pageControl1.Text = "pageControl1";
            this.pageControl1.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
            this.pageControl1.PageRangeChanged += new System.EventHandler(this.pageControl1_PageRangeChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.SearchTitle;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.countTitleLabel);
            this.panel2.Controls.Add(this.countLabel);
            this.panel2.Location = new System.Drawing.Point(30, 186);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(547, 32);
            this.panel2.TabIndex = 5;
            // 
            // countTitleLabel
            // 
            this.countTitleLabel.AutoSize = true;
            this.countTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.countTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.countTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.countTitleLabel.Location = new System.Drawing.Point(7, 10);
            this.countTitleLabel.Name = "countTitleLabel";
            this.countTitleLabel.Size = new System.Drawing.Size(57, 12);
            this.countTitleLabel.TabIndex = 0;
            this.countTitleLabel.Text = "検索結果";
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.BackColor = System.Drawing.Color.Transparent;
            this.countLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.countLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.countLabel.Location = new System.Drawing.Point(69, 10);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(25, 12);
            this.countLabel.TabIndex = 1;
            this.countLabel.Text = "0件";
            // 
            // dateRangeControl
            // 
            this.dateRangeControl.Date1 = new System.DateTime(2008, 10, 25, 0, 0, 0, 0);
            this.dateRangeControl.Date2 = new System.DateTime(2008, 10, 25, 0, 0, 0, 0);
            dRangeKind1.Kind = "D";
            this.dateRangeControl.DefaultDRangeKind = dRangeKind1;
            this.dateRangeControl.Location = new System.Drawing.Point(30, 106);
            this.dateRangeControl.Name = "dateRangeControl";
            dRangeKind2.Kind = "D";
            this.dateRangeControl.SelectedDRangeKind = dRangeKind2;
            this.dateRangeControl.Size = new System.Drawing.Size(579, 24);
            this.dateRangeControl.TabIndex = 0;
            // 
            // dateRangeLabel
            // 
            this.dateRangeLabel.AutoSize = true;
            this.dateRangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateRangeLabel.Location = new System.Drawing.Point(30, 163);
            this.dateRangeLabel.Name = "dateRangeLabel";
            this.dateRangeLabel.Size = new System.Drawing.Size(116, 15);
            this.dateRangeLabel.TabIndex = 4;
            this.dateRangeLabel.Text = "担当者別に表示";
            // 
            // employeeComboBox
            // 
            this.employeeComboBox.DisplayMember = "Name";
            this.employeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.employeeComboBox.FormattingEnabled = true;
            this.employeeComboBox.Location = new System.Drawing.Point(484, 136);
            this.employeeComboBox.Name = "employeeComboBox";
            this.employeeComboBox.Size = new System.Drawing.Size(121, 20);
            this.employeeComboBox.TabIndex = 2;
            this.employeeComboBox.ValueMember = "EmployeeCode";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(392, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "担当者別に表示";
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.Location = new System.Drawing.Point(636, 98);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(65, 64);
            this.searchButton.TabIndex = 3;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(163, 27);
            this.title1.TabIndex = 33;
            this.title1.TabStop = false;
            this.title1.Text = "ドロア開閉履歴";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // 
            // listSpread
            // 
            this.listSpread.AccessibleDescription = "slipListSpread, Sheet1, Row 0, Column 0, 2008/12/25 09:00 ～\u30002008/12/25 19:00";
            this.listSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listSpread.BackColor = System.Drawing.Color.White;
            this.listSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listSpread.Location = new System.Drawing.Point(30, 245);
            this.listSpread.Name = "listSpread";
            this.listSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.listSpread_Sheet});
            this.listSpread.Size = new System.Drawing.Size(671, 179);
            this.listSpread.TabIndex = 8;
            // 
            // listSpread_Sheet
            // 
            this.listSpread_Sheet.Reset();
            this.listSpread_Sheet.SheetName = "Sheet1";
            this.listSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.listSpread_Sheet.ColumnCount = 501;
            this.listSpread_Sheet.Cells.Get(0, 0).Value = "2008/12/25 09:00 ～\u30002008/12/25 19:00";
            this.listSpread_Sheet.Cells.Get(0, 1).Value = "済";
            this.listSpread_Sheet.Cells.Get(0, 2).ParseFormatInfo = ((System.Globalization.DateTimeFormatInfo)(cultureInfo.DateTimeFormat.Clone()));
            this.listSpread_Sheet.Cells.Get(0, 2).ParseFormatString = "yyyy/MM/dd H:mm";
            this.listSpread_Sheet.Cells.Get(0, 2).Value = new System.DateTime(2008, 12, 25, 19, 30, 0, 0);
            this.listSpread_Sheet.Cells.Get(0, 3).Value = "店長\u3000タロウ";
            this.listSpread_Sheet.Cells.Get(0, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.listSpread_Sheet.Cells.Get(0, 4).ParseFormatInfo)).CurrencySymbol = "\\";
            this.listSpread_Sheet.Cells.Get(0, 4).ParseFormatString = "C";
            this.listSpread_Sheet.Cells.Get(0, 4).Value = 25500;
            this.listSpread_Sheet.Cells.Get(0, 5).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.listSpread_Sheet.Cells.Get(0, 5).ParseFormatInfo)).CurrencySymbol = "\\";
            this.listSpread_Sheet.Cells.Get(0, 5).ParseFormatString = "C";
            this.listSpread_Sheet.Cells.Get(0, 5).Value = -500;
            this.listSpread_Sheet.Cells.Get(0, 6).Value = "ウォンだった";
            this.listSpread_Sheet.Cells.Get(1, 0).Value = "2008/12/26 09:00 ～\u30002008/12/26 19:00";
            this.listSpread_Sheet.Cells.Get(1, 1).Value = "未";
            this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "期間";
            this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "確認";
            this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "確認日時";
            this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "担当";
            this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "レジ金額";
            this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "過不足";
            this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "理由";
            this.listSpread_Sheet.Columns.Get(0).Label = "期間";
            this.listSpread_Sheet.Columns.Get(0).Width = 213F;
            this.listSpread_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.listSpread_Sheet.Columns.Get(1).Label = "確認";
            this.listSpread_Sheet.Columns.Get(1).Width = 44F;
            this.listSpread_Sheet.Columns.Get(2).Label = "確認日時";
            this.listSpread_Sheet.Columns.Get(2).Width = 99F;
            this.listSpread_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.listSpread_Sheet.Columns.Get(3).Label = "担当";
            this.listSpread_Sheet.Columns.Get(3).Width = 73F;
            this.listSpread_Sheet.Columns.Get(4).Label = "レジ金額";
            this.listSpread_Sheet.Columns.Get(4).Width = 69F;
            this.listSpread_Sheet.Columns.Get(5).Label = "過不足";
            this.listSpread_Sheet.Columns.Get(5).Width = 65F;
            this.listSpread_Sheet.Columns.Get(6).Label = "理由";
            this.listSpread_Sheet.Columns.Get(6).Width = 94F;
            this.listSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.listSpread_Sheet.RowHeader.Columns.Get(0).Width = 0F;
            this.listSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // dayLCRButton
            // 
            this.dayLCRButton.Location = new System.Drawing.Point(28, 60);
            this.dayLCRButton.Name = "dayLCRButton";
            this.dayLCRButton.Size = new System.Drawing.Size(128, 34);
            this.dayLCRButton.TabIndex = 29;
            this.dayLCRButton.TabStop = false;
            this.dayLCRButton.Text = "今日";
            this.dayLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
            // 
            // weekLCRButton
            // 
            this.weekLCRButton.Location = new System.Drawing.Point(160, 60);
            this.weekLCRButton.Name = "weekLCRButton";
            this.weekLCRButton.Size = new System.Drawing.Size(128, 34);
            this.weekLCRButton.TabIndex = 30;
            this.weekLCRButton.TabStop = false;
            this.weekLCRButton.Text = "今週";
            this.weekLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
            // 
            // monthLCRButton
            // 
            this.monthLCRButton.Location = new System.Drawing.Point(292, 60);
            this.monthLCRButton.Name = "monthLCRButton";
            this.monthLCRButton.Size = new System.Drawing.Size(128, 34);
            this.monthLCRButton.TabIndex = 31;
            this.monthLCRButton.TabStop = false;
            this.monthLCRButton.Text = "今月";
            this.monthLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(749, 80);
            this.defaultMenu1.TabIndex = 4;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // RegisterInOutSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 576);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "RegisterInOutSearchForm";
            this.Text = "RegisterInOutSearchForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
