/*
 * Shows one staff schedule (a WorkPlan) for registering, changing or deleting, with a read-only
 * summary on the first tab and editors on the second. The constructor keeps the passed plan in
 * defaultWorkPlan and edits a clone in workPlan. Initialize designs the spreads, fills the editors
 * with SetScheduleDetail and the summary with SetSchedule, and only then attaches
 * control_ValueChanged, so loading does not count as an edit. The first real edit enables the
 * Update or Insert menu through the valueChanged flag. Update and Insert run InputCheck, build a
 * fresh WorkPlan from the controls, send it through WorkPlanDao and close the form only on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread.CellType;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Schedules.Controls;

namespace Cloud.SalonFactory.Main.Schedules
{
    /// <summary>
    /// 「スタッフスケジュール情報」画面クラス
    /// </summary>
    public partial class ScheduleEmployeeForm : SalonFactoryDetailFormBase
    {
        #region 初期化処理

        /// <summary>
        /// WorkPlanDaoインスタンス
        /// </summary>
        private WorkPlanDao workPlanDao = WorkPlanDao.Create();

        /// <summary>
        /// 初期表示時のスタッフスケジュール情報
        /// </summary>
        private WorkPlan defaultWorkPlan;

        /// <summary>
        /// スタッフスケジュール情報
        /// </summary>
        private WorkPlan workPlan = null;

        /// <summary>
        /// スタッフスケジュールリストのボタンコントロール
        /// </summary>
        private SpreadCellButton employeeSpreadCellButton;

        /// <summary>
        /// スタッフスケジュールリストのセルレイアウト
        /// </summary>
        private SpreadCellLayout employeeCellLayout;

        /// <summary>
        /// スタッフ情報のセルレイアウト
        /// </summary>
        private SpreadCellLayout employeeInfoCellLayout;

        /// <summary>
        /// 「スタッフスケジュール情報」画面クラスのコンストラクタ
        /// </summary>
        /// <param name="mode">画面モード</param>
        /// <param name="workPlan">初期表示時のスタッフスケジュール情報</param>
        /// <param name="entranceMode">呼出元</param>
        public ScheduleEmployeeForm(DetailMode mode, WorkPlan workPlan,
            EntranceMode entranceMode)
        {
            // 引数を取得
            this.DetailMode = mode;
            // defaultWorkPlan stays as passed so that Clear can rebuild workPlan from it. Clone is
            // called on the argument here, so a null plan makes the constructor throw before any
            // control exists.
            this.defaultWorkPlan = workPlan;
            // Every later edit, read and save works on this clone, and ReadScheduleEmployeeForm
            // clones it again, so defaultWorkPlan itself is not changed by this form.
            this.workPlan = this.defaultWorkPlan.Clone();
            this.entranceMode = entranceMode;

            // コンポーネント初期化
            InitializeComponent();

            // 初期化
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Layout stays suspended while the many control changes below are made and is applied
            // once by the ResumeLayout/PerformLayout pair at the end of this method.
            this.SuspendLayout();

            // Info mode opens on the summary tab and is then turned into Update mode, so from here
            // on Info and Update behave the same: same title, same menus and the same update path.
            // Any other mode opens on the editing tab.
            if (this.DetailMode == DetailMode.Info)
            {
                // タブ１を選択
                scheduleDTabControl.ActiveIndex = 0;

                // 情報 → 変更モードに更新
                this.DetailMode = DetailMode.Update;
            }
            else
            {
                // タブ２を選択
                scheduleDTabControl.ActiveIndex = 1;
            }

            // 画面のテキストを作成
            const string SchedulePageName = "スタッフスケジュール";
            // Because Info was rewritten to Update just above, both get the "の変更" title; every
            // other mode gets "の登録". The chosen text is also passed to InitializeForm.
            if (this.DetailMode.Equals(DetailMode.Update))
            {
                // Textの設定
                this.Text = SchedulePageName + "の変更";
            }
            else
            {
                // Textの設定
                this.Text = SchedulePageName + "の登録";
            }

            // 共通部分の初期化
            InitializeForm(this.Text);

            // スプレッドの初期化
            InitializeSpread(employeeSpread);

            // スタッフスケジュールリストSpreadデザインを行う
            DesignEmployeeSpread();

            //　設定によりフォームを切り替える
            bool isScheduleAvailable = ResourceManager.Option.IsScheduleAvailable();
            // Both tab titles show the schedule option state; defaultMenu_MenuClick repeats this
            // check and refreshes the same two titles after the lock dialog.
            this.title1.IsAvailable = isScheduleAvailable;
            this.titleLabel.IsAvailable = isScheduleAvailable;

            // Only these three range kinds are offered, in this order. Only is the default, with
            // today as the date, but SetScheduleDetail later overwrites the selected kind and both
            // dates from workPlan.
            IList<DRangeKind> DRangeKindList = new List<DRangeKind>();
            DRangeKindList.Add(DRangeKind.Since);
            DRangeKindList.Add(DRangeKind.Between);
            DRangeKindList.Add(DRangeKind.Only);

            this.targetDateRangeControl.SetRangeKindList(DRangeKindList);
            this.targetDateRangeControl.DefaultDRangeKind = DRangeKind.Only;
            this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Only;
            // Today is only a starting value; the real period is set from workPlan.TargetStartDate
            // and TargetEndDate a few steps later.
            this.targetDateRangeControl.SetToday();
            // The cell layout call that follows needs employeeCellLayout, which
            // DesignEmployeeSpread created above, so that design call must stay before it.
            this.remarkTextBox.LimitType = LimitType.None;

            // 組員セルレイアウト適用
            employeeCellLayout.OnLayout();

            // スタッフスケジュール情報画面デザインを行う
            DesignScheduleEmployeeForm();

            // スタッフスケジュール詳細情報をセットする
            SetScheduleDetail();

            // スタッフスケジュール情報画面に値をセットする
            SetSchedule();

            // メッセージ種別のクリア
            this.messageKindLabel.MessageTypeClear();

            // 値変更イベントの定義
            DefineValueChangeEvents();

            // Handlers wired by the designer, such as dateRangeControl_ValueChanged and
            // workPlanKindControl_CheckedChanged, were already attached while the controls were
            // filled above, so any events they raised then have already set the visibility of the
            // periodic and time panels. Only control_ValueChanged was attached after filling.
            this.label3.Visible = false;

            // Closes the SuspendLayout at the start of Initialize; PerformLayout then lays out
            // once with all the values set.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// スタッフスケジュールリストスプレッドのデザインを行う
        /// </summary>
        private void DesignEmployeeSpread()
        {
            // Reapplies the designer settings for the staff list spread from code. It differs in
            // TabIndex, in the vertical scroll bar, which becomes AsNeeded, and in column 1, which
            // becomes an image cell instead of an empty one.
            this.employeeSpread.AccessibleDescription = "employeeSpread, Sheet1";
            this.employeeSpread.Anchor = ((System.Windows.Forms.AnchorStyles.Top
                                       | System.Windows.Forms.AnchorStyles.Bottom
                                       | System.Windows.Forms.AnchorStyles.Left)
                                       | System.Windows.Forms.AnchorStyles.Right);
            this.employeeSpread.BackColor = System.Drawing.Color.White;
            this.employeeSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.employeeSpread.Name = "employeeSpread"; 
            this.employeeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.employeeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.employeeSpread_Sheet});
            this.employeeSpread.TabIndex = 98;
            this.employeeSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;

            //Buttonコントロール設定
            this.employeeSpreadCellButton = new SpreadCellButton(this.employeeSpread);
            // Only a Delete button type is registered; SetEmployeeList and SetWorkPlanEmployeeList
            // place it in column 1 of each row with SetButton, and employeeSpread_CellClick
            // removes the row when that column is clicked.
            this.employeeSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);
            this.employeeSpread.CellClick
                += new FarPoint.Win.Spread.CellClickEventHandler(employeeSpread_CellClick);

            this.employeeSpread_Sheet.SheetName = "Sheet1";
            this.employeeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Column 0 holds the staff name and column 1 the delete button. Rows start at zero and
            // are added one per staff member by SetEmployeeList or SetWorkPlanEmployeeList.
            this.employeeSpread_Sheet.ColumnCount = 2;
            this.employeeSpread_Sheet.RowCount = 0;
            this.employeeSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "スタッフ名";

            // 列１
            this.employeeSpread_Sheet.Columns.Get(0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.employeeSpread_Sheet.Columns.Get(0).Label = "スタッフ名";
            this.employeeSpread_Sheet.Columns.Get(0).Locked = true;
            this.employeeSpread_Sheet.Columns.Get(0).Width = 150F;

            // 列２
            ImageCellType deleteCellType = new ImageCellType();
            // Stretch makes the delete image fill the narrow 20-wide column set just below.
            deleteCellType.Style = FarPoint.Win.RenderStyle.Stretch;
            this.employeeSpread_Sheet.Columns.Get(1).Label = "削";
            this.employeeSpread_Sheet.Columns.Get(1).CellType = deleteCellType;
            this.employeeSpread_Sheet.Columns.Get(1).Locked = true;
            this.employeeSpread_Sheet.Columns.Get(1).Width = 20F;

            this.employeeSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.employeeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.employeeSpread.SetActiveViewport(0, 1, 0);

            // セルレイアウトコントロール有効
            this.employeeCellLayout = new SpreadCellLayout(this.employeeSpread,
                new Cloud.SalonFactory.Main.Schedules.Controls.EmployeeCellLayout());
        }

        /// <summary>
        /// スタッフ情報スプレッドのデザインを行う
        /// </summary>
        private void DesignEmployeeInfoSpread()
        {
            // Builds the read-only staff list on the summary tab: one column, no header, no grid
            // lines, no selection, no focus and locked cells. It is called only from the update
            // branch of DesignScheduleEmployeeForm, so employeeInfoCellLayout stays null in insert
            // mode and is only used in that branch.
            this.employeeInfoSpread.AccessibleDescription = "employeeInfoSpread, Sheet1, Row 0, Column 0, ";
            this.employeeInfoSpread.Anchor = ((System.Windows.Forms.AnchorStyles.Top
                                       | System.Windows.Forms.AnchorStyles.Bottom
                                       | System.Windows.Forms.AnchorStyles.Left)
                                       | System.Windows.Forms.AnchorStyles.Right);
            this.employeeInfoSpread.BackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeInfoSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.employeeInfoSpread.ForeColor = SalonFactoryCommon.FORE_COLOR;
            this.employeeInfoSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.employeeInfoSpread.Name = "employeeInfoSpread";
            this.employeeInfoSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.employeeInfoSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[]
                {this.employeeInfoSpread_Sheet1});
            this.employeeInfoSpread.TabIndex = 100;
            this.employeeInfoSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            
            this.employeeInfoSpread_Sheet1.SheetName = "Sheet1";
            this.employeeInfoSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.employeeInfoSpread_Sheet1.ColumnCount = 1;
            this.employeeInfoSpread_Sheet1.RowCount = 0;
            this.employeeInfoSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "スタッフ名";
            this.employeeInfoSpread_Sheet1.ColumnHeader.Visible = false;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).CanFocus = false;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.employeeInfoSpread_Sheet1.Columns.Get(0).Label = "スタッフ名";
            this.employeeInfoSpread_Sheet1.Columns.Get(0).Locked = true;
            this.employeeInfoSpread_Sheet1.Columns.Get(0).Width = 220F;
            this.employeeInfoSpread_Sheet1.DefaultStyle.ForeColor = SalonFactoryCommon.FORE_COLOR;
            this.employeeInfoSpread_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.employeeInfoSpread_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.employeeInfoSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeInfoSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.employeeInfoSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.employeeInfoSpread_Sheet1.RowHeader.Visible = false;
            this.employeeInfoSpread_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
            this.employeeInfoSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.employeeInfoSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.employeeInfoSpread.SetActiveViewport(0, 1, 0);

            // Set after the sheet settings, together with the cell layout that follows, which
            // needs this spread fully set up.
            this.employeeInfoSpread.EditModePermanent = true;

            // セルレイアウトコントロール有効
            this.employeeInfoCellLayout = new SpreadCellLayout(this.employeeInfoSpread,
                new Cloud.SalonFactory.Main.Schedules.Controls.EmployeeInfoCellLayout());
        }

        #endregion

        #region ボタンイベント

        /// <summary>
        /// 組員追加ボタンをクリックした
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void employeeButtonSS_Click(object sender, EventArgs e)
        {
            // Control(boutton or menu)の状態を一時的に制御する
            this.BeginInitialize();
            // BeginInitialize is paired with EndInitialize in the finally block, so the controls
            // are restored even if the dialog or an employee lookup throws.
            try
            {
                // 組員IDリストを取得
                IList<Employee> employeeList = GetEmployeeList();

                // 組員リストチェックフォーム
                EmployeeCheckListForm frm =
                    new EmployeeCheckListForm(EmployeeCheckListForm.FormMode.Target, employeeList);

                // モーダル実行する
                DialogResult dr = frm.ShowDialog();
                // The current rows are passed to the dialog and a pick is taken only on OK.
                // SetEmployeeList then replaces every row with new WorkPlanEmployee objects built
                // from the chosen employees. On cancel the list and the menus are left as they
                // were.
                if (dr == DialogResult.OK)
                {
                    // 組員リストを取得する
                    employeeList = frm.EmployeeList;

                    // 組員リストをセットする
                    SetEmployeeList(employeeList);

                    // The staff list is not one of the controls wired in DefineValueChangeEvents,
                    // so the change is reported here by hand to enable the save or update menu.
                    control_ValueChanged(sender, EventArgs.Empty);
                }
            }
            finally
            {
                // Controlの状態を元に戻す
                this.EndInitialize();
            }
            
        }

        #endregion

        #region スプレッドイベント

        /// <summary>
        /// スタッフスケジュールリストのSpreadセルをクリックした
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void employeeSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            //ヘッダー行は除く
            if(e.ColumnHeader)
                return;

            // Column 1 is the delete button column. A click on it removes that row at once,
            // without asking, and marks the form as changed; clicks in column 0 do nothing.
            if (e.Column == 1)
            {
                // 削除する
                employeeSpread_Sheet.Rows[e.Row].Remove();
                // As with the add button, row removal has no wired change event, so
                // control_ValueChanged is called directly.
                control_ValueChanged(sender, EventArgs.Empty);
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 時期選択 - 値変更
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void dateRangeControl_ValueChanged(object sender, System.EventArgs e)
        {
            // The periodic rule only applies to open or multi-day ranges, so the panel is hidden
            // for Only and when no kind is selected. ReadScheduleEmployeeForm reads this
            // visibility to decide whether the periodic fields are taken from the control or reset
            // to None and zero.
            DRangeKind dRanegeKind = this.targetDateRangeControl.SelectedDRangeKind;
            if (dRanegeKind == null || dRanegeKind.IsOnly())
            {
                this.periodicalTargetPanel.Visible = false;
            }
            else
            {
                this.periodicalTargetPanel.Visible = true;
            }
        }

        /// <summary>
        /// 予定の種類 - 値変更
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void workPlanKindControl_CheckedChanged(object sender, System.EventArgs e)
        {
            // Sets up the time row for the chosen kind. Work shows "勤務時間", hides and unchecks the
            // all-day box and enables the time range. Vacation hides the whole time panel. A free
            // plan shows "予定時間" and the all-day box, leaving the range's enabled state to that
            // box. Any other kind changes nothing.
            WorkPlanKind workPlanKind = this.workPlanKindControl.GetWorkPlanKind();
            if (workPlanKind.IsWork())
            {
                this.timePanel.Visible = true;
                this.timeLabel.Text = "勤務時間";
                this.alldayCheckBox.Visible = false;
                // Unchecking here raises alldayCheckBox_CheckedChanged when the box was checked,
                // which also re-enables the time range.
                this.alldayCheckBox.Checked = false;
                this.timeRangeControl.Enabled = true;
            }
            else if (workPlanKind.IsVacation())
            {
                // With the panel hidden, timeRangeControl.Visible reads false, so InputCheck skips
                // the time order check for vacation plans.
                this.timePanel.Visible = false;
            }
            else if (workPlanKind.IsFreePlan())
            {
                this.timePanel.Visible = true;
                this.timeLabel.Text = "予定時間";
                this.alldayCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// 終日 - 値変更
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void alldayCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // All-day disables the time range; InputCheck then skips the time order check, and
            // ReadScheduleEmployeeForm stores empty times for an all-day free plan.
            this.timeRangeControl.Enabled = !this.alldayCheckBox.Checked;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 対象スタッフリストを取得する
        /// </summary>
        /// <returns>対象スタッフリスト</returns>
        private IList<Employee> GetEmployeeList()
        {
            // Rebuilds Employee objects for the add dialog from the rows. Each row's
            // WorkPlanEmployee sits in the tag of its row header cell; rows without one are
            // skipped, and each remaining row costs one GetEmployee lookup by EmployeeCode, in row
            // order.
            IList<Employee> employeeList = new List<Employee>();
            for (int i = 0; i < employeeSpread_Sheet.RowCount; i++)
            {
                WorkPlanEmployee workPlanEmployee =
                    employeeSpread_Sheet.RowHeader.Cells[i, 0].Tag
                        as WorkPlanEmployee;
                if (workPlanEmployee != null)
                {
                    // 指定のスタッフを取得する
                    Employee employee =
                       EmployeeDao.Create().GetEmployee(workPlanEmployee.EmployeeCode);
                    // The lookup result is added as returned, so the dialog receives one entry per
                    // tagged row.
                    employeeList.Add(employee);
                }
            }
            // An empty sheet gives an empty list, not null.
            return employeeList;
        }

        /// <summary>
        /// 対象スタッフリストをスプレッドへ出力する
        /// </summary>
        /// <param name="employeeList">対象スタッフリスト</param>
        private void SetEmployeeList(IList<Employee> employeeList)
        {
            // All rows are dropped first, so a null or empty list leaves the sheet empty. Each
            // employee then grows the sheet by one row; for two employees rowIndex runs 0 then 1
            // and RowCount ends at 2.
            int rowIndex = 0;
            employeeSpread_Sheet.RowCount = 0;

            //nullでも削除
            if (employeeList != null)
            {
                WorkPlanEmployee workPlanEmployee;
                foreach (Employee employee in employeeList)
                {
                    // Wrapping the Employee here makes its row look the same as rows loaded from a
                    // saved plan, so GetWorkPlanEmployeeList can read both kinds of row back.
                    workPlanEmployee = new WorkPlanEmployee(employee);
                    employeeSpread_Sheet.RowCount++;
                    // The row header tag is where GetEmployeeList and GetWorkPlanEmployeeList read
                    // each row's data back from; the name in column 0 is for display only.
                    employeeSpread_Sheet.RowHeader.Cells[rowIndex, 0].Tag = workPlanEmployee;

                    // スタッフ名
                    employeeSpread_Sheet.Cells[rowIndex, 0].Value
                        = workPlanEmployee.Name.ToString();

                    // Puts the delete button in column 1 of this row; the click itself is handled
                    // in employeeSpread_CellClick.
                    employeeSpreadCellButton.SetButton(rowIndex, 1, "DL");
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// 対象者リストをスプレッドへ出力する（検索されたスケジュールから取得された対象者リスト）
        /// </summary>
        /// <param name="workPlanEmployeeList">対象者リスト</param>
        private void SetWorkPlanEmployeeList(IList<WorkPlanEmployee> workPlanEmployeeList)
        {
            // Same layout as SetEmployeeList but stores the plan's own WorkPlanEmployee objects as
            // tags, unwrapped. SetScheduleDetail uses it when a plan is loaded, and a null list
            // again leaves the sheet empty.
            int rowIndex = 0;
            employeeSpread_Sheet.RowCount = 0;

            //nullでも削除
            if (workPlanEmployeeList != null)
            {
                foreach (WorkPlanEmployee workPlanEmployee in workPlanEmployeeList)
                {
                    employeeSpread_Sheet.RowCount++;
                    employeeSpread_Sheet.RowHeader.Cells[rowIndex, 0].Tag = workPlanEmployee;

                    // スタッフ名
                    employeeSpread_Sheet.Cells[rowIndex, 0].Value
                        = workPlanEmployee.Name.ToString();

                    employeeSpreadCellButton.SetButton(rowIndex, 1, "DL");
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// 対象者リストを取得する
        /// </summary>
        /// <returns>対象者リスト</returns>
        private IList<WorkPlanEmployee> GetWorkPlanEmployeeList()
        {
            // Collects the row header tags in row order, skipping untagged rows; this list becomes
            // WorkPlanEmployeeList of the plan that is saved.
            IList<WorkPlanEmployee> workPlanEmployeeList = new List<WorkPlanEmployee>();
            for (int i = 0; i < employeeSpread_Sheet.RowCount; i++)
            {
                WorkPlanEmployee workPlanEmployee =
                    employeeSpread_Sheet.RowHeader.Cells[i, 0].Tag as WorkPlanEmployee;
                if (workPlanEmployee != null)
                {
                    workPlanEmployeeList.Add(workPlanEmployee);
                }
            }
            return workPlanEmployeeList;
        }
        
        #endregion

        #region メニュー

        /// <summary>
        /// メニューバーのメニューがクリックされたとき
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // 閉じるがクリックされた場合
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Close))
            {
                // Close and Clear are handled before the option check, so they still work while
                // the schedule option is unavailable.
                this.Close();
                return;
            }

            // クリアがクリックされた場合
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Clear))
            {
                // クリア
                Clear();
                // Clear sets valueChanged first so control_ValueChanged ignores the events raised
                // while refilling, rebuilds workPlan from defaultWorkPlan, refills both tabs in
                // the same order as Initialize, disables Insert and then resets the flag.
                return;
            }

            // Update, Delete and Insert are blocked while the schedule option is unavailable.
            if (!ResourceManager.Option.IsScheduleAvailable())
            {
                // 設定中の場合は設定ロックフォームを表示して抜けます
                
                // Control(boutton or menu)の状態を一時的に制御する
                this.BeginInitialize();
                try
                {
                    // The lock dialog is modal. Afterwards only the title state is refreshed and
                    // the method returns, so the clicked action does not run even if the option is
                    // now available; it must be clicked again.
                    OptionLockForm lf = new OptionLockForm("SCH");
                    lf.ShowDialog();
                    // 外していたら再描画をする。
                    bool isScheduleAvailable = ResourceManager.Option.IsScheduleAvailable();
                    this.title1.IsAvailable = isScheduleAvailable;
                    this.titleLabel.IsAvailable = isScheduleAvailable;
                }
                finally
                {
                    // Controlの状態を元に戻す
                    this.EndInitialize();
                }
                // Nothing below runs when the option was unavailable.
                return;
            }

            // 修正がクリックされた場合
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Update))
            {
                // 更新
                UpdateWorkPlan(true);
                // Only the update menu uses this path; its argument is true here.
                return;
            }
            // 削除がクリックされた場合
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Delete))
            {
                // 削除
                DeleteWorkPlan();
                // Deletion has its own confirmation inside DeleteWorkPlan.
                return;
            }
            // 保存がクリックされた場合
            if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Insert))
            {
                // 登録
                bool result = InsertWorkPlan();
                // On failure InsertWorkPlan has already shown its message or error tooltip, and
                // the form stays open with the user's input.
                if (!result)
                {
                    return;
                }

                // 値の変更の解除
                valueChanged = false;

                // 閉じる
                this.Close();
                // valueChanged is reset before Close, in the same way as after a successful
                // update.
                return;
            }
        }
        #endregion

        #region メニューアクション

        /// <summary>
        /// クリア
        /// </summary>
        private void Clear()
        {
            // 値変更フラグをONにしてイベントが発生しないようにする。
            valueChanged = true;
            // 初期化
            workPlan = defaultWorkPlan.Clone();

            // スタッフスケジュールの詳細情報をセットする
            SetScheduleDetail();

            // スタッフスケジュール情報画面に値をセットする
            SetSchedule();

            // メニューを更新不可にする
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

            // 値変更フラグをOFFにする
            valueChanged = false;
        }

        /// <summary>
        /// スタッフスケジュール情報を更新する
        /// </summary>
        /// <param name="isUpdate">修正であればTrue、削除であればFalse</param>
        private void UpdateWorkPlan(bool isUpdate)
        {
            // 変更前の対象スタッフリストを保持
            IList<WorkPlanEmployee> templetEmployeeList = workPlan.WorkPlanEmployeeList;

            // 入力チェック
            if (!InputCheck())
            {
                // A failed check has already shown its tooltip; nothing is sent and the form stays
                // open. The staff list captured just above is the one loaded into workPlan, before
                // this edit, and is passed to Update beside the new plan.
                return;
            }

            // スタッフスケジュール情報を取得する
            WorkPlan sendWorkPlan = ReadScheduleEmployeeForm();

            // BeginCommunication is paired with EndCommunication in the finally block, so it also
            // runs on the early return after an error and on exceptions.
            BeginCommunication();
            try
            {
                // スタッフスケジュール情報更新を行う
                workPlanDao.Update(sendWorkPlan, templetEmployeeList);

                // 予期せぬエラー判定
                if (UpdateError(workPlanDao))
                {
                    // After an error workPlan, Result and valueChanged are left unchanged and the
                    // form stays open.
                    return;
                }

                // DTO設定
                this.workPlan = sendWorkPlan;

                // Resultを設定する
                this.Result = DetailResult.Updated;

                // 値変更フラグをOFFにする
                valueChanged = false;

                // 閉じる
                this.Close();
            }
            finally
            {
                // Runs on every exit path from the try block, including after this.Close().
                this.EndCommunication();
            }
        }

        /// <summary>
        /// スタッフスケジュール情報を削除する
        /// </summary>
        private void DeleteWorkPlan()
        {
            // 通信開始
            BeginCommunication();
            // The confirmation is asked inside the communication bracket. No input check is made
            // and the controls are not read: the plan deleted is workPlan as loaded or last saved,
            // not the edited values.
            try
            {
                // 実行確認を行う
                DialogResult dr = MessageForm.ShowQuestion("このスケジュールを\r\n削除してもよろしいですか？");
                // Any answer other than Yes leaves everything unchanged.
                if (dr == DialogResult.Yes)
                {
                    // 削除を行う
                    workPlanDao.Delete(workPlan);

                    //エラー判定
                    if (DeleteError(workPlanDao))
                    {
                        // On a delete error workPlan is kept and Result is not set, so the form
                        // stays usable.
                        return;
                    }

                    // DTOを作り直す
                    this.workPlan = null;
                    // Resultを設定する
                    Result = DetailResult.Deleted;

                    // 『削除しました』表示
                    MessageForm.ShowInfo("削除しました");

                    // 閉じる
                    this.Close();
                }
            }
            finally
            {
                // Runs after Close and after a declined confirmation as well.
                this.EndCommunication();
            }
        }

        /// <summary>
        /// スタッフスケジュール情報を登録する
        /// </summary>
        /// <returns>成功：Ture、失敗：False</returns>
        private bool InsertWorkPlan()
        {
            // 入力チェック
            if (!InputCheck())
            {
                // Returning false makes defaultMenu_MenuClick leave the form open.
                return false;
            }

            // スタッフスケジュール情報を取得する
            WorkPlan sendWorkPlan = ReadScheduleEmployeeForm();

            // 通信開始
            BeginCommunication();
            // The new schedule number is fetched first and put into the plan before Insert; every
            // failure below returns false and the finally block still ends communication.
            try
            {
                // スケジュール番号を取得
                int sequence = workPlanDao.GetNewSequence();
                // SearchError is given the DAO first; only when it returns false is the generic
                // "予期せぬエラー" message shown.
                if(workPlanDao.IsError())
                {
                    // システムエラー
                    if (!SearchError(workPlanDao))
                    {
                        //予期せぬエラーの場合
                        
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    // No Insert is tried after a failed number request.
                    return false;
                }
                // A negative number is treated as a refusal: for example -1 shows "登録できませんでした。"
                // and nothing is inserted.
                if (sequence < 0)
                {
                    SalonFactoryCommon.MessageError("登録できませんでした。");
                    return false;
                }
                // ReadScheduleEmployeeForm copied Sequence from workPlan; here it is replaced by
                // the new number before Insert.
                sendWorkPlan.Sequence = sequence;

                // スタッフスケジュール情報の挿入を行う
                workPlanDao.Insert(sendWorkPlan);
                
                // システムエラー
                if(InsertError(workPlanDao))
                    return false;

                //DTO
                this.workPlan = sendWorkPlan;

                //Result
                this.Result = DetailResult.Inserted;
                // On true the caller resets valueChanged and closes the form, so Result Inserted
                // and the new workPlan are what the opener can see.
                return true;
            }               
            finally
            {
                // Runs on all exits, including each return false above.
                this.EndCommunication();
            }
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>エラーがなければTrue、エラーがあればFalse</returns>
        private bool InputCheck()
        {
            //入力チェック
            //===対象スタッフロード===
            if (employeeSpread_Sheet.RowCount == 0)
            {
                //エラーメッセージ
                ShowInputErrorSelectToolTip("対象スタッフ", employeeSpread);
                // At least one staff row is required; the tooltip is shown on the staff spread.
                return false;
            }

            //相対期間チェック
            if (targetDateRangeControl.SelectedDRangeKind.IsBetween() ||
                targetDateRangeControl.SelectedDRangeKind.IsSince())
            {
                // For Between and Since ranges, checks that the periodic rule hits at least one
                // day of the period. The plan is read fresh from the controls; this local workPlan
                // hides the field of the same name.
                WorkPlan workPlan = ReadScheduleEmployeeForm();

                //対象日...開始から終了までの期間の中で、定期的な対象日となる日を取得する.

                //編集期間
                DateTime dateStart = workPlan.TargetStartDate;
                DateTime dateEnd = workPlan.TargetEndDate;

                //定期的な対象日
                DateTime solutionStart = dateStart;
                // The scan ends at the period end or one year after the start, whichever is
                // earlier; an open end (NULL_DATE) also uses one year. A period with no end
                // starting on day S therefore tries S through S plus one year, one day per loop
                // pass.
                DateTime solutionEnd = (dateEnd == SalonFactoryCommon.NULL_DATE
                    || dateEnd > dateStart.AddYears(1)) ? dateStart.AddYears(1) : dateEnd;

                //検索開始日に存在する閏日
                DateTime leapDayStart = DateUtil.GetFirstLeapDay(dateStart);
                // The day DateUtil.GetFirstLeapDay returns for the start is tried first and, if it
                // matches, no scan is needed; this lets a rule that hits only on that day pass
                // even when it lies outside the one-year scan.
                bool exist = false;
                if (workPlan.IncludeTargetDay(leapDayStart))
                {
                    exist = true;
                }
                else
                {
                    //開始から終了までの期間で、定期的な対象日となる日が有るかどうか
                    while (solutionStart <= solutionEnd)
                    {
                        // The scan stops at the first matching day; IncludeTargetDay on the
                        // WorkPlan decides what counts as a hit.
                        if (workPlan.IncludeTargetDay(solutionStart))
                        {
                            exist = true;
                            break;
                        }
                        solutionStart = solutionStart.AddDays(1);
                    }
                }

                // No hit in the window or on the leap day means the rule never applies in this
                // period, and the tooltip points at the periodic control.
                if (!exist)
                {
                    ShowInputErrorToolTip("「編集期間」内に、「定期的な予定」の該当する日がありません。", this.periodicalTargetControl);
                    return false;
                }
            }
            //===予定の種類が「その他予定」の場合、予定名を入力===
            if (workPlanKindControl.GetWorkPlanKind().IsFreePlan()
                && workPlanKindControl.GetFreePlanName() == "")
            {
                //エラーメッセージ
                ShowInputErrorInputToolTip("その他予定名", workPlanKindControl);
                // A free plan needs a name; an empty name fails, with the tooltip on the kind
                // control.
                return false;
            }
            //===時間範囲が正しく設定されていません===
            if (this.timeRangeControl.Visible && timeRangeControl.Enabled &&
                timeRangeControl.Start > timeRangeControl.End)
            {
                //エラーメッセージ
                ShowInputErrorToolTip("時間範囲が正しくありません。", timeRangeControl);
                // Reached only when the time range is visible (its panel shown, so not a
                // vacation), enabled (not all-day) and Start is later than End. Equal times, such
                // as 10:00 to 10:00, pass.
                return false;
            }
            // All checks passed; the callers then read the plan from the controls again with
            // ReadScheduleEmployeeForm.
            return true;
        }
        #endregion

        #region DTO設定処理

        /// <summary>
        /// 画面で入力された内容をDTOを設定する
        /// </summary>
        /// <returns>スタッフスケジュール情報</returns>
        private WorkPlan ReadScheduleEmployeeForm()
        {
            // スタッフスケジュールの取得先
            WorkPlan readWorkPlan = workPlan.Clone();

            // 対象スタッフリストを取得
            readWorkPlan.WorkPlanEmployeeList = GetWorkPlanEmployeeList();

            //===編集期間日付
            readWorkPlan.TargetStartDate = targetDateRangeControl.GetStartDate();
            // Starts from a clone of workPlan, so fields not set here, such as Sequence, keep
            // their loaded values. Staff come from the row tags and the dates from the range
            // control.
            readWorkPlan.TargetEndDate = targetDateRangeControl.GetEndDate();

            //===休業日の扱い
            if (this.planPriorityCheckBox.Visible)
            {
                // Visible here is the WinForms getter, which also reads false while any containing
                // control is hidden. When visible, checked gives PlanPriority and unchecked gives
                // HolidayPriority; otherwise None.
                readWorkPlan.HolidayPriorityKind = this.planPriorityCheckBox.Checked ?
                    HolidayPriorityKind.PlanPriority : HolidayPriorityKind.HolidayPriority;
            }
            else
            {
                readWorkPlan.HolidayPriorityKind = HolidayPriorityKind.None;
            }

            //===定期的な対象日
            if (this.periodicalTargetPanel.Visible)
            {
                // The periodic fields are read only while their panel is shown, which
                // dateRangeControl_ValueChanged ties to a non-Only range.
                readWorkPlan.PlanTermKind = this.periodicalTargetControl.GetPlanTermKind();
                readWorkPlan.DayOfWeekFlag = this.periodicalTargetControl.GetDayOfWeekFlag();
                readWorkPlan.TermStartMonth = this.periodicalTargetControl.GetStartMonth();
                readWorkPlan.TermStartDay = this.periodicalTargetControl.GetStartDay();
                readWorkPlan.TermEndMonth = this.periodicalTargetControl.GetEndMonth();
                readWorkPlan.TermEndDay = this.periodicalTargetControl.GetEndDay();
                readWorkPlan.WeekInterval = this.periodicalTargetControl.GetWeekInterval();
                readWorkPlan.WeekNumber = this.periodicalTargetControl.GetWeekNumber();
            }
            else
            {
                // For an Only range, or whenever the panel is not visible, the rule is cleared:
                // kind and weekday flags None, every month, day and week field 0.
                readWorkPlan.PlanTermKind = PlanTermKind.None;
                readWorkPlan.DayOfWeekFlag = DayOfWeekFlag.None;
                readWorkPlan.TermStartMonth = 0;
                readWorkPlan.TermStartDay = 0;
                readWorkPlan.TermEndMonth = 0;
                readWorkPlan.TermEndDay = 0;
                readWorkPlan.WeekInterval = 0;
                readWorkPlan.WeekNumber = 0;
            }

            // Kind, reason and plan name are read for every kind; SetScheduleDetail clears the
            // name for non-free plans when loading.
            readWorkPlan.WorkPlanKind = this.workPlanKindControl.GetWorkPlanKind();
            readWorkPlan.WorkPlanReasonKind = this.workPlanKindControl.GetWorkPlanReasonKind();
            readWorkPlan.PlanName = this.workPlanKindControl.GetFreePlanName();
            // Only free plans record all-day: checked gives AllDay with empty times, unchecked
            // gives PartTime with the control's times. Every other kind gets None and the
            // control's times, even a vacation whose time panel is hidden.
            if (readWorkPlan.WorkPlanKind.IsFreePlan())
            {
                if(this.alldayCheckBox.Checked)
                {
                    readWorkPlan.AllDayKind = AllDayKind.AllDay;
                    readWorkPlan.StartTime = new Time();
                    readWorkPlan.EndTime = new Time();
                }
                else
                {
                    readWorkPlan.AllDayKind = AllDayKind.PartTime;
                    readWorkPlan.StartTime = this.timeRangeControl.Start.Clone();
                    readWorkPlan.EndTime = this.timeRangeControl.End.Clone();
                }
            }
            else
            {
                readWorkPlan.AllDayKind = AllDayKind.None;
                readWorkPlan.StartTime = this.timeRangeControl.Start.Clone();
                readWorkPlan.EndTime = this.timeRangeControl.End.Clone();
            }
            // The remark is taken as typed.
            readWorkPlan.Remark = this.remarkTextBox.Text;

            // The returned plan is separate from workPlan; callers assign it back only after a
            // successful save.
            return readWorkPlan;
        }
        #endregion

        #region 初期化と変更チェック

        /// <summary>
        /// スタッフスケジュール情報画面デザインを行う
        /// </summary>
        private void DesignScheduleEmployeeForm()
        {
            // Runs after Initialize has turned Info into Update, so Info also takes the update
            // branch. The menu items added here are the ones defaultMenu_MenuClick can receive.
            bool isUpdate = this.DetailMode == DetailMode.Update;
            if (isUpdate)
            {
                // In update mode the Update menu starts disabled and control_ValueChanged enables
                // it on the first edit; Delete is available at once.
                this.titleLabel.Text = "スタッフスケジュールの変更";
                // メニューの追加
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Update);
                // 更新メニューを利用不可にする
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                // The summary spread exists only in update mode, since the insert branch never
                // shows the information tab.
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Delete);

                //情報部分
                DesignEmployeeInfoSpread();

                //予定の種類
                if (workPlan.WorkPlanKind.Kind != null)
                {
                    // The kind code picks the plan mode: "W" Work, "V" Vacation, "F" FreePlan, any
                    // other code None.
                    switch(workPlan.WorkPlanKind.Kind)
                    {
                       case "W":
                            workPlanKindControl.SetPlanMode(WorkPlanKindControl.PlanModes.Work);
                            break;
                        case "V":
                            workPlanKindControl.SetPlanMode(WorkPlanKindControl.PlanModes.Vacation);
                            break;
                        case "F":
                            workPlanKindControl.SetPlanMode(WorkPlanKindControl.PlanModes.FreePlan);
                            break;
                        default:
                            workPlanKindControl.SetPlanMode(WorkPlanKindControl.PlanModes.None);
                            break;
                    }
                }
                else
                {
                    // A null kind code is treated like an unknown code.
                    workPlanKindControl.SetPlanMode(WorkPlanKindControl.PlanModes.None);
                }
                //セル幅調整
                this.employeeInfoCellLayout.OnLayout();
            }

            // 登録時
            else
            {
                // In insert mode the tab control goes into its insert mode, Insert starts disabled
                // until the first edit, and Clear is offered.
                this.scheduleDTabControl.SetInsertMode();
                this.titleLabel.Text = "スタッフスケジュールの登録";
                // メニューの追加
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Insert);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Clear);
            }
        }
        /// <summary>
        /// スタッフスケジュール詳細情報をセットする
        /// </summary>
        private void SetScheduleDetail()
        {
            //スタッフスケジュール情報がない場合は初期化
            if (this.workPlan == null)
            {
                // workPlan is null after a delete; it is then rebuilt from defaultWorkPlan so the
                // code below always has a plan to read.
                this.workPlan = this.defaultWorkPlan.Clone();
            }

            //検索結果
            //=== 対象スタッフリスト ===
            SetWorkPlanEmployeeList(this.workPlan.WorkPlanEmployeeList);

            //===編集期間日付
            this.targetDateRangeControl.Date1 = this.workPlan.TargetStartDate;
            // The start date fills both Date1 and the control's default date; the range kind and
            // Date2 then follow from the end date.
            this.targetDateRangeControl.SetDefaultDate(this.workPlan.TargetStartDate);

            // A null end date means an open range (Since) with Date2 equal to the start; an end
            // equal to the start means a single day (Only); any other end gives Between. For
            // example, an end one day after the start selects Between.
            if(DateUtil.IsNullDate(this.workPlan.TargetEndDate))
            {
                this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Since;
                this.targetDateRangeControl.Date2 = this.workPlan.TargetStartDate;
            }
            else if(this.workPlan.TargetEndDate == this.workPlan.TargetStartDate)
            {
                this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Only;
                this.targetDateRangeControl.Date2 = this.workPlan.TargetEndDate;
            }
            else
            {
                this.targetDateRangeControl.SelectedDRangeKind = DRangeKind.Between;
                this.targetDateRangeControl.Date2 = this.workPlan.TargetEndDate;
            }

            //=== 休業日の扱い ===
            planPriorityCheckBox.Checked = workPlan.HolidayPriorityKind.IsPlanPriority() ?
                true : false;

            //=== 定期的な対象日===            
            periodicalTargetControl.SetPlanTermKind(this.workPlan.PlanTermKind);
            // Restores only the fields that belong to the saved rule kind. EveryDay needs none,
            // and a kind not listed here sets nothing in this switch.
            switch (this.workPlan.PlanTermKind.Kind)
            {
                case PlanTermKind.CodeEveryDay:
                    //==　毎日の場合　==
                    //日選択用のコントロールを利用しない
                    break;

                case PlanTermKind.CodeEveryWeek:
                    //==　毎週の場合　==
                    periodicalTargetControl.SetDayOfWeekFlag(this.workPlan.DayOfWeekFlag);
                    periodicalTargetControl.SetWeekInterval(this.workPlan.WeekInterval);
                    break;

                // For monthly rules the default date takes the month of the period start and the
                // saved start day.
                case PlanTermKind.CodeEveryMonth:
                    //==　毎月の場合　==
                    periodicalTargetControl.SetDefaultDate(this.workPlan.TargetStartDate.Month, this.workPlan.TermStartDay);
                    periodicalTargetControl.SetDate(this.workPlan.PlanTermKind,
                        this.workPlan.TermStartMonth, this.workPlan.TermStartDay,
                        this.workPlan.TermEndMonth, this.workPlan.TermEndDay);
                    break;

                case PlanTermKind.CodeEveryYearWeek:
                    //==　毎年第○の場合　==
                    periodicalTargetControl.SetDayOfWeekFlag(this.workPlan.DayOfWeekFlag);
                    periodicalTargetControl.SetWeekNumber(this.workPlan.WeekNumber);
                    break;

                // For yearly rules the default date comes from the saved start month and day.
                case PlanTermKind.CodeEveryYear:
                    //==　毎年の場合　==
                    periodicalTargetControl.SetDefaultDate(this.workPlan.TermStartMonth, this.workPlan.TermStartDay);
                    periodicalTargetControl.SetDate(this.workPlan.PlanTermKind,
                        this.workPlan.TermStartMonth, this.workPlan.TermStartDay,
                        this.workPlan.TermEndMonth, this.workPlan.TermEndDay);
                    break;
                    
                // The span kind restores the month-day range, the week number and the weekday
                // flags.
                case PlanTermKind.CodeEveryYearSpan:
                    //　毎年○月○日～○月○日の場合
                    periodicalTargetControl.SetDate(this.workPlan.PlanTermKind,
                        this.workPlan.TermStartMonth, this.workPlan.TermStartDay,
                        this.workPlan.TermEndMonth, this.workPlan.TermEndDay);
                    periodicalTargetControl.SetWeekNumber(this.workPlan.WeekNumber);
                    periodicalTargetControl.SetDayOfWeekFlag(this.workPlan.DayOfWeekFlag);
                    break;
            }
            // For kinds without their own saved month or year dates, the monthly and yearly
            // pickers are seeded from the period start. A start on day 15 of month 6 gives monthly
            // 0/15 to 0/15 and yearly 6/15 to 6/15, so switching to those kinds starts from that
            // day.
            if(!workPlan.PlanTermKind.IsEveryMonth()
                && !workPlan.PlanTermKind.IsEveryYear()
                && !workPlan.PlanTermKind.IsEveryYearWeek()
                && !workPlan.PlanTermKind.IsEveryYearSpan())
            {
                //毎月、毎年以外はデフォルトの日付は編集開始日から取ってくる。
                int month = this.workPlan.TargetStartDate.Month;
                int day = this.workPlan.TargetStartDate.Day;

                //デフォルトの日付
                periodicalTargetControl.SetDefaultDate(month, day);
                //対象月
                periodicalTargetControl.SetDate(PlanTermKind.EveryMonth, 0, day, 0, day);
                //対象年
                periodicalTargetControl.SetDate(PlanTermKind.EveryYear, month, day, month, day);
            }

            //=== 予定の種類 ===
            workPlanKindControl.SetKind(this.workPlan.WorkPlanKind, this.workPlan.WorkPlanReasonKind);
            // All-day and the plan name are only restored for free plans; other kinds get all-day
            // off and an empty name.
            if (workPlan.WorkPlanKind.IsFreePlan())
            {
                alldayCheckBox.Checked = workPlan.AllDayKind.IsAllDay() ? true : false;
                workPlanKindControl.SetFreePlanName(workPlan.PlanName);
            }
            else
            {
                alldayCheckBox.Checked = false;
                workPlanKindControl.SetFreePlanName("");
            }

            //=== 時間範囲 ===
            this.timeRangeControl.Start = this.workPlan.StartTime;
            // Start and end times are set for every kind, including vacations whose time panel is
            // hidden.
            this.timeRangeControl.End = this.workPlan.EndTime;

            //=== 理由 ===
            remarkTextBox.Text = workPlan.Remark;
        }

        /// <summary>
        /// スタッフスケジュールの情報を画面に設定する
        /// </summary>
        public void SetSchedule()
        {
            //スケジュール番号
            scheduleNoLabel.Text = this.workPlan.Sequence.ToString();

            //=== 対象スタッフリスト ===
            int rowIndex = 0;
            // Fills the summary tab from workPlan, with one 16-high row per staff member; a null
            // list leaves it empty. The period and periodic texts below come from the editing
            // controls, so SetScheduleDetail must run first.
            employeeInfoSpread_Sheet1.RowCount = 0;
            if (workPlan.WorkPlanEmployeeList != null)
            {
                foreach (WorkPlanEmployee workPlanEmployee in workPlan.WorkPlanEmployeeList)
                {
                    employeeInfoSpread_Sheet1.RowCount++;

                    this.employeeInfoSpread_Sheet1.Rows[rowIndex].Height = 16;
                    this.employeeInfoSpread_Sheet1.Cells[rowIndex, 0].Value = workPlanEmployee.Name.ToString();
                    rowIndex++;
                }
            }
            {
                // The staff panel grows with the rows up to 15 of them: 3 staff give 3*16+28 = 76,
                // none gives 28, and 20 staff stay at 15*16+28 = 268 and scroll.
                int panelHeight = Math.Min(15, rowIndex) * 16 + 28;
                panel2.Size = new System.Drawing.Size(panel2.Width, panelHeight);
                // The detail panel is moved to sit directly below the resized staff panel.
                panel1.Location = new System.Drawing.Point(panel1.Location.X, panel2.Location.Y + panelHeight);

                //=== 編集期間 ===
                this.targetDateRangeLabel.Text = this.targetDateRangeControl.GetText("yyyy年M月d日(ddd)");

                //=== 定期的な対象日 ===
                if (this.targetDateRangeControl.SelectedDRangeKind.IsOnly())
                {
                    // A single-day range has no periodic rule to show.
                    this.periodicalTargetLabel.Text = "";
                }
                else
                {
                    this.periodicalTargetLabel.Text = this.periodicalTargetControl.GetText();
                }

                //=== 予定の種類 ===
                this.workPlanKindLabel.Text = this.workPlan.WorkPlanKind.ShortName;
                // The kind label shows the kind's short name and the reason label shows
                // workPlan.GetPlanName().
                this.workPlanReasonKindLabel.Text = this.workPlan.GetPlanName();

                //=== 時間範囲 ===
                if (workPlan.ExistPlanTime())
                {
                    // The time row is shown only when ExistPlanTime says the plan has a time; it
                    // then shows the all-day name or the start-end range.
                    this.timeRangeTitleLabel.Visible = true;
                    this.timeRangeLabel.Visible = true;
                    if(this.workPlan.AllDayKind.IsAllDay())
                    {
                        this.timeRangeLabel.Text = this.workPlan.AllDayKind.Name;
                    }
                    else
                    {
                        this.timeRangeLabel.Text = new TimeRange(
                            this.workPlan.StartTime, this.workPlan.EndTime).ToString();
                    }
                }
                else
                {
                    // Both the title and the value of the time row are hidden together.
                    this.timeRangeTitleLabel.Visible = false;
                    this.timeRangeLabel.Visible = false;
                }
                //=== 理由 ===
                this.remarkLabel.Text = this.workPlan.Remark;
            }
        }

        #endregion

        #region 値変更

        /// <summary>
        /// 値の変更
        /// </summary>
        private void DefineValueChangeEvents()
        {
            //編集期間
            targetDateRangeControl.ValueChanged += new EventHandler(control_ValueChanged);
            // Attaches control_ValueChanged to every editor that has a change event. Staff list
            // edits have none and call control_ValueChanged directly. Several of these controls
            // also keep their designer handlers, which run beside this one.
            planPriorityCheckBox.CheckedChanged += new EventHandler(control_ValueChanged);
            //定期的な対象日
            periodicalTargetControl.ValueChanged += new EventHandler(control_ValueChanged);
            //予定の種類
            workPlanKindControl.CheckedChanged += new EventHandler(control_ValueChanged);
            // The free plan name counts as an edit on its own, separately from a change of kind.
            workPlanKindControl.FreePlanNameChanged += new EventHandler(control_ValueChanged);
            //終日
            alldayCheckBox.CheckedChanged += new EventHandler(control_ValueChanged);
            //時間範囲
            timeRangeControl.ValueChanged += new EventHandler(control_ValueChanged);
            //理由
            this.remarkTextBox.TextChanged += new EventHandler(control_ValueChanged);
        }

        /// <summary>
        /// 値が変更されたとき
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void control_ValueChanged(Object sender, EventArgs e)
        {
            //値の変更が変更フラグがTrueならば処理を抜ける            
            if (this.valueChanged)
            {
                // While the flag is set, changes are ignored: either an edit was already recorded,
                // or Clear is refilling the controls.
                return;
            }

            // The first edit enables only the menu that belongs to the mode, Update or Insert.
            if (this.DetailMode == DetailMode.Update)
            {
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            }
            else
            {
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }
            // Clears any message shown from the last action when editing starts again.
            messageKindLabel.MessageTypeClear();
            // Later edits return at once until Clear, a successful update or a successful insert
            // resets the flag.
            valueChanged = true;
        }
        #endregion
   }
}
