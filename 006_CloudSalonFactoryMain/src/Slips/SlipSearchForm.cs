/*
 * Shows a paged list of sales slips filtered by a date range and an employee, and opens the slip
 * entry form to add or edit a slip. SetSpreadCols reads the configured columns and builds three
 * things together: the grid columns, the SQL select list and the list of result names. Search
 * passes those lists to SlipDao.GetList, and ShowSlipList fills rows from the same column keys,
 * keeping each Slip in its row Tag. The search button, the day/week/month stepping buttons and
 * both page bars all end in Search, which also saves the criteria it used for CSV export. Columns
 * must be set up before any search, because the field lists are null until SetSpreadCols runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.IO;

using FarPoint.Win.Spread;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;

using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Controls;

using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Exports;

namespace Cloud.SalonFactory.Main.Slips
{
	/// <summary>
	/// 売上表示のフォームクラスです。
	/// </summary>
	public class SlipSearchForm : SalonFactoryFormBase
	{
		/// <summary>売上の処理を行うＤＡＯを保持します。</summary>
		private SlipDao slipDao = SlipDao.Create();

		/// <summary>フォーム上の操作で表示対象となっている行を保持します。</summary>
		private int selectedRow = -1;

		/// <summary>
		/// Set after a search succeeds; the display settings dialog refetches data only when this
		/// is true.
		/// </summary>
		private bool searched = false;
		/// <summary>
		/// Select expressions for SlipDao.GetList. SetSpreadCols rebuilds this list from the
		/// configured columns, and the slip number and date fields always come first.
		/// </summary>
		private IList<string> sqlFieldList;
		/// <summary>
		/// Result column names read back from the query. AddField keeps this list in step with
		/// sqlFieldList, key by key.
		/// </summary>
		private IList<string> receiveFieldList;

		/// <summary>
		/// Draws the edit button in the last grid column; a click on that column opens the selected
		/// slip.
		/// </summary>
		private SpreadCellButton cellButton;

		/// <summary>
		/// Copies of the conditions and order used by the last successful search, so a CSV export
		/// matches what is shown. These stay null until a search succeeds.
		/// </summary>
		private IList<string>[] postConditionsList;
		private IList<string> postOrderList;

		#region フォームで使用するもの
		private System.ComponentModel.IContainer components;
		private Client.Controls.Button insertSlipButton;
		private Client.Controls.Button updateSlipButton;
		private Client.Controls.Frame frame1;
		private Label label1;
		private Client.Controls.SearchButton searchButton;
		private ComboBox employeeComboBox;
		private Client.Controls.DateRangeControl2 dateRangeControl;
		private Client.Controls.LCRButton dayLCRButton;
		private Client.Controls.LCRButton weekLCRButton;
		private Client.Controls.LCRButton monthLCRButton;
		private Client.Controls.Title title1;
		private Client.Controls.DefaultMenu defaultMenu1;
		private Client.Controls.Button displaySettingButton;
		private FpSpread slipListSpread;
		private SheetView slipListSpread_Sheet1;
		private Label countTitleLabel;
		private Label countLabel;
		private Cloud.SalonFactory.Client.Controls.PageControl pageControl2;
		private Cloud.SalonFactory.Client.Controls.PageControl pageControl1;
		private Label dateRangeLabel;
		private Panel panel2;
		private OptionButton exportButton;
		#endregion
		
		#region コンストラクタ

		/// <summary>
		/// 売上表示の新しいインスタンスを生成します。
		/// </summary>
		public SlipSearchForm() : this(DateTime.Today, "") { }
		/// <summary>
		/// Opens on the given date with the employee filter set to the all entry, which has an
		/// empty code.
		/// </summary>
		public SlipSearchForm(DateTime date) : this(date, "") { }

		/// <summary>
		/// 売上表示の新しいインスタンスを生成します。
		/// </summary>
		/// <param name="date">対象日</param>
		public SlipSearchForm(DateTime date, string employeeCode)
		{
			// The designer controls must exist before Initialize touches them.
			InitializeComponent();

			Initialize(date, employeeCode);
		}

		#endregion
				
		#region 初期処理

		/// <summary>
		/// 初期処理を行います。
		/// </summary>
		private void Initialize(DateTime date, string employeeCode)
		{
			this.SuspendLayout();

			// フォームの基本設定
			InitializeForm(this.Text);
			// InitializeSpread applies the shared grid setup first; DesignSlipSpread then adds
			// this form's appearance, handlers and edit button on top of it.
			InitializeSpread(slipListSpread);
			DesignSlipSpread();

            // Both the default and the selected range kind are a single day, matching the one date
            // passed in.
            dateRangeControl.DefaultDRangeKind = DRangeKind.Only;
            dateRangeControl.SelectedDRangeKind = DRangeKind.Only;

			// 「ＣＳＶファイル出力」可否の取得
			exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
			// The export button is shown only when the option allows it, and enabled only when the
			// current user's export flag permits it.
			exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(4);

			// 更新ボタンの初期化
			updateSlipButton.Enabled = false;

			// The first entry has an empty code and stands for all employees; GetConditionsList
			// adds no employee condition when it is selected.
			IList<Employee> empList = new List<Employee>();
			Employee emp = new Employee();
			emp.EmployeeCode = "";
			emp.Name.Surname = "すべて";
			empList.Insert(0, emp);

			EmployeeDao empDao = EmployeeDao.Create();
			foreach (Employee e in empDao.GetActiveEmployeeList())
			{
				empList.Add(e.Clone());
			}

			// If loading employees reported an error, setup stops here before the combo box is
			// bound.
			if (CheckInitializeError(empDao)) return;

			// 担当者プルダウンにデータを挿入
			employeeComboBox.DataSource = empList;
			// Selects the employee passed to the constructor; the empty default selects the all
			// entry.
			employeeComboBox.SelectedValue = employeeCode;

			// 色指定
			countLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
			countTitleLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;

			// Sets a one-day range on the requested date. No search runs yet, so the grid starts
			// empty.
			dateRangeControl.SetDate(date, date);
			dateRangeControl.SetRangeKind(DRangeKind.Only);

			// スプレッドの初期化
			SetSpreadCols();
			// Columns and field lists are built before any Search, because Search reads
			// sqlFieldList and receiveFieldList.
			pageControl1.SelectedPageNumber = 1;

			if (CheckInitializeError(slipDao)) return;

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Sets the grid's look, attaches the click and double-click handlers and creates the edit
		/// cell button with its Edit item.
		/// </summary>
		private void DesignSlipSpread()
		{
			FarPoint.Win.Spread.TipAppearance t = new FarPoint.Win.Spread.TipAppearance();
			slipListSpread.About = "2.5.2012.2005";
			this.slipListSpread.AccessibleDescription = "slipListSpread, Sheet1, Row 0, Column 0, ";
			this.slipListSpread.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.slipListSpread.BackColor = Color.White;
			this.slipListSpread.Name = "slipListSpread";
			this.slipListSpread.RightToLeft = RightToLeft.No;
			this.slipListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
				this.slipListSpread_Sheet1});
			this.slipListSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.slipListSpread.TabIndex = 13;
			t.BackColor = System.Drawing.SystemColors.Info;
			t.Font = new System.Drawing.Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
			t.ForeColor = System.Drawing.SystemColors.InfoText;
			this.slipListSpread.TextTipAppearance = t;
			this.slipListSpread.CellDoubleClick +=new CellClickEventHandler(slipListSpread_CellDoubleClick);
			this.slipListSpread.CellClick +=new CellClickEventHandler(slipListSpread_CellClick);
			this.slipListSpread_Sheet1.SheetName = "Sheet1";
			cellButton = new SpreadCellButton(slipListSpread);
			cellButton.AddItem(SpreadCellButton.ButtonType.Edit);
		}
		#endregion

		#region イベント

		/// <summary>
		/// メインメニューの「終了」ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
		{
			// 「終了」の場合
			if (e.Id == "CL")
			{
				this.Close();
			}
		}

		/// <summary>
		/// 検索ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void searchButton_Click(object sender, EventArgs e)
		{
			// Clearing the Tags makes the next day, week or month step start from the date range
			// control, not from the last stepped date.
			dayLCRButton.Tag = null;
			weekLCRButton.Tag = null;
			monthLCRButton.Tag = null;
			searchButton.Focus();

			// A search started from the button always restarts at page 1.
			Search(true);
		}
		
		/// <summary>
		/// Highlights the clicked row and enables the change button. A click on the edit column,
		/// which is always last, also opens the slip.
		/// </summary>
		private void slipListSpread_CellClick(object sender, CellClickEventArgs e)
		{
			// Header clicks neither select a row nor open a slip.
			if (e.RowHeader || e.ColumnHeader)
			{
				return;
			}

			// Colors change only when a different row is clicked, so a repeat click on the same
			// row changes nothing.
			if (selectedRow != e.Row)
			{
				if (selectedRow >= 0)
				{	// 以前に選択していた行があれば背景色を元に戻す
					slipListSpread_Sheet1.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
				}

				selectedRow = e.Row;
				slipListSpread_Sheet1.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;

				updateSlipButton.Enabled = true;
			}

			// SetSpreadCols always appends the edit column last, so ColumnCount - 1 is that
			// column.
			if (e.Column == slipListSpread_Sheet1.ColumnCount - 1)
			{
				ShowSlipDetailForm(DetailMode.Update);
			}
		}

		private void slipListSpread_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			// Nothing opens until a row has been selected by a click.
			if (selectedRow == -1)
			{
				return;
			}
			ShowSlipDetailForm(DetailMode.Update);
		}

		/// <summary>
		/// 売上の登録のクリックイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void insertSlipButton_Click(object sender, EventArgs e)
		{
			ShowSlipDetailForm(DetailMode.New);
		}

		/// <summary>
		/// 売上の変更のクリックイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void updateSlipButton_Click(object sender, EventArgs e)
		{
			if (selectedRow == -1)
			{
				return;
			}
			ShowSlipDetailForm(DetailMode.Update);
		}
		
		/// <summary>
		/// 売上の詳細情報入力フォームを表示します。
		/// </summary>
		/// <param name="mode">新規モードか更新モードか</param>
		private void ShowSlipDetailForm(DetailMode mode)
		{
			// BeginInitialize and EndInitialize bracket the modal dialog. The finally block runs
			// EndInitialize on every exit, including the early return for a slip that no longer
			// exists.
			BeginInitialize();
			try
			{
				Slip slip = new Slip();
				if (mode != DetailMode.New)
				{
					slip = GetSelectedSlip();
					// In update mode the row's Slip is checked against the database first, so a
					// slip deleted elsewhere is not opened.
					if (!slipDao.ExistData(slip))
					{
						MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。");
						return;
					}
				}
				SlipForm form = new SlipForm(EntranceMode.MenuBar, slip);
				form.ShowDialog();

				// A cancelled dialog leaves the list as it is. Any other result reloads the
				// current page without resetting paging.
				if (form.Result == DetailResult.Cancel)
				{
					return;
				}
				Search(false);
			}
			finally
			{
				EndInitialize();
			}
		}

		/// <summary>
		/// 選択行の売上取得
		/// </summary>
		/// <returns>売上</returns>
		private Slip GetSelectedSlip()
		{
			// Each row's Tag holds the Slip that ShowSlipList drew on it. Every caller reaches
			// this only when selectedRow is not -1.
			return slipListSpread_Sheet1.Rows[selectedRow].Tag as Slip;
		}

		/// <summary>
		/// 日付範囲選択各種チェックボックスのチェック状態時変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dateRangeCheck_ValueChanged(object sender, EventArgs e)
		{
		}

		#region データ取得処理

		/// <summary>
		/// 検索を行います。
		/// </summary>
		/// <param name="isPageNumberReset"></param>
		private void Search(bool isPageNumberReset)
		{
			// Search(true) is used for new criteria. Paging and reloads pass false so the current
			// page is kept.
			if (isPageNumberReset)
			{
				pageControl1.SetSelectedPage(1);
				pageControl2.SetSelectedPage(1);
			}

			// Conditions and order are read from the controls before BeginCommunication.
			IList<string>[] conditionsList = GetConditionsList();
			IList<string> orderList = GetOrderList();

			BeginCommunication();
			try
			{
				// 該当のデータがないときはメッセージを表示し処理を終了
				IList<Slip> list = slipDao.GetList(sqlFieldList, conditionsList, orderList, receiveFieldList, pageControl2.OffSet, pageControl2.DisplayCount);
				// GetList returns null on failure. SearchError shows the DAO's error if it reports
				// one; otherwise a generic message is shown.
				if (list == null)
				{
					if (!SearchError(slipDao))
					{
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return;
				}

				// If the selected page would start past the last record, the page number is
				// lowered by one and the grid is not redrawn. For example, at 100 per page, page 3
				// starts at offset 200; with 180 records, 200 >= 180, so the page drops to 2.
				if (pageControl2.DisplayCount * (pageControl2.SelectedPageNumber - 1) >= slipDao.MaxCount)
				{
					pageControl2.SelectedPageNumber -= 1;
					return;
				}

				// RecordCount sets pageControl2's page total, which is copied to pageControl1 so
				// both bars agree.
				pageControl2.RecordCount = slipDao.MaxCount;
				pageControl1.MaxPageCount = pageControl2.MaxPageCount;

				countLabel.Text = pageControl2.GetDisplayRangeText();
				dateRangeLabel.Text = dateRangeControl.GetText("yyyy年M月d日(ddd)") + "の売上状況";

				// 検索条件を保存（→ＣＳＶ出力で使用）
				postConditionsList = new List<string>[] { new List<string>(conditionsList[0]), new List<string>(conditionsList[1]) };
				// The conditions and order are copied, so an export keeps the criteria of the
				// shown results even after the controls change.
				postOrderList = new List<string>(orderList);

				ShowSlipList(list);
				searched = true;
			}
			finally
			{
				EndCommunication();
			}
		}

		/// <summary>
		/// 売上の一覧を表示します。
		/// </summary>
		/// <param name="list"></param>
		private void ShowSlipList(IList<Slip> list)
		{
			// Clearing rows also clears the selection, so the change button stays disabled until a
			// row is clicked again.
			slipListSpread_Sheet1.RowCount = 0;
			updateSlipButton.Enabled = false;
			selectedRow = -1;

			if (list == null || list.Count == 0)
			{
				// データがない場合は何もしない
				return;
			}

			// The sheet is empty at this point, so c and r both start at 0. r counts the rows
			// added, and c marks where the row-header span begins.
			int c = slipListSpread_Sheet1.RowCount;
			int r = c;

			// The configured column keys are read again; cell index i is written to the column at
			// the same position, with the edit column after the last key.
			IList<string> configCols = FieldForm.GetListedConfigCols(new SlipFieldList());

			slipListSpread.SuspendLayout();
			foreach (Slip slip in list)
			{
				slipListSpread_Sheet1.RowCount++;
				slipListSpread_Sheet1.Rows[r].Tag = slip;

				// The loop runs one step past the last key, so that index receives the edit
				// button.
				for (int i = 0; i <= configCols.Count; i++)	
				{
					string value = "";

					if (i == configCols.Count)
					{
						cellButton.SetButton(r, i, "ED");
						continue;
					}

					// A key not handled below leaves an empty value in its cell.
					switch (configCols[i].ToString())
					{
						case "SNumber":
							value = slip.SlipNumber;
							break;
						case "IDate":
							value = slip.InBusinessDate.ToString("yyyy/MM/dd");
							break;
						case "TimeSpan":
							value = slip.StayTime;
							break;
						case "CName":
							value = slip.Customer.Name + ""; ;
							break;
						case "CKind":
							value = slip.CustomerKind.Name;
							break;
						case "Employee":
							value = slip.EmployeeName + ""; ;
							break;
						case "SKind":
                            value = slip.SlipKind.Name;
                            // The slip kind text is also drawn in that kind's own color.
                            slipListSpread_Sheet1.Cells[r, i].ForeColor = slip.SlipKind.TextColor;
							break;
					}
					slipListSpread_Sheet1.Cells[r, i].Value = value;
				}
				r++;
			}
			// One row-header cell spans all added rows. With 3 slips, c = 0 and r = 3, so the span
			// is 3.
			slipListSpread_Sheet1.RowHeader.Cells.Get(c, 0).RowSpan = r - c;

			slipListSpread.ResumeLayout(true);
		}

		#endregion

		/// <summary>
		/// 「今日」「今週」「今月」ボタン押下時の処理です。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lcrButton_LCRClick(object sender, LCRClickEventArgs e)
		{
			// A click reporting no side is ignored.
			if (e.LCR == LCRClickEventArgs.LCRType.None)
			{
				return;
			}

			LCRButton lcrButton = sender as LCRButton;
			// Only the day button can step from its Tag, and only when the range kind is "D" and
			// the Tag is set. In every other case the base date is Date2, the end of the current
			// range.
			DateTime tempDate = lcrButton == dayLCRButton
				? ((lcrButton != dayLCRButton || dateRangeControl.RangeKind == "D") 
					? ((lcrButton.Tag == null) ? dateRangeControl.Date2 : DateTime.Parse(lcrButton.Tag.ToString()))
					: dateRangeControl.Date2)
				: dateRangeControl.Date2;

			// An empty date, including a Tag holding NULL_DATE, falls back to today.
			if (tempDate == SalonFactoryCommon.NULL_DATE) tempDate = DateTime.Today;

			DateTime date = DateTime.MinValue;
			// Left steps back and Right steps forward by one day, seven days or one month,
			// depending on the button; Center jumps to today. For example, day Left from the 10th
			// gives the 9th.
			switch (e.LCR)
			{
				case LCRClickEventArgs.LCRType.Left:
					date = lcrButton == dayLCRButton ? tempDate.AddDays(-1) 
						: lcrButton == weekLCRButton ? tempDate.AddDays(-7) : tempDate.AddMonths(-1);
					break;
				case LCRClickEventArgs.LCRType.Center:
					date = DateTime.Today;
					break;
				case LCRClickEventArgs.LCRType.Right:
					date = lcrButton == dayLCRButton ? tempDate.AddDays(1) 
						: lcrButton == weekLCRButton ? tempDate.AddDays(7) : tempDate.AddMonths(1);
					break;
			}

			if (lcrButton == dayLCRButton)
			{
				dateRangeControl.SetDate(date);
				dateRangeControl.SetRangeKind(DRangeKind.Only);
			}
			else
			{
				// Week and month buttons widen the stepped date to the range DateUtil returns; its
				// first and second elements become the start and end of the range.
				DateTime[] dates = lcrButton == weekLCRButton ? DateUtil.GetWeekRange(date) : DateUtil.GetMonthRange(date);
				dateRangeControl.SetDate(dates[0], dates[1]);
				dateRangeControl.SetRangeKind(DRangeKind.Between);
			}

			// Only the clicked button keeps the new date in its Tag; the other two are set to
			// NULL_DATE.
			dayLCRButton.Tag = lcrButton == dayLCRButton ? date : SalonFactoryCommon.NULL_DATE;
			weekLCRButton.Tag = lcrButton == weekLCRButton ? date : SalonFactoryCommon.NULL_DATE;
			monthLCRButton.Tag = lcrButton == monthLCRButton ? date : SalonFactoryCommon.NULL_DATE;

			// Every step searches again from page 1.
			Search(true);
		}

		/// <summary>
		/// Exports with the criteria of the last successful search. Before any search, it falls
		/// back to the current control values.
		/// </summary>
		private void exportButton_Click(object sender, EventArgs e)
		{
			BeginInitialize();
			try
			{
				if (postConditionsList == null)
				{
					postConditionsList = GetConditionsList();
				}
				if (postOrderList == null)
				{
					postOrderList = GetOrderList();
				}

				// The export receives the grid's own field lists, so the exported fields follow
				// the display settings.
				ExportForm form = new ExportForm(new SlipExport(this.sqlFieldList, this.postConditionsList, this.postOrderList, this.receiveFieldList));
				// If the export form failed to initialize, it is not shown; the finally block
				// still ends the initialize state.
				if (form.IsInitializeError()) return;
				form.ShowDialog();

				// ユーザー個人のオプション状況に合わせてボタン表示
				exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
			}
			finally
			{
				EndInitialize();
			}
		}

		private void displaySettingButton_Click(object sender, EventArgs e)
		{
			BeginInitialize();
			try
			{
				FieldForm form = new FieldForm(new SlipFieldList());
				form.ShowDialog();
				// The columns are always rebuilt after an update. The data is fetched again only
				// after a search has run.
				if (form.Result == DetailResult.Updated)
				{
					SetSpreadCols();
					if (searched)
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

		/// <summary>
		/// スプレッドの各列の設定をします。
		/// </summary>
		private void SetSpreadCols()
		{
			// Clears the grid columns and rebuilds both field lists from scratch, so repeated
			// calls do not add duplicate fields.
			slipListSpread_Sheet1.ColumnCount = 0;

			sqlFieldList = new List<string>();			// 売上一覧用のSQLのフィールドを保持する配列
			receiveFieldList = new List<string>();		// 受け取りフィールドの配列

			SlipFieldList sfl = new SlipFieldList();
			sfl.InitializeFieldTableList();
			HashtableList fieldTableList = sfl.FieldTableList;

			// The slip number and dates are selected on every search, whatever columns are
			// configured.
			sqlFieldList.Add("SLI.SlipNumber");
			sqlFieldList.Add("SLI.InDate");
			sqlFieldList.Add("SLI.InBusinessDate");

			IList<string> configCols = sfl.GetConfigCols();

			slipListSpread_Sheet1.ColumnCount = 0;
			int idx = 0;
			// Keys missing from the field table are skipped without using an index, so idx always
			// equals the number of columns built.
			foreach (string col in configCols)
			{
				if (fieldTableList.ContainsKey(col))
				{
					slipListSpread_Sheet1.ColumnCount++;
					AddField(idx, col);
					idx++;
				}
			}

			// The edit column is always appended after the configured columns, and clicking it
			// opens the slip.
			slipListSpread_Sheet1.ColumnCount++;
			slipListSpread_Sheet1.ColumnHeader.Cells.Get(0, idx).Value = "編集";
			slipListSpread_Sheet1.Columns.Get(idx).Label = "編集";
			slipListSpread_Sheet1.Columns.Get(idx).CellType = new FarPoint.Win.Spread.CellType.ImageCellType();
			slipListSpread_Sheet1.Columns.Get(idx).Locked = true;
			slipListSpread_Sheet1.Columns.Get(idx).Width = 40;
			slipListSpread_Sheet1.Columns.Get(idx).Resizable = false;
		}

		/// <summary>
		/// 動的にスプレッドに列を追加します。
		/// </summary>
		/// <param name="index"></param>
		/// <param name="col"></param>
		private void AddField(int index, string col)
		{
			// Each key adds its grid column together with its select expressions and result names.
			// One select entry may hold several comma-separated expressions.
			switch (col)
			{
				case "SNumber":
					SetColumnProperty(index, "伝票番号", 70, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
					receiveFieldList.Add("SlipNumber");
					break;
				case "IDate":
					SetColumnProperty(index, "来店日", 90, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
					receiveFieldList.Add("InDate");
					receiveFieldList.Add("InBusinessDate");
					break;
				case "TimeSpan":
					SetColumnProperty(index, "施術時間", 90, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
					sqlFieldList.Add("SLI.InTime, SLI.OutTime");
					receiveFieldList.Add("InTime");
					receiveFieldList.Add("OutTime");
					break;
				case "CName":
					SetColumnProperty(index, "顧客", 120, FarPoint.Win.Spread.CellHorizontalAlignment.Left);
					sqlFieldList.Add("SLI.FreeCustomerNameS, SLI.FreeCustomerNameF, CST.NameS as C_NameS, CST.NameF as C_NameF");
					receiveFieldList.Add("FreeCustomerNameS");
					receiveFieldList.Add("FreeCustomerNameF");
					receiveFieldList.Add("C_NameS");
					receiveFieldList.Add("C_NameF");
					// Both the customer name and customer kind columns need SLI.CustomerKind; the
					// Contains checks add it once, whichever of the two comes first.
					if (!sqlFieldList.Contains("SLI.CustomerKind"))
					{
						sqlFieldList.Add("SLI.CustomerKind");
					}
					if (!receiveFieldList.Contains("CustomerKind"))
					{
						receiveFieldList.Add("CustomerKind");
					}
					break;
				case "CKind":
					SetColumnProperty(index, "顧客区分", 60, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
					if (!sqlFieldList.Contains("SLI.CustomerKind"))
					{
						sqlFieldList.Add("SLI.CustomerKind");
					}
					if (!receiveFieldList.Contains("CustomerKind"))
					{
						receiveFieldList.Add("CustomerKind");
					}
					break;
				case "Employee":
					SetColumnProperty(index, "担当", 120, FarPoint.Win.Spread.CellHorizontalAlignment.Left);
					sqlFieldList.Add("EMP.NameS as E_NameS, EMP.NameF as E_NameF");
					receiveFieldList.Add("E_NameS");
					receiveFieldList.Add("E_NameF");
					break;
				case "SKind":
					SetColumnProperty(index, "区分", 60, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
					sqlFieldList.Add("SLI.SlipKind");
					receiveFieldList.Add("SlipKind");
					break;
			}
		}

		/// <summary>
		/// 軸情報を設定します。
		/// </summary>
		/// <param name="index">配置インデックス</param>
		/// <param name="colName">カラム名</param>
		/// <param name="width">幅</param>
		private void SetColumnProperty(int index, string colName, float width, FarPoint.Win.Spread.CellHorizontalAlignment align)
		{
			slipListSpread_Sheet1.ColumnHeader.Cells.Get(0, index).Value = colName;
			slipListSpread_Sheet1.Columns.Get(index).Label = colName;
			slipListSpread_Sheet1.Columns.Get(index).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			// A positive width sets the column size, zero hides the column, and a negative width
			// leaves the default width.
			if (width > 0)
			{
				slipListSpread_Sheet1.Columns.Get(index).Width = width;
			}
			else if (width == 0)
			{
				slipListSpread_Sheet1.Columns.Get(index).Visible = false;
			}
			slipListSpread_Sheet1.Columns.Get(index).HorizontalAlignment = align;
			slipListSpread_Sheet1.Columns.Get(index).Locked = true;
		}

		/// <summary>
		/// 検索条件を取得します。
		/// </summary>
		/// <returns></returns>
		private IList<string>[] GetConditionsList()
		{
			// Returns two lists, and this form fills only the first one; the second stays empty
			// but is still passed, because GetList and the export both take the pair.
			IList<string> beforeConditions = new List<string>();	// SQL文保存用InListStringの前で送られる情報を保存
			IList<string> afterConditions = new List<string>();	// SQL文保存用InListStringの後で送られる情報を保存

			DateRange dRange = dateRangeControl.GetDateRange();
			// The DAO turns the date range into its SQL condition.
			beforeConditions.Add(slipDao.GetRangeKindConditionSql(dRange));

			if (employeeComboBox.SelectedValue.ToString() != "")
			{
				// Single quotes in the code are doubled before the code is placed inside the SQL
				// literal.
				beforeConditions.Add("SLC.EmployeeCode = '" + employeeComboBox.SelectedValue.ToString().Replace("'", "''") + "'");
			}

			return new IList<string>[] { beforeConditions, afterConditions };
		}

		/// <summary>
		/// ソート条件を取得します。
		/// </summary>
		/// <returns></returns>
		private IList<string> GetOrderList()
		{
			// The order is fixed, with slip number as the last key to order slips that share the
			// same date and time.
			IList<string> orderList = new List<string>();

			orderList.Add("SLI.InBusinessDate");
			orderList.Add("SLI.InTime");
			orderList.Add("SLI.SlipNumber");

			return orderList;
		}
		#endregion

		/// <summary>
		/// Both page bars share this handler: the other bar is moved to the same page, then that
		/// page is loaded without resetting paging.
		/// </summary>
		private void pageControl1_PageChanged(object sender, EventArgs e)
		{
			if ((sender as PageControl) == pageControl1)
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
		/// Keeps the visible page range of both bars the same.
		/// </summary>
		private void pageControl1_PageRangeChanged(object sender, EventArgs e)
		{
			if ((sender as PageControl) == pageControl1)
			{
				pageControl2.StartPage = pageControl1.StartPage;
			}
			else
			{
				pageControl1.StartPage = pageControl2.StartPage;
			}
		}

		/// <summary>
		/// Only pageControl2 shows the per-page selector, so its count and page total are copied to
		/// pageControl1, which returns to page 1.
		/// </summary>
		private void pageControl2_DisplayCountChanged(object sender, EventArgs e)
		{
			pageControl1.MaxPageCount = pageControl2.MaxPageCount;
			pageControl1.DisplayCount = pageControl2.DisplayCount;
			pageControl1.SelectedPageNumber = 1;
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose call, not when called
			// from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlipSearchForm));
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind5 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind6 = new Cloud.SalonFactory.Common.Types.DRangeKind();
			this.insertSlipButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.updateSlipButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.countTitleLabel = new System.Windows.Forms.Label();
			this.countLabel = new System.Windows.Forms.Label();
			this.dateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl2();
			this.dateRangeLabel = new System.Windows.Forms.Label();
			this.employeeComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.displaySettingButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.searchButton = new Cloud.SalonFactory.Client.Controls.SearchButton();
			this.pageControl2 = new Cloud.SalonFactory.Client.Controls.PageControl();
			this.pageControl1 = new Cloud.SalonFactory.Client.Controls.PageControl();
			this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
			this.slipListSpread = new FarPoint.Win.Spread.FpSpread();
			this.slipListSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.dayLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
			this.weekLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
			this.monthLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
			this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			((System.ComponentModel.ISupportInitialize)(this.insertSlipButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.updateSlipButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slipListSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slipListSpread_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).BeginInit();
			this.SuspendLayout();
			// 
			// insertSlipButton
			// 
			this.insertSlipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.insertSlipButton.ForeImage = null;
			this.insertSlipButton.Location = new System.Drawing.Point(491, 12);
			this.insertSlipButton.Name = "insertSlipButton";
			this.insertSlipButton.Size = new System.Drawing.Size(122, 32);
			this.insertSlipButton.TabIndex = 1;
			this.insertSlipButton.Text = "新しい売上の登録";
			this.insertSlipButton.Click += new System.EventHandler(this.insertSlipButton_Click);
			// 
			// updateSlipButton
			// 
			this.updateSlipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updateSlipButton.ForeImage = null;
			this.updateSlipButton.Location = new System.Drawing.Point(617, 12);
			this.updateSlipButton.Name = "updateSlipButton";
			this.updateSlipButton.Size = new System.Drawing.Size(122, 32);
			this.updateSlipButton.TabIndex = 2;
			this.updateSlipButton.Text = "売上の変更";
			this.updateSlipButton.Click += new System.EventHandler(this.updateSlipButton_Click);
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.exportButton);
			this.frame1.Controls.Add(this.panel2);
			this.frame1.Controls.Add(this.dateRangeControl);
			this.frame1.Controls.Add(this.dateRangeLabel);
			this.frame1.Controls.Add(this.employeeComboBox);
			this.frame1.Controls.Add(this.label1);
			this.frame1.Controls.Add(this.displaySettingButton);
			this.frame1.Controls.Add(this.searchButton);
			this.frame1.Controls.Add(this.pageControl2);
			this.frame1.Controls.Add(this.pageControl1);
			this.frame1.Controls.Add(this.title1);
			this.frame1.Controls.Add(this.slipListSpread);
			this.frame1.Controls.Add(this.dayLCRButton);
			this.frame1.Controls.Add(this.weekLCRButton);
			this.frame1.Controls.Add(this.monthLCRButton);
			this.frame1.Location = new System.Drawing.Point(9, 82);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(731, 486);
			this.frame1.TabIndex = 3;
			// 
			// exportButton
			// 
			this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.exportButton.ForeImage = null;
			this.exportButton.IsAvailable = false;
			this.exportButton.Location = new System.Drawing.Point(458, 186);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(120, 32);
			this.exportButton.Space = 6;
			this.exportButton.TabIndex = 35;
			this.exportButton.Text = "CSVファイル出力";
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BackgroundImage = Cloud.SalonFactory.Main.Properties.Resources.SearchTitle;
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel2.Controls.Add(this.countTitleLabel);
			this.panel2.Controls.Add(this.countLabel);
			this.panel2.Location = new System.Drawing.Point(30, 186);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(424, 32);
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
			dRangeKind5.Kind = "D";
			this.dateRangeControl.DefaultDRangeKind = dRangeKind5;
			this.dateRangeControl.Location = new System.Drawing.Point(30, 106);
			this.dateRangeControl.Name = "dateRangeControl";
			dRangeKind6.Kind = "D";
			this.dateRangeControl.SelectedDRangeKind = dRangeKind6;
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
			// displaySettingButton
			// 
			this.displaySettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.displaySettingButton.ForeImage = null;
			this.displaySettingButton.Location = new System.Drawing.Point(581, 186);
			this.displaySettingButton.Name = "displaySettingButton";
			this.displaySettingButton.Size = new System.Drawing.Size(120, 32);
			this.displaySettingButton.TabIndex = 6;
			this.displaySettingButton.Text = "表示項目の選択";
			this.displaySettingButton.Click += new System.EventHandler(this.displaySettingButton_Click);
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
			this.pageControl2.TabIndex = 9;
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
			this.pageControl1.TabIndex = 7;
			this.pageControl1.Text = "pageControl1";
			this.pageControl1.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
			this.pageControl1.PageRangeChanged += new System.EventHandler(this.pageControl1_PageRangeChanged);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(30, 22);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(153, 27);
			this.title1.TabIndex = 33;
			this.title1.TabStop = false;
			this.title1.Text = "売上状況";
			this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
			// 
			// slipListSpread
			// 
			this.slipListSpread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
			this.slipListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.slipListSpread.BackColor = System.Drawing.Color.White;
			this.slipListSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.slipListSpread.Location = new System.Drawing.Point(30, 245);
			this.slipListSpread.Name = "slipListSpread";
			this.slipListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.slipListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.slipListSpread_Sheet1});
			this.slipListSpread.Size = new System.Drawing.Size(671, 179);
			this.slipListSpread.TabIndex = 8;
			this.slipListSpread_Sheet1.Reset();
			this.slipListSpread_Sheet1.SheetName = "Sheet1";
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
			this.defaultMenu1.TabIndex = 0;
			this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// SlipSearchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(749, 576);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.insertSlipButton);
			this.Controls.Add(this.updateSlipButton);
			this.Controls.Add(this.defaultMenu1);
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "SlipSearchForm";
			this.Text = "売上状況";
			((System.ComponentModel.ISupportInitialize)(this.insertSlipButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.updateSlipButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slipListSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slipListSpread_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
