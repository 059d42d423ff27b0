/*
 * Event handlers and helpers for a customer search form with three linked areas: a
 * search-condition spread, a customer result spread (customerSpread) and an assignment list
 * (choiceSpread). In the multi-select and DM modes, clicked result rows are highlighted and their
 * indexes kept in customerSelectedRows. The assign button then copies their Customer objects into
 * choiceSpread, whose row-header Tag holds each Customer and whose row count is mirrored in
 * choiceCellLayout.DataRowCount. In the other modes a single selectedRow is tracked, and the
 * customer is reloaded through customerDao before closing or opening the detail form.
 * DesignChoiceSpread must run first, because every other choice-list method relies on the
 * choiceCellLayout it creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Options;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Cloud.SalonFactory.Main.Customers {
    /// <summary>
    /// 客検索一覧フォームクラスです。
    /// </summary>
    public partial class CustomerInfoForm : SalonFactoryFormBase {

        /// <summary>
        /// 顧客割り当てスプレッドを設計します。
        /// </summary>
        private void DesignChoiceSpread() {

            // The tooltip appearance is built locally and handed to the spread below. The
            // textCellType local is not used later in the method.
            TipAppearance tipChocieSpread = new TipAppearance();
            TextCellType textCellType = new TextCellType();

            //
            // choiceSpread
            // 

            choiceSpread.About = "2.5.2012.2005";
            this.choiceSpread.AccessibleDescription = "conditionSpread, Sheet1";
            this.choiceSpread.BackColor = System.Drawing.Color.White;
            this.choiceSpread.Name = "choiceSpread";
            this.choiceSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // The spread shows the single sheet choiceSpread_Sheet, so every later row operation
            // in this file goes through that sheet.
            this.choiceSpread.Sheets.AddRange(new SheetView[] {
            this.choiceSpread_Sheet});
            this.choiceSpread.TabIndex = 20;

            // ツールチップの色
            tipChocieSpread.BackColor = System.Drawing.SystemColors.Info;
            tipChocieSpread.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipChocieSpread.ForeColor = System.Drawing.SystemColors.InfoText;

            // Assigned after its colours and font are set, so tooltips on the choice spread use
            // the system info colours.
            this.choiceSpread.TextTipAppearance = tipChocieSpread;

            // 画像ボタン設定
            choiceSpreadCellButton = new SpreadCellButton(this.choiceSpread);
            // Only a delete button type is registered. SetChoiceList and chooseButton_Click later
            // place it in column 2 of each new row.
            choiceSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);
            // The click handler is subscribed here rather than in the designer, so this method
            // must be called only once; a second call would run choiceSpread_CellClick twice per
            // click.
            this.choiceSpread.CellClick += new CellClickEventHandler(choiceSpread_CellClick);

            // Sheet1
            this.choiceSpread_Sheet.SheetName = "Sheet1";
            // This value is overwritten further down, so the A1 assignment is the one left in
            // effect.
            this.choiceSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

            // カラムの数
            this.choiceSpread_Sheet.ColumnCount = 3;

            // 行数0
            this.choiceSpread_Sheet.RowCount = 0;

            // ヘッダ
            this.choiceSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = ResourceManager.UserConfig.Customer.UseMemberCode ? "会員コード" : "システムコード";
            // Column 0 holds the identifying code, column 1 the name and column 2 the delete
            // button. choiceSpread_CellClick relies on this order when it tests e.Column == 2.
            this.choiceSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "顧客名";
            this.choiceSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "削";

            //ColumnHeader ColumNo
            this.choiceSpread_Sheet.Columns.Get(0).Label = ResourceManager.UserConfig.Customer.UseMemberCode ? "会員コード" : "システムコード";

            // CaddCode
            this.choiceSpread_Sheet.Columns.Get(0).CellType = SpreadCellTypeUtil.GetTextCellType();
            // Columns 0 and 1 are locked, so assigned rows are display-only and can change only
            // through the button and clear handlers.
            this.choiceSpread_Sheet.Columns.Get(0).Locked = true;

            // CaddName
            this.choiceSpread_Sheet.Columns.Get(1).Label = "顧客名";
            this.choiceSpread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.choiceSpread_Sheet.Columns.Get(1).Locked = true;

            // deleteButton
            this.choiceSpread_Sheet.Columns.Get(2).Label = "削";
            // A narrow fixed-width column that holds only the delete image, so resizing is turned
            // off.
            this.choiceSpread_Sheet.Columns.Get(2).Width = 20f;
            this.choiceSpread_Sheet.Columns.Get(2).Locked = true;
            this.choiceSpread_Sheet.Columns.Get(2).Resizable = false;

            // A flat image cell type in column 2 lets the button drawn by SpreadCellButton appear
            // without a cell border style.
            ImageCellType imageCellType = new ImageCellType();
            imageCellType.Style = FarPoint.Win.RenderStyle.Flat;
            this.choiceSpread_Sheet.Columns.Get(2).CellType = imageCellType;

            // 行ヘッダ列の幅調整を許可する
            this.choiceSpread_Sheet.RowHeader.Columns.Default.Resizable = true;

            // 行ヘッダ(行ナンバー)を表示しない
            this.choiceSpread_Sheet.RowHeader.Visible = false;

            // Ａ１参照
            this.choiceSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // 設定したアクティブセルの位置にビューポートを移動する
            choiceSpread.SetActiveViewport(0, 1, 0);

            // セル結合サポート用クラス
            this.choiceCellLayout = new SpreadCellLayout(choiceSpread, new ChoiceCellLayout());
        }

        /// <summary>
        /// 顧客リストの顧客を割り当てスプレッドに設定します。
        /// </summary>
        private void SetChoiceList() {
            // With no incoming list there is nothing to pre-assign, and the choice spread, buttons
            // and count label are left untouched.
            if (customerList == null) {
                return;
            }

            // Each customer is checked against rows already assigned, including ones added earlier
            // in this same loop. For example, a list of A, B, A with A already assigned adds only
            // B and raises the count by one.
            int choiceRow;
            foreach (Customer listCustomer in customerList) {
                if (!IsSelectedCustomer(listCustomer)) {
                    // The next free row index equals the current DataRowCount, so the layout
                    // counter and the sheet's RowCount grow together. Both must stay in step
                    // because IsSelectedCustomer and GetSelectedCustomerList scan only up to
                    // DataRowCount.
                    choiceRow = this.choiceCellLayout.DataRowCount;
                    ++this.choiceCellLayout.DataRowCount;
                    this.choiceSpread_Sheet.RowCount += 1;
                    // The Customer object is stored in the row header's Tag. Duplicate checks and
                    // the final result list read it back from there instead of the visible text.
                    this.choiceSpread_Sheet.RowHeader.Cells[choiceRow, 0].Tag = listCustomer;
                    this.choiceSpread_Sheet.Cells[choiceRow, 0].Value = listCustomer.GetIdentifyCode();
                    this.choiceSpread_Sheet.Cells[choiceRow, 1].Value = listCustomer.Name.ToString();

                    this.choiceSpreadCellButton.SetButton(choiceRow, 2, "DL");
                }
            }

            // OnLayout runs once after all rows are added, and the clear button is enabled only
            // when at least one row is assigned.
            this.choiceCellLayout.OnLayout();
            choiceClearButtonS.Enabled = choiceCellLayout.DataRowCount > 0;

            // 一覧メニューを使用出来るようにする。
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Print, true);

            // Refreshes the "件" count label from DataRowCount, so it must come after the counter
            // has been updated.
            ShowChoiceCount();
        }

        /// <summary>
        /// 画面描画時の処理を行います。
        /// </summary>
        private void CustomerInfo_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// 顧客情報スプレッドのセルがクリックされた時の処理を行います。
        /// </summary>
        private void customerSpread_CellClick(object sender, CellClickEventArgs e) {
            // A header click only changes the sort order and never touches the row selection.
            if (e.ColumnHeader) {
                // 各項目ソート
                OrderChange(e.Column);
            } else {
                // In the three multi-select modes a click toggles the row in and out of
                // customerSelectedRows, with the row colour matching its membership. The assign
                // button is enabled only while something is selected.
                if (formMode.Equals(FormMode.MultiSelect) || formMode.Equals(FormMode.DMSelect) || formMode.Equals(FormMode.DMOnlyEMailSelect)) {
                    // 複数行選択可能

                    if (customerSelectedRows.Contains(e.Row)) {
                        customerSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                        customerSelectedRows.Remove(e.Row);
                    } else {
                        customerSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;
                        customerSelectedRows.Add(e.Row);
                    }

                    chooseButton.Enabled = customerSelectedRows.Count > 0;
                } else {
                    // A selectedRow of -1 or less means no earlier row to un-highlight. Otherwise
                    // only one row stays highlighted at a time in single-select modes.
                    if (selectedRow >= 0) {
                        customerSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                    }

                    selectedRow = e.Row;

                    customerSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

                    // 「名称をコピーして新規」ボタン、「詳細」ボタン使用可能
                    copyButton.Enabled = true;
                    // Both buttons are enabled once any row is chosen, since GetSelectedCustomer
                    // reads the customer from selectedRow.
                    updateButton.Enabled = true;

                    // 一覧メニューを使用出来るようにする。
                    defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Print, true);
                }
            }
        }

        /// <summary>
        /// 顧客情報スプレッドのセルがダブルクリックされた時の処理を行います。
        /// </summary>
        private void customerSpread_CellDoubleClick(object sender, CellClickEventArgs e) {
            // Double-clicking a header does nothing here; sorting is handled by the single-click
            // handler.
            if (e.ColumnHeader) {
                return;
            } else {
                // In Edit mode a double-click opens the detail form in Info mode for the row set
                // by the preceding single click.
                if (formMode.Equals(FormMode.Edit)) {
                    ShowCustomerDetailForm(DetailMode.Info);
                } else if (formMode.Equals(FormMode.MultiSelect) || formMode.Equals(FormMode.DMSelect) || formMode.Equals(FormMode.DMOnlyEMailSelect)) {
                    // The toggle mirrors the single-click handler. Because a double-click also
                    // raises CellClick, the row's state depends on both events.
                    if (customerSelectedRows.Contains(e.Row)) {
                        customerSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                        customerSelectedRows.Remove(e.Row);
                    } else {
                        customerSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;
                        customerSelectedRows.Add(e.Row);
                    }

                    chooseButton.Enabled = customerSelectedRows.Count > 0;

                    // 既に登録済みならそのまま
                    Customer nowCustomer = (customerSpread_Sheet.RowHeader.Cells[e.Row, 0].Tag as Customer);
                    // An already-assigned customer is left as is, and the current multi-row
                    // selection is kept.
                    if (IsSelectedCustomer(nowCustomer)) {
                        return;
                    }

                    // 「割当」ボタンを仮想的に押して割当ダブルクリックされた行はそのままにする
                    CustomerSelectedRowsClear();
                    customerSelectedRows.Add(e.Row);
                    chooseButton_Click(sender, EventArgs.Empty);
                } else {
                    // The single-select path matches selectButton_Click: it reloads the customer
                    // and copies its key fields onto the form's customer before closing with
                    // Selected.
                    BeginInitialize();
                    try {
                        Customer selectedCustomer = GetSelectedCustomer();

                        if (selectedCustomer == null) {
                            // A null result means the reload failed and an error was already
                            // shown, so the form stays open. The finally block still calls
                            // EndInitialize.
                            return;
                        }

                        // Four fields are copied onto the existing customer object instead of
                        // replacing it.
                        customer.CustomerCode = selectedCustomer.CustomerCode;
                        customer.MemberCode = selectedCustomer.MemberCode;
                        customer.Name = selectedCustomer.Name;
                        customer.Remark = selectedCustomer.Remark;

                        result = DetailResult.Selected;
                        Close();
                    }
                    finally {
                        EndInitialize();
                    }
                }
            }
        }

        /// <summary>
        /// 顧客一覧で選択した顧客のクリアを行います。
        /// </summary>
        private void CustomerSelectedRowsClear() {
            // Only rows recorded in customerSelectedRows are recoloured, so rows coloured by other
            // means keep their colour.
            foreach (int selectedRow in customerSelectedRows) {
                customerSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }

            customerSelectedRows.Clear();
        }

        /// <summary>
        /// 割り当てスプレッドのセルがクリックされた時の処理を行います。
        /// </summary>
        private void choiceSpread_CellClick(object sender, CellClickEventArgs e) {
            // 行ヘッダの行がクリックされた場合、処理しない。
            if (e.ColumnHeader) {
                // Header clicks on the choice spread are ignored.
                return;
            }

            // Only the delete column acts, and only on rows below DataRowCount, so rows past the
            // data count are never removed. Removing a row shifts later rows up, and their Tag
            // objects move with them.
            if (e.Column == 2 && e.Row < this.choiceCellLayout.DataRowCount) {
                this.choiceSpread_Sheet.RemoveRows(e.Row, 1);
                // The layout counter is decremented to match the removed sheet row before OnLayout
                // redraws, keeping DataRowCount equal to the number of assigned rows.
                --this.choiceCellLayout.DataRowCount;
                this.choiceCellLayout.OnLayout();
                this.choiceClearButtonS.Enabled = choiceCellLayout.DataRowCount > 0;

                // 一覧メニューを使用出来るようにする。
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Print, true);

                ShowChoiceCount();
            }
        }

        /// <summary>
        /// 初回入店日の月ボタンのクリック時の処理を行います。
        /// </summary>
        private void firstInBsDateMonthButtonS_Click(object sender, EventArgs e) {
            // One handler serves both month buttons and tells them apart by comparing sender. A
            // sender that is neither button is ignored.
            Control control = (Control)sender;
            DateTime date;

            if (control == firstInBsDateLastMonthButtonS) {
                // AddMonths(-1) handles the year boundary. On any day in January it gives December
                // of the previous year, so SetMonth receives year minus one and 12.
                date = DateTime.Today.AddMonths(-1);
            } else if (control == firstInBsDateThisMonthButtonS) {
                date = DateTime.Today;
            } else {
                return;
            }

            this.firstInBsDateRangeControl.SetMonth(date.Year, date.Month);
        }

        /// <summary>
        /// 最終入店日の月ボタンのクリック時の処理を行います。
        /// </summary>
        private void lastInBsDateMonthButtonS_Click(object sender, EventArgs e) {
            // Same pattern as the first-visit handler, but it sets the range control for the last
            // visit.
            Control control = (Control)sender;
            DateTime date;

            if (control == lastInBsDateLastMonthButtonS) {
                date = DateTime.Today.AddMonths(-1);
            } else if (control == lastInBsDateThisMonthButtonS) {
                date = DateTime.Today;
            } else {
                return;
            }

            this.lastInBsDateRangeControl.SetMonth(date.Year, date.Month);
        }

        #region 領域1

        /// <summary>
        /// 「検索条件保存」のクリック時の処理を行います。
        /// </summary>
        private void conditionSaveButton_Click(object sender, EventArgs e) {
            // BeginInitialize and EndInitialize are paired through try/finally, so EndInitialize
            // runs even on the early return after an initialization error.
            BeginInitialize();
            try {
                // The dialog is seeded with the conditions currently on screen, as built by
                // GetCustomerSearch.
                CustomerInfoConditionRegForm form = new CustomerInfoConditionRegForm(CustomerInfoConditionRegForm.FormMode.Save, GetCustomerSearch());

                if (form.IsInitializeError()) {
                    // 初期化エラーの場合、画面表示しない。
                    return;
                }

                form.ShowDialog();
                // Availability of the condition buttons and title6 is re-read after the dialog
                // closes, so they reflect the DM option state at that moment.
                conditionSaveButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                conditionOverwriteButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                conditionLoadButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                title6.IsAvailable = ResourceManager.Option.IsDMAvailable();
                // loadedCustomerSearch is replaced only when the dialog ends with Selected; a
                // cancel keeps whatever search was loaded before.
                if (form.Result == DetailResult.Selected) {
                    loadedCustomerSearch = form.CustomerSearch;
                }

                // Overwrite needs an existing saved search, so it is enabled only while
                // loadedCustomerSearch is non-null.
                this.conditionOverwriteButton.Enabled = (loadedCustomerSearch != null);
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// 「検索条件上書」のクリック時の処理を行います。
        /// </summary>
        private void conditionOverwriteButton_Click(object sender, EventArgs e) {
            BeginInitialize();
            try {
                // Overwrite mode gets the current screen conditions through the constructor.
                CustomerInfoConditionRegForm form = new CustomerInfoConditionRegForm(CustomerInfoConditionRegForm.FormMode.Overwrite, GetCustomerSearch());

                if (form.IsInitializeError()) {
                    // 初期化エラーの場合、画面表示しない。
                    return;
                }

                // The previously loaded search is inserted before ShowDialog, so the dialog opens
                // already tied to the saved entry being overwritten.
                form.InsertCustomerSearch(loadedCustomerSearch);

                form.ShowDialog();
                conditionSaveButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                conditionOverwriteButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                conditionLoadButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                title6.IsAvailable = ResourceManager.Option.IsDMAvailable();
                if (form.Result == DetailResult.Selected) {
                    loadedCustomerSearch = form.CustomerSearch;
                }

                conditionOverwriteButton.Enabled = (loadedCustomerSearch != null);
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// 「検索条件ロード」のクリック時の処理を行います。
        /// </summary>
        private void conditionLoadButton_Click(object sender, EventArgs e) {
            BeginInitialize();
            try {
                // The condition picker is created with a null argument and its result is read from
                // form.CustomerSearch after it closes.
                CustomerInfoConditionForm form = new CustomerInfoConditionForm(null);

                if (form.IsInitializeError()) {
                    // 初期化エラーの場合、画面表示しない。
                    return;
                }

                form.ShowDialog();
                conditionSaveButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                conditionOverwriteButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                conditionLoadButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                title6.IsAvailable = ResourceManager.Option.IsDMAvailable();
                if (form.Result == DetailResult.Selected) {
                    loadedCustomerSearch = form.CustomerSearch;

                    // Only on Selected is the loaded search both remembered and applied to the
                    // condition controls through SetCustomerSearch.
                    SetCustomerSearch(loadedCustomerSearch);
                }

                conditionOverwriteButton.Enabled = (loadedCustomerSearch != null);
            }
            finally {
                EndInitialize();
            }
        }

        #endregion

        #region 領域2

        /// <summary>
        /// 「新規」ボタンが押された時の処理を行います（右側の画面）。
        /// </summary>
        private void newButton_Click(object sender, EventArgs e) {
            // New mode skips reading the selected row, so it works with no customer selected.
            ShowCustomerDetailForm(DetailMode.New);
        }

        /// <summary>
        /// 「名称をコピーして新規」ボタンが押された時の処理を行います（右側の画面）。
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e) {
            // Copy and Update both need a selected row; ShowCustomerDetailForm returns early if
            // the selected customer cannot be loaded.
            ShowCustomerDetailForm(DetailMode.Copy);
        }

        /// <summary>
        /// 「詳細」ボタンのクリック時の処理を行います（右側の画面）。
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e) {
            ShowCustomerDetailForm(DetailMode.Update);
        }

        #endregion

        /// <summary>
        /// ラベル印刷ボタンが押された時の処理を行います（現在は未使用）。
        /// </summary>
        private void printLabelButton_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// 割当ボタンのクリック時の処理を行います。
        /// </summary>
        private void chooseButton_Click(object sender, EventArgs e) {
            // isAdd records whether at least one new customer was added. Print is re-enabled only
            // in that case, unlike the other choice-list handlers, which enable it
            // unconditionally.
            bool isAdd = false;
            // Every selected row is un-highlighted whether or not it gets added, so the result
            // list shows no selection afterwards.
            foreach (int selectedRow in customerSelectedRows) {
                customerSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;

                Customer selectedCustomer = (customerSpread_Sheet.RowHeader.Cells[selectedRow, 0].Tag as Customer);

                // Customers already in the choice list are skipped by CustomerCode, so assigning
                // the same rows twice adds no duplicates.
                if (IsSelectedCustomer(selectedCustomer)) {
                    // 既に登録済み
                    continue;
                }

                // Appends at index DataRowCount and grows the layout counter and the sheet's
                // RowCount together, as SetChoiceList does.
                int choiceRow = this.choiceCellLayout.DataRowCount;
                ++this.choiceCellLayout.DataRowCount;
                this.choiceSpread_Sheet.RowCount += 1;
                this.choiceSpread_Sheet.RowHeader.Cells[choiceRow, 0].Tag = selectedCustomer;
                this.choiceSpread_Sheet.Cells[choiceRow, 0].Value = selectedCustomer.GetIdentifyCode();
                this.choiceSpread_Sheet.Cells[choiceRow, 1].Value = selectedCustomer.Name.ToString();

                this.choiceSpreadCellButton.SetButton(choiceRow, 2, "DL");

                isAdd = true;
            }

            // After the loop the selection list is emptied and the assign button disabled,
            // matching the un-highlighted rows.
            this.choiceCellLayout.OnLayout();
            customerSelectedRows.Clear();

            this.chooseButton.Enabled = false;
            choiceClearButtonS.Enabled = choiceCellLayout.DataRowCount > 0;

            //客が割り当たった時のメニュー設定変更
            if (isAdd) {
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Print, true);
            }

            ShowChoiceCount();
        }

        /// <summary>
        /// 割当解除ボタンのクリック時の処理を行います。
        /// </summary>
        private void choiceClearButtonS_Click(object sender, EventArgs e) {
            // Both the layout counter and the sheet row count are reset to zero, so the scans in
            // IsSelectedCustomer and GetSelectedCustomerList find nothing afterwards.
            this.choiceCellLayout.DataRowCount = 0;
            this.choiceSpread_Sheet.RowCount = 0;
            this.choiceCellLayout.OnLayout();
            this.choiceClearButtonS.Enabled = choiceCellLayout.DataRowCount > 0;

            //割当クリアボタンが押された時のメニュー設定変更
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Print, true);

            ShowChoiceCount();
        }

        /// <summary>
        /// 全選択ボタンのクリック時の処理を行います。
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e) {
            // The previous selection is discarded first so that no index is added twice, then
            // every row from 0 to RowCount-1 is highlighted and recorded.
            customerSelectedRows.Clear();

            for (int row = 0, count = customerSpread_Sheet.RowCount; row < count; row++) {
                customerSpread_Sheet.Rows[row].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

                customerSelectedRows.Add(row);
            }

            chooseButton.Enabled = true;
        }

        /// <summary>
        /// 選択解除ボタンのクリック時の処理を行います。
        /// </summary>
        private void selectClearButton_Click(object sender, EventArgs e) {
            // Un-highlights only the recorded rows, then empties the list and disables assigning.
            foreach (int selectedRow in customerSelectedRows) {
                customerSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }

            customerSelectedRows.Clear();

            chooseButton.Enabled = false;
        }

        /// <summary>
        /// 顧客が既に割当済みかを判定します。
        /// </summary>
        /// <param name="customer">顧客情報</param>
        /// <returns>
        /// 判定結果
        /// </returns>
        private bool IsSelectedCustomer(Customer customer) {
            // A linear scan over the first DataRowCount rows of the choice spread, comparing
            // CustomerCode. Rows whose Tag is not a Customer are skipped. Each call costs one
            // pass, so a batch assignment costs rows times assigned count.
            for (int row = 0; row < this.choiceCellLayout.DataRowCount; row++) {
                Customer selectedCustomer = (choiceSpread_Sheet.RowHeader.Cells[row, 0].Tag as Customer);

                if (selectedCustomer != null && selectedCustomer.CustomerCode.Equals(customer.CustomerCode)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 割当件数を表示します。
        /// </summary>
        private void ShowChoiceCount() {
            // The count shown is DataRowCount, not the sheet's RowCount, followed by the "件"
            // suffix.
            this.choiceCountLabel.Text = this.choiceCellLayout.DataRowCount + "件";
        }

        /// <summary>
        /// 「選択」ボタンのクリック時の処理を行います。
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e) {
            // In the multi-select modes the result is the whole assignment list rather than the
            // highlighted rows in the result spread.
            if (formMode.Equals(FormMode.MultiSelect) || formMode.Equals(FormMode.DMSelect) || formMode.Equals(FormMode.DMOnlyEMailSelect)) {
                IList<Customer> newCustomerList = GetSelectedCustomerList();

                if (newCustomerList == null) {
                    // 顧客が未選択の場合、何もしない。
                    return;
                }

                // customerList is replaced with the assigned customers so the caller can read them
                // after the form closes with Selected.
                customerList = newCustomerList;

                result = DetailResult.Selected;
                Close();
            } else {
                BeginInitialize();
                try {
                    Customer selectedCustomer = GetSelectedCustomer();

                    if (selectedCustomer == null) {
                        return;
                    }

                    // Same copy as the double-click path: the reloaded customer's code, member
                    // code, name and remark are written onto this.customer.
                    this.customer.CustomerCode = selectedCustomer.CustomerCode;
                    this.customer.MemberCode = selectedCustomer.MemberCode;
                    this.customer.Name = selectedCustomer.Name;
                    this.customer.Remark = selectedCustomer.Remark;

                    this.result = DetailResult.Selected;
                    Close();
                }
                finally {
                    EndInitialize();
                }
            }
        }

        /// <summary>
        /// 顧客詳細画面を表示します。
        /// </summary>
        /// <param name="mode">顧客詳細画面の各ボタンを押した際の動作のmode</param>
        private void ShowCustomerDetailForm(DetailMode mode) {
            BeginInitialize();
            try {
                Customer selectedCustomer = null;

                // Every mode except New needs the selected customer, and a failed reload stops the
                // method before the detail form is built.
                if (mode != DetailMode.New) {
                    selectedCustomer = GetSelectedCustomer();

                    if (selectedCustomer == null) {
                        return;
                    }
                }

                // EntranceMode.MenuBar is always passed here, whichever button opened the form.
                CustomerDetailForm form = new CustomerDetailForm(mode, selectedCustomer, EntranceMode.MenuBar);

                if (form.IsInitializeError()) {
                    // 初期化エラーの場合、画面表示しない。
                    return;
                }

                form.ShowDialog();

                if (form.Result != DetailResult.Cancel) {
                    // The result list is refreshed only if the dialog was not cancelled, a search
                    // has already run and the tab control's active index is 4. Otherwise the list
                    // is left as it was.
                    if (searched && customerITabControl.ActiveIndex == 4) {
                        Search();
                    }
                }
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// 選択した顧客を取得します。
        /// </summary>
        private Customer GetSelectedCustomer() {
            // The customer is reloaded through the DAO using the text in column 0 of selectedRow,
            // not taken from the row's Tag, so changes saved elsewhere are picked up.
            Customer customer = customerDao.GetCustomer(customerSpread_Sheet.Cells[selectedRow , 0].Text);

            if (customerDao.IsError()) {
                // SearchError is tried first; the generic unexpected-error message appears only
                // when it returns false. In both cases null is returned and callers treat that as
                // an abort.
                if (!SearchError(customerDao)) {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }

                return null;
            }

            return customer;
        }

        /// <summary>
        /// 選択した顧客のリストを取得します。
        /// </summary>
        private IList<Customer> GetSelectedCustomerList() {
            IList<Customer> ret = new List<Customer>();

            // Builds the result in choice-list order, skipping rows with no Customer in their Tag.
            for (int row = 0; row < this.choiceCellLayout.DataRowCount; row++) {
                Customer selectedCustomer = (choiceSpread_Sheet.RowHeader.Cells[row, 0].Tag as Customer);

                if (selectedCustomer != null) {
                    ret.Add(selectedCustomer);
                }
            }

            return ret;
        }

        /// <summary>
        /// ＤＭラベルをクリックした時の処理を行います。
        /// </summary>
        private void dmLabel_Click(object sender, EventArgs e) {
            // Does anything only while DM is unavailable. After the option lock dialog closes, the
            // state is checked again to decide whether the DM panel unlocks.
            if (!ResourceManager.Option.IsDMAvailable()) {
                BeginInitialize();
                try {
                    OptionLockForm form = new OptionLockForm("DMA");
                    form.ShowDialog();
                    // ＤＭの場合、閲覧権限で表示を切り替えるための画面の表示処理
                    conditionSaveButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                    conditionOverwriteButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                    conditionLoadButton.IsAvailable = ResourceManager.Option.IsDMAvailable();
                    title6.IsAvailable = ResourceManager.Option.IsDMAvailable();
                    // If DM became available, the panel is enabled and the covering label hidden;
                    // otherwise the label is kept on top so it still intercepts clicks.
                    if (ResourceManager.Option.IsDMAvailable()) {
                        this.dmPanel.Enabled = true;
                        this.dmLabel.Visible = false;
                    } else {
                        this.dmPanel.Enabled = false;
                        this.dmLabel.Visible = true;
                        dmLabel.BringToFront();
                    }
                }
                finally {
                    EndInitialize();
                }
            }
        }

        /// <summary>
        /// 標準メニューのメニューボタンをクリックした時の処理を行います。
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e) {
            // "CL" closes the form and "DC" acts like the select button; any other id is ignored
            // here.
            if (e.Id == "CL") {
                // 閉じる
                Close();
                return;
            }

            if (e.Id == "DC") {
                // 「選択」ボタンと同じ処理
                selectButton_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 「移動」ラベルのクリック時の処理を行います。
        /// </summary>
        private void moveTitle_Click(object sender, EventArgs e) {
            // Hiding conditionArrangeSpread moves seachFrame up to its top and grows the frame by
            // its height plus a 6-pixel gap. Showing reverses both steps. For a spread at Y 100
            // with height 80, hiding puts the frame at 100 and adds 86; showing moves it to 186
            // and subtracts 86.
            if(conditionArrangeSpread.Visible) {
                conditionArrangeSpread.Visible = false;
                seachFrame.Location = new System.Drawing.Point(seachFrame.Location.X, conditionArrangeSpread.Location.Y);
                seachFrame.Height += conditionArrangeSpread.Height + 6;
            }else{
                seachFrame.Height -= conditionArrangeSpread.Height + 6;
                seachFrame.Location = new System.Drawing.Point(seachFrame.Location.X, conditionArrangeSpread.Location.Y + conditionArrangeSpread.Height + 6);
                conditionArrangeSpread.Visible = true;
            }
        }

        /// <summary>
        /// 「エクスポート」ボタンのクリック時の処理を行います。
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e) {
            BeginInitialize();
            try {
                // Condition and order lists are built only when not already present, so later
                // exports reuse the cached lists until something else resets them.
                if (pastConditionsList == null) {
                    pastConditionsList = GetConditionsList();
                }

                if (pastOrderList == null) {
                    pastOrderList = GetOrderList();
                }

                ExportForm form = new ExportForm(new CustomerExport(sqlFieldList, pastConditionsList, pastOrderList, receiveFieldList));

                if (form.IsInitializeError()) {
                    // 初期化エラーの場合、画面表示しない。
                    return;
                }

                form.ShowDialog();
                // Export availability is re-read after the dialog closes, like the DM buttons
                // after the condition dialogs.
                exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// 「抽出項目」ボタンのクリック時の処理を行います。
        /// </summary>
        private void fieldButton_Click(object sender, EventArgs e) {
            BeginInitialize();
            try {
                FieldForm form = new FieldForm(new CustomerFieldList());

                if (form.IsInitializeError()) {
                    // 初期化エラーの場合、画面表示しない。
                    return;
                }

                form.ShowDialog();

                // 領域3の顧客一覧を作り直す。
                if (form.Result != DetailResult.Cancel) {
                    // A non-cancelled field change rebuilds the result spread and clears the saved
                    // sort, because the old column layout no longer applies. It then redraws the
                    // order display and re-runs the search only if one had already run.
                    this.NewCustomerSpread();
                    ResourceManager.UserConfig.CustomerSearch.Sort = null;
                    OrderShow();

                    if (searched) {
                        // 検索していた場合、再検索する。
                        Search();
                    }
                }
            }
            finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// 「オーダー」ボタンのクリック時の処理を行います。
        /// </summary>
        private void orderButton_Click(object sender, EventArgs e) {
            // Clears the saved sort and redraws the order display, then re-searches only when
            // results are already shown.
            ResourceManager.UserConfig.CustomerSearch.Sort = null;
            OrderShow();
            if (searched) {
                Search();
            }
        }

        /// <summary>
        /// 「選択クリア」ボタンのクリック時の処理を行います。
        /// </summary>
        private void clearButtonS_Click(object sender, EventArgs e) {
            ConditionClear();
        }

        /// <summary>
        /// 検索条件スプレッドのセルがクリックされた時の処理を行います。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        ///<param name="e">A <see cref="CellClickEventArgs"/>
        ///that contains the event data.
        /// </param>
        private void conditionSpread_CellClick(object sender, CellClickEventArgs e) {
            if (e.ColumnHeader) {
                return;
            }

            // Each condition occupies a block of 7 columns: offset 0 holds the control name,
            // offset 3 the display name and offset 5 the button. For example, column 12 gives 12 %
            // 7 = 5, a button cell, while column 10 falls to the else branch with block start 10 /
            // 7 * 7 = 7.
            if (e.Column % 7 == 5) {
                // 検索条件スプレッドのボタンのセルがクリックされた時の処理を行います。
                conditionSpread_ButtonClicked(sender, e);
            } else {
                // The context menu is replaced with an empty one on every non-button click, so a
                // left click leaves no stale delete item from an earlier right click.
                this.conditionSpread.ContextMenu = new ContextMenu();

                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right)) {
                    clickSpread = (FpSpread)sender;
                    // The clicked spread and control name are stored in fields because the menu
                    // item's EventHandler receives only sender and EventArgs.
                    controlNameForDelete = clickSpread.ActiveSheet.Cells[e.Row, e.Column / 7 * 7].Text;

                    String conditionName = clickSpread.ActiveSheet.Cells[e.Row, (e.Column / 7 * 7) + 3].Text;
                    System.Windows.Forms.MenuItem item = new System.Windows.Forms.MenuItem(conditionName + " の条件を削除", new EventHandler(ConditionDelete));
                    this.conditionSpread.ContextMenu.MenuItems.Add(item);
                    this.conditionSpread.ContextMenu.Show((Control)sender, new System.Drawing.Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// 検索条件スプレッドのボタンのセルがクリックされた時の処理を行います。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        ///<param name="e">A <see cref="CellClickEventArgs"/>
        ///that contains the event data.
        /// </param>
        private void conditionSpread_ButtonClicked(object sender, CellClickEventArgs e) {
            // Row 0, column 5 is the apply button's cell and is handled elsewhere, so it must not
            // lead to a delete.
            if (e.Row == 0 && e.Column == 5) {
                // 条件適用ボタンがクリックされた
                return;
            }

            clickSpread = (FpSpread)sender;
            // e.Column - 5 is the start of the clicked block; for column 12 it reads the control
            // name from column 7. An empty name means an empty slot, so nothing is deleted.
            controlNameForDelete = clickSpread.ActiveSheet.Cells[e.Row, e.Column - 5].Text;

            if (!String.IsNullOrEmpty(controlNameForDelete)) {
                ConditionDelete(sender, e);
            }
        }
    }
}
