/*
 * Backs a two-tab window for reserve menus. One tab lists every menu and opens the detail dialog
 * to add, copy or change one; the other sets which menus sit on the reservation panel, in what
 * order and color. Search loads the menus through reserveMenuDao into reserveMenuSpread and lists
 * those with a positive EnforceMinute and a symbol in the candidate list panelMenuSpread. It
 * passes the already placed ones to ShowSelectedSpread, which fills selectedSpread and the
 * reservePanelControl preview. Panel edits flag each touched ReserveMenu with IsUpdate and call
 * ValueChanged, and UpdatePanelMenu sends only the flagged items and then reloads through Search.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using System.Windows.Forms;

using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Reserves.Controls;

using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;

namespace Cloud.SalonFactory.Main.Reserves
{
    public partial class ReserveMenuSearchForm : SalonFactoryDetailFormBase
    {
        #region プロパティ
        /// <summary>
        /// Shared by every load and save on the form. Search calls Initialize on it before each
        /// GetDtoList, and the dialog path, the SH menu item and UpdatePanelMenu also call it
        /// before their reload.
        /// </summary>
        private ReserveMenuDao reserveMenuDao = ReserveMenuDao.Create();

        /// <summary>
        /// Draws the edit button in column 5 of reserveMenuSpread; Search places it on each row
        /// with SetButton(row, 5, "ED").
        /// </summary>
        private SpreadCellButton spreadCellButton;
        /// <summary>
        /// Each layout pairs a spread with its cell layout class. The three are built in the Design
        /// methods below and applied with OnLayout near the end of Initialize.
        /// </summary>
        private SpreadCellLayout reserveMenuCellLayout;
        /// <summary>
        /// Uses PanelMenuCellLayout, whose widths of 40 and 140 match the ones
        /// DesignPanelMenuSpread gives columns 0 and 1.
        /// </summary>
        private SpreadCellLayout panelMenuLayout;
        private SpreadCellLayout selectedMenuLayout;

        /// <summary>表示するパネル上のメニュー行</summary>
        private List<int> menuRows;
        /// <summary>並び替え対象のメニューの行</summary>
        private List<int> selectedMenuRows;
        /// <summary>パネルの見本に表示するメニュー</summary>
        private List<ReserveMenu> panelMenuList;
        /// <summary>
        /// Index of the highlighted row in reserveMenuSpread, or -1 when none. Search resets it
        /// because it clears the rows, and GetSelectedReserveMenu reads the row it points at.
        /// </summary>
        private int selectedRow = -1;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 予約メニュー検索
        /// </summary>
        public ReserveMenuSearchForm()
        {
            saveSize = true;
            InitializeComponent();
            // Must follow InitializeComponent, because it configures and reads the controls the
            // designer code creates.
            Initialize();
        }
        #endregion

        #region Initializeメソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Layout stays suspended while the spreads are reconfigured and filled, and is resumed
            // at the end of the method.
            base.SuspendLayout();

            InitializeForm(this.Text);

            // InitializeSpread runs on all three spreads before the Design methods set their
            // columns and events.
            InitializeSpread(reserveMenuSpread);
            InitializeSpread(panelMenuSpread);
            InitializeSpread(selectedSpread);

            // メニュー列の設定
            DesignReserveMenuSpread();
            DesignPanelMenuSpread();
            DesignSelectedMenuSpread();
            // Opens on the menu list tab (index 1). Index 0 is the panel settings tab, which
            // r2Tab1_PanelIndexChanging tests for.
            r2Tab1.ActiveIndex = 1;
            
            // IsAvailable follows the export option, while Enabled follows the current user's
            // reserve-menu export permission. The two are set independently.
            exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(ExportAuthorizeFlag.Item.ReserveMenu);

            // Panel editing buttons start disabled because no row is picked on either list yet.
            clearButton.Enabled = false;
            selectButton.Enabled = false;
            upButton.Enabled = false;
            downButton.Enabled = false;

            // The saved direction picks the radio button. Setting Checked raises
            // panelOrderRadio_CheckedChanged now, while selectedSpread has no rows; the
            // valueChanged flag it sets is cleared again when Search reaches ShowSelectedSpread.
            if (ResourceManager.UserConfig.Main.IsReserveMenuRightToBottom)
            {
                horizonRadioButton.Checked = true;
            }
            else
            {
                verticalRadioButton.Checked = true;
            }

            // Created before Search, which fills panelMenuList and, through ShowSelectedSpread,
            // clears the two pick lists.
            menuRows = new List<int>();
            selectedMenuRows = new List<int>();
            panelMenuList = new List<ReserveMenu>();

            // Adds the Update and ReShow items handled in defaultMenu_MenuClick.
            // ShowSelectedSpread disables Update during the first Search, and ValueChanged enables
            // it.
            defaultMenu.AddItem(DefaultMenu.MenuType.Update);
            defaultMenu.AddItem(DefaultMenu.MenuType.ReShow);

            messageKindLabel1.MessageTypeClear();

            // 予約メニューを検索
            this.Search();

            // 例外チェック
            if (CheckInitializeError(reserveMenuDao)) return;

            // レイアウトを適用
            this.reserveMenuCellLayout.OnLayout();
            // The cell layouts are applied after Search so that they work on filled sheets.
            this.panelMenuLayout.OnLayout();
            this.selectedMenuLayout.OnLayout();

            // Matches the SuspendLayout at the start of the method.
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Sets up the full menu list. Columns 0 to 4 show code, name, symbol, remark and minutes,
        /// and column 5 holds the edit image button. Every column is locked against editing, so
        /// cells only respond to clicks.
        /// </summary>
        private void DesignReserveMenuSpread()
        {
            this.reserveMenuSpread.About = "2.5.2012.2005";
            this.reserveMenuSpread.AccessibleDescription = "reserveMenuSpread, Sheet1, Row 0, Column 0, ";
            this.reserveMenuSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left
                | AnchorStyles.Right;
            this.reserveMenuSpread.BackColor = System.Drawing.Color.White;
            this.reserveMenuSpread.Name = "reserveMenuSpread";
            this.reserveMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reserveMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.reserveMenuSpread_Sheet});
            this.reserveMenuSpread.TabIndex = 0;
            this.reserveMenuSpread.BorderStyle = BorderStyle.FixedSingle;
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.reserveMenuSpread.TextTipAppearance = tipAppearance1;
            // Both click handlers are attached here rather than in the designer. A double-click
            // opens the update dialog, and so does a single click on column 5.
            this.reserveMenuSpread.CellDoubleClick += new CellClickEventHandler(reserveMenuSpread_CellDoubleClick);
            this.reserveMenuSpread.CellClick += new CellClickEventHandler(reserveMenuSpread_CellClick);

            this.reserveMenuSpread_Sheet.SheetName = "Sheet1";
            // The reference style is switched to R1C1 while the sheet is configured and back to A1
            // at the end, the same pattern the designer code uses.
            this.reserveMenuSpread_Sheet.ReferenceStyle = ReferenceStyle.R1C1;
            this.reserveMenuSpread_Sheet.ColumnCount = 6;
            this.reserveMenuSpread_Sheet.RowCount = 0;
            this.reserveMenuSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "コード";
            this.reserveMenuSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "メニュー名";
            this.reserveMenuSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "記号";
            this.reserveMenuSpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "説明";
            this.reserveMenuSpread_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "施術時間";
            TextCellType textCellType1 = new TextCellType();
            this.reserveMenuSpread_Sheet.Columns.Get(0).CellType = textCellType1;
            this.reserveMenuSpread_Sheet.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.reserveMenuSpread_Sheet.Columns.Get(0).Label = "コード";
            this.reserveMenuSpread_Sheet.Columns.Get(0).Width = 55F;
            this.reserveMenuSpread_Sheet.Columns.Get(0).Locked = true;
            TextCellType textCellType2 = new TextCellType();
            this.reserveMenuSpread_Sheet.Columns.Get(1).CellType = textCellType2;
            this.reserveMenuSpread_Sheet.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.General;
            this.reserveMenuSpread_Sheet.Columns.Get(1).Label = "メニュー名";
            this.reserveMenuSpread_Sheet.Columns.Get(1).Width = 200F;
            this.reserveMenuSpread_Sheet.Columns.Get(1).Locked = true;
            TextCellType textCellType3 = new TextCellType();
            this.reserveMenuSpread_Sheet.Columns.Get(2).CellType = textCellType3;
            this.reserveMenuSpread_Sheet.Columns.Get(2).Label = "記号";
            this.reserveMenuSpread_Sheet.Columns.Get(2).Locked = true;
            TextCellType textCellType4 = new TextCellType();
            this.reserveMenuSpread_Sheet.Columns.Get(3).CellType = textCellType4;
            this.reserveMenuSpread_Sheet.Columns.Get(3).HorizontalAlignment = CellHorizontalAlignment.General;
            this.reserveMenuSpread_Sheet.Columns.Get(3).Label = "説明";
            this.reserveMenuSpread_Sheet.Columns.Get(3).Width = 200F;
            this.reserveMenuSpread_Sheet.Columns.Get(3).Locked = true;
            this.reserveMenuSpread_Sheet.Columns.Get(4).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.reserveMenuSpread_Sheet.Columns.Get(4).Label = "施術時間";
            this.reserveMenuSpread_Sheet.Columns.Get(4).Width = 80F;
            this.reserveMenuSpread_Sheet.Columns.Get(4).Locked = true;
            // Column 5 gets an image cell type so SpreadCellButton can draw the edit button that
            // Search sets.
            ImageCellType imageCellType = new ImageCellType();
            this.reserveMenuSpread_Sheet.Columns.Get(5).CellType = imageCellType;
            this.reserveMenuSpread_Sheet.Columns.Get(5).Label = "編集";
            this.reserveMenuSpread_Sheet.Columns.Get(5).Locked = true;
            this.reserveMenuSpread_Sheet.Columns.Get(5).Width = 40F;
            this.reserveMenuSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.reserveMenuSpread_Sheet.RowHeader.Visible = false;
            this.reserveMenuSpread_Sheet.ReferenceStyle = ReferenceStyle.A1;
            this.reserveMenuSpread.SetActiveViewport(0, 1, 0);

            // スプレッドの装飾
            this.spreadCellButton = new SpreadCellButton(this.reserveMenuSpread);
            this.spreadCellButton.AddItem(SpreadCellButton.ButtonType.Edit);

            // スプレッドのレイアウトを設定
            this.reserveMenuCellLayout = new SpreadCellLayout(this.reserveMenuSpread, new Controls.ReserveMenuCellLayout());
        }

        /// <summary>
        /// Sets up the candidate list. Column 0 shows the symbol and column 1 the name in
        /// parentheses; hidden column 2 holds the ReserveMenu object that AddPanelMenu and
        /// UpdatePanelMenu read back.
        /// </summary>
        private void DesignPanelMenuSpread()
        {
            this.panelMenuSpread.AccessibleDescription = "menuSpread, Sheet1, Row 0, Column 0, ";
            this.panelMenuSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |
                AnchorStyles.Right;
            this.panelMenuSpread.BackColor = System.Drawing.Color.White;
            this.panelMenuSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.panelMenuSpread.Name = "panelMenuSpread";
            this.panelMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panelMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.panelMenuSpread_Sheet});
            this.panelMenuSpread.TabIndex = 7;
            this.panelMenuSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.panelMenuSpread.BorderStyle = BorderStyle.None;
            this.panelMenuSpread.RetainSelectionBlock = false;
            // Row picks are tracked in menuRows and shown by the BackColor the click handlers set,
            // not by the spread's own selection.
            this.panelMenuSpread.CellClick += new CellClickEventHandler(panelMenuSpread_CellClick);
            this.panelMenuSpread.CellDoubleClick += new CellClickEventHandler(panelMenuSpread_CellDoubleClick);

            this.panelMenuSpread_Sheet.SheetName = "Sheet1";
            this.panelMenuSpread_Sheet.ReferenceStyle = ReferenceStyle.R1C1;
            this.panelMenuSpread_Sheet.ColumnCount = 3;
            // RowCount starts at 0 here although the designer sets 1; Search adds one row per
            // candidate.
            this.panelMenuSpread_Sheet.RowCount = 0;
            this.panelMenuSpread_Sheet.GrayAreaBackColor = System.Drawing.Color.White;
            this.panelMenuSpread_Sheet.ColumnHeader.Visible = false;
            this.panelMenuSpread_Sheet.Columns.Get(0).Width = 40F;
            this.panelMenuSpread_Sheet.Columns.Get(1).Width = 140F;
            this.panelMenuSpread_Sheet.Columns.Get(2).Visible = false;
            this.panelMenuSpread_Sheet.Columns[0].CellType = new TextCellType();
            this.panelMenuSpread_Sheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
            this.panelMenuSpread_Sheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.panelMenuSpread_Sheet.Columns[0].Locked = true;
            this.panelMenuSpread_Sheet.Columns[1].CellType = new TextCellType();
            this.panelMenuSpread_Sheet.Columns[1].VerticalAlignment = CellVerticalAlignment.Center;
            this.panelMenuSpread_Sheet.Columns[1].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.panelMenuSpread_Sheet.Columns[1].Locked = true;
            this.panelMenuSpread_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.panelMenuSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.panelMenuSpread_Sheet.RowHeader.Visible = false;
            this.panelMenuSpread_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.panelMenuSpread_Sheet.ReferenceStyle = ReferenceStyle.A1;

            // スプレッドのレイアウトを設定
            this.panelMenuLayout = new SpreadCellLayout(this.panelMenuSpread, new PanelMenuCellLayout());
        }

        /// <summary>
        /// Sets up the panel list. Column 0 shows the color image, column 1 the symbol and column 2
        /// the name. Hidden column 3 holds the ReserveMenu whose PanelColorNumber, IsUpdate and
        /// SpreadIndex drive later edits and the save.
        /// </summary>
        private void DesignSelectedMenuSpread()
        {
            this.selectedSpread.AccessibleDescription = "selectedSpread, Sheet1, Row 0, Column 0, ";
            this.selectedSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |
                AnchorStyles.Right;
            this.selectedSpread.BackColor = System.Drawing.Color.White;
            this.selectedSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.selectedSpread.Name = "selectedSpread";
            this.selectedSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.selectedSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.selectedSpread_Sheet});
            this.selectedSpread.TabIndex = 8;
            this.selectedSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.selectedSpread.BorderStyle = BorderStyle.None;
            this.selectedSpread.RetainSelectionBlock = false;
            this.selectedSpread.CellClick += new CellClickEventHandler(selectedSpread_CellClick);
            this.selectedSpread.CellDoubleClick += new CellClickEventHandler(selectedSpread_CellDoubleClick);

            this.selectedSpread_Sheet.SheetName = "Sheet1";
            this.selectedSpread_Sheet.ReferenceStyle = ReferenceStyle.R1C1;
            // Four columns replace the designer's three, so the hidden object column sits at index
            // 3.
            this.selectedSpread_Sheet.ColumnCount = 4;
            this.selectedSpread_Sheet.RowCount = 0;
            this.selectedSpread_Sheet.ColumnHeader.Visible = false;
            
            this.selectedSpread_Sheet.GrayAreaBackColor = System.Drawing.Color.White;
            this.selectedSpread_Sheet.Columns.Get(0).Width = 15F;
            this.selectedSpread_Sheet.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 3;
            this.selectedSpread_Sheet.Columns.Get(1).Width = 40F;
            this.selectedSpread_Sheet.Columns.Get(2).Width = 125F;
            this.selectedSpread_Sheet.Columns.Get(3).Visible = false;
            // Column 0 receives GetPanelColorImage results and the image chosen in
            // imageRadioControl1, so it uses an image cell type.
            this.selectedSpread_Sheet.Columns[0].CellType = SpreadCellTypeUtil.GetImageCellType();
            this.selectedSpread_Sheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
            this.selectedSpread_Sheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;
            this.selectedSpread_Sheet.Columns[0].Locked = true;
            this.selectedSpread_Sheet.Columns[1].CellType = new TextCellType();
            this.selectedSpread_Sheet.Columns[1].VerticalAlignment = CellVerticalAlignment.Center;
            this.selectedSpread_Sheet.Columns[1].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.selectedSpread_Sheet.Columns[1].Locked = true;
            this.selectedSpread_Sheet.Columns[2].CellType = new TextCellType();
            this.selectedSpread_Sheet.Columns[2].VerticalAlignment = CellVerticalAlignment.Center;
            this.selectedSpread_Sheet.Columns[2].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.selectedSpread_Sheet.Columns[2].Locked = true;
            this.selectedSpread_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.selectedSpread_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.selectedSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.selectedSpread_Sheet.RowHeader.Visible = false;
            this.selectedSpread_Sheet.ReferenceStyle = ReferenceStyle.A1;

            // スプレッドのレイアウトを設定
            this.selectedMenuLayout = new SpreadCellLayout(this.selectedSpread, new SelectedMenuCellLayout());
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// Load does no work; all setup runs in the constructor through Initialize.
        /// </summary>
        private void ReserveMenuSearchForm_Load(object sender, EventArgs e)
        {
        }

        #region 一覧スプレッドイベント
        /// <summary>
        /// Keeps one highlighted row at a time in the menu list and records it in selectedRow for
        /// the copy and update actions.
        /// </summary>
        private void reserveMenuSpread_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ColumnHeader)
            {
                return;//列ヘッダー内ならキャンセル
            }
            // Restores the previous row's color before highlighting the new one. After Search,
            // selectedRow is -1, so nothing is restored.
            if (selectedRow >= 0)
            { 
               reserveMenuSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            selectedRow = e.Row;
            reserveMenuSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;

            // Column 5 is the edit button column, so a click there opens the update dialog for the
            // row just highlighted.
            if (e.Column == 5)
            {
                ShowReserveMenuDetailForm(DetailMode.Update);
            }

            // ボタンコントロールを有効にする
            copyButton.Enabled = selectedRow >= 0;
            // Copy and update act on selectedRow, so they are enabled only once a row is
            // highlighted; Search disables them again.
            updateButton.Enabled = selectedRow >= 0;
        }

        /// <summary>
        /// セルダブルクリック時の動作を行う。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">CellClickEventArgs</param>
        private void reserveMenuSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Uses selectedRow rather than e.Row, so the dialog shows whichever row the
            // single-click handler last recorded.
            if (e.ColumnHeader)
            {
                return;//列ヘッダー内ならキャンセル
            }

            ShowReserveMenuDetailForm(DetailMode.Update);
        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// <para>予約メニューの新規登録のダイアログを表示。</para>
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void newButton_Click(object sender, EventArgs e)
        {
            // 予約メニューの新規登録のダイアログを表示
            ShowReserveMenuDetailForm(DetailMode.New);
        }

        /// <summary>
        /// Opens the detail dialog in Copy mode, seeded with the highlighted menu.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            // 予約メニューの新規登録のダイアログを表示
            ShowReserveMenuDetailForm(DetailMode.Copy);
        }

        /// <summary>
        /// Opens the detail dialog in Update mode for the highlighted menu.
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e)
        {
            // 予約メニューの変更のダイアログを表示
            ShowReserveMenuDetailForm(DetailMode.Update);
        }

        #endregion

        /// <summary>
        /// 指定したモードでのダイアログを表示
        /// </summary>
        /// <param name="mode"></param>
        private void ShowReserveMenuDetailForm(DetailMode mode)
        {
            // The try/finally makes EndInitialize run on every exit, including the early return
            // for a deleted menu.
            this.BeginInitialize();
            try
            {
                ReserveMenu dataItem = null;

                // New mode opens the dialog with a null item. Copy and Update first read the
                // highlighted row's menu and check that it still exists.
                if (mode != DetailMode.New)
                {
                    // 選択された行のReserveMenuを取得する
                    dataItem = GetSelectedReserveMenu();

                    // ExistData is checked against the data source, so a menu deleted from another
                    // PC gets a warning instead of a dialog.
                    if (!this.reserveMenuDao.ExistData(dataItem))
                    {
                        MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。");
                        return;
                    }
                }
                ReserveMenuDetailForm f = new ReserveMenuDetailForm(mode, dataItem);
                f.ShowDialog();

                // Any result other than Cancel triggers a reload. The DAO is reset and Search
                // rebuilds both tabs, which also resets unsaved panel edits through
                // ShowSelectedSpread.
                if (f.Result != DetailResult.Cancel)
                {
                    reserveMenuDao.Initialize();
                    this.Search();
                }
            }
            finally
            {
                this.EndInitialize();
            }
        }

        private ReserveMenu GetSelectedReserveMenu()
        {
            // Reads the ReserveMenu that Search stored in the row header Tag; the as cast yields
            // null if the Tag holds anything else.
            return this.reserveMenuSpread_Sheet.RowHeader.Cells[selectedRow, 0].Tag as ReserveMenu;
        }
        #endregion

        #region 標準メニューイベント
        /// <summary>
        /// CL closes the form, SH resets the DAO and reloads, and UP saves the panel arrangement;
        /// any other id is ignored.
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            if (e.Id == "CL")
            {
                this.Close();
            }
            else if(e.Id == "SH")
            {
                // The reload runs between BeginCommunication and EndCommunication, the same
                // bracket Search uses inside.
                this.BeginCommunication();
                try
                {
                    // 予約メニューキャッシュを初期化してから検索
                    reserveMenuDao.Initialize();
                    this.Search();
                }
                finally
                {
                    this.EndCommunication();
                }
            }
            else if (e.Id == "UP")
            {
                this.UpdatePanelMenu();
            }
        }
        #endregion

        #region タブ関連

        /// <summary>
        /// Fires before the tab changes. Index 0 is the panel settings tab, and any other index is
        /// the menu list tab.
        /// </summary>
        private void r2Tab1_PanelIndexChanging(object sender, PanelChangeEventArgs e)
        {
            if (e.NextIndex == 0)
            {
                // Entering the panel tab re-enables Update only if panel edits are pending. It
                // also hides the three menu buttons, which sit on the form rather than in a tab.
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, this.valueChanged);
                newButton.Visible = false;
                copyButton.Visible = false;
                updateButton.Visible = false;
            }
            else
            {
                // Leaving the panel tab asks through ValueChangedCancelCheck; a No answer cancels
                // the switch and keeps the edits on screen.
                if (ValueChangedCancelCheck() == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                // With any other answer, pending edits are dropped by rebuilding the panel from
                // panelMenuList, the data last loaded by Search.
                if (this.valueChanged == true)
                {
                    this.ShowSelectedSpread();
                }
                newButton.Visible = true;
                copyButton.Visible = true;
                updateButton.Visible = true;
            }
        }
        #endregion

        #region 検索・初期表示等の処理メソッド
        /// <summary>
        /// 予約メニュー一覧を表示する。
        /// </summary>
        private void Search()
        {
            // Rebuilds both lists from the data source. Every menu becomes a row in
            // reserveMenuSpread. Only those with EnforceMinute above 0 and a non-empty Symbol also
            // become candidates. Of those, the ones with both PanelOrderNumber and
            // PanelColorNumber above 0 are collected in panelMenuList as already placed.
            this.BeginCommunication();
            try
            {
                // ボタンコントロールを無効にする
                copyButton.Enabled = false;
                updateButton.Enabled = false;
                // All rows are about to be cleared, so the highlighted-row index and the buttons
                // that depend on it are reset first.
                selectedRow = -1;

                this.reserveMenuSpread_Sheet.RowCount = 0;
                this.panelMenuSpread_Sheet.RowCount = 0;

                reserveMenuDao.Initialize();

                IList<IDto> reserveMenuList = reserveMenuDao.GetDtoList();

                // エラー処理
                if (reserveMenuList == null)
                {
                    // A null list means the load failed. If SearchError returns false, a generic
                    // error message is shown; either way the sheets stay empty.
                    if (!SearchError(reserveMenuDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // rowIndex counts every menu row, while menuRowIndex counts only candidate rows,
                // so the two diverge once a menu is filtered out.
                int rowIndex = 0;
                int menuRowIndex = 0;
                panelMenuList.Clear();

                foreach (ReserveMenu row in reserveMenuList)
                {
                    // The sheet grows by one row per menu before that row's cells are written.
                    this.reserveMenuSpread_Sheet.RowCount += 1;

                    // 行を影付きにするかどうかをセットする
                    this.reserveMenuSpread_Sheet.Rows[rowIndex].ForeColor =
                        SalonFactoryCommon.Colors.TextColor(row.ActiveKind.IsActive());

                    //データの格納
                    this.reserveMenuSpread_Sheet.RowHeader.Cells[rowIndex, 0].Tag = row;
                    this.reserveMenuSpread_Sheet.Cells[rowIndex, 0].Value = row.ReserveMenuCode;
                    this.reserveMenuSpread_Sheet.Cells[rowIndex, 1].Value = row.Name;
                    this.reserveMenuSpread_Sheet.Cells[rowIndex, 2].Value = row.Symbol;
                    this.reserveMenuSpread_Sheet.Cells[rowIndex, 3].Value = row.Remark;
                    this.reserveMenuSpread_Sheet.Cells[rowIndex, 4].Value = row.EnforceMinute + "分";
                    this.spreadCellButton.SetButton(rowIndex, 5, "ED");
                    // The candidate list and panelMenuList receive the result of Clone, not the
                    // object tagged on the menu list row.
                    ReserveMenu dto = row.Clone();

                    // For example, a menu with EnforceMinute 0 or an empty Symbol gets a row in
                    // the menu list but none among the candidates. This matches the notice shown
                    // under the panel lists.
                    if (dto.EnforceMinute > 0 && dto.Symbol != "")
                    {
                        //スプレッドに表示
                        this.panelMenuSpread_Sheet.RowCount += 1;
                        // ClearPanelMenu and ShowSelectedSpread later use this index to unhide or
                        // hide the candidate row.
                        dto.SpreadIndex = menuRowIndex;//元のどこに配置していたか
                        this.panelMenuSpread_Sheet.Cells[menuRowIndex, 0].Value = dto.Symbol;
                        this.panelMenuSpread_Sheet.Cells[menuRowIndex, 1].Value = "(" + dto.Name + ")";
                        this.panelMenuSpread_Sheet.Cells[menuRowIndex, 2].Value = dto;

                        // Both numbers above 0 mark a menu already placed on the panel;
                        // ShowSelectedSpread sorts these by PanelOrderNumber.
                        if (dto.PanelOrderNumber > 0 && dto.PanelColorNumber > 0)
                        {
                            panelMenuList.Add(dto);
                        }

                        menuRowIndex++;
                    }
                    rowIndex++;
                }

                // The click handlers cap the panel at 10 menus, and Select All is disabled when
                // there are more than 10 candidates.
                if (menuRowIndex > 10)
                {
                    allSelectButtonSS.Enabled = false;
                }

                // 予約パネルを配置
                ShowSelectedSpread();
            }
            finally
            {
                this.EndCommunication();
            }
        }
        #endregion

        /// <summary>
        /// Toggles a candidate row in menuRows. A new pick is refused once panel rows plus picks
        /// would reach 10: with 8 rows on the panel and 2 picks, 8 + 2 = 10, so the click is
        /// ignored.
        /// </summary>
        private void panelMenuSpread_CellClick(object sender, CellClickEventArgs e)
        {
            if (menuRows.Contains(e.Row))
            {
                panelMenuSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                menuRows.Remove(e.Row);
            }
            else
            {
                if (selectedSpread_Sheet.RowCount + menuRows.Count >= 10) return;
                
                panelMenuSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;
                menuRows.Add(e.Row);
            }

            // Picking on the candidate side clears the picks on the panel side and disables clear,
            // up and down.
            ClearSelectedList(true);
            selectButton.Enabled = menuRows.Count > 0;
        }

        /// <summary>
        /// Places one menu at once, unless the panel already has 10 rows. Earlier picks are dropped
        /// and only this row is passed to AddPanelMenu.
        /// </summary>
        private void panelMenuSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (selectedSpread_Sheet.RowCount >= 10) return;

            foreach (int row in menuRows)
            {
                panelMenuSpread_Sheet.Rows[row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            menuRows.Clear();

            menuRows.Add(e.Row);
            AddPanelMenu();
        }

        /// <summary>
        /// Toggles a panel row in selectedMenuRows. Up and down need exactly one pick; up is
        /// refused on row 0 and down on the last row, because MoveSelectedRow swaps with a
        /// neighbour.
        /// </summary>
        private void selectedSpread_CellClick(object sender, CellClickEventArgs e)
        {
            if (selectedMenuRows.Contains(e.Row))
            {
                selectedSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                selectedMenuRows.Remove(e.Row);
            }
            else
            {
                selectedSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;
                selectedMenuRows.Add(e.Row);
            }

            // Clears the candidate picks and disables select.
            ClearSelectedList(false);
            clearButton.Enabled = selectedMenuRows.Count > 0;
            upButton.Enabled = selectedMenuRows.Count == 1 && selectedMenuRows[0] != 0;
            downButton.Enabled = selectedMenuRows.Count == 1 && selectedMenuRows[0] != selectedSpread_Sheet.RowCount - 1;
        }

        /// <summary>
        /// Removes a single panel row at once, replacing earlier picks with this one.
        /// </summary>
        private void selectedSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            foreach (int row in selectedMenuRows)
            {
                selectedSpread_Sheet.Rows[row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            selectedMenuRows.Clear();

            selectedMenuRows.Add(e.Row);
            ClearPanelMenu();
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            AddPanelMenu();
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            ClearPanelMenu();
        }

        /// <summary>
        /// Picks every visible candidate in ascending row order; hidden candidates are already on
        /// the panel.
        /// </summary>
        private void allSelectButtonSS_Click(object sender, EventArgs e)
        {
            menuRows.Clear();
            for (int i = 0; i < panelMenuSpread_Sheet.RowCount; i++)
            {
                if (!panelMenuSpread_Sheet.Rows[i].Visible) continue;
                menuRows.Add(i);
            }
            AddPanelMenu();
        }

        /// <summary>
        /// Picks every panel row and removes them all, so each menu returns to the candidate list.
        /// </summary>
        private void allClearButtonSS_Click(object sender, EventArgs e)
        {
            selectedMenuRows.Clear();
            for (int i = 0; i < selectedSpread_Sheet.RowCount; i++)
            {
                selectedMenuRows.Add(i);
            }
            ClearPanelMenu();
        }

        /// <summary>
        /// Appends each picked candidate to the end of the panel, in pick order. The candidate row
        /// is hidden rather than removed so its index stays valid as a SpreadIndex. The appended
        /// object takes the color chosen in imageRadioControl1 and is flagged with IsUpdate for the
        /// save.
        /// </summary>
        private void AddPanelMenu()
        {
            int order = 1;

            foreach (int index in menuRows)
            {
                panelMenuSpread_Sheet.Rows[index].Visible = false;
                panelMenuSpread_Sheet.Rows[index].BackColor = SalonFactoryCommon.Colors.CellUnSelected;

                selectedSpread_Sheet.RowCount += 1;
                int rowIndex = selectedSpread_Sheet.RowCount - 1;
                ReserveMenu dto = (panelMenuSpread_Sheet.Cells[index, 2].Value as ReserveMenu).Clone();
                dto.PanelColorNumber = imageRadioControl1.SelectedColorNumber;
                dto.IsUpdate = true;

                selectedSpread_Sheet.Cells[rowIndex, 0].Value = dto.GetPanelColorImage();
                selectedSpread_Sheet.Cells[rowIndex, 1].Value = dto.Symbol;
                selectedSpread_Sheet.Cells[rowIndex, 2].Value = "(" + dto.Name + ")";
                selectedSpread_Sheet.Cells[rowIndex, 3].Value = dto;

                // The last flag is true only for the final item: with 3 picks, order runs 1, 2, 3,
                // and only the third call passes true.
                reservePanelControl.SetImage(rowIndex,
                    imageRadioControl1.SelectedImage, dto.Symbol, order == menuRows.Count);
                order++;
            }

            menuRows.Clear();
            selectButton.Enabled = false;

            this.ValueChanged();
        }

        /// <summary>
        /// Removes picked panel rows. Picks are sorted, and each removal shifts later rows up by
        /// one, so index - order gives the current position. With picks 1 and 3, row 1 goes first,
        /// then the old row 3 is removed at 3 - 1 = 2.
        /// </summary>
        private void ClearPanelMenu()
        {
            if (selectedMenuRows.Count == 0) return;

            selectedMenuRows.Sort();
            int order = 0;
            foreach (int index in selectedMenuRows)
            {
                ReserveMenu dto = selectedSpread_Sheet.Cells[index - order, 3].Value as ReserveMenu;
                selectedSpread_Sheet.Rows[index - order].Remove();
                reservePanelControl.RemoveImage(index - order, order + 1 == selectedMenuRows.Count);

                // SpreadIndex leads back to the hidden candidate row. Its stored menu is flagged
                // so that UpdatePanelMenu sends it with order and color 0.
                int childIndex = dto.SpreadIndex;
                panelMenuSpread_Sheet.Rows[childIndex].Visible = true;
                (panelMenuSpread_Sheet.Cells[childIndex, 2].Value as ReserveMenu).IsUpdate = true;
                order++;
            }

            // Rows from the first removed position onward have moved up, and their
            // PanelOrderNumber is taken from row position at save time, so each is flagged.
            // Removing row 1 of 4 flags the two rows that slide to positions 1 and 2.
            for (int i = selectedMenuRows[0]; i < selectedSpread_Sheet.RowCount; i++)
            {
                (selectedSpread_Sheet.Cells[i, 3].Value as ReserveMenu).IsUpdate = true;
            }

            selectedMenuRows.Clear();
            this.clearButton.Enabled = false;
            // A negative index disables both move buttons.
            SetUpDownButtonEnabled(-1);
            this.ValueChanged();
        }

        /// <summary>
        /// The button is enabled only when one panel row is picked and it is not the first, so
        /// selectedMenuRows[0] - 1 is a valid row.
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            int index = selectedMenuRows[0];
            MoveSelectedRow(index, index - 1);
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            int index = selectedMenuRows[0];
            MoveSelectedRow(index, index + 1);
        }

        /// <summary>
        /// Swaps a row with a neighbour by inserting a blank row, copying into it and removing the
        /// source. Moving up from 3 to 2 inserts at 2, which pushes the source to 4 (from = row +
        /// 1), copies 4 into 2 and removes 4. Moving down from 2 to 3 inserts at 4 (to = next + 1),
        /// copies 2 into 4 and removes 2, leaving the row at 3.
        /// </summary>
        private void MoveSelectedRow(int row, int next)
        {
            int from = row > next ? row + 1 : row;
            int to = row > next ? next : next + 1;

            selectedSpread_Sheet.Rows.Add(to, 1);

            selectedSpread_Sheet.CopyRange(from, 0, to, 0, 1, selectedSpread_Sheet.ColumnCount, false);
            // The row Tag is carried over separately from the cell range copy.
            selectedSpread_Sheet.Rows[to].Tag = selectedSpread_Sheet.Rows[from].Tag;

            selectedSpread_Sheet.Rows.Remove(from, 1);
            selectedSpread_Sheet.Rows[next].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;

            // The single pick follows the moved row, so repeated up or down clicks keep moving the
            // same menu.
            selectedMenuRows[0] = next;
            
            // The preview image is moved the same way, so it stays in step with the list order.
            reservePanelControl.ImageMove(row, next, true);

            (selectedSpread_Sheet.Cells[row, 3].Value as ReserveMenu).IsUpdate = true;
            (selectedSpread_Sheet.Cells[next, 3].Value as ReserveMenu).IsUpdate = true;

            // Both rows changed position, so both menus were flagged just above. The move buttons
            // are then re-evaluated for the new position.
            SetUpDownButtonEnabled(next);
            this.ValueChanged();
        }

        /// <summary>
        /// Enables up and down for one panel row by its position: row 0 cannot go up and the last
        /// row cannot go down.
        /// </summary>
        void SetUpDownButtonEnabled(int selectedIndex)
        {
            if (selectedIndex < 0)
            {
                upButton.Enabled = false;
                downButton.Enabled = false;
                return;
            }

            downButton.Enabled = selectedIndex != selectedSpread_Sheet.RowCount - 1;
            upButton.Enabled = selectedIndex != 0;
        }

        /// <summary>
        /// Both radios share this handler, and it also fires for the one being unchecked, so only
        /// the newly checked one acts. The preview is cleared and redrawn in list order in the new
        /// direction; horizontal maps to IsNormal true.
        /// </summary>
        private void panelOrderRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (!rb.Checked) return;

            reservePanelControl.IsNormal = rb == horizonRadioButton;
            reservePanelControl.Clear();

            for (int row = 0; row < selectedSpread_Sheet.RowCount; row++)
            {
                ReserveMenu dto = selectedSpread_Sheet.Cells[row, 3].Value as ReserveMenu;
                reservePanelControl.SetImage(row, dto.GetPanelColorImage(), dto.Symbol, 
                    row == selectedSpread_Sheet.RowCount - 1);
            }

            // A direction change counts as an edit; UpdatePanelMenu saves it to the user config.
            this.ValueChanged();
        }

        /// <summary>
        /// Discards unsaved panel edits by rebuilding from panelMenuList, the data from the last
        /// Search.
        /// </summary>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            ShowSelectedSpread();
        }

        /// <summary>
        /// Recolors each picked panel row in the list, in its stored menu and in the preview, flags
        /// it for the save, then clears the picks. With no picks, the new color only applies to
        /// menus AddPanelMenu adds later.
        /// </summary>
        private void imageRadioControl1_ColorChanged(object sender, EventArgs e)
        {
            if (selectedMenuRows.Count == 0) return;
            
            foreach (int row in selectedMenuRows)
            {
                //マスターレイアウトのデータ更新
                (selectedSpread_Sheet.Cells[row, 3].Value as ReserveMenu).PanelColorNumber = imageRadioControl1.SelectedColorNumber;
                (selectedSpread_Sheet.Cells[row, 3].Value as ReserveMenu).IsUpdate = true;

                //見取図に表示用の画像をセット
                reservePanelControl.SetImage(row, imageRadioControl1.SelectedImage, "", true, true);
                
                //一覧にも反映
                selectedSpread_Sheet.Cells[row, 0].Value = imageRadioControl1.SelectedImage;
                selectedSpread_Sheet.Rows[row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            selectedMenuRows.Clear();

            // ボタンコントロールを無効にする
            this.downButton.Enabled = false;
            this.upButton.Enabled = false;
            this.clearButton.Enabled = false;

            this.ValueChanged();
        }

        /// <summary>
        /// true clears the panel-side picks (selectedMenuRows on selectedSpread) and disables
        /// clear, up and down. false clears the candidate picks (menuRows) and disables select.
        /// </summary>
        private void ClearSelectedList(bool isSelected)
        {
            List<int> list = isSelected ? this.selectedMenuRows : menuRows;
            FarPoint.Win.Spread.SheetView spread = isSelected ? selectedSpread_Sheet : panelMenuSpread_Sheet;

            foreach (int index in list)
            {
                spread.Rows[index].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }

            if (isSelected)
            {
                this.clearButton.Enabled = false;
                this.upButton.Enabled = false;
                this.downButton.Enabled = false;
            }
            else
            {
                this.selectButton.Enabled = false;
            }

            list.Clear();
        }

        /// <summary>
        /// Saves the panel arrangement. Flagged panel rows are sent with PanelOrderNumber set to
        /// their 1-based row position. Flagged candidate rows that are visible again are sent with
        /// order and color reset to 0, which takes them off the panel.
        /// </summary>
        private void UpdatePanelMenu()
        {
            this.BeginCommunication();
            try
            {
                IList<ReserveMenu> updateList = new List<ReserveMenu>();
                for (int row = 0; row < selectedSpread_Sheet.RowCount; row++)
                {
                    ReserveMenu dto = selectedSpread_Sheet.Cells[row, 3].Value as ReserveMenu;
                    if (!dto.IsUpdate) continue;

                    // For example, after removing the first of rows A, B and C, the flagged B and
                    // C are sent with orders 1 and 2.
                    dto.PanelOrderNumber = row + 1;
                    updateList.Add(dto);
                }

                for (int row = 0; row < panelMenuSpread_Sheet.RowCount; row++)
                {
                    // Hidden candidates are on the panel and were handled by the loop above.
                    if (!panelMenuSpread_Sheet.Rows[row].Visible) continue;

                    ReserveMenu dto = (panelMenuSpread_Sheet.Cells[row, 2].Value as ReserveMenu).Clone();
                    if (!dto.IsUpdate) continue;

                    dto.PanelOrderNumber = 0;
                    dto.PanelColorNumber = 0;
                    updateList.Add(dto);
                }

                // The direction is saved to the user config before the menus. If saving the config
                // fails, the method returns without sending the menu changes, and the edits stay
                // on screen.
                ResourceManager.UserConfig.Main.IsReserveMenuRightToBottom
                    = this.horizonRadioButton.Checked;

                // ユーザー設定ファイルを保存
                if (!ResourceManager.SaveUserConfig()) return;

                if (updateList.Count > 0)
                {
                    // Nothing is sent when no row was flagged, but the reload below still runs.
                    reserveMenuDao.UpdatePanelMenu(updateList);

                    if (UpdateError(reserveMenuDao)) return;
                }
                
                // Reloads so that both lists reflect the stored data; Search also resets the panel
                // through ShowSelectedSpread.
                reserveMenuDao.Initialize();
                this.Search();

                messageKindLabel1.SetMessageType(MessageType.Updated);
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                valueChanged = false;
            }
            finally
            {
                this.EndCommunication();
            }
        }

        /// <summary>
        /// Rebuilds the panel list and preview from panelMenuList sorted by PanelOrderNumber, and
        /// hides the candidate rows of placed menus. It also clears all picks and the unsaved flag
        /// and restores the direction radio from the user config.
        /// </summary>
        private void ShowSelectedSpread()
        {
            selectedSpread_Sheet.RowCount = 0;
            reservePanelControl.Clear();

            panelMenuList.Sort(new PanelComparer());

            IList<int> removeRowSet = new List<int>();
            
            foreach (ReserveMenu dto in panelMenuList)
            {
                selectedSpread_Sheet.RowCount += 1;
                int rowIndex = selectedSpread_Sheet.RowCount - 1;
                selectedSpread_Sheet.Cells[rowIndex, 0].Value = dto.GetPanelColorImage();
                selectedSpread_Sheet.Cells[rowIndex, 1].Value = dto.Symbol;
                selectedSpread_Sheet.Cells[rowIndex, 2].Value = "(" + dto.Name + ")";
                // The row stores the result of Clone rather than the panelMenuList entry that
                // defaultButton_Click and the tab switch rebuild from.
                selectedSpread_Sheet.Cells[rowIndex, 3].Value = dto.Clone();

                // The preview index is the stored PanelOrderNumber minus 1, while the list row
                // comes from sort position; with orders 1, 2, 3 the two agree.
                reservePanelControl.SetImage(dto.PanelOrderNumber - 1,
                    dto.GetPanelColorImage(), dto.Symbol, rowIndex == panelMenuList.Count - 1);

                // Placed menus are collected by SpreadIndex and hidden among the candidates below.
                removeRowSet.Add(dto.SpreadIndex);
            }

            for (int row = 0; row < panelMenuSpread_Sheet.RowCount; row++)
            {
                panelMenuSpread_Sheet.Rows[row].Visible = !removeRowSet.Contains(row);
                panelMenuSpread_Sheet.Rows[row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }

            valueChanged = false;

            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

            menuRows.Clear();
            selectedMenuRows.Clear();
            upButton.Enabled = false;
            downButton.Enabled = false;
            clearButton.Enabled = false;
            selectButton.Enabled = false;
            defaultButton.Enabled = false;

            // Restoring the radio raises panelOrderRadio_CheckedChanged only if its checked state
            // changes, and that handler redraws the preview in the saved direction.
            if (ResourceManager.UserConfig.Main.IsReserveMenuRightToBottom)
            {
                horizonRadioButton.Checked = true;
            }
            else
            {
                verticalRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Runs on each edit but acts only on the first after a load or revert. That first call
        /// enables the revert button and the Update menu and clears the message label.
        /// </summary>
        private void ValueChanged()
        {
            if (valueChanged) return;

            defaultButton.Enabled = true;
            valueChanged = true;
            messageKindLabel1.MessageTypeClear();
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
        }

        /// <summary>
        /// Splits the panel into two equal lists with a 75-pixel gutter for the select and clear
        /// buttons. With the designer size 513 by 343, w = (513 - 75) / 2 = 219 and h = 317. The
        /// panel list then starts at x 294, and the buttons sit at x 239, each 317 / 2 = 158 high.
        /// </summary>
        private void panel_Layout(object sender, LayoutEventArgs e)
        {
            int w = (panel.Width - 75) / 2 ;
            int h = panel.Height - 26;

            panelMenuPanel.Location = new System.Drawing.Point(0, 26);
            candidateLabel.Location = new System.Drawing.Point(0, 4);
            allSelectButtonSS.Location = new System.Drawing.Point(w - 75, 0);

            selectedPanel.Location = new System.Drawing.Point(panel.Width - w, 26);
            selectedLabel.Location = new System.Drawing.Point(panel.Width - w, 4);
            allClearButtonSS.Location = new System.Drawing.Point(panel.Width - 75, 0);

            panelMenuPanel.Width = w;
            candidateLabel.Width = w - 35;
            selectedPanel.Width = w;
            selectedLabel.Width = w - 35;

            panelMenuPanel.Height = h;
            selectedPanel.Height = h;

            selectButton.Location = new System.Drawing.Point(w + 20, 24);
            clearButton.Location = new System.Drawing.Point(w + 20, selectedPanel.Height / 2 + 28);

            selectButton.Height = panelMenuPanel.Height / 2;
            clearButton.Height = selectedPanel.Height / 2;
        }

        private void selectedSpread_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click in the panel list drops all panel picks and disables the buttons that
            // need them.
            if (e.Button != MouseButtons.Right) return;

            foreach (int row in selectedMenuRows)
            {
                selectedSpread_Sheet.Rows[row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }

            selectedMenuRows.Clear();
            this.downButton.Enabled = false;
            this.upButton.Enabled = false;
            this.clearButton.Enabled = false;
        }

        /// <summary>
        /// Opens the export dialog for reserve menus, then refreshes the button's availability from
        /// the export option.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            this.BeginInitialize();
            try
            {
                ExportForm f = new ExportForm(new ReserveMenuExport());
                // Skips the dialog when it reports an initialization error; EndInitialize still
                // runs through finally.
                if (f.IsInitializeError()) return;
                f.ShowDialog();

                exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally
            {
                this.EndInitialize();
            }
        }
    }
}
