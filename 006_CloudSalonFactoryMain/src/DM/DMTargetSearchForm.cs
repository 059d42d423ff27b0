/*
 * Shows a grid of customers chosen as direct-mail targets and passes that list to the label
 * printing, postcard printing, CSV export and mail sending dialogs. The constructor's list goes
 * through SetDMList and AddDMList, which write one row per customer and keep the Customer object
 * in the row's Tag; GetCustomerList reads those Tags back for each dialog.
 * spreadLayout.DataRowCount counts the real data rows and can be lower than the sheet's RowCount;
 * sorting, deleting and SetControl all depend on it. DesignSpread creates spreadLayout, so it must
 * run before any method that touches the layout or the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers;
using Cloud.SalonFactory.Main.Properties;
using FarPoint.Win.Spread.CellType;
namespace Cloud.SalonFactory.Main.DM
{
    public class DMTargetSearchForm : SalonFactoryFormBase
    {
        #region テーブルレイアウトクラス
        /// <summary>
        /// Column widths and row settings for the grid; the five entries are keyed 0 to 4 and match
        /// the five sheet columns that DesignSpread creates.
        /// </summary>
        private class TargetCellLayout : CellLayoutBase
        {
            protected override void InitializeLayoutList()
            {
                base.InitializeLayoutList();

                // Replaces any list the base call built, so only the entries added below apply.
                layoutList = new HashtableList();
                int number = 0;

                // Keys come from number++ in call order, so a new column must be added here at the
                // same position it has in the sheet.
                layoutList.Add(number++, new Layout(100f,false));
                layoutList.Add(number++, new Layout(150f, true));
                layoutList.Add(number++, new Layout(70f, false));
                layoutList.Add(number++, new Layout(330f, true));
                layoutList.Add(number++, new Layout(20f, false));
                rowHeight = 20f;
                rowPad = true;
            }
        }
        #endregion

        #region - コンポーネントクラス変数宣言 -
        /// <summary>削除ボタン列</summary>
        private SpreadCellButton cellButton;
        /// <summary> テーブルレイアウトオブジェクト </summary>
        private SpreadCellLayout spreadLayout;

        private IContainer components;
        private Client.Controls.Frame frame;
        private Client.Controls.DefaultMenu defaultMenu1;
		private Client.Controls.Frame2 buttonFrame;
		private Client.Controls.Button mailButton;
		private Client.Controls.Button postCardAddressPrintButton;
		private Client.Controls.Button labelAddressPrintButton;
		private Client.Controls.SearchImageButton customerSelectButton;
		private Client.Controls.Button clearButton;
        private Client.Controls.OptionTitle title1;
        /// <summary>
        /// Grid whose sheet holds one row per target customer; column 4 is the delete column.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread spread;
        private FarPoint.Win.Spread.SheetView spread_Sheet;
        /// <summary>
        /// Enabled once in Initialize from permission 5; SetControl never changes it, so it stays
        /// usable even when the list is empty.
        /// </summary>
        private Client.Controls.Button DMHistoryButton;
        private System.Windows.Forms.Label totalCountLabel;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its IsAvailable is refreshed from the export option both in SetControl and after the CSV
        /// dialog closes.
        /// </summary>
        private Client.Controls.OptionButton csvButton;
        #endregion

        /// <summary>
        /// A null customerList is allowed and gives an empty grid.
        /// </summary>
        public DMTargetSearchForm(IList<Customer> customerList)
        {
            InitializeComponent();
            Initialize(customerList);
        } 

        private void Initialize(IList<Customer> customerList)
        {
            SuspendLayout();

            Text = "ＤＭ対象者一覧";

            // 各種コンポーネント初期化 
            InitializeForm(Text);
            // DesignSpread must follow InitializeSpread and come before spreadLayout.OnLayout and
            // SetDMList, because it is the method that assigns spreadLayout.
            InitializeSpread(this.spread);
            DesignSpread();
            this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

            // クリックボタンコンポーネントの初期化＆列追加
            cellButton = new SpreadCellButton(this.spread);
            // cellButton must exist before SetDMList, because AddDMList calls cellButton.SetButton
            // for every row it adds.
            cellButton.AddItem(SpreadCellButton.ButtonType.Delete);

            // テーブルレイアウトの初期化
            spreadLayout.OnLayout();

            //権限チェック
            this.DMHistoryButton.Enabled = ResourceManager.CurrentUser.DMAuthorizeFlag.IsAble(5);    //ＤＭ履歴印刷
            
            //ボタンの活性不活性を取得
            SetControl();
            // For a null list SetDMList returns without calling SetControl, so in that case the
            // button states come from the call just above.
            SetDMList(customerList);
        
            this.spread.Focus();

            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// スプレッドデザイン
        /// </summary>
        private void DesignSpread()
        {
            // Several values set for spread in InitializeComponent, such as Name and TabIndex, are
            // set again here, and the values here win because this runs later.
            FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
            // spead
            this.spread.About = "2.5.2012.2005";
            this.spread.AccessibleDescription = "spead, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.Name = "srpead";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.BorderStyle = BorderStyle.FixedSingle;
            this.spread.TabIndex = 13;
            tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.spread.TextTipAppearance = tipAppearance2;
            // The only handler for the grid; it handles both header-click sorting and row
            // deletion.
            this.spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);
            // 
            // spread_Sheet
            // 
            this.spread_Sheet.SheetName = "Sheet1";

            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Five columns, matching TargetCellLayout and the column indexes 0 to 4 used in
            // AddDMList and spread_CellClick.
            this.spread_Sheet.ColumnCount = 5;
            this.spread_Sheet.RowCount = 0;
            // The header text depends on the member-code setting, while the cell value comes from
            // Customer.GetIdentifyCode.
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = ResourceManager.UserConfig.Customer.UseMemberCode ? "会員コード" : "システム　コード";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "顧客名";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "郵便番号";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "住所";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "削";
            this.spread_Sheet.Columns.Get(0).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            // All columns are locked, so the grid is read-only; rows change only through the
            // buttons and the delete column.
            this.spread_Sheet.Columns.Get(0).Locked = true;
            this.spread_Sheet.Columns.Get(0).Width = 100F;
            this.spread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.spread_Sheet.Columns.Get(1).Locked = true;
            this.spread_Sheet.Columns.Get(1).Width = 150F;
            this.spread_Sheet.Columns.Get(2).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spread_Sheet.Columns.Get(2).Locked = true;
            this.spread_Sheet.Columns.Get(2).Width = 70F;
            this.spread_Sheet.Columns.Get(3).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.spread_Sheet.Columns.Get(3).Locked = true;
            this.spread_Sheet.Columns.Get(3).Width = 359F;
            this.spread_Sheet.Columns.Get(4).Locked = true;
            this.spread_Sheet.Columns.Get(4).Width = 23F;
            ImageCellType imgcel = new ImageCellType();
            imgcel.Style = FarPoint.Win.RenderStyle.Flat;
            // Column 4 becomes an image cell that holds the per-row button set in AddDMList.
            this.spread_Sheet.Columns.Get(4).CellType = imgcel;
            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.spread.SetActiveViewport(0, 1, 0);
            // With SelectionStyle None, clicked cells are not highlighted.
            this.spread_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;

            // スプレッドのテーブルレイアウト作成
            this.spreadLayout = new SpreadCellLayout(spread, new TargetCellLayout());

        }

/// <summary>
/// ＤＭリストセット
/// </summary>
/// <param name="customerList"></param>
        private void SetDMList(IList<Customer> customerList)
        {
            // Both counters are reset, so this replaces the grid contents instead of merging into
            // them.
            this.spread_Sheet.RowCount = 0;
            spreadLayout.DataRowCount = 0;

            // A null list leaves an empty grid, and OnLayout redraws it; SetControl is not called
            // on this path.
            if (customerList == null)
            {
                spreadLayout.OnLayout();
                return;
            }

            // Because the grid was just emptied, the duplicate check in AddDMList finds no
            // existing rows here.
            AddDMList(customerList);
        }

/// <summary>
/// ＤＭリストを追加
/// </summary>
/// <param name="customerList"></param>
        private void AddDMList(IList<Customer> customerList)
        {
            // Customer codes already in the grid; rows whose Tag is not a Customer are skipped.
            // The list is built once before the loop and is not updated inside it.
            IList<string> setedCodeList = new List<string>();
            for (int i = 0; i < spread_Sheet.RowCount; i++)
            {
                Customer customer = spread_Sheet.Rows[i].Tag as Customer;
                if (customer != null)
                {
                    setedCodeList.Add(customer.CustomerCode);
                }
            }

            foreach (var customer in customerList)
            {
                // An exact string match on CustomerCode with List.Contains; a customer whose code
                // is already shown is skipped.
                if (!setedCodeList.Contains(customer.CustomerCode))
                {
                    // Example: DataRowCount 3 and a sheet RowCount of 10 means the new row goes
                    // into the existing row 3 without growing the sheet, while a RowCount of 3
                    // grows it to 4.
                    ++spreadLayout.DataRowCount;
                    if (spread_Sheet.RowCount < spreadLayout.DataRowCount)
                    {
                        spread_Sheet.RowCount = spreadLayout.DataRowCount;
                    }

                    var v = spreadLayout.DataRowCount - 1;
                    // Column order: identifier, name, postal number, address, then the delete
                    // button.
                    spread_Sheet.Cells[v, 0].Value = customer.GetIdentifyCode();
                    spread_Sheet.Cells[v, 1].Value = customer.Name.ToString();
                    spread_Sheet.Cells[v, 2].Value = customer.Address.Number.ToString("-");
                    spread_Sheet.Cells[v, 3].Value = customer.Address.GetMiddleAddressName();

                    // Places the row's button in column 4, the column that spread_CellClick treats
                    // as delete.
                    cellButton.SetButton(v, 4, "DL");
                    // The Customer is kept in the row Tag; the duplicate check and GetCustomerList
                    // read it back, so a row without this Tag is ignored by every action.
                    spread_Sheet.Rows[v].Tag = customer;
                }
            }
            // Called once after the loop, when DataRowCount holds its final value.
            spreadLayout.OnLayout();
            SetControl();
        }
     



        /// <summary>
        /// ボタンのコントロール
        /// </summary>
        public void SetControl()
        {

            // Example: with 0 rows the label shows "0人", the button frame and the clear button are
            // disabled, and the method returns before the per-button permission checks.
            bool can = spreadLayout.DataRowCount > 0;
            this.totalCountLabel.Text = spreadLayout.DataRowCount.ToString() + "人";
            this.buttonFrame.Enabled = can;
            this.clearButton.Enabled = can;

            // Set before the early return so that it applies whether or not rows exist.
            this.csvButton.IsAvailable = ResourceManager.Option.IsExportAvailable();

            if (!can)
            {
                return;
            }

            // Each button is enabled from its own permission flag, but only when rows exist;
            // otherwise the disabled buttonFrame already disables its child buttons.
            this.labelAddressPrintButton.Enabled = ResourceManager.CurrentUser.DMAuthorizeFlag.IsAble(1);//宛名ラベル印刷
            this.postCardAddressPrintButton.Enabled = ResourceManager.CurrentUser.DMAuthorizeFlag.IsAble(2);//はがき宛名印刷
            this.csvButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(12); //CSV
            this.mailButton.Enabled = ResourceManager.CurrentUser.DMAuthorizeFlag.IsAble(3); //メール送信
        }

        /// <summary>
        /// Builds the list in the sheet's current row order, so after a header sort the dialogs
        /// receive the customers in that order; with no data rows it returns an empty list.
        /// </summary>
        private IList<Customer> GetCustomerList()
        {
            IList<Customer> customerList = new List<Customer>();
            for (int i = 0; i < spread_Sheet.RowCount; i++)
            {
                Customer customer = spread_Sheet.Rows[i].Tag as Customer;
                if (customer != null)
                {
                    customerList.Add(customer);
                }
            }
            return customerList;
        }


        #region - イベントメソッド -
        /// <summary>
        /// スプレッド　ヘッダークリックでソート、削除列クリックで行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // A header click sorts by that column, except for the delete column.
            if (e.ColumnHeader)
            {
                if (e.Column != 4) //ソートすな
                {
                    //ソート
                    var asc = ((spread_Sheet.Cells[0, e.Column]).Tag == null || !(bool)(spread_Sheet.Cells[0, e.Column]).Tag);
                    // The sort covers only the data rows; padding rows stay below them.
                    spread_Sheet.SortRows(0, spreadLayout.DataRowCount, new FarPoint.Win.Spread.SortInfo[] { new FarPoint.Win.Spread.SortInfo(e.Column, asc) });
                    // The direction is stored in the Tag of cell row 0 of the column. null or
                    // false gives an ascending sort and stores true; true gives a descending sort
                    // and stores false, so each click toggles the order.
                    spread_Sheet.Cells[0, e.Column].Tag = asc;
                }
            }
            else
            {
                // Only clicks in column 4 on a data row count. Example: with DataRowCount 3, rows
                // 0 to 2 delete and clicks on rows below them are ignored.
                if (spreadLayout.DataRowCount - 1 >= e.Row && !e.ColumnHeader && e.Column == 4)
                {
                    // The row is removed first, then the count is lowered and the layout and the
                    // buttons are refreshed, so the total label matches the grid.
                    spread_Sheet.Rows[e.Row].Remove();
                    spreadLayout.DataRowCount--;
                    spreadLayout.OnLayout();
                    SetControl();
                }
            }

        }

        /// <summary>
        /// 顧客の選択ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customerSelectButton_Click(object sender, EventArgs e)
        {
            // Without permission 12 the user gets a warning and the grid is left as it is.
            if (!ResourceManager.CurrentUser.AuthorizeFlag.IsAble(12))
            {
                MessageForm.ShowWarning("『顧客の選択』権限がありません");
                return;
            }
         
            // BeginInitialize and EndInitialize are paired, and EndInitialize runs in finally so
            // it happens even if the dialog throws.
            BeginInitialize();

            try
            {
                // The dialog receives the current list, and on a Selected result its CustomerList
                // replaces the whole grid through SetDMList.
                CustomerInfoForm cif = new CustomerInfoForm(CustomerInfoForm.PanelMode.Easy, CustomerInfoForm.FormMode.DMSelect, GetCustomerList());
                cif.ShowDialog();
                // The DM option state is refreshed after the dialog closes, whatever the result.
                this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                // 選択中止の場合
                if (cif.Result != DetailResult.Selected)
                {
                    // A cancelled selection leaves the grid unchanged.
                    return;
                }
               
                SetDMList(cif.CustomerList);
            }
            finally
            {
                EndInitialize();
            }
        }



        /// <summary>
        /// クリアボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Has the same effect as SetDMList(null) plus a SetControl call, which sets the total
            // label to 0 and disables the action buttons.
            this.spread_Sheet.RowCount = 0;
            this.spreadLayout.DataRowCount = 0;
            spreadLayout.OnLayout();
            SetControl();

        }
        /// <summary>
        /// ラベルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelAddressPrintButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();

            try
            {
                // The dialog receives a new list built from the grid at this moment.
                LabelPrintForm lpf = new LabelPrintForm(GetCustomerList());
                lpf.ShowDialog();
                // The DM option state is read again after each dialog closes, as in the other
                // button handlers.
                this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
            }
            finally
            {
                EndInitialize();
            }

        }

        /// <summary>
        /// 葉書ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void postCardAddressPrintButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();

            try
            {
                // Like the label print button, this passes a list built from the current grid
                // rows.
                PostCardPrintForm ppf = new PostCardPrintForm(GetCustomerList());
                ppf.ShowDialog();
                this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// csvボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csvButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try
            {
                // The export dialog gets the same row-order list as the print dialogs.
                CSVForm csvForm = new CSVForm(GetCustomerList());
                csvForm.ShowDialog();
                // Unlike the other dialogs, this refreshes the export option on the CSV button
                // instead of the DM title.
                this.csvButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally
            {
                EndInitialize();
            }
        
        }

        /// <summary>
        /// メール送信ボタン押下
        /// </summary>　
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mailButton_Click(object sender, EventArgs e)
        {

            BeginInitialize();

            try
            {
                // The first argument is passed as null; the recipients are the current grid
                // customers.
                MailSendForm msf = new MailSendForm(null, GetCustomerList());
                msf.ShowDialog();
                this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// DM履歴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DMHistoryButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();

            try
            {
                // Opens the history view for all DM kinds; it does not use the grid contents.
                DMHistorySearchForm dsf = new DMHistorySearchForm(DMHistorySearchForm.DMKindType.All);
                dsf.ShowDialog();
                this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }


        /// <summary>
        /// メニューイベント
        /// </summary>
        private void defaultMenu1_MenuClick(object sender, Client.ComponentModel.MenuClickEventArgs e)
        {
            // Only the menu id "CL" is handled, and it closes the form; any other id is ignored.
            if (e.Id == "CL")
            {
                Close();
            }
        }
        #endregion

        #region コンポーネント初期化

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor runs it before Initialize, so DesignSpread later
        /// overrides some of the grid settings made here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMTargetSearchForm));
            this.frame = new Cloud.SalonFactory.Client.Controls.Frame();
            this.DMHistoryButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.totalCountLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.customerSelectButton = new Cloud.SalonFactory.Client.Controls.SearchImageButton();
            this.clearButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.spread = new FarPoint.Win.Spread.FpSpread();
            this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.buttonFrame = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.csvButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.mailButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.postCardAddressPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.labelAddressPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).BeginInit();
            this.frame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DMHistoryButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSelectButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFrame)).BeginInit();
            this.buttonFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csvButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postCardAddressPrintButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAddressPrintButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame
            // 
            this.frame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame.BackColor = System.Drawing.Color.White;
            this.frame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame.BackgroundImage")));
            this.frame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame.Controls.Add(this.DMHistoryButton);
            this.frame.Controls.Add(this.totalCountLabel);
            this.frame.Controls.Add(this.label1);
            this.frame.Controls.Add(this.customerSelectButton);
            this.frame.Controls.Add(this.clearButton);
            this.frame.Controls.Add(this.title1);
            this.frame.Controls.Add(this.spread);
            this.frame.Controls.Add(this.buttonFrame);
            this.frame.Location = new System.Drawing.Point(10, 86);
            this.frame.Name = "frame";
            this.frame.Size = new System.Drawing.Size(752, 498);
            this.frame.TabIndex = 1;
            // 
            // DMHistoryButton
            // 
            this.DMHistoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DMHistoryButton.ForeImage = null;
            this.DMHistoryButton.Location = new System.Drawing.Point(594, 424);
            this.DMHistoryButton.Name = "DMHistoryButton";
            this.DMHistoryButton.Size = new System.Drawing.Size(130, 32);
            this.DMHistoryButton.TabIndex = 6;
            this.DMHistoryButton.Text = "ＤＭ履歴";
            this.DMHistoryButton.Click += new System.EventHandler(this.DMHistoryButton_Click);
            // 
            // totalCountLabel
            // 
            this.totalCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.totalCountLabel.Location = new System.Drawing.Point(599, 387);
            this.totalCountLabel.Name = "totalCountLabel";
            this.totalCountLabel.Size = new System.Drawing.Size(126, 12);
            this.totalCountLabel.TabIndex = 4;
            this.totalCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(518, 387);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "選択顧客数";
            // 
            // customerSelectButton
            // 
            this.customerSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customerSelectButton.ForeImage = null;
            this.customerSelectButton.Location = new System.Drawing.Point(564, 27);
            this.customerSelectButton.Name = "customerSelectButton";
            this.customerSelectButton.Size = new System.Drawing.Size(160, 32);
            this.customerSelectButton.Space = 32;
            this.customerSelectButton.TabIndex = 1;
            this.customerSelectButton.Text = "顧客の選択";
            this.customerSelectButton.Click += new System.EventHandler(this.customerSelectButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.ForeImage = null;
            this.clearButton.Location = new System.Drawing.Point(471, 27);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(90, 32);
            this.clearButton.TabIndex = 0;
            this.clearButton.Text = "クリア";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(178, 37);
            this.title1.TabIndex = 10;
            this.title1.TabStop = false;
            this.title1.Text = "ＤＭ対象者一覧";
            this.title1.TitleImage =global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // spread
            // 
            this.spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.Location = new System.Drawing.Point(30, 66);
            this.spread.Name = "spread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.Size = new System.Drawing.Size(691, 315);
            this.spread.TabIndex = 2;
            // 
            // spread_Sheet
            // 
            this.spread_Sheet.Reset();
            this.spread_Sheet.SheetName = "Sheet1";
            // 
            // buttonFrame
            // 
            this.buttonFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFrame.BackColor = System.Drawing.Color.White;
            this.buttonFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonFrame.BackgroundImage")));
            this.buttonFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFrame.Controls.Add(this.csvButton);
            this.buttonFrame.Controls.Add(this.mailButton);
            this.buttonFrame.Controls.Add(this.postCardAddressPrintButton);
            this.buttonFrame.Controls.Add(this.labelAddressPrintButton);
            this.buttonFrame.Location = new System.Drawing.Point(23, 411);
            this.buttonFrame.Name = "buttonFrame";
            this.buttonFrame.Size = new System.Drawing.Size(570, 59);
            this.buttonFrame.TabIndex = 5;
            // 
            // csvButton
            // 
            this.csvButton.ForeImage = null;
            this.csvButton.IsAvailable = false;
            this.csvButton.Location = new System.Drawing.Point(286, 13);
            this.csvButton.Name = "csvButton";
            this.csvButton.Size = new System.Drawing.Size(130, 32);
            this.csvButton.Space = 6;
            this.csvButton.TabIndex = 2;
            this.csvButton.Text = "CSVファイル出力";
            this.csvButton.Click += new System.EventHandler(this.csvButton_Click);
            // 
            // mailButton
            // 
            this.mailButton.ForeImage = null;
            this.mailButton.Location = new System.Drawing.Point(419, 13);
            this.mailButton.Name = "mailButton";
            this.mailButton.Size = new System.Drawing.Size(130, 32);
            this.mailButton.TabIndex = 3;
            this.mailButton.Text = "メール送信";
            this.mailButton.Click += new System.EventHandler(this.mailButton_Click);
            // 
            // postCardAddressPrintButton
            // 
            this.postCardAddressPrintButton.ForeImage = null;
            this.postCardAddressPrintButton.Location = new System.Drawing.Point(153, 13);
            this.postCardAddressPrintButton.Name = "postCardAddressPrintButton";
            this.postCardAddressPrintButton.Size = new System.Drawing.Size(130, 32);
            this.postCardAddressPrintButton.TabIndex = 1;
            this.postCardAddressPrintButton.Text = "はがき宛名印刷";
            this.postCardAddressPrintButton.Click += new System.EventHandler(this.postCardAddressPrintButton_Click);
            // 
            // labelAddressPrintButton
            // 
            this.labelAddressPrintButton.ForeImage = null;
            this.labelAddressPrintButton.Location = new System.Drawing.Point(20, 13);
            this.labelAddressPrintButton.Name = "labelAddressPrintButton";
            this.labelAddressPrintButton.Size = new System.Drawing.Size(130, 32);
            this.labelAddressPrintButton.TabIndex = 0;
            this.labelAddressPrintButton.Text = "宛名ラベル印刷";
            this.labelAddressPrintButton.Click += new System.EventHandler(this.labelAddressPrintButton_Click);
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(772, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // DMTargetSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 596);
            this.Controls.Add(this.defaultMenu1);
            this.Controls.Add(this.frame);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "DMTargetSearchForm";
            this.Text = "DMTargetSearchForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame)).EndInit();
            this.frame.ResumeLayout(false);
            this.frame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DMHistoryButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSelectButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFrame)).EndInit();
            this.buttonFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.csvButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postCardAddressPrintButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAddressPrintButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
    }
}
