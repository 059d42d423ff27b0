/*
 * Builds a one-column FarPoint Spread tree of menu kinds, their groups and the menus in each
 * group, and turns clicks and programmatic selections into events for the hosting form. SetMenu
 * reads every menu and group name through the DAOs and appends one row per node through SetCell.
 * It stores each node's MenuCell both as that row's cell Tag and in a keyed table. Clicks and the
 * Select* methods share the lastCell and CurMenuCell state: the old mark is cleared through
 * ClearLastCell, the new one is set, and SetImage redraws the row's icon or background. SetMenu
 * must run before any Select* call, because the key table is first created there.
 */
namespace Cloud.SalonFactory.Main.Menus.Controls {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Point = System.Drawing.Point;
    using System.Windows.Forms;
    using FarPoint.Win.Spread;
    using Cloud.SalonFactory.Common.Sys;
    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Client.Data.DAO;
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Main.Common;
    using Cloud.SalonFactory.Main.Properties;
    using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;

    /// <summary>
    /// メニュー選択コントロールクラスです。
    /// </summary>
    /// <since>3.0.0</since>
    public class MenuSelectControl : UserControl {
        /// <summary>
        /// 幅
        /// </summary>
        private const Int32 WIDTH = 200;

        /// <summary>メニュー種別</summary>
        private MenuTypes menuType;

        /// <summary>
        /// メニュータイプを取得又は設定します。
        /// </summary>
        /// <since>3.0.0</since>
        public MenuTypes MenuType {
            get { return this.menuType; }
            set { this.menuType = value; }
        }

        /// <summary>
        /// メニュー全体リスト
        /// </summary>
        private IDictionary<String, MenuCell> menuCellTable;

        /// <summary>
        /// 現在のメニューセル
        /// </summary>
        public MenuCell CurMenuCell;

        /// <summary>
        /// 最終セル
        /// </summary>
        private Cell lastCell;

        /// <summary>
        /// メニュー選択変更中イベント
        /// </summary>
        public event CancelEventHandler SelectChanging;

        /// <summary>
        /// 種別クリックイベント
        /// </summary>
        public event EventHandler KindClick;

        /// <summary>
        /// グループ選択イベント
        /// </summary>
        public event EventHandler GroupSelect;

        /// <summary>
        /// グループ追加イベント
        /// </summary>
        public event EventHandler GroupAdd;

        /// <summary>
        /// メニュー選択イベント
        /// </summary>
        public event EventHandler MenuSelect;

        /// <summary>
        /// メニュー追加イベント
        /// </summary>
        public event EventHandler MenuAdd;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        /// <summary>
        /// SPREAD
        /// </summary>
        private FpSpread2 fpSpread;

        /// <summary>
        /// SPREADシート
        /// </summary>
        private SheetView fpSpread_Sheet;
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <since>3.0.0</since>
        public MenuSelectControl() {
            // InitializeComponent creates fpSpread and fpSpread_Sheet and hooks CellClick, so it
            // has to run before the sheet settings below touch them.
            this.InitializeComponent();

            // SPREADの初期化
            SalonFactoryFormBase.InitializeSpread(this.fpSpread);
            this.fpSpread.BorderStyle = BorderStyle.None;
            // With no selection style the spread draws no highlight of its own; a selected row
            // shows only through the images and back color that SetImage applies.
            this.fpSpread_Sheet.SelectionStyle = SelectionStyles.None;
            this.fpSpread_Sheet.ColumnHeader.Visible = false;
            // All three row types share this single column; the level of a row shows only through
            // its text and its image.
            this.fpSpread_Sheet.ColumnCount = 1;
            this.fpSpread_Sheet.HorizontalGridLine = new GridLine(GridLineType.None);
            this.fpSpread_Sheet.VerticalGridLine = new GridLine(GridLineType.None);
            this.fpSpread_Sheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread_Sheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
            // The column is exactly as wide as the MenuKind image resource; the cast is needed
            // because Spread widths are floats.
            this.fpSpread_Sheet.Columns[0].Width = (Single)Resources.MenuKind.Width;
        }

