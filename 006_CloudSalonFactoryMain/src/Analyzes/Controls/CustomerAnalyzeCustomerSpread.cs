/*
 * Shows customer rows from an analysis query in a FarPoint spreadsheet, and builds the SQL field
 * list, receive-field list and ORDER BY list an owner needs to fetch those rows. The columns,
 * their order and each column's sort state come from the user's configuration. An owner calls
 * Desinate once, then SetColumns, which rebuilds the columns from CustomerAnalyzeFieldList,
 * redraws the sort marks and raises ValueChanged; the owner then fetches data and passes it to
 * SetCustomers. Header clicks, page moves on either pager and the two buttons change state held in
 * ResourceManager.UserConfig.ComingAnalyze.Sort or in the pagers, then raise ValueChanged,
 * directly or through SetColumns, so the owner can refetch. Each row-0 header cell keeps an
 * object[] of display name, column key and a HashtableList of sort key to SortKind, while hidden
 * header row 1 collects sort-order numbers, and SetColumns always adds one last column for the
 * customer-detail button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Main.Analyzes;
using Cloud.SalonFactory.Main.Customers;
using FarPoint.Win.Spread.Model;
using static Cloud.SalonFactory.Client.Sys.UserConfig;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	/// <summary>
	/// 来店来店者分析の顧客情報のスプレッドです
	/// </summary>
	public partial class CustomerAnalyzeCustomerSpread : UserControl
	{
		/// <summary>
		/// <see cref="CustomerAnalyzeCustomerSpread"/>クラスのインスタンスを初期化する
		/// </summary>
		public CustomerAnalyzeCustomerSpread()
		{
			// The designer only creates the controls; spread styling, click handlers and the cell
			// button are set up later in Desinate.
			InitializeComponent();
		}

		#region イベント

		/// <summary>
		/// ページ移動、レコード数の変更等でデータが再取得された場合に発生します
		/// </summary>
		public event EventHandler ValueChanged;

		#endregion

		#region メンバ変数

		/// <summary>
		/// Created in Desinate and used by SetCustomers to place the detail button, so Desinate
		/// must run before any rows are set.
		/// </summary>
		private SpreadCellButton cellButton;	//スプレッド上にボタンを配置するためのクラス
		/// <summary>
		/// Rebuilt by SetColumns with one SQL select fragment per shown column, in column order;
		/// some entries hold several comma-separated columns.
		/// </summary>
		private IList<string> sqlFieldList;		//SQLのフィールドリスト
		/// <summary>
		/// Rebuilt together with sqlFieldList and holds result column names, so one SQL entry can
		/// add several names (Birth adds four).
		/// </summary>
		private IList<string> receiveFieldList;	//受け取るフィールドリスト
		/// <summary>
		/// Index of the highlighted data row, or -1 when none; reset whenever the rows are
		/// replaced.
		/// </summary>
		private int selectedRow = -1;			//選択根状態の行番号
		#endregion

		/// <summary>
		/// スプレッドの初期化を行います
		/// </summary>
		public void Desinate()
		{
			// Tooltip style for text tips: system info colors and MS UI Gothic 9pt.
			FarPoint.Win.Spread.TipAppearance m_tiApp = new FarPoint.Win.Spread.TipAppearance();
			spread.About = "2.5.2012.2005";
			spread.AccessibleDescription = "spread, Sheet1";
			spread.BackColor = Color.White;
			spread.Name = "spread";
			spread.RightToLeft = RightToLeft.No;
			spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            spread_Sheet});
			spread.TabIndex = 0;
			m_tiApp.BackColor = SystemColors.Info;
			m_tiApp.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(128)));
			m_tiApp.ForeColor = SystemColors.InfoText;
			spread.TextTipAppearance = m_tiApp;

			// Single clicks drive sorting, row selection and the detail button; double clicks open
			// the detail form.
			spread.CellDoubleClick += new CellClickEventHandler(spread_CellDoubleClick);
			spread.CellClick += new CellClickEventHandler(spread_CellClick);

			// The helper is bound to this spread and registered for the customer-detail button;
			// SetCustomers places it in each row with the "CD" key.
			cellButton = new SpreadCellButton(spread);
			cellButton.AddItem(SpreadCellButton.ButtonType.CustomerDetail);

			spread_Sheet.SheetName = "Sheet1";
			spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Starts empty; SetColumns adds the columns and SetCustomers adds the rows.
			spread_Sheet.ColumnCount = 0;
			spread_Sheet.RowCount = 0;
			// Header row 0 shows titles with sort marks; row 1 is hidden and serves OrderShow as
			// scratch space for each column's sort-order numbers.
			spread_Sheet.ColumnHeader.RowCount = 2;
			spread_Sheet.ColumnHeader.DefaultStyle.CellType = new EmptyCellType();
			spread_Sheet.ColumnHeader.Rows[1].Visible = false;
			spread_Sheet.RowHeader.Columns.Default.Resizable = true;
			// With no row header, e.Column and header cell indexes line up directly with field
			// positions.
			spread_Sheet.RowHeader.Visible = false;
			spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

			spread.SetViewportLeftColumn(0, 0, 14);
			spread.SetActiveViewport(0, 1, 0);

			FarPoint.Win.ComplexBorderSide _lineSide = new FarPoint.Win.ComplexBorderSide(Color.LightGray, 1);
			FarPoint.Win.ComplexBorderSide _fatSide = new FarPoint.Win.ComplexBorderSide(Color.LightGray, 2);
			FarPoint.Win.ComplexBorder _border;
			// The header border pairs 1-pixel and 2-pixel light-gray sides.
			_border = new FarPoint.Win.ComplexBorder(_lineSide, _fatSide, _lineSide, _fatSide);
			spread_Sheet.ColumnHeader.DefaultStyle.BackColor = Color.White;
			spread_Sheet.ColumnHeader.DefaultStyle.Border = _border;
		}

		/// <summary>
		/// スプレッド本体を取得します
		/// </summary>
		public FarPoint.Win.Spread.FpSpread Spread
		{
			// Exposes the control itself so owners can reach its sheets and events directly.
			get { return this.spread; }
		}

		/// <summary>
		/// オフセット値を取得します
		/// </summary>
		public int OffSet
		{
			get
			{
				// The bottom pager is the source for all paging values; the top pager only mirrors
				// it.
				return pageControl2.OffSet;
			}
		}

		/// <summary>
		/// ページあたりの最大行数を取得します
		/// </summary>
		public int DisplayCount
		{
			get
			{
				return pageControl2.DisplayCount;
			}
		}

		/// <summary>
		/// 現在選択中のページを取得/設定します
		/// </summary>
		public int SelectedPageNumber
		{
			get
			{
				return this.pageControl2.SelectedPageNumber;
			}
			set
			{
				// Writes only the bottom pager; pageControl1 is not updated here.
				this.pageControl2.SelectedPageNumber = value;
			}
		}

		/// <summary>
		/// データ件数を取得/設定します
		/// </summary>
		public int RecordCount
		{
			get
			{
				return pageControl2.RecordCount;
			}
			set
			{
				// Only the bottom pager receives the count; call SetMaxPageCount and
				// SetDisplayRangeText afterwards to refresh the top pager and the label.
				pageControl2.RecordCount = value;
			}
		}

		/// <summary>
		/// 表示行数を取得します
		/// </summary>
		public int RowCount
		{
			get
			{
				// Rows on the current page, not the total record count.
				return spread_Sheet.RowCount;
			}
		}

		/// <summary>
		/// SQLのフィールドリストを取得します
		/// </summary>
		public IList<string> SqlFields
		{
			get
			{
				// Null until SetColumns has run once.
				return this.sqlFieldList;
			}
		}

		/// <summary>
		/// 受け取るフィールドリストを取得します
		/// </summary>
		public IList<string> ReceiveFields
		{
			get
			{
				return this.receiveFieldList;
			}
		}

		/// <summary>
		/// ページコントロールの表示範囲の文字列を現在のページコントロールの情報を元にセットします
		/// </summary>
		public void SetDisplayRangeText()
		{
			// The label text comes from the bottom pager, so RecordCount and the page values
			// should be set first.
			this.countLabel.Text = pageControl2.GetDisplayRangeText();
		}

		/// <summary>
		/// 現在のページコントロールの情報を元に最大ページ数をセットします
		/// </summary>
		public void SetMaxPageCount()
		{
			// Copies the bottom pager's page count so both pagers offer the same pages.
			this.pageControl1.MaxPageCount = pageControl2.MaxPageCount;
		}

		/// <summary>
		/// 取得した顧客リストをスプレッドにセットします
		/// </summary>
		/// <param name="list">顧客リスト</param>
		public void SetCustomers(IList<AnalyzeCustomer> list)
		{
			//スプレッドをクリア
			spread_Sheet.RowCount = 0;

			//選択状態をクリア
			selectedRow = -1;

			// A null list leaves the sheet empty with no selection; an empty list ends the same
			// way after the loop.
			if (list == null)
			{
				return;
			}

			//スプレッドに設定済の列名を取得
			CustomerAnalyzeFieldList alterField = new CustomerAnalyzeFieldList();
			// The columns are read again from configuration, so cell positions match the layout
			// from SetColumns only while that configuration is unchanged between the two calls.
			IList<string> colList = alterField.GetConfigCols();

			foreach (AnalyzeCustomer cust in list)
			{
				//行を追加する
				spread_Sheet.RowCount += 1;
				// The row just appended; rows are added one at a time, so customers appear in list
				// order.
				int rowIndex = spread_Sheet.RowCount - 1;

				// Runs one step past the last field: position colList.Count is the extra detail
				// column that SetColumns adds at the end.
				for (int colIndex = 0; colIndex <= colList.Count; colIndex++)
				{
					if (colIndex == colList.Count)
					{
						//選択ボタンをセット
						cellButton.SetButton(rowIndex, colIndex, "CD");
						continue;
					}

					// Unknown keys leave the cell empty. Example: a configuration of
					// ["Name","Sex"] fills column 0 with the name and column 1 with the sex name,
					// and puts the button in column 2.
					switch (colList[colIndex])
					{
						case "CCode":			//顧客コード
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.CustomerCode;
							break;
						case "MCode":			//会員コード
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.MemberCode;
							break;
						case "Name":			//顧客名
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.Name.ToString();
							break;
						case "Kana":			//顧客名かな
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.KanaName.ToString();
							break;
						case "Sex":				//性別
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.SexKind.Name;
							break;
						case "Birth":			//誕生日
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.Birthday.ToString();
							break;
						case "LastDate":		//最終来店日
							// NULL_DATE means no date and is shown blank; any other value is
							// formatted as year/month/day.
							spread_Sheet.Cells[rowIndex, colIndex].Value = (cust.LastComingDate == SalonFactoryCommon.NULL_DATE) ? "" : cust.LastComingDate.ToString("yyyy/MM/dd");
							break;
						case "AgainDate":		//再来店日
							spread_Sheet.Cells[rowIndex, colIndex].Value = (cust.AgainDate == SalonFactoryCommon.NULL_DATE) ? "" : cust.AgainDate.ToString("yyyy/MM/dd");
							break;
						case "IsAgain":			//再来店有無
							// The flag is shown as あり (yes) or なし (no).
							spread_Sheet.Cells[rowIndex, colIndex].Value = (cust.IsAgain) ? "あり" : "なし";
							break;
						case "TotalPrice":		//総購入金額
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.TotalPrice;
							break;
						case "AveragePrice":	//一回平均購入金額
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.AveragePrice;
							break;
						case "ComingCount":		//来店回数
							spread_Sheet.Cells[rowIndex, colIndex].Value = cust.ComingCount;
							break;
					}
				}
				// The row Tag keeps the whole customer so selection, the detail form and
				// GetCustomerCodeList can read it back without parsing cells.
				spread_Sheet.Rows[rowIndex].Tag = cust;
			}
		}

		/// <summary>
		/// スプレッドの表題、表示列を設定します
		/// </summary>
		public void SetColumns()
		{
			//列数を０に
			spread_Sheet.ColumnCount = 0;

			//sql用フィールドリストを初期化
			sqlFieldList = new List<string>();
			// Both lists are replaced rather than cleared, so lists handed out earlier through
			// SqlFields and ReceiveFields keep their old contents.
			receiveFieldList = new List<string>();

			//フィールドリストを初期化
			CustomerAnalyzeFieldList alterField = new CustomerAnalyzeFieldList();
			// Loads the table of known field keys; configured keys missing from it get no
			// spreadsheet column.
			alterField.InitializeFieldTableList();
			HashtableList fieldTableList = alterField.FieldTableList;

			//表示項目列を取得
			IList<string> colList = alterField.GetConfigCols();

			//列数カウント
			spread_Sheet.ColumnCount = 0;
			// index counts only accepted columns, so column positions stay contiguous even when a
			// configured key is skipped.
			int index = 0;
			foreach (string col in colList)
			{
				if (fieldTableList.ContainsKey(col))
				{
					//列数を１つ増やす
					spread_Sheet.ColumnCount += 1;
					// The column count grows before AddField, so the column at index already
					// exists when it is styled.
					AddField(index, col);
					index++;
				}
			}
			// One extra column after the data columns for the detail button.
			spread_Sheet.ColumnCount += 1;

			//顧客詳細ボタンを追加
			spread_Sheet.ColumnHeader.Cells[0, index].Value = "顧客詳細";
			spread_Sheet.Columns[index].Label = "顧客詳細";
			// The detail column uses an image cell type and gets no header Tag, which is why
			// OrderShow and the header-click handler stop before the last column.
			spread_Sheet.Columns[index].CellType = new ImageCellType();
			spread_Sheet.Columns[index].Locked = true;
			spread_Sheet.Columns[index].Width = 70;
			spread_Sheet.Columns[index].Resizable = false;

			// Sort marks are drawn before ValueChanged, so the owner refetches with headers that
			// already match the sort list.
			this.OrderShow();

			//最後にイベント呼び出し
			if (ValueChanged != null)
			{
				// Tells the owner that the layout, field lists and sort order changed so it can
				// fetch rows again.
				ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// スプレッドの表示SQLの文字列リストを取得します
		/// </summary>
		/// <returns>SQLの文字列リスト</returns>
		public IList<string> GetOrderList()
		{
			IList<string> sql = new List<string>();
			// Configuration order is the priority order: the first entry becomes the first ORDER
			// BY key.
			IList<_CustomerSearch._Sort> sortList = ResourceManager.UserConfig.ComingAnalyze.Sort;

			foreach (_CustomerSearch._Sort colSort in sortList)
			{
				// Each entry maps to one fragment; a two-part name yields one fragment covering
				// both columns.
				string orderSql = GetOrderSql(colSort);
				if (orderSql != null)
				{
					sql.Add(orderSql);
				}
			}
			return sql;
		}

		/// <summary>
		/// 現在スプレッドに表示されている顧客コードのリストを返します
		/// </summary>
		/// <returns>顧客コードリスト</returns>
		public IList<string> GetCustomerCodeList()
		{
			// Codes come from row Tags, so only the rows on the current page that SetCustomers
			// filled are counted.
			IList<string> list = new List<string>();

			for (int i = 0; i < spread_Sheet.RowCount; i++)
			{
				//取得済みの顧客内容を取得
				AnalyzeCustomer cust = spread_Sheet.Rows[i].Tag as AnalyzeCustomer;
				if (cust != null)
				{
					list.Add(cust.CustomerCode);
				}
			}
			return list;
		}
		#region スプレッド処理

		/// <summary>
		/// ソートの内容のSQL文を返します
		/// </summary>
		/// <param name="sort">ソート内容</param>
		/// <returns>SQL文</returns>
		private string GetOrderSql(_CustomerSearch._Sort sort)
		{
			//対象のカラム名オブジェクトを取得
			switch (sort.ColName)
			{
				case "MCode":
					// CUS and SLT are the query's table aliases; the sort kind's Sql text is
					// appended to every column.
					return "CUS.MemberCode" + sort.SortKind.Sql;
				case "Name":
					// Example: Name with a kind whose Sql is " DESC" gives "CUS.NameS DESC,
					// CUS.NameF DESC".
					return "CUS.NameS" + sort.SortKind.Sql +
						", CUS.NameF" + sort.SortKind.Sql;
				case "CCode":
					return "CUS.CustomerCode" + sort.SortKind.Sql;
				case "Kana":
					return "CUS.KanaNameS" + sort.SortKind.Sql +
						", CUS.KanaNameF" + sort.SortKind.Sql;
				case "Sex":
					return "CUS.SexKind" + sort.SortKind.Sql;
				case "Birth":
					// Birth sorts on one concatenated value of kind, year, month and day.
					return "CONCAT(CUS.BirthKind, CUS.BirthYear, CUS.BirthMonth, CUS.BirthDay)" + sort.SortKind.Sql;
				case "LastDate":
					return "SLT.LastDate" + sort.SortKind.Sql;
				case "AgainDate":
					return "SLT.AgainDate" + sort.SortKind.Sql;
				case "IsAgain":
					return "SLT.IsAgain" + sort.SortKind.Sql;
				case "TotalPrice":
					return "SLT.TotalPrice" + sort.SortKind.Sql;
				case "AveragePrice":
					return "SLT.AveragePrice" + sort.SortKind.Sql;
				case "ComingCount":
					return "SLT.ComingCount" + sort.SortKind.Sql;
				default:
					// Any other key gives an empty string.
					return "";
			}

		}

		/// <summary>
		/// スプレッド初期化の際に指定の表示項目から、
		/// 設定するスプレッドの列の設定を行います
		/// </summary>
		/// <param name="col">指定カラムキー</param>
		private void AddField(int index, string col)
		{
			// Each column gets its own table with its sort key and no kind yet; OrderShow fills in
			// the kind from the sort list.
			HashtableList sortKinds = new HashtableList();
			switch (col)
			{
				case "MCode":		//会員コード
					sortKinds.Add("MCode", null);
					// Default width 100, general alignment and a text cell.
					SetColumn(index, col, "会員コード", sortKinds);
					sqlFieldList.Add("CUS.MemberCode");
					receiveFieldList.Add("MemberCode");
					break;
				case "Name":		//顧客名称
					sortKinds.Add("Name", null);
					SetColumn(index, col, "顧客名", sortKinds, 80);
					// The name is stored in two parts, so one SQL entry selects two columns and
					// two receive names are added.
					sqlFieldList.Add("CUS.NameS, CUS.NameF");
					receiveFieldList.Add("NameS");
					receiveFieldList.Add("NameF");	
					break;
				case "CCode":		//顧客コード
					sortKinds.Add("CCode", null);
					// The CCode column adds no entry to the SQL or receive lists.
					SetColumn(index, col, "システムコード", sortKinds, CellHorizontalAlignment.Center);
					break;
				case "Kana":		//顧客名のカナ
					sortKinds.Add("Kana", null);
					SetColumn(index, col, "顧客名カナ", sortKinds, 80);
					sqlFieldList.Add("CUS.KanaNameS, CUS.KanaNameF");
					receiveFieldList.Add("KanaNameS");
					receiveFieldList.Add("KanaNameF");
					break;
				case "Sex":			//性別
					sortKinds.Add("Sex", null);
					// The width of 40 becomes 80 in SetColumn.
					SetColumn(index, col, "性別", sortKinds, 40, CellHorizontalAlignment.Center);
					sqlFieldList.Add("CUS.SexKind");
					receiveFieldList.Add("SexKind");
					break;
				case "Birth":		//誕生日
					sortKinds.Add("Birth", null);
					SetColumn(index, col, "生年月日", sortKinds, 70, CellHorizontalAlignment.Center);
					sqlFieldList.Add("CUS.BirthYear, CUS.BirthMonth, CUS.BirthDay, CUS.BirthKind");
					receiveFieldList.Add("BirthYear");
					receiveFieldList.Add("BirthMonth");
					receiveFieldList.Add("BirthDay");
					receiveFieldList.Add("BirthKind");
					break;
				case "LastDate":	//最終来店日
					sortKinds.Add("LastDate", null);
					SetColumn(index, col, "条件期間内最終来店日", sortKinds, 70, CellHorizontalAlignment.Center);
					sqlFieldList.Add("SLT.LastDate");
					receiveFieldList.Add("LastDate");
					break;
				case "AgainDate":	//再来店日
					sortKinds.Add("AgainDate", null);
					SetColumn(index, col, "再来店日", sortKinds, 70, CellHorizontalAlignment.Center);
					sqlFieldList.Add("SLT.AgainDate");
					receiveFieldList.Add("AgainDate");
					break;
				case "IsAgain":		//再来店有無
					sortKinds.Add("IsAgain", null);
					SetColumn(index, col, "期間内再来店有無", sortKinds, 40, CellHorizontalAlignment.Center);
					sqlFieldList.Add("SLT.IsAgain");
					receiveFieldList.Add("SLT.IsAgain");
					break;
				case "TotalPrice":		//総購入金額
					sortKinds.Add("TotalPrice", null);
					// Amount columns use the currency cell type with right alignment.
					SetColumn(index, col, "総購入金額", sortKinds, 60, CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());
					sqlFieldList.Add("SLT.TotalPrice");
					receiveFieldList.Add("TotalPrice");
					break;
				case "AveragePrice":	//一回平均購入金額
					sortKinds.Add("AveragePrice", null);
					SetColumn(index, col, "平均購入金額", sortKinds, 60, CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());
					sqlFieldList.Add("SLT.AveragePrice");
					receiveFieldList.Add("AveragePrice");
					break;
				case "ComingCount":		//来店回数
					sortKinds.Add("ComingCount", null);
					SetColumn(index, col, "来店回数", sortKinds, 60, CellHorizontalAlignment.Right);
					sqlFieldList.Add("SLT.ComingCount");
					receiveFieldList.Add("ComingCount");
					break;
			}
		}

		private void SetColumn(int index, string col, string colName, HashtableList sortKinds)
		{
			// A width of -1 selects the default width in the full overload.
			SetColumn(index, col, colName, sortKinds, -1, CellHorizontalAlignment.General, new TextCellType());
		}

		private void SetColumn(int index, string col, string colName, HashtableList sortKinds, float width)
		{
			SetColumn(index, col, colName, sortKinds, width, CellHorizontalAlignment.General, new TextCellType());
		}

		private void SetColumn(int index, string col, string colName, HashtableList sortKinds, CellHorizontalAlignment align)
		{
			SetColumn(index, col, colName, sortKinds, -1, align, new TextCellType());
		}

		private void SetColumn(int index, string col, string colName, HashtableList sortKinds, float width, CellHorizontalAlignment align)
		{
			SetColumn(index, col, colName, sortKinds, width, align, new TextCellType());
		}
		private void SetColumn(int index, string col, string colName, HashtableList sortKinds, float width, CellHorizontalAlignment align, ICellType cellType)
		{
			// The Tag keeps display name, column key and sort table for OrderShow and the
			// header-click handler, and must be set before OrderShow runs.
			spread_Sheet.ColumnHeader.Cells[0, index].Tag = new object[]{colName, col, sortKinds};

			spread_Sheet.ColumnHeader.Cells[0, index].Value = colName;
			spread_Sheet.Columns[index].Label = colName;
			spread_Sheet.Columns[index].CellType = cellType;
			// Width -1 gives 100, a positive width gets 40 added (80 becomes 120), zero hides the
			// column, and other negative values leave the width unchanged.
			if (width == -1)
			{
				spread_Sheet.Columns[index].Width = 100;
			}
			else if (width > 0)
			{
				spread_Sheet.Columns[index].Width = width + 40;
			}
			else if (width == 0)
			{
				spread_Sheet.Columns[index].Visible = false;
			}

			spread_Sheet.Columns[index].HorizontalAlignment = align;
			// Locked columns keep the data cells read-only.
			spread_Sheet.Columns[index].Locked = true;
		}


		/// <summary>
		/// ソートの順番を表示します
		/// </summary>
		private void OrderShow()
		{
			// The sort list lives in user configuration, shared with the header-click handler and
			// cleared by the buttons and the detail form.
			IList<_CustomerSearch._Sort> sortList = ResourceManager.UserConfig.ComingAnalyze.Sort;
			if (sortList == null)
			{
				// A list that was set to null is recreated empty so later header clicks can add to
				// it.
				ResourceManager.UserConfig.ComingAnalyze.Sort = new List<_CustomerSearch._Sort>();
				sortList = ResourceManager.UserConfig.ComingAnalyze.Sort;
			}

			//メッセージ部を初期化
			for (int colIndex = 0; colIndex < spread_Sheet.ColumnCount - 1; colIndex++)
			{
				// Resets each data column title to its plain name and blanks the hidden order row;
				// the ColumnCount - 1 bound excludes the detail column.
				object[] val = (object[])spread_Sheet.ColumnHeader.Cells[0, colIndex].Tag;
				spread_Sheet.ColumnHeader.Cells[0, colIndex].Value = val[0];
				spread_Sheet.ColumnHeader.Cells[1, colIndex].Value = "";
			}

			// Priority numbers start at 1 and increase once for each matched sort entry.
			int sortCount = 1;
			foreach (_CustomerSearch._Sort sort in sortList)
			{
				for (int colIndex = 0; colIndex < spread_Sheet.ColumnCount - 1; colIndex++)
				{
					object[] val = (object[])spread_Sheet.ColumnHeader.Cells[0, colIndex].Tag;
					foreach (string colName in ((HashtableList)val[2]).Keys)
					{
						if (colName.Equals(sort.ColName))
						{
							Cell cell = spread_Sheet.ColumnHeader.Cells[1, colIndex];
							// Appends "n," so a column matched by more than one entry collects a
							// list such as "1,3,".
							cell.Value = cell.Value + sortCount.ToString() + ",";
							((HashtableList)val[2])[colName] = sort.SortKind;
							sortCount++;
							break;
						}
					}

					spread_Sheet.ColumnHeader.Cells[0, colIndex].Tag = val;
				}
			}
			// A third pass turns the collected numbers into the visible mark.
			for (int colIndex = 0; colIndex < spread_Sheet.ColumnCount - 1; colIndex++)
			{
				object[] val = (object[])spread_Sheet.ColumnHeader.Cells[0, colIndex].Tag;
				if (spread_Sheet.ColumnHeader.Cells[1, colIndex].Value != null)
				{
					string mark = spread_Sheet.ColumnHeader.Cells[1, colIndex].Value.ToString();
					if (mark != "")
					{
						// Drops the trailing comma, so "2," becomes "2".
						mark = mark.Remove(mark.Length - 1, 1);
						SortKind kind = (SortKind)((HashtableList)val[2]).GetValue(0);
						// Example: a sort list of [Sex, Name] gives "性別  (1)" and "顧客名  (2)", each
						// followed by its own kind's mark.
						spread_Sheet.ColumnHeader.Cells[0, colIndex].Value = val[0] + "  (" + mark + ")" + kind.Mark;
					}
				}
			}
		}

		/// <summary>
		/// <see cref="CustomerDetailForm"/>を表示する
		/// </summary>
		private void ShowCustomerDetailForm()
		{
			// No row is selected yet, or the rows were replaced since the last click.
			if (this.selectedRow < 0)
			{
				return;
			}
			// Rows without a customer Tag do nothing.
			AnalyzeCustomer cust = spread_Sheet.Rows[selectedRow].Tag as AnalyzeCustomer;
			if (cust == null)
			{
				return;
			}

			(this.ParentForm as SalonFactoryFormBase).BeginInitialize();
			// The try/finally pairs BeginInitialize with EndInitialize on every return path,
			// including the early returns below.
			try
			{
				//顧客情報のシステムコードから顧客Daoを使用して顧客データの完全に取得
				CustomerDao dao = CustomerDao.Create();
				// Rows hold only analysis fields, so the full record is reloaded by customer code;
				// a missing customer ends the method quietly.
				Customer customer = dao.GetCustomer(cust.CustomerCode);
				if (customer == null)
				{
					return;
				}
				// Opened in inspection mode; ShowDialog blocks until the form closes.
				CustomerDetailForm detailForm = new CustomerDetailForm(DetailMode.Inspection, customer, EntranceMode.OtherDetail);
				detailForm.ShowDialog();
				if (detailForm.Result == DetailResult.Cancel)
				{
					return;
				}
				// Any result other than Cancel clears the saved sort and rebuilds the columns,
				// which raises ValueChanged so the rows are fetched again.
				ResourceManager.UserConfig.ComingAnalyze.Sort = null;

				//再取得
				this.SetColumns();
			}
			finally
			{
				(this.ParentForm as SalonFactoryFormBase).EndInitialize();
			}
		}
		#endregion

		#region ページコントロールイベント
		/// <summary>
		/// ページ移動で各ページコントロールの値を同期させます
		/// </summary>
		private void pageControl1_PageChanged(object sender, EventArgs e)
		{
			// Both pagers share this handler; the sender decides which pager is copied into the
			// other.
			if (sender as PageControl == pageControl1)
			{
				this.pageControl2.SetSelectedPage(pageControl1.SelectedPageNumber);
			}
			else
			{
				this.pageControl1.SetSelectedPage(pageControl2.SelectedPageNumber);
			}

			//最後にイベント呼び出し
			if (ValueChanged != null)
			{
				// Raised after syncing, so the owner reads consistent values through OffSet and
				// SelectedPageNumber.
				ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// ページの起動で各ページコントロールの値を同期させます
		/// </summary>
		private void pageControl2_PageRangeChanged(object sender, EventArgs e)
		{
			if (sender as PageControl == pageControl1)
			{
				// Keeps both pagers showing the same range of page buttons.
				this.pageControl2.StartPage = pageControl1.StartPage;
			}
			else
			{
				this.pageControl1.StartPage = pageControl2.StartPage;
			}

			//最後にイベント呼び出し
			if (ValueChanged != null)
			{
				ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// 表示行の変更で再表示させます
		/// </summary>
		private void pageControl2_DisplayCountChanged(object sender, EventArgs e)
		{
			// Only the bottom pager offers the display-count control, so its values are pushed to
			// the top pager and paging restarts at page 1; this handler does not raise
			// ValueChanged itself.
			pageControl1.MaxPageCount = pageControl2.MaxPageCount;
			pageControl1.DisplayCount = pageControl2.DisplayCount;
			pageControl1.SelectedPageNumber = 1;
		}
		#endregion

		#region スプレッドのイベント

		/// <summary>
		/// スプレッドのシングルクリックイベント
		/// <para>ヘッダークリックの場合は、ソート処理の設定</para>
		/// <para>それ以外の場合は行の選択色の変更</para>
		/// </summary>
		private void spread_CellClick(object sender, CellClickEventArgs e)
		{
			//列ヘッダーのクリック時はソート方法を切り替える
			if (e.ColumnHeader)
			{
				//最終列の場合はスルー
				if (e.Column == spread_Sheet.ColumnCount - 1)
				{
					// The detail column has no sort Tag.
					return;
				}

				object[] val = (object[])spread_Sheet.ColumnHeader.Cells[0, e.Column].Tag;
				// Holds this column's sort key and its current kind, which is null when the column
				// is not sorted.
				HashtableList sortKinds = (HashtableList)val[2];

				//カラムの切替不可の場合はスルー
				if (sortKinds.Count == 0)
				{
					// A column with an empty table cannot be sorted.
					return;
				}

				SortKind kind = (SortKind)sortKinds.GetValue(0);
				// GetNextKind gives the kind after the current one; a null result takes the column
				// out of the sort.
				SortKind sort = SortKind.GetNextKind(kind);
				// Relies on OrderShow having already replaced a null list, which SetColumns
				// ensures.
				IList<_CustomerSearch._Sort> sortList = ResourceManager.UserConfig.ComingAnalyze.Sort;

				foreach (string colName in ((HashtableList)val[2]).Keys)
				{
					int p_index = -1;
					// Finds the column's position in the priority list, or -1 if it is absent.
					foreach (_CustomerSearch._Sort colSort in sortList)
					{
						if (colSort.ColName == colName)
						{
							p_index = sortList.IndexOf(colSort);
							break;
						}
					}

					if (sort == null)
					{
						//リストから指定の項目があれば、削除する
						if (p_index > -1)
						{
							// Removing an entry shifts later entries up, so their priority numbers
							// drop by one on redraw.
							sortList.RemoveAt(p_index);
							((HashtableList)val[2])[colName] = null;
						}
					}
					else
					{
						//リストから指定の項目があれば、ソート方法を変更
						if (p_index > -1)
						{
							// Changing direction keeps the column's place in the priority order.
							sortList[p_index].Kind = sort.Kind;
						}
						else
						{
							// A newly sorted column is appended and so gets the lowest priority.
							sortList.Add(new _CustomerSearch._Sort(colName, sort.Kind));
						}
					}
				}

				// Redraws the marks from the updated list, then tells the owner to refetch in the
				// new order.
				OrderShow();
				if (ValueChanged != null)
				{
					ValueChanged(this, EventArgs.Empty);
				}
				return;
			}

			//もともとの選択行をもとの色に
			if (selectedRow >= 0)
			{
				// Restores the previous row's color; selectedRow stays in range because
				// SetCustomers resets it whenever rows are replaced.
				spread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
			}

			//現在の選択行を記録して、選択行の色に
			selectedRow = e.Row;
			// Highlights the clicked row and remembers it for the detail form.
			spread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

			//顧客詳細ボタンクリック時
			if (e.Column == spread_Sheet.ColumnCount - 1)
			{
				// A click on the last column both selects the row and opens its detail form.
				ShowCustomerDetailForm();
			}
		}
		/// <summary>
		/// スプレッドのダブルクリックイベント
		/// </summary>
		private void spread_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			//ヘッダークリックはスルー
			if (e.ColumnHeader)
			{
				// Header double clicks are ignored here; single clicks on a header already change
				// the sort.
				return;
			}
			// Uses the selectedRow set by the single click that precedes it.
			ShowCustomerDetailForm();
		}
		#endregion

		#region ボタンイベント
		/// <summary>
		/// 表示項目の選択ボタンのクリック時発生イベント
		/// </summary>
		private void fieldButton_Click(object sender, EventArgs e)
		{
			(this.ParentForm as SalonFactoryFormBase).BeginInitialize();
			try
			{
				// The form edits the column configuration that CustomerAnalyzeFieldList reads back
				// in SetColumns.
				FieldForm fieldForm = new FieldForm(new CustomerAnalyzeFieldList());

				if (fieldForm.IsInitializeError())
				{
					// An initialization failure returns before the form is shown; the finally
					// block still ends initialization.
					return;
				}

				fieldForm.ShowDialog();

				if (fieldForm.Result == DetailResult.Cancel)
				{
					return;
				}

				// The sort is reset along with the new column set, and SetColumns then raises
				// ValueChanged so the rows are fetched again.
				ResourceManager.UserConfig.ComingAnalyze.Sort = null;
				SetColumns();
			}
			finally
			{
				(this.ParentForm as SalonFactoryFormBase).EndInitialize();
			}
		}

		/// <summary>
		/// 並び順の初期化ボタンクリック時発生イベント
		/// </summary>
		private void orderButton_Click(object sender, EventArgs e)
		{
			// Clears all sorting; OrderShow inside SetColumns recreates an empty list and redraws
			// plain titles, and SetColumns then raises ValueChanged.
			ResourceManager.UserConfig.ComingAnalyze.Sort = null;
			SetColumns();
		}

		#endregion

	}
}
