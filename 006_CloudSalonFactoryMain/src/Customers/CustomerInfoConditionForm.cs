/*
 * Lists the saved customer search conditions and either saves a condition or lets the user pick,
 * edit, update or delete one, depending on whether the constructor gets a condition. Initialize
 * runs Search, which fills the left grid and tags each row header with its CustomerSearch. A row
 * click goes through RowSelect, which reads that tag, fills the detail boxes and copies the
 * condition rows from a CustomerInfoForm into the right grid. The mode, the selected row index and
 * the held CustomerSearch are shared by every handler, and each write or selection is first gated
 * by the DM option check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Customers.Controls;

namespace Cloud.SalonFactory.Main.Customers
{
    public partial class CustomerInfoConditionForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// Chosen once in the constructor from whether a condition was passed. It decides which
        /// menu item is added, which controls are shown, and which text boxes InputCheck and
        /// ReadCustomerInfoConditionForm read.
        /// </summary>
        public enum FormMode
        {
            // 読込モード
            Load,
            // 保存モード
            Save
        }

        /// <summary>
        /// One DAO serves Search, update, delete and insert. After each call its error state is
        /// checked, and CheckInitializeError checks it after the first Search.
        /// </summary>
        private CustomerSearchDao customerSearchDao = CustomerSearchDao.Create();
        protected FormMode formMode;
        /// <summary>
        /// Used in this class only by RowSelect, to turn a CustomerSearch into condition rows whose
        /// columns 3 and 4 are copied into conditionSpread.
        /// </summary>
        private CustomerInfoForm customerInfoForm = new CustomerInfoForm();
        /// <summary>
        /// Index of the highlighted row in customerSearchSpread_Sheet, or -1 for none. Search
        /// resets it to -1 whenever it rebuilds the rows.
        /// </summary>
        private int selectedRow = -1;
        /// <summary>
        /// In Save mode this holds the passed condition, and it is never replaced by a row click.
        /// In Load mode it is null until RowSelect adopts the clicked row's condition. After a
        /// successful insert or update it holds the record that was written.
        /// </summary>
        private CustomerSearch customerSearch;
        private SpreadCellLayout customerSearchSpreadCellLayout;
        private SpreadCellLayout conditionCellLayout;
        /// <summary>
        /// Callers read this after the form closes to get the selected, saved or updated condition.
        /// </summary>
        public CustomerSearch CustomerSearch
        {
            get { return customerSearch; }
        }

        /// <summary>
        /// A null argument gives Load mode and any other value gives Save mode. The mode must be
        /// set before Initialize, because Initialize branches on it.
        /// </summary>
        public CustomerInfoConditionForm(CustomerSearch customerSearch)
        {
            this.customerSearch = customerSearch;
            this.formMode = customerSearch == null ? FormMode.Load : FormMode.Save;
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            this.SuspendLayout();

            if (formMode == FormMode.Save)
            {
                Text = "顧客検索条件の保存";
            }
            else
            {
                Text = "顧客検索条件の呼出";
            }
            // The title label repeats the window text chosen just above.
            titleLabel.Text = Text;
            InitializeForm(Text);
            SalonFactoryFormBase.InitializeSpread(customerSearchSpread);
            SalonFactoryFormBase.InitializeSpread(conditionSpread);

            // Both design methods create the SpreadCellLayout objects used at the end of
            // Initialize, so they must run first.
            DesignCustomerSearchSpread();
            DesignConditionSpread();

            // The title label shows whether the DM option is available. ShowDMOptionLock refreshes
            // it.
            titleLabel.IsAvailable = ResourceManager.Option.IsDMAvailable();
            
            if (formMode == FormMode.Save)
            {
                // Save mode adds only the register menu item and hides update and delete. Saved
                // conditions can only be viewed, and focus starts on the box for the new name.
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Register);
                this.updateButton.Visible = false;
                this.deleteButton.Visible = false;
                this.conditionNameTextBox.ReadOnly = true;
                this.conditionRemarkTextBox.ReadOnly = true;

                this.ActiveControl = newConditionNameTextBox;
            }
            else
            {
                // Load mode uses the decide-and-close item, which Search disables until a row is
                // picked. The detail boxes stay read-only until RowSelect unlocks them.
                this.defaultMenu.AddItem(DefaultMenu.MenuType.DecisionClose);
                this.conditionNameTextBox.ReadOnly = true;
                this.conditionRemarkTextBox.ReadOnly = true;
                this.newConditionFrame2.Visible = false;
                // The hidden new-condition frame leaves a gap, so the grid grows by the frame
                // height plus 6. With the designer sizes that is 345 + 125 + 6 = 476.
                customerSearchSpread.Height = customerSearchSpread.Height + newConditionFrame2.Height + 6;
            }

            // If loading failed, CheckInitializeError stops Initialize before the cell layouts are
            // applied.
            Search();
            if (CheckInitializeError(customerSearchDao)) return;

            // The layouts are applied after Search, so they act on the loaded rows.
            customerSearchSpreadCellLayout.OnLayout();
            conditionCellLayout.OnLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets up three locked columns: name, remark and registration date. Rows are added later
        /// only by Search. The click handlers are attached here, not in the designer.
        /// </summary>
        private void DesignCustomerSearchSpread()
        {
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            // 
            // customerSearchSpread
            // 
            this.customerSearchSpread.AccessibleDescription = "customerSearchSpread, Sheet1, Row 0, Column 0, ";
            this.customerSearchSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.customerSearchSpread.BackColor = System.Drawing.Color.White;
            this.customerSearchSpread.Name = "customerSearchSpread";
            this.customerSearchSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customerSearchSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.customerSearchSpread_Sheet});
            this.customerSearchSpread.TabIndex = 166;
            this.customerSearchSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.customerSearchSpread_CellClick);
            this.customerSearchSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.customerSearchSpread_CellDoubleClick);
            // 
            // customerSearchSpread_Sheet
            // 
            this.customerSearchSpread_Sheet.SheetName = "Sheet1";
            // The reference style is R1C1 while the columns are configured and is switched back to
            // A1 at the end.
            this.customerSearchSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.customerSearchSpread_Sheet.ColumnCount = 3;
            this.customerSearchSpread_Sheet.RowCount = 0;
            this.customerSearchSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "条件名";
            this.customerSearchSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "説明";
            this.customerSearchSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "登録日";
            this.customerSearchSpread_Sheet.Columns.Get(0).Label = "条件名";
            this.customerSearchSpread_Sheet.Columns.Get(0).Width = 180F;
            this.customerSearchSpread_Sheet.Columns.Get(0).Locked = true;
            this.customerSearchSpread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType(2000);
            this.customerSearchSpread_Sheet.Columns.Get(1).Label = "説明";
            this.customerSearchSpread_Sheet.Columns.Get(1).Width = 210F;
            this.customerSearchSpread_Sheet.Columns.Get(1).Locked = true;
            this.customerSearchSpread_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.customerSearchSpread_Sheet.Columns.Get(2).Label = "登録日";
            this.customerSearchSpread_Sheet.Columns.Get(2).Width = 80F;
            this.customerSearchSpread_Sheet.Columns.Get(2).Locked = true;
            
            this.customerSearchSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            
            this.customerSearchSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.customerSearchSpread.SetActiveViewport(0, 1, 0);

            // The layout object made here is run by Initialize through OnLayout.
            customerSearchSpreadCellLayout = new SpreadCellLayout(customerSearchSpread, new CustomerSearchCellLayout());
        }

        /// <summary>
        /// Sets up five columns. The first three are hidden, so only columns 3 and 4 are visible,
        /// and only those are filled by RowSelect.
        /// </summary>
        private void DesignConditionSpread()
        {
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            // 
            // conditionSpread
            // 
            this.conditionSpread.About = "2.5.2012.2005";
            this.conditionSpread.AccessibleDescription = "conditionSpread, Sheet1";
            this.conditionSpread.BackColor = System.Drawing.Color.White;
            this.conditionSpread.Name = "conditionSpread";
            this.conditionSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.conditionSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.conditionSpread_Sheet});
            this.conditionSpread.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.conditionSpread.TextTipAppearance = tipAppearance1;
            // 
            // conditionSpread_Sheet
            // 
            this.conditionSpread_Sheet.SheetName = "Sheet1";
            this.conditionSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.conditionSpread_Sheet.ColumnCount = 5;
            this.conditionSpread_Sheet.RowCount = 0;
            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "コントロール名";
            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "条件";
            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "条件項目";
            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "条件内容";
            this.conditionSpread_Sheet.Columns.Get(0).Label = "コントロール名";
            this.conditionSpread_Sheet.Columns.Get(0).Visible = false;
            this.conditionSpread_Sheet.Columns.Get(0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.conditionSpread_Sheet.Columns.Get(1).Label = "条件タイプ";
            this.conditionSpread_Sheet.Columns.Get(1).Visible = false;
            this.conditionSpread_Sheet.Columns.Get(1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.conditionSpread_Sheet.Columns.Get(2).Label = "条件";
            this.conditionSpread_Sheet.Columns.Get(2).Visible = false;
            this.conditionSpread_Sheet.Columns.Get(2).CellType = SpreadCellTypeUtil.GetTextCellType(5000);
            this.conditionSpread_Sheet.Columns.Get(3).Label = "条件項目";
            this.conditionSpread_Sheet.Columns.Get(3).Width = 90F;
            this.conditionSpread_Sheet.Columns.Get(3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.conditionSpread_Sheet.Columns.Get(3).Locked = true;
            this.conditionSpread_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.conditionSpread_Sheet.Columns.Get(4).Label = "条件内容";
            this.conditionSpread_Sheet.Columns.Get(4).CellType = SpreadCellTypeUtil.GetTextCellType(5000, true);
            this.conditionSpread_Sheet.Columns.Get(4).Width = 170F;
            this.conditionSpread_Sheet.Columns.Get(4).Locked = true;
            this.conditionSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            // The row header is hidden and rows default to 30 high, which leaves room for the
            // condition text in column 4.
            this.conditionSpread_Sheet.RowHeader.Visible = false;
            this.conditionSpread_Sheet.Rows.Default.Height = 30F;
            this.conditionSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.conditionSpread.SetActiveViewport(0, 1, 0);

            // Run by Initialize through OnLayout after the first Search.
            conditionCellLayout = new SpreadCellLayout(this.conditionSpread, new ConditionCellLayout2());
        }

        /// <summary>
        /// Header clicks are ignored. The old row's color is reset before the index changes, so at
        /// most one row shows the selected color.
        /// </summary>
        private void customerSearchSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.ColumnHeader) return;

            if (selectedRow >= 0)
            {
                customerSearchSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            selectedRow = e.Row;
            RowSelect();
        }

        /// <summary>
        /// With a valid row and a CustomerSearch tag, this highlights the row and copies its name
        /// and remark into both box pairs. In Save mode, that prefill makes the insert match the
        /// existing name and offer an overwrite. In Load mode it also enables update, delete and
        /// decide, unlocks the detail boxes and adopts the row's condition. Otherwise it clears the
        /// detail boxes and the condition grid.
        /// </summary>
        private void RowSelect()
        {
            if (selectedRow >= 0)
            {
                customerSearchSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

                // The tag is set by Search. The as-cast yields null when a row has no
                // CustomerSearch tag, which falls through to the reset below.
                CustomerSearch customerSearch = customerSearchSpread_Sheet.RowHeader.Cells[selectedRow, 0].Tag as CustomerSearch;
                if (customerSearch != null)
                {
                    // 検索条件名
                    conditionNameTextBox.Text = customerSearch.ConditionName;
                    // 検索条件説明
                    conditionRemarkTextBox.Text = customerSearch.ConditionRemark;
                    // 新規検索条件名
                    newConditionNameTextBox.Text = customerSearch.ConditionName;
                    // 新規検索条件説明
                    newConditionRemarkTextBox.Text = customerSearch.ConditionRemark;

                    if (formMode == FormMode.Load)
                    {
                        updateButton.Enabled = true;
                        deleteButton.Enabled = true;
                        this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.DecisionClose, true);
                        this.conditionNameTextBox.ReadOnly = false;
                        this.conditionRemarkTextBox.ReadOnly = false;
                        this.customerSearch = customerSearch;
                    }

                    // The target row count is set to match the source before copying. For each
                    // row, the value and cell type of column 3 and the value of column 4 are
                    // copied. For example, four source rows give four rows here, numbered 0 to 3.
                    customerInfoForm.SetCustomerSearch(customerSearch);
                    FpSpread cistomerInfoSpread = customerInfoForm.GetConditionSpread();
                    SheetView sheet = cistomerInfoSpread.ActiveSheet;
                    int rowCount = sheet.RowCount;
                    conditionSpread_Sheet.RowCount = rowCount;
                    for (int i = 0; i < rowCount; i++)
                    {
                        conditionSpread_Sheet.Cells[i, 3].Value = sheet.Cells[i, 3].Value;
                        conditionSpread_Sheet.Cells[i, 3].CellType = sheet.Cells[i, 3].CellType;
                        conditionSpread_Sheet.Cells[i, 4].Value = sheet.Cells[i, 4].Value;
                    }
                    // The return skips the reset below, which is only for when no condition is
                    // selected.
                    return;
                }
            }
            // In Save mode only the detail boxes are cleared here. The new-name boxes keep what
            // the user typed.
            conditionNameTextBox.Text = "";
            conditionRemarkTextBox.Text = "";
            if (formMode == FormMode.Load)
            {
                updateButton.Enabled = false;
                deleteButton.Enabled = false;
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.DecisionClose, false);
                this.conditionNameTextBox.ReadOnly = true;
                this.conditionRemarkTextBox.ReadOnly = true;
                this.customerSearch = null;
            }
            conditionSpread_Sheet.RowCount = 0;
        }

        /// <summary>
        /// Only in Load mode does a double click act like the decide menu item: it checks the DM
        /// option, then closes with Selected and whatever condition is held at that moment.
        /// </summary>
        private void customerSearchSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.ColumnHeader) return;

            if (this.formMode == FormMode.Load)
            {
                if (!ResourceManager.Option.IsDMAvailable())
                {
                    this.ShowDMOptionLock();
                    return;
                }

                Result = DetailResult.Selected;
                Close();
            }
        }

        /// <summary>
        /// Only the new-condition boxes are cleared. The selection and the detail side stay
        /// unchanged.
        /// </summary>
        private void clearButtonS_Click(object sender, EventArgs e)
        {
            newConditionNameTextBox.Text = "";
            newConditionRemarkTextBox.Text = "";
        }

        /// <summary>
        /// Without the DM option, the lock dialog is shown and nothing is written. The delete and
        /// menu handlers below follow the same rule.
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e)
        {
            if (!ResourceManager.Option.IsDMAvailable())
            {
                this.ShowDMOptionLock();
                return;
            }

            //更新
            UpdateCustomerSearch();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (!ResourceManager.Option.IsDMAvailable())
            {
                this.ShowDMOptionLock();
                return;
            }

            //削除
            DeleteCustomerSearch();
        }

        /// <summary>
        /// "CL" closes without setting Result. "DC" closes with Selected. "IN" inserts and closes
        /// only on success. Any other id is ignored.
        /// </summary>
        void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            //戻る
            if (e.Id == "CL")
            {
                Close();
            }
            //決定
            else if (e.Id == "DC")
            {
                if (!ResourceManager.Option.IsDMAvailable())
                {
                    this.ShowDMOptionLock();
                    return;
                }

                Result = DetailResult.Selected;
                Close();
            }
            //登録
            else if (e.Id == "IN")
            {
                if (!ResourceManager.Option.IsDMAvailable())
                {
                    this.ShowDMOptionLock();
                    return;
                }

                // 検索条件情報を登録
                InsertCustomerSearch();
            }
        }

        #region 入出力
        /// <summary>
        /// 検索
        /// </summary>
        private void Search()
        {
            // The try/finally ensures EndCommunication runs even on the early return after an
            // error.
            BeginCommunication();
            try
            {
                // Actions are disabled because the rebuild below drops the selection. A later
                // RowSelect re-enables them.
                updateButton.Enabled = false;
                deleteButton.Enabled = false;
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.DecisionClose, false);

                // 検索条件情報を取得
                IList<CustomerSearch> customerSearchList = customerSearchDao.GetCustomerSearchList();
                if (customerSearchDao.IsError())
                {
                    // A generic message is shown only when SearchError does not handle the error.
                    // The existing grid rows are then left as they were.
                    if (!SearchError(customerSearchDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    } 
                    return;
                }

                // The grid is rebuilt from scratch. Search does not refresh the detail side, so
                // the update and delete paths call RowSelect after it.
                selectedRow = -1;
                customerSearchSpread_Sheet.RowCount = 0;
                int i = 0;
                foreach (CustomerSearch customerSearch in customerSearchList)
                {
                    customerSearchSpread_Sheet.RowCount++;
                    customerSearchSpread_Sheet.RowHeader.Cells[i, 0].Tag = customerSearch;
                    customerSearchSpread_Sheet.Cells[i, 0].Value = customerSearch.ConditionName;
                    customerSearchSpread_Sheet.Cells[i, 1].Value = customerSearch.ConditionRemark;
                    customerSearchSpread_Sheet.Cells[i, 2].Value = customerSearch.RegisterDateTime.ToString("yyyy/MM/dd");

                    i++;
                }
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        private void UpdateCustomerSearch()
        {
            // 入力チェック
            if (!InputCheck())
            {
                return;
            }

            // The form is read into a clone, so the held condition changes only after the DAO
            // update succeeds.
            CustomerSearch customerSearchNew = ReadCustomerInfoConditionForm();
            BeginCommunication();
            try
            {
                customerSearchDao.Update(customerSearchNew);
                // On an error reported by UpdateError, the held condition and Result stay
                // unchanged.
                if (UpdateError(customerSearchDao))
                {
                    return;
                }

                // 更新データを修正。
                this.customerSearch = customerSearchNew;

                // The form stays open after an update. The grid is reloaded and the row with the
                // same ConditionNumber is found again. If none matches, selectedRow stays -1 from
                // Search and RowSelect clears the detail side.
                Result = DetailResult.Updated;
                Search();

                // 選択行を所得
                for (int count = customerSearchSpread_Sheet.RowCount, row = 0; row < count; row++)
                {
                    CustomerSearch crr = customerSearchSpread_Sheet.RowHeader.Cells[row, 0].Tag as CustomerSearch;
                    if (crr.ConditionNumber == this.customerSearch.ConditionNumber)
                    {
                        selectedRow = row;
                        break;
                    }
                }
                RowSelect();
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void DeleteCustomerSearch()
        {
            // The confirmation runs inside the communication bracket. The condition deleted is the
            // held one, which in Load mode is the selected row.
            BeginCommunication();
            try
            {
                // 削除実行
                DialogResult result = MessageForm.ShowQuestion("この検索条件を削除してよろしいですか？");

                if (result == DialogResult.Yes)
                {
                    customerSearchDao.Delete(customerSearch);
                    if (DeleteError(customerSearchDao))
                    {
                        return;
                    }

                    // After a successful delete, Search resets the selection to -1. RowSelect then
                    // clears the boxes and grid and disables update, delete and decide.
                    this.customerSearch = null;
                    Result = DetailResult.Deleted;
                    MessageForm.ShowInfo("削除しました");
                    Search();
                    RowSelect();
                }
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 登録
        /// </summary>
        private void InsertCustomerSearch()
        {
            // 入力チェック
            if (!InputCheck())
            {
                return;
            }

            CustomerSearch delCS = null;
            // Names are compared by exact string equality against every loaded row. On the first
            // match the user must confirm overwriting; answering no aborts the whole save. For
            // example, with rows "A" and "B", entering "B" clones row B.
            for (int count = customerSearchSpread_Sheet.RowCount, row = 0; row < count; row++)
            {
                CustomerSearch crr = customerSearchSpread_Sheet.RowHeader.Cells[row, 0].Tag as CustomerSearch;
                if (crr != null && crr.ConditionName == newConditionNameTextBox.Text)
                {
                    if(MessageForm.ShowQuestion("既に同じ名前の検索条件が登録されています。上書き登録しますか？") != DialogResult.Yes)
                    {
                        return;
                    }
                    delCS = crr.Clone();
                    break;
                }
            }
            // When overwriting, the existing record's ConditionNumber and RowID are reused instead
            // of asking the DAO for a new number.
            bool update = (delCS != null);

            CustomerSearch insertCustomerSearch = ReadCustomerInfoConditionForm();
            BeginCommunication();
            try
            {
                // 新規検索条件番号を取得
                if (!update)
                {
                    // A new condition number is requested only for a name that is not already in
                    // the grid.
                    int newConditionNumber = customerSearchDao.GetNewConditionNumber();
                    if (customerSearchDao.IsError())
                    {
                        if (!SearchError(customerSearchDao))
                        {
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return;
                    }

                    insertCustomerSearch.ConditionNumber = newConditionNumber;
                }
                else
                {
                    // The clone carries the overwritten row's identity, while the name, remark and
                    // contents come from the form.
                    insertCustomerSearch.ConditionNumber = delCS.ConditionNumber;
                    insertCustomerSearch.RowID = delCS.RowID;
                }

                // 登録実行
                customerSearchDao.Insert(insertCustomerSearch);
                if (InsertError(customerSearchDao))
                {
                    return;
                }

                // 登録データを修正。
                this.customerSearch = insertCustomerSearch;

                // Unlike update, a successful insert closes the form. Callers read the inserted
                // record through CustomerSearch.
                Result = DetailResult.Inserted;
                Close();
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // Only the name box of the current mode must be non-empty. The remark may be blank. On
            // failure a tooltip points at the box.
            if (formMode == FormMode.Save)
            {
                if (newConditionNameTextBox.Text == "")
                {
                    ShowInputErrorInputToolTip("条件名", newConditionNameTextBox);
                    return false;
                }
            }
            else if (formMode == FormMode.Load)
            {
                if (conditionNameTextBox.Text == "")
                {
                    ShowInputErrorInputToolTip("条件名", conditionNameTextBox);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 顧客検索条件画面を読込む
        /// </summary>
        /// <returns>顧客情報検索条件DTO</returns>
        private CustomerSearch ReadCustomerInfoConditionForm()
        {
            // This needs the held condition to be set: in Save mode it is the passed condition,
            // and in Load mode it is the row chosen by RowSelect. Only the name and remark are
            // replaced, so the condition contents are kept.
            CustomerSearch customerSearch = this.customerSearch.Clone();

            if (formMode == FormMode.Save)
            {
                customerSearch.ConditionName = newConditionNameTextBox.Text;
                customerSearch.ConditionRemark = newConditionRemarkTextBox.Text;
            }
            else if (formMode == FormMode.Load)
            {
                customerSearch.ConditionName = conditionNameTextBox.Text;
                customerSearch.ConditionRemark = conditionRemarkTextBox.Text;
            }

            return customerSearch;
        }
        #endregion

        /// <summary>
        /// DMオプションロック画面を表示する
        /// </summary>
        private void ShowDMOptionLock()
        {
            BeginInitialize();
            try
            {
                // The lock dialog is modal. The title label is refreshed afterwards because the
                // option state is read again once the dialog closes.
                OptionLockForm optionLockForm = new OptionLockForm("DMA");
                optionLockForm.ShowDialog();
                this.titleLabel.IsAvailable = ResourceManager.Option.IsDMAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }
    }
}