        /// <summary>
        /// OnResizeイベントです。
        /// </summary>
        /// <since>3.0.0</since>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // The width is forced back to WIDTH (200) after every resize, so only the height
            // follows the parent's layout; fpSpread is anchored on all four sides and stretches
            // with it.
            this.Width = WIDTH;
        }

        /// <summary>
        /// メニュー取得し表示をおこないます。
        /// </summary>
        /// <since>3.0.0</since>
        public void SetMenu() {
            // 再描画の抑制
            Int32 oldTopRow = this.fpSpread.GetViewportTopRow(0);
            this.fpSpread.SuspendLayout();
            // Emptying the sheet lets SetCell, which always appends after the last row, start
            // again at row 0.
            this.fpSpread_Sheet.RowCount = 0;

            MenuDao menuDao = MenuDao.Create();
            // Outer key is a kind string, inner key a group code, value the menus of that group;
            // the loop below treats a missing key as no menus.
            IDictionary<String, IDictionary<String, IList<Menu>>> allMenus = menuDao.GetAllMenus();
            IDictionary<String, IList<Menu>> children = null;
            CommonNameDao commonNameDao = CommonNameDao.Create();

            // Kind, group and menu cells are entered in this table, and Select looks keys up here.
            // A new table is made on every SetMenu, so cells from an earlier build are no longer
            // reachable.
            this.menuCellTable = new Dictionary<String, MenuCell>();
            IList<CommonName> groups;
            MenuCell k, g, t;
            String key;
            Cell cell;
            IList<MenuKind> menuKindList = null;
            // Service and Goods narrow the listed kinds; All falls to the else branch and uses
            // MenuKind.MenuKinds.
            if (this.menuType == MenuTypes.Service) {
                menuKindList = MenuKind.ServiceMenuKinds;
            } else if (this.menuType == MenuTypes.Goods) {
                menuKindList = MenuKind.GoodsMenuKinds;
            } else {
                menuKindList = MenuKind.MenuKinds;
            }
            foreach (MenuKind menuKind in menuKindList) {
                k = new MenuCell();
                k.Type = MenuCellType.KIND;
                k.Kind = menuKind;
                // Only when this is true is children taken from allMenus; otherwise children stays
                // null and every group of the kind is marked as having no menus.
                k.IsChild = allMenus.ContainsKey(menuKind.Kind);
                // A kind row is keyed by the kind string alone, which SelectKind looks up;
                // Dictionary.Add throws if the same kind appears twice in the list.
                this.menuCellTable.Add(menuKind.Kind, k);
                this.SetCell(k);

                if (k.IsChild) {
                    children = allMenus[menuKind.Kind];
                } else {
                    children = null;
                }

                // A null list adds no group rows, so every menu of this kind falls through to the
                // unclassified group built further down.
                groups = commonNameDao.GetSubCommonNameList(menuKind.CreateCommonNameKind());
                if (groups != null) {
                    foreach (CommonName group in groups) {
                        // Group key is kind plus group code, e.g. kind "S" with code "01" gives
                        // "S01"; both SelectGroup overloads rebuild this same string.
                        key = menuKind.Kind + group.NameCode;
                        g = new MenuCell();
                        g.Type = MenuCellType.GROUP;
                        g.Kind = menuKind;
                        g.Group = group;
                        // An inactive group is still listed, only drawn in gray by SetCell.
                        g.IsEnable = group.ActiveKind.IsActive();

                        if (children == null) {
                            g.IsChild = false;
                        } else {
                            g.IsChild = children.ContainsKey(group.NameCode);
                        }

                        this.menuCellTable.Add(key, g);
                        // The kind's ChildCells collect its group rows and menu rows, while a
                        // group's ChildCells hold only its own menus; the open/close toggle walks
                        // the group's list.
                        k.ChildCells.Add(this.SetCell(g));

                        if (g.IsChild) {
                            IList<Menu> menus = children[group.NameCode];
                            // Removing the matched entry from the dictionary obtained from
                            // GetAllMenus leaves only menus whose group code matched none of the
                            // listed groups, which the unclassified block then collects.
                            children.Remove(group.NameCode);
                            foreach (Menu menu in menus) {
                                // Menu key is kind plus "M" plus menu code, e.g. kind "S" and menu
                                // code "100" give "SM100"; SelectMenu rebuilds it from
                                // menu.MenuKind.Kind.
                                key = menuKind.Kind + "M" + menu.MenuCode;
                                t = new MenuCell();
                                t.Type = MenuCellType.MENU;
                                t.Kind = menuKind;
                                t.Group = group;
                                t.IsEnable = menu.ActiveKind.IsActive();
                                t.Menu = menu;
                                this.menuCellTable.Add(key, t);
                                cell = this.SetCell(t);

                                // The same Cell object goes into both lists, so hiding it through
                                // the group hides the row the kind refers to.
                                k.ChildCells.Add(cell);
                                g.ChildCells.Add(cell);
                            } // foreach
                        }
                    }
                }

                // 分類なし
                if (children != null && children.Count > 0) {
                    // This group row is synthetic: its CommonName has only ShortName set and it is
                    // never put into menuCellTable, so it can be reached by a click but not by any
                    // Select* call.
                    g = new MenuCell();
                    g.Type = MenuCellType.GROUP;
                    g.Kind = menuKind;
                    g.IsEnable = true;
                    g.IsChild = true;
                    CommonName nashi = new CommonName();
                    nashi.ShortName = "※分類なし";
                    g.Group = nashi;
                    k.ChildCells.Add(this.SetCell(g));
                    // Each remaining entry is one group code that matched no listed group; all
                    // their menus are placed under the single unclassified row.
                    foreach (KeyValuePair<String, IList<Menu>> keyValue in children) {
                        foreach (Menu menu in keyValue.Value) {
                            key = menuKind.Kind + "M" + menu.MenuCode;
                            t = new MenuCell();
                            t.Type = MenuCellType.MENU;
                            t.Kind = menuKind;
                            // Group stays null on these menu cells, unlike menus placed under a
                            // real group.
                            t.IsEnable = menu.ActiveKind.IsActive();
                            t.Menu = menu;
                            this.menuCellTable.Add(key, t);
                            cell = this.SetCell(t);

                            k.ChildCells.Add(cell);
                            g.ChildCells.Add(cell);
                        }
                    }
                }
            }
            // The top row captured before the rebuild is restored so that a refresh keeps the list
            // scrolled where it was.
            this.fpSpread.SetViewportTopRow(0, oldTopRow);
            this.fpSpread.ResumeLayout();
        }

