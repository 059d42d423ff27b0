/*
 * Lists the employees returned by the employee DAO in a locked FarPoint Spread grid, and opens the
 * detail, export and field-selection dialogs from it. The constructor runs the designer setup and
 * then Initialize, which configures the sheet, builds the columns and runs the first Search.
 * NewEmployeeSpread and Search each build their own EmployeeFieldList and walk it in the same
 * order, so the column indexes made by one match the cells filled by the other. Each row header
 * cell's Tag holds its Employee, which GetSelectedEmployee reads back through selectedRow. Any
 * dialog not closed with Cancel triggers a fresh Search.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Shops;
using Cloud.SalonFactory.Main.Schedules;

namespace Cloud.SalonFactory.Main.Employees
{
	/// <summary>
    /// スタッフの検索・一覧画面
    /// </summary>
    public class EmployeeSearchForm : SalonFactoryFormBase
	{
		/// <summary>スタッフDAO</summary>
		private EmployeeDao employeeDao = EmployeeDao.Create();

		/// <summary>SQL用 列名リスト</summary>
		private IList<String> sqlFieldList;
		/// <summary>受取統合インデックス用 列名リスト</summary>
		private IList<String> receiveFieldList;

		/// <summary>選択中の行</summary>
		private Int32 selectedRow = -1;

		private System.ComponentModel.IContainer components = null;
		private Cloud.SalonFactory.Client.Controls.Button newButton;
		private Cloud.SalonFactory.Client.Controls.Button copyButton;
		private Cloud.SalonFactory.Client.Controls.Button updateButton;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Main.Common.FpSpread2 employeeSpread;
		private FarPoint.Win.Spread.SheetView employeeSpread_Sheet;
		private Cloud.SalonFactory.Client.Controls.Title title1;
		private Cloud.SalonFactory.Client.Controls.Button fieldButton;
		private Cloud.SalonFactory.Client.Controls.ButtonSS buttonSS1;
		private Cloud.SalonFactory.Client.Controls.OptionButton exportButton;
		private Cloud.SalonFactory.Client.Controls.ButtonSS buttonSS2;

		/// <summary>
        /// コンストラクタ
        /// </summary>
        public EmployeeSearchForm()
		{
			// The designer controls must exist before Initialize touches the spread, the buttons
			// and the menu.
			InitializeComponent();

			this.Initialize();
		}

		/// <summary>
        /// 初期処理
        /// </summary>
        private void Initialize()
        {
			// Layout stays suspended while the sheet is set up and filled; ResumeLayout near the
			// end restores it.
			this.SuspendLayout();

			//初期化処理
			InitializeForm(this.Text);

			//スプレッドを初期化
			InitializeSpread(employeeSpread);

			//スプレッドの設定を行う
			DesignEmployeeSpread();

			//スプレッドを再生成する
			NewEmployeeSpread();

			// IsAvailable comes from the export option and Enabled from the current user's export
			// authorization flag, so the button reflects two separate conditions.
			this.exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
			this.exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(5);

			//メニューバーの初期化を行う
			this.defaultMenu.AddItem(DefaultMenu.MenuType.ReShow);

			//スタッフを検索
			this.Search();
			// The remaining steps below run only when the DAO reports no initialization error
			// after the first Search.
			if (this.CheckInitializeError(this.employeeDao))
			{
				return;
			}

			// Both schedule buttons are hidden once initialization succeeds; their click handlers
			// stay attached.
			this.buttonSS1.Visible = false;
			this.buttonSS2.Visible = false;

            this.ResumeLayout(false);
            this.PerformLayout();
		}

		/// <summary>
		/// スタッフスプレッドの設定を行う
		/// </summary>
		private void DesignEmployeeSpread()
		{
			// Reapplies designer-style settings to the spread, then empties the sheet to zero rows
			// and columns; NewEmployeeSpread adds the columns afterward.
			this.employeeSpread.About = "2.5.2012.2005";
			this.employeeSpread.AccessibleDescription = "employeeSpread, Sheet1";
			this.employeeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.employeeSpread.BackColor = System.Drawing.Color.White;
			this.employeeSpread.Name = "employeeSpread";
			this.employeeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.employeeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {this.employeeSpread_Sheet});
			this.employeeSpread.TabIndex = 12;
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.employeeSpread.TextTipAppearance = tipAppearance1;
			// These two handlers are attached only here, not in InitializeComponent, so this
			// method is meant to run once; each further call would add another subscription and
			// fire each handler again per click.
			this.employeeSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.employeeSpread_CellDoubleClick);
			this.employeeSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.employeeSpread_CellClick);

			this.employeeSpread_Sheet.SheetName = "Sheet1";
			this.employeeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.employeeSpread_Sheet.ColumnCount = 0;
			this.employeeSpread_Sheet.RowCount = 0;
			this.employeeSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
			// Hiding the row header does not remove its cells: Search still stores each Employee
			// in the row header's Tag.
			this.employeeSpread_Sheet.RowHeader.Visible = false;
			this.employeeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.employeeSpread.SetActiveViewport(0, 1, 0);
		}

		/// <summary>
		/// スタッフスプレッドを再生成する
		/// </summary>
		private void NewEmployeeSpread()
		{
			// Rebuilds every column from scratch; fieldButton_Click calls it again after the field
			// selection changes, before Search refills the rows.
			employeeSpread_Sheet.ColumnCount = 0;

			sqlFieldList = new List<String>();
			receiveFieldList = new List<String>();

			//表示項目のデータを取得する
			EmployeeFieldList fieldList = new EmployeeFieldList();

			//カラム情報を初期化する
			fieldList.InitializeFieldTableList();

			// FieldTableList tells which keys are known and GetConfigCols gives the chosen keys in
			// display order; only keys found in both become columns.
			HashtableList fieldTableList = fieldList.FieldTableList;
			IList<String> configCols = fieldList.GetConfigCols();

			employeeSpread_Sheet.ColumnCount = 0;

			//常に表示
			//コード
			if (fieldTableList.ContainsKey("ECode"))
			{
				// The code column is added only when the table knows ECode, and its width of 0
				// makes SetColumn hide it, though Search still writes the code into column 0.
				employeeSpread_Sheet.ColumnCount += 1;
				HashtableList sortKinds = new HashtableList();
				SetColumn(0, "ECode", "スタッフコード", sortKinds, 0, CellHorizontalAlignment.Center);
			}

			// Configured columns start at index 1, the same index Search begins filling at.
			Int32 column = 1;

			//表示項目
			foreach (String col in configCols)
			{
				if (fieldTableList.ContainsKey(col))
				{
					employeeSpread_Sheet.ColumnCount += 1;
					// Example: configCols Name, Tel, X with X unknown to the table gives columns 0
					// code, 1 Name, 2 Tel and the active-state column at 3, for a ColumnCount of
					// 4.
					AddField(column, col);
					column++;
				}
			}

			//常に表示
			//使用状況
			{
				// The active-state column always comes last, at the index after the final
				// configured column.
				employeeSpread_Sheet.ColumnCount += 1;
				HashtableList sortKinds = new HashtableList();
				SetColumn(column, "Act", "使用状況", sortKinds, 0, CellHorizontalAlignment.Center);
				column++;
			}
		}

		/// <summary>
		/// スタッフ情報一覧の項目を追加する
		/// </summary>
		/// <param name="index">カラム番号</param>
		/// <param name="col">追加する項目</param>
		private void AddField(Int32 index, String col)
		{
			// Every column gets its own new, empty sortKinds list, which SetColumn stores in the
			// header Tag.
			HashtableList sortKinds = new HashtableList();

			// Keys without a case here get no SetColumn call, so their column keeps the sheet's
			// default settings.
			switch (col)
			{
				//スタッフコード
				case "ECode":
					SetColumn(index, col, "スタッフコード", sortKinds, 80F);
					break;

				//スタッフ区分
				case "EmpKind":
					SetColumn(index, col, "スタッフ区分", sortKinds, 80F);
					break;

				//スタッフ名
				case "Name":
					SetColumn(index, col, "スタッフ名", sortKinds, 80F);
					break;

				//スタッフ名カナ
				case "Kana":
					SetColumn(index, col, "スタッフ名カナ", sortKinds, 80F);
					break;

				//性別
				case "Sex":
					SetColumn(index, col, "性別", sortKinds, 40F, CellHorizontalAlignment.Center);
					break;

				//生年月日
				case "Birth":
					SetColumn(index, col, "生年月日", sortKinds, 70F, CellHorizontalAlignment.Center);
					break;

				//年齢
				case "Age":
					SetColumn(index, col, "年齢", sortKinds, 40F, CellHorizontalAlignment.Center);
					break;

				//郵便番号
				case "AddNo":
					// No width is passed, so this column gets the 60-unit default from SetColumn.
					SetColumn(index, col, "郵便番号", sortKinds, CellHorizontalAlignment.Center);
					break;

				//住所
				case "Add":
					SetColumn(index, col, "住所", sortKinds, 150F);
					break;

				//電話番号
				case "Tel":
					SetColumn(index, col, "電話番号", sortKinds, 80F);
					break;

				//携帯番号
				case "Cel":
					SetColumn(index, col, "携帯番号", sortKinds, 80F);
					break;

				//メールアドレス
				case "Email":
					SetColumn(index, col, "メールアドレス", sortKinds, 100F);
					break;

				//指名
				case "Designate":
					SetColumn(index, col, "予約指名", sortKinds, 60F, CellHorizontalAlignment.Center);
					break;

				//同時予約受付数
				case "RsvPossible":
					SetColumn(index, col, "同時予約受付数", sortKinds, 100F, CellHorizontalAlignment.Right);
					break;

				//入社日
				case "Enter":
					SetColumn(index, col, "入社日", sortKinds, 70F, CellHorizontalAlignment.Center);
					break;

				//勤務時間
				case "Work":
					SetColumn(index, col, "勤務時間", sortKinds, 80F, CellHorizontalAlignment.Center);
					break;

				//メモ
				case "Remark":
					SetColumn(index, col, "メモ", sortKinds, 100F);
					break;
			}
		}

		/// <summary>
		/// スプレッドのカラムを初期化する
		/// </summary>
		/// <param name="index">カラム番号</param>
		/// <param name="col">カラムのキー</param>
		/// <param name="colName">カラム名</param>
		/// <param name="sortKinds">カラム用に入力しているデータリスト</param>
		private void SetColumn(Int32 index, String col, String colName, HashtableList sortKinds)
		{
			// Width -1 selects the default width, combined here with General alignment.
			SetColumn(index, col, colName, sortKinds, -1, CellHorizontalAlignment.General);
		}

		/// <summary>
		/// スプレッドのカラムを初期化する
		/// </summary>
		/// <param name="index">カラム番号</param>
		/// <param name="col">カラムのキー</param>
		/// <param name="colName">カラム名</param>
		/// <param name="sortKinds">カラム用に入力しているデータリスト</param>
		/// <param name="width">カラム幅</param>
		private void SetColumn(Int32 index, String col, String colName, HashtableList sortKinds, Single width)
		{
			SetColumn(index, col, colName, sortKinds, width, CellHorizontalAlignment.General);
		}

		/// <summary>
		/// スプレッドのカラムを初期化する
		/// </summary>
		/// <param name="index">カラム番号</param>
		/// <param name="col">カラムのキー</param>
		/// <param name="colName">カラム名</param>
		/// <param name="sortKinds">カラム用に入力しているデータリスト</param>
		/// <param name="align">列の文字の位置</param>
		private void SetColumn(Int32 index, String col, String colName, HashtableList sortKinds, CellHorizontalAlignment align)
		{
			// Width -1 keeps the default width while applying the given alignment.
			SetColumn(index, col, colName, sortKinds, -1, align);
		}

		/// <summary>
		/// スプレッドのカラムを初期化する
		/// </summary>
		/// <param name="index">カラム番号</param>
		/// <param name="col">カラムのキー</param>
		/// <param name="colName">カラム名</param>
		/// <param name="sortKinds">カラム用に入力しているデータリスト</param>
		/// <param name="width">カラム幅</param>
		/// <param name="align">列の文字の位置</param>
		private void SetColumn(Int32 index, String col, String colName, HashtableList sortKinds, Single width, CellHorizontalAlignment align)
		{
			//カラムの情報を設定する
			employeeSpread_Sheet.ColumnHeader.Cells.Get(0, index).Tag = new object[] { colName, col, sortKinds };
			// The header Tag set just above holds display name, key and sortKinds, in that order,
			// as an object array.
			employeeSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = colName;
			employeeSpread_Sheet.Columns.Get(index).Label = colName;
			employeeSpread_Sheet.Columns.Get(index).CellType = new FarPoint.Win.Spread.CellType.TextCellType();

			// Width rules: -1 gives 60, a positive value is used as given, 0 hides the column, and
			// any other negative value leaves both width and visibility unchanged.
			if (width == -1)
			{
				//既定の幅
				employeeSpread_Sheet.Columns.Get(index).Width = 60;
			}
			else if (width > 0)
			{
				employeeSpread_Sheet.Columns.Get(index).Width = width;
			}
			else if (width == 0)
			{
				//表示しない
				employeeSpread_Sheet.Columns.Get(index).Visible = false;
			}

			employeeSpread_Sheet.Columns.Get(index).HorizontalAlignment = align;
			// Locking keeps the grid cells from being edited in place; changes go through the
			// detail dialog instead.
			employeeSpread_Sheet.Columns.Get(index).Locked = true;
		}

		/// <summary>
		/// 初期表示時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void EmployeeSearch_Load(Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// スタッフスプレッドをクリックした時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void employeeSpread_CellClick(Object sender, CellClickEventArgs e)
		{
			//スプレッドの列ヘッダーの時は処理を行わない
			if (e.ColumnHeader)
			{
				return;
			}

			//前回選択した行を未選択状態にする
			if (selectedRow >= 0)
			{
				// Only one row is highlighted at a time: the old row's color is reset before
				// selectedRow moves to the clicked row.
				employeeSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
			}

			selectedRow = e.Row;

			//選択した行を変更する
			employeeSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Employee_CellSelected;

			// Copy and update need a selected row; Search disables them again whenever it clears
			// the sheet.
			this.copyButton.Enabled = true;
			this.updateButton.Enabled = true;
		}

		/// <summary>
		/// スタッフスプレッドをダブルクリックした時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void employeeSpread_CellDoubleClick(Object sender, CellClickEventArgs e)
		{
			//スプレッドの列ヘッダーの時は処理を行わない
			if (e.ColumnHeader)
			{
				return;
			}

			// Opens the same update dialog as updateButton, for the row held in selectedRow.
			ShowEmployeeDetailForm(DetailMode.Update);
		}

		/// <summary>
		/// 新しいスタッフの登録が押された時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void newButton_Click(Object sender, EventArgs e)
		{
			// New mode passes no employee to the detail form.
			ShowEmployeeDetailForm(DetailMode.New);
		}

		/// <summary>
		/// コピーの登録が押された時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void copyButton_Click(Object sender, EventArgs e)
		{
			ShowEmployeeDetailForm(DetailMode.Copy);
		}

		/// <summary>
		/// スタッフの変更が押された時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void updateButton_Click(Object sender, EventArgs e)
		{
			ShowEmployeeDetailForm(DetailMode.Update);
		}

		/// <summary>
		/// CSV出力が押された時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void exportButton_Click(Object sender, EventArgs e)
		{
			// BeginInitialize and EndInitialize are paired through the finally block, so the early
			// return on an initialization error still ends the state.
			BeginInitialize();

			try
			{
				//出力フォームを作成・表示
                ExportForm form = new ExportForm(new EmployeeExport());

				//初期化に失敗時は処理を行わない
				if (form.IsInitializeError())
				{
					return;
				}

				form.ShowDialog();
				// Only IsAvailable is refreshed after the dialog; Enabled keeps the value set in
				// Initialize.
				this.exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
			}
			finally
			{
				EndInitialize();
			}
		}

		/// <summary>
		/// 表示項目の選択が押された時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void fieldButton_Click(Object sender, EventArgs e)
		{
			BeginInitialize();

			try
			{
				//表示項目選択画面を作成し表示する
				FieldForm form = new FieldForm(new EmployeeFieldList());

				//初期化に失敗時は処理を行わない
				if (form.IsInitializeError())
				{
					return;
				}

				form.ShowDialog();

				//キャンセルが押された時は処理を行わない
				if (form.Result != DetailResult.Cancel)
				{
					// Columns are rebuilt before Search because Search fills cells by index and
					// relies on the new layout.
					NewEmployeeSpread();
					Search();
				}
			}
			finally
			{
				EndInitialize();
			}
		}

		/// <summary>
		/// スタッフ詳細画面を表示する
		/// </summary>
		/// <param name="mode">スタッフ詳細画面のモード</param>
		private void ShowEmployeeDetailForm(DetailMode mode)
		{
			// Shared by the new, copy and update buttons and by double-click; only New skips
			// reading the selected employee.
			BeginInitialize();

			try
			{
				Employee employee = null;

				if (mode != DetailMode.New)
				{
					//スタッフを取得
					employee = GetSelectedEmployee();
				}

				//詳細画面を表示
				EmployeeDetailForm form = new EmployeeDetailForm(mode, employee, EntranceMode.MenuBar);

				//初期化に失敗時は処理を行わない
				if (form.IsInitializeError())
				{
					return;
				}

				form.ShowDialog();

				//登録ボタンが押された場合はデータ更新を行う
				if (form.Result != DetailResult.Cancel)
				{
					// The DAO is re-initialized before Search, the same sequence the menu's SH
					// item uses.
					employeeDao.Initialize();

					Search();
				}
			}
			finally
			{
				EndInitialize();
			}
		}

		/// <summary>
		/// スプレッドの選択行のデータを取得する
		/// </summary>
		/// <returns>スタッフ</returns>
		private Employee GetSelectedEmployee()
		{
			// Returns the Employee that Search stored in column 0 of the row header; selectedRow
			// must be 0 or more, and after Search it is -1 until a row is clicked.
			return employeeSpread_Sheet.RowHeader.Cells[selectedRow, 0].Tag as Employee;
		}

		/// <summary>
		/// メニューバーのボタンが押された時の処理
		/// </summary>
		/// <param name="sender">このメソッドを呼んだオブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void defaultMenu_MenuClick(Object sender, MenuClickEventArgs e)
		{
			// Menu ids: CL closes the form; SH re-initializes the DAO and searches again.
			if (e.Id == "CL")
			{
				base.Close();
			}
			if (e.Id == "SH")
			{
				// Search also calls BeginCommunication, so its pair nests inside this one.
				BeginCommunication();

				try
				{
					//スタッフ情報の更新を行う
					employeeDao.Initialize();

					//スタッフを検索
					Search();
				}
				finally
				{
					EndCommunication();
				}
			}
		}

		/// <summary>
		/// スタッフを検索する
		/// </summary>
		private void Search()
		{
			BeginCommunication();

			try
			{
				//スプレッドの初期化
				copyButton.Enabled = false;
				updateButton.Enabled = false;
				// Clearing the rows drops any selection, so selectedRow returns to -1 and copy and
				// update stay disabled until the next row click.
				selectedRow = -1;
				employeeSpread_Sheet.RowCount = 0;

				//検索条件のリストを取得する
				this.GetConditionsList();

				//ソート条件を取得する
				IList<String> orders = this.GetOrderList();

				//スタッフ情報を取得する
				IList<Employee> employees = employeeDao.GetFullEmployeeList();

				// On a DAO error the sheet stays empty, since RowCount was already set to 0 above.
				if (employeeDao.IsError())
				{
					//エラーが発生しなかった場合は、システムエラーを表示する。
					if (!SearchError(employeeDao))
					{
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}

					// Returning inside try still runs EndCommunication in the finally block.
					return;
				}

				//表示項目のデータを取得する
				EmployeeFieldList fieldList = new EmployeeFieldList();
				// The field configuration is read again here rather than taken from
				// NewEmployeeSpread, so both must walk the same keys in the same order for values
				// to land under the right headers.
				fieldList.InitializeFieldTableList();
				HashtableList fieldTableList = fieldList.FieldTableList;
				IList<String> configCols = fieldList.GetConfigCols();

				//取得したスタッフ情報をスプレッドに表示する
				Int32 row = 0;
				foreach (Employee employee in employees)
				{
					employeeSpread_Sheet.RowCount += 1;
					// Text color depends on whether the employee is active.
					employeeSpread_Sheet.Rows[row].ForeColor = SalonFactoryCommon.Colors.TextColor(employee.ActiveKind.IsActive());
					// Storing the Employee in the row header Tag is what lets GetSelectedEmployee
					// return it after a click.
					employeeSpread_Sheet.RowHeader.Cells[row, 0].Tag = employee;

					//常に表示
					//コード
					employeeSpread_Sheet.Cells[row, 0].Value = GetEmployeeValue("ECode", employee);

					Int32 column = 1;

					//表示項目
					foreach (String col in configCols)
					{
						// The same ContainsKey filter as NewEmployeeSpread keeps column positions
						// aligned: a key skipped there is skipped here.
						if (fieldTableList.ContainsKey(col))
						{
							employeeSpread_Sheet.Cells[row, column].Value = GetEmployeeValue(col, employee);
							column++;
						}
					}

					//常に表示
					//使用状況
					employeeSpread_Sheet.Cells[row, column].Value = GetEmployeeValue("Act", employee);

					row++;
				}
			}
			finally
			{
				EndCommunication();
			}
		}

		/// <summary>
		/// SQLに使用する条件のリストを生成する
		/// </summary>
		/// <returns>{カラム名、値}が入ったリスト</returns>
		private IList<String>[] GetConditionsList()
		{
			// Builds a pair of empty lists, field names at index 0 and values at index 1.
			IList<String> fields = new List<String>();
			IList<String> values = new List<String>();

			return new IList<String>[] { fields, values };
		}

		/// <summary>
		/// ソートする項目のリストを生成する
		/// </summary>
		/// <returns>ソートする項目のリスト</returns>
		private IList<String> GetOrderList()
		{
			//SpreadのSortメソッドでソートがかかるので、ソート機能は使用しない
			return new List<String>();
		}

		/// <summary>
		/// スタッフの項目の値を取得する
		/// </summary>
		/// <param name="col">カラム</param>
		/// <param name="employee">スタッフ</param>
		/// <returns>スタッフの項目の値</returns>
		private String GetEmployeeValue(String col, Employee employee)
		{
			// Maps a column key to its display text; the keys are the same strings
			// NewEmployeeSpread and AddField use.
			switch (col)
			{
				case "ECode":
					return employee.EmployeeCode;
				case "EmpKind":
					return employee.EmployeeKind.Name;
				case "Name":
					return employee.Name.ToString();
				case "Kana":
					return employee.KanaName.ToString();
				case "Sex":
					return employee.SexKind.Name;
				case "Birth":
					return DateUtil.ParseDateString(employee.Birthday);
				case "Age":
					return DateUtil.GetAgeString(employee.Birthday);
				case "AddNo":
					return employee.Address.Number.ToString();
				case "Add":
					return employee.Address.GetMiddleAddressName();
				case "Tel":
					return employee.Tel.ToString();
				case "Cel":
					return employee.Cellular.ToString();
				case "Email":
					return employee.Mail.ToString();
				case "Designate":
					return employee.DesignateKind.Mark;
				case "RsvPossible":
					// A count of 3 becomes 3件.
					return employee.ReservePossibleNumber + "件";
				case "Enter":
					return DateUtil.ParseDateString(employee.EnterDate);
				case "Work":
					// If WorkTime prints as 10:00 and LeaveTime as 19:00, the text is 10:00 ～
					// 19:00.
					return employee.WorkTime + " ～ " + employee.LeaveTime;
				case "Remark":
					return employee.Remark;
				case "Act":
					return employee.ActiveKind.Mark;
			}

			// An unknown key yields null, which leaves the cell blank.
			return null;
		}

		/// <summary>
		/// Initialize hides both schedule buttons once it succeeds; each handler opens its schedule
		/// form as a modal dialog.
		/// </summary>
		private void buttonSS1_Click(object sender, EventArgs e)
		{
			ScheduleListForm dlg = new ScheduleListForm();

			dlg.ShowDialog();
		}

		private void buttonSS2_Click(object sender, EventArgs e)
		{
			ScheduleForm dlg = new ScheduleForm();

			dlg.ShowDialog();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only when disposing managed resources, before
			// the base form disposes itself.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeSearchForm));
			this.newButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.copyButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
			this.fieldButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
			this.employeeSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
			this.employeeSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.buttonSS1 = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.buttonSS2 = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			((System.ComponentModel.ISupportInitialize)(this.newButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeeSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeeSpread_Sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS2)).BeginInit();
			this.SuspendLayout();
			// 
			// newButton
			// 
			this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.newButton.ForeImage = null;
			this.newButton.Location = new System.Drawing.Point(268, 12);
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size(140, 32);
			this.newButton.TabIndex = 1;
			this.newButton.Text = "新しいスタッフの登録";
			this.newButton.Click += new System.EventHandler(this.newButton_Click);
			// 
			// copyButton
			// 
			this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.copyButton.ForeImage = null;
			this.copyButton.Location = new System.Drawing.Point(412, 12);
			this.copyButton.Name = "copyButton";
			this.copyButton.Size = new System.Drawing.Size(140, 32);
			this.copyButton.TabIndex = 2;
			this.copyButton.Text = "コピーして登録";
			this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
			// 
			// updateButton
			// 
			this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updateButton.ForeImage = null;
			this.updateButton.Location = new System.Drawing.Point(556, 12);
			this.updateButton.Name = "updateButton";
			this.updateButton.Size = new System.Drawing.Size(140, 32);
			this.updateButton.TabIndex = 3;
			this.updateButton.Text = "スタッフの変更";
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// defaultMenu
			// 
			this.defaultMenu.ActiveControl = null;
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(709, 80);
			this.defaultMenu.TabIndex = 0;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.exportButton);
			this.frame1.Controls.Add(this.fieldButton);
			this.frame1.Controls.Add(this.title1);
			this.frame1.Controls.Add(this.employeeSpread);
			this.frame1.Location = new System.Drawing.Point(12, 83);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(685, 409);
			this.frame1.TabIndex = 4;
			// 
			// exportButton
			// 
			this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.exportButton.ForeImage = null;
			this.exportButton.IsAvailable = false;
			this.exportButton.Location = new System.Drawing.Point(411, 22);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(120, 32);
			this.exportButton.Space = 6;
			this.exportButton.TabIndex = 3;
			this.exportButton.Text = "CSVファイル出力";
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// fieldButton
			// 
			this.fieldButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fieldButton.ForeImage = null;
			this.fieldButton.Location = new System.Drawing.Point(534, 22);
			this.fieldButton.Name = "fieldButton";
			this.fieldButton.Size = new System.Drawing.Size(120, 32);
			this.fieldButton.TabIndex = 0;
			this.fieldButton.Text = "表示項目の選択";
			this.fieldButton.Click += new System.EventHandler(this.fieldButton_Click);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(30, 22);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(140, 26);
			this.title1.TabIndex = 2;
			this.title1.TabStop = false;
			this.title1.Text = "スタッフの編集";
			this.title1.TitleImage = Properties.Resources.EmployeeIcon;
			// 
			// employeeSpread
			// 
			this.employeeSpread.AccessibleDescription = "employeeSpread, Sheet1, Row 0, Column 0, ";
			this.employeeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.employeeSpread.BackColor = System.Drawing.Color.White;
			this.employeeSpread.Location = new System.Drawing.Point(30, 62);
			this.employeeSpread.Name = "employeeSpread";
			this.employeeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.employeeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {this.employeeSpread_Sheet});
			this.employeeSpread.Size = new System.Drawing.Size(623, 313);
			this.employeeSpread.TabIndex = 1;
			// 
			// employeeSpread_Sheet
			// 
			this.employeeSpread_Sheet.Reset();
			this.employeeSpread_Sheet.SheetName = "Sheet1";
			// 
			// buttonSS1
			// 
			this.buttonSS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSS1.Location = new System.Drawing.Point(539, 50);
			this.buttonSS1.Name = "buttonSS1";
			this.buttonSS1.Size = new System.Drawing.Size(84, 20);
			this.buttonSS1.TabIndex = 5;
			this.buttonSS1.Text = "旧スケジュール";
			this.buttonSS1.Click += new System.EventHandler(this.buttonSS1_Click);
			// 
			// buttonSS2
			// 
			this.buttonSS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSS2.Location = new System.Drawing.Point(631, 50);
			this.buttonSS2.Name = "buttonSS2";
			this.buttonSS2.Size = new System.Drawing.Size(65, 20);
			this.buttonSS2.TabIndex = 6;
			this.buttonSS2.Text = "スケジュール";
			this.buttonSS2.Click += new System.EventHandler(this.buttonSS2_Click);
			// 
			// EmployeeSearchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(709, 504);
			this.Controls.Add(this.buttonSS2);
			this.Controls.Add(this.buttonSS1);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.updateButton);
			this.Controls.Add(this.copyButton);
			this.Controls.Add(this.newButton);
			this.Controls.Add(this.defaultMenu);
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "EmployeeSearchForm";
			this.Text = "スタッフの編集";
			((System.ComponentModel.ISupportInitialize)(this.newButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeeSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeeSpread_Sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
