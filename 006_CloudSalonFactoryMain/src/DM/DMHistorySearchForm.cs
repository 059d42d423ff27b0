/*
 * Shows a searchable, paged list of DM history records in a spreadsheet grid and opens a detail
 * dialog for the chosen row. The constructor builds the grid, fills the creator filter, applies
 * the requested DM-kind preset and runs a first search. SetSpreadCols picks the visible columns
 * and, through AddField, fills the select and receive field lists that Search hands to the DAO
 * along with the filters from GetConditionsList and the offset and page size of the bottom page
 * control. ShowSlipList writes one row per record and keeps the record in the row's Tag, where
 * clicks and the detail dialog find it. The two page controls keep each other's page and page
 * range in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.Data.DTO;

using SRes = Cloud.SalonFactory.Main.Properties.Resources;
using SUtil = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon;
using CRes = Cloud.SalonFactory.Client.Sys.ResourceManager;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.ComponentModel;

namespace Cloud.SalonFactory.Main.DM {
	public partial class DMHistorySearchForm : SalonFactoryFormBase {

		/// <summary>
		/// Preset for the DM-kind check list, applied once in Initialize: All checks every kind,
		/// EmailAll checks the email kinds, and None leaves the list as it is.
		/// </summary>
		public enum DMKindType {
			None,
			All,
			EmailAll
		};

		/// <summary>
		/// Index of the highlighted grid row, or -1 when no row is selected; ShowSlipList resets it
		/// on every redraw.
		/// </summary>
		int selectedRow = -1;
		DMHistoryDao dmHistoryDao = DMHistoryDao.Create();
		/// <summary>
		/// Select expressions and the matching names to read back, both filled by AddField for the
		/// visible columns and passed to every GetList call.
		/// </summary>
		IList<string> sqlFieldList;
		IList<string> receiveFieldList;

		SpreadCellButton cellButton;


		/// <summary>
		/// InitializeComponent must run first, because Initialize works on the controls it creates.
		/// </summary>
		public DMHistorySearchForm( DMKindType dmKindType )
			: base() {

			InitializeComponent();
			Initialize( dmKindType );

		}


		/// <summary>
		/// Order matters here: the columns and field lists are built by SetSpreadCols before the
		/// first Search, which needs them.
		/// </summary>
		private void Initialize( DMKindType dmKindType ) {

			this.SuspendLayout();

			this.Text = "ＤＭ履歴一覧";
			InitializeForm( this.Text );
			InitializeSpread( spread );

			DesignSpread();

            title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

			sqlFieldList = new List<string>();
			receiveFieldList = new List<string>();

			// ComboBox
			EmployeeDao employeeDao = EmployeeDao.Create();
			IList<Employee> empList = employeeDao.GetActiveEmployeeList();
			// If loading the employees failed, initialization stops at this point.
			if( CheckInitializeError( employeeDao ) ) return;

			IList<Employee> newEmpList = new List<Employee>();
			// A placeholder employee with an empty code heads the list as "all"; an empty selected
			// value makes GetConditionsList add no creator filter.
			Employee emp = new Employee();
			emp.EmployeeCode = "";
			emp.Name.Surname = "すべて";
			newEmpList.Add( emp );
			// Clones go into the combo box, so it does not hold the list's own Employee objects.
			foreach( Employee e in empList ) newEmpList.Add( e.Clone() );

			employeeComboBox.DataSource = newEmpList;

			cellButton = new SpreadCellButton( spread );
			cellButton.AddItem( SpreadCellButton.ButtonType.Edit );

			countLabel.ForeColor = SUtil.FORE_COLOR_RED;
			countTitleLabel.ForeColor = SUtil.FORE_COLOR_RED;
			// The search starts with today as both ends of a single-day range.
			dateRangeControl.SetDate( System.DateTime.Today, System.DateTime.Today );
			dateRangeControl.SetRangeKind( DRangeKind.Only );

			switch( dmKindType ) {
				case DMKindType.All:		dmKindCheckList1.AllCheck( true );		break;
				case DMKindType.EmailAll:	dmKindCheckList1.AllEmailCheck( true );	break;
			}

			detailButton.Enabled = false;
			SetSpreadCols();

			// The first search runs at load, so the grid opens filled; a DAO error from it is
			// reported through CheckInitializeError.
			Search( false );

			if( CheckInitializeError( dmHistoryDao ) ) return;

			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private void DesignSpread() {
			spread.About = "2.5.2012.2005";
			spread.AccessibleDescription = "spead, Sheet1, Row 0, Column 0, ";
			spread.Anchor = ( (System.Windows.Forms.AnchorStyles) (
				( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right ) );
			spread.BackColor = System.Drawing.Color.White;
			spread.Name = "srpead";
			spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			spread.Sheets.AddRange( new FarPoint.Win.Spread.SheetView[] { this.spread_Sheet } );
			spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			spread.TabIndex = 13;
			TipAppearance tipApp1 = new TipAppearance();
			tipApp1.BackColor = System.Drawing.SystemColors.Info;
			tipApp1.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
			tipApp1.ForeColor = System.Drawing.SystemColors.InfoText;
			spread.TextTipAppearance = tipApp1;
			spread.CellClick += new CellClickEventHandler( spread_CellClick );
			spread.CellDoubleClick += new CellClickEventHandler( spread_CellDoubleClick );
			spread_Sheet.SheetName = "Sheet1";
			spread_Sheet.ColumnCount = 0;
			spread_Sheet.RowCount = 0;
			spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
		
			// Makes viewport 1 the active one.
			spread.SetActiveViewport( 0, 1, 0 );
		}

		/// <summary>
		/// The columns are rebuilt from scratch, so the field lists are emptied too; otherwise they
		/// would keep fields from hidden columns and collect duplicates.
		/// </summary>
		private void SetSpreadCols() {

			sqlFieldList = new List<string>();
			receiveFieldList = new List<string>();

			DMHistoryFieldList fl = new DMHistoryFieldList();
			fl.InitializeFieldTableList();
			HashtableList flTable = fl.FieldTableList;

			IList<string> allColNameList = fl.GetConfigCols();
			spread_Sheet.ColumnCount = 0;
			int count = 0;
			// Configured names with no entry in the field table are skipped, and count stays
			// dense: with configured names A, X, B where X is absent, A goes to column 0 and B to
			// column 1.
			foreach( string colName in allColNameList ) {
				if( flTable.ContainsKey( colName ) ) {
					spread_Sheet.ColumnCount += 1;
					AddField( count, colName );
					count ++;
				}
			}

			// 編集
			spread_Sheet.ColumnCount += 1;
			// The edit column always comes last, at index count; spread_CellClick and ShowSlipList
			// both find it in that position.
			spread_Sheet.ColumnHeader.Cells.Get( 0, count ).Value = "編集";
			spread_Sheet.Columns.Get( count ).Label = "編集";
			spread_Sheet.Columns.Get( count ).CellType = new ImageCellType();
			spread_Sheet.Columns.Get( count ).Locked = true;
			spread_Sheet.Columns.Get( count ).Width = 40f;
			spread_Sheet.Columns.Get( count ).Resizable = false;
		}

		private void Search( bool initialize ) {

			string[] conditions = dmKindCheckList1.GetConditionSql();
			// When no DM kind is checked, both condition strings are empty, so a tooltip points at
			// the check list and no query is sent.
			if( conditions[ 0 ] == "" && conditions[ 1 ] == "" ) {
				ShowInputErrorSelectToolTip( "ＤＭ区分", dmKindCheckList1 );
				return;
			}

			IList<string>[] conditionsList = GetConditionsList( conditions );
			IList<string> orderList = GetOrderList();

			BeginCommunication();
			try {

				// The page window comes only from pageControl2; pageControl1 just mirrors it.
				IList<DMHistory> list = dmHistoryDao.GetList( sqlFieldList, conditionsList, orderList, receiveFieldList, pageControl2.OffSet, pageControl2.DisplayCount );

				// A null list means the query failed; SearchError reports a known DAO error, and
				// otherwise a generic message is shown.
				if( list == null ) {
					if( !SearchError( dmHistoryDao ) ) SUtil.MessageError( "予期せぬエラーが発生しました。" );
					return;
				}

				// When the selected page starts at or beyond the total, it steps back one page
				// without redrawing: with 100 per page, page 3 and 200 records, 100 × 2 = 200 ≥
				// 200, so the page becomes 2.
				if( pageControl2.DisplayCount * ( pageControl2.SelectedPageNumber - 1 ) >= dmHistoryDao.MaxCount ) {
					pageControl2.SelectedPageNumber --;
					return;
				}
				else {
					// The total sets the bottom control's page count, which is then copied to the
					// top control.
					pageControl2.RecordCount = dmHistoryDao.MaxCount;
					pageControl1.MaxPageCount = pageControl2.MaxPageCount;
				}

				countLabel.Text = pageControl2.GetDisplayRangeText();

				ShowSlipList( list );

				} finally {
				EndCommunication();
			}
		}

		private void ShowSlipList( IList<DMHistory> historyList ) {

			// The grid, the selection and the detail button are cleared before the empty check, so
			// an empty result leaves an empty grid with nothing selected.
			spread_Sheet.RowCount = 0;
			selectedRow = -1;
			detailButton.Enabled = false;

			if( historyList == null || historyList.Count == 0 ) return;

			// This is always 0, since the row count was just cleared.
			int firstRow = spread_Sheet.RowCount;

			int rowIndex = firstRow;
			IList<string> allColNameList = FieldForm.GetListedConfigCols( new DMHistoryFieldList() );

			spread.SuspendLayout();

			foreach( DMHistory slip in historyList ) {

				spread_Sheet.RowCount ++;

				spread_Sheet.Rows[ rowIndex ].Tag = slip;

				// The loop runs one step past the last data column so that j == Count lands on the
				// edit column.
				for( int j = 0; j <= allColNameList.Count; j++ ) {

					object colValue = "";
					if( j == allColNameList.Count ) {
						// 編集
						cellButton.SetButton( rowIndex, j, "ED" );
						continue;
					}

					// The cell index j follows allColNameList, which is filtered by the field table
					// in the same way as the column order built in SetSpreadCols.
					switch( allColNameList[ j ].ToString() ) {
						case "HistroyNumber":
							colValue = slip.DMHistoryNumber;
							break;
						case "DMKind":		// ＤＭ区分
							colValue = slip.GetDMKindName();
							break;
						case "SendDate":	// 送信日時
							// Unset dates equal SUtil.NULL_DATE and stay blank; SendDate and
							// S_Datetime both show the email send start time.
							if( slip.EmailSendStartDatetime != SUtil.NULL_DATE ) {
								colValue = slip.EmailSendStartDatetime.ToString( "yyyy/MM/dd HH:mm:ss" );
							}
							break;
						case "PrintDate":	// 印刷日時
							if( slip.PrintDatetime != SUtil.NULL_DATE ) {
								colValue = slip.PrintDatetime.ToString( "yyyy/MM/dd HH:mm:ss" );
							}
							break;
						case "Employee":	colValue = slip.Employee.Name;		break;
						case "Count":		colValue = slip.Count;				break;
						case "Overview":	colValue = slip.Overview;			break;
						case "S_Datetime":	// メール送信開始日時
							if( slip.EmailSendStartDatetime != SUtil.NULL_DATE ) {
								colValue = slip.EmailSendStartDatetime.ToString( "yyyy/MM/dd HH:mm:ss" );
							}
							break;
						case "E_Datetime":	// メール送信終了日時
							if( slip.EmailSendEndDatetime != SUtil.NULL_DATE ) {
								colValue = slip.EmailSendEndDatetime.ToString( "yyyy/MM/dd HH:mm:ss" );
							}
							break;
					}
					spread_Sheet.Cells[ rowIndex, j ].Value = colValue;
				}

				rowIndex++;
			}
			// The header cell of the first row spans every row just added.
			spread_Sheet.RowHeader.Cells.Get( firstRow, 0 ).RowSpan = rowIndex - firstRow;

			spread.ResumeLayout( true );
		}

		/// <summary>
		/// Sets the header and cell style of column index and adds the SQL expressions and receive
		/// names the column needs; "HistroyNumber" adds no field.
		/// </summary>
		private void AddField( int index, string col ) {
			switch( col ) {
				case "HistroyNumber":	// 履歴番号
					SetColumnProperty( index, "履歴番号", 70, CellHorizontalAlignment.Center );
					break;
				case "DMKind":			// ＤＭ区分
					SetColumnProperty( index, "DM区分", 180, CellHorizontalAlignment.Left );
					sqlFieldList.Add( "DMH.DMKind, DMH.DMEmailKind" );
					receiveFieldList.Add( "DMKind" );
					receiveFieldList.Add( "DMEmailKind" );
					break;
				case "PrintDate":		// 印刷日時
					SetColumnProperty( index, "印刷日時", 150, CellHorizontalAlignment.Center );
					sqlFieldList.Add( "DMH.PrintDatetime" );
					receiveFieldList.Add( "PrintDatetime" );
					break;
				case "Employee":		// 作成者
					SetColumnProperty( index, "作成者", 100, CellHorizontalAlignment.Left );
					sqlFieldList.Add( "DMH.EmployeeCode, EMP.NameS as NameS, EMP.NameF as NameF" );
					receiveFieldList.Add( "EmployeeCode" );
					receiveFieldList.Add( "NameS" );
					receiveFieldList.Add( "NameF" );
					break;
				case "Count":			// 件数
					SetColumnProperty( index, "件数", 70, CellHorizontalAlignment.Right );
					sqlFieldList.Add( "DMD.Count" );
					receiveFieldList.Add( "Count" );
					break;
				case "Overview":		// DMメモ
					SetColumnProperty( index, "DMメモ", 150, CellHorizontalAlignment.Left );
					sqlFieldList.Add( "DMH.Overview" );
					receiveFieldList.Add( "Overview" );
					break;
				case "SendDate":		// 送信日時
				case "S_Datetime":		// メール送信開始日時
					if( col == "SendDate" ) {
						SetColumnProperty( index, "送信日時", 150, CellHorizontalAlignment.Center );
					}
					else {
						SetColumnProperty( index, "メール送信開始日時", 150, CellHorizontalAlignment.Center );
					}

					// SendDate and S_Datetime share EmailSendStartDatetime, so when both columns
					// are shown the field is added only once.
					if( !sqlFieldList.Contains( "DMH.EmailSendStartDatetime" ) ) {
						sqlFieldList.Add( "DMH.EmailSendStartDatetime" );
					}
					if( !receiveFieldList.Contains( "EmailSendStartDatetime" ) ) {
						receiveFieldList.Add( "EmailSendStartDatetime" );
					}
					break;
				case "E_Datetime":		// メール送信終了日時
					SetColumnProperty( index, "メール送信終了日時", 150, CellHorizontalAlignment.Center );
					
					if( !sqlFieldList.Contains( "DMH.EmailSendEndDatetime" ) ) {
						sqlFieldList.Add( "DMH.EmailSendEndDatetime" );
					}
					if( !receiveFieldList.Contains( "EmailSendEndDatetime" ) ) {
						receiveFieldList.Add( "EmailSendEndDatetime" );
					}
					break;
			}
		}

		/// <summary>
		/// Plain text cells are the default type.
		/// </summary>
		private void SetColumnProperty( int index, string colName, float width, CellHorizontalAlignment align ) {
			SetColumnProperty( index, colName, width, align, new TextCellType() );
		}
		private void SetColumnProperty( int index, string colName, float width, CellHorizontalAlignment align, ICellType cellType ) {
			spread_Sheet.ColumnHeader.Cells.Get( 0, index ).Value = colName;
			spread_Sheet.Columns.Get( index ).Label = colName;
			spread_Sheet.Columns.Get( index ).CellType = cellType;
			// A positive width is applied, zero hides the column, and a negative width keeps the
			// default; every column is locked against editing.
			if( width > 0 ) {
				spread_Sheet.Columns.Get( index ).Width = width;
			}
			else if( width == 0 ) {
				spread_Sheet.Columns.Get( index ).Visible = false;
			}
			spread_Sheet.Columns.Get( index ).HorizontalAlignment = align;
			spread_Sheet.Columns.Get( index ).Locked = true;
		}
		/// <summary>
		/// Returns two lists: the filters to combine, and filters to add when narrowing with AND,
		/// which is left empty here.
		/// </summary>
		private IList<string>[] GetConditionsList( IList<string> conditions ) {

			// sqlFilterList, sqlAndFilterList
			IList<string> sqlFilterList = new List<string>();
			IList<string> sqlAndFilterList = new List<string>(); // ANDで絞り込んだ場合に付与したいフィルター

			DateRange drange = dateRangeControl.GetDateRange();

			/* ********** ＤＭ区分 ********** */

			sqlFilterList.Add( dmHistoryDao.GetDMKindSql( conditions[ 0 ], conditions[ 1 ] ) );

			/* ********** 日時 ********** */

			sqlFilterList.Add( dmHistoryDao.GetRangeKindConditionSql( drange ).ToString() );

			/* ********** 担当者コード ********** */

			if( employeeComboBox.SelectedValue.ToString() != "" ) {
				// Single quotes in the code are doubled before it goes into the SQL string
				// literal.
				sqlFilterList.Add( "DMH.EmployeeCode = '" + employeeComboBox.SelectedValue.ToString().Replace( "'", "''" ) + "' " );
			}

			return new IList<string>[] { sqlFilterList, sqlAndFilterList };
		}

		/// <summary>
		/// Rows always come back ordered by history number.
		/// </summary>
		private IList<string> GetOrderList() {
			IList<string> orderList = new List<string>();
			orderList.Add( "DMH.DMHistoryNumber" );

			return orderList;
		}

		private void ShowDetailForm() {

			// The record comes from the Tag that ShowSlipList set on the row; with no selection or
			// no record, nothing opens.
			DMHistory dmHistory = selectedRow == -1 ? null : spread_Sheet.Rows[ selectedRow ].Tag as DMHistory;
			if( dmHistory == null ) return;

			BeginInitialize();
			try {

				// The dialog gets a clone, not the object stored in the grid row.
				DMHistoryDetailForm form = new DMHistoryDetailForm( dmHistory.Clone() );
				if( form.IsInitializeError() ) return;

				form.ShowDialog();

				// DM availability is read again once the dialog closes, and the list is searched
				// again unless the dialog ended with Cancel.
				title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

				if( form.Result == DetailResult.Cancel ) return;

				Search( false );

				} finally {
				EndInitialize();
			}
		}

		private void defaultMenu1_MenuClick( object sender, MenuClickEventArgs e ) {
			switch( e.Id ) {
				// Only the "CL" menu id is handled; it closes the form.
				case "CL":	this.Close();		break;
			}
		}

		private void detailButton_Click( object sender, EventArgs e ) {
			ShowDetailForm();
		}

		private void searchButton_Click( object sender, EventArgs e ) {
			Search( false );
		}

		private void displaySettingButton_Click( object sender, EventArgs e ) {
			BeginInitialize();
			try {

				FieldForm fieldForm = new FieldForm( new DMHistoryFieldList() );
				fieldForm.ShowDialog();
				// Only an Updated result rebuilds the columns and field lists and runs the search
				// again, so the new layout is filled.
				if( fieldForm.Result == DetailResult.Updated ) {
					SetSpreadCols();
					Search( false );
				}

			} finally {
				EndInitialize();
			}
		}

		private void spread_CellClick( object sender, CellClickEventArgs e ) {
			// Clicks on header cells neither select a row nor open anything.
			if( e.RowHeader || e.ColumnHeader ) {
				return;
			}

			// 行変更時のみ
			if( selectedRow != e.Row ) {
				// Only the old row goes back to the unselected color before the new row is
				// highlighted, so at most one row is highlighted.
				if( selectedRow >= 0 ) {
					spread_Sheet.Rows[ selectedRow ].BackColor = SUtil.Colors.CellUnSelected;
				}
				selectedRow = e.Row;
				spread_Sheet.Rows[ selectedRow ].BackColor = SUtil.Colors.Slip_CellSelected;

				detailButton.Enabled = true;

			}
			// 編集
			if( e.Column == spread_Sheet.ColumnCount - 1 ) {
				ShowDetailForm();
			}
		}

		private void spread_CellDoubleClick( object sender, CellClickEventArgs e ) {
			// The preceding single click has already set selectedRow, so the dialog opens for the
			// row just clicked.
			if( e.RowHeader || e.ColumnHeader || selectedRow == -1 ) {
				return;
			}

			ShowDetailForm();
		}


		/// <summary>
		/// Only pageControl2 shows the page-size control; a new size is copied to the top control,
		/// which goes back to page 1.
		/// </summary>
		private void pageControl2_DisplayCountChanged( object sender, EventArgs e ) {
			pageControl1.MaxPageCount = pageControl2.MaxPageCount;
			pageControl1.DisplayCount = pageControl2.DisplayCount;
			pageControl1.SelectedPageNumber = 1;
		}

		/// <summary>
		/// Both controls use this handler: the other control takes the new page, and then the
		/// search runs for it.
		/// </summary>
		private void pageControl2_PageChanged( object sender, EventArgs e ) {
			if( (sender as Cloud.SalonFactory.Client.Controls.PageControl ) == pageControl1 ) {
				pageControl2.SetSelectedPage( pageControl1.SelectedPageNumber );
			}
			else {
				pageControl1.SetSelectedPage( pageControl2.SelectedPageNumber );
			}
			Search( false );
		}

		/// <summary>
		/// The first page shown in the pager range is copied to the other control; no search is
		/// run.
		/// </summary>
		private void pageControl2_PageRangeChanged( object sender, EventArgs e ) {
			if( ( sender as Cloud.SalonFactory.Client.Controls.PageControl ) == pageControl1 ) {
				pageControl2.StartPage = pageControl1.StartPage;
			}
			else {
				pageControl1.StartPage = pageControl2.StartPage;
			}
		}

	}
}