        /// <summary>
        /// セルに情報をセットする
        /// </summary>
        /// <param name="menuCell">メニューセル情報</param>
        /// <since>3.0.0</since>
        /// <returns>Cell</returns>
        private Cell SetCell(MenuCell menuCell) {
            // Rows are appended in creation order: a kind, then each group followed at once by its
            // menus, then the unclassified group.
            this.fpSpread_Sheet.RowCount += 1;
            Cell cell = this.fpSpread_Sheet.Cells[this.fpSpread_Sheet.RowCount -1, 0];
            // The Tag links the row back to its MenuCell; the click handler, Select through
            // GetCellFromTag, AllOpen, AllClose and GetTopGroup all read it.
            cell.Tag = menuCell;
            switch (menuCell.Type) {
            case MenuCellType.KIND:
                // Every row type gets the same prefix of two U+3000 full-width spaces before its
                // label.
                cell.Text = "\u3000\u3000" + menuCell.Kind.Name;
                break;
            case MenuCellType.GROUP:
                cell.Text = "\u3000\u3000" + menuCell.Group.ShortName;
                break;
            case MenuCellType.MENU:
                cell.Text = "\u3000\u3000" + menuCell.Menu.ShortName;
                break;
            }

            // Gray text only marks an inactive entry; it can still be clicked and selected.
            if (!menuCell.IsEnable) {
                cell.ForeColor = SalonFactoryCommon.FORE_COLOR_GRAY;
            }
            this.SetImage(cell, menuCell);
            // IsVisible defaults to true, and SetMenu always passes fresh cells, so rows built
            // there all start visible.
            if (!menuCell.IsVisible) {
                cell.Row.Visible = false;
            }

            return cell;
        }

