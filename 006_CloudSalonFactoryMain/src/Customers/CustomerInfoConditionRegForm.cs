/*
 * Form that lists the saved customer search conditions and, in Save mode, stores the condition it
 * was given under a new name. The constructor keeps the mode and condition, then Initialize sets
 * up the spread and, unless in Overwrite mode, fills it from the DAO with each row's
 * CustomerSearch kept in its row-header Tag. In Save mode the Insert menu item runs the DM option
 * check, then the name check, then a duplicate-name scan over those Tags, then the insert. After a
 * successful insert the form sets Result to Inserted, exposes the saved condition through
 * CustomerSearch and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Customers.Controls;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers
{
    /// <summary>
    /// 顧客検索条件登録画面
    /// </summary>
    public partial class CustomerInfoConditionRegForm : SalonFactoryDetailFormBase
    {

        /// <summary>
        /// One DAO serves the list query, the new-number request and the insert; its IsError state
        /// is checked right after each call, and CheckInitializeError reads it after Search.
        /// </summary>
        private CustomerSearchDao customerSearchDao = CustomerSearchDao.Create();

        // フォーム種別
        public enum FormMode
        {
            /// <summary>
            /// Save sets the title, adds the Insert menu item, focuses the name box and requires a
            /// name in InputCheck; Overwrite skips loading the list; Load gets none of these.
            /// </summary>
            Load,       // 検索条件読み込み
            Overwrite,  // 検索条件上書き保存
            Save        // 検索条件登録保存
        }

        // フォーム種別
        protected FormMode formMode;

        /// <summary>
        /// Source of every clone that is inserted; replaced by the inserted condition only after a
        /// successful insert.
        /// </summary>
        private CustomerSearch customerSearch;

        public CustomerSearch CustomerSearch
        {
            get { return customerSearch; }
        }

        private CustomerInfoForm customerInfoForm = new CustomerInfoForm();

        /// <summary>
        /// -1 means no row is selected; CellClick sets it and Search resets it whenever the rows
        /// are rebuilt.
        /// </summary>
        private int selectedRow = -1;

        // 検索フォーム表示セル上のレイアウト
        private SpreadCellLayout customerSearchSpreadCellLayout;

        #region コンストラクタ

        public CustomerInfoConditionRegForm(FormMode formMode, CustomerSearch customerSearch)
            : base()
        {
            this.customerSearch = customerSearch;
            this.formMode = formMode;

            // formMode and customerSearch are assigned before this because Initialize reads
            // formMode right away.
            InitializeComponent();

            Initialize();
        }

        #endregion

        #region プライベートメソッド

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        private void Initialize()
        {
            SuspendLayout();

            // フォームタイトルをフォームモードにより、顧客検索条件の保存にする

            if (formMode == FormMode.Save)
            {
                // Other modes keep the caption from the designer.
                this.Text = "顧客検索条件の保存";
            }

            titleLabel.Text = this.Text;


            InitializeForm(this.Text);

            InitializeSpread(customerSearchSpread);
            // This must run before OnLayout below, because it creates
            // customerSearchSpreadCellLayout.
            DesignCustomerSearchSpread();

            // DMオプションの有無を表示
            titleLabel.IsAvailable = ResourceManager.Option.IsDMAvailable();

            // Only Save mode gets the Insert menu item, so only it can reach InsertCustomerSearch
            // through the menu.
            if (formMode == FormMode.Save)
            {
                defaultMenu.AddItem(DefaultMenu.MenuType.Insert);

                // カーソルを設定
                ActiveControl = newConditionNameTextBox;
            }

            // In Overwrite mode the list is never queried, so the spread keeps zero rows and the
            // duplicate scan finds nothing.
            if (formMode != FormMode.Overwrite)
            {
                // 顧客検索条件一覧を検索
                Search();

                // Stops initialization when the DAO reports an error from the search.
                if (CheckInitializeError(customerSearchDao))
                {
                    return;
                }
            }

            
            // スプレッドにセルレイアウトを適用
            customerSearchSpreadCellLayout.OnLayout();

            ResumeLayout(false);
            PerformLayout();

        }

        // 顧客検索条件一覧表示形式デザイン
        private void DesignCustomerSearchSpread()
        {
            FarPoint.Win.Spread.TipAppearance cellTipAppearance = new FarPoint.Win.Spread.TipAppearance();

            // 
            // customerSearchSpread
            // 
            this.customerSearchSpread.AccessibleDescription = "customerSearchSpread, Sheet1, Row 0, Column 0, ";
            // Replaces the designer's anchor, leaving out Right so the spread keeps its width when
            // the form is resized.
            this.customerSearchSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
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
            this.customerSearchSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Three columns with no rows; Search adds one row per saved condition.
            this.customerSearchSpread_Sheet.ColumnCount = 3;
            this.customerSearchSpread_Sheet.RowCount = 0;
            this.customerSearchSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "条件名";
            this.customerSearchSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "説明";
            this.customerSearchSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "登録日";
            this.customerSearchSpread_Sheet.Columns.Get(0).Label = "条件名";
            this.customerSearchSpread_Sheet.Columns.Get(0).Width = 180F;
            // All three columns are locked, so the list is read-only.
            this.customerSearchSpread_Sheet.Columns.Get(0).Locked = true;
            this.customerSearchSpread_Sheet.Columns.Get(1).Label = "説明";
            this.customerSearchSpread_Sheet.Columns.Get(1).Width = 210F;
            this.customerSearchSpread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType(2000);
            this.customerSearchSpread_Sheet.Columns.Get(1).Locked = true;
            this.customerSearchSpread_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.customerSearchSpread_Sheet.Columns.Get(2).Label = "登録日";
            this.customerSearchSpread_Sheet.Columns.Get(2).Width = 80F;
            this.customerSearchSpread_Sheet.Columns.Get(2).Locked = true;

            this.customerSearchSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            // The reference style is set to R1C1 while the columns are set up and switched to A1
            // here.
            this.customerSearchSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.customerSearchSpread.SetActiveViewport(0, 1, 0);

            // Pairs the spread with the three-column layout that Initialize applies through
            // OnLayout.
            this.customerSearchSpreadCellLayout = new SpreadCellLayout(customerSearchSpread, new CustomerSearchCellLayout());
        }

        /// <summary>
        /// セルをクリックしたとき
        /// </summary>
        private void customerSearchSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Clicks on the column header leave the selection unchanged.
            if (e.ColumnHeader == true)
            {
                return;
            }
            if (this.selectedRow >= 0)
            {
                // Only the previously selected row's background is reset to the unselected colour;
                // no colour is applied to the newly clicked row here.
                this.customerSearchSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            this.selectedRow = e.Row;
        }

        /// <summary>
        /// セルをダブルクリックしたとき
        /// </summary>
        private void customerSearchSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.ColumnHeader == true)
            {
                return;
            }
        }

        /// <summary>
        /// クリアボタンをクリックしたとき
        /// </summary>
        private void clearButtonS_Click(object sender, EventArgs e)
        {
            this.newConditionNameTextBox.Text = "";
            this.newConditionRemarkTextBox.Text = "";
        }


        /// <summary>
        /// メニューをクリックしたときの動作
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // 画面を閉じる
            if (e.Id == "CL")
            {
                // "CL" closes the form and "IN" runs the insert; any other id is ignored.
                Close();
            }

            // 挿入
            else if (e.Id == "IN")
            {

                // Without the DM option the lock form is shown and nothing is inserted.
                if (!ResourceManager.Option.IsDMAvailable())
                {
                    ShowDMOptionLock();
                    return;
                }
                InsertCustomerSearch();
            }
        }

        /// <summary>
        /// 顧客検索条件一覧を検索する
        /// </summary>
        private void Search()
        {
            // Paired with EndCommunication in the finally block, so it also ends on the early
            // error return.
            BeginCommunication();

            try
            {
                // 「締日切替」を無効化する
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.CloseChange, false);

                // 検索
                IList<CustomerSearch> search = customerSearchDao.GetCustomerSearchList();

                // エラー判定
                if (customerSearchDao.IsError())
                {
                    // When SearchError returns false, a generic unexpected-error message is shown;
                    // the early return leaves the rows already in the spread unchanged.
                    if (!SearchError(customerSearchDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }
                
                // The selection is cleared because the rows are about to be rebuilt.
                this.selectedRow = -1;

                // スプレッドのクリア
                customerSearchSpread_Sheet.RowCount = 0;
                int row = 0;

                // スプレッドにデータを表示する
                foreach (CustomerSearch result in search)
                {
                    // Rows are added one at a time, so three results give RowCount 3 with rows 0
                    // to 2. The row-header Tag holds the whole CustomerSearch object, which the
                    // duplicate scan in InsertCustomerSearch reads back.
                    customerSearchSpread_Sheet.RowCount += 1;
                    customerSearchSpread_Sheet.RowHeader.Cells[row, 0].Tag = result;

                    customerSearchSpread_Sheet.Cells[row, 0].Value = result.ConditionName;
                    customerSearchSpread_Sheet.Cells[row, 1].Value = result.ConditionRemark;
                    // Only the date part is shown, in yyyy/MM/dd form.
                    customerSearchSpread_Sheet.Cells[row, 2].Value = result.RegisterDateTime.ToString("yyyy/MM/dd");
                    row++;
                }
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 顧客検索条件を挿入する
        /// </summary>
        private void InsertCustomerSearch()
        {
            // InputCheck shows its own tooltip when it fails.
            if (!InputCheck())
            {
                return;
            }

            // Never assigned below, so the overload always takes its new-number path from here.
            CustomerSearch duplCustomerSearch = null;

            // 登録済みだったら、登録しない
            int duplMax = customerSearchSpread_Sheet.RowCount;
            for(int i = 0; i < duplMax; i++ ) 
            {
                // Rows whose Tag is not a CustomerSearch become null through as and are skipped.
                // The names are compared with exact string equality.
                CustomerSearch tag = customerSearchSpread_Sheet.RowHeader.Cells[i, 0].Tag as CustomerSearch;
                // 登録名が同一かをチェック
                if (tag != null && tag.ConditionName == this.newConditionNameTextBox.Text)
                {
                    MessageForm.ShowWarning("既に同じ名前の検索条件が登録されているため、登録できません。");
                    return;
                }
            }

            InsertCustomerSearch(duplCustomerSearch);
        }

        /// <summary>
        /// 顧客検索条件を挿入する
        /// </summary>
        public void InsertCustomerSearch(CustomerSearch duplCustomerSearch)
        {
            // A non-null argument selects the overwrite path, which keeps the existing entry's
            // name, remark, number and RowID.
            bool isSameSearchConditions = duplCustomerSearch != null;

            // 画面から読み込む
            CustomerSearch newCustomerSearch = null;

            BeginCommunication();

            try
            {

                if (!isSameSearchConditions)
                {
                    // Takes the name and remark from the text boxes, then asks the DAO for a
                    // number before the insert.
                    newCustomerSearch = ReadCustomerInfoConditionForm();

                    // 新しい番号を取得
                    int number = customerSearchDao.GetNewConditionNumber();

                    // エラー判定
                    if (customerSearchDao.IsError())
                    {
                        // The same error handling as in Search: a generic message when SearchError
                        // returns false, and no insert.
                        if (!SearchError(customerSearchDao))
                        {
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return;
                    }

                    // 番号を設定
                    newCustomerSearch.ConditionNumber = number;
                }

                // 登録名が同一で DM オプションがない場合
                else if (!ResourceManager.Option.IsDMAvailable())
                {
                    // The overwrite path also requires the DM option.
                    ShowDMOptionLock();
                    return;
                }

                // 登録名が同一かつDM オプションがある場合
                else
                {
                    // Any answer other than Yes stops the overwrite without saving anything.
                    if (MessageForm.ShowQuestion("既に登録されている検索条件\r\n「" + duplCustomerSearch.ConditionName +
                        "」\r\nに上書き登録します。\r\nよろしいですか？") != DialogResult.Yes)
                    {
                        return;
                    }

                    // The clone carries the current search criteria, while its name, remark,
                    // number and RowID are taken from the existing entry.
                    newCustomerSearch = customerSearch.Clone();
                    newCustomerSearch.ConditionName = duplCustomerSearch.ConditionName;
                    newCustomerSearch.ConditionRemark = duplCustomerSearch.ConditionRemark;
                    newCustomerSearch.ConditionNumber = duplCustomerSearch.ConditionNumber;

                    // 更新をするのでRowIDを移し替える
                    newCustomerSearch.RowID = duplCustomerSearch.RowID;
                }

                // 挿入
                customerSearchDao.Insert(newCustomerSearch);

                // エラー判定
                if (InsertError(customerSearchDao))
                {
                    // InsertError handles the error report; the form stays open and customerSearch
                    // is left as it was.
                    return;
                }

                // 新しく登録した検索条件を保存
                customerSearch = newCustomerSearch;

                // customerSearch is already replaced at this point, so the CustomerSearch property
                // returns the saved condition once Inserted is reported.
                Result = DetailResult.Inserted;

                // 画面を閉じる
                Close();

            }
            finally
            {
                // Runs even after the early returns above, so every BeginCommunication is matched.
                EndCommunication();
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>実行判定(true:成功 false:失敗)</returns>
        private bool InputCheck()
        {
            // 名前が入力されているかチェック
            if (formMode == FormMode.Save && this.newConditionNameTextBox.Text == "")
            {
                // Only Save mode requires a name; in the other modes this check always passes.
                ShowInputErrorInputToolTip("条件名", newConditionNameTextBox);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画面から検索条件を読み込む
        /// </summary>
        /// <returns></returns>
        private CustomerSearch ReadCustomerInfoConditionForm()
        {
            CustomerSearch newCustomerSearch = customerSearch.Clone();
            
            // Outside Save mode the clone keeps the name and remark that customerSearch already
            // had.
            if (formMode == FormMode.Save)
            {
                newCustomerSearch.ConditionName = this.newConditionNameTextBox.Text;
                newCustomerSearch.ConditionRemark = this.newConditionRemarkTextBox.Text;
            }
            
            return newCustomerSearch;
        }

 
        /// <summary>
        /// DMオプションの解除画面を表示する
        /// </summary>
        private void ShowDMOptionLock()
        {
            // Paired with EndInitialize in the finally block.
            BeginInitialize();

            try
            {
                // オプションロック画面を表示
                OptionLockForm f = new OptionLockForm("DMA");
                f.ShowDialog();

                // 読込直し  
                titleLabel.IsAvailable = ResourceManager.Option.IsDMAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }
        #endregion

    }
}
