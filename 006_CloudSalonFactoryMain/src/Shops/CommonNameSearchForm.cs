/*
 * Lists the common-name entries of one selected kind in one of two spreadsheet grids: customer
 * kinds on the first tab page and slip kinds on the second. It also opens a detail dialog to add,
 * copy or change an entry. Initialize builds both grids, loads the kind tabs, picks the starting
 * page from the given kind and runs the first Search. showSheet holds the grid of the visible
 * page, and GetNameKind, GetSelectedRow and SetSelectedRow all branch on it, so the two grids
 * share every handler while each keeps its own selected row. Search clears a grid and refills it
 * through ShowSpread from commonNameDao, and any dialog that does not end in Cancel re-initializes
 * the dao and reloads that grid. Customer free-item names can also be renamed in place through the
 * five free edit buttons and freeNameUpdateButton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ImageMenu = Cloud.SalonFactory.Client.Controls.ImageMenu;
using MenuClickEventArgs = Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs;
using MenuClickEventHandler = Cloud.SalonFactory.Client.Controls.MenuClickEventHandler;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Properties;
using ButtonType = Cloud.SalonFactory.Main.Common.SpreadCellButton.ButtonType;

namespace Cloud.SalonFactory.Main.Shops
{
    public class CommonNameSearchForm : SalonFactoryFormBase
    {
        /// <summary>
        /// Shared by every handler; Initialize() is called on it before each reload that follows a
        /// change or a menu refresh, and Search then reads the kind's entries from it.
        /// </summary>
        private readonly CommonNameDao commonNameDao = CommonNameDao.Create();

        /// <summary>
        /// Selected row of the customer grid; -1 means none, and Search resets the row of the grid
        /// it reloads to -1.
        /// </summary>
        private int selectedCustomerRow = -1;
        /// <summary>
        /// Selected row of the slip grid, kept apart so that switching pages restores each grid's
        /// own selection.
        /// </summary>
        private int selectedSlipRow = -1;
        /// <summary>
        /// Filled in Initialize in the order free1 to free5, matching the Tag values "0" to "4"
        /// that freeEditButton_Click parses; the array is used to show the buttons again after one
        /// has been hidden.
        /// </summary>
        private ButtonSS[] editButtons;
        /// <summary>
        /// Grid of the visible page; set in Initialize and in r2Tab1_PanelIndexChanging, and
        /// compared by reference against customerSpread_Sheet everywhere else.
        /// </summary>
        private SheetView showSheet = null;
        private SpreadCellButton customerEditButton = null;
        private SpreadCellButton slipEditButton = null;
        /// <summary>
        /// Created by DesignSlipSpread and laid out once by Initialize.
        /// </summary>
        private SpreadCellLayout slipLayout = null;
        private SpreadCellLayout customerLayout = null;

        /// <summary>
        /// Opens on the kind with code "AG"; Initialize routes it by IsCustomer() like any other
        /// kind.
        /// </summary>
        public CommonNameSearchForm()
            : this(new CommonNameKind("AG"))
        {
        }

        public CommonNameSearchForm(CommonNameKind kind) {
            InitializeComponent();
            Initialize(kind);
        }

        /// <summary>
        /// The order matters: both Design methods create customerEditButton, slipEditButton and the
        /// two layouts, which the first Search (through ShowSpread) and the OnLayout calls below
        /// depend on.
        /// </summary>
        private void Initialize(CommonNameKind kind) {
            SuspendLayout();
            InitializeForm(Text);
            InitializeSpread(customerSpread);
            InitializeSpread(slipSpread);
            DesignCusotmerSpread();
            DesignSlipSpread();
			// IsAvailable follows the option setting and Enabled follows the user's export flag,
			// each assigned on its own to both export buttons.
			var isExport = ResourceManager.Option.IsExportAvailable();
			customerCommonNameExportButton.IsAvailable = isExport;
			slipCommonNameExportButton.IsAvailable = isExport;
			customerCommonNameExportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(10);
			slipCommonNameExportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(10);
            editButtons = new ButtonSS[]{
                free1EditButton
                ,free2EditButton
                ,free3EditButton
                ,free4EditButton
                ,free5EditButton
            };

            // Free-item kinds get their FreeItemName from the dao before the list goes to the tab,
            // so the tab receives kinds that already carry it.
            var customerKinds = CommonNameKind.CustomerCommonNameKinds;
            foreach (CommonNameKind k in customerKinds) {
                if (k.IsFreeItem()) {
                    k.FreeItemName = commonNameDao.GetFreeItemName(k, false);
                }
            }
            commonNameTab1.SetCommonNameKinds(customerKinds);
            
            var slipKinds = CommonNameKind.SlipCommonNameKinds;
            commonNameTab2.SetCommonNameKinds(slipKinds);
            

            // A customer kind opens page 0 with that kind selected and "PA" preselected on the
            // slip tab; any other kind opens page 1 with "AG" preselected on the customer tab, so
            // both tabs have a selection before the titles below read Selected.ItemName.
            if (kind.IsCustomer()) {
                commonNameR2Tab1.ActiveIndex = 0;
                showSheet = customerSpread_Sheet;
                commonNameTab1.SetSelect(kind.Kind, false);
                commonNameTab2.SetSelect("PA", false); 
            }
            else {
                commonNameR2Tab1.ActiveIndex = 1;
                showSheet = slipSpread_Sheet;
                commonNameTab1.SetSelect("AG", false);
                commonNameTab2.SetSelect(kind.Kind, false);
            }
           
            customerTitle.Text = commonNameTab1.Selected.ItemName + "の分類";
            slipTitle.Text = commonNameTab2.Selected.ItemName + "の分類";
            // Only the grid of the opening page is filled here; the other one is filled lazily by
            // r2Tab1_PanelIndexChanging the first time its page is shown.
            Search(showSheet);

            // CheckInitializeError inspects the dao after that first query; when it reports an
            // error, the method returns here, before the layout, menu and ResumeLayout steps
            // below.
            if (CheckInitializeError(commonNameDao)) {
                return;
            }

            slipLayout.OnLayout();
            customerLayout.OnLayout();
            
            defaultMenu.AddItem(DefaultMenu.MenuType.Close);
            // No row is selected after Search, so copying and updating stay off until CellClick
            // stores a row.
            copyInsertButton.Enabled = false;
            updateButton.Enabled = false;
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Sets up the customer grid with five columns: code, long name, short name, an image
        /// column that shows the edit button, and a hidden column 4 holding the CommonName object
        /// that GetSelectedCommonName reads back. Each visible column adds one Layout entry keyed 0
        /// to 3 in column order, and these entries build customerLayout. It also attaches the click
        /// and double-click handlers and creates customerEditButton, which ShowSpread uses to place
        /// the edit button in column 3.
        /// </summary>
        private void DesignCusotmerSpread()
        {
            customerSpread.About = "2.5.2012.2005";
            customerSpread.AccessibleDescription = "commonNameSpread, Sheet1, Row 0, Column 0, ";
            customerSpread.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            customerSpread.BackColor = System.Drawing.SystemColors.Control;
            customerSpread.Name = "commonNameSpread";
            customerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            customerSpread.Sheets.AddRange(new SheetView[] {
            this.customerSpread_Sheet});
            customerSpread.TabIndex = 21;
            customerSpread.BorderStyle = BorderStyle.FixedSingle;
            TipAppearance textTipAppearance1 = new TipAppearance();
            textTipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            textTipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(128)));
            textTipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            customerSpread.TextTipAppearance = textTipAppearance1;

            // Both grids share these handlers, which act on showSheet rather than on the sender.
            customerSpread.CellClick += spread_CellClick;
            customerSpread.CellDoubleClick += commonNameSpread_DoubleClick;

            customerSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be in R1C1 reference style
            customerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            customerSpread_Sheet.ColumnCount = 5;
            customerSpread_Sheet.RowCount = 0;
            customerSpread_Sheet.ColumnHeader.Columns[0].Label = "コード";
            customerSpread_Sheet.ColumnHeader.Columns[1].Label = "分類名";
            customerSpread_Sheet.ColumnHeader.Columns[2].Label = "省略名";
            customerSpread_Sheet.ColumnHeader.Columns[3].Label = "編集";
            // Column 4 stays hidden; ShowSpread stores the whole CommonName there for each row.
            customerSpread_Sheet.Columns[4].Visible = false;
            //セルの属性
            int layoutKey = 0;
            HashtableList layouts = new HashtableList();
            {
                this.customerSpread_Sheet.Columns.Get(0).CellType = new TextCellType();
                this.customerSpread_Sheet.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
                this.customerSpread_Sheet.Columns.Get(0).Label = "コード";
                this.customerSpread_Sheet.Columns.Get(0).Width = 40F;
                this.customerSpread_Sheet.Columns.Get(0).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(40, false));
            }
            {
                this.customerSpread_Sheet.Columns.Get(1).CellType = new TextCellType();
                this.customerSpread_Sheet.Columns.Get(1).Label = "分類名";
                this.customerSpread_Sheet.Columns.Get(1).Width = 110F;
                this.customerSpread_Sheet.Columns.Get(1).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(20, true));
            }
            {
                this.customerSpread_Sheet.Columns.Get(2).CellType = new TextCellType();
                this.customerSpread_Sheet.Columns.Get(2).Label = "省略名";
                this.customerSpread_Sheet.Columns.Get(2).Width = 70F;
                this.customerSpread_Sheet.Columns.Get(2).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(20, true));
            }
            {
                this.customerSpread_Sheet.Columns.Get(3).CellType = new ImageCellType();
                this.customerSpread_Sheet.Columns.Get(3).Label = "編集";
                this.customerSpread_Sheet.Columns.Get(3).Width = 40F;
                this.customerSpread_Sheet.Columns.Get(3).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(40, false));
            }

            this.customerSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            // A zero-width row header hides it, although ShowSpread still sets a row span on it.
            this.customerSpread_Sheet.RowHeader.Columns.Get(0).Width = 0F;
            this.customerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.customerSpread.SetActiveViewport(0, 1, 0);

            customerEditButton = new SpreadCellButton(customerSpread);
            customerEditButton.AddItem(ButtonType.Edit);
            customerLayout = new SpreadCellLayout(customerSpread, new CellLayoutBase(layouts));
        }

        /// <summary>
        /// Mirrors DesignCusotmerSpread for the slip grid: the same five columns, the same Layout
        /// entries keyed 0 to 3, the same handlers, plus slipEditButton and slipLayout.
        /// </summary>
        private void DesignSlipSpread() {
            slipSpread.About = "2.5.2012.2005";
            slipSpread.AccessibleDescription = "commonNameSpread, Sheet1, Row 0, Column 0, ";
            slipSpread.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            slipSpread.BackColor = System.Drawing.SystemColors.Control;
            slipSpread.Name = "commonNameSpread";
            slipSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            slipSpread.Sheets.AddRange(new SheetView[] {
            this.slipSpread_Sheet});
            slipSpread.TabIndex = 21;
            slipSpread.BorderStyle = BorderStyle.FixedSingle;
            TipAppearance textTipAppearance1 = new TipAppearance();
            textTipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            textTipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(128)));
            textTipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            slipSpread.TextTipAppearance = textTipAppearance1;

            slipSpread.CellClick += spread_CellClick;
            slipSpread.CellDoubleClick += commonNameSpread_DoubleClick;

            slipSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be in R1C1 reference style
            slipSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            slipSpread_Sheet.ColumnCount = 5;
            slipSpread_Sheet.RowCount = 0;
            slipSpread_Sheet.ColumnHeader.Columns[0].Label = "コード";
            slipSpread_Sheet.ColumnHeader.Columns[1].Label = "分類名";
            slipSpread_Sheet.ColumnHeader.Columns[2].Label = "省略名";
            slipSpread_Sheet.ColumnHeader.Columns[3].Label = "編集";
            slipSpread_Sheet.Columns[4].Visible = false;
            //セルの属性
            int layoutKey = 0;
            HashtableList layouts = new HashtableList();
            {
                this.slipSpread_Sheet.Columns.Get(0).CellType = new TextCellType();
                this.slipSpread_Sheet.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
                this.slipSpread_Sheet.Columns.Get(0).Label = "コード";
                this.slipSpread_Sheet.Columns.Get(0).Width = 40F;
                this.slipSpread_Sheet.Columns.Get(0).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(40, false));
            }
            {
                this.slipSpread_Sheet.Columns.Get(1).CellType = new TextCellType();
                this.slipSpread_Sheet.Columns.Get(1).Label = "分類名";
                this.slipSpread_Sheet.Columns.Get(1).Width = 110F;
                this.slipSpread_Sheet.Columns.Get(1).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(20, true));
            }
            {
                this.slipSpread_Sheet.Columns.Get(2).CellType = new TextCellType();
                this.slipSpread_Sheet.Columns.Get(2).Label = "省略名";
                this.slipSpread_Sheet.Columns.Get(2).Width = 70F;
                this.slipSpread_Sheet.Columns.Get(2).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(20, true));
            }
            {
                this.slipSpread_Sheet.Columns.Get(3).CellType = new ImageCellType();
                this.slipSpread_Sheet.Columns.Get(3).Label = "編集";
                this.slipSpread_Sheet.Columns.Get(3).Width = 40F;
                this.slipSpread_Sheet.Columns.Get(3).Locked = true;
                layouts.Add(layoutKey++, new CellLayoutBase.Layout(40, false));
            }
            this.slipSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.slipSpread_Sheet.RowHeader.Columns.Get(0).Width = 0F;
            this.slipSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.slipSpread.SetActiveViewport(0, 1, 0);

            
            slipEditButton = new SpreadCellButton(slipSpread);
            slipEditButton.AddItem(ButtonType.Edit);
            slipLayout = new SpreadCellLayout(slipSpread, new CellLayoutBase(layouts));
        }

        private void nameKindRadioButton_CheckedChanged(object sender,EventArgs e) {
        }

        /// <summary>
        /// Header clicks are ignored; any other click selects the row on showSheet and may open the
        /// dialog when column 3 is clicked.
        /// </summary>
        private void spread_CellClick(object sender, CellClickEventArgs e) {
            if (e.ColumnHeader) {
                return;
            }
            
            CellClick(showSheet, e.Row, e.Column);
        }

        /// <summary>
        /// Opens the row last stored by SetSelectedRow, not e.Row, in Update mode.
        /// </summary>
        private void commonNameSpread_DoubleClick(object sender, CellClickEventArgs e)
        {
            if (e.ColumnHeader)  {
                return;
            }
            
            ShowCommonNameDetailForm(DetailMode.Update);
        }

        private void newInsertButton_Click(object sender, EventArgs e)
        {
            ShowCommonNameDetailForm(DetailMode.New);
        }

        private void copyInsertButton_Click(object sender, EventArgs e)
        {
            ShowCommonNameDetailForm(DetailMode.Copy);
        }

        private void updateButton_Click(object sender, System.EventArgs e)
        {
            ShowCommonNameDetailForm(DetailMode.Update);
        }

        /// <summary>
        /// For Copy and Update, the entry comes from the selected row and is checked with ExistData
        /// first; when it is gone, a warning is shown and nothing opens. The finally block still
        /// runs EndInitialize on that early return. In every mode the entry's NameKind is set to a
        /// copy of the current tab kind before the dialog opens.
        /// </summary>
        private void ShowCommonNameDetailForm(DetailMode mode)
        {
            BeginInitialize();
            try {
                CommonName commonName = new CommonName();
                if (mode != DetailMode.New) {
                    commonName = GetSelectedCommonName();

                    if (!commonNameDao.ExistData(commonName)) {
                        MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。");
                        return;
                    }
                }

                // New mode starts from an empty CommonName, so this is where it gets its kind.
                commonName.NameKind = GetNameKind().Clone();
                CommonNameDetailForm detailForm = new CommonNameDetailForm(mode, commonName);
                detailForm.ShowDialog();

                // Any result other than Cancel reloads the dao and the visible grid, which also
                // clears the selection and disables copy and update.
                if (detailForm.Result != DetailResult.Cancel) {
                    commonNameDao.Initialize();
                    //一覧を検索する
                    Search(showSheet);
                }
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// Hides the clicked edit button, shows the other four, selects the matching free kind and
        /// moves the name text box and its update button to that row. For example, Tag "2" selects
        /// "F3" and sets Top to 229. An index outside 0 to 4 leaves selectTop at 0 and the tab
        /// selection unchanged.
        /// </summary>
        private void freeEditButton_Click(object sender, EventArgs e)
        {
            ButtonSS button = sender as ButtonSS;
            button.Visible = false;
            foreach (ButtonSS editButton in editButtons) {
                if (editButton != button) {
                    editButton.Visible = true;
                }
            }
            // Tag holds a string "0" to "4", set in InitializeComponent.
            int editIndex = int.Parse(button.Tag.ToString());

            int selectTop = 0;

            switch (editIndex) {
                case 0:
                    commonNameTab1.SetSelect("F1", true);
                    selectTop = 179;
                    break;
                case 1:
                    commonNameTab1.SetSelect("F2", true);
                    selectTop = 204;
                    break;
                case 2:
                    commonNameTab1.SetSelect("F3", true);
                    selectTop = 229;
                    break;
                case 3:
                    commonNameTab1.SetSelect("F4", true);
                    selectTop = 254;
                    break;
                case 4:
                    commonNameTab1.SetSelect("F5", true);
                    selectTop = 279;
                    break;
            }

            // The text box starts with the current name of the selected free kind.
            freeNameTextBox.Text = commonNameTab1.Selected.ItemName;
            freeNameTextBox.Visible = true;
            freeNameUpdateButton.Visible = true;
            freeNameTextBox.BringToFront();
            freeNameUpdateButton.BringToFront();

            freeNameTextBox.Top = selectTop;
            freeNameUpdateButton.Top = selectTop;
            // The index is passed on to freeNameUpdateButton_Click, which reads it back through
            // Tag.ToString().
            freeNameUpdateButton.Tag = editIndex;
        }

        /// <summary>
        /// An empty name is rejected before any communication starts. The code is "0" plus the
        /// index plus one, so index 2 gives "03", and the key is made from kind "FR" and that code.
        /// Both long and short names of a clone are set to the text. After a successful
        /// FreeItemNameUpdate, the tab's selected kind is replaced by a copy whose FreeItemName is
        /// read back from the dao, and that kind is selected again.
        /// </summary>
        private void freeNameUpdateButton_Click(object sender, EventArgs e)
        {
            if (freeNameTextBox.Text == "") {
                SalonFactoryCommon.MessageError("「フリー項目名」を入力してください。");
                return;
            }

            BeginCommunication();
            try {
                int editIndex = int.Parse((sender as ButtonSS).Tag.ToString());
                string freeItemNameCode
                    = "0" + (editIndex + 1);
                string key = CommonName.CreateKey(new CommonNameKind("FR"),
                                                                 freeItemNameCode);
                CommonName comName = commonNameDao.GetCommonName(key);
                // When the stored entry no longer exists, the method stops without updating.
                if (!commonNameDao.ExistData(comName)) {
                    MessageForm.ShowWarning("");
                    return;
                }
                CommonName newCommonName = comName.Clone();
                newCommonName.LongName = freeNameTextBox.Text;
                newCommonName.ShortName = freeNameTextBox.Text;

                commonNameDao.FreeItemNameUpdate(newCommonName);
                // On an update error the tab keeps its old name.
                if (UpdateError(commonNameDao)) {
                    return;
                }

                newCommonName.Copy(comName);
                CommonNameKind kind = commonNameTab1.Selected.Clone();
                kind.FreeItemName = commonNameDao.GetFreeItemName(freeItemNameCode, false);
                commonNameTab1.UpdateCommonNameKind(kind);
                commonNameTab1.SetSelect(kind.Kind, true);
            }
            finally {
                EndCommunication();
            }
        }

        /// <summary>
        /// "CL" closes the form; "SH" re-initializes the dao and reloads the visible grid inside
        /// BeginCommunication and EndCommunication.
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            if (e.Id == "CL") {
                this.Close();
                
            } else if (e.Id == "SH") {
                BeginCommunication();
                try {
                    commonNameDao.Initialize();
                    Search(showSheet);
                }
                finally {
                    EndCommunication();
                }
            }
        }

        /// <summary>
        /// showSheet is switched before anything else, so that Search, GetSelectedRow and the
        /// button states below all refer to the incoming page. A grid is queried only while it has
        /// no rows and its tab has a selection, so a grid whose last search returned nothing is
        /// queried again on every switch. The buttons then reflect the selection kept for that
        /// grid.
        /// </summary>
        private void r2Tab1_PanelIndexChanging(object sender, PanelChangeEventArgs e)
        {
            showSheet = e.NextIndex == 0 ? customerSpread_Sheet : slipSpread_Sheet;

            if (e.NextIndex == 1) {
                if (slipSpread_Sheet.RowCount == 0
                    && commonNameTab2.Selected != null) {
                    Search(showSheet);
                }
            }
            else {
                if (customerSpread_Sheet.RowCount == 0
                    && commonNameTab1.Selected != null) {
                    Search(showSheet);
                }
            }

            updateButton.Enabled = GetSelectedRow() >= 0;
            copyInsertButton.Enabled = GetSelectedRow() >= 0;
        }

        /// <summary>
        /// Choosing another customer kind closes any open free-name editor by showing all edit
        /// buttons and hiding the text box and its button, then retitles and reloads.
        /// </summary>
        private void commonNameTab1_TabClicked(object sender, System.EventArgs e)
        {
            foreach (var editButton in editButtons)
            {
                editButton.Visible = true;
            }
            freeNameTextBox.Visible = false;
            freeNameUpdateButton.Visible = false;

            this.customerTitle.Text = this.commonNameTab1.Selected.ItemName +  "の分類";
            Search(showSheet);
        }

        private void commonNameTab2_TabClicked(object sender, System.EventArgs e)
        {
            this.slipTitle.Text = this.commonNameTab2.Selected.ItemName + "の分類";
            Search(showSheet);
        }

        private void tabPanel4_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the kind tab 12 pixels narrower than its panel as the panel resizes.
            this.commonNameTab2.Width = this.tabPanel4.Width - 12;
        }

        private void tabPanel3_SizeChanged(object sender, System.EventArgs e)
        {
            this.commonNameTab1.Width = this.tabPanel3.Width - 12;
        }

        /// <summary>
        /// Clears the highlight from the row stored for this grid, highlights the clicked row and
        /// stores it. Clicking column 3 (the edit image column) opens the dialog in Update mode at
        /// once. The stored index stays valid because Search resets it to -1 whenever rows are
        /// cleared.
        /// </summary>
        private void CellClick(SheetView sheet, int row, int col) {
            int index = GetSelectedRow();
            if (index >= 0) {
                sheet.Rows[index].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            sheet.Rows[row].BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;
            SetSelectedRow(row);

            if (col == 3) {
                ShowCommonNameDetailForm(DetailMode.Update);
            }

            copyInsertButton.Enabled = GetSelectedRow() >= 0;
            updateButton.Enabled = GetSelectedRow() >= 0;
        }

        /// <summary>
        /// Reads the CommonName stored in hidden column 4 of the selected row and returns its
        /// Clone() rather than the stored object.
        /// </summary>
        private CommonName GetSelectedCommonName() {
            return (showSheet.Cells[GetSelectedRow(),4].Value as CommonName).Clone();
        }
        /// <summary>
        /// Enables only new entry, clears the selection and all rows, and queries the dao for the
        /// current kind. A null list leaves the grid empty.
        /// </summary>
        private void Search(SheetView sheet)
        {
            newInsertButton.Enabled = true;

            copyInsertButton.Enabled = false;
            updateButton.Enabled = false;

            SetSelectedRow(-1);
            sheet.RowCount = 0;

            IList<CommonName> customerCommonNameList = commonNameDao.GetSubCommonNameList(GetNameKind());

            if (customerCommonNameList == null) {
                return;
            }

            ShowSpread(sheet, customerCommonNameList);
        }

        /// <summary>
        /// Appends one row per entry, starting at the current RowCount, which is 0 when called from
        /// Search. Each row holds code, long name and short name, gets the edit button of its own
        /// grid in column 3, and keeps the object in column 4. For example, three entries fill rows
        /// 0 to 2, i ends at 3, and the row-header cell at row 0 gets a span of 3.
        /// </summary>
        private void ShowSpread(SheetView sheet, IList<CommonName> list)
        {
            int start = sheet.RowCount;
            int i = start;
            foreach (CommonName data in list) {
                sheet.RowCount += 1;

                sheet.Cells[i, 0].Value = data.NameCode;
                sheet.Cells[i, 1].Value = data.LongName;
                sheet.Cells[i, 2].Value = data.ShortName;

                if (sheet == customerSpread_Sheet) {
                    customerEditButton.SetButton(i, 3, "ED");
                }
                else {
                    slipEditButton.SetButton(i, 3, "ED");
                }
                sheet.Cells[i, 4].Value = data;
                // Entries whose ActiveKind matches Deactive are shown in light grey but stay
                // selectable.
                if (data.ActiveKind.Kind == ActiveKind.Deactive.Kind) {
                    sheet.Rows[i].ForeColor = Color.LightGray;
                }
                i++;
            }

            sheet.RowHeader.Cells[start, 0].RowSpan = i - start;
        }

        /// <summary>
        /// Any showSheet other than the customer grid counts as the slip grid. The method returns a
        /// copy of that tab's selected kind.
        /// </summary>
        private CommonNameKind GetNameKind()        
        {
            if (showSheet != customerSpread_Sheet) {
                return commonNameTab2.Selected.Clone();
            }

            return commonNameTab1.Selected.Clone();
        }

        /// <summary>
        /// Returns the row stored for the grid in showSheet, or -1 when none is stored.
        /// </summary>
        private int GetSelectedRow()
        {
            if (showSheet != customerSpread_Sheet) {
                return selectedSlipRow;
            }
            return selectedCustomerRow;
        }

        private void SetSelectedRow(int row)
        {
            if (showSheet == customerSpread_Sheet) {
                selectedCustomerRow = row;
                return;
            }
            selectedSlipRow = row;
        }

        /// <summary>
        /// The export mode and target come from the active page index and the selected kind code of
        /// that page's tab. When the export form reports an initialization error, no dialog is
        /// shown, but EndInitialize still runs.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try {
                CommonNameExport exp;
                if (commonNameR2Tab1.ActiveIndex == 0) {
                    exp = new CommonNameExport(CommonNameExport.CommonNameTypeMode.Customers);
                    exp.Target = commonNameTab1.Selected.Kind;
                }
                else {
                    exp = new CommonNameExport(CommonNameExport.CommonNameTypeMode.Slips);
                    exp.Target = commonNameTab2.Selected.Kind;
                }
                ExportForm f = new ExportForm(exp);
                if (f.IsInitializeError()) {
                    return;
                }
                f.ShowDialog();
				// Export availability is read again after the dialog closes, for both buttons.
				customerCommonNameExportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
				slipCommonNameExportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally {
                EndInitialize();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposed by Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Cloud.SalonFactory.Client.Controls.Button newInsertButton;
        private Cloud.SalonFactory.Client.Controls.Button updateButton;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Button copyInsertButton;
        private Cloud.SalonFactory.Client.Controls.Title title1;
        private Cloud.SalonFactory.Client.Controls.ButtonSS freeNameUpdateButton;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox freeNameTextBox;
        private Cloud.SalonFactory.Client.Controls.ButtonSS free3EditButton;
        private Cloud.SalonFactory.Client.Controls.ButtonSS free2EditButton;
        private Cloud.SalonFactory.Client.Controls.ButtonSS free1EditButton;
        private FarPoint.Win.Spread.FpSpread customerSpread;
        private FarPoint.Win.Spread.SheetView customerSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.ButtonSS free5EditButton;
        private Cloud.SalonFactory.Client.Controls.ButtonSS free4EditButton;
        private Cloud.SalonFactory.Main.Shops.Controls.CommonNameTab commonNameTab1;
        private System.Windows.Forms.Label customerTitle;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Main.Shops.Controls.CommonNameR2Tab commonNameR2Tab1;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel3;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel4;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Main.Shops.Controls.CommonNameTab commonNameTab2;
        private System.Windows.Forms.Label slipTitle;
        private FarPoint.Win.Spread.FpSpread slipSpread;
        private FarPoint.Win.Spread.SheetView slipSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.OptionButton slipCommonNameExportButton;
        private Cloud.SalonFactory.Client.Controls.OptionButton customerCommonNameExportButton;

        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonNameSearchForm));
            this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.copyInsertButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.newInsertButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.commonNameR2Tab1 = new Cloud.SalonFactory.Main.Shops.Controls.CommonNameR2Tab();
            this.tabPanel4 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.slipCommonNameExportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.label2 = new System.Windows.Forms.Label();
            this.commonNameTab2 = new Cloud.SalonFactory.Main.Shops.Controls.CommonNameTab();
            this.slipTitle = new System.Windows.Forms.Label();
            this.slipSpread = new FarPoint.Win.Spread.FpSpread();
            this.slipSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.tabPanel3 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.customerCommonNameExportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.label1 = new System.Windows.Forms.Label();
            this.commonNameTab1 = new Cloud.SalonFactory.Main.Shops.Controls.CommonNameTab();
            this.freeNameUpdateButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.customerTitle = new System.Windows.Forms.Label();
            this.customerSpread = new FarPoint.Win.Spread.FpSpread();
            this.customerSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.free5EditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.free1EditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.freeNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.free4EditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.free2EditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.free3EditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyInsertButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newInsertButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameR2Tab1)).BeginInit();
            this.commonNameR2Tab1.SuspendLayout();
            this.tabPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipCommonNameExportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameTab2)).BeginInit();
            this.commonNameTab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipSpread_Sheet)).BeginInit();
            this.tabPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customerCommonNameExportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameTab1)).BeginInit();
            this.commonNameTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.freeNameUpdateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.free5EditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.free1EditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.free4EditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.free2EditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.free3EditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.ForeImage = null;
            this.updateButton.Location = new System.Drawing.Point(543, 12);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(133, 32);
            this.updateButton.TabIndex = 3;
            this.updateButton.Text = "変更";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // copyInsertButton
            // 
            this.copyInsertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copyInsertButton.ForeImage = null;
            this.copyInsertButton.Location = new System.Drawing.Point(406, 12);
            this.copyInsertButton.Name = "copyInsertButton";
            this.copyInsertButton.Size = new System.Drawing.Size(133, 32);
            this.copyInsertButton.TabIndex = 2;
            this.copyInsertButton.Text = "コピーして登録";
            this.copyInsertButton.Click += new System.EventHandler(this.copyInsertButton_Click);
            // 
            // newInsertButton
            // 
            this.newInsertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newInsertButton.ForeImage = null;
            this.newInsertButton.Location = new System.Drawing.Point(268, 12);
            this.newInsertButton.Name = "newInsertButton";
            this.newInsertButton.Size = new System.Drawing.Size(134, 32);
            this.newInsertButton.TabIndex = 1;
            this.newInsertButton.Text = "新規登録";
            this.newInsertButton.Click += new System.EventHandler(this.newInsertButton_Click);
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(693, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(359, 26);
            this.title1.TabIndex = 41;
            this.title1.TabStop = false;
            this.title1.Text = "選択項目の編集";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.KankyoIcon;
            // 
            // commonNameR2Tab1
            // 
            this.commonNameR2Tab1.ActiveIndex = 0;
            this.commonNameR2Tab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.commonNameR2Tab1.Controls.Add(this.tabPanel4);
            this.commonNameR2Tab1.Controls.Add(this.tabPanel3);
            this.commonNameR2Tab1.Location = new System.Drawing.Point(30, 69);
            this.commonNameR2Tab1.Name = "commonNameR2Tab1";
            this.commonNameR2Tab1.Size = new System.Drawing.Size(617, 403);
            this.commonNameR2Tab1.Tab1Text = "顧客";
            this.commonNameR2Tab1.Tab2Text = "売上";
            this.commonNameR2Tab1.TabIndex = 66;
            this.commonNameR2Tab1.TabStop = false;
            this.commonNameR2Tab1.Text = "commonNameR2Tab1";
            this.commonNameR2Tab1.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.r2Tab1_PanelIndexChanging);
            // 
            // tabPanel4
            // 
            this.tabPanel4.Controls.Add(this.slipCommonNameExportButton);
            this.tabPanel4.Controls.Add(this.label2);
            this.tabPanel4.Controls.Add(this.commonNameTab2);
            this.tabPanel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel4.Location = new System.Drawing.Point(15, 35);
            this.tabPanel4.Name = "tabPanel4";
            this.tabPanel4.Size = new System.Drawing.Size(587, 352);
            this.tabPanel4.TabIndex = 1;
            this.tabPanel4.TabWidth = 0;
            this.tabPanel4.SizeChanged += new System.EventHandler(this.tabPanel4_SizeChanged);
            // 
            // slipCommonNameExportButton
            // 
            this.slipCommonNameExportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.slipCommonNameExportButton.ForeImage = null;
            this.slipCommonNameExportButton.IsAvailable = false;
            this.slipCommonNameExportButton.Location = new System.Drawing.Point(455, 8);
            this.slipCommonNameExportButton.Name = "slipCommonNameExportButton";
            this.slipCommonNameExportButton.Size = new System.Drawing.Size(120, 32);
            this.slipCommonNameExportButton.Space = 6;
            this.slipCommonNameExportButton.TabIndex = 4;
            this.slipCommonNameExportButton.Text = "CSVファイル出力";
            this.slipCommonNameExportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(3, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "区分";
            // 
            // commonNameTab2
            // 
            this.commonNameTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.commonNameTab2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("commonNameTab2.BackgroundImage")));
            this.commonNameTab2.Controls.Add(this.slipTitle);
            this.commonNameTab2.Controls.Add(this.slipSpread);
            this.commonNameTab2.IsCustomerCommonName = false;
            this.commonNameTab2.Location = new System.Drawing.Point(3, 48);
            this.commonNameTab2.Name = "commonNameTab2";
            this.commonNameTab2.Size = new System.Drawing.Size(572, 302);
            this.commonNameTab2.TabIndex = 1;
            this.commonNameTab2.TabClicked += new System.EventHandler(this.commonNameTab2_TabClicked);
            // 
            // slipTitle
            // 
            this.slipTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slipTitle.AutoSize = true;
            this.slipTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.slipTitle.Location = new System.Drawing.Point(175, 22);
            this.slipTitle.Name = "slipTitle";
            this.slipTitle.Size = new System.Drawing.Size(31, 12);
            this.slipTitle.TabIndex = 0;
            this.slipTitle.Text = "分類";
            // 
            // slipSpread
            // 
            this.slipSpread.AccessibleDescription = "commonNameSpread, Sheet1, Row 0, Column 0, ";
            this.slipSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slipSpread.BackColor = System.Drawing.SystemColors.Control;
            this.slipSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slipSpread.Location = new System.Drawing.Point(177, 39);
            this.slipSpread.Name = "slipSpread";
            this.slipSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.slipSpread_Sheet});
            this.slipSpread.Size = new System.Drawing.Size(378, 247);
            this.slipSpread.TabIndex = 1;
            // 
            // slipSpread_Sheet
            // 
            this.slipSpread_Sheet.Reset();
            this.slipSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be in R1C1 reference style
            this.slipSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.slipSpread_Sheet.ColumnCount = 3;
            this.slipSpread_Sheet.RowCount = 1;
            this.slipSpread_Sheet.Columns.Get(0).Width = 55F;
            this.slipSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.slipSpread_Sheet.RowHeader.Visible = false;
            this.slipSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPanel3
            // 
            this.tabPanel3.Controls.Add(this.customerCommonNameExportButton);
            this.tabPanel3.Controls.Add(this.label1);
            this.tabPanel3.Controls.Add(this.commonNameTab1);
            this.tabPanel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel3.Location = new System.Drawing.Point(15, 35);
            this.tabPanel3.Name = "tabPanel3";
            this.tabPanel3.Size = new System.Drawing.Size(587, 352);
            this.tabPanel3.TabIndex = 0;
            this.tabPanel3.TabWidth = 0;
            this.tabPanel3.SizeChanged += new System.EventHandler(this.tabPanel3_SizeChanged);
            // 
            // customerCommonNameExportButton
            // 
            this.customerCommonNameExportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customerCommonNameExportButton.ForeImage = null;
            this.customerCommonNameExportButton.IsAvailable = false;
            this.customerCommonNameExportButton.Location = new System.Drawing.Point(455, 8);
            this.customerCommonNameExportButton.Name = "customerCommonNameExportButton";
            this.customerCommonNameExportButton.Size = new System.Drawing.Size(120, 32);
            this.customerCommonNameExportButton.Space = 6;
            this.customerCommonNameExportButton.TabIndex = 50;
            this.customerCommonNameExportButton.Text = "CSVファイル出力";
            this.customerCommonNameExportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(3, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "区分";
            // 
            // commonNameTab1
            // 
            this.commonNameTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.commonNameTab1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("commonNameTab1.BackgroundImage")));
            this.commonNameTab1.Controls.Add(this.freeNameUpdateButton);
            this.commonNameTab1.Controls.Add(this.customerTitle);
            this.commonNameTab1.Controls.Add(this.customerSpread);
            this.commonNameTab1.Controls.Add(this.free5EditButton);
            this.commonNameTab1.Controls.Add(this.free1EditButton);
            this.commonNameTab1.Controls.Add(this.freeNameTextBox);
            this.commonNameTab1.Controls.Add(this.free4EditButton);
            this.commonNameTab1.Controls.Add(this.free2EditButton);
            this.commonNameTab1.Controls.Add(this.free3EditButton);
            this.commonNameTab1.IsCustomerCommonName = true;
            this.commonNameTab1.Location = new System.Drawing.Point(3, 48);
            this.commonNameTab1.Name = "commonNameTab1";
            this.commonNameTab1.Size = new System.Drawing.Size(572, 302);
            this.commonNameTab1.TabIndex = 1;
            this.commonNameTab1.TabClicked += new System.EventHandler(this.commonNameTab1_TabClicked);
            // 
            // freeNameUpdateButton
            // 
            this.freeNameUpdateButton.Location = new System.Drawing.Point(119, 229);
            this.freeNameUpdateButton.Name = "freeNameUpdateButton";
            this.freeNameUpdateButton.Size = new System.Drawing.Size(35, 20);
            this.freeNameUpdateButton.TabIndex = 3;
            this.freeNameUpdateButton.Tag = "0";
            this.freeNameUpdateButton.Text = "登録";
            this.freeNameUpdateButton.Visible = false;
            this.freeNameUpdateButton.Click += new System.EventHandler(this.freeNameUpdateButton_Click);
            // 
            // customerTitle
            // 
            this.customerTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customerTitle.AutoSize = true;
            this.customerTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customerTitle.Location = new System.Drawing.Point(175, 22);
            this.customerTitle.Name = "customerTitle";
            this.customerTitle.Size = new System.Drawing.Size(31, 12);
            this.customerTitle.TabIndex = 6;
            this.customerTitle.Text = "分類";
            // 
            // customerSpread
            // 
            this.customerSpread.AccessibleDescription = "commonNameSpread, Sheet1, Row 0, Column 0, ";
            this.customerSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.customerSpread.BackColor = System.Drawing.SystemColors.Control;
            this.customerSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerSpread.Location = new System.Drawing.Point(177, 39);
            this.customerSpread.Name = "customerSpread";
            this.customerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.customerSpread_Sheet});
            this.customerSpread.Size = new System.Drawing.Size(380, 247);
            this.customerSpread.TabIndex = 7;
            // 
            // customerSpread_Sheet
            // 
            this.customerSpread_Sheet.Reset();
            this.customerSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be in R1C1 reference style
            this.customerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.customerSpread_Sheet.ColumnCount = 3;
            this.customerSpread_Sheet.RowCount = 1;
            this.customerSpread_Sheet.Columns.Get(0).Width = 55F;
            this.customerSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.customerSpread_Sheet.RowHeader.Visible = false;
            this.customerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // free5EditButton
            // 
            this.free5EditButton.Location = new System.Drawing.Point(119, 279);
            this.free5EditButton.Name = "free5EditButton";
            this.free5EditButton.Size = new System.Drawing.Size(35, 20);
            this.free5EditButton.TabIndex = 5;
            this.free5EditButton.Tag = "4";
            this.free5EditButton.Text = "編集";
            this.free5EditButton.Click += new System.EventHandler(this.freeEditButton_Click);
            // 
            // free1EditButton
            // 
            this.free1EditButton.Location = new System.Drawing.Point(119, 178);
            this.free1EditButton.Name = "free1EditButton";
            this.free1EditButton.Size = new System.Drawing.Size(35, 20);
            this.free1EditButton.TabIndex = 1;
            this.free1EditButton.Tag = "0";
            this.free1EditButton.Text = "編集";
            this.free1EditButton.Click += new System.EventHandler(this.freeEditButton_Click);
            // 
            // freeNameTextBox
            // 
            this.freeNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.freeNameTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.KatakanaOnly;
            this.freeNameTextBox.Location = new System.Drawing.Point(3, 229);
            this.freeNameTextBox.MaxLength = 25;
            this.freeNameTextBox.Name = "freeNameTextBox";
            this.freeNameTextBox.Size = new System.Drawing.Size(112, 19);
            this.freeNameTextBox.TabIndex = 0;
            this.freeNameTextBox.Text = "あいうえおあいうえおあいうえおあいうえおあいうえお";
            this.freeNameTextBox.Visible = false;
            // 
            // free4EditButton
            // 
            this.free4EditButton.Location = new System.Drawing.Point(119, 253);
            this.free4EditButton.Name = "free4EditButton";
            this.free4EditButton.Size = new System.Drawing.Size(35, 20);
            this.free4EditButton.TabIndex = 4;
            this.free4EditButton.Tag = "3";
            this.free4EditButton.Text = "編集";
            this.free4EditButton.Click += new System.EventHandler(this.freeEditButton_Click);
            // 
            // free2EditButton
            // 
            this.free2EditButton.Location = new System.Drawing.Point(119, 203);
            this.free2EditButton.Name = "free2EditButton";
            this.free2EditButton.Size = new System.Drawing.Size(35, 20);
            this.free2EditButton.TabIndex = 2;
            this.free2EditButton.Tag = "1";
            this.free2EditButton.Text = "編集";
            this.free2EditButton.Click += new System.EventHandler(this.freeEditButton_Click);
            // 
            // free3EditButton
            // 
            this.free3EditButton.Location = new System.Drawing.Point(119, 228);
            this.free3EditButton.Name = "free3EditButton";
            this.free3EditButton.Size = new System.Drawing.Size(35, 20);
            this.free3EditButton.TabIndex = 49;
            this.free3EditButton.Tag = "2";
            this.free3EditButton.Text = "編集";
            this.free3EditButton.Click += new System.EventHandler(this.freeEditButton_Click);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.commonNameR2Tab1);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(11, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(670, 501);
            this.frame1.TabIndex = 4;
            // 
            // CommonNameSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 596);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.copyInsertButton);
            this.Controls.Add(this.newInsertButton);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CommonNameSearchForm";
            this.Text = "選択項目の編集";
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyInsertButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newInsertButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameR2Tab1)).EndInit();
            this.commonNameR2Tab1.ResumeLayout(false);
            this.tabPanel4.ResumeLayout(false);
            this.tabPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipCommonNameExportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameTab2)).EndInit();
            this.commonNameTab2.ResumeLayout(false);
            this.commonNameTab2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipSpread_Sheet)).EndInit();
            this.tabPanel3.ResumeLayout(false);
            this.tabPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customerCommonNameExportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameTab1)).EndInit();
            this.commonNameTab1.ResumeLayout(false);
            this.commonNameTab1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.freeNameUpdateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.free5EditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.free1EditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.free4EditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.free2EditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.free3EditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base class is
            // always called.
            if (disposing)
            {
                if (this.components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