        /// <summary>
        /// 行に画像をセットする
        /// </summary>
        /// <param name="cell">セル</param>
        /// <param name="menuCell">メニューセル情報</param>
        /// <since>3.0.0</since>
        private void SetImage(Cell cell, MenuCell menuCell) {
            // Kind rows always get the same image; group rows pick one of six images from IsChild,
            // IsOpen and IsSelect; menu rows get no image and show selection only through their
            // back color.
            switch (menuCell.Type) {
            case MenuCellType.KIND:
                cell.CellType = SpreadCellTypeUtil.GetTextCellType(Resources.MenuKind);
                break;
            case MenuCellType.GROUP:
                if (menuCell.IsChild) {
                    if (menuCell.IsOpen) {
                        if (menuCell.IsSelect) {
                            cell.CellType = SpreadCellTypeUtil.GetTextCellType(Resources.MenuGroupMF);
                        } else {
                            cell.CellType = SpreadCellTypeUtil.GetTextCellType(Resources.MenuGroupMD);
                        }
                    } else {
                        if (menuCell.IsSelect) {
                            cell.CellType = SpreadCellTypeUtil.GetTextCellType(Resources.MenuGroupPF);
                        } else {
                            cell.CellType = SpreadCellTypeUtil.GetTextCellType(Resources.MenuGroupPD);
                        }
                    }
                } else {
                    if (menuCell.IsSelect) {
                        cell.CellType = SpreadCellTypeUtil.GetTextCellType(Resources.MenuGroupF);
                    } else {
                        cell.CellType = SpreadCellTypeUtil.GetTextCellType(Resources.MenuGroupD);             
                    }
                }
                break;
           case MenuCellType.MENU:
                if (menuCell.IsSelect) {
                    cell.BackColor = SalonFactoryCommon.BACK_COLOR_SELECT;
               } else {
                    cell.BackColor = Color.White;               
                }
                break;
            }
        }

