/*
 * Shows a ranking of menus that customers bought together, as pairs or as triples, with one spread
 * row for each menu in a combination. The constructor builds the designer controls and then fills
 * the three menu-range trees, checking every item in each. A click on the search button first
 * checks whether the analysis option is available. If it is, Search validates the ranges and calls
 * GetConditionsList, which builds the DAO filter and also refills menu1List and menu2List. It then
 * sends the filter to MenuAnalyzeDao and writes the result rows. The loop in Search reads those
 * lists to decide which row of a combination is labelled メニュー１, ２ or ３, so GetConditionsList must
 * run before it for each search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using static Cloud.SalonFactory.Client.Controls.DateYMD;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Analyzes;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Properties;
using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;
using MathUtil = Cloud.Commons.MathUtil;

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// メニュー組合せランキングフォームクラスです。
    /// </summary>
    public partial class MenuMarketBasketForm : SalonFactoryFormBase
    {
        /// <summary>
        /// メニュー組合せランキング同士の並び順
        /// </summary>
        public class MenuComparer : IComparer<string>
        {
            /// <summary>
            /// 2つのメニュー文字列比較
            /// </summary>
            /// <param name="menuX">メニューX</param>
            /// <param name="menuY">メニュー</param>
            /// <returns>x と y を比較した結果を示す値。xがyの前に来るならば、負の整数。
            /// xがyの後に来るならば、正の整数。
            /// xとyが同じ順位にあると判断されるならば、0。</returns>
            public int Compare(string menuX, string menuY)
            {
                // 両方空の場合
                if (string.IsNullOrEmpty(menuX) && string.IsNullOrEmpty(menuY))
                {
                    // Two empty entries count as equal. Null and "" are treated the same here.
                    return 0;
                }
                // 片方だけ空の場合
                if (string.IsNullOrEmpty(menuX))
                {
                    // An empty entry sorts after a non-empty one. In the two-menu pattern, the
                    // third entry is empty whenever the third menu's kind and code are both empty
                    // or null, and then it ends up last.
                    return 1;
                }
                // 片方だけ空の場合
                if (string.IsNullOrEmpty(menuY))
                {
                    // This is the mirror of the case above: a non-empty X comes before an empty Y.
                    return -1;
                }

                // メニュー区分比較用
                string kind = menuX.Substring(0, 2);
                // The first two characters are the menu kind. Any non-empty entry shorter than two
                // characters makes Substring throw.
                int kindIndex = GetMenuIndex(kind);

                // The same kind extraction is applied to Y, so both sides are ranked by their
                // position in MenuKind.MenuKinds.
                string kind2 = menuY.Substring(0, 2);
                // Each kind is turned into its index in MenuKind.MenuKinds, so kinds sort in that
                // list's order and not alphabetically.
                int kindIndex2 = GetMenuIndex(kind2);

                // メニュー区分が違う場合
                if (kindIndex != kindIndex2)
                {
                    // For example, kind indexes 0 and 2 give -2, so X sorts first. The result is
                    // the plain difference of two small indexes, so it cannot overflow.
                    return kindIndex - kindIndex2;
                }

                // メニューコード比較用
                string code = menuX.Substring(2, 3);
                // Characters 2 to 4 are parsed as a three-digit code. A string shorter than five
                // characters, or a non-numeric code, throws here.
                int codeIndex = Convert.ToInt32(code);

                // Y's code is read the same way. For example, codes "012" and "005" give 12 - 5 =
                // 7, so X sorts after Y.
                string code2 = menuY.Substring(2, 3);
                // Comparing the codes as numbers means a leading zero makes no difference to the
                // order.
                int codeIndex2 = Convert.ToInt32(code2);

                // メニューコードが違う場合
                return codeIndex - codeIndex2;
            }

            /// <summary>
            /// メニュー区分をメニュー並び替え番号に変換します
            /// </summary>
            /// <param name="kind">メニュー区分</param>
            /// <returns>メニュー順</returns>
            private int GetMenuIndex(string kind)
            {
                // The index counts positions in MenuKind.MenuKinds while the loop walks through
                // it.
                int index = 0;
                // The walk is linear over the known kinds, so the first kind that matches fixes
                // the index.
                foreach (MenuKind menuKind in MenuKind.MenuKinds)
                {
                    if (menuKind.Kind == kind)
                    {
                        // A kind found at position n returns n.
                        return index;
                    }
                    // The index only moves forward when the kind does not match, so it equals the
                    // number of kinds already passed.
                    index++;
                }

                // An unknown kind gets the count of all known kinds, which places it after every
                // known kind. All unknown kinds share this value, so they tie with each other.
                return index;
            }
        }

        #region フィールド

        /// <summary>
        /// メニュー分析情報DAO
        /// </summary>
        private MenuAnalyzeDao menuAnalyzeDao = MenuAnalyzeDao.Create();

        /// <summary>
        /// メニューDAO
        /// </summary>
        private MenuDao menuDao = MenuDao.Create();

        /// <summary>
        /// 共通名称DAO
        /// </summary>
        private CommonNameDao commonNameDao = CommonNameDao.Create();

        /// <summary>
        /// 分析設定キャッシュ
        /// </summary>
        private AnalyzeSetting analyzeSetting;

        /// <summary>
        /// メニュー１リスト
        /// </summary>
        private IList<string> menu1List;

        /// <summary>
        /// メニュー２リスト
        /// </summary>
        private IList<string> menu2List;

        /// <summary>
        /// メニュー３リスト
        /// </summary>
        private IList<string> menu3List;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// MenuMarketBasketForm クラスの新しいインスタンスを初期化します
        /// </summary>
        public MenuMarketBasketForm()
        {
            // The designer controls must exist first, because Initialize configures them.
            InitializeComponent();
            // Initialize overrides several designer values: the spread layout, the date range kind
            // and the radio selection.
            Initialize();
        }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化します
        /// </summary>
        private void Initialize()
        {
            // The analysis settings are read through the DAO's cache.
            AnalyzeSettingDao dao = AnalyzeSettingDao.Create();
            // When the DAO has no cache, a new AnalyzeSetting is used; otherwise the form keeps
            // its own Clone of the cache.
            analyzeSetting = (dao.Cache == null) ? new AnalyzeSetting() : dao.Cache.Clone();

            // Layout is suspended while many controls change, and resumed at the end of this
            // method.
            this.SuspendLayout();
            InitializeForm(Text);

            // The shared spread setup runs before DesignMenuCombinationSpread, so the columns
            // defined next are applied on top of it.
            InitializeSpread(menuCombinationSpread);
            DesignMenuCombinationSpread();

            // This replaces the designer's "D" range kind with DRangeKind.Between, both as the
            // default and as the current selection.
            dateYMDRangeControl2.DefaultDRangeKind = DRangeKind.Between;
            dateYMDRangeControl2.SelectedDRangeKind = DRangeKind.Between;

            // The title shows whether the analysis option is available, and searchButton_Click
            // refreshes it after the lock dialog closes.
            title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

            // Each tree is loaded with the menu list before AllCheck, so AllCheck has items to
            // check.
            menuTreeViewCheckControl1.SetMenuList();
            menuTreeViewCheckControl2.SetMenuList();
            menuTreeViewCheckControl3.SetMenuList();
            // All three ranges start fully checked, which lets InputCheck pass with no user
            // action.
            menuTreeViewCheckControl1.AllCheck();
            menuTreeViewCheckControl2.AllCheck();
            menuTreeViewCheckControl3.AllCheck();

            // The designer leaves this button unchecked, so setting it here raises
            // menu2RadioButton_CheckedChanged, which hides panel3 for the two-menu default.
            menu2RadioButton.Checked = true;
            // Today's date is preloaded into the date range.
            dateYMDRangeControl2.SetToday();
            // The period filter starts off, so GetConditionsList sends empty term values until the
            // user enables it.
            termDateEnablePanel.Checked = false;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// メニュー組合せ明細スプレッドのデザイン処理を行います
        /// </summary>
        private void DesignMenuCombinationSpread()
        {
            // This repeats the designer's spread settings but defines its own column layout.
            this.menuCombinationSpread.AccessibleDescription = "menuCombinationSpread, Sheet1, Row 0, Column 0, ";
            this.menuCombinationSpread.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.menuCombinationSpread.BackColor = System.Drawing.Color.White;
            this.menuCombinationSpread.Name = "menuCombinationSpread";
            this.menuCombinationSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuCombinationSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.menuCombinationSpread_Sheet1});
            this.menuCombinationSpread.TabIndex = 247;

            this.menuCombinationSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.menuCombinationSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Eight columns replace the designer's seven, adding the 分類名 column at index 2.
            this.menuCombinationSpread_Sheet1.ColumnCount = 8;
            this.menuCombinationSpread_Sheet1.RowCount = 0;
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "順位";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "メニュー";
            // The header cell "メニュー" spans columns 1 to 3, which cover the row label, the group
            // name and the menu name.
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).ColumnSpan = 3;
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "分類名";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "メニュー名";
            // Headers and labels use "\r\n" to split into two lines, which the 40-point header row
            // height leaves room for.
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "同時\r\n購入者数";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "メニュー別\r\n購入者数";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "メニュー別\r\n購入者数に対する割合";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "期間中の\r\n売上数に対する割合";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Rows.Get(0).Height = 40F;
            this.menuCombinationSpread_Sheet1.Columns.Get(0).Label = "順位";
            this.menuCombinationSpread_Sheet1.Columns.Get(0).Width = 60F;
            // The rank column is bold and centered. Search puts either an icon or a number in it.
            this.menuCombinationSpread_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuCombinationSpread_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.menuCombinationSpread_Sheet1.Columns.Get(1).Label = "メニュー";
            this.menuCombinationSpread_Sheet1.Columns.Get(1).Width = 70F;
            this.menuCombinationSpread_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.menuCombinationSpread_Sheet1.Columns.Get(2).Label = "分類名";
            this.menuCombinationSpread_Sheet1.Columns.Get(2).Width = 120F;
            this.menuCombinationSpread_Sheet1.Columns.Get(3).Label = "メニュー名";
            this.menuCombinationSpread_Sheet1.Columns.Get(3).Width = 180F;
            this.menuCombinationSpread_Sheet1.Columns.Get(4).Label = "同時\r\n購入者数";
            this.menuCombinationSpread_Sheet1.Columns.Get(4).Width = 100F;
            // The count and ratio columns (4 to 7) are right-aligned.
            this.menuCombinationSpread_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.menuCombinationSpread_Sheet1.Columns.Get(5).Label = "メニュー別\r\n購入者数";
            this.menuCombinationSpread_Sheet1.Columns.Get(5).Width = 80F;
            this.menuCombinationSpread_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.menuCombinationSpread_Sheet1.Columns.Get(6).Label = "メニュー別\r\n購入者数に対する割合";
            this.menuCombinationSpread_Sheet1.Columns.Get(6).Width = 150F;
            this.menuCombinationSpread_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.menuCombinationSpread_Sheet1.Columns.Get(7).Label = "期間中の\r\n売上数に対する割合";
            this.menuCombinationSpread_Sheet1.Columns.Get(7).Width = 150F;
            this.menuCombinationSpread_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.menuCombinationSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
            // The reference style goes back to A1 once the headers are set.
            this.menuCombinationSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.menuCombinationSpread.SetActiveViewport(0, 1, 0);
        }

        #endregion

        #region イベント

        /// <summary>
        /// メニュークリック時に呼ばれます
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the close item ("CL") is handled here; any other Id is ignored.
            switch (e.Id)
            {
                case "CL": //閉じる
                    Close();
                    break;
            }
        }

        /// <summary>
        /// メニュー２ラジオボタンチェック時に呼ばれます
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void menu2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The Menu 3 range panel is visible only while the three-menu pattern is selected.
            panel3.Visible = !menu2RadioButton.Checked;
        }

        /// <summary>
        /// すべてのメニュークリアボタンクリック時
        /// </summary>
        /// <param name="sender">イベント送出元</param>
        /// <param name="e">イベント情報</param>
        private void menusClearButtonS_Click(object sender, EventArgs e)
        {
            // 商品、技術にチェックを入れる。
            menuTreeViewCheckControl1.AllCheck();
            // Ranges 2 and 3 are reset as well. Range 3 is reset even while its panel is hidden,
            // so a later switch to three menus starts from a full selection.
            menuTreeViewCheckControl2.AllCheck();
            menuTreeViewCheckControl3.AllCheck();
        }

        /// <summary>
        /// 集計ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント送出元</param>
        /// <param name="e">イベント情報</param>
        private void searchButton_Click(object sender, EventArgs e)
        {
            // 再度フォーカスを当てる
            searchButton.Focus();
            // オプションチェック
            if (!ResourceManager.Option.IsAnalyzeAvailable())
            {
                // オプションロック
                BeginInitialize();
                // The try/finally makes sure EndInitialize is paired with BeginInitialize even if
                // the dialog throws.
                try
                {
                    // The lock dialog is modal, so the code below runs only after it closes.
                    OptionLockForm form = new OptionLockForm("ANA");
                    form.ShowDialog();
                    // Availability is read again after the dialog, so the title updates. No search
                    // runs on this click even if the option became available.
                    title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();
                }
                finally
                {
                    // This runs on every exit from the try block.
                    EndInitialize();
                }
            }
            else
            {
                // 検索処理
                Search();
            }
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 入力チェック処理を行います
        /// </summary>
        /// <returns>入力チェックに問題ない場合はtrue、問題ある場合はfalse</returns>
        private bool InputCheck()
        {
            // メニュー１
            if (menuTreeViewCheckControl1.CheckedItems.Count == 0)
            {
                // エラー表示
                ShowInputErrorSelectToolTip("メニュー１範囲", menuTreeViewCheckControl1);

                // 終了
                return false;
            }

            // メニュー２
            if (menuTreeViewCheckControl2.CheckedItems.Count == 0)
            {
                // エラー表示
                ShowInputErrorSelectToolTip("メニュー２範囲", menuTreeViewCheckControl2);

                // 終了
                return false;
            }

            // メニュー３は範囲が全てチェックされていなかったら
            if (menu3RadioButton.Checked && menuTreeViewCheckControl3.CheckedItems.Count == 0)
            {
                // エラー表示
                ShowInputErrorSelectToolTip("メニュー３範囲", menuTreeViewCheckControl3);

                // 終了
                return false;
            }

            // 問題なし
            return true;
        }

        /// <summary>
        /// 検索処理を行います
        /// </summary>
        private void Search()
        {
            // 入力チェック処理
            if (!InputCheck())
            {
                // 終了
                return;
            }

            // BeginCommunication is always paired with EndCommunication in the finally block
            // below, whatever happens in between.
            BeginCommunication();
            try
            {
                // Besides building the filter, this call refills menu1List and menu2List, which
                // the row-ordering logic below reads.
                HashtableList conditions = GetConditionsList();
                // The pattern is 2 when the two-menu button is checked and 3 otherwise. It sets
                // how many rows each combination takes.
                int patern = menu2RadioButton.Checked ? 2 : 3;
                // The designer limits this value to 1–100 with a default of 10, and it is passed
                // to the DAO along with the filter.
                int limit = (int)limitNumeric.Value;

                // The result is used only if menuAnalyzeDao.IsError() is false. On error,
                // SearchError gets the first chance to handle it, and a generic message is shown
                // only if it declines.
                IList<MenuCombination> menuCombinationList = menuAnalyzeDao.GetMenuCombinationList(conditions, patern, limit);
                
                // DAOエラーの場合
                if (menuAnalyzeDao.IsError())
                {
                    // 検索エラー処理で処理されてなかったら
                    if (!SearchError(menuAnalyzeDao))
                    {
                        // 失敗の場合
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                }
                else
                {
                    // The old rows are cleared only on success, so a failed search leaves the
                    // previous result on screen.
                    menuCombinationSpread_Sheet1.RowCount = 0;

                    // 現在の処理対象の前のメニューの同時購入者数
                    int beforeSimultaneityCount = -1;
                    // combinationNumber is the 1-based position of the current combination in the
                    // DAO list, counted whether or not it ties with the one before.
                    int combinationNumber = 1;
                    // baseRank is the displayed rank; combinations with equal SimultaneityCount
                    // share it.
                    int baseRank = 0;
                    // rowCount is the next spread row index. It grows by the pattern size for each
                    // combination.
                    int rowCount = 0;

                    // 1件目からループ
                    foreach (MenuCombination menuCombination in menuCombinationList)
                    {
                        // Because the first value is -1, the first combination always starts a new
                        // rank.
                        if (beforeSimultaneityCount != menuCombination.SimultaneityCount)
                        {
                            beforeSimultaneityCount = menuCombination.SimultaneityCount;
                            // This is competition ranking: counts 50, 50, 40 give ranks 1, 1, 3,
                            // because the third combination takes its position number 3.
                            baseRank = combinationNumber;
                        }

                        // メニューコード順ソート用
                        List<string> menuList = new List<string>();
                        // Each entry is the kind followed by the code, the same form MenuComparer
                        // slices with Substring.
                        menuList.Add(menuCombination.Menu1Kind + menuCombination.Menu1Code);
                        menuList.Add(menuCombination.Menu2Kind + menuCombination.Menu2Code);
                        menuList.Add(menuCombination.Menu3Kind + menuCombination.Menu3Code);
                        // Sorting puts the menus in kind order and then code order, with empty
                        // entries last.
                        menuList.Sort(new MenuComparer());

                        // patternIndex[j] tells which sorted menu (1 to 3) is shown on row j,
                        // which is labelled メニュー(j+1).
                        int[] patternIndex = null;
                        string menu1 = menuList[0];
                        string menu2 = menuList[1];
                        string menu3 = menuList[2];

                        if (patern == 2)
                        {
                            // If the first sorted menu is in the Menu 1 range, the sorted order is
                            // kept. Otherwise the two menus are swapped so that the second one is
                            // shown under メニュー１.
                            if (menu1List.Contains(menu1))
                            {
                                patternIndex = new int[] { 1, 2 };
                            }
                            else
                            {
                                patternIndex = new int[] { 2, 1 };
                            }
                        }
                        else if (patern == 3)
                        {
                            // The tests run in this order and the first match wins. When ranges
                            // overlap (by default every range holds all menus), the result is {1,
                            // 2, 3}.
                            if (menu1List.Contains(menu1))
                            {
                                if (menu2List.Contains(menu2))
                                {
                                    patternIndex = new int[] { 1, 2, 3 };
                                }
                                else
                                {
                                    // Here the second sorted menu is not in the Menu 2 range, so
                                    // the third sorted menu takes the メニュー２ row and the second one
                                    // moves to メニュー３.
                                    patternIndex = new int[] { 1, 3, 2 };
                                }
                            }
                            else if (menu2List.Contains(menu1))
                            {
                                // This branch is reached when the first sorted menu belongs to
                                // Menu 2. It goes on the メニュー２ row, and Menu 1 becomes menu2 if it
                                // is in range, or menu3 otherwise.
                                if (menu1List.Contains(menu2))
                                {
                                    patternIndex = new int[] { 2, 1, 3 };
                                }
                                else
                                {
                                    // {3, 1, 2} puts sorted menu 3 on the メニュー１ row, menu 1 on the
                                    // メニュー２ row and menu 2 on the メニュー３ row.
                                    patternIndex = new int[] { 3, 1, 2 };
                                }
                            }
                            else
                            {
                                // The first sorted menu is in neither range 1 nor range 2, so it
                                // goes on the メニュー３ row. The other two are then ordered by whether
                                // menu2 is in the Menu 1 range.
                                if (menu1List.Contains(menu2))
                                {
                                    patternIndex = new int[] { 2, 3, 1 };
                                }
                                else
                                {
                                    patternIndex = new int[] { 3, 2, 1 };
                                }
                            }
                        }
                        
                        // baseRow remembers the first row of this combination, which is used for
                        // the row spans and the border below.
                        int baseRow = rowCount;

                        for (int j = 0; j < patern; j++)
                        {
                            // The sheet grows by one row for each menu, so the row at index
                            // rowCount exists before it is written.
                            menuCombinationSpread_Sheet1.RowCount += 1;
                            // Each row of a combination carries the same MenuCombination object in
                            // its row-header tag.
                            menuCombinationSpread_Sheet1.RowHeader.Cells[rowCount, 0].Tag = menuCombination;

                            // スプレッドのセルの型指定
                            if (baseRank <= 3)
                            {
                                // Ranks 1 to 3, including tied ones, get an image cell type so
                                // that the icon assigned below can be drawn.
                                menuCombinationSpread_Sheet1.Cells[rowCount, 0].CellType = SpreadCellTypeUtil.GetImageCellType();
                            }

                            // The rank is written on every row, but the row span set after the
                            // loop makes only the first row's cell visible.
                            switch (baseRank)
                            {
                                case 1:
                                    menuCombinationSpread_Sheet1.Cells[rowCount, 0].Value = Resources.RankingIcon1;
                                    break;
                                case 2:
                                    menuCombinationSpread_Sheet1.Cells[rowCount, 0].Value = Resources.RankingIcon2;
                                    break;
                                case 3:
                                    menuCombinationSpread_Sheet1.Cells[rowCount, 0].Value = Resources.RankingIcon3;
                                    break;
                                default:
                                    menuCombinationSpread_Sheet1.Cells[rowCount, 0].Value = baseRank;
                                    break;
                            }

                            // j equals the row label index: 0 is メニュー１, 1 is メニュー２ and 2 is メニュー３.
                            switch (j)
                            {
                                case 0:
                                    menuCombinationSpread_Sheet1.Cells[rowCount, 1].Value = "メニュー１";
                                    break;
                                case 1:
                                    menuCombinationSpread_Sheet1.Cells[rowCount, 1].Value = "メニュー２";
                                    break;
                                case 2:
                                    menuCombinationSpread_Sheet1.Cells[rowCount, 1].Value = "メニュー３";
                                    break;
                            }

                            // patternIndex maps the display row to a sorted menu. It is only null
                            // when the pattern is neither 2 nor 3, and the radio buttons never
                            // produce that.
                            int menuIndex = patternIndex[j];
                            Menu menu = null;
                            CommonName commonName = null;
                            int menuCombinationCount = 0;
                            // Each case loads the menu, looks up its group name with a key built
                            // from the menu kind and group code, and picks that menu's own
                            // purchaser count from the combination.
                            switch (menuIndex)
                            {
                                case 1:
                                    menu = menuDao.GetMenu(menu1);
                                    commonName = commonNameDao.GetCommonName(CommonName.CreateKey(
                                        menu.MenuKind.CreateCommonNameKind(), menu.GroupCode));
                                    // The group name is stored on the returned Menu object so that
                                    // column 2 can read it below.
                                    menu.GroupName = commonName.ShortName;
                                    menuCombinationCount = menuCombination.Menu1Count;
                                    break;

                                case 2:
                                    menu = menuDao.GetMenu(menu2);
                                    commonName = commonNameDao.GetCommonName(CommonName.CreateKey(
                                        menu.MenuKind.CreateCommonNameKind(), menu.GroupCode));
                                    menu.GroupName = commonName.ShortName;
                                    menuCombinationCount = menuCombination.Menu2Count;
                                    break;

                                case 3:
                                    menu = menuDao.GetMenu(menu3);
                                    commonName = commonNameDao.GetCommonName(CommonName.CreateKey(
                                        menu.MenuKind.CreateCommonNameKind(), menu.GroupCode));
                                    menu.GroupName = commonName.ShortName;
                                    menuCombinationCount = menuCombination.Menu3Count;
                                    break;
                            }

                            // 分類名
                            menuCombinationSpread_Sheet1.Cells[rowCount, 2].Value = menu.GroupName;

                            // メニュー
                            menuCombinationSpread_Sheet1.Cells[rowCount, 3].Value = menu.ShortName;

                            // 売上数(キャンセル除く)
                            menuCombinationSpread_Sheet1.Cells[rowCount, 5].Value = menuCombinationCount;

                            // メニュー別購入者数に対する割合
                            menuCombinationSpread_Sheet1.Cells[rowCount, 6].Value =
                                MathUtil.GetPercentText(menuCombination.SimultaneityCount, menuCombinationCount, -2);

                            // 同時購入者数(キャンセル除く)
                            menuCombinationSpread_Sheet1.Cells[rowCount, 4].Value = menuCombination.SimultaneityCount;

                            // 期間中の売上数に対する割合
                            menuCombinationSpread_Sheet1.Cells[rowCount, 7].Value =
                                MathUtil.GetPercentText(menuCombination.SimultaneityCount, menuCombination.MenuAllCount, -3);

                            // The row index moves forward once per menu, so the next combination
                            // starts right after this one.
                            rowCount++;
                        }

                        // The rank, the simultaneous-purchaser count and the period-sales ratio
                        // are the same for every menu in a combination, so these cells are merged
                        // over the pattern's 2 or 3 rows.
                        menuCombinationSpread_Sheet1.Cells[baseRow, 0].RowSpan = patern;
                        menuCombinationSpread_Sheet1.Cells[baseRow, 4].RowSpan = patern;
                        menuCombinationSpread_Sheet1.Cells[baseRow, 7].RowSpan = patern;
                        // The very first combination gets no dotted separator; every later
                        // combination's first row gets one border side set to dotted.
                        if (baseRow != 0)
                        {
                            menuCombinationSpread_Sheet1.Rows[baseRow].Border =
                                new FarPoint.Win.ComplexBorder(null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dotted), null, null);
                        }
                        // This increments for every combination, and that is what makes the rank
                        // after a tie skip ahead.
                        combinationNumber++;
                    }
                }
            }
            finally
            {
                // This runs on every exit, including after a DAO error or an exception thrown
                // while filling the rows.
                EndCommunication();
            }
        }

        /// <summary>
        /// 条件パラメータ作成
        /// </summary>
        /// <returns>条件パラメータ</returns>
        private HashtableList GetConditionsList()
        {
            // WHERE holds the menu IN-lists, and TERM holds the date filter.
            HashtableList where = new HashtableList();
            HashtableList term = new HashtableList();

            // The range is computed even when the filter is off, but it is used only when the
            // panel is checked and the range is not null.
            DateRange range = dateYMDRangeControl2.GetMultiDateRange().CreateBetweenDateRange();
            if (termDateEnablePanel.Checked && range != null)
            {
                // Dates are sent as yyyy/MM/dd text together with the range kind string.
                term.Add("TERM_DATE1", range.Date1.ToString("yyyy/MM/dd"));
                term.Add("TERM_DATE2", range.Date2.ToString("yyyy/MM/dd"));
                term.Add("TERM_RANGE", range.RangeKind.Kind);
            }
            else
            {
                // With the filter off or no range, the same three keys are still sent, each as an
                // empty string.
                term.Add("TERM_DATE1", "");
                term.Add("TERM_DATE2", "");
                term.Add("TERM_RANGE", "");
            }

            // This uses the same rule as Search, so the filter and the row layout agree on the
            // pattern.
            int patern = menu2RadioButton.Checked ? 2 : 3;
            
            // The list is replaced on every search, so the ordering in Search reflects the current
            // checks and not earlier ones.
            menu1List = new List<string>();
            where.Add("MENU1_COND", this.GetMenuCondition("", menuTreeViewCheckControl1.CheckedItems, menu1List));
            // The Menu 2 list is rebuilt for both patterns, since the three-menu ordering reads it
            // too.
            if (patern >= 2)
            {
                menu2List = new List<string>();
                where.Add("MENU2_COND", this.GetMenuCondition("", menuTreeViewCheckControl2.CheckedItems, menu2List));
            }
            // The Menu 3 condition is added only for the three-menu pattern, so the two-menu query
            // gets no MENU3_COND key.
            if (patern >= 3)
            {
                menu3List = new List<string>();
                where.Add("MENU3_COND", this.GetMenuCondition("", menuTreeViewCheckControl3.CheckedItems, menu3List));
            }

            // The DAO receives one table with the WHERE entry and the TERM entry.
            HashtableList conditions = new HashtableList();
            conditions.Add("WHERE", where);
            if (term.Count > 0)
            {
                conditions.Add("TERM", term);
            }

            return conditions;
        }

        /// <summary>
        /// クエリパラメータ作成
        /// </summary>
        /// <param name="field">フィールド</param>
        /// <param name="value">メニューリスト</param>
        /// <param name="menuList">条件のメニューリスト</param>
        /// <returns>条件パラメータ</returns>
        private string GetMenuCondition(string field, object value, IList<string> menuList)
        {
            // Callers pass "" for field, so the result starts with " IN (".
            string condition = field + " IN (";

            // value must be an IList of Menu objects, such as a tree's CheckedItems, or the cast
            // throws.
            foreach (Menu menu in (IList)value)
            {
                // Each key is quoted as an SQL literal with any single quote doubled. A null key
                // is written as ''. For example, keys A and B build " IN ('A', 'B', " at this
                // point.
                condition += "'" + (menu.Key ?? "").Replace("'", "''") + "', ";
                // The raw key, which may be null, is also recorded so that Search can test range
                // membership later.
                menuList.Add(menu.Key);
            }

            if (condition.Length >= 2)
            {
                // Cutting the last two characters removes the trailing ", " and closing the paren
                // gives " IN ('A', 'B')". InputCheck makes sure each list used here has at least
                // one item.
                condition = condition.Remove(condition.Length - 2, 2) + ")";
            }

            return condition;
        }

        #endregion
    }
}
