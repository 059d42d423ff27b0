/*
 * Shows one menu's sales analysis over a chosen period as summary labels, a table with one row per
 * period plus a total row, age-range visit counts, and a staff table with per-technique counts. A
 * constructor stores the menu, the period unit and one range, then Initialize derives dateRange,
 * designs the grids, builds the column and query-field lists and runs three searches when the
 * analysis option is on. SlipMenuSearch merges query results into the period keys from GetDays and
 * writes the total row and labels. SlipChargeSearch ranks staff by sales, adds zero-sales staff
 * and unknown codes, then fills ratios and column totals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Properties;
using static Cloud.SalonFactory.Client.Controls.DateYMD;
using Cloud.SalonFactory.Main.Analyzes.Controls;
using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;
using MathUtil = Cloud.Commons.MathUtil;

namespace Cloud.SalonFactory.Main.Analyzes
{
    public partial class MenuDetailAnalyzeForm : SalonFactoryFormBase
    {
        /// <summary>
        /// Set to true only at the end of a SlipMenuSearch that reached its total row.
        /// fieldButtonS_Click reads it to decide whether to query again after the columns are
        /// rebuilt.
        /// </summary>
        private bool searched;
        /// <summary>
        /// GetDays uses this setting to turn a date into a year and week number. It comes from
        /// AnalyzeSettingDao's cache, or is a new AnalyzeSetting when the cache is null.
        /// </summary>
        private AnalyzeSetting analyzeSetting;
        private Menu menu;
        /// <summary>
        /// Period unit. Initialize uses it to choose which range field to read, and GetDays and
        /// GetConditionsList branch on or send its Kind.
        /// </summary>
        private YMWDTKind ymwdtKind;
        /// <summary>
        /// Only the constructor that ran sets one of multiDateRange and yearWeekRange; the other
        /// stays null.
        /// </summary>
        private MultiDateRange multiDateRange;
        private YearWeekRange yearWeekRange;
        /// <summary>
        /// The search range, derived once in Initialize. Every query and GetDays read it, so the
        /// form searches one fixed range for its whole life.
        /// </summary>
        private DateRange dateRange;
        /// <summary>
        /// AddField fills this list and receiveFieldList together. The first names what the query
        /// computes and the second what is read back. NewSlipMenuSpread replaces both lists each
        /// time it runs.
        /// </summary>
        private IList<string> sqlFieldList;
        private IList<string> receiveFieldList;

        /// <summary>
        /// Each DAO is created once per form and reused by every search. The search methods check
        /// analyzeDao and menuAnalyzeDao with IsError straight after each call.
        /// </summary>
        private AnalyzeDao analyzeDao = AnalyzeDao.Create();
        private MenuAnalyzeDao menuAnalyzeDao = MenuAnalyzeDao.Create();
        private AnalyzeRangeDao analyzeRangeDao = AnalyzeRangeDao.Create();
        private EmployeeDao employeeDao = EmployeeDao.Create();
        private CommonNameDao commonNameDao = CommonNameDao.Create();

        #region コンストラクタ

        /// <summary>
        /// Use this constructor with a week kind, because only the week branch of Initialize reads
        /// yearWeekRange. The fields are assigned before InitializeComponent and Initialize because
        /// Initialize reads menu, ymwdtKind and the range at once.
        /// </summary>
        public MenuDetailAnalyzeForm(
                Menu menu,
                YMWDTKind ymwdtKind,
                YearWeekRange yearWeekRange)
        {
            this.menu = menu;
            this.ymwdtKind = ymwdtKind;
            this.yearWeekRange = yearWeekRange;
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Use this constructor for the non-week kinds. The last branch of Initialize builds its
        /// display text and dateRange from multiDateRange.
        /// </summary>
        public MenuDetailAnalyzeForm(
                Menu menu,
                YMWDTKind ymwdtKind,
                MultiDateRange multiDateRange)
        {
            this.menu = menu;
            this.ymwdtKind = ymwdtKind;
            this.multiDateRange = multiDateRange;
            InitializeComponent();
            Initialize();
        }
        #endregion

        /// <summary>
        /// Order matters here. The spreads are designed and the column list copied before
        /// NewSlipMenuSpread builds the columns and the two field lists, and SlipMenuSearch needs
        /// those lists to query. Layout stays suspended from the start until the final ResumeLayout
        /// and PerformLayout.
        /// </summary>
        private void Initialize()
        {
            AnalyzeSettingDao analyzeSettingDao = AnalyzeSettingDao.Create();
            // A null cache falls back to a default AnalyzeSetting, so GetDays always has a setting
            // to ask for week numbers.
            analyzeSetting = analyzeSettingDao.Cache == null ? new AnalyzeSetting() : analyzeSettingDao.Cache.Clone();
            SuspendLayout();
            InitializeForm(this.Text);
            InitializeSpread(this.slipMenuSpread);
            InitializeSpread(this.ageRangeSpread.Spread);
            InitializeSpread(this.slipChargeSpread);
            // Runs before NewSlipMenuSpread so that the column list stored in UserConfig is in
            // place when the detail columns are built.
            CopyMenuAnalyzeFieldList();
            DesignSlipMenuSpread();
            this.ageRangeSpread.Designate();
            DesignSlipChargeSpread();
            // The title shows availability from the same option check that gates the three
            // searches below.
            title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

            // The kind decides the source of the range: week kinds read yearWeekRange, the none
            // kind needs no range, and every other kind reads multiDateRange.
            if (this.ymwdtKind.IsWeek())
            {
                YearWeekRangeControl yearWeekRangeControl = new YearWeekRangeControl();
                yearWeekRangeControl.SetYearWeekRange(this.yearWeekRange);
                this.termUnitLabel.Text = "集計単位 ： " + this.ymwdtKind.Name;
                this.termLabel.Text = "集計期間 ： " + yearWeekRangeControl.GetText();
                // The date range between the first and last week becomes dateRange for the queries
                // and for GetDays.
                this.dateRange = this.yearWeekRange.CreateBetweenDateRange();
            }
            else if (this.ymwdtKind.IsNone())
            {
                this.termUnitLabel.Text = "集計期間 ： すべて";
                this.termLabel.Text = "";
                // An empty DateRange is used and termLabel is blanked, since there is no range to
                // display.
                this.dateRange = new DateRange();
            }
            else
            {
                DateYMDRangeControl dateYMDRangeControl = new DateYMDRangeControl();
                dateYMDRangeControl.SetMultiDateRange(this.multiDateRange);
                // "T" shows in day mode like "D". Any other Kind leaves the control's mode
                // unchanged.
                switch (ymwdtKind.Kind)
                {
                    case "Y":
                        dateYMDRangeControl.Mode = DateMode.Year;
                        break;
                    case "M":
                        dateYMDRangeControl.Mode = DateMode.Month;
                        break;
                    case "D":
                        dateYMDRangeControl.Mode = DateMode.Day;
                        break;
                    case "T":
                        dateYMDRangeControl.Mode = DateMode.Day;
                        break;
                }
                this.termUnitLabel.Text = "集計単位 ： " + this.ymwdtKind.Name;
                this.termLabel.Text = "集計期間 ： " + dateYMDRangeControl.GetText();
                // The between-range of the selected dates becomes dateRange.
                this.dateRange = multiDateRange.CreateBetweenDateRange();
            }
            // The group's short name is looked up from the common-name master, keyed by the menu
            // kind's name kind and the group code. It is stored in menu.GroupName because SetMenu
            // reads it on the next line.
            CommonName commonName = commonNameDao.GetCommonName(CommonName.CreateKey(menu.MenuKind.CreateCommonNameKind(), menu.GroupCode));
            menu.GroupName = commonName.ShortName;
            SetMenu(menu);

            // The columns and field lists must exist before SlipMenuSearch sends sqlFieldList and
            // receiveFieldList to the DAO.
            NewSlipMenuSpread();

            // Without the analysis option the grids keep their designed headers and no query runs.
            // Each search method also checks the option itself.
            if (ResourceManager.Option.IsAnalyzeAvailable())
            {
                SlipMenuSearch();
                AgeRangeSearch();
                SlipChargeSearch();
            }
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// MenuAnalyzeスプレッドのデザインを行います
        /// </summary>
        private void DesignSlipMenuSpread()
        {
            // slipMenuSpread
            this.slipMenuSpread.AccessibleDescription = "slipMenuSpread, Sheet1";
            this.slipMenuSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.slipMenuSpread.BackColor = System.Drawing.Color.White;
            this.slipMenuSpread.Name = "slipMenuSpread";
            this.slipMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                this.slipMenuSpread_Sheet
            });
            this.slipMenuSpread.TabIndex = 245;

            // slipMenuSpread_Sheet
            this.slipMenuSpread_Sheet.SheetName = "Sheet1";
            this.slipMenuSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // The sheet starts with no columns and no rows. NewSlipMenuSpread adds the columns and
            // SlipMenuSearch adds the rows.
            this.slipMenuSpread_Sheet.ColumnCount = 0;
            this.slipMenuSpread_Sheet.RowCount = 0;
            this.slipMenuSpread_Sheet.RowHeader.Visible = true;
            this.slipMenuSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.slipMenuSpread.SetViewportLeftColumn(0, 0, 14);
            this.slipMenuSpread.SetActiveViewport(0, 1, 0);
        }

        /// <summary>
        /// MenuAnalyzeスプレッドを作成し、タイトルの設定を行います
        /// </summary>
        private void NewSlipMenuSpread()
        {
            // Setting the column count to 0 drops every previous column, and both field lists are
            // replaced. The grid and the lists are therefore rebuilt from scratch on each call.
            this.slipMenuSpread_Sheet.ColumnCount = 0;
            this.sqlFieldList = new List<string>();
            this.receiveFieldList = new List<string>();
            MenuDetailAnalyzeFieldList fieldList = new MenuDetailAnalyzeFieldList();
            fieldList.InitializeFieldTableList();
            HashtableList fieldTableList = fieldList.FieldTableList;
            IList<string> cols = fieldList.GetConfigCols();
            int i = 0;
            // Configured names missing from the field table are skipped, and i counts only the
            // columns actually added, so column indexes stay contiguous. For example, the
            // configuration TCount, X, TPrice gives column 0 for TCount and column 1 for TPrice.
            foreach (string field in cols)
            {
                if (fieldTableList.ContainsKey(field))
                {
                    this.slipMenuSpread_Sheet.ColumnCount += 1;
                    AddField(i, field);
                    i++;
                }
            }
        }

        /// <summary>
        /// MenuAnalyzeスプレッドにフィールドを追加します
        /// </summary>
        /// <param name="index">追加インデックス</param>
        /// <param name="col">追加項目名</param>
        private void AddField(int index, string col)
        {
            // Each case sets one column's header, width and alignment, and appends one name to
            // each field list. A name that matches no case still leaves the column counted by
            // NewSlipMenuSpread, but with no header and no list entries.
            switch (col)
            {
                case "TCount":
                    SetColumnProperty(index, "売上数", 80F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("TotalCount");
                    receiveFieldList.Add("TotalCount");
                    break;
                case "TPrice":
                    SetColumnProperty(index, "売上明細額", 90F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right,
                        SpreadCellTypeUtil.GetCurrencyCellType());
                    sqlFieldList.Add("TotalPrice");
                    receiveFieldList.Add("TotalPrice");
                    break;
                // The three share columns ask the query for a percent field but read back the
                // matching denominator price. GetMenuAnalyzeValue then computes the share from
                // TotalPrice and that denominator.
                case "ShOfAll":
                    SetColumnProperty(index, "売上明細額シェア（全メニュー中）", 160F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("ShareOfAllPercent");
                    receiveFieldList.Add("AllPrice");
                    break;
                case "ShOfKind":
                    SetColumnProperty(index, "売上明細額シェア（同区分中）", 140F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("ShareOfKindPercent");
                    receiveFieldList.Add("KindPrice");
                    break;
                case "ShOfGroup":
                    SetColumnProperty(index, "売上明細額シェア（同分類中）", 140F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("ShareOfGroupPercent");
                    receiveFieldList.Add("GroupPrice");
                    break;
                case "NCCount":
                    SetColumnProperty(index, "純購入顧客数", 90F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("NetMemberCount");
                    receiveFieldList.Add("NetMemberCount");
                    break;
                case "CNCount":
                    SetColumnProperty(index, "のべ購入顧客数（会員）", 140F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("TotalMemberCount");
                    receiveFieldList.Add("TotalMemberCount");
                    break;
                case "FVCount":
                    SetColumnProperty(index, "のべ購入顧客数（非会員）", 140F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("TotalFreeCount");
                    receiveFieldList.Add("TotalFreeCount");
                    break;
                case "NVCount":
                    SetColumnProperty(index, "新規購入顧客数", 100F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("NewMemberCount");
                    receiveFieldList.Add("NewMemberCount");
                    break;
                case "SVCount":
                    SetColumnProperty(index, "新規リピーター数", 100F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("AgainMemberCount");
                    receiveFieldList.Add("AgainMemberCount");
                    break;
                // SVPercent reads back AgainMemberCount just like SVCount, so AgainMemberCount
                // appears twice in receiveFieldList when both columns are chosen. The rate itself
                // is computed later against NetMemberCount. RVPercent and RVCount work the same
                // way with FixCount.
                case "SVPercent":
                    SetColumnProperty(index, "新規リピーター率", 100F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("AgainMemberPercent");
                    receiveFieldList.Add("AgainMemberCount");
                    break;
                case "RVCount":
                    SetColumnProperty(index, "リピーター数", 80F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("FixCount");
                    receiveFieldList.Add("FixCount");
                    break;
                case "RVPercent":
                    SetColumnProperty(index, "リピーター率", 80F,
                        FarPoint.Win.Spread.CellHorizontalAlignment.Right);
                    sqlFieldList.Add("FixPercent");
                    receiveFieldList.Add("FixCount");
                    break;
            }
        }

        /// <summary>
        /// MenuAnalyzeスプレッドの列属性を設定します
        /// </summary>
        /// <param name="index">設定インデックス</param>
        /// <param name="colName">列名</param>
        /// <param name="width">列幅</param>
        /// <param name="align">文字の配置</param>
        private void SetColumnProperty(int index, string colName, float width,
                FarPoint.Win.Spread.CellHorizontalAlignment align)
        {
            // Columns without their own cell type get a plain text cell type.
            SetColumnProperty(index, colName, width, align, new FarPoint.Win.Spread.CellType.TextCellType());
        }

        /// <summary>
        /// MenuAnalyzeスプレッドの列属性を設定します
        /// </summary>
        /// <param name="index">設定インデックス</param>
        /// <param name="colName">列名</param>
        /// <param name="width">列幅</param>
        /// <param name="align">文字の配置</param>
        /// <param name="cellType">セルタイプ</param>
        private void SetColumnProperty(int index, string colName, float width,
                FarPoint.Win.Spread.CellHorizontalAlignment align,
                FarPoint.Win.Spread.CellType.ICellType cellType)
        {
            // The header cell value and the column label are both set, so both show the same name.
            this.slipMenuSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = colName;
            this.slipMenuSpread_Sheet.Columns.Get(index).Label = colName;
            this.slipMenuSpread_Sheet.Columns.Get(index).CellType = cellType;
            // A positive width is applied, a width of exactly 0 hides the column, and a negative
            // width keeps the sheet's default width.
            if (width > 0)
            {
                this.slipMenuSpread_Sheet.Columns.Get(index).Width = width;
            }
            else if (width == 0)
            {
                this.slipMenuSpread_Sheet.Columns.Get(index).Visible = false;
            }
            this.slipMenuSpread_Sheet.Columns.Get(index).HorizontalAlignment = align;
            // Every column is locked, so the analysis grid is read-only.
            this.slipMenuSpread_Sheet.Columns.Get(index).Locked = true;
        }

        /// <summary>
        /// SlipChargeスプレッドのデザインを行います
        /// </summary>
        private void DesignSlipChargeSpread()
        {
            // slipChargeSpread
            this.slipChargeSpread.AccessibleDescription = "slipChargeSpread, Sheet1, Row 0, Column 0, ";
            this.slipChargeSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.slipChargeSpread.BackColor = System.Drawing.Color.White;
            this.slipChargeSpread.Name = "slipChargeSpread";
            this.slipChargeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipChargeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                this.slipChargeSpread_Sheet
            });
            this.slipChargeSpread.TabIndex = 246;

            // slipChargeSpread_Sheet
            this.slipChargeSpread_Sheet.SheetName = "Sheet1";
            this.slipChargeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // These are the five fixed columns: rank, staff name, sales amount, ratio and
            // main-charge count. AddColumn appends technique columns after index 4, and
            // SlipChargeSearch resets the count to 5 before each rebuild.
            this.slipChargeSpread_Sheet.ColumnCount = 5;
            this.slipChargeSpread_Sheet.RowCount = 0;
            #region 列ヘッダ
            this.slipChargeSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "順位";
            this.slipChargeSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "スタッフ名";
            this.slipChargeSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "売上明細額";
            this.slipChargeSpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "割合";
            this.slipChargeSpread_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "主担当";
            #endregion
            #region 列

            this.slipChargeSpread_Sheet.Columns.Get(0).Label = "順位";
            this.slipChargeSpread_Sheet.Columns.Get(0).Width = 50F;
            this.slipChargeSpread_Sheet.Columns.Get(0).Locked = true;
            this.slipChargeSpread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            // The rank column is bold and centered. Its top three cells are replaced by images in
            // SetRowData.
            this.slipChargeSpread_Sheet.Columns.Get(0).Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));

            this.slipChargeSpread_Sheet.Columns.Get(1).Label = "スタッフ名";
            this.slipChargeSpread_Sheet.Columns.Get(1).Width = 120F;
            this.slipChargeSpread_Sheet.Columns.Get(1).Locked = true;

            this.slipChargeSpread_Sheet.Columns.Get(2).Label = "売上明細額";
            this.slipChargeSpread_Sheet.Columns.Get(2).Width = 100F;
            this.slipChargeSpread_Sheet.Columns.Get(2).Locked = true;
            this.slipChargeSpread_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            // Column 2 holds raw decimal amounts. The currency cell type formats them, and the
            // ratio pass reads them back as numbers.
            this.slipChargeSpread_Sheet.Columns.Get(2).CellType = SpreadCellTypeUtil.GetCurrencyCellType();

            this.slipChargeSpread_Sheet.Columns.Get(3).Label = "割合";
            this.slipChargeSpread_Sheet.Columns.Get(3).Width = 50F;
            this.slipChargeSpread_Sheet.Columns.Get(3).Locked = true;
            this.slipChargeSpread_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            this.slipChargeSpread_Sheet.Columns.Get(4).Label = "主担当";
            this.slipChargeSpread_Sheet.Columns.Get(4).Width = 90F;
            this.slipChargeSpread_Sheet.Columns.Get(4).Locked = true;
            this.slipChargeSpread_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            #endregion

            // Rank and staff name stay frozen so they remain visible when many technique columns
            // scroll horizontally.
            this.slipChargeSpread_Sheet.FrozenColumnCount = 2;
            this.slipChargeSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.slipChargeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.slipChargeSpread.SetActiveViewport(0, 1, 0);
        }

        private void CopyMenuAnalyzeFieldList()
        {
            MenuAnalyzeFieldList fieldList = new MenuAnalyzeFieldList();
            fieldList.InitializeFieldTableList();
            // Each time the form is built, the stored column list for this screen is overwritten
            // with the columns configured through MenuAnalyzeFieldList.
            ResourceManager.UserConfig.MenuDetailAnalyze.Cols = new List<string>(fieldList.GetConfigCols());
        }

        /// <summary>
        /// 表示中のメニューとして引数のメニューをセットします
        /// </summary>
        /// <param name="menu">表示中のメニュー</param>
        private void SetMenu(Menu menu)
        {
            // The group name shown here was filled in by Initialize just before this call.
            this.menuKindLabel.Text = "メニュー区分 ： " + menu.MenuKind.Name;
            this.groupNameLabel.Text = "分類名 ： " + menu.GroupName;
            this.menuNameLabel.Text = "メニュー名 ： " + menu.ShortName;
        }

        /// <summary>
        /// メニュー別分析詳細の合計エンティティを画面にセットします
        /// </summary>
        /// <param name="menuAnalyze">メニュー別分析詳細の合計エンティティ</param>
        private void SetTotalMenuAnalyze(MenuAnalyze menuAnalyze)
        {
            this.totalCountLabel.Text = menuAnalyze.TotalCount + " 件";
            this.totalPriceLabel.Text = menuAnalyze.TotalPrice.ToString("#,##0") + " 円";
            // A share is shown only when its denominator is positive, and otherwise shows "-". For
            // example, a KindPrice of 0 gives "- ％" no matter what TotalPrice is.
            this.shareOfAllPercentLabel.Text = (menuAnalyze.AllPrice > 0 ?
                MathUtil.GetPercent((decimal)menuAnalyze.TotalPrice, (decimal)menuAnalyze.AllPrice).ToString() : "-")
                    + " ％";
            this.shareOfKindPercentLabel.Text = (menuAnalyze.KindPrice > 0 ?
                MathUtil.GetPercent((decimal)menuAnalyze.TotalPrice, (decimal)menuAnalyze.KindPrice).ToString() : "-")
                    + " ％";
            this.shareOfGroupPercentLabel.Text = (menuAnalyze.GroupPrice > 0 ?
                MathUtil.GetPercent((decimal)menuAnalyze.TotalPrice, (decimal)menuAnalyze.GroupPrice).ToString() : "-")
                    + " ％";
            this.netMemberCountLabel.Text = menuAnalyze.NetMemberCount + " 件";
            this.totalMemberCountLabel.Text = menuAnalyze.TotalMemberCount + " 件";
            this.totalFreeCountLabel.Text = menuAnalyze.TotalFreeCount + " 件";
            this.newMemberCountLabel.Text = menuAnalyze.NewMemberCount + " 件";
            // This label shows the count followed by its rate over NetMemberCount. With
            // AgainMemberCount 3 and NetMemberCount 0 it reads "3 件 （- ％）". The repeater label
            // below uses the same denominator.
            this.againMemberCountPercentLabel.Text = menuAnalyze.AgainMemberCount + " 件 （"
                    + (menuAnalyze.NetMemberCount > 0 ? MathUtil
                        .GetPercent(menuAnalyze.AgainMemberCount, menuAnalyze.NetMemberCount).ToString() : "-")
                    + " ％）";
            this.fixCountPercentLabel.Text = menuAnalyze.FixCount + " 件 （"
                    + (menuAnalyze.NetMemberCount > 0 ? MathUtil
                        .GetPercent(menuAnalyze.FixCount, menuAnalyze.NetMemberCount).ToString() : "-")
                    + " ％）";
        }

        #region イベントハンドラ

        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the "CL" item is handled here, and it closes the form. Every other menu id is
            // ignored.
            if (e.Id == "CL")
            {
                Close();
            }
        }

        private void fieldButtonS_Click(object sender, EventArgs e)
        {
            // EndInitialize runs in the finally block, so it pairs with BeginInitialize even on
            // the early return or an exception.
            BeginInitialize();
            try
            {
                FieldForm fieldForm = new FieldForm(new MenuDetailAnalyzeFieldList());
                // If the field dialog fails to initialize, it is never shown and the grid is left
                // as it was.
                if (fieldForm.IsInitializeError())
                {
                    return;
                }
                fieldForm.ShowDialog();
                // Any result other than Cancel rebuilds the columns and field lists from the
                // configuration the dialog left behind.
                if (fieldForm.Result != DetailResult.Cancel)
                {
                    NewSlipMenuSpread();
                    // A query runs only if a search has finished before. A form that never
                    // searched, because the option was off or a query failed, is not queried here.
                    if (searched)
                    {
                        SlipMenuSearch();
                    }
                }
            }
            finally
            {
                EndInitialize();
            }
        }

        private void ageSettingButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try
            {
                // The dialog edits the age-range definitions. Cancel leaves the age grid
                // unchanged.
                AnalyzeRangeSettingForm analyzeRangeSettingForm = new AnalyzeRangeSettingForm(AnalyzeRangeKind.Age);
                analyzeRangeSettingForm.ShowDialog();
                if (analyzeRangeSettingForm.Result == DetailResult.Cancel)
                {
                    return;
                }
                // After the dialog saves, the age ranges are re-read and the counts fetched again
                // for the same menu and dateRange, so the grid reflects the new boundaries.
                IDictionary<AnalyzeRange, IDictionary<string, int>> agelist = analyzeDao.GetAgeRangeAnalyze(this.dateRange, analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Age, false), menu);
                this.ageRangeSpread.SetList(agelist);
            }
            finally
            {
                EndInitialize();
            }
        }
        #endregion

        /// <summary>
        /// メニュー別分析詳細の合計エンティティを検索します
        /// </summary>
        /// <returns>メニュー別分析詳細の合計エンティティ</returns>
        private MenuAnalyze GetTotalSlipMenuSearch()
        {
            // This uses the same conditions as SlipMenuSearch, but one aggregate covers the whole
            // range.
            HashtableList conditions = GetConditionsList();
            MenuAnalyze analyze = menuAnalyzeDao.GetTotalMenuAnalyze(conditions);
            // SearchError handles the errors it knows about. When it returns false, a generic
            // message is shown instead.
            if (menuAnalyzeDao.IsError())
            {
                if (!SearchError(menuAnalyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                // Null tells SlipMenuSearch to stop before filling the total row.
                return null;
            }
            return analyze;
        }

        /// <summary>
        /// MenuAnalyzeスプレッドに検索結果をセットします
        /// </summary>
        private void SlipMenuSearch()
        {
            if (!ResourceManager.Option.IsAnalyzeAvailable())
            {
                return;
            }
            HashtableList conditions = GetConditionsList();
            // The query returns one MenuAnalyze per period that has data, identified by GroupText.
            // Periods with no sales are missing from the list and are filled with zeros below.
            IList<MenuAnalyze> menuAnalyzeList = menuAnalyzeDao.GetMenuAnalyzeList(this.sqlFieldList, conditions, this.receiveFieldList);
            if (menuAnalyzeDao.IsError())
            {
                if (!SearchError(menuAnalyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }

            // These are the ordered period keys and labels for dateRange. Each key is compared
            // with a result's GroupText, so the two formats must match.
            HashtableList days = GetDays(ymwdtKind);
            // All rows from a previous search are removed before the grid is refilled.
            this.slipMenuSpread_Sheet.RowCount = 0;
            // This single zero-valued entity is shared by every period row that has no result. It
            // is also stored as that row's header Tag.
            MenuAnalyze noMenuAnalyze = new MenuAnalyze();
            int index = 0;
            MenuAnalyze menuAnalyze = null;
            string group = null;
            // Primes the cursor with the first result. If the list is empty, group stays null, no
            // key matches, and every period row gets zeros.
            if (menuAnalyzeList.Count > index)
            {
                menuAnalyze = menuAnalyzeList[index];
                group = menuAnalyze.GroupText;
                index++;
            }
            int j = 0;
            // Cell indexes follow the configured names one by one. GetMenuAnalyzeValue returns
            // null for a name it does not know, which leaves that cell empty.
            IList<string> cols = new MenuDetailAnalyzeFieldList().GetConfigCols();
            int i = 0;
            // This merge needs the results in the same order as the period keys. The cursor only
            // moves on a match, so a result whose GroupText never matches blocks every later
            // match. For example, keys 2024-01, 2024-02 and 2024-03 with results for 2024-01 and
            // 2024-03 give a filled row, a zero row, then a filled row.
            foreach (System.Collections.DictionaryEntry de in days.Items)
            {
                this.slipMenuSpread_Sheet.RowCount += 1;
                string key = (string)de.Key;
                if (key == group)
                {
                    // The header Tag keeps the entity that produced the row, and the header value
                    // shows the period label.
                    this.slipMenuSpread_Sheet.RowHeader.Cells[i, 0].Tag = menuAnalyze;
                    this.slipMenuSpread_Sheet.RowHeader.Cells[i, 0].Value = de.Value;
                    j = 0;
                    foreach (string col in cols)
                    {
                        this.slipMenuSpread_Sheet.Cells[i, j].Value = GetMenuAnalyzeValue(col, menuAnalyze);
                        j++;
                    }
                    // The cursor moves only after a match. Once the list is exhausted, group keeps
                    // its last value, which no later key equals because each key is added once.
                    if (menuAnalyzeList.Count > index)
                    {
                        menuAnalyze = menuAnalyzeList[index];
                        group = menuAnalyze.GroupText;
                        index++;
                    }
                }
                else
                {
                    this.slipMenuSpread_Sheet.RowHeader.Cells[i, 0].Tag = noMenuAnalyze;
                    this.slipMenuSpread_Sheet.RowHeader.Cells[i, 0].Value = de.Value;
                    j = 0;
                    foreach (string col in cols)
                    {
                        this.slipMenuSpread_Sheet.Cells[i, j].Value = GetMenuAnalyzeValue(col, noMenuAnalyze);
                        j++;
                    }
                }
                i++;
            }
            //total
            this.slipMenuSpread_Sheet.RowCount += 1;
            // The extra last row becomes the total row, marked with a red double-line border side.
            this.slipMenuSpread_Sheet.Rows[i].Border = new FarPoint.Win.ComplexBorder(null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, SalonFactoryCommon.FORE_COLOR_RED), null, null);

            // The total comes from its own aggregate query rather than from summing the period
            // rows.
            menuAnalyze = GetTotalSlipMenuSearch();
            // On failure the total row stays blank and searched stays false.
            if (menuAnalyze == null)
            {
                return;
            }
            this.slipMenuSpread_Sheet.RowHeader.Cells[i, 0].Tag = menuAnalyze;
            this.slipMenuSpread_Sheet.RowHeader.Cells[i, 0].Value = "合計";
            j = 0;
            foreach (string col in cols)
            {
                this.slipMenuSpread_Sheet.Cells[i, j].Value = GetMenuAnalyzeValue(col, menuAnalyze);
                j++;
            }
            this.slipMenuSpread_Sheet.RowHeader.Columns[0].Width = 130F;
            // The same total entity also feeds the summary labels.
            SetTotalMenuAnalyze(menuAnalyze);
            this.searched = true;
        }

        /// <summary>
        /// 検索条件のハッシュテーブルを生成します
        /// </summary>
        /// <returns>検索条件のハッシュテーブル</returns>
        private HashtableList GetConditionsList()
        {
            HashtableList conditionsList = new HashtableList();
            HashtableList termList = new HashtableList();

            // Initialize always sets dateRange, so the empty-string branch only runs if it is
            // null.
            if (dateRange != null)
            {
                termList.Add("YMWDTKind", this.ymwdtKind.Kind);
                // Both ends are sent as yyyy/MM/dd strings, along with the kind and the range
                // kind.
                termList.Add("TERM_DATE1", dateRange.Date1.ToString("yyyy/MM/dd"));
                termList.Add("TERM_DATE2", dateRange.Date2.ToString("yyyy/MM/dd"));
                termList.Add("TERM_RANGE", dateRange.RangeKind.Kind);
            }
            else
            {
                termList.Add("YMWDTKind", "");
                termList.Add("TERM_DATE1", "");
                termList.Add("TERM_DATE2", "");
                termList.Add("TERM_RANGE", "");
            }

            // The menu kind and code restrict every query to the one menu this form shows.
            conditionsList.Add("MenuKind", this.menu.MenuKind.Kind);
            conditionsList.Add("MenuCode", this.menu.MenuCode);

            // termList always holds four entries at this point, so TERM is always added.
            if (termList.Count > 0)
            {
                conditionsList.Add("TERM", termList);
            }
            return conditionsList;
        }

        /// <summary>
        /// 日情報のハッシュテーブルを取得します
        /// </summary>
        private HashtableList GetDays(YMWDTKind ymwdtKind)
        {
            HashtableList days = new HashtableList();
            // The HashtableList created above is discarded, and null is returned when there is no
            // range.
            if (dateRange == null)
            {
                return null;
            }

            DateTime date1 = dateRange.Date1;
            DateTime date2 = dateRange.Date2;
            // The loop steps from Date1 to Date2 inclusive. For example, 2023/11/15 to 2024/02/10
            // with "M" yields the keys 2023-11, 2023-12, 2024-01 and 2024-02. Each step adds to
            // the date itself, except that a monthly step restarts from the first of the month,
            // so every month up to Date2's month is reached.
            while (date1 <= date2)
            {
                switch (ymwdtKind.Kind)
                {
                    case "Y":
                        // Yearly keys are four-digit years, with a Japanese year label.
                        days.Add(date1.ToString("yyyy"), date1.ToString("yyyy年"));
                        date1 = date1.AddYears(1);
                        break;
                    case "M":
                        // Monthly keys look like 2024-02 and labels like 2024年02月.
                        days.Add(date1.ToString("yyyy-MM"), date1.ToString("yyyy年MM月"));
                        date1 = new DateTime(date1.Year, date1.Month, 1).AddMonths(1);
                        break;
                    case "W":
                        // Week numbers come from analyzeSetting, stepping 7 days at a time from
                        // Date1. For example, week 5 of 2024 gives the key "2024-5" without
                        // padding and the label "2024年第05週".
                        YearWeek yearWeek = analyzeSetting.GetYearWeek(date1);
                        int year = yearWeek.Year;
                        int week = yearWeek.WeekNumber;
                        days.Add(year + "-" + week, year + "年第" + week.ToString("00") + "週");
                        date1 = date1.AddDays(7);
                        break;
                    case "D":
                        // Daily keys use yyyy-MM-dd and step one day at a time.
                        days.Add(date1.ToString("yyyy-MM-dd"), date1.ToString("yyyy年MM月dd日"));
                        date1 = date1.AddDays(1);
                        break;
                    default:
                        // Any other Kind jumps past Date2 to end the loop, so those kinds produce
                        // no period keys and only the total row.
                        date1 = date2.AddDays(1);
                        break;
                }
            }
            return days;
        }

        /// <summary>
        /// MenuAnalyze属性値を取得します
        /// </summary>
        /// <param name="col">メニュー別分析詳細属性名</param>
        /// <param name="menuAnalyze">メニュー別分析詳細エンティティ</param>
        /// <returns>MenuAnalyze属性値</returns>
        private string GetMenuAnalyzeValue(string col, MenuAnalyze menuAnalyze)
        {
            // Each case maps a configured column name to the cell text for one row. This must stay
            // in step with the names handled in AddField.
            switch (col)
            {
                case "TCount":
                    return menuAnalyze.TotalCount.ToString();
                case "TPrice":
                    // The raw amount is returned unformatted. The column's currency cell type
                    // handles the display.
                    return menuAnalyze.TotalPrice.ToString();
                case "ShOfAll":
                    // The share percentages divide TotalPrice by the denominator read back for
                    // that column.
                    return MathUtil.GetPercentText((decimal)menuAnalyze.TotalPrice, (decimal)menuAnalyze.AllPrice);
                case "ShOfKind":
                    return MathUtil.GetPercentText((decimal)menuAnalyze.TotalPrice, (decimal)menuAnalyze.KindPrice);
                case "ShOfGroup":
                    return MathUtil.GetPercentText((decimal)menuAnalyze.TotalPrice, (decimal)menuAnalyze.GroupPrice);
                case "NCCount":
                    return menuAnalyze.NetMemberCount.ToString();
                case "CNCount":
                    return menuAnalyze.TotalMemberCount.ToString();
                case "FVCount":
                    return menuAnalyze.TotalFreeCount.ToString();
                case "NVCount":
                    return menuAnalyze.NewMemberCount.ToString();
                case "SVCount":
                    return menuAnalyze.AgainMemberCount.ToString();
                case "SVPercent":
                    // Both rate columns divide by NetMemberCount, as the summary labels do.
                    return MathUtil.GetPercentText(menuAnalyze.AgainMemberCount, menuAnalyze.NetMemberCount);
                case "RVCount":
                    return menuAnalyze.FixCount.ToString();
                case "RVPercent":
                    return MathUtil.GetPercentText(menuAnalyze.FixCount, menuAnalyze.NetMemberCount);
                default:
                    // Returning null leaves the cell empty for a name with no case.
                    return null;
            }
        }

        /// <summary>
        /// 年齢別来店数を検索します
        /// </summary>
        private void AgeRangeSearch()
        {
            if (!ResourceManager.Option.IsAnalyzeAvailable())
            {
                return;
            }

            // Visit counts per age range for this menu within dateRange, using the currently
            // defined age ranges.
            IDictionary<AnalyzeRange, IDictionary<string, int>> agelist = analyzeDao.GetAgeRangeAnalyze(this.dateRange, analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Age, false), menu);
            this.ageRangeSpread.SetList(agelist);
        }

        /// <summary>
        /// 担当スタッフ一覧を検索します
        /// </summary>
        private void SlipChargeSearch()
        {
            if (!ResourceManager.Option.IsAnalyzeAvailable())
            {
                return;
            }

            // The rows are cleared before the queries, so a failed query leaves an empty staff
            // grid.
            this.slipChargeSpread_Sheet.RowCount = 0;

            // The ranking below assumes this list comes in descending TotalPrice order, one entry
            // per employee code.
            IList<EmployeeSlipChargeAnalyze> mainSlipChargeAnalyzeList = analyzeDao.GetMainSlipChargeAnalyzeList(menu, this.dateRange);
            if (analyzeDao.IsError())
            {
                if (!SearchError(analyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }
            // Per-employee lists of technique counts, keyed by employee code. Codes are removed as
            // their rows are written, so whatever remains afterwards belongs to codes that have no
            // row yet.
            IDictionary<string, IList<EmployeeSlipChargeAnalyze>> serviceSlipChargeAnalyzeList = analyzeDao.GetServiceSlipChargeAnalyzeList(menu, this.dateRange);
            if (analyzeDao.IsError())
            {
                if (!SearchError(analyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }
            this.slipChargeSpread_Sheet.RowCount = 0;
            // Resetting to 5 columns removes the technique columns from an earlier run, so
            // AddColumn starts appending at index 5.
            this.slipChargeSpread_Sheet.ColumnCount = 5;

            // This table starts with every current employee. The main-list loop removes those with
            // sales, which leaves the zero-sales employees for the second loop.
            IList<Employee> employees = new List<Employee>(employeeDao.GetEmployeeList());
            HashtableList employeeTableList = new HashtableList();
            foreach (Employee employee in employees)
            {
                employeeTableList.Add(employee.EmployeeCode, employee);
            }

            // Each "CH" common name becomes one technique column, in list order. Its code is kept
            // so SetColumnsData can tell known codes from unknown ones.
            IList<CommonName> commonNames = new List<CommonName>(commonNameDao.GetSubCommonNameList(new CommonNameKind("CH")));
            HashtableList commonNameTableList = new HashtableList();
            if (commonNames != null)
            {
                foreach (CommonName commonName in commonNames)
                {
                    commonNameTableList.Add(commonName.NameCode, commonName);
                    AddColumn(commonName.NameCode, commonName.ShortName);
                }
            }

            // Accumulates the total-row amounts while the main-list loop runs.
            EmployeeSlipChargeAnalyze totalEmployeeSlipChargeAnalyze = new EmployeeSlipChargeAnalyze();
            int rank = 0;
            decimal oldPrice = 0;
            int i = 0;
            foreach (EmployeeSlipChargeAnalyze employeeSlipChargeAnalyze in mainSlipChargeAnalyzeList)
            {
                // Ranks are dense: a new rank starts only when the price drops below the previous
                // one. For example, prices 5000, 5000 and 3000 get ranks 1, 1 and 2.
                if (rank == 0 || oldPrice > employeeSlipChargeAnalyze.TotalPrice)
                {
                    oldPrice = employeeSlipChargeAnalyze.TotalPrice;
                    rank++;
                }
                string employeeCode = employeeSlipChargeAnalyze.EmployeeCode;
                if (employeeTableList.ContainsKey(employeeCode))
                {
                    // Removing the code means the zero-sales loop skips this employee, so no
                    // employee gets two rows.
                    employeeTableList.RemoveByKey(employeeCode);
                    SetRowData(rank, employeeCode, employeeSlipChargeAnalyze.EmployeeName.ToString(), employeeSlipChargeAnalyze.TotalPrice, employeeSlipChargeAnalyze.MainCount);
                }
                else
                {
                    // A code missing from the employee master is shown as a deleted code rather
                    // than a name.
                    SetRowData(rank, employeeCode, DeletedText(employeeCode), employeeSlipChargeAnalyze.TotalPrice, employeeSlipChargeAnalyze.MainCount);
                }
                // Technique counts go into row i, the row just added, and the code is removed so
                // the last loop does not add it again.
                if (serviceSlipChargeAnalyzeList.ContainsKey(employeeCode))
                {
                    SetColumnsData(serviceSlipChargeAnalyzeList[employeeCode], commonNameTableList, i);
                    serviceSlipChargeAnalyzeList.Remove(employeeCode);
                }
                // ServiceCount is summed from the main list here, but the technique cells of the
                // total row are filled from the per-column sums further down.
                totalEmployeeSlipChargeAnalyze.TotalPrice += employeeSlipChargeAnalyze.TotalPrice;
                totalEmployeeSlipChargeAnalyze.MainCount += employeeSlipChargeAnalyze.MainCount;
                totalEmployeeSlipChargeAnalyze.ServiceCount += employeeSlipChargeAnalyze.ServiceCount;
                i++;
            }
            foreach (Employee employee in employeeTableList.Values)
            {
                // All zero-sales employees share one rank, one above the last priced rank. After
                // ranks 1, 1 and 2 ending at 3000, each of them gets rank 3. If the last main
                // price was 0, they share that rank instead.
                if (rank == 0 || oldPrice > 0)
                {
                    oldPrice = 0;
                    rank++;
                }
                string employeeCode = employee.EmployeeCode;
                SetRowData(rank, employeeCode, employee.Name.ToString(), 0, 0);
                if (serviceSlipChargeAnalyzeList.ContainsKey(employeeCode))
                {
                    SetColumnsData(serviceSlipChargeAnalyzeList[employeeCode], commonNameTableList, i);
                    serviceSlipChargeAnalyzeList.Remove(employeeCode);
                }
                i++;
            }
            // Codes with technique counts but no sales row and no current employee get a
            // deleted-code row at the same zero-sales rank.
            foreach (string employeeCode in serviceSlipChargeAnalyzeList.Keys)
            {
                if (rank == 0 || oldPrice > 0)
                {
                    oldPrice = 0;
                    rank++;
                }
                SetRowData(rank, employeeCode, DeletedText(employeeCode), 0, 0);
                if (serviceSlipChargeAnalyzeList.ContainsKey(employeeCode))
                {
                    SetColumnsData(serviceSlipChargeAnalyzeList[employeeCode], commonNameTableList, i);
                }
                i++;
            }
            // The total row goes after every staff row, with the same red double-line border side
            // as the menu grid.
            this.slipChargeSpread_Sheet.RowCount += 1;
            this.slipChargeSpread_Sheet.Rows[i].Border = new FarPoint.Win.ComplexBorder(null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, SalonFactoryCommon.FORE_COLOR_RED), null, null);
            this.slipChargeSpread_Sheet.Cells[i, 0].Value = "合計";
            this.slipChargeSpread_Sheet.Cells[i, 1].Value = "";
            this.slipChargeSpread_Sheet.Cells[i, 2].Value = totalEmployeeSlipChargeAnalyze.TotalPrice.ToString();
            this.slipChargeSpread_Sheet.Cells[i, 3].Value = "-%";
            this.slipChargeSpread_Sheet.Cells[i, 4].Value = totalEmployeeSlipChargeAnalyze.MainCount.ToString();
            if (this.slipChargeSpread_Sheet.ColumnCount > 5)
            {
                // The value written to column 5 here is replaced by that column's sum in the loop
                // at the end.
                this.slipChargeSpread_Sheet.Cells[i, 5].Value = totalEmployeeSlipChargeAnalyze.ServiceCount.ToString();
            }
            mainSlipChargeAnalyzeList.Add(totalEmployeeSlipChargeAnalyze);

            #region 割合
            // Maps a technique column index to the sum of its non-empty counts over the staff
            // rows.
            IDictionary<int, int> counts = new Dictionary<int, int>();
            decimal total = totalEmployeeSlipChargeAnalyze.TotalPrice;
            int rowCount = this.slipChargeSpread_Sheet.RowCount;
            int columnCount = this.slipChargeSpread_Sheet.ColumnCount;
            for (i = 0; i < rowCount; i++)
            {
                // With a zero total, every row keeps the "-%" placeholder written by SetRowData.
                if (total > 0)
                {
                    // Column 2 holds a decimal in staff rows and a string in the total row, and
                    // Convert accepts both.
                    decimal price = Convert.ToInt64(this.slipChargeSpread_Sheet.Cells[i, 2].Value);
                    // The ratio is amount times 100 over the total, passed to
                    // MathUtil.ToRoundDown, and "%" is appended. For example, 3000 of a 12000
                    // total gives 25 before rounding. The total row gets the ratio of the total to
                    // itself.
                    this.slipChargeSpread_Sheet.Cells[i, 3].Value = MathUtil.ToRoundDown((double)price * 100 / (double)total, -1) + "%";
                }
                // Empty technique cells are filled with 0. The non-empty counts are summed per
                // column. The total row is left out of the sum and is filled below.
                for (int j = 5; j < columnCount && i < rowCount - 1; j++)
                {
                    object obj = this.slipChargeSpread_Sheet.Cells[i, j].Value;
                    if (obj == null || obj.ToString() == "")
                    {
                        this.slipChargeSpread_Sheet.Cells[i, j].Value = 0;
                    }
                    else
                    {
                        int count = Convert.ToInt32(this.slipChargeSpread_Sheet.Cells[i, j].Value);
                        if (!counts.ContainsKey(j))
                        {
                            counts.Add(j, 0);
                        }
                        counts[j] += count;
                    }
                }
            }
            // Columns with no non-empty count get 0 in the total row, so the row has no blank
            // cells.
            for (int j = 5; j < columnCount; j++)
            {
                if (counts.ContainsKey(j))
                {
                    this.slipChargeSpread_Sheet.Cells[rowCount - 1, j].Value = counts[j];
                }
                else
                {
                    this.slipChargeSpread_Sheet.Cells[rowCount - 1, j].Value = 0;
                }
            }
            #endregion
        }

        /// <summary>
        /// スプレッドに列を追加します
        /// </summary>
        /// <param name="nameCode">コード</param>
        /// <param name="shortName">短縮名称</param>
        private void AddColumn(string nameCode, string shortName)
        {
            // The new column is appended at the current end, so columns appear in the order this
            // method is called.
            int columnIndex = this.slipChargeSpread_Sheet.ColumnCount;
            this.slipChargeSpread_Sheet.ColumnCount += 1;

            // The header cell's Tag holds the code. SetColumnsData finds the column through
            // ColumnHeader.Cells[code], so this Tag must stay set.
            this.slipChargeSpread_Sheet.ColumnHeader.Cells.Get(0, columnIndex).Tag = nameCode;
            this.slipChargeSpread_Sheet.ColumnHeader.Cells.Get(0, columnIndex).Value = "技術（" + shortName + "）";

            this.slipChargeSpread_Sheet.Columns.Get(columnIndex).Label = "技術（" + shortName + "）";
            this.slipChargeSpread_Sheet.Columns.Get(columnIndex).Width = 90F;
            this.slipChargeSpread_Sheet.Columns.Get(columnIndex).Locked = true;
            this.slipChargeSpread_Sheet.Columns.Get(columnIndex).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
        }

        /// <summary>
        /// スプレッドに行を追加し、データをセットします
        /// </summary>
        /// <param name="rank">順位</param>
        /// <param name="employeeCode">従業員コード</param>
        /// <param name="employeeName">従業員名称</param>
        /// <param name="totalPrice">合計売上</param>
        /// <param name="mainCount">主担当回数</param>
        private void SetRowData(int rank, string employeeCode, string employeeName, decimal totalPrice, int mainCount)
        {
            // Each call appends one row. Callers rely on that order, because the loop index i in
            // SlipChargeSearch must equal the new row's index.
            int rowIndex = this.slipChargeSpread_Sheet.RowCount;
            this.slipChargeSpread_Sheet.RowCount += 1;

            this.slipChargeSpread_Sheet.RowHeader.Cells[rowIndex, 0].Tag = employeeCode;

            // Ranks 1 to 3 show ranking images through an image cell type. Higher ranks show the
            // plain number.
            if (rank <= 3)
            {
                this.slipChargeSpread_Sheet.Cells[rowIndex, 0].CellType = SpreadCellTypeUtil.GetImageCellType();
            }
            switch (rank)
            {
                case 1:
                    this.slipChargeSpread_Sheet.Cells[rowIndex, 0].Value = Resources.RankingIcon1;
                    break;
                case 2:
                    this.slipChargeSpread_Sheet.Cells[rowIndex, 0].Value = Resources.RankingIcon2;
                    break;
                case 3:
                    this.slipChargeSpread_Sheet.Cells[rowIndex, 0].Value = Resources.RankingIcon3;
                    break;
                default:
                    this.slipChargeSpread_Sheet.Cells[rowIndex, 0].Value = rank;
                    break;
            }
            this.slipChargeSpread_Sheet.Cells[rowIndex, 1].Value = employeeName;
            this.slipChargeSpread_Sheet.Cells[rowIndex, 2].Value = totalPrice;
            // A placeholder that the ratio pass in SlipChargeSearch overwrites when the total is
            // positive.
            this.slipChargeSpread_Sheet.Cells[rowIndex, 3].Value = "-%";
            // Row header Tag, price and main count are set here. The technique cells are left for
            // SetColumnsData or are zero-filled afterwards.
            this.slipChargeSpread_Sheet.Cells[rowIndex, 4].Value = mainCount;
        }

        /// <summary>
        /// EmployeeSlipChargeAnalyze属性値をスプレッドにセットします
        /// </summary>
        /// <param name="rowCount">行カウント</param>
        /// <param name="serviceList">技術別の施術回数の一覧</param>
        /// <param name="commonNameTableList">汎用名称一覧</param>
        private void SetColumnsData(IList<EmployeeSlipChargeAnalyze> serviceList, HashtableList commonNameTableList, int rowCount)
        {
            foreach (EmployeeSlipChargeAnalyze employeeSlipChargeAnalyze in serviceList)
            {
                string nameCode = employeeSlipChargeAnalyze.ChargeCode;
                // A code that is neither a known common name nor already on a header gets a new
                // column labelled as deleted. A second record with the same unknown code reuses
                // that column.
                if (!commonNameTableList.ContainsKey(nameCode) && this.slipChargeSpread_Sheet.ColumnHeader.Cells[nameCode] == null)
                {
                    AddColumn(nameCode, DeletedText(nameCode));
                }
                int columnIndex = this.slipChargeSpread_Sheet.ColumnHeader.Cells[nameCode].Column.Index;
                // The parameter named rowCount is the row index. If one list holds two records
                // with the same code, the later record's count overwrites the earlier one.
                this.slipChargeSpread_Sheet.Cells[rowCount, columnIndex].Value = employeeSlipChargeAnalyze.ServiceCount;
            }
            return;
        }

        /// <summary>
        /// Builds the label for a code with no current master entry, used for both staff rows and
        /// technique columns.
        /// </summary>
        private string DeletedText(string code)
        {
            return ("※削除（" + code + "）");
        }
    }
}