        /// <summary>
        /// Spread CellClickイベントです。
        /// </summary>
        /// <since>3.0.0</since>
        private void fpSpread_CellClick(Object sender, CellClickEventArgs e) {
            // SelectChanging is raised before anything changes; a handler that sets Cancel stops
            // the click with the previous selection still marked and cancels the Spread click too.
            if (this.SelectChanging != null) {
                CancelEventArgs ee = new CancelEventArgs();
                this.SelectChanging(this, ee);
                if (ee.Cancel) {
                    e.Cancel = true;
                    return;
                }
            }
            // 前回のセル選択解除
            this.ClearLastCell();

            // The earlier selection is already cleared here, even for add and toggle clicks, which
            // leave no row selected afterwards.
            Cell cell = this.fpSpread_Sheet.Cells[e.Row, 0];
            // CurMenuCell is set for every click, including add and toggle clicks, so GroupAdd and
            // MenuAdd handlers can read which kind or group was clicked.
            this.CurMenuCell = cell.Tag as MenuCell;
            switch (this.CurMenuCell.Type) {
            case MenuCellType.KIND:
                // On a kind row, X above 140 asks to add a group (e.g. X=150) and anything else
                // selects the kind (e.g. X=100); with no GroupAdd handler the add click ends at
                // break with nothing selected.
                if (e.X > 140) {
                    // 追加
                    if (this.GroupAdd != null) {
                        this.GroupAdd(this, EventArgs.Empty);
                        return;
                    }
                } else {
                    this.CurMenuCell.IsSelect = true;
                    this.SetImage(cell, this.CurMenuCell);
                    if (this.KindClick != null) {
                        this.KindClick(this, EventArgs.Empty);
                    }
                    // Recording the row lets the next ClearLastCell unmark it.
                    this.lastCell = cell;
                    return;
                }
                break;
            case MenuCellType.GROUP:
                // クリック位置がトグルボタンの場合
                if (e.X < 20 && this.CurMenuCell.IsChild) {
                    // X below 20 on a group that has menus flips IsOpen, redraws its icon and
                    // shows or hides each menu row in the group's ChildCells; on a group without
                    // menus the same click is handled as a selection instead.
                    this.CurMenuCell.IsOpen = !this.CurMenuCell.IsOpen;
                    this.SetImage(cell, this.CurMenuCell);
                    if (this.CurMenuCell.IsOpen) {
                        foreach (Cell childCell in this.CurMenuCell.ChildCells) {
                            childCell.Row.Visible = true;
                            MenuCell choldCell = childCell.Tag as MenuCell;
                            choldCell.IsVisible = true;
                        }
                    } else {
                        foreach (Cell childCell in this.CurMenuCell.ChildCells) {
                            childCell.Row.Visible = false;
                            MenuCell choldCell = childCell.Tag as MenuCell;
                            choldCell.IsVisible = false;
                        }
                    }
                } else if (e.X > 140) {
                    // 追加
                    if (this.MenuAdd != null) {
                        // X above 140 on a group row asks to add a menu; without a MenuAdd handler
                        // nothing further happens and no row is selected.
                        this.MenuAdd(this, EventArgs.Empty);
                        return;
                    }
                } else {
                    this.CurMenuCell.IsSelect = true;
                    this.SetImage(cell, this.CurMenuCell);
                    if (this.GroupSelect != null) {
                        this.GroupSelect(this, EventArgs.Empty);
                    }
                    this.lastCell = cell;
                }
                break;
            case MenuCellType.MENU:
                // Menu rows have no click zones: any X selects the menu.
                this.CurMenuCell.IsSelect = true;
                this.SetImage(cell, this.CurMenuCell);
                if (this.MenuSelect != null) {
                    this.MenuSelect(this, EventArgs.Empty);
                }
                this.lastCell = cell;
                break;
            }
        }

        /// <summary>
        /// 最終セル情報をクリアする
        /// </summary>
        /// <since>3.0.0</since>
        public void ClearLastCell() {
            // Nothing is marked before the first selection, so there is nothing to undo.
            if (this.lastCell == null) {
                return;
            }
            MenuCell oldMenuCell = this.lastCell.Tag as MenuCell;
            // The IsSelect check skips the redraw when the row was already unmarked, e.g. when the
            // same cell is cleared twice.
            if (oldMenuCell != null && oldMenuCell.IsSelect) {
                oldMenuCell.IsSelect = false;
                this.SetImage(this.lastCell, oldMenuCell);
            }
        }

        /// <summary>
        /// メニュー選択
        /// </summary>
        /// <param name="key">選択対象キー</param>
        /// <since>3.0.0</since>
        /// <returns>選択インデックス</returns>
        private Int32 Select(String key) {
            // An unknown key returns -1 and leaves the current selection and CurMenuCell
            // untouched.
            if (!this.menuCellTable.ContainsKey(key)) {
                return -1;
            }
            this.ClearLastCell();

            this.CurMenuCell = this.menuCellTable[key];
            this.CurMenuCell.IsSelect = true;
            
            // The row is found through its Tag, which SetCell set to this same MenuCell object.
            Cell cell = this.fpSpread_Sheet.GetCellFromTag(null, this.CurMenuCell);
            this.lastCell = cell;
            this.SetImage(cell, this.CurMenuCell);
            if (cell == null) {
                return -1;
            }
            // The returned index can be passed to ShowRowCenter; the row may still be hidden under
            // a closed group, since selecting does not open it.
            return cell.Row.Index;            
        }
        
        /// <summary>
        /// 種別を選択する
        /// </summary>
        /// <param name="menuKind">選択対象種別</param>
        /// <param name="isEvent">イベント処理をおこなうか</param>
        /// <since>3.0.0</since>
        /// <returns>選択インデックス</returns>
        public Int32 SelectKind(MenuKind menuKind, Boolean isEvent) {
            // With isEvent true, KindClick is raised even when the kind was not found and index is
            // -1.
            Int32 index = this.Select(menuKind.Kind);
            if (isEvent && this.KindClick != null) {
                this.KindClick(this, EventArgs.Empty);
            }
            return index;
        }
        
