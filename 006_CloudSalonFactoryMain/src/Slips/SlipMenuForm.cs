/*
 * Lets the user build the service (技術) or goods (商品) lines of a slip: menus are picked from a
 * collapsible three-level list (kind, group, menu) in menuListSpread and added as detail rows in
 * selectedMenuSpread, where each row's Tag holds its SlipMenu. Line prices, points, counts and
 * per-line discounts are kept in the sheet cells, and CalculatePrice sums the Price column into
 * the totalDiscount working copy and the total labels. For service menus, chargeSpread keeps one
 * row per detail row at the same index, and its cell Tags hold indexes into chargeKindList for
 * each employee column. Choosing 決定 ("DC") rebuilds the caller's list in place from the row Tags
 * and copies totalDiscount back into slipDiscount. columnDictionary must exist before the detail
 * sheet is designed, dataCount separates data rows from locked padding rows, and the tree's expand
 * state is loaded from the user config at start and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Slips.Controls;

using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;

namespace Cloud.SalonFactory.Main.Slips {
    /// <summary>
    /// 技術・商品明細用のフォーム
    /// </summary>
    public partial class SlipMenuForm : SalonFactoryDetailFormBase {

        #region フィールド

        /// <summary>
        /// メニュー用のデータアクセスオブジェクト
        /// </summary>
        MenuDao menuDao = MenuDao.Create();

        /// <summary>
        /// 共通名用のデータアクセスオブジェクト
        /// </summary>
        CommonNameDao commonNameDao = CommonNameDao.Create();

        /// <summary>
        /// 計算設定
        /// </summary>
        private CalculateSetting calculateSetting = new CalculateSetting();

        /// <summary>
        /// メニュの明細用のリスト
        /// </summary>
        private IList<SlipMenu> menuList = new List<SlipMenu>();

        /// <summary>
        /// メニューの種類
        /// </summary>
        private MenuType menuType = MenuType.Service;

        /// <summary>
        /// スリップの値引
        /// </summary>
        private Discount slipDiscount = null;

        /// <summary>
        /// 合計の値引
        /// </summary>
        private Discount totalDiscount = null;

        /// <summary>
        /// 担当の初期値
        /// </summary>
        private IList<CommonName> chargeKindList = null;

        /// <summary>
        /// 選択されていないセルの色
        /// </summary>
        private Color defaultChargeSpreadColor = Color.AliceBlue;

        /// <summary>
        /// 列数を格納した辞書
        /// </summary>
        private Dictionary<ColumnType, Int32> columnDictionary;

        /// <summary>
        /// 選択行を格納するリスト
        /// </summary>
        private List<int> selectedIndexList = new List<int>();

        /// <summary>
        /// ボタンを制御するオブジェクト
        /// </summary>
        private SpreadCellButton spreadCellButton;

        /// <summary>
        /// デフォルトから始まったかを判定するフラグ
        /// </summary>
        private Boolean isDefault;

        /// <summary>
        /// 現在のデータ行数を格納する
        /// </summary>
        private Int32 dataCount;

        /// <summary>
        /// 現在の高さを格納する
        /// </summary>
        private Int32 currentHeight;

        /// <summary>
        /// 最大行数
        /// </summary>
        private Int32 maxDetailCount = 255;

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="menuType">メニュ種類</param>
        /// <param name="calculateSetting">計算設定</param>
        /// <param name="slipDiscount">スリップの値引</param>
        /// <param name="menuList">メニューリスト</param>
        public SlipMenuForm(MenuType menuType, CalculateSetting calculateSetting, Discount slipDiscount, IList<SlipMenu> menuList, Int32 currentCount) {
            // menuList is kept by reference, not copied: GetSlipMenuList later clears and refills
            // this same object, so the caller sees the result in its own list.
            this.menuType = menuType;
            this.calculateSetting = calculateSetting;
            this.slipDiscount = slipDiscount;
            this.menuList = menuList;
            // The 255-row cap is shared with lines already on the slip. For example, currentCount
            // 40 leaves 215, and AddMenu refuses to add once the detail sheet's RowCount reaches
            // that figure.
            maxDetailCount -= currentCount;

            // totalDiscount is the working copy that every edit goes to. X.Copy(Y) writes X's
            // values into Y, so this line loads the slip's discount into it, and only 決定 writes it
            // back.
            this.totalDiscount = new Discount();
            this.slipDiscount.Copy(this.totalDiscount);

            // InitializeComponent must run first, because Initialize reads and re-configures the
            // controls it creates.
            this.InitializeComponent();
            this.Initialize();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化を行う
        /// </summary>
        private void Initialize() {
            // Paired with the ResumeLayout/PerformLayout at the end, so the many sheet and label
            // changes below are laid out once.
            this.SuspendLayout();

            // 各初期化
            if(this.menuType.Equals(MenuType.Goods)) {
                // The form caption, tab title and discount caption all follow the menu type. The
                // caption is then reused for the first tab and for InitializeForm.
                this.Text = "商品明細";
                this.titleLabel.Text = "商品明細";
                this.totalDiscountTitleLabel.Text = "商品値引";
            } else {
                this.Text = "技術明細";
                this.titleLabel.Text = "技術明細";
                this.totalDiscountTitleLabel.Text = "技術値引";
            }

            // The first tab takes whatever caption was just chosen, so it has to be set after the
            // branch above.
            this.r2Tab1.Tab1Text = this.Text;
            this.InitializeForm(this.Text);

            // Restoring reloads the lines passed in, so the button is hidden when the form starts
            // with no lines.
            this.reverseButton.Visible = (this.menuList.Count != 0);

            // 列数等を初期化
            this.columnDictionary = this.GetColumnDictionary();

            // DesignSelectedMenuSpread indexes every column through columnDictionary. The
            // dictionary assignment just above must therefore stay ahead of this call.
            InitializeSpread(this.selectedMenuSpread);
            this.DesignSelectedMenuSpread();

            // The menu-list sheet is designed before ShowMenuSpread fills it with tree rows.
            InitializeSpread(this.menuListSpread);
            this.DesignMenuListSpread();

            // Only service menus get a charge sheet and the "CH" charge kinds. For goods,
            // chargeKindList stays null, and chargeSpread_CellClick_1 returns early on that.
            if(this.menuType == MenuType.Service) {
                InitializeSpread(this.chargeSpread);
                this.DesignChargeSpread();
                this.chargeKindList = this.commonNameDao.GetSubCommonNameList(new CommonNameKind("CH"));
            } else {
                // In goods mode the charge sheet is neither designed nor filled, and the tab
                // control is switched to its goods setting.
                this.r2Tab1.SetGoodsMode();
            }

            // スリップ一体型メニューを読み込み
            this.ShowMenuSpread();

            // When CheckInitializeError returns true, setup stops here: the selected lines, the
            // tree state, the Decide item and the totals are never set up.
            if(CheckInitializeError(this.menuDao)) {
                return;
            }

            // 現在登録されているメニューリストの表示
            this.ShowSelectedMenuList(this.menuType);

            // メニュの初期化判定
            this.isDefault = (this.menuList.Count == 0);

            // ツリーの状態の読み込み
            this.LoadMenuTree();

            // 決定ボタンの追加と無効化
            this.defaultMenu1.AddItem(DefaultMenu.MenuType.Decide);
            // Decide is added disabled and is enabled only by ValueChanged, the first time
            // something is edited.
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, false);

            // Stays disabled until a menu row is selected in the list.
            this.addMenuButton.Enabled = false;

            // The labels start from the caller's discount. These assignments happen before
            // SetValueChangedEvent hooks the labels, so the starting values do not mark the form
            // as changed.
            this.discountTotalLabel.Value = this.slipDiscount.Price;
            this.discountTotalLabel.Text = this.slipDiscount.GetPriceText(false);
            // The subtotal is TargetPrice plus Price. For example, TargetPrice 10000 with Price
            // -500 shows 9500.
            this.totalPriceLabel.Value = this.slipDiscount.TargetPrice + this.slipDiscount.Price;

            // デフォルトのタブの選択
            this.r2Tab1.ActiveIndex = 0;

            // 値変更
            this.SetValueChangedEvent();

            // Matches the SuspendLayout at the start of Initialize.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 担当スプレットの初期化
        /// </summary>
        private void DesignChargeSpread() {
            // 下部担当スプレット
            this.chargeSpread.AccessibleDescription = "chargeSpread, Sheet1, Row 0, Column 0, ";
            // Only reached for service menus. This is also the only place the charge sheet gets
            // its CellClick handler, so goods forms never react to clicks on it.
            this.chargeSpread.BackColor = System.Drawing.Color.White;
            this.chargeSpread.Name = "chargeSpread";
            this.chargeSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.chargeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chargeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.chargeSpread_Sheet});
            this.chargeSpread.TabIndex = 7;
            this.chargeSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Each click on an employee cell cycles that cell through the charge kinds.
            this.chargeSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.chargeSpread_CellClick_1);
            // 
            // chargeSpread_Sheet
            // 
            this.chargeSpread_Sheet.SheetName = "Sheet1";
            this.chargeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Column 0 holds the menu name of each detail row. One column per employee is appended
            // after it, so employee columns start at index 1.
            this.chargeSpread_Sheet.RowCount = 0;
            this.chargeSpread_Sheet.ColumnCount = 1;

            // 列名
            this.chargeSpread_Sheet.ColumnHeader.Columns.Get(0).Label = " ";
            // The header of column 0 is blank, with a white empty cell type.
            this.chargeSpread_Sheet.ColumnHeader.Columns.Get(0).CellType = new EmptyCellType();
            this.chargeSpread_Sheet.ColumnHeader.Columns.Get(0).BackColor = Color.White;
            this.chargeSpread_Sheet.ColumnHeader.Columns.Get(0).Width = 150;

            // 従業員の読み込み
            EmployeeDao employeeDao = EmployeeDao.Create();
            // One column is created for each employee returned, in list order.
            IList<Employee> employList = employeeDao.GetEmployeeList();

            this.chargeSpread_Sheet.RowHeader.Visible = false;

            foreach(Employee employee in employList) {
                // Growing ColumnCount by one and taking the last index appends the employee column
                // at the right edge.
                this.chargeSpread_Sheet.ColumnCount++;
                Int32 col = this.chargeSpread_Sheet.ColumnCount - 1;
                this.chargeSpread_Sheet.ColumnHeader.Columns.Get(col).Label = employee.Name.ToString();
                // The header Tag keeps the Employee object. AddSlipCharge and GetSlipMenuList read
                // its EmployeeCode from here.
                this.chargeSpread_Sheet.ColumnHeader.Columns.Get(col).Tag = employee;
                this.chargeSpread_Sheet.ColumnHeader.Columns.Get(col).Width = 160;
                // Employee columns are vertically centred.
                this.chargeSpread_Sheet.Columns.Get(col).VerticalAlignment = CellVerticalAlignment.Center;
            }
            this.chargeSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.chargeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // Same viewport call that InitializeComponent makes for this sheet.
            this.chargeSpread.SetActiveViewport(0, 1, 1);
        }

        /// <summary>
        /// メニューリスト側スプレットの初期化
        /// </summary>
        private void DesignMenuListSpread() {
            // spreadの設定
            this.menuListSpread.AccessibleDescription = "menuListSpread, Sheet1";
            // Redesign of the list sheet that ShowMenuSpread fills with tree rows.
            this.menuListSpread.BackColor = System.Drawing.Color.White;
            this.menuListSpread.Name = "menuListSpread";
            this.menuListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.menuListSpread_Sheet1});
            this.menuListSpread.TabIndex = 254;
            // Single clicks expand or collapse nodes, or toggle menu selection.
            this.menuListSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.menuListSpread_CellClick);
            this.menuListSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;

            // spreadの詳細
            this.menuListSpread_Sheet1.SheetName = "Sheet1";
            this.menuListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Column 0 shows the label with the expand image. Column 1 is hidden and holds data: a
            // child count on Top and Middle rows, and the Menu object on Bottom rows.
            this.menuListSpread_Sheet1.ColumnCount = 2;
            this.menuListSpread_Sheet1.RowCount = 0;
            this.menuListSpread_Sheet1.GrayAreaBackColor = Color.White;

            // The header is hidden, so the header value set at the end of this method is not
            // shown.
            this.menuListSpread_Sheet1.ColumnHeader.Visible = false;

            this.menuListSpread_Sheet1.Columns.Get(0, 1).VerticalAlignment = CellVerticalAlignment.Center;

            this.menuListSpread_Sheet1.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.menuListSpread_Sheet1.Columns.Get(0).Label = "画像";
            this.menuListSpread_Sheet1.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
            // Column 0 is widened to 180 so it fills the panel on its own.
            this.menuListSpread_Sheet1.Columns.Get(0).Width = 180;
            // The header cell spans both columns.
            this.menuListSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 2;

            this.menuListSpread_Sheet1.Columns.Get(1).Label = "ダミー";
            // Hidden, but still read by the click, add, save and load code through Cells[row, 1].
            this.menuListSpread_Sheet1.Columns.Get(1).Visible = false;
            this.menuListSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.menuListSpread_Sheet1.RowHeader.Visible = false;
            this.menuListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.menuListSpread.SetActiveViewport(0, 1, 0);
            // No grid lines, so the rows read as a tree.
            this.menuListSpread_Sheet1.HorizontalGridLine = new GridLine(GridLineType.None);
            this.menuListSpread_Sheet1.VerticalGridLine = new GridLine(GridLineType.None);

            menuListSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "メニュー";
        }

        /// <summary>
        /// 選択したメニューの初期化
        /// </summary>
        private void DesignSelectedMenuSpread() {
            // 下部明細スプレット
            this.selectedMenuSpread.AccessibleDescription = "selectedMenuSpread, Sheet1, Row 0, Column 0, ";
            // The detail sheet is redesigned here with the layout from columnDictionary, which
            // differs between service and goods.
            this.selectedMenuSpread.BackColor = Color.LightGray;
            this.selectedMenuSpread.Name = "selectedMenuSpread";
            this.selectedMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.selectedMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.selectedMenuSpread_Sheet1});
            this.selectedMenuSpread.TabIndex = 35;
            this.selectedMenuSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectedMenuSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.selectedMenuSpread_CellClick);
            this.selectedMenuSpread.SizeChanged += new System.EventHandler(this.selectedMenuSpread_SizeChanged);
            // Every sub-editor the cell types would open is cancelled (see
            // selectedMenuSpread_SubEditorOpening).
            this.selectedMenuSpread.SubEditorOpening += new FarPoint.Win.Spread.SubEditorOpeningEventHandler(this.selectedMenuSpread_SubEditorOpening);
            this.selectedMenuSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            // On leaving a cell, a non-numeric point or count is replaced by 0.
            this.selectedMenuSpread.LeaveCell += new LeaveCellEventHandler(selectedMenuSpread_LeaveCell);

            // スプレットのカラム設定
            NumberCellType spinCellType = new NumberCellType();
            // This spin cell type, limited to whole numbers from 0 to 9999, is shared by the Point
            // column and, for goods, the Count column.
            spinCellType.SpinButton = true;
            spinCellType.MaximumValue = 9999;
            spinCellType.MinimumValue = 0;
            spinCellType.LeadingZero = LeadingZero.Yes;
            spinCellType.DecimalPlaces = 0;
            // Read-only currency type with comma separators, shared by the UnitPrice and Price
            // columns.
            CurrencyCellType only = new CurrencyCellType();
            only.ReadOnly = true;
            only.Separator = ",";
            only.ShowSeparator = true;

            this.selectedMenuSpread_Sheet1.OperationMode = OperationMode.Normal;
            this.selectedMenuSpread_Sheet1.SheetName = "Sheet1";
            this.selectedMenuSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.selectedMenuSpread_Sheet1.RowCount = 0;
            // This flag decides both whether the Point column is shown and how wide Memo is. When
            // points are hidden, the freed width goes to Memo.
            Boolean isPointModeKind = this.calculateSetting.PointModeKind.IsMenu();

            
            // Service layout: ten columns, indices 0 to 9, as assigned in GetColumnDictionary.
            if(this.menuType == MenuType.Service) {
                // 技術と担当一緒
                this.selectedMenuSpread_Sheet1.ColumnCount = 10;
                this.selectedMenuSpread_Sheet1.Columns.Get(1, this.columnDictionary[ColumnType.DeleteButton]).VerticalAlignment = CellVerticalAlignment.Center;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.GroupName]).Width = 70;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Price]).Width = 60;
                // Memo gets 120 when points are shown and 155 when they are not.
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Memo]).Width = (isPointModeKind) ? 120 : 155;

            } else {

                // 商品
                this.selectedMenuSpread_Sheet1.ColumnCount = 13;

                this.selectedMenuSpread_Sheet1.Columns.Get(1, this.columnDictionary[ColumnType.DeleteButton]).VerticalAlignment = CellVerticalAlignment.Center;
                // Equal's header spans Equal and Price, and Kakeru's spans Kakeru and Count, so
                // each separator shares a header with the value column on its right.
                this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, this.columnDictionary[ColumnType.Equal]).ColumnSpan = 2;
                this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, this.columnDictionary[ColumnType.Kakeru]).ColumnSpan = 2;
                this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.Kakeru]).Label = "個数";
                // Under version three the amount is shown plain, otherwise as tax-included. This
                // matches how AddMenu and GetMenuPrice build the prices.
                this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.Equal]).Label = (this.calculateSetting.OutsideTaxCalcKind.IsVersionThree) ? "金額" : "金額(税込)";

                FarPoint.Win.LineBorderFactory factory = new FarPoint.Win.LineBorderFactory();
                // White borders make the × and ＝ columns blend into the cells beside them. The
                // light-gray border is created with only its first side flag set.
                FarPoint.Win.LineBorder noneBorder = factory.CreateLineBorder(Color.White, 1);
                FarPoint.Win.LineBorder lightGrayBorder = factory.CreateLineBorder(Color.LightGray, 1, true, false, false, false);

                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.GroupName]).Width = 50;

                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Kakeru]).Width = 15;
                // The separator columns are locked and fixed in width. They only display the
                // symbols written by AddSlipMenu and AdjustSelectedSpreadRow.
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Kakeru]).Locked = true;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Kakeru]).HorizontalAlignment = CellHorizontalAlignment.Center;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Kakeru]).Resizable = false;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Kakeru]).Border = noneBorder;

                // Count takes whole numbers from 0 to 9999. Edits here reach
                // selectedMenuSpread_EditChange, which re-prices the line.
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Count]).CellType = spinCellType;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Count]).Border = lightGrayBorder;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Count]).Width = 35;

                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Equal]).Width = 15;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Equal]).Locked = true;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Equal]).HorizontalAlignment = CellHorizontalAlignment.Center;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Equal]).Resizable = false;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Equal]).Border = noneBorder;

                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Price]).Border = lightGrayBorder;
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Price]).Width = 55;

                // Goods Memo is narrower than service Memo because of the extra columns.
                this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Memo]).Width = (isPointModeKind) ? 80 : 115;
            }

            // 外税計算モードの切り分け
            if(this.calculateSetting.OutsideTaxCalcKind.IsVersionThree) {
                this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.UnitPrice]).Label = "単価(税込)";
                this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.Price]).Label = "金額";
            } else {
                this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.UnitPrice]).Label = "単価";
                this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.Price]).Label = "金額(税込)";
            }

            #region カラムヘッダの直接入力
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.GroupName]).Label = "分類";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.MenuName]).Label = "技術";
            // The discount header spans into the discount-button column, which sits directly after
            // it in every layout.
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, this.columnDictionary[ColumnType.Discount]).ColumnSpan = 2;
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.Discount]).Label = "値引";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.DiscountButton]).Label = "値引ボタン";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.Point]).Label = "Ｐ";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.TaxKind]).Label = "税区分";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.Memo]).Label = "メモ";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Columns.Get(this.columnDictionary[ColumnType.DeleteButton]).Label = "削";
            #endregion

            #region 値引設定
            // Discount is shown as text from GetPriceText and is locked. It changes only through
            // the discount dialog opened by the button column.
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Discount]).CellType = new TextCellType();
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Discount]).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Discount]).Width = 60;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Discount]).Locked = true;

            // The discount and delete buttons are image cells driven by spreadCellButton. Clicks
            // on them are handled in selectedMenuSpread_CellClick by column index.
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DiscountButton]).CellType = new ImageCellType();
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DiscountButton]).HorizontalAlignment = CellHorizontalAlignment.General;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DiscountButton]).Width = 40;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DiscountButton]).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DiscountButton]).Resizable = false;
            #endregion

            #region メニュー
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.GroupName]).HorizontalAlignment = CellHorizontalAlignment.Left;
            // Group, name, unit price, price and tax kind are locked. Only point, memo and (for
            // goods) count are typed into.
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.GroupName]).Locked = true;

            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.MenuName]).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.MenuName]).Width = 80;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.MenuName]).Locked = true;

            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.UnitPrice]).CellType = only;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.UnitPrice]).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.UnitPrice]).Locked = true;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.UnitPrice]).Width = 60;

            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Price]).CellType = only;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Price]).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Price]).Locked = true;

            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Point]).CellType = spinCellType;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Point]).HorizontalAlignment = CellHorizontalAlignment.Right;
            // Points can be typed only when the point option is available. The column is shown
            // only when isPointModeKind is set.
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Point]).Locked = !ResourceManager.Option.IsPointAvailable();
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Point]).Visible = isPointModeKind;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Point]).Width = 35;

            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.TaxKind]).CellType = new TextCellType();
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.TaxKind]).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.TaxKind]).Width = 45;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.TaxKind]).Locked = true;
            #endregion

            #region メモ
            // Memo is free text. GetSlipMenuList copies it into Remark, turning null into an empty
            // string.
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Memo]).CellType = new TextCellType();
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Memo]).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.Memo]).Locked = false;
            #endregion

            #region 削除列
            // Narrow, fixed-width delete column.
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DeleteButton]).Width = 24;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DeleteButton]).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DeleteButton]).CellType = new ImageCellType();
            this.selectedMenuSpread_Sheet1.Columns.Get(this.columnDictionary[ColumnType.DeleteButton]).Resizable = false;
            #endregion

            this.selectedMenuSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
            // The row header is hidden, so column 0 starts at the left edge.
            this.selectedMenuSpread_Sheet1.RowHeader.Columns.Get(0).Width = 0;
            this.selectedMenuSpread_Sheet1.RowHeader.Visible = false;
            
            this.selectedMenuSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // ボタンコントロールクラス
            this.spreadCellButton = new SpreadCellButton(this.selectedMenuSpread);
            this.spreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);
            this.spreadCellButton.AddItem(SpreadCellButton.ButtonType.Discount);
        }

        /// <summary>
        /// 値変更時のイベントを定義
        /// </summary>
        private void SetValueChangedEvent() {
            // Any change to the shown totals marks the form as changed. Because this is hooked
            // last in Initialize, the starting values do not count.
            this.totalPriceLabel.ValueChanged += new EventHandler(this.value_Changed);
            this.discountTotalLabel.ValueChanged += new EventHandler(this.value_Changed);
            // The designer already wires AddMenu to this button, so one click both adds the menus
            // and marks the form as changed.
            this.addMenuButton.Click += new EventHandler(this.value_Changed);
        }

        /// <summary>
        /// 値が変更されたことを検知
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArg</param>
        private void value_Changed(object sender, EventArgs e) {
            // ValueChanged does its work only on the first call after the flag is cleared.
            this.ValueChanged();
        }

        /// <summary>
        /// デフォルトメニューをクリックされたときのイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e) {
            // 閉じるを押されたら閉じる
            if(e.Id == "CL") {
                // "CL" closes without writing anything back. The caller's list and slipDiscount
                // keep their values, and OnClosing still saves the tree state.
                this.Close();
                return;
            }

            // 決定を押されたら
            if(e.Id == "DC") {

                // 物理データリストの再構築
                this.menuList = this.GetSlipMenuList();
                // Writes the working discount into the caller's Discount object, so the slip sees
                // the edited total discount.
                this.totalDiscount.Copy(this.slipDiscount);

                // The result and the cleared flag are set before Close, so the form does not close
                // while still marked as changed.
                this.detailResult = DetailResult.Selected;
                this.valueChanged = false;
                this.Close();
            }
        }

        /// <summary>
        /// テーブルのメニュー種類またはメニューをクリックされたとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CellClickイベント</param>
        private void menuListSpread_CellClick(object sender, CellClickEventArgs e) {
            // ヘッダー部分はNG
            if(e.ColumnHeader) {
                // Header clicks carry no row Tag.
                return;
            }

            // タグを取得
            object[] tag = this.menuListSpread_Sheet1.Rows[e.Row].Tag as object[];
            // Every list row's Tag is { NodeType, expanded }. Because isExpand is the inverse of
            // the stored flag, it holds the state the click switches to.
            NodeType nodeType = (NodeType)tag[0];
            Boolean isExpand = !(Boolean)tag[1];

            // 規約のクラスでなければ矢印のセルタイプを変更
            Int32 row = (e.Row + 1);
            Int32 count = 0;
            // Only Top and Middle rows have an expand image and a child count in column 1. Bottom
            // rows hold a Menu there instead.
            if(nodeType != NodeType.Bottom) {
                this.menuListSpread_Sheet1.Cells[e.Row, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage(nodeType, isExpand));
                this.menuListSpread_Sheet1.Rows[e.Row].Tag = new object[] { nodeType, isExpand };
                // For a Top row this is the number of groups. The Top loop below does not use it
                // and scans up to the next Top row instead.
                count = (Int32)this.menuListSpread_Sheet1.Cells[e.Row, 1].Value;
            }

            // TOP階層だったら
            switch(nodeType) {
                // A Top click toggles its groups. Groups are always left collapsed, so expanding a
                // kind shows only its group rows.
                case NodeType.Top:
                    for(Int32 i = row; i < this.menuListSpread_Sheet1.RowCount; i++) {
                        tag = this.menuListSpread_Sheet1.Rows[i].Tag as object[];

                        // 他のメニュ種類だったら抜ける
                        if((NodeType)tag[0] == NodeType.Top) {
                            // The next Top row marks the end of this kind's rows.
                            break;
                        }

                        // 分類だったら
                        if((NodeType)tag[0] == NodeType.Middle) {
                            // 矢印を反映
                            this.menuListSpread_Sheet1.Cells[i, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage((NodeType)tag[0], false));

                            // 隠す
                            this.menuListSpread_Sheet1.Rows[i].Tag = new object[] { ((NodeType)tag[0]), false };
                            // Group rows follow the new state of the kind, and their own expand
                            // flag is reset to false.
                            this.menuListSpread_Sheet1.Rows[i].Visible = isExpand;
                        } else {
                            // 閉じる場合だったらマルチプル選釈退避リスト削除
                            if(!isExpand && this.selectedIndexList != null && this.selectedIndexList.Contains(i)) {
                                //マルチプル選択を削除
                                this.selectedIndexList.Remove(i);

                                // 色を初期化
                                this.menuListSpread_Sheet1.Rows[i].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                            }

                            // 閉じる場合だったらメニュを隠す
                            if(!isExpand) {
                                // Menu rows are only hidden, never shown, here. When a kind is
                                // collapsed, any selection on its menus is dropped first, so no
                                // hidden row stays selected.
                                this.menuListSpread_Sheet1.Rows[i].Visible = false;
                            }
                        }
                    }
                    // Leaves the switch once the scan of this kind is done.
                    break;
                case NodeType.Middle:
                    // A Middle row's menus are the next count rows. For example, a group at row 4
                    // with count 3 toggles rows 5, 6 and 7.
                    for(Int32 i = row; i < (row + count) ; i++) {
                        this.menuListSpread_Sheet1.Rows[i].Visible = isExpand;

                        // 閉じる場合だったらマルチプル選釈退避リスト削除
                        if(!isExpand && this.selectedIndexList != null && this.selectedIndexList.Contains(i)) {
                            //マルチプル選択を削除
                            this.selectedIndexList.Remove(i);

                            // 色を初期化
                            this.menuListSpread_Sheet1.Rows[i].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                        }
                    }
                    // Leaves the switch once the group's menus are toggled.
                    break;
                // A menu row toggles its selection and its highlight. selectedIndexList holds row
                // indexes in click order.
                case NodeType.Bottom:
                    if (this.selectedIndexList != null) {
                        if (this.selectedIndexList.Contains(e.Row)) {
                            this.menuListSpread_Sheet1.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                            this.selectedIndexList.Remove(e.Row); // マルチプル選択を削除
                        } else {
                            this.selectedIndexList.Add(e.Row);
                            this.menuListSpread_Sheet1.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;
                        }
                    } else {
                        this.selectedIndexList = new List<int>();
                        this.selectedIndexList.Add(e.Row);
                        this.menuListSpread_Sheet1.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;
                    }
                    break;
            }

            // The add button follows whether any menu row is selected, whatever kind of node was
            // clicked.
            this.addMenuButton.Enabled = (this.selectedIndexList.Count > 0);
        }

        /// <summary>
        /// メニューの追加を行うボタンが押されたとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void addMenuButton_Click(object sender, EventArgs e) {
            // AddMenu reads selectedIndexList, so the selection is cleared only after it runs.
            this.AddMenu();
            this.ClearSelectedMenu();
        }

        /// <summary>
        /// 下部の内容を削除した時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void menuClearButton_Click(object sender, EventArgs e) {
            // Resets the data-row count so that AddSlipMenu starts again at row 0.
            this.dataCount = 0;

            this.selectedMenuSpread_Sheet1.RowCount = 0;
            // The charge rows go too, so the two sheets stay aligned at zero rows.
            this.chargeSpread_Sheet.RowCount = 0;

            // These label changes also reach ValueChanged through the label events.
            this.totalPriceLabel.Value = new Decimal(0);
            this.discountTotalLabel.Value = new Decimal(0);

            // A fresh Discount drops any total discount entered so far.
            this.totalDiscount = new Discount();

            // 値変更
            this.ValueChanged();

            // 行の調整
            this.AdjustSelectedSpreadRow();

            // デフォルトから始まった場合
            if (this.menuList.Count == 0) {
                // When no lines were passed in, an empty list is the starting state. This runs
                // after ValueChanged so that it can clear the flag and disable Decide again.
                this.valueChanged = false;
                this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, false);
            }
        }

        /// <summary>
        /// 選択されたメニューの内容をクリックした時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">セルクリックイベントハンドラ</param>
        private void selectedMenuSpread_CellClick(object sender, CellClickEventArgs e) {
            // ヘッダーは不正
            if(e.ColumnHeader) {
                // Header clicks have no row Tag.
                return;
            }

            // タグが存在しないため不正
            if(this.selectedMenuSpread_Sheet1.Rows[e.Row].Tag == null) {
                // Padding rows have no Tag, so clicks on them do nothing.
                return;
            }

            // 削除ボタン
            if(e.Column == this.columnDictionary[ColumnType.DeleteButton]) {
                // Removing the row at e.Row is valid because data rows always come before padding
                // rows.
                this.selectedMenuSpread_Sheet1.Rows[e.Row].Remove();

                if(this.menuType == MenuType.Service) {
                    // The charge row at the same index belongs to this line, because AddSlipMenu
                    // and AddSlipCharge are always called together.
                    this.chargeSpread_Sheet.Rows[e.Row].Remove();
                }

                // One fewer data row. AdjustSelectedSpreadRow then truncates to dataCount and
                // refills the padding, and the total is recalculated.
                this.dataCount--;
                this.AdjustSelectedSpreadRow();
                this.CalculatePrice();
                return;
            }

            // 値引ボタン
            if(e.Column == this.columnDictionary[ColumnType.DiscountButton]) {
                // The discount base is the line's pre-discount price: the unit price, or unit
                // price × count when the goods discount kind is not normal.
                SlipMenu slipMenu = this.selectedMenuSpread_Sheet1.Rows[e.Row].Tag as SlipMenu;
                slipMenu.Discount.TargetPrice = this.GetBeforeDiscountMenuPrice(slipMenu, e.Row);

                // The dialog changes slipMenu.Discount only when it is not cancelled. The discount
                // text and line price are refreshed either way.
                this.ShowDiscountForm(slipMenu.Discount);
                this.selectedMenuSpread_Sheet1.Cells[e.Row, this.columnDictionary[ColumnType.Discount]].Value = slipMenu.Discount.GetPriceText(true);
                this.selectedMenuSpread_Sheet1.Cells[e.Row, this.columnDictionary[ColumnType.Price]].Value = this.GetMenuPrice(slipMenu, e.Row);

                // Recomputes the total, which also refreshes a percentage-based total discount.
                this.CalculatePrice();
            }
        }

        /// <summary>
        /// 担当名のセルを押したとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CellClickEvent</param>
        private void chargeSpread_CellClick_1(object sender, CellClickEventArgs e) {
            // ヘッダー部分は対象外
            if(e.ColumnHeader || e.RowHeader || (e.Column == 0) || this.chargeKindList == null || this.chargeKindList.Count == 0) {
                // Column 0 is the menu name. With no charge kinds loaded there is nothing to cycle
                // through.
                return;
            }

            Cell cell = this.chargeSpread_Sheet.Cells[e.Row, e.Column];
            // The cell Tag holds the current index into chargeKindList. A click moves to the next
            // index, or to 0 when the cell is empty.
            Int32 index = (cell.Tag != null) ? (Int32.Parse(cell.Tag.ToString()) + 1) : 0;

            // Past the last kind, the cell goes back to empty. With three kinds, clicks cycle:
            // empty, 0, 1, 2, empty.
            if(this.chargeKindList.Count - 1 < index) {
                cell.Value = "";
                cell.Tag = null;

                // 背景色変更
                cell.BackColor = this.defaultChargeSpreadColor;

            } else {
                // A non-empty cell shows the kind's short name on white and keeps the index that
                // GetSlipMenuList reads.
                cell.Value = this.chargeKindList[index].ShortName;
                cell.Tag = index;

                // 背景色変更
                cell.BackColor = Color.White;
            }

            // Any charge change enables Decide.
            this.ValueChanged();
        }

        /// <summary>
        /// 選択されたメニューカラム内容が変更されたとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">エディタ変更イベント</param>
        private void selectedMenuSpread_EditChange(object sender, EditorNotifyEventArgs e) {
            // ポイントが変更されたとき
            if(e.Column == this.columnDictionary[ColumnType.Point] || e.Column == this.columnDictionary[ColumnType.Memo]) {
                // A Tag on a point cell marks the points as typed by hand, so count changes stop
                // recomputing them.
                if(e.Column == this.columnDictionary[ColumnType.Point]) {
                    // Tagに変更の有無を格納
                    this.selectedMenuSpread_Sheet1.Cells[e.Row, e.Column].Tag = true;
                }

                // 値変更
                this.ValueChanged();
                // Point and memo edits need no re-pricing.
                return;
            }

            // 個数が変更されたとき
            if(this.menuType == MenuType.Goods && e.Column == this.columnDictionary[ColumnType.Count]) {
                // Only goods have a count column. The row's SlipMenu is taken from its Tag.
                SlipMenu menu = this.selectedMenuSpread_Sheet1.Rows[e.Row].Tag as SlipMenu;

                // 小計値引の初期化
                if(!this.calculateSetting.GoodsDiscountKind.IsNormal && menu.Discount.Percent != 0) {
                    // When the discount kind is not normal and the discount is a percentage, the
                    // base becomes unit price × count and the discount amount is recomputed with
                    // the configured rounding.
                    menu.Discount.TargetPrice = GetBeforeDiscountMenuPrice(menu, e.Row);
                    menu.Discount.UnitPrice = menu.Discount.GetPercentPrice(this.calculateSetting.RoundKind);
                    this.selectedMenuSpread_Sheet1.Cells[e.Row, this.columnDictionary[ColumnType.Discount]].Value = menu.Discount.GetPriceText(true);
                }

                // The line price is recomputed from the new count. OutsideTax is taken from
                // calculateSetting here.
                menu.Price = this.GetMenuPrice(menu, e.Row);
                menu.OutsideTax = this.calculateSetting.GetOutsideTaxPrice(menu.Price);

                this.selectedMenuSpread_Sheet1.Cells[e.Row, this.columnDictionary[ColumnType.Price]].Value = menu.Price;

                // 元のポイントを変更してないならば、ポイントを連動しない
                if(this.selectedMenuSpread_Sheet1.Cells[e.Row, this.columnDictionary[ColumnType.Point]].Tag == null) {
                    // Untouched points follow the count. For example, UnitPoint 5 and count 3 give
                    // 15.
                    this.selectedMenuSpread_Sheet1.Cells[e.Row, this.columnDictionary[ColumnType.Point]].Value = menu.UnitPoint * decimal.Parse(this.selectedMenuSpread_Sheet1.Cells[e.Row, this.columnDictionary[ColumnType.Count]].Value.ToString());
                }

                // The new line price is added into the total.
                this.CalculatePrice();
            }
        }

        /// <summary>
        /// セルを抜ける瞬間のイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">リーブセルイベント</param>
        private void selectedMenuSpread_LeaveCell(object sender, LeaveCellEventArgs e) {
            // Only the point column, and the goods count column, are checked on leaving.
            if(e.Column != this.columnDictionary[ColumnType.Point] && (this.menuType != MenuType.Goods || e.Column != this.columnDictionary[ColumnType.Count])) {
                return;
            }

            // 数値でない場合は0を代入
            try {
                // A value that cannot be parsed, including a null value whose ToString throws, is
                // replaced by 0.
                Decimal.Parse(this.selectedMenuSpread_Sheet1.Cells[e.Row, e.Column].Value.ToString());
            } catch {
                this.selectedMenuSpread_Sheet1.Cells[e.Row, e.Column].Value = 0;
            }
        }

        /// <summary>
        /// 値引ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void discountButton_Click(object sender, EventArgs e) {
            // 割引結果の反映
            this.totalDiscount.TargetPrice = this.GetSpreadPrice();
            // The total discount is based on the current sum of line prices. It changes only if
            // the dialog is not cancelled.
            this.ShowDiscountForm(this.totalDiscount);

            this.ShowTotalDiscount();
        }

        /// <summary>
        /// 値引と値引後の合計を表示する
        /// </summary>
        private void ShowTotalDiscount() {
            // Shows the stored discount without recalculating it. The total is target plus
            // discount, as in Initialize.
            this.discountTotalLabel.Value = this.totalDiscount.Price;
            this.discountTotalLabel.Text = this.totalDiscount.GetPriceText(false);
            this.totalPriceLabel.Value = this.totalDiscount.TargetPrice + this.totalDiscount.Price;
        }

        /// <summary>
        /// 元に戻すボタンを押されたとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベントハンドラ</param>
        private void reserveButton_Click(object sender, EventArgs e) {

            // コピーして値引の表示
            this.slipDiscount.Copy(this.totalDiscount);

            // スプレッドの表示
            this.ShowSelectedMenuList(this.menuType);
            // ShowSelectedMenuList clones the caller's lines again, discarding the edits in the
            // sheet. The label changes fire ValueChanged, which is why the flag is cleared
            // afterwards.
            this.ShowTotalDiscount();
            this.valueChanged = false;
            // Decide is disabled again because the form now matches what was passed in.
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, false);
        }

        /// <summary>
        /// 選択されたメニューを表示する（IListから）
        /// </summary>
        /// <param name="menuType">メニューの種類</param>
        private void ShowSelectedMenuList(MenuType menuType) {
            // Both sheets and dataCount are reset together, so the rebuilt detail and charge rows
            // start at 0 and stay index-aligned.
            this.selectedMenuSpread_Sheet1.RowCount = 0;
            this.chargeSpread_Sheet.RowCount = 0;
            this.dataCount = 0;
            // スプレットへ値表示
            // The rows hold copies, so edits such as a line discount reach the caller's lines only
            // through 決定, and a restore shows the lines as they were passed in.
            foreach (SlipMenu line in this.menuList) {
                SlipMenu menu = line.Clone();
                this.AddSlipMenu(menu);

                // 担当者の反映
                if (this.menuType == MenuType.Service) {
                    // One charge row is added per line for service menus, right after its detail
                    // row.
                    this.AddSlipCharge(menu);
                }
            }
            
            // 行を調整
            this.AdjustSelectedSpreadRow();
        }

        /// <summary>
        /// 技術入力、商品入力のスプレッドに表示する技術を表示
        /// </summary>
        private void ShowMenuSpread() {
            // The result maps a menu kind to a list of maps from group code to menus. The two
            // flags select service or goods menus.
            IDictionary<String, IList<IDictionary<String, IList<Menu>>>> menuCollection = this.menuDao.GetMenuList((this.menuType == MenuType.Service), (this.menuType == MenuType.Goods));
            // The kind order comes from the static lists and sets the order of the top-level rows.
            IList<MenuKind> kindList = (this.menuType == MenuType.Service) ? MenuKind.ServiceMenuKinds : MenuKind.GoodsMenuKinds;
            
            
            if(menuCollection == null) {
                // With no data, the list stays empty.
                return;
            }

            foreach(MenuKind kind in kindList) {
                SetMenuListNode(kind, menuCollection);
            }
        }

        /// <summary>
        /// 値引および選択されたメニューの金額から、値引後の金額を計算する
        /// </summary>
        private void CalculatePrice() {
            // The base is the sum of the Price cells of the data rows.
            this.totalDiscount.TargetPrice = this.GetSpreadPrice();

            // 値引計算
            if(this.totalDiscount.Percent != 0) {
                // Only a percentage discount is recomputed. A fixed amount keeps its Price while
                // the base changes.
                this.totalDiscount.UnitPrice = this.totalDiscount.GetPercentPrice(this.calculateSetting.RoundKind);
                this.totalDiscount.Price = this.totalDiscount.UnitPrice;

                this.discountTotalLabel.Value = this.totalDiscount.Price;
                this.discountTotalLabel.Text = this.totalDiscount.GetPriceText(true);
            }

            // The total label always shows base plus the current discount Price.
            this.totalPriceLabel.Value = this.totalDiscount.TargetPrice + this.totalDiscount.Price;
        }

        /// <summary>
        /// 明細メニューから選択されたメニューへ追加
        /// </summary>
        private void AddMenu() {
            // 代入する前に初期化を済ます
            if(this.isDefault && this.menuList.Count == 0) {
                // A form that started empty drops its padding rows before the first add. isDefault
                // makes this happen only once.
                this.selectedMenuSpread_Sheet1.RowCount = 0;
                this.dataCount = 0;
                this.isDefault = false;
            }

            // No menus are added once the sheet's row count reaches the remaining line limit.
            if(this.maxDetailCount <= this.selectedMenuSpread_Sheet1.RowCount) {
                return;
            }

            // Sorting adds the menus in list order, from top to bottom, rather than in click
            // order.
            this.selectedIndexList.Sort();
            // Matched by the ResumeLayout after the loop.
            this.selectedMenuSpread.SuspendLayout();

            // メニューの追加
            foreach(Int32 i in this.selectedIndexList) {
                // The Menu object sits in the hidden column 1 of each menu row.
                Menu menu = this.menuListSpread_Sheet1.Cells[i, 1].Value as Menu;

                if(menu == null) {
                    // A row without a Menu ends the whole add at this point.
                    return;
                }

                // Out-of-tax menus are converted to a tax-included price. For in-tax menus the
                // unit price is used as it is.
                Decimal targetPrice = (menu.TaxKind.Kind == TaxKind.Out.Kind) ? this.calculateSetting.GetInTaxPrice((Decimal)menu.UnitPrice) : (decimal)menu.UnitPrice;
                
                // スリップ一体型メニューの作成 ※消しそうなので変数を極力使わない
                SlipMenu slipMenu = new SlipMenu();
                slipMenu.MenuCode = menu.MenuCode;
                slipMenu.MenuKind = menu.MenuKind.Clone();
                slipMenu.MenuName = menu.ShortName;
                slipMenu.TaxKind = menu.TaxKind.Clone();
                slipMenu.MenuPrice = (decimal)menu.UnitPrice;
                
                // 外税計算Versionによって、単価を切り替え
                slipMenu.UnitPrice = (this.calculateSetting.OutsideTaxCalcKind.IsVersionThree) ? targetPrice : slipMenu.MenuPrice;
                slipMenu.Discount.TargetPrice = targetPrice;
                slipMenu.Price = targetPrice;
                // New lines start with a count of 1 and no discount. Their price and discount base
                // are the tax-included figure.
                slipMenu.MenuCount = 1;
                // Points are 0 when the point option is unavailable.
                slipMenu.UnitPoint = (Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsPointAvailable()) ? menu.Point : 0;
                slipMenu.Point = slipMenu.UnitPoint;
                // GroupName was written onto the Menu by SetMenuListNode.
                slipMenu.GroupName = menu.GroupName;

                // 下部の明細に追加
                this.AddSlipMenu(slipMenu);

                // 上部担当へ追加
                if (this.menuType == MenuType.Service) {
                    // For service menus the charge row is added right after the detail row,
                    // keeping the two sheets aligned.
                    this.AddSlipCharge(slipMenu);
                }
            }

            // 行を調整
            this.AdjustSelectedSpreadRow();

            this.selectedMenuSpread.ResumeLayout(true);

            // Totals are recalculated, and the form is marked as changed even when it is reached
            // by double-click rather than the button.
            this.CalculatePrice();
            this.ValueChanged();
        }

        /// <summary>
        /// 下部明細から物理データリストを再構築
        /// </summary>
        /// <returns>SlipMenuのリスト</returns>
        private IList<SlipMenu> GetSlipMenuList() {
            // Clears the caller's list in place. The rows' Tags hold the clones made when the
            // lines were shown or added.
            this.menuList.Clear();
            for(Int32 i = 0; i < this.selectedMenuSpread_Sheet1.RowCount; i++) {
                SlipMenu menu = this.selectedMenuSpread_Sheet1.Rows[i].Tag as SlipMenu;

                if(menu != null) {
                    // 数量を更新
                    menu.MenuCount = this.GetMenuCount(i);

                    // ポイントを更新
                    try {
                        // A point cell that cannot be parsed is stored as 0.
                        menu.Point = Decimal.Parse(this.selectedMenuSpread_Sheet1.Cells[i, this.columnDictionary[ColumnType.Point]].Value.ToString());
                    } catch {
                        menu.Point = 0;
                    }
                    // メモ
                    menu.Remark = (this.selectedMenuSpread_Sheet1.Cells[i, this.columnDictionary[ColumnType.Memo]].Value == null) ? "" : this.selectedMenuSpread_Sheet1.Cells[i, this.columnDictionary[ColumnType.Memo]].Value.ToString();

                    // The discount carries the final count.
                    menu.Discount.Count = menu.MenuCount;

                    // The price is recomputed from the cells rather than taken from the stored
                    // SlipMenu.Price.
                    menu.Price = this.GetMenuPrice(menu, i);
                    // Under version three this is 0. Otherwise it is the tax part of the line
                    // price.
                    menu.OutsideTax = this.GetOutsideTax(menu.Price);
                    // For the normal kind the discount is per unit: unit discount 100 at count 3
                    // gives 300. For other kinds the discount applies to the line once.
                    menu.Discount.Price = (this.calculateSetting.GoodsDiscountKind.IsNormal) ? menu.Discount.UnitPrice * menu.MenuCount : menu.Discount.UnitPrice;

                    if(this.menuType == MenuType.Service) {
                        // 担当の挿入
                        menu.Charges.Clear();

                        // Charges are rebuilt from the charge sheet row at the same index, one per
                        // employee column whose cell has a kind index.
                        for(Int32 col = 1; col < this.chargeSpread_Sheet.ColumnCount; col++) {
                            Cell cell = this.chargeSpread_Sheet.Cells[i, col];

                            // 選択されたものが担当にあった場合
                            if(cell.Tag != null) {
                                // 担当リストの作成
                                SlipCharge charge = new SlipCharge();

                                // キー
                                charge.ChargeCode = this.chargeKindList[Int32.Parse(cell.Tag.ToString())].NameCode;
                                // Each charge gets its own clone of the menu charge kind.
                                charge.ChargeKind = ChargeKind.Menu.Clone();
                                charge.DetailNumber = menu.DetailNumber;
                                // The employee comes from the column header's Tag set in
                                // DesignChargeSpread.
                                charge.EmployeeCode = ((this.chargeSpread_Sheet.ColumnHeader.Columns.Get(col).Tag as Employee).EmployeeCode);
                                menu.Charges.Add(charge);
                            }
                        }
                    }

                    // 生成した担当情報
                    menuList.Add(menu);
                }
            }

            // The same list object that was passed in, now refilled.
            return this.menuList;
        }

        /// <summary>
        /// 値引き画面の表示
        /// </summary>
        /// <param name="discount">値引き情報</param>
        private void ShowDiscountForm(Discount discount) {
            // The dialog edits a clone, so a cancelled dialog leaves the passed Discount
            // unchanged.
            Discount copyDiscount = discount.Clone();
            this.BeginInitialize();
            try {
                SlipDiscountForm form = new SlipDiscountForm(copyDiscount);
                form.ShowDialog();

                if(form.Result == DetailResult.Cancel) {
                    return;
                }

                // Copies the dialog's result into the original object, which is why callers read
                // the changes from their own reference.
                copyDiscount.Copy(discount);
            } finally {
                // Runs after the early return on cancel too, so every BeginInitialize is matched.
                this.EndInitialize();
            }
        }
        
        /// <summary>
        /// 技術や商品（メニュ）を読み込む
        /// </summary>
        /// <param name="menuKind">メニュ種類</param>
        /// <param name="collection">種別で仕分けされたメニュのリスト</param>
        private void SetMenuListNode(MenuKind menuKind, IDictionary<String, IList<IDictionary<String, IList<Menu>>>> collection) {
            // Prefixed to every label in the tree.
            const String BLANK_AREA = "　　 ";

            // メニュを格納する終端ノード以下のメニュ
            if(collection == null || !collection.ContainsKey(menuKind.Kind)) {
                // Kinds missing from the data add no rows.
                return;
            }

            IList<IDictionary<String, IList<Menu>>> groupList = collection[menuKind.Kind];

            // TOP階層ノード
            this.menuListSpread_Sheet1.RowCount++;
            // The top row is reserved before its children so that it sits directly above them. It
            // is removed again if nothing is added under it.
            Int32 topIndex = this.menuListSpread_Sheet1.RowCount - 1;

            if(groupList == null || groupList.Count == 0) {
                // The reserved row is the last row here, so reducing the count removes exactly it.
                this.menuListSpread_Sheet1.RowCount--;
                return;
            }

            Int32 midCount = 0;

            // 分類のループ
            foreach(IDictionary<String, IList<Menu>> menuMap in groupList) {
                foreach(String groupCode in menuMap.Keys) {
                    // This local list shadows the menuList field. ContainsMenuList still reads the
                    // field.
                    IList<Menu> menuList = menuMap[groupCode];

                    if(menuList == null || menuList.Count == 0) {
                        continue;
                    }

                    // 次にメニュがあるかどうか
                    CommonName commonName = this.commonNameDao.GetCommonName(groupCode);

                    // Groups whose code has no common name are skipped with all their menus.
                    if(commonName == null) {
                        continue;
                    }

                    // 中間層ノードにメニュが存在したかどうか
                    Int32 bottomCount = 0;
                    // 各中間層の行位置を記憶しておく必要あり
                    this.menuListSpread_Sheet1.RowCount++;
                    // The group row is reserved above its menus. Its position is needed later for
                    // the child count.
                    Int32 midIndex = this.menuListSpread_Sheet1.RowCount - 1;

                    // メニュループ
                    foreach(Menu menu in menuList) {
                        // Inactive menus are still listed when one of the lines passed in uses
                        // them, so existing lines keep a source row.
                        if(menu.ActiveKind.IsActive() || this.ContainsMenuList(menu)) {
                            // 終端ノード内容追加
                            this.menuListSpread_Sheet1.RowCount++;
                            int bottomIndex = this.menuListSpread_Sheet1.RowCount - 1;

                            // Stamps the group's short name on the Menu. AddMenu copies it into
                            // each new line.
                            menu.GroupName = commonName.ShortName;

                            this.menuListSpread_Sheet1.Cells[bottomIndex, 0].Value = BLANK_AREA + menu.ShortName;
                            // The hidden column keeps the Menu itself for AddMenu.
                            this.menuListSpread_Sheet1.Cells[bottomIndex, 1].Value = menu;

                            this.menuListSpread_Sheet1.Rows[bottomIndex].Tag = new object[] { NodeType.Bottom, false };
                            // Menu rows start hidden and unselected.
                            this.menuListSpread_Sheet1.Rows[bottomIndex].Visible = false;
                            bottomCount++;
                        }
                    }

                    // 中間層ノードにメニュが存在しない
                    if(bottomCount == 0) {
                        // A group with no listed menus removes its reserved row, which is still
                        // the last row.
                        this.menuListSpread_Sheet1.RowCount--;
                        continue;
                    }

                    // 中間層ノード内容追加
                    this.menuListSpread_Sheet1.Cells[midIndex, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage(NodeType.Middle, false));
                    this.menuListSpread_Sheet1.Cells[midIndex, 0].Value = BLANK_AREA + commonName.ShortName;
                    // The menu count is what a click on this row uses to find its rows.
                    this.menuListSpread_Sheet1.Cells[midIndex, 1].Value = bottomCount;
                    // The group code is the key that SaveMenuTree and LoadMenuTree use for this
                    // row.
                    this.menuListSpread_Sheet1.Cells[midIndex, 1].Tag = groupCode;

                    this.menuListSpread_Sheet1.Rows[midIndex].Tag = new object[] { NodeType.Middle, false };
                    // Groups start hidden. Top rows are left visible, so a fresh tree shows only
                    // the kinds.
                    this.menuListSpread_Sheet1.Rows[midIndex].Visible = false;

                    // 中間層ノードにメニュが存在したらカウンタ増やす
                    midCount++;
                }
            }

            // TOP階層ノードにメニュが存在しない
            if(midCount == 0) {
                // A kind with no groups removes its reserved row, which is the last row at this
                // point.
                this.menuListSpread_Sheet1.RowCount--;
                return;
            }

            // TOP階層ノード内容追加
            this.menuListSpread_Sheet1.Cells[topIndex, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage(NodeType.Top, false));
            this.menuListSpread_Sheet1.Cells[topIndex, 0].Value = BLANK_AREA + menuKind.Name;
            // A Top row stores its group count, and its Tag keeps the MenuKind used as the
            // saved-state key.
            this.menuListSpread_Sheet1.Cells[topIndex, 1].Value = midCount;
            this.menuListSpread_Sheet1.Cells[topIndex, 1].Tag = menuKind;

            // The kind starts collapsed.
            this.menuListSpread_Sheet1.Rows[topIndex].Tag = new object[] { NodeType.Top, false };
        }

        /// <summary>
        /// 展開イメージを取得する
        /// </summary>
        /// <param name="type">展開するノードの種類</param>
        /// <param name="isExpand">展開しているかどうか</param>
        /// <returns>展開イメージ</returns>
        private Image GetExpandImage(NodeType type, Boolean isExpand) {
            // Top rows use the line images and lower rows the no-line ones. Minus marks an
            // expanded node and plus a collapsed one.
            if(type == NodeType.Top) {
                return isExpand ? Properties.Resources.SlipMenuLineMinus : Properties.Resources.SlipMenuLinePlus;
            } else {
                return isExpand ? Properties.Resources.SlipMenuNoLineMinus : Properties.Resources.SlipMenuNoLinePlus;
            }
        }

        /// <summary>
        /// CommonNameの中から、格納された部分をノード化する
        /// </summary>
        /// <param name="nameCode">名称コード</param>
        /// <returns>格納されているデータ(List.Indexとデータのオブジェクト配列）</returns>
        private Object[] GetChargeKind(String nameCode) {
            // Returns { index, CommonName } for a charge code.
            for(Int32 i = 0; i < this.chargeKindList.Count; i++) {
                if(this.chargeKindList[i].NameCode == nameCode) {
                    return new Object[] { i, this.chargeKindList[i] };
                }
            }
            // A code that is not in the list gives a null index. The cell Tag then stays null, and
            // GetSlipMenuList skips that cell unless the user cycles it.
            return new Object[] { null, new CommonName() };
        }

        /// <summary>
        /// カラムの行数を取得する
        /// </summary>
        /// <returns></returns>
        private Dictionary<ColumnType, Int32> GetColumnDictionary() {
            // The ColumnType values are not column indexes. This map fixes each column's position
            // for the current menu type and discount kind.
            Dictionary<ColumnType, Int32> dictionary = new Dictionary<ColumnType, Int32>();

            dictionary.Add(ColumnType.GroupName, 0);
            dictionary.Add(ColumnType.MenuName, 1);
            dictionary.Add(ColumnType.UnitPrice, 2);

            if (this.menuType == MenuType.Service) {
                // Service layout: group 0, name 1, unit price 2, discount 3 and 4, price 5, point
                // 6, tax kind 7, memo 8, delete 9.
                dictionary.Add(ColumnType.Discount, 3);
                dictionary.Add(ColumnType.DiscountButton, 4);
                dictionary.Add(ColumnType.Price, 5);
                dictionary.Add(ColumnType.Point, 6);
                dictionary.Add(ColumnType.TaxKind, 7);
                dictionary.Add(ColumnType.Memo, 8);
                dictionary.Add(ColumnType.DeleteButton, 9);
            } else {
                // In the normal kind, the per-unit discount comes before the × count.
                if(this.calculateSetting.GoodsDiscountKind.IsNormal) {
                    dictionary.Add(ColumnType.Discount, 3);
                    dictionary.Add(ColumnType.DiscountButton, 4);
                    dictionary.Add(ColumnType.Kakeru, 5);
                    dictionary.Add(ColumnType.Count, 6);
                } else {
                    // In other kinds, × count comes first and the discount follows, because it
                    // applies to unit price × count.
                    dictionary.Add(ColumnType.Kakeru, 3);
                    dictionary.Add(ColumnType.Count, 4);
                    dictionary.Add(ColumnType.Discount, 5);
                    dictionary.Add(ColumnType.DiscountButton, 6);
                }
                // Both goods layouts share the columns from ＝ (7) to delete (12).
                dictionary.Add(ColumnType.Equal, 7);
                dictionary.Add(ColumnType.Price, 8);
                dictionary.Add(ColumnType.Point, 9);
                dictionary.Add(ColumnType.TaxKind, 10);
                dictionary.Add(ColumnType.Memo, 11);
                dictionary.Add(ColumnType.DeleteButton, 12);
            }

            return dictionary;
        }

        /// <summary>
        /// メニュ価格を金額で取得
        /// </summary>
        /// <param name="menu">明細のメニュの物理データ</param>
        /// <param name="row">現在の行数（数量を取得するため）</param>
        /// <returns>価格</returns>
        private Decimal GetMenuPrice(SlipMenu menu, Int32 row) {
            // The count is read from the row's cell, and service rows always count as 1.
            Decimal price = this.calculateSetting.GoodsDiscountKind.GetPrice(menu.UnitPrice, menu.Discount.UnitPrice, this.GetMenuCount(row));

            // バージョン1 or 2で外税計算の場合は税込み価格にして合計する
            if(!this.calculateSetting.OutsideTaxCalcKind.IsVersionThree && !menu.TaxKind.IsIn()) {
                // Under versions 1 and 2, out-of-tax lines are converted to tax-included before
                // they are summed.
                return this.calculateSetting.GetInTaxPrice(price);
            } else {
                return price;
            }
        }

        /// <summary>
        /// 明細価格の集計
        /// </summary>
        /// <returns>集計価格</returns>
        private Decimal GetSpreadPrice() {
            // Rows without a Tag are padding and are skipped.
            Decimal sum = 0;
            for(Int32 row = 0; row < this.selectedMenuSpread_Sheet1.RowCount; row++) {
                if(this.selectedMenuSpread_Sheet1.Rows[row].Tag != null) {
                    // Each Price cell is read back through its text form.
                    sum += decimal.Parse(this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Price]].Value.ToString());
                }
            }
            return sum;
        }

        /// <summary>
        /// 明細メニューを追加
        /// </summary>
        /// <param name="slipMenu">スリップ明細のデータ</param>
        private void AddSlipMenu(SlipMenu slipMenu) {
            // Data rows fill from the top. An existing padding row is reused when there is one;
            // otherwise a row is added. With 15 rows and 3 data rows, the new line goes to row 3.
            this.dataCount++;
            if(this.dataCount > this.selectedMenuSpread_Sheet1.RowCount) {
                this.selectedMenuSpread_Sheet1.RowCount++;
            }

            // The row this line is written to.
            Int32 row = this.dataCount - 1;

            // 共通項目
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.GroupName]].Value = slipMenu.GroupName;
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.MenuName]].Value = slipMenu.MenuName;
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.UnitPrice]].Value = slipMenu.UnitPrice;
            // The discount text depends on whether the goods discount kind is normal.
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Discount]].Value = slipMenu.Discount.GetPriceText(this.calculateSetting.GoodsDiscountKind.IsNormal);
            
            // 値引ボタン
            this.spreadCellButton.SetButton(row, this.columnDictionary[ColumnType.DiscountButton], "DC", Cloud.SalonFactory.Main.Common.CellButton.CellImage.ImageType.Default);

            // セルタイプを変更しているため、代入も変える
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Point]].Value = slipMenu.Point;
            // The Point cell is locked when the point option is unavailable.
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Point]].Locked = !ResourceManager.Option.IsPointAvailable();

            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.TaxKind]].Value = slipMenu.TaxKind.Name;
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Memo]].Value = slipMenu.Remark;
            // Memo is unlocked per cell, because a reused padding row was locked by
            // AdjustSelectedSpreadRow.
            this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Memo]].Locked = false;

            // カラムタイプによっての処理
            this.spreadCellButton.SetButton(row, this.columnDictionary[ColumnType.DeleteButton], "DL");

            if(this.menuType == MenuType.Service) {
                // Service rows show the stored price.
                this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Price]].Value = slipMenu.Price;
            } else {
                this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Kakeru]].Value = "×";
                this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Count]].Value = slipMenu.MenuCount;
                this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Count]].Locked = false;
                this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Equal]].Value = "＝";
                // Goods rows write the × and ＝ symbols, an editable count, and a price worked out
                // from that count.
                this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Price]].Value = this.GetMenuPrice(slipMenu, row);
            }

            // The Tag marks this as a data row and carries the SlipMenu that GetSlipMenuList
            // reads.
            this.selectedMenuSpread_Sheet1.Rows[row].Tag = slipMenu;
        }

        /// <summary>
        /// 担当情報のスプレッドを追加する
        /// </summary>
        /// <param name="slipMenu">スリップ明細のメニュデータ</param>
        private void AddSlipCharge(SlipMenu slipMenu) {
            // Charge rows are always appended, one for each detail row added alongside.
            this.chargeSpread_Sheet.RowCount++;
            Int32 row = this.chargeSpread_Sheet.RowCount - 1;

            this.chargeSpread_Sheet.Cells[row, 0].Value = slipMenu.MenuName;
            // The menu name cell is tinted and keeps its SlipMenu.
            this.chargeSpread_Sheet.Cells[row, 0].Tag = slipMenu;
            this.chargeSpread_Sheet.Cells[row, 0].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;

            // 各担当へ反映
            for(Int32 col = 1; col < this.chargeSpread_Sheet.ColumnCount; col++) {
                // Every employee column carries its Employee in the header Tag.
                Employee employ = this.chargeSpread_Sheet.ColumnHeader.Columns.Get(col).Tag as Employee;

                Boolean isExists = false;
                foreach(SlipCharge charge in slipMenu.Charges) {
                    // The line's first charge for this employee fills the cell.
                    if(employ.EmployeeCode == charge.EmployeeCode) {
                        Object[] res = this.GetChargeKind(charge.ChargeCode);
                        // A kind that is not found shows "削除(" plus the code.
                        this.chargeSpread_Sheet.Cells[row, col].Value = ((res[1] as CommonName).NameCode == "") ? "削除(" + charge.ChargeCode + ")" : (res[1] as CommonName).ShortName;
                        // Stores the kind index, or null when the kind was not found.
                        this.chargeSpread_Sheet.Cells[row, col].Tag = res[0];
                        this.chargeSpread_Sheet.Cells[row, col].BackColor = Color.White;

                        isExists = true;

                        break;
                    }
                }

                // 存在しなかった場合は初期化
                if(!isExists) {
                    // Employees with no charge on this line get the unselected color.
                    this.chargeSpread_Sheet.Cells[row, col].BackColor = this.defaultChargeSpreadColor;
                }
            }
        }

        /// <summary>
        /// 外税モードを判断し、適応
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>外税モードによる値</returns>
        private Decimal GetOutsideTax(Decimal value) {

            // バージョン3ならば検算追加を行わない（後ほどガイド処理で追加）
            return (this.calculateSetting.OutsideTaxCalcKind.IsVersionThree) ? 0 : this.calculateSetting.GetTaxPrice(value, false);
        }

        /// <summary>
        /// 担当のクリアボタンを押したとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void chargeClearButton_Click(object sender, EventArgs e) {
            // Employee assignments are cleared on every row. The menu names in column 0 are kept.
            for(Int32 row = 0; row < this.chargeSpread_Sheet.RowCount; row++) {
                for(Int32 col = 1; col < this.chargeSpread_Sheet.ColumnCount; col++) {
                    this.chargeSpread_Sheet.Cells[row, col].Value = "";
                    this.chargeSpread_Sheet.Cells[row, col].Tag = null;
                    this.chargeSpread_Sheet.Cells[row, col].BackColor = this.defaultChargeSpreadColor;
                }
            }

            // Marks the form as changed.
            this.ValueChanged();
        }

        /// <summary>
        /// 明細スプレッドの該当行の個数取得
        /// </summary>
        /// <param name="row">該当行</param>
        /// <returns>個数</returns>
        private Decimal GetMenuCount(Int32 row) {
            // 商品入力の場合のみ、nullチェックとParseチェックを行う
            if(this.menuType == MenuType.Goods) {
                // A goods count that cannot be parsed is written back as 0, so the parse below
                // succeeds.
                try {
                    Decimal.Parse(this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Count]].Value.ToString());
                } catch {
                    this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Count]].Value = 0;
                }
            }

            // 技術入力の場合は強制的に数量が1とする
            return (this.menuType != MenuType.Goods) ? 1 : Decimal.Parse(this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Count]].Value.ToString());
        }

        /// <summary>
        /// (値引の割合を適応する金額をメニュと個数で変える等)値引することのない値引前のメニュ
        /// </summary>
        /// <param name="slipMenu">スリップ一体型メニュ</param>
        /// <param name="row">行</param>
        /// <returns>値引前のメニュ</returns>
        private Decimal GetBeforeDiscountMenuPrice(SlipMenu slipMenu, Int32 row) {
            // Non-normal discount kinds use the line total as the base: unit price 1000 at count 3
            // gives 3000. The normal kind gives 1000.
            return (!this.calculateSetting.GoodsDiscountKind.IsNormal) ? (slipMenu.UnitPrice * GetMenuCount(row)) : slipMenu.UnitPrice;
        }

        /// <summary>
        /// すべて開くボタンを押したとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArg</param>
        private void allExpandButton_Click(object sender, EventArgs e) {
            // The button Tag holds the toggle. Null counts as collapsed, so the first click
            // expands everything.
            Boolean isExpandAll = (this.allExpandButton.Tag != null && Boolean.Parse(this.allExpandButton.Tag.ToString()));

            // Collapsing shows only Top rows and resets every expand flag. It also clears the
            // highlight and the selection and disables the add button.
            if(isExpandAll) {
                for(Int32 i = 0; i < this.menuListSpread_Sheet1.RowCount; i++) {
                    Object[] tag = this.menuListSpread_Sheet1.Rows[i].Tag as Object[];
                    NodeType type = (NodeType)tag[0];

                    this.menuListSpread_Sheet1.Rows[i].Visible = (type == NodeType.Top);
                    this.menuListSpread_Sheet1.Rows[i].BackColor = SalonFactoryCommon.Colors.CellUnSelected;

                    if(type != NodeType.Bottom) {
                        this.menuListSpread_Sheet1.Cells[i, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage(type, false));
                        this.menuListSpread_Sheet1.Rows[i].Tag = new Object[] { type, false };
                    }
                }

                this.selectedIndexList.Clear();
                this.addMenuButton.Enabled = false;
            } else {
                // Expanding makes every row visible, including all menus, and flags each node as
                // expanded. The selection is kept.
                for(Int32 i = 0; i < this.menuListSpread_Sheet1.RowCount; i++) {
                    this.menuListSpread_Sheet1.Rows[i].Visible = true;

                    Object[] tag = this.menuListSpread_Sheet1.Rows[i].Tag as Object[];
                    NodeType type = (NodeType)tag[0];

                    if(type != NodeType.Bottom) {
                        this.menuListSpread_Sheet1.Cells[i, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage(type, true));
                        this.menuListSpread_Sheet1.Rows[i].Tag = new Object[] { type, true };
                    }
                }
            }

            // The button text names the action the next click will take.
            this.allExpandButton.Tag = !isExpandAll;
            this.allExpandButton.Text = (!isExpandAll) ? "すべて閉じる" : "すべて開く";
        }

        /// <summary>
        /// メニュリストのセルをダブルクリックしたとき
        /// </summary>
        /// <param name="sender">sedner</param>
        /// <param name="e">EventArg</param>
        private void menuListSpread_CellDoubleClick(object sender, CellClickEventArgs e) {
            // Double-clicks on kind or group rows do nothing.
            Object[] tag = this.menuListSpread_Sheet1.Rows[e.Row].Tag as Object[];
            NodeType type = (NodeType)tag[0];

            // ダブルクリックはメニュのみ
            if(type != NodeType.Bottom) {
                return;
            }

            // Only the double-clicked menu is added. Any earlier selection is cleared first, and
            // the list is emptied afterwards.
            this.ClearSelectedMenu();
            this.selectedIndexList.Add(e.Row);
            this.AddMenu();
            this.selectedIndexList.Clear();
        }

        /// <summary>
        /// 選択中のメニュをクリアする
        /// </summary>
        private void ClearSelectedMenu() {
            // Resets the highlight of each selected row before the indexes are dropped.
            foreach(Int32 i in this.selectedIndexList) {
                this.menuListSpread_Sheet1.Rows[i].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }

            this.selectedIndexList.Clear();
            this.addMenuButton.Enabled = false;
        }

        /// <summary>
        /// 値引金額のサイズが変更された時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArg</param>
        private void discountTotalLabel_SizeChanged(object sender, EventArgs e) {
            // discountTotalLabel auto-sizes, so the discount button is kept 3 pixels to its right.
            this.discountButton.Left = this.discountTotalLabel.Right + 3;
        }

        /// <summary>
        /// 行の調整
        /// </summary>
        private void AdjustSelectedSpreadRow() {
            // The number of rows that fit the view at 20 pixels each, less one. A height of 385
            // gives 383 / 20 - 1 = 18.
            Int32 rowCnt = (this.selectedMenuSpread.Height - 2) / 20 - 1;
            if(this.columnDictionary == null) {
                // Size events can arrive before Initialize builds the column map, and the goods
                // padding needs it.
                return;
            }

            // 行調整
            this.selectedMenuSpread_Sheet1.RowCount = this.dataCount;
            // Pads the sheet up to the visible row count. When there are more data rows than fit,
            // no padding is added.
            for (Int32 i = 0; i < rowCnt - this.dataCount; i++) {
                this.selectedMenuSpread_Sheet1.RowCount++;
                Int32 row = this.selectedMenuSpread_Sheet1.RowCount - 1;
                // Padding rows are locked and have no Tag, so clicks, totals and GetSlipMenuList
                // ignore them.
                this.selectedMenuSpread_Sheet1.Rows[row].Locked = true;

                // 技術は不要
                if(this.menuType == MenuType.Goods) {
                    // Goods padding rows also show × and ＝, so the separator columns read the same
                    // on every row.
                    this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Kakeru]].Value = "×";
                    this.selectedMenuSpread_Sheet1.Cells[row, this.columnDictionary[ColumnType.Equal]].Value = "＝";
                }
            }
        }

        /// <summary>
        /// 値が変更されたときのイベントハンドラ
        /// </summary>
        private void ValueChanged() {
            // valueChanged is a one-shot flag. Once set, later changes do nothing until something
            // clears it.
            if(valueChanged) {
                return;
            }

            this.valueChanged = true;
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, true);
            // The first change enables Decide and the restore button.
            this.reverseButton.Enabled = true;
        }

        #region サイズ変更時の行自動調整

        /// <summary>
        /// サイズが調整されている時（大きい）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArg</param>
        private void selectedMenuSpread_Resize(object sender, EventArgs e) {

            // 現在の位置よりも低いものならば何もしない
            if(this.currentHeight < this.selectedMenuSpread.Height) {
                // A growing height is left to SizeChanged. This handler re-pads when the height
                // shrinks or stays the same.
                return;
            }

            this.AdjustSelectedSpreadRow();
            // The recorded height is what both size handlers compare against.
            this.currentHeight = this.selectedMenuSpread.Height;
        }

        /// <summary>
        /// サイズが調整されている時（小さい）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArg</param>
        private void selectedMenuSpread_SizeChanged(object sender, EventArgs e) {

            // 現在の位置よりも高いものならば何もしない
            if(this.currentHeight > this.selectedMenuSpread.Height) {
                // A shrinking height is left to Resize. Since currentHeight starts at 0, the first
                // size change is handled here.
                return;
            }

            this.AdjustSelectedSpreadRow();
            // Recorded so that the next event can tell growth from shrinking.
            this.currentHeight = this.selectedMenuSpread.Height;
        }
        #endregion

        /// <summary>
        /// SubEditorOpeningでCancelにしているため、自動でカーソルが行かない
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">SubEditorOpeningイベントハンドラ</param>
        void selectedMenuSpread_SubEditorOpening(object sender, SubEditorOpeningEventArgs e) {
            // Every sub-editor is cancelled, so cells are edited in place only.
            e.Cancel = true;
        }

        /// <summary>
        /// Matches a menu against the lines passed in by kind and code. SetMenuListNode uses this
        /// to keep inactive menus that are already in use.
        /// </summary>
        private Boolean ContainsMenuList(Menu menu) {
            foreach(SlipMenu i in this.menuList) {
                if(i.MenuKind.Kind == menu.MenuKind.Kind && i.MenuCode == menu.MenuCode) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// メニューツリーの情報を保存
        /// </summary>
        private void SaveMenuTree() {
            // Saves one node for each kind row and group row. Menu rows are not saved.
            List<Cloud.SalonFactory.Client.Sys.UserConfig._SlipMenu._SlipMenuNode> saveNodeList = new List<Cloud.SalonFactory.Client.Sys.UserConfig._SlipMenu._SlipMenuNode>();

            for(Int32 i = 0; i < this.menuListSpread_Sheet1.RowCount; i++) {
                Object[] tag = this.menuListSpread_Sheet1.Rows[i].Tag as Object[];
                NodeType type = (NodeType)tag[0];

                if(type != NodeType.Bottom) {
                    Cloud.SalonFactory.Client.Sys.UserConfig._SlipMenu._SlipMenuNode node = new Cloud.SalonFactory.Client.Sys.UserConfig._SlipMenu._SlipMenuNode();

                    if(type == NodeType.Top) {
                        // Kind rows are keyed by MenuKind.Kind and group rows by the group code in
                        // the hidden cell.
                        node.Key = (this.menuListSpread_Sheet1.Cells[i, 1].Tag as MenuKind).Kind;
                        node.RowVisible = true;
                    } else {
                        node.Key = this.menuListSpread_Sheet1.Cells[i, 1].Tag.ToString();
                        node.RowVisible = this.menuListSpread_Sheet1.Rows[i].Visible;
                    }
                    node.NodeType = type.ToString();
                    node.IsExpand = Boolean.Parse(tag[1].ToString());
                    // Whatever was set above, RowVisible ends up as the row's current visibility
                    // for both node types.
                    node.RowVisible = this.menuListSpread_Sheet1.Rows[i].Visible;

                    saveNodeList.Add(node);
                }
            }

            if(this.menuType == MenuType.Service) {
                // Service and goods keep separate saved trees.
                Cloud.SalonFactory.Client.Sys.ResourceManager.UserConfig.SlipMenu.Service = saveNodeList;
            } else {
                Cloud.SalonFactory.Client.Sys.ResourceManager.UserConfig.SlipMenu.Goods = saveNodeList;
            }

            // Writes the user config at once.
            ResourceManager.SaveUserConfig();
        }

        /// <summary>
        /// メニュのツリーの情報を読み込む
        /// </summary>
        private void LoadMenuTree() {
            // Each saved node is applied to the first row with the same type and key. Saved nodes
            // with no matching row are ignored.
            List<Cloud.SalonFactory.Client.Sys.UserConfig._SlipMenu._SlipMenuNode> nodeList = (this.menuType == MenuType.Service) ? ResourceManager.UserConfig.SlipMenu.Service : ResourceManager.UserConfig.SlipMenu.Goods;

            // 表示を動かす前に
            this.menuListSpread.SuspendLayout();

            foreach(Cloud.SalonFactory.Client.Sys.UserConfig._SlipMenu._SlipMenuNode node in nodeList) {
                for(Int32 i = 0; i < this.menuListSpread_Sheet1.RowCount; i++) {
                    Object[] tag = this.menuListSpread_Sheet1.Rows[i].Tag as Object[];
                    NodeType type = (NodeType)tag[0];

                    // 種類かどうか
                    if(node.NodeType != type.ToString()) {
                        continue;
                    }

                    Boolean isApplied = false;

                    // タイプの種類によって切り分け
                    switch(type) {
                        case NodeType.Top:
                            // A kind row matches on its MenuKind.Kind.
                            if(node.Key != (this.menuListSpread_Sheet1.Cells[i, 1].Tag as MenuKind).Kind) {
                                break;
                            }

                            this.menuListSpread_Sheet1.Cells[i, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage(type, node.IsExpand));
                            this.menuListSpread_Sheet1.Rows[i].Tag = new Object[] { type, node.IsExpand };
                            // The row takes the saved expand image, flag and visibility.
                            this.menuListSpread_Sheet1.Rows[i].Visible = node.RowVisible;

                            isApplied = true;
                            break;
                        case NodeType.Middle:
                            // A group row matches on the group code kept in its hidden cell.
                            if(node.Key != this.menuListSpread_Sheet1.Cells[i, 1].Tag.ToString()) {
                                break;
                            }

                            this.menuListSpread_Sheet1.Cells[i, 0].CellType = SpreadCellTypeUtil.GetTextCellType(this.GetExpandImage(type, node.IsExpand));
                            this.menuListSpread_Sheet1.Rows[i].Tag = new Object[] { type, node.IsExpand };
                            this.menuListSpread_Sheet1.Rows[i].Visible = node.RowVisible;

                            // Shows or hides the group's menus to match the saved flag, using the
                            // same next-count-rows rule as a click. A group at row 4 with count 3
                            // covers rows 5 to 7.
                            Int32 count = (Int32)this.menuListSpread_Sheet1.Cells[i, 1].Value;

                            for(Int32 bot = i + 1; bot < count + i + 1; bot++) {
                                this.menuListSpread_Sheet1.Rows[bot].Visible = node.IsExpand;
                            }

                            isApplied = true;
                            break;
                    }

                    // 反映したら次のノードへ
                    if(isApplied) {
                        // Stops at the first matching row and moves on to the next saved node.
                        break;
                    }
                }
            }

            // Layout resumes once all saved nodes are applied.
            this.menuListSpread.ResumeLayout(true);
        }

        /// <summary>
        /// フォームが閉じられるとき
        /// </summary>
        /// <param name="e">CancelEventArgs</param>
        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            // Runs on every close, including both "CL" and "DC", so the expand state is always
            // kept.
            SaveMenuTree();
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// 列数の種類
        /// </summary>
        private enum ColumnType {
            /// <summary>
            /// These names key columnDictionary and are never used as column indexes.
            /// </summary>
            GroupName = 0,
            MenuName,
            UnitPrice,
            Discount,
            DiscountButton,
            Kakeru,
            Count,
            Equal,
            Price,
            Point,
            TaxKind,
            Memo,
            DeleteButton
        }

        /// <summary>
        /// ノードの種類
        /// </summary>
        private enum NodeType {
            /// <summary>
            /// The three levels of the menu list tree: kind, group and menu.
            /// </summary>
            Top = 0,
            Middle,
            Bottom
        }
        #endregion
    }
}
