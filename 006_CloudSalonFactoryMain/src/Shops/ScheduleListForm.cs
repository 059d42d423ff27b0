/*
 * Shows a 60-day grid of shop and staff schedules, lets the user select dates or staff-days for
 * bulk editing, and applies single-cell changes from a right-click menu. Columns come in pairs:
 * pair 0-1 holds the shop's schedule and each employee in the loaded list gets the next pair, so
 * employee i sits at columns 2i+2 and 2i+3. Search fills one row per day starting at startDate and
 * caches each day's schedules by date, and the arrow buttons slide that window one day at a time.
 * Cell clicks toggle a selected back color and keep selectDateListBox, a date-ordered list of
 * ScheduleSelectDate entries, in step with it; the edit button and the dialogs read that list.
 * After a save, the matching cache in the shared TimeScheduleLogic is reset and either one row or
 * the whole grid is redrawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Shops
{
    /// <summary>
    /// スケジュール一覧画面を表します。
    /// </summary>
    public class ScheduleListForm : SalonFactoryFormBase
    {
        #region フィールド
        /// <summary>
        /// タイムスケジュールロジックのインスタンスを表します。
        /// </summary>
        private TimeScheduleLogic timeScheduleLogic = TimeScheduleLogic.Create();

        /// <summary>
        /// カレンダーの表示開始日を格納します。
        /// </summary>
        private DateTime startDate;

        /// <summary>
        /// 従業員リストを格納します。
        /// </summary>
        private IList<Employee> employeeList;

        /// <summary>
        /// スケジュールリスト。
        /// </summary>
        private IDictionary<DateTime, IList<ITimeSchedule>> timeSchedulesList;

        /// <summary>
        /// ビューの行。
        /// </summary>
        private int postRowVisible;

        /// <summary>
        /// WEEKの配列
        /// </summary>
        private string[] weeks = new string[] { "日", "月", "火", "水", "木", "金", "土" };

        /// <summary>
        /// 直前に選択されていた編集モードのラジオボタン
        /// </summary>
        private RadioButton postRadio;

        /// <summary>
        /// モード変更をキャンセルするかどうかを表す値を格納
        /// </summary>
        private bool modeChangeCancel;

        /// <summary>
        /// コンテキストメニューのタイムスケジュール
        /// </summary>
        private ITimeSchedule timeSchedule;

        /// <summary>
        /// コンテキストメニューが、クリックされた行
        /// </summary>
        private int clickRow;
        #endregion

        /// <summary>
        /// スケジュール一覧画面の新しいインスタンスを初期化します。
        /// </summary>
        public ScheduleListForm()
        {
            // InitializeComponent must run first, because Initialize configures the controls it
            // creates.
            InitializeComponent();
            Initialize();
        }

        #region 初期化処理

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
            SuspendLayout();

            // フォームの初期処理
            InitializeForm();

            // スプレッドの初期処理
            InitializeSpread(scheduleListSpread);

            // This runs after the base InitializeSpread, so its header, row-header and event
            // settings are the ones left in place.
            DesignScheduleListSpread();

            // The date picker and startDate both start at today, and Search later uses startDate
            // as the first row's date.
            date.SetValue(DateTime.Today);
            startDate = DateTime.Today;

            // Nothing is selected yet, so the bulk edit button stays off until a cell click adds
            // an entry to selectDateListBox.
            updateButton.Enabled = false;

            // postRadio is set before the button is checked, so the CheckedChanged raised by the
            // next line comes from postRadio and is ignored by modeRadioButton_CheckedChanged,
            // with no prompt and no SelectClear.
            postRadio = scheduleRadioButton;
            scheduleRadioButton.Checked = true;

            // The grid has columns but no rows until the first Search, and both arrow handlers
            // read date tags from existing rows, so they stay disabled until Search enables them.
            nextButtonS.Enabled = false;
            backButtonS.Enabled = false;

            // The employee list is loaded once here; every later column rebuild and row fill uses
            // this same list in this same order.
            EmployeeDao employeeDao = EmployeeDao.Create();
            employeeList = employeeDao.GetActiveEmployeeList();

            // Only the header columns are built here, and rows are filled later by Search.
            SetScheduleList();

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// スケジュール一覧の、スプレッドの初期設定
        /// </summary>
        private void DesignScheduleListSpread()
        {
            FarPoint.Win.Spread.TipAppearance tipAppearance = new FarPoint.Win.Spread.TipAppearance();

            scheduleListSpread.About = "2.5.2012.2005";
            scheduleListSpread.AccessibleDescription = "scheduleListSpread, Sheet1, Row 0, Column 0, ";
            scheduleListSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            scheduleListSpread.BackColor = Color.White;
            scheduleListSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            scheduleListSpread.Location = new Point(155, 136);
            scheduleListSpread.Name = "scheduleListSpread";
            scheduleListSpread.RightToLeft = RightToLeft.No;
            scheduleListSpread.Sheets.AddRange(new SheetView[] { scheduleListSpread_Sheet });
            scheduleListSpread.Size = new Size(837, 500);
            scheduleListSpread.TabIndex = 12;

            // ツールチップのスタイル
            tipAppearance.BackColor = SystemColors.Info;
            tipAppearance.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            tipAppearance.ForeColor = SystemColors.InfoText;
            scheduleListSpread.TextTipAppearance = tipAppearance;

            // These scroll bar policies are set after the ones above, so a horizontal bar is
            // always shown and a vertical one only when the rows overflow.
            scheduleListSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
            scheduleListSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;

            // CellClick drives selection and the context menu, and Layout recomputes how many day
            // rows stay visible when the grid is resized.
            this.scheduleListSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.scheduleListSpread_CellClick);
            this.scheduleListSpread.Layout += new System.Windows.Forms.LayoutEventHandler(this.scheduleListSpread_Layout);

            scheduleListSpread_Sheet.SheetName = "Sheet1";
            this.scheduleListSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

            // Columns and rows start empty; SetScheduleListColumn adds columns in pairs and Search
            // sets the row count.
            scheduleListSpread_Sheet.ColumnCount = 0;
            // There are two header rows: row 0 carries the shop or employee name spanning a column
            // pair, and row 1 carries the two kind labels.
            scheduleListSpread_Sheet.ColumnHeader.RowCount = 2;
            scheduleListSpread_Sheet.RowCount = 0;
            scheduleListSpread_Sheet.Columns.Default.Width = 80F;

            // ヘッダーの名称セルのスタイル
            scheduleListSpread_Sheet.ColumnHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            scheduleListSpread_Sheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";

            scheduleListSpread_Sheet.RowHeader.AutoText = HeaderAutoText.Blank;
            scheduleListSpread_Sheet.RowHeader.Columns.Default.Resizable = true;

            // ヘッダーの名称セルのスタイル
            scheduleListSpread_Sheet.RowHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.Right;

            // The row header shows the day label built in SetRowValue and keeps the row's DateTime
            // in its Tag, which the click, arrow and edit handlers read back.
            scheduleListSpread_Sheet.RowHeader.Columns.Get(0).Width = 80F;
            scheduleListSpread_Sheet.RowHeader.Visible = true;

            this.scheduleListSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            scheduleListSpread.SetViewportTopRow(0, 0, 2);
        }

        #endregion

        #region スケジュールの表示

        /// <summary>
        /// スケジュールリストを設定します。
        /// </summary>
        private void SetScheduleList()
        {
            // Resetting to zero drops the previous columns so the pairs are rebuilt from scratch,
            // with the shop pair first at columns 0 and 1 and then one pair per employee in list
            // order; with three employees the sheet ends with 8 columns.
            scheduleListSpread_Sheet.ColumnCount = 0;
            SetScheduleListColumn(null, BusinessReserveKind.Business.Text, BusinessReserveKind.Reserve.Text);

            foreach (Employee employee in employeeList)
            {
                SetScheduleListColumn(employee, WorkReserveKind.Work.Text, WorkReserveKind.Reserve.Text);
            }
        }

        /// <summary>
        /// スケジュールリストのColumn(列)を表示します。
        /// </summary>
        /// <param name="employee">従業員</param>
        /// <param name="kind1Name">1種目のカラム名</param>
        /// <param name="kind2Name">2種目のカラム名</param>
        private void SetScheduleListColumn(Employee employee, string kind1Name, string kind2Name)
        {
            // The current column count is the index of the new pair's first column; for example,
            // the second employee gets columns 4 and 5 when 4 columns already exist.
            int column = scheduleListSpread_Sheet.ColumnCount;

            // A null employee marks the shop pair, which is labelled "店舗".
            string employeeColumnName = employee != null ? employee.Name.ToString() : "店舗";

            scheduleListSpread_Sheet.ColumnCount += 2;

            scheduleListSpread_Sheet.Columns.Get(column).BackColor = GetDefaultBackColor(column);
            scheduleListSpread_Sheet.Columns.Get(column + 1).BackColor = GetDefaultBackColor(column + 1);

            // Locked keeps the cells from being edited in place, so changes go only through the
            // click and menu handlers.
            scheduleListSpread_Sheet.Columns.Get(column).Locked = true;
            scheduleListSpread_Sheet.Columns.Get(column + 1).Locked = true;

            scheduleListSpread_Sheet.ColumnHeader.Cells.Get(0, column).ColumnSpan = 2;
            scheduleListSpread_Sheet.ColumnHeader.Cells.Get(0, column).Value = employeeColumnName;
            // The header Tag holds the Employee (null for the shop pair); SetRowSelect reads it
            // back to match employee codes, and CellClick reads it to know whose cell was clicked.
            scheduleListSpread_Sheet.ColumnHeader.Cells.Get(0, column).Tag = employee;
            scheduleListSpread_Sheet.ColumnHeader.Cells.Get(1, column).Value = kind1Name;
            scheduleListSpread_Sheet.ColumnHeader.Cells.Get(1, column + 1).Value = kind2Name;
        }
        #endregion

        #region 各メソッド
        /// <summary>
        /// セルを未選択の表示にする。
        /// </summary>
        private void SelectClear()
        {
            // 選択された行をクリアする。
            selectDateListBox.Items.Clear();
            // Emptying the list and disabling the edit button keeps the button state matched to an
            // empty selection.
            updateButton.Enabled = false;

            // 全行の選択表示を解除する。
            for (int column = 0; column < scheduleListSpread_Sheet.ColumnCount; column++)
            {
                // Each column returns to its default tint, while the fore color is read from the
                // cell and written back unchanged, so only the highlight is removed.
                Color color = GetDefaultBackColor(column);

                for (int row = 0; row < scheduleListSpread_Sheet.RowCount; row++)
                {
                    scheduleListSpread_Sheet.Cells[row, column].BackColor = color;
                    scheduleListSpread_Sheet.Cells[row, column].ForeColor = GetForeColor(row, column);
                }
            }
        }

        /// <summary>
        /// セルの文字色を返します。
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private Color GetForeColor(int row, int column)
        {
            // Returns the color the cell already has, so SelectClear leaves the text color set by
            // SetRowValue as it is.
            return scheduleListSpread_Sheet.Cells[row, column].ForeColor;
        }

        /// <summary>
        /// セルの色を返します。
        /// </summary>
        /// <param name="colomn"></param>
        /// <returns></returns>
        private Color GetDefaultBackColor(int colomn)
        {
            // Columns 0 and 1, the shop pair, have fixed tints; from column 2 on, parity decides,
            // so each employee pair has an even first column and an odd second column (column 4
            // takes the even tint, column 5 the odd one).
            if(colomn == 0){
                return Color.FromArgb(255,230,215);
            }else if(colomn == 1){
                return Color.FromArgb(255, 255, 230);
            }else if(colomn % 2 == 0){
                return Color.FromArgb(230, 255, 230);
            }
            else
            {
                return Color.FromArgb(230, 255, 255);
            }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// コントロールのサイズが変更されたときこのメソッドを開始します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scheduleListSpread_Layout(object sender, LayoutEventArgs e)
        {
            // Form layout is suspended while row visibility changes, then resumed and performed
            // once at the end.
            SuspendLayout();

            base.OnLayout(e);

            // 日付列が増えた時ように日付列の可視行数を算出する。
            int height = scheduleListSpread.Size.Height;
            // The visible count is the grid height divided by 20, minus 3, and never below zero; a
            // 500-pixel grid gives 500 / 20 - 3 = 22.
            int newRowVisible = Math.Max((height / 20) - 3, 0);

            int maxRow = scheduleListSpread_Sheet.RowCount;
            // When the count grew, rows from the previous count up to the new count, bounded by
            // the last row, are shown again.
            if (postRowVisible < newRowVisible)
            {
                for (int row = postRowVisible, max = Math.Min(newRowVisible, maxRow - 1); row <= max; row++)
                {
                    scheduleListSpread_Sheet.Rows[row].Visible = true;
                }
            }
            else
            {
                // When the count shrank, rows from the new count onward are hidden, stopping early
                // at the first row already hidden; shrinking from 22 to 20 hides rows 20 and 21
                // and stops at row 22 if it was hidden.
                for (int row = newRowVisible; row < maxRow; row++)
                {
                    if (scheduleListSpread_Sheet.Rows[row].Visible == false)
                    {
                        break;
                    }
                    scheduleListSpread_Sheet.Rows[row].Visible = false;
                }
            }

            // The stored count is what the arrow handlers use to choose which row to hide or show
            // after shifting the window.
            postRowVisible = newRowVisible;

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// フォームの読み込み時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReserveMenuSearchForm_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 再検索ボタンを押した時に処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void searchButton_Click(object sender, EventArgs e)
        {
            // The picked date becomes the first row of the new 60-day window.
            startDate = date.GetValue();
            // Columns are rebuilt from employeeList before rows are refilled, so each row fill
            // finds a column pair for every employee.
            SetScheduleList();
            // The logic object is reset before Search reads the new range.
            timeScheduleLogic.Initialize();
            Search();
        }

        /// <summary>
        /// 次へボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextButtonS_Click(object sender, EventArgs e)
        {
            // The window moves one day earlier: the day before the top row's date is loaded, the
            // bottom row is dropped, and a new row is inserted at the top. With the 10th as the
            // top row, the new top row is the 9th.
            int row = scheduleListSpread_Sheet.RowCount - 1;
            DateTime date = ((DateTime)scheduleListSpread_Sheet.RowHeader.Cells[0, 0].Tag).AddDays(-1);
            OneDaySchedule2 oneDaySchedule = timeScheduleLogic.GetOneDaySchedule(date);

            // Removing one row before adding one keeps the row count unchanged (60 after Search),
            // so row i still holds startDate plus i days.
            scheduleListSpread_Sheet.RemoveRows(row, 1);
            scheduleListSpread_Sheet.AddRows(0, 1);

            SetRowValue(0, oneDaySchedule);
            // If the new day already has entries in selectDateListBox, its cells are highlighted
            // again to match.
            SetRowSelect(0, date);
            // The insert pushes one more row into the visible range, so the row at index
            // postRowVisible is hidden to keep the visible count unchanged.
            scheduleListSpread_Sheet.Rows[postRowVisible].Visible = false;

            // startDate follows the new top row, so a Search after a bulk edit redraws the shifted
            // window.
            startDate = date;
        }

        /// <summary>
        /// 戻るボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backButtonS_Click(object sender, EventArgs e)
        {
            // The window moves one day later: the day after the bottom row's date is loaded, the
            // top row is dropped, and a new row is added back at the last index.
            int row = scheduleListSpread_Sheet.RowCount - 1;
            DateTime date = ((DateTime)scheduleListSpread_Sheet.RowHeader.Cells[row, 0].Tag).AddDays(1);
            OneDaySchedule2 oneDaySchedule = timeScheduleLogic.GetOneDaySchedule(date);

            scheduleListSpread_Sheet.RemoveRows(0, 1);
            scheduleListSpread_Sheet.AddRows(row, 1);

            SetRowValue(row, oneDaySchedule);
            SetRowSelect(row, date);
            // The new last row is hidden; because removing row 0 shifted every row up by one, the
            // row at postRowVisible - 1 is shown so the visible count is restored.
            scheduleListSpread_Sheet.Rows[row].Visible = false;
            scheduleListSpread_Sheet.Rows[postRowVisible - 1].Visible = true;

            // startDate is taken from the new top row, which is one day after the old startDate.
            startDate = (DateTime)scheduleListSpread_Sheet.RowHeader.Cells[0, 0].Tag;
        }

        /// <summary>
        /// 指定された行へ日付・従業員を判定し、選択状態に設定します。
        /// </summary>
        /// <param name="row">行。</param>
        /// <param name="date">表示日。</param>
        private void SetRowSelect(int row, DateTime date)
        {
            // 現在状態取得
            ListBox.ObjectCollection items = selectDateListBox.Items;
            // GetDateIndex gives the first entry whose date is not earlier than this one; when
            // that index is past the end or holds a later date, the date is not selected and
            // nothing is highlighted.
            int listCount = items.Count;

            int index = GetDateIndex(date);
            ScheduleSelectDate scheduleSelectDate;
            if (index == listCount ||
                                     ((ScheduleSelectDate)items[index]).Date > date)
            {
                return;
            }

            // In employee mode a date's entries sit together in the list, so the scan collects
            // employee codes until the date changes.
            if (employeeRadioButton.Checked)
            {
                IList<string> employeeCodes = new List<string>();

                for (int i = index; i < listCount; i++)
                {
                    scheduleSelectDate = (ScheduleSelectDate)items[i];
                    if (scheduleSelectDate.Date != date)
                    {
                        break;
                    }
                    employeeCodes.Add(scheduleSelectDate.EmployeeCode);
                }

                int columnCount = scheduleListSpread_Sheet.ColumnCount;
                // Employee pairs start at column 2 and step by 2, and a pair whose header employee
                // code is among the collected codes gets both cells highlighted.
                for (int column = 2; column < columnCount; column = column + 2)
                {
                    string code = ((Employee)scheduleListSpread_Sheet.ColumnHeader.Cells[0, column].Tag).EmployeeCode;
                    if (employeeCodes.Contains(code))
                    {
                        scheduleListSpread_Sheet.Cells[row, column].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                        scheduleListSpread_Sheet.Cells[row, column + 1].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                    }
                }

                return;
            }

            // In shop mode only the shop pair is highlighted; in schedule mode the loop below
            // highlights the whole row.
            if (shopRadioButton.Checked)
            {
                scheduleListSpread_Sheet.Cells[row, 0].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                scheduleListSpread_Sheet.Cells[row, 1].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;

                return;
            }

            int max = scheduleListSpread_Sheet.ColumnCount;
            for (int column = 0; column < max; column++)
            {
                scheduleListSpread_Sheet.Cells[row, column].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
            }
        }

        /// <summary>
        /// スタッフの選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void employeeButton_Click(object sender, EventArgs e)
        {

            // The current selection would be cleared, so the user confirms first, and any answer
            // other than Yes leaves everything as it is.
            if (selectDateListBox.Items.Count > 0)
            {
                DialogResult result = MessageForm.ShowQuestion("選択状態はクリアされます。よろしいですか？");
                if (!result.Equals(DialogResult.Yes))
                {
                    return;
                }
            }

            BeginInitialize();
            try
            {
            }
            finally
            {
                EndInitialize();
            }

        }


        /// <summary>
        /// 編集モードを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void modeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // All three mode buttons share this handler, and it is raised for the button losing
            // its check as well as the one gaining it; events from postRadio, the current mode,
            // are ignored, and modeChangeCancel swallows one event raised while the previous mode
            // is being restored. In both cases the flag is cleared here.
            if (modeChangeCancel || sender.Equals(postRadio))
            {
                modeChangeCancel = false;
                return;
            }

            // Switching mode clears the selection, so the user is asked first whenever a selection
            // exists.
            if (selectDateListBox.Items.Count > 0)
            {
                DialogResult result = MessageForm.ShowQuestion("選択状態はクリアされます。よろしいですか？");
                if (!result.Equals(DialogResult.Yes))
                {
                    // On refusal the flag is set and the previous button is checked again, so the
                    // resulting CheckedChanged returns at once instead of prompting a second time.
                    modeChangeCancel = true;
                    postRadio.Checked = true;
                    return;
                }

            }

            // The newly checked button becomes the current mode, and selection and highlights are
            // cleared, because employee mode stores per-employee entries while the other modes
            // store per-date entries.
            postRadio = (RadioButton)sender;
            SelectClear();


        }

        /// <summary>
        /// 一括編集を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateButton_Click(object sender, EventArgs e)
        {
            // BeginInitialize is paired with EndInitialize in finally, which also runs on the
            // early return in schedule mode.
            BeginInitialize();
            try
            {
                if (scheduleRadioButton.Checked)
                {
                    // Schedule mode passes every selected entry, the employee list and the shared
                    // logic object to the detail dialog.
                    ScheduleDetailForm form = new ScheduleDetailForm(selectDateListBox.Items, employeeList, timeScheduleLogic);
                    form.ShowDialog();

                    // Any result other than Cancel resets the plan cache, and Search then reloads
                    // the whole window, which also clears the selection.
                    if(form.Result != DetailResult.Cancel)
                    {
                        timeScheduleLogic.InitializePlans();
                        Search();
                    }
                    return;
                }

                // Shop and employee modes share the holiday dialog, and EditMode tells it which
                // kind of day to edit.
                ScheduleHolidayForm.EditMode customEditMode;
                if (shopRadioButton.Checked)
                {
                    customEditMode = ScheduleHolidayForm.EditMode.Shop;
                }
                else
                {
                    customEditMode = ScheduleHolidayForm.EditMode.Employee;
                }

                ScheduleHolidayForm holidayForm = new ScheduleHolidayForm(customEditMode, selectDateListBox.Items, timeScheduleLogic);
                holidayForm.ShowDialog();

                if (holidayForm.Result != DetailResult.Cancel)
                {
                    // Only the cache for the kind that was edited is reset before the reload: shop
                    // holidays or staff days off.
                    if (customEditMode == ScheduleHolidayForm.EditMode.Shop)
                    {
                        timeScheduleLogic.InitializeHolidays();
                    }
                    else
                    {
                        timeScheduleLogic.InitializeWorkOffDays();
                    }
                    
                    Search();
                }
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// 右クリックメニュー生成
        /// </summary>
        /// <param name="e"></param>
        /// <returns>プログラムとして続行するか</returns>
        private bool NewContextMenu(CellClickEventArgs e)
        {
            // A new menu is built on every right click. clickRow and timeSchedule are stored in
            // fields because the menu handlers run later and read them to know which row and
            // schedule to change. A false return means no menu is shown.
            scheduleListSpread.ContextMenu = new ContextMenu();

            clickRow = e.Row;

            // Employee pairs, column 2 and up, get a menu only in employee or schedule mode; in
            // shop mode the check below also fails, so the method returns false.
            if (e.Column >= 2)
            {
                if (employeeRadioButton.Checked || scheduleRadioButton.Checked)
                {
                    // SetRowValue stores a schedule in every cell's Tag, and column 0 holds the
                    // day's ShopSchedule2, which is read here for the shop's holiday flag.
                    ShopSchedule2 shopSchedule2 = (ShopSchedule2)scheduleListSpread_Sheet.Cells[e.Row, 0].Tag;
                    //定休日のセルの場合は、すべて操作不可とする
                    if (shopSchedule2.HolidayChar == '1') { return false; }

                    // holidayChars and handlers are parallel arrays: item i shows the name of
                    // holidayChars[i] and is wired to handlers[i], and each handler passes that
                    // same character to ChangeWorkOffDay, so reordering one array without the
                    // other mislabels the menu.
                    char[] holidayChars = new char[] { '0', '2', 'P', 'A', 'X' };
                    EventHandler[] handlers = new EventHandler[] { 
                        new EventHandler(WorkOffDay_Reserve),
                        new EventHandler(WorkOffDay_NoReserve),
                        new EventHandler(WorkOffDay_PaidVacation),
                        new EventHandler(WorkOffDay_Absent),
                        new EventHandler(WorkOffDay_OtherVacation) };

                    WorkSchedule2 workSchedule2 = (WorkSchedule2)scheduleListSpread_Sheet.Cells[e.Row, e.Column].Tag;
                    // The item matching the cell's current flag is shown checked.
                    char now = workSchedule2.WorkOffDayChar;

                    timeSchedule = workSchedule2;

                    int num = 0;
                    foreach (char ch in holidayChars)
                    {
                        MenuItem menu = new MenuItem(WorkOffDayFlag.GetName(ch), handlers[num]);
                        if (now == ch)
                        {
                            menu.Checked = true;
                        }
                        scheduleListSpread.ContextMenu.MenuItems.Add(menu);
                        num++;
                    }

                    // Only schedule mode offers the whole-day edit, which opens the detail dialog
                    // through Schedule_Edit.
                    if (scheduleRadioButton.Checked)
                    {
                        MenuItem separator = new MenuItem("-");
                        scheduleListSpread.ContextMenu.MenuItems.Add(separator);

                        DateTime businessDate = workSchedule2.BusinessDate;
                        MenuItem menuItem = new MenuItem(businessDate.ToString("yyyy/MM/dd") + " のスケジュールを編集", Schedule_Edit);
                        scheduleListSpread.ContextMenu.MenuItems.Add(menuItem);
                    }
                    return true;
                }
            }
            if (e.Column < 2)
            {
                if (shopRadioButton.Checked || scheduleRadioButton.Checked)
                {
                    // The shop pair uses three flags in the same parallel-array scheme, and they
                    // are passed to ChangeHoliday.
                    char[] holidayChars = new char[] { '0', '2', '1' };
                    EventHandler[] handlers = new EventHandler[] { 
                        new EventHandler(Holiday_Reserve),
                        new EventHandler(Holiday_NoReserve),
                        new EventHandler(Holiday_Holiday) };

                    ShopSchedule2 shopSchedule2 = (ShopSchedule2)scheduleListSpread_Sheet.Cells[e.Row, e.Column].Tag;
                    char now = shopSchedule2.HolidayChar;

                    timeSchedule = shopSchedule2;

                    int num = 0;
                    foreach (char ch in holidayChars)
                    {
                        MenuItem menu = new MenuItem(HolidayFlag.GetName(ch), handlers[num]);
                        if (now == ch)
                        {
                            menu.Checked = true;
                        }
                        scheduleListSpread.ContextMenu.MenuItems.Add(menu);
                        num++;
                    }
                    //定休日では編集はできない
                    if (scheduleRadioButton.Checked && !shopSchedule2.HolidayChar.Equals('1'))
                    {
                        MenuItem separator = new MenuItem("-");
                        scheduleListSpread.ContextMenu.MenuItems.Add(separator);

                        MenuItem menuItem = new MenuItem(shopSchedule2.BusinessDate.ToString("yyyy/MM/dd") + " のスケジュールを編集", Schedule_Edit);
                        scheduleListSpread.ContextMenu.MenuItems.Add(menuItem);
                    }
                    return true;
                }
            }
            // Any other combination of column and mode gets no menu.
            return false;
        }


        /// <summary>
        /// 予約を受け付ける
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkOffDay_Reserve(object sender, EventArgs e)
        {
            ChangeWorkOffDay('0');
        }


        /// <summary>
        /// 予約を受け付けない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkOffDay_NoReserve(object sender, EventArgs e)
        {
            ChangeWorkOffDay('2');

        }

        /// <summary>
        /// 有給休暇
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkOffDay_PaidVacation(object sender, EventArgs e)
        {
            ChangeWorkOffDay('P');
        }


        /// <summary>
        /// 欠勤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkOffDay_Absent(object sender, EventArgs e)
        {
            ChangeWorkOffDay('A');
        }


        /// <summary>
        /// その他休暇
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkOffDay_OtherVacation(object sender, EventArgs e)
        {
            ChangeWorkOffDay('X');
        }

        /// <summary>
        /// Applies a day-off flag to the staff schedule stored by NewContextMenu; picking the flag
        /// that is already set does nothing.
        /// </summary>
        private void ChangeWorkOffDay(char workOffDayChar)
        {
            WorkSchedule2 workSchedule = (WorkSchedule2)timeSchedule;
            if (workSchedule.WorkOffDayChar == workOffDayChar)
            {
                return;
            }

            DateTime targetDate = workSchedule.BusinessDate;
            // The update call takes a ListBox item collection, as the bulk path does, so a
            // temporary ListBox carries the single date-and-employee entry.
            ListBox listBox = new ListBox();
            listBox.Items.Add(new ScheduleSelectDate(targetDate, workSchedule.Employee));

            timeScheduleLogic.UpdateWorkOffDay(listBox.Items, workOffDayChar);
            // After the update, the day-off cache is reset and the day is read again, so the
            // redrawn row shows the saved flag.
            timeScheduleLogic.InitializeWorkOffDays();
            OneDaySchedule2 oneDaySchedule = timeScheduleLogic.ReNewOneDaySchedule(targetDate);
            // The cached schedules for the date are dropped first, because SetRowValue stores a
            // date's list only when the key is absent; removing it lets the fresh list replace the
            // old one.
            timeSchedulesList.Remove(targetDate);

            SetRowValue(clickRow, oneDaySchedule);
            // Redrawing reset the row's colors, so the selected entries for the date are replayed
            // to restore their highlights.
            ReSelect(targetDate);

        }

        /// <summary>
        /// 予約を受け付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Holiday_Reserve(object sender, EventArgs e)
        {
            ChangeHoliday('0');
        }


        /// <summary>
        /// 予約を受け付けない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Holiday_NoReserve(object sender, EventArgs e)
        {
            ChangeHoliday('2');
        }

        /// <summary>
        /// 定休日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Holiday_Holiday(object sender, EventArgs e)
        {
            ChangeHoliday('1');
        }

        /// <summary>
        /// Follows the same flow as ChangeWorkOffDay, but for the shop's holiday flag: the entry
        /// carries only the date, and the holiday cache is reset.
        /// </summary>
        private void ChangeHoliday(char holidayChar)
        {
            ShopSchedule2 shopSchedule = (ShopSchedule2)timeSchedule;
            if (shopSchedule.HolidayChar == holidayChar)
            {
                return;
            }

            DateTime targetDate = shopSchedule.BusinessDate;
            ListBox listBox = new ListBox();
            listBox.Items.Add(new ScheduleSelectDate(targetDate));

            timeScheduleLogic.UpdateHoliday(listBox.Items, holidayChar);
            timeScheduleLogic.InitializeHolidays();
            OneDaySchedule2 oneDaySchedule = timeScheduleLogic.ReNewOneDaySchedule(targetDate);
            timeSchedulesList.Remove(targetDate);

            SetRowValue(clickRow, oneDaySchedule);
            ReSelect(targetDate);
        }


        /// <summary>
        /// スケジュール編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Schedule_Edit(object sender, EventArgs e)
        {
            ChangeSchedule();
        }

        /// <summary>
        /// Edits one day's plans from the context menu: the row's date comes from the row header
        /// Tag, and its cached schedules go to the detail dialog as a one-entry list.
        /// </summary>
        private void ChangeSchedule()
        {
            DateTime targetDate = (DateTime)scheduleListSpread_Sheet.RowHeader.Cells[clickRow, 0].Tag;
            IList<ITimeSchedule> oldTimeSchedules = timeSchedulesList[targetDate];
            ScheduleSelectDate data = new ScheduleSelectDate(targetDate, oldTimeSchedules);

            ListBox targetDateListBox = new ListBox() { Items = { new ScheduleSelectDate(targetDate, timeSchedulesList[targetDate]) } };

            ScheduleDetailForm form = new ScheduleDetailForm(targetDateListBox.Items, employeeList, timeScheduleLogic);
            form.ShowDialog();

            // On a result other than Cancel, the plan cache is reset, the day is read again, the
            // old cache entry is removed, and the row is redrawn and reselected, the same sequence
            // the single-flag changes use.
            if (form.Result != DetailResult.Cancel)
            {
                timeScheduleLogic.InitializePlans();
                OneDaySchedule2 oneDaySchedule = timeScheduleLogic.ReNewOneDaySchedule(targetDate);
                timeSchedulesList.Remove(targetDate);

                SetRowValue(clickRow, oneDaySchedule);
                ReSelect(targetDate);
            }

        }

        /// <summary>
        /// 編集元の行が再選択された状態にして、一括編集のバグを解消。
        /// </summary>
        /// <param name="bDate">リセットする日付</param>
        private void ReSelect(DateTime bDate)
        {
            // Entries for bDate are taken out of the list and then replayed as left clicks on
            // clickRow. SetRowValue has just reset that row to default colors, so each click finds
            // the cell unselected and selects it again, putting the entry back and highlighting
            // the cell.
            IList<ScheduleSelectDate> reselectList = new List<ScheduleSelectDate>();

            for (int d = 0; d < selectDateListBox.Items.Count; d++)
            {
                ScheduleSelectDate scheduleSelectDate = (ScheduleSelectDate)selectDateListBox.Items[d];
                if (scheduleSelectDate.Date == bDate)
                {
                    // d-- keeps the index on the item that moved into the removed one's place; the
                    // list is sorted by date, so the scan stops at the first later date.
                    selectDateListBox.Items.Remove(scheduleSelectDate);
                    d--;
                    reselectList.Add(scheduleSelectDate);
                }
                else if (scheduleSelectDate.Date > bDate)
                {
                    break;
                }
            }

            if (employeeRadioButton.Checked)
            {
                foreach (ScheduleSelectDate ssd in reselectList)
                {
                    // Entries without an employee code, the date entries that head each employee
                    // group, are skipped; SelectEmployee adds them back when the first employee
                    // entry for the date is replayed.
                    if (ssd.EmployeeCode != null)
                    {
                        int column = -1;
                        for (int c = 0; c < employeeList.Count; c++)
                        {
                            Employee emploee = employeeList[c];
                            if (emploee.EmployeeCode == ssd.EmployeeCode)
                            {
                                // Employee c's pair starts at column c * 2 + 2, so the third
                                // employee (c = 2) is replayed at column 6.
                                column = c * 2 + 2;
                                break;
                            }
                        }

                        if (column >= 2)
                        {
                            // When the code is not found in employeeList, column stays -1 and the
                            // entry is not restored.
                            scheduleListSpread_CellClick(this, new CellClickEventArgs(null, clickRow, column, 0, 0, System.Windows.Forms.MouseButtons.Left, false, false));
                        }
                    }
                }
            }
            else
            {
                foreach (ScheduleSelectDate ssd in reselectList)
                {
                    // Shop and schedule modes hold one entry per date, so one click on column 0 is
                    // replayed for each removed entry.
                    scheduleListSpread_CellClick(this, new CellClickEventArgs(null, clickRow, 0, 0, 0, System.Windows.Forms.MouseButtons.Left, false, false));
                }
            }
        }
        #endregion

        #region スプレッドイベント処理
        /// <summary>
        /// セルが押下された時に、通知されます。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベントデータを格納しているクラス。</param>
        private void scheduleListSpread_CellClick(object sender, CellClickEventArgs e)
        {
            // Header clicks are ignored, since the row header date Tag read below exists only for
            // data rows.
            if (e.RowHeader || e.ColumnHeader)
            {
                return;
            }

            int row = e.Row;
            // The column is rounded down to the first column of its pair, so a click on column 5
            // acts on pair 4-5.
            int column = e.Column - (e.Column % 2);

            DateTime date = (DateTime)scheduleListSpread_Sheet.RowHeader.Cells[row, 0].Tag;

            // Right clicks open the context menu, which is shown on the sender at the click point.
            if (e.Button.Equals(MouseButtons.Right))
            {

                //右クリックメニューがあるかどうか
                if (NewContextMenu(e))
                {
                    scheduleListSpread.ContextMenu.Show(((Control)sender), new Point(e.X, e.Y));
                }

                return;
            }
            else
            {
                // Selection state is read from the back color itself: a cell counts as selected
                // when its back color equals Shop_CellSelected, so anything that repaints colors
                // also changes what the next click does.
                bool selected = scheduleListSpread_Sheet.Cells[row, column].BackColor == SalonFactoryCommon.Colors.Shop_CellSelected; ;

                if (employeeRadioButton.Checked)
                {
                    // "DAY"と、"定休日"は更新できない
                    if (column == 0 || scheduleListSpread_Sheet.Cells[row, 0].Text == "定休日")
                    {
                        return;
                    }
                    Employee employee = (Employee)scheduleListSpread_Sheet.ColumnHeader.Cells[0, column].Tag;
                    if (!selected)
                    {
                        scheduleListSpread_Sheet.Cells[row, column].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                        scheduleListSpread_Sheet.Cells[row, column + 1].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                        // The highlight and the list entry are changed together so the grid and
                        // selectDateListBox stay in step.
                        SelectEmployee(date, employee);
                    }
                    else
                    {
                        scheduleListSpread_Sheet.Cells[row, column].BackColor = GetDefaultBackColor(column);
                        scheduleListSpread_Sheet.Cells[row, column + 1].BackColor = GetDefaultBackColor(column + 1);
                        ClearEmployee(date, employee);
                    }

                }
                else if (shopRadioButton.Checked)
                {
                    // Shop mode accepts clicks only on the shop pair.
                    if (column != 0)
                    {
                        return;
                    }
                    if (!selected)
                    {
                        scheduleListSpread_Sheet.Cells[row, column].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                        scheduleListSpread_Sheet.Cells[row, column + 1].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                        SelectDate(date);
                    }
                    else
                    {
                        scheduleListSpread_Sheet.Cells[row, 0].BackColor = GetDefaultBackColor(0);
                        scheduleListSpread_Sheet.Cells[row, 1].BackColor = GetDefaultBackColor(1);
                        ClearDate(date);
                    }
                }
                else
                {
                    // Schedule mode selects or clears the whole row, except rows whose shop cell
                    // reads "定休日".
                    if (scheduleListSpread_Sheet.Cells[row, 0].Text == "定休日")
                    {
                        return;
                    }

                    if (!selected)
                    {
                        for (int c = 0; c < scheduleListSpread_Sheet.ColumnCount; c++)
                        {
                            scheduleListSpread_Sheet.Cells[row, c].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
                        }
                        SelectDate(date);
                    }
                    else
                    {
                        for (int c = 0; c < scheduleListSpread_Sheet.ColumnCount; c++)
                        {
                            scheduleListSpread_Sheet.Cells[row, c].BackColor = GetDefaultBackColor(c);
                        }
                        ClearDate(date);
                    }
                }
                // The edit button is on exactly when at least one entry is selected.
                updateButton.Enabled = (selectDateListBox.Items.Count == 0) ? false : true;
            }
        }

        /// <summary>
        /// 選択処理(従業員)
        /// </summary>
        /// <param name="date"></param>
        /// <param name="employee"></param>
        private void SelectEmployee(DateTime date, Employee employee)
        {
            // 現在状態取得
            ListBox.ObjectCollection items = selectDateListBox.Items;
            // In employee mode the list holds, for each date, a date-only entry followed by that
            // date's employee entries in ascending EmployeeOrder, which is compared with the
            // employee code parsed as an integer. A date with no entries yet gets both the date
            // entry and the employee entry, inserted at the date's sorted position.
            int listCount = items.Count;

            int index = GetDateIndex(date);
            ScheduleSelectDate scheduleSelectDate;
            if (index == listCount || 
                                     ((ScheduleSelectDate)items[index]).Date > date)
            {
                selectDateListBox.Items.Insert(index, new ScheduleSelectDate(date));
                selectDateListBox.Items.Insert(index + 1, new ScheduleSelectDate(date, employee));
            }
            else
            {
                // Otherwise the scan walks forward from the date's first entry until it reaches a
                // later date or a larger order, and inserts there; an equal order means the
                // employee is already selected, so nothing is added. With orders 3 and 7 for a
                // date, selecting code "5" inserts between them.
                while (index < listCount)
                {
                    scheduleSelectDate = (ScheduleSelectDate)items[index];
                    if (scheduleSelectDate.Date > date || scheduleSelectDate.EmployeeOrder > int.Parse(employee.EmployeeCode))
                    {
                        break;
                    }
                    else if (scheduleSelectDate.EmployeeOrder == int.Parse(employee.EmployeeCode))
                    {
                        return;
                    }
                    index++;
                }
                selectDateListBox.Items.Insert(index, new ScheduleSelectDate(date, employee));
            }

        }

        /// <summary>
        /// 選択非選択処理(従業員)
        /// </summary>
        /// <param name="date"></param>
        /// <param name="employee"></param>
        private void ClearEmployee(DateTime date, Employee employee)
        {
            // 現在状態取得
            ListBox.ObjectCollection items = selectDateListBox.Items;
            // There is nothing to remove when the date has no entries.
            int listCount = items.Count;

            int index = GetDateIndex(date);
            if (index == listCount ||
                                     ((ScheduleSelectDate)items[index]).Date > date)
            {
                return;
            }

            ScheduleSelectDate scheduleSelectDate;
            for (int i = index; i < listCount; i++)
            {
                scheduleSelectDate = (ScheduleSelectDate)items[i];
                if (scheduleSelectDate.Date > date || scheduleSelectDate.EmployeeOrder > int.Parse(employee.EmployeeCode))
                {
                    return;
                }
                else if (scheduleSelectDate.EmployeeOrder == int.Parse(employee.EmployeeCode))
                {
                    selectDateListBox.Items.RemoveAt(i);
                    // When the removed entry sat directly after the date's first entry and nothing
                    // for the same date follows, the date entry is removed too, so no date entry
                    // is left without employees; clearing code 3 from [date, code 3] leaves an
                    // empty list.
                    if (index + 1 == i)
                    {
                        if (i + 1 >= listCount || ((ScheduleSelectDate)items[i]).Date > date)
                        {
                            //↑選択クリア対象の日付でなければ
                            selectDateListBox.Items.RemoveAt(index);
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 選択処理(店舗)
        /// </summary>
        /// <param name="date"></param>
        private void SelectDate(DateTime date)
        {
            // 現在状態取得
            ListBox.ObjectCollection items = selectDateListBox.Items;
            // Adds at most one entry per date; a date already in the list is left alone, which
            // keeps duplicates out.
            int listCount = items.Count;

            int index = GetDateIndex(date);
            if (index == listCount ||
                                     ((ScheduleSelectDate)items[index]).Date > date)
            {
                // 追加処理
                if (scheduleRadioButton.Checked)
                {
                    // Schedule mode attaches the day's cached schedules from timeSchedulesList, so
                    // the row must already have been filled by SetRowValue.
                    selectDateListBox.Items.Insert(index, new ScheduleSelectDate(date, timeSchedulesList[date]));
                }
                else
                {
                    selectDateListBox.Items.Insert(index, new ScheduleSelectDate(date));
                }
            }
        }

        /// <summary>
        /// 選択非選択処理(店舗)
        /// </summary>
        /// <param name="date"></param>
        private void ClearDate(DateTime date)
        {
            // Removes only the first entry with this date; in shop and schedule modes there is at
            // most one.
            for (int i = 0; i < selectDateListBox.Items.Count; i++)
            {
                ScheduleSelectDate scheduleSelectDate = (ScheduleSelectDate)selectDateListBox.Items[i];
                if (scheduleSelectDate.Date == date)
                {
                    this.selectDateListBox.Items.RemoveAt(i);
                    return;
                }
            }

        }

        /// <summary>
        /// 指定日のインデックスを返す
        /// </summary>
        /// <param name="date">指定日</param>
        /// <returns>指定日のインデックス</returns>
        private int GetDateIndex(DateTime date)
        {
            // Returns the index of the first entry dated on or after the given date, or the item
            // count when every entry is earlier; callers insert at that index to keep the list
            // sorted. With entries for the 1st and 3rd, the 2nd gives 1.
            int index = 0;

            foreach (ScheduleSelectDate item in selectDateListBox.Items)
            {
                if (item.Date == date || item.Date > date)
                {
                    break;
                }
                index++;
            }
            return index;
        }

        #endregion

        /// <summary>
        /// メニュー ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the "CL" id closes the form; other ids are ignored here.
            switch (e.Id)
            {
                case "CL":	// 閉じる

                    Close();

                    break;
            }
        }

        /// <summary>
        /// スケジュール一覧の表示処理を実行する
        /// </summary>
        private void Search()
        {
            // BeginCommunication and EndCommunication bracket the range read, and the end call
            // sits in finally so it runs even when the read fails.
            BeginCommunication();
            try
            {
                DateTime start = startDate;
                // The window is 60 days inclusive, from startDate through startDate plus 59, with
                // one row each, so row i holds startDate plus i days.
                DateTime end = startDate.AddDays(59);

                scheduleListSpread_Sheet.RowCount = 60;

                // The per-date cache is replaced, so each row fill below stores its day's
                // schedules from scratch.
                timeSchedulesList = new Dictionary<DateTime, IList<ITimeSchedule>>();
          
                int i = 0;

                // All 60 days are fetched in one call, and row i is then filled from the entry for
                // start plus i days.
                IDictionary<DateTime, OneDaySchedule2> oneDayScheduleRange = timeScheduleLogic.GetOneDayScheduleRange(start, end);

                while (start <= end)
                {
                    SetRowValue(i, oneDayScheduleRange[start]);
                    start = start.AddDays(1);
                    i++;
                }

                // Every row's contents changed, so any earlier selection is dropped and the edit
                // button disabled; the arrow buttons become usable now that the rows carry date
                // tags.
                selectDateListBox.Items.Clear();
                updateButton.Enabled = false;

                nextButtonS.Enabled = true;
                backButtonS.Enabled = true;

            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 行にスケジュールを入力する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="oneDaySchedule">1日分のスケジュール</param>
        private void SetRowValue(int row, OneDaySchedule2 oneDaySchedule)
        {
            // Fills one row from a day's schedule: the row header label and date tag, then the
            // shop pair, then each employee pair, and finally caches the day's schedule list by
            // date.
            DateTime date = oneDaySchedule.BusinessDate;

            // Shop cells are drawn enabled unless the employee radio button is checked, and staff
            // cells unless the shop radio button is checked.
            bool shopCellsEnabled = (employeeRadioButton.Checked) ? false : true;
            bool employeeCellsEnabled = (shopRadioButton.Checked) ? false : true;

            int column = 0;
            // The first day of a month gets a border whose bd2 side is 3 wide against -1 for the
            // other sides, marking where a month begins.
            if (date.Day == 1) 
            {
                FarPoint.Win.ComplexBorderSide bd1 = new FarPoint.Win.ComplexBorderSide(Color.LightGray, -1);
                FarPoint.Win.ComplexBorderSide bd2 = new FarPoint.Win.ComplexBorderSide(Color.LightGray, 3);
                FarPoint.Win.ComplexBorder monthStartBorder = new FarPoint.Win.ComplexBorder(bd1,
                                                                             bd2,
                                                                             bd1,
                                                                             bd1);

                scheduleListSpread_Sheet.RowHeader.Cells[row, 0].Border = monthStartBorder;
                scheduleListSpread_Sheet.Rows[row].Border = monthStartBorder;
                    

            }
            else if (scheduleListSpread_Sheet.Rows[row].Border != null && scheduleListSpread_Sheet.Rows[row].Border.Inset.Top > 0)
            {
                // Rows are reused when the window shifts, so a row that still has a month-start
                // border (top inset above zero) but now holds another day has the border removed.
                scheduleListSpread_Sheet.RowHeader.Cells[row, 0].Border = null;
                scheduleListSpread_Sheet.Rows[row].Border = null;
            }

            IList<ITimeSchedule> timeSchedules = new List<ITimeSchedule>();

            // The 1st of March gives "3 / 1(" + weeks[DayOfWeek] + ") " and the 2nd gives "2(...)
            // "; weeks follows DayOfWeek order with Sunday at index 0.
            string monthPrefix = (date.Day == 1) ? date.Month + " / " : "";
            scheduleListSpread_Sheet.RowHeader.Cells[row, 0].Value = monthPrefix + date.Day + "(" + weeks[(int)date.DayOfWeek] + ") ";
            // The DateTime in the row header Tag is how the click, arrow and edit handlers recover
            // the row's date.
            scheduleListSpread_Sheet.RowHeader.Cells[row, 0].Tag = date;

            ShopSchedule2 shopSchedule = oneDaySchedule.ShopSchedule;

            // Both shop cells carry the same ShopSchedule2 in their Tag, and NewContextMenu reads
            // it back from whichever cell was clicked.
            scheduleListSpread_Sheet.Cells[row, column].Tag = shopSchedule;
            scheduleListSpread_Sheet.Cells[row, column].Value = shopSchedule.GetBusinessText();
            scheduleListSpread_Sheet.Cells[row, column].BackColor = GetDefaultBackColor(column);
            // Fore colors come from the schedule and depend on the mode flag above, while back
            // colors return to the column default, which drops any highlight.
            scheduleListSpread_Sheet.Cells[row, column].ForeColor = shopSchedule.GetBusinessColor(shopCellsEnabled);
            column++;
            
            scheduleListSpread_Sheet.Cells[row, column].Tag = shopSchedule;
            scheduleListSpread_Sheet.Cells[row, column].Value = shopSchedule.GetReserveText();
            scheduleListSpread_Sheet.Cells[row, column].BackColor = GetDefaultBackColor(column);
            scheduleListSpread_Sheet.Cells[row, column].ForeColor = shopSchedule.GetReserveColor(shopCellsEnabled);
            column++;

            timeSchedules.Add(shopSchedule);

            foreach (Employee employee in employeeList)
            {
                // Each employee's WorkSchedule2 is looked up from the day's schedule by employee
                // and fills that employee's pair, following employeeList order so columns line up
                // with SetScheduleListColumn.
                WorkSchedule2 workSchedule = oneDaySchedule[employee];

                scheduleListSpread_Sheet.Cells[row, column].Tag = workSchedule;
                scheduleListSpread_Sheet.Cells[row, column].Value = workSchedule.GetWorkText();
                scheduleListSpread_Sheet.Cells[row, column].BackColor = GetDefaultBackColor(column);
                scheduleListSpread_Sheet.Cells[row, column].ForeColor = workSchedule.GetWorkColor(employeeCellsEnabled);
                column++;

                scheduleListSpread_Sheet.Cells[row, column].Tag = workSchedule;
                scheduleListSpread_Sheet.Cells[row, column].Value = workSchedule.GetReserveText();
                scheduleListSpread_Sheet.Cells[row, column].BackColor = GetDefaultBackColor(column);
                scheduleListSpread_Sheet.Cells[row, column].ForeColor = workSchedule.GetReserveColor(employeeCellsEnabled);
                column++;

                // timeSchedules ends with the shop schedule first, then one work schedule per
                // employee in list order.
                timeSchedules.Add(workSchedule);
            }

            // An existing entry for the date is kept, so callers that redraw a single day remove
            // the entry beforehand.
            if (!timeSchedulesList.ContainsKey(date))
            {
                timeSchedulesList.Add(date, timeSchedules);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.scheduleListSpread = new FarPoint.Win.Spread.FpSpread();
            this.scheduleListSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.backButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.nextButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.date = new Cloud.SalonFactory.Client.Controls.Date();
            this.searchButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.employeeRadioButton = new System.Windows.Forms.RadioButton();
            this.shopRadioButton = new System.Windows.Forms.RadioButton();
            this.scheduleRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.employeeButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.selectDateListBox = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleListSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleListSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButtonS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextButtonS)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeButton)).BeginInit();
            this.SuspendLayout();
            // 
            // scheduleListSpread
            // 
            this.scheduleListSpread.AccessibleDescription = "scheduleListSpread, Sheet1, Row 0, Column 0, ";
            this.scheduleListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleListSpread.BackColor = System.Drawing.Color.White;
            this.scheduleListSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.scheduleListSpread.Location = new System.Drawing.Point(155, 136);
            this.scheduleListSpread.Name = "scheduleListSpread";
            this.scheduleListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.scheduleListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.scheduleListSpread_Sheet});
            this.scheduleListSpread.Size = new System.Drawing.Size(837, 500);
            this.scheduleListSpread.TabIndex = 5;
            this.scheduleListSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // scheduleListSpread_Sheet
            // 
            this.scheduleListSpread_Sheet.Reset();
            this.scheduleListSpread_Sheet.SheetName = "Sheet1";
            this.scheduleListSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.scheduleListSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.scheduleListSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1016, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // backButtonS
            // 
            this.backButtonS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButtonS.Location = new System.Drawing.Point(155, 640);
            this.backButtonS.Name = "backButtonS";
            this.backButtonS.Size = new System.Drawing.Size(100, 22);
            this.backButtonS.TabIndex = 7;
            this.backButtonS.Text = "▼";
            this.backButtonS.Click += new System.EventHandler(this.backButtonS_Click);
            // 
            // nextButtonS
            // 
            this.nextButtonS.Location = new System.Drawing.Point(155, 110);
            this.nextButtonS.Name = "nextButtonS";
            this.nextButtonS.Size = new System.Drawing.Size(100, 22);
            this.nextButtonS.TabIndex = 6;
            this.nextButtonS.Text = "▲";
            this.nextButtonS.Click += new System.EventHandler(this.nextButtonS_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.date);
            this.groupBox1.Controls.Add(this.searchButton);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(156, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 85);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(311, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "～";
            // 
            // date
            // 
            this.date.Location = new System.Drawing.Point(87, 18);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(218, 20);
            this.date.TabIndex = 1;
            // 
            // searchButton
            // 
            this.searchButton.ForeImage = null;
            this.searchButton.Location = new System.Drawing.Point(254, 47);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(80, 32);
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "再検索";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "表示開始日";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.updateButton);
            this.groupBox2.Controls.Add(this.employeeRadioButton);
            this.groupBox2.Controls.Add(this.shopRadioButton);
            this.groupBox2.Controls.Add(this.scheduleRadioButton);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(531, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(428, 85);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // updateButton
            // 
            this.updateButton.ForeImage = null;
            this.updateButton.Location = new System.Drawing.Point(329, 46);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(80, 32);
            this.updateButton.TabIndex = 4;
            this.updateButton.Text = "編集";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // employeeRadioButton
            // 
            this.employeeRadioButton.AutoSize = true;
            this.employeeRadioButton.Location = new System.Drawing.Point(110, 60);
            this.employeeRadioButton.Name = "employeeRadioButton";
            this.employeeRadioButton.Size = new System.Drawing.Size(185, 16);
            this.employeeRadioButton.TabIndex = 3;
            this.employeeRadioButton.TabStop = true;
            this.employeeRadioButton.Text = "スタッフの休暇と予約受付可能日";
            this.employeeRadioButton.UseVisualStyleBackColor = true;
            this.employeeRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // shopRadioButton
            // 
            this.shopRadioButton.AutoSize = true;
            this.shopRadioButton.Location = new System.Drawing.Point(110, 38);
            this.shopRadioButton.Name = "shopRadioButton";
            this.shopRadioButton.Size = new System.Drawing.Size(185, 16);
            this.shopRadioButton.TabIndex = 2;
            this.shopRadioButton.TabStop = true;
            this.shopRadioButton.Text = "店舗の定休日と予約受付可能日";
            this.shopRadioButton.UseVisualStyleBackColor = true;
            this.shopRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // scheduleRadioButton
            // 
            this.scheduleRadioButton.AutoSize = true;
            this.scheduleRadioButton.Location = new System.Drawing.Point(110, 16);
            this.scheduleRadioButton.Name = "scheduleRadioButton";
            this.scheduleRadioButton.Size = new System.Drawing.Size(79, 16);
            this.scheduleRadioButton.TabIndex = 1;
            this.scheduleRadioButton.TabStop = true;
            this.scheduleRadioButton.Text = "スケジュール";
            this.scheduleRadioButton.UseVisualStyleBackColor = true;
            this.scheduleRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "一括編集モード";
            // 
            // employeeButton
            // 
            this.employeeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeButton.ForeImage = null;
            this.employeeButton.Location = new System.Drawing.Point(851, 103);
            this.employeeButton.Name = "employeeButton";
            this.employeeButton.Size = new System.Drawing.Size(141, 32);
            this.employeeButton.TabIndex = 8;
            this.employeeButton.Text = "表示するスタッフの選択";
            this.employeeButton.Click += new System.EventHandler(this.employeeButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "編集選択日";
            // 
            // selectDateListBox
            // 
            this.selectDateListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left))));
            this.selectDateListBox.DisplayMember = "Text";
            this.selectDateListBox.FormattingEnabled = true;
            this.selectDateListBox.ItemHeight = 12;
            this.selectDateListBox.Location = new System.Drawing.Point(21, 136);
            this.selectDateListBox.Name = "selectDateListBox";
            this.selectDateListBox.Size = new System.Drawing.Size(111, 496);
            this.selectDateListBox.TabIndex = 4;
            // 
            // ScheduleListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.selectDateListBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.employeeButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.nextButtonS);
            this.Controls.Add(this.backButtonS);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.scheduleListSpread);
            this.Name = "ScheduleListForm";
            this.Text = "ScheduleListForm";
            this.Load += new System.EventHandler(this.ReserveMenuSearchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.scheduleListSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleListSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButtonS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextButtonS)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FpSpread scheduleListSpread;
        private FarPoint.Win.Spread.SheetView scheduleListSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.ButtonS backButtonS;
        private Cloud.SalonFactory.Client.Controls.ButtonS nextButtonS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Cloud.SalonFactory.Client.Controls.Button updateButton;
        private System.Windows.Forms.RadioButton employeeRadioButton;
        private System.Windows.Forms.RadioButton shopRadioButton;
        private System.Windows.Forms.RadioButton scheduleRadioButton;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.Button searchButton;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.Button employeeButton;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Client.Controls.Date date;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds the selection as ScheduleSelectDate items kept in date order; CellClick, the arrow
        /// handlers and the edit dialogs all read and change it.
        /// </summary>
        private System.Windows.Forms.ListBox selectDateListBox;
    }
}