        /// <summary>
        /// グループを選択する
        /// </summary>
        /// <param name="group">グループ</param>
        /// <param name="isEvent">イベント処理を行うか</param>
        /// <since>3.0.0</since>
        /// <returns>選択インデックス</returns>
        public Int32 SelectGroup(CommonName group, Boolean isEvent) {
            // The key is found only if group.NameKind.Kind equals the MenuKind.Kind string SetMenu
            // used for this group; the unclassified group never matches.
            Int32 index = this.Select(group.NameKind.Kind + group.NameCode);
            if (isEvent && this.GroupSelect != null) {
                this.GroupSelect(this, EventArgs.Empty);
            }
            return index;
        }

        /// <summary>
        /// グループを選択する
        /// </summary>
        /// <param name="menuKind">メニュー種別</param>
        /// <param name="groupCode">グループコード</param>
        /// <param name="isEvent">イベント処理を行うか</param>
        /// <since>3.0.0</since>
        /// <returns>選択インデックス</returns>
        public Int32 SelectGroup(MenuKind menuKind, String groupCode, Boolean isEvent) {
            // Same key as the other overload, built from a kind and a bare group code instead of a
            // CommonName.
            Int32 index = this.Select(menuKind.Kind + groupCode);

            if (isEvent && this.GroupSelect != null) {
                this.GroupSelect(this, EventArgs.Empty);
            }
            return index;
        }

        /// <summary>
        /// メニューを選択する
        /// </summary>
        /// <param name="menu">メニュー</param>
        /// <param name="isEvent">イベント処理を行うか</param>
        /// <since>3.0.0</since>
        /// <returns>選択インデックス</returns>
        public Int32 SelectMenu(Menu menu, Boolean isEvent) {
            // The menu is found only if menu.MenuKind.Kind is the kind it was listed under in
            // SetMenu; menus under the unclassified group are keyed the same way and can be found.
            Int32 index = this.Select(menu.MenuKind.Kind + "M" + menu.MenuCode);
            if (isEvent && this.MenuSelect != null) {
                this.MenuSelect(this, EventArgs.Empty);
            }
            return index;
        }

        /// <summary>
        /// すべてを開く
        /// </summary>
        /// <since>3.0.0</since>
        public void AllOpen() {
            MenuCell menu;
            // IsOpen is set on every MenuCell, kind and menu rows included; only group images
            // depend on it. Every hidden row is then shown, while the IsVisible fields are left as
            // they were.
            for (Int32 rowIndex = 0; rowIndex < this.fpSpread_Sheet.RowCount; rowIndex++) {
                Cell cell = this.fpSpread_Sheet.Cells[rowIndex, 0];
                menu = cell.Tag as MenuCell;
                if (!menu.IsOpen) {
                    menu.IsOpen = true;
                    this.SetImage(cell, menu);
                }
                if (!this.fpSpread_Sheet.Rows[rowIndex].Visible) {
                    this.fpSpread_Sheet.Rows[rowIndex].Visible = true;
                }
            }
        }

        /// <summary>
        /// すべてを閉じる
        /// </summary>
        /// <since>3.0.0</since>
        public void AllClose() {
            MenuCell menu;
            for (Int32 rowIndex = 0; rowIndex < this.fpSpread_Sheet.RowCount; rowIndex++) {
                Cell cell = this.fpSpread_Sheet.Cells[rowIndex, 0];
                menu = cell.Tag as MenuCell;
                // Group rows are closed and menu rows hidden; kind and group rows stay visible.
                if (menu.Type == MenuCellType.GROUP && menu.IsOpen) {
                    menu.IsOpen = false;
                    this.SetImage(cell, menu);
                }
                if (menu.Type == MenuCellType.MENU && this.fpSpread_Sheet.Rows[rowIndex].Visible) {
                    this.fpSpread_Sheet.Rows[rowIndex].Visible = false;
                }
            }
        }

        /// <summary>
        /// 指定行を中央に表示
        /// </summary>
        /// <param name="value">行</param>
        /// <since>3.0.0</since>
        public void ShowRowCenter(Int32 value) {
            // Scrolls so that the given row sits in the vertical center, typically with the index
            // returned by a Select* call.
            this.fpSpread.ShowRow(0, value, VerticalPosition.Center);
        }
        
        /// <summary>
        /// 先頭のグループを取得する
        /// </summary>
        /// <since>3.0.0</since>
        /// <returns>先頭グループ</returns>
        public CommonName GetTopGroup() {
            MenuCell menu;
            for (Int32 rowIndex = 0; rowIndex < this.fpSpread_Sheet.RowCount; rowIndex++) {
                Cell cell = this.fpSpread_Sheet.Cells[rowIndex, 0];
                menu = cell.Tag as MenuCell;
                // The first group row in sheet order is returned whether visible or not; it can be
                // the synthetic unclassified group. With no group rows at all the loop ends and
                // null is returned.
                if (menu.Type == MenuCellType.GROUP) {
                    return menu.Group;
                }
            }
            return null;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(Boolean disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent() {
            this.fpSpread = new FpSpread2();
            this.fpSpread_Sheet = new SheetView();
            ((ISupportInitialize)this.fpSpread).BeginInit();
            ((ISupportInitialize)this.fpSpread_Sheet).BeginInit();
            this.SuspendLayout();
            // 
            // fpSpread
            // 
            this.fpSpread.AccessibleDescription = "";
            this.fpSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fpSpread.Location = new Point(3, 3);
            this.fpSpread.Name = "fpSpread";
            this.fpSpread.Sheets.AddRange(new SheetView[] { this.fpSpread_Sheet });
            this.fpSpread.Size = new Size(144, 144);
            this.fpSpread.TabIndex = 0;
            this.fpSpread.CellClick += new CellClickEventHandler(this.fpSpread_CellClick);
            // 
            // fpSpread_Sheet
            // 
            this.fpSpread_Sheet.Reset();
            this.fpSpread_Sheet.SheetName = "Sheet1";
            // 
            // MenuSelectControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.fpSpread);
            this.Name = "MenuSelectControl";
            ((ISupportInitialize)this.fpSpread).EndInit();
            ((ISupportInitialize)this.fpSpread_Sheet).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// メニュー情報クラスです。
        /// </summary>
        /// <since>3.0.0</since>
        public class MenuCell {
            /// <summary>種別</summary>
            public MenuKind Kind;
            /// <summary>グループ</summary>
            public CommonName Group;
            /// <summary>メニュー</summary>
            public Menu Menu;
            /// <summary>子</summary>
            public Boolean IsChild;
            /// <summary>選択された</summary>
            public Boolean IsSelect;
            /// <summary>セルのタイプ</summary>
            public MenuCellType Type = MenuCellType.MENU;
            /// <summary>グループが開いているか</summary>
            public Boolean IsOpen = true;
            /// <summary>対応するセル</summary>
            public IList<Cell> ChildCells= new List<Cell>();
            /// <summary>利用可能か</summary>
            public Boolean IsEnable = true;
            /// <summary>表示状態か</summary>
            public Boolean IsVisible = true;
        }

        /// <summary>
        /// メニュー行タイプ
        /// </summary>
        /// <since>3.0.0</since>
        public enum MenuCellType {
            /// <summary>
            /// KIND is a top-level row, GROUP a row under a kind, MENU a leaf under a group;
            /// MenuCell.Type defaults to MENU.
            /// </summary>
            KIND,
            GROUP,
            MENU
        }
        /// <summary>
        /// メニュータイプ
        /// </summary>
        /// <since>3.0.0</since>
        public enum MenuTypes {
            /// <summary>
            /// Only Service and Goods narrow the kinds SetMenu lists; All lists MenuKind.MenuKinds.
            /// </summary>
            All,
            Service,
            Goods
        }
    }
}
