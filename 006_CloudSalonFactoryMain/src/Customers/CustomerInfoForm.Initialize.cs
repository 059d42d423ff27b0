/*
 * Sets up and resets the customer search and selection form. Initialize builds the spreads, check
 * lists, input limits and default filter values, then adapts the layout to the form mode:
 * selection modes hide the edit buttons, and the multi-pick and DM modes also show the
 * chosen-customer list. The sort order lives in ResourceManager.UserConfig.CustomerSearch.Sort;
 * OrderChange edits that list for one header column and then calls OrderShow, which redraws every
 * customer header from it. ConditionClear returns the filter controls to blank values, the tab
 * handler moves the single condition panel into whichever tab is opening, and
 * DesignConditionSpread lays out the six-column condition list and creates the cell layout that
 * Initialize runs later.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Control = System.Windows.Forms.Control;
using RenderStyle = FarPoint.Win.RenderStyle;
using ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle;

#endregion

namespace Cloud.SalonFactory.Main.Customers
{
    /// <summary>
    /// 顧客情報フォーム
    /// </summary>
    public partial class CustomerInfoForm : SalonFactoryFormBase
    {
        #region Methods

        #region Initializeメソッド

        /// <summary>
        /// Runs the whole first-time setup inside SuspendLayout. The order matters: the spreads
        /// must be designed before OrderShow reads the customer header tags, and the cell layouts
        /// created by the Design methods are laid out further down.
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            // Select, MultiSelect, DMSelect and DMOnlyEMailSelect are the four selection modes,
            // and every other mode, Edit included, takes the search caption. The same four-mode
            // test recurs below for the active-kind default and the menu bar.
            if (formMode.Equals(FormMode.Select)
             || formMode.Equals(FormMode.MultiSelect)
             || formMode.Equals(FormMode.DMSelect)
             || formMode.Equals(FormMode.DMOnlyEMailSelect))
            {
                // 検索時
                this.Text = "顧客の選択";
            }
            else
            {
                // 更新時
                this.Text = "顧客の検索";
            }
            // The caption is set first because InitializeForm receives it as its argument.
            this.InitializeForm(this.Text);

            // スプレッドを初期化
            InitializeSpread(conditionSpread);
            InitializeSpread(conditionArrangeSpread);
            InitializeSpread(customerSpread);

            // Each Design method needs its spread already passed through InitializeSpread.
            // DesignConditionSpread also creates conditionCellLayout, whose OnLayout runs near the
            // end of this method.
            this.DesignConditionSpread();
            this.DesignConditionArrangeSpread();
            this.DesignCustomerSpread();

            // チェック可能スプレッドを設定
            if (this.formMode.Equals(FormMode.MultiSelect)
             || this.formMode.Equals(FormMode.DMSelect)
             || this.formMode.Equals(FormMode.DMOnlyEMailSelect))
            {
                // Only MultiSelect, DMSelect and DMOnlyEMailSelect get a designed choice spread;
                // plain Select skips it, matching the hidden choice panel further down.
                InitializeSpread(choiceSpread);
                this.DesignChoiceSpread(); 
            }

            // IsAvailable follows the system option, while Enabled (set just below) follows the
            // current user's export flag, so the button needs both to be usable.
            exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();

            // DMの使用可否を設定
            bool isDm = ResourceManager.Option.IsDMAvailable();
            // The three stored-condition buttons and title6 follow the same DM option check that
            // later enables or disables the DM panel.
            conditionSaveButton.IsAvailable = isDm;
            conditionOverwriteButton.IsAvailable = isDm;
            conditionLoadButton.IsAvailable = isDm;
            title6.IsAvailable = isDm;

            // 書き出し権限を設定
            exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(1);

            NewCustomerSpread();

            // チェックリスト
            this.addressKindCheckedList.ClearChecked();
            // Each check list is filled from the common-name kind given by its code, and the codes
            // are passed as they stand.
            this.ageCheckedList.SetKind(new CommonNameKind("AG"));
            this.workCheckedList.SetKind(new CommonNameKind("WK"));
            this.marriageCheckedList.SetKind(new CommonNameKind("MA"));
            this.hobbyCheckedList.SetKind(new CommonNameKind("HO"));
            this.motiveCheckedList.SetKind(new CommonNameKind("MO"));
            this.personalityCheckedList.SetKind(new CommonNameKind("PS"));
            // The charge list is filled from employees rather than a common-name kind, as
            // slipChargeCheckedList is further down.
            this.chargeCheckedList.SetEmployeeList();
            this.free1CheckedList.SetKind(new CommonNameKind("F1"));
            this.free2CheckedList.SetKind(new CommonNameKind("F2"));
            this.free3CheckedList.SetKind(new CommonNameKind("F3"));
            this.free4CheckedList.SetKind(new CommonNameKind("F4"));
            this.free5CheckedList.SetKind(new CommonNameKind("F5"));

            // 自由項目ラベル
            free1Label.Text = commonNameDao.GetFreeItem1Name();
            free2Label.Text = commonNameDao.GetFreeItem2Name();
            free3Label.Text = commonNameDao.GetFreeItem3Name();
            free4Label.Text = commonNameDao.GetFreeItem4Name();
            free5Label.Text = commonNameDao.GetFreeItem5Name();

            // The commonNameDao calls above are checked once here. If CheckInitializeError reports
            // a problem, Initialize returns at once, and none of the DM lists, defaults or layout
            // changes below are applied.
            if (CheckInitializeError(commonNameDao))
            {
                return;
            }

            // BsDM
            this.dmKindCheckedList.SetDMList();
            this.menuTreeViewCheckControl.SetMenuList();
            this.slipChargeCheckedList.SetEmployeeList();

            // ガイダンス
            this.customerRegKindExControl.SetKind(CustomerRegKindEx.Normal);
            // Codes and phone numbers accept half-width input only, while the four address-name
            // boxes and the remark box accept full-width input only.
            this.customerCodeTextBox.LimitType = LimitType.HalfSizeOnly;
            this.memberCodeTextBox.LimitType = LimitType.HalfSizeOnly;
            this.telTextBox.LimitType = LimitType.HalfSizeOnly;
            this.cellularTextBox.LimitType = LimitType.HalfSizeOnly;
            this.addressName1TextBox.LimitType = LimitType.FullWidthOnly;
            this.addressName2TextBox.LimitType = LimitType.FullWidthOnly;         
            this.addressName3TextBox.LimitType = LimitType.FullWidthOnly;
            this.addressName4TextBox.LimitType = LimitType.FullWidthOnly;
            // In the four selection modes the active-kind filter starts at Active; in every other
            // mode it starts at None.
            this.activeKindExControl.SetKind(formMode.Equals(FormMode.Select)
                                          || formMode.Equals(FormMode.MultiSelect)
                                          || formMode.Equals(FormMode.DMSelect) 
                                          || formMode.Equals(FormMode.DMOnlyEMailSelect)
                                                ? ActiveKindEx.Active : ActiveKindEx.None);
            // DMSelect and DMOnlyEMailSelect both start the mail DM filter at Able, but only
            // DMSelect also starts the post DM filter at Able. All other modes leave both filters
            // at None.
            this.dmMailKindExControl.SetKind(formMode.Equals(FormMode.DMSelect) 
                                          || formMode.Equals(FormMode.DMOnlyEMailSelect)
                                                 ? DMSendKindEx.Able : DMSendKindEx.None);
            this.dmPostKindExControl.SetKind(formMode.Equals(FormMode.DMSelect)
                                                ? DMSendKindEx.Able : DMSendKindEx.None);
            this.attentionKindExControl.SetKind(AttentionKindEx.None);
            this.remarkTextBox.LimitType = LimitType.FullWidthOnly;
            // Row 0, column 5 is the delete-image column defined in DesignConditionSpread, so the
            // first row's delete button starts disabled. ConditionClear repeats this call.
            this.conditionSpread.CellButton.SetButtonEnabled(0, 5, SpreadCellButton.ButtonType.Delete, false);

            // フォーム終了時の条件を初期化
            this.sexKindExControl.SetKindNone();
            // The birth range is emptied. The firstInBs and lastInBs ranges are set to today but
            // stay switched off until their enable panels are ticked.
            this.birthMultiDateRangeControl.SetEmpty();
            this.firstInBsDateRangeControl.SetToday();
            this.firstInBsDateEnablePanel.Checked = false;
            this.lastInBsDateRangeControl.SetToday();
            this.lastInBsDateEnablePanel.Checked = false;
            this.instateCountNumericEnablePanel.Checked = false;
            this.totalPriceNumericEnablePanel.Checked = false;

            // メニューバー
            this.copyButton.Enabled = false;
            // Copy, update and choose start disabled in every mode.
            this.updateButton.Enabled = false;
            this.chooseButton.Enabled = false;

            // 詳細条件
            this.ageM357Numeric2.Value = DateTime.Today.Year;
            this.ageM357EnablePanel.Checked = false;
            this.ageC13Numeric2.Value = DateUtil.GetNendoOver6(DateTime.Today);
            this.ageC13EnablePanel.Checked = false;
            this.comingOfAgeNumeric2.Value = DateUtil.GetNendoUnder4(DateTime.Today);
            this.comingOfAgeEnablePanel.Checked = false;
            this.entranceNumeric2.Value = DateUtil.GetNendoOver6(DateTime.Today);
            this.graduationNumeric2.Value = DateUtil.GetNendoUnder6(DateTime.Today);

            // 日付範囲（来店日）
            this.termDateRangeControl.SetToday();
            this.termDateEnablePanel.Checked = false;

            // 数値範囲
            this.termReserveCountNumericEnablePanel.Checked = false;
            this.termInstateCountNumericEnablePanel.Checked = false;
            this.termAveragePriceNumericEnablePanel.Checked = false;
            this.termTotalPriceNumericEnablePanel.Checked = false;

            // 前回選択していたタブに戻す
            this.customerITabControl.ActiveIndex = (int)this.panelMode;

            // 顧客選択時のみ選択顧客情報リストを表示
            if (formMode.Equals(FormMode.MultiSelect)
             || formMode.Equals(FormMode.DMSelect)
             || formMode.Equals(FormMode.DMOnlyEMailSelect))
            {
                // The choice list is filled before its cell layout runs, so the layout works on
                // the loaded rows.
                this.SetChoiceList();

                choiceCellLayout.OnLayout();
            }
            else
            {
                // Without a choice list, the select-all and clear buttons are hidden. The customer
                // panel then widens by the choice panel's width to take over the freed space.
                this.selectAllButton.Visible = false;
                this.selectClearButton.Visible = false;

                this.choicePanel.Visible = false;
                this.customerPanel.Width += this.choicePanel.Width;
            }

            // 選択はメニューバーなし
            if (formMode.Equals(FormMode.Select)
             || formMode.Equals(FormMode.MultiSelect)
             || formMode.Equals(FormMode.DMSelect) 
             || formMode.Equals(FormMode.DMOnlyEMailSelect))
            {
                this.newButton.Visible = false;
                this.copyButton.Visible = false;
                this.updateButton.Visible = false;
                // The condition buttons shift right by the hidden buttons' widths plus 16 for the
                // gaps. For example, three 75-wide buttons give 75+75+75+4+4+8 = 241.
                int jog = this.newButton.Width + this.copyButton.Width + this.updateButton.Width + 4 + 4 + 8;
                this.conditionSaveButton.Location = new Point(this.conditionSaveButton.Location.X + jog, this.conditionSaveButton.Location.Y);
                this.conditionOverwriteButton.Location = new Point(this.conditionOverwriteButton.Location.X + jog, this.conditionOverwriteButton.Location.Y);
                this.conditionLoadButton.Location = new Point(this.conditionLoadButton.Location.X + jog, this.conditionLoadButton.Location.Y);                
                // Selection modes add an Edit menu but leave it disabled.
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Edit);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Edit, false);
            }

            // 配信タブ用ラベルを親コントロールへ再設定（順序による見切れ防止）
            this.dmLabel.Parent = this.dmTabPanel;

            // 配信利用可
            if (ResourceManager.Option.IsDMAvailable())
            {
                // With DM available, the notice label is hidden. Otherwise the DM panel is
                // disabled and the label is shown and brought to the front, so the disabled panel
                // cannot cover it.
                this.dmPanel.Enabled = true;
                this.dmLabel.Visible = false;
            }
            // 配信利用不可
            else
            {
                this.dmPanel.Enabled = false;
                this.dmLabel.Visible = true;
                this.dmLabel.BringToFront();
            }

            // 値がなくなると更新できないように
            conditionOverwriteButton.Enabled = false;

            // 条件リストのレイアウト設定
            this.conditionCellLayout.OnLayout();

            // 条件整理リストのレイアウト設定
            this.conditionArrangeCellLayout.OnLayout();

            // Each Initialize starts with an empty list of selected customer rows.
            this.customerSelectedRows = new List<int>();


            // OrderShow must run after DesignCustomerSpread has stored the header tags. It also
            // replaces a null saved sort list with an empty one, which OrderChange depends on
            // because it reads the list without a null check.
            this.OrderShow();

            // 編集モード以外は書き出しボタンを非表示にする
            if (!formMode.Equals(FormMode.Edit))
            {
                // Outside Edit mode, the export button is hidden and panel2 grows by that button's
                // width plus 4 to fill its place.
                this.exportButton.Visible = false;
                this.panel2.Size = new Size
                    (
                        this.panel2.Width + exportButton.Width + 4,
                        this.panel2.Height
                    ); 
            }


            // ResumeLayout(false) skips an immediate layout, so the single PerformLayout call lays
            // out everything changed above at once.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region OnLoad

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load handling runs before these control changes.
            base.OnLoad(e);

            // イベント通知モードに切り替え
            customerITabControl.SetEventMode();

            // These changes run while the tab control is in event mode, set just above, and it
            // returns to normal mode right after them. Selecting the top include flag here gives
            // the address-kind list the same state ConditionClear later restores.
            this.addressKindCheckedList.SelectIncludeFlagsTop();

            this.birthMultiDateRangeControl.ButtonVisible = true;
            this.firstInBsDateRangeControl.ButtonVisible = true;
            this.lastInBsDateRangeControl.ButtonVisible = true;

            // 通常モードに戻す
            customerITabControl.SetNormalMode();
        }

        #endregion

        #region ConditionClear条件クリアメソッド

        /// <summary>
        /// 条件を初期化します。
        /// </summary>
        private void ConditionClear()
        {
            // Resets every search condition to blank or None and empties the condition list. The
            // registration kind is set to None here but restored to Normal at the end, so Normal
            // is its final value.
            this.customerRegKindExControl.SetKind(CustomerRegKindEx.None);
            this.customerCodeTextBox.Text = "";
            this.memberCodeTextBox.Text = "";
            // Name, e-mail and address-number controls are cleared by passing newly created empty
            // value objects.
            this.kanaNameControl.SetName(new Name());
            this.nameControl.SetName(new Name());
            this.sexKindExControl.SetKindNone();
            // Unlike Initialize, the date and numeric ranges are emptied with Clear rather than
            // set to today.
            this.birthMultiDateRangeControl.Clear();
            this.ageCheckedList.NoCheck();
            this.telTextBox.Text = "";
            this.cellularTextBox.Text = "";
            this.emailControl.SetMail(new Mail());
            this.dmMailKindExControl.SetKind(DMSendKindEx.None);
            this.dmPostKindExControl.SetKind(DMSendKindEx.None);
            this.introducerKanaNameControl.SetName(new Name());
            this.addressNumberControl.SetAddressNumber(new AddressNumber());
            this.addressKindCheckedList.ClearChecked();
            // The address-kind list is cleared and then its top include flag is selected again,
            // leaving it as OnLoad sets it.
            this.addressKindCheckedList.SelectIncludeFlagsTop();
            this.addressName1TextBox.Text = "";
            this.addressName2TextBox.Text = "";
            this.addressName3TextBox.Text = "";
            this.addressName4TextBox.Text = "";
            this.workCheckedList.NoCheck();
            this.marriageCheckedList.NoCheck();
            this.hobbyCheckedList.NoCheck();
            this.motiveCheckedList.NoCheck();
            this.personalityCheckedList.NoCheck();
            this.free1CheckedList.NoCheck();
            this.free2CheckedList.NoCheck();
            this.free3CheckedList.NoCheck();
            this.free4CheckedList.NoCheck();
            this.free5CheckedList.NoCheck();
            this.chargeCheckedList.NoCheck();
            this.firstInBsDateRangeControl.Clear();
            this.firstInBsDateEnablePanel.Checked = false;
            this.lastInBsDateRangeControl.Clear();
            this.lastInBsDateEnablePanel.Checked = false;
            this.instateCountNumericRangeControl.Clear();
            this.instateCountNumericEnablePanel.Checked = false;
            this.totalPriceNumericRangeControl.Clear();
            this.totalPriceNumericEnablePanel.Checked = false;
            // The active-kind filter returns to None in every mode, including the selection modes
            // where Initialize starts it at Active.
            this.activeKindExControl.SetKind(ActiveKindEx.None);
            this.attentionKindExControl.SetKind(AttentionKindEx.None);
            this.remarkTextBox.Text = "";
            this.birthMonthCheckControl.SetKindNone();
            // The year spinners get the same today-based values as in Initialize, with their
            // enable panels unchecked.
            this.ageM357Numeric2.Value = DateTime.Today.Year;
            this.ageM357EnablePanel.Checked = false;
            this.ageC13Numeric2.Value = DateUtil.GetNendoOver6(DateTime.Today);
            this.ageC13EnablePanel.Checked = false;
            this.comingOfAgeNumeric2.Value = DateUtil.GetNendoUnder4(DateTime.Today);
            this.comingOfAgeEnablePanel.Checked = false;
            this.entranceNumeric2.Value = DateUtil.GetNendoOver6(DateTime.Today);
            this.entranceGradeCheckControl.SetKindNone();
            this.graduationNumeric2.Value = DateUtil.GetNendoUnder6(DateTime.Today);
            this.graduationGradeCheckControl.SetKindNone();
            this.termDateRangeControl.Clear();
            this.termDateEnablePanel.Checked = false;
            this.termReserveCountNumericRangeControl.Clear();
            this.termReserveCountNumericEnablePanel.Checked = false;
            this.termInstateCountNumericRangeControl.Clear();
            this.termInstateCountNumericEnablePanel.Checked = false;
            this.termAveragePriceNumericRangeControl.Clear();
            this.termAveragePriceNumericEnablePanel.Checked = false;
            this.termTotalPriceNumericRangeControl.Clear();
            this.termTotalPriceNumericEnablePanel.Checked = false;
            this.dmKindCheckedList.NoCheck();
            this.menuTreeViewCheckControl.NoCheck();
            this.slipChargeCheckedList.NoCheck();
            // Setting RowCount to 0 drops all condition rows, and the row-0 delete button is then
            // disabled again, as in Initialize.
            this.conditionSpread_Sheet.RowCount = 0;
            this.customerRegKindExControl.SetKind(CustomerRegKindEx.Normal);
            this.conditionSpread.CellButton.SetButtonEnabled(0, 5, SpreadCellButton.ButtonType.Delete, false);
        }

        #endregion

        #region customerITabControl_PanelIndexChanging タブの画面移動イベント

        /// <summary>
        /// Moves the one shared conditionPanel into the tab panel about to open, so the same filter
        /// controls appear under the basic, detail, BS and DM tabs. This happens during the
        /// Changing event, before the next panel is shown.
        /// </summary>
        private void customerITabControl_PanelIndexChanging(object sender, PanelChangeEventArgs e)
        {
            if (e.NextIndex == 0)
            {
                // 基本
                this.conditionPanel.Parent = this.basicTabPanel;
            }
            else if (e.NextIndex == 1)
            {
                // 詳細
                this.conditionPanel.Parent = this.detailTabPanel;
            }
            else if (e.NextIndex == 2)
            {
                // BS
                this.conditionPanel.Parent = this.slipTabPanel;
            }
            else if (e.NextIndex == 3)
            {
                // 配信
                this.conditionPanel.Parent = this.dmTabPanel;
            }
            else if (e.NextIndex == 4)
            {
                // 条件タブに変更となったときは、条件整理パネルの値を設定する
                CopyConditions();
                // Index 4 is the condition tab: CopyConditions fills the arrange panel first, and
                // then page 1 of pageControl1 is shown. Any other index leaves the panel where it
                // is.
                pageControl1.SelectedPageNumber = 1;
            }
        }

        #endregion

        /// <summary>
        /// 並び順変更
        /// </summary>
        /// <param name="column"></param>
        private void OrderChange(int column)
        {
            // 変更前の情報を取得
            object[] objBEFORE = (object[])customerSpread_Sheet.ColumnHeader.Cells[0, column].Tag;
            // A customer header tag is an object array. Element 0 is the plain header text that
            // OrderShow uses, and element 2 is a HashtableList keyed by sort column names with
            // SortKind values.
            HashtableList listBEFORE = (HashtableList)objBEFORE[2];

            // A column with no sort keys has nothing to sort, so the click is ignored.
            if(listBEFORE.Count == 0)
            {
                return;
            }

            // 変更前の並替指定を取得
            SortKind kindBEFORE = (SortKind)listBEFORE.GetValue(0);

            // 変更を加える
            SortKind kindAFTER = SortKind.GetNextKind(kindBEFORE);

            // 並び順情報リスト
            IList<UserConfig._CustomerSearch._Sort> orderList = ResourceManager.UserConfig.CustomerSearch.Sort;

            //削除はあとで処理
            foreach (string colName in listBEFORE.Keys)
            {
                // Each key of the clicked column is looked up by ColName in the saved sort list,
                // and kindCount stays -1 when the key is absent.
                int kindCount = -1;
                foreach (UserConfig._CustomerSearch._Sort uc_Sort in orderList)
                {
                    if (uc_Sort.ColName == colName)
                    {
                        kindCount = orderList.IndexOf(uc_Sort);
                        break;
                    }
                }
                // A null result from GetNextKind means removal: the saved entry is deleted and the
                // column's value is cleared. Otherwise an existing entry takes the new kind in
                // place and keeps its priority, while a missing one is appended and so ranks after
                // all existing entries.
                if (kindAFTER == null)       //削除
                {
                    if (kindCount > -1)
                    {
                        orderList.RemoveAt(kindCount);
                        listBEFORE[colName] = null;
                    }
                }
                else
                {
                    if (kindCount > -1)      //編集
                    {
                        orderList[kindCount].Kind = kindAFTER.Kind;
                    }
                    else                     //新規追加
                    {
                        orderList.Add(new UserConfig._CustomerSearch._Sort(colName, kindAFTER.Kind));
                    }
                }
            }

            // OrderShow redraws the header numbers from the edited list. The search reruns only
            // when one has already been made, so the results follow the new order.
            this.OrderShow();
            if (searched == true)
            {
                Search();
            }
        }


        /// <summary>
        /// Rebuilds the sort marks in customerSpread's headers from the saved list. First every
        /// header goes back to its plain text, then each saved entry appends its priority number to
        /// row 1 of the matching column, and finally each marked column's row-0 text shows those
        /// numbers and the sort mark.
        /// </summary>
        private void OrderShow()
        {
            // 並び順情報リスト
            IList<UserConfig._CustomerSearch._Sort> orderList = ResourceManager.UserConfig.CustomerSearch.Sort;
            // A missing list is replaced with an empty one in the user config itself, so later
            // readers such as OrderChange always find a list.
            if (orderList == null)
            {
                ResourceManager.UserConfig.CustomerSearch.Sort = new List<UserConfig._CustomerSearch._Sort>();
                orderList = ResourceManager.UserConfig.CustomerSearch.Sort;
            }

            // 並び順を初期化
            for (int col = 0; col < customerSpread_Sheet.ColumnCount; col++)
            {
                // Row 1 of the header collects the priority numbers as a comma-ended string, so it
                // is reset to empty first.
                object[] objB = (object[])customerSpread_Sheet.ColumnHeader.Cells[0, col].Tag;
                customerSpread_Sheet.ColumnHeader.Cells[0, col].Value = objB[0];
                customerSpread_Sheet.ColumnHeader.Cells[1, col].Value = "";
            }

            // 並び順 対象項目にマーク設定
            int colCount = 1;
            // colCount counts matches in saved-list order starting at 1: the first saved entry
            // that matches a column key gets 1, the next gets 2, and so on. Column 0 is never
            // searched.
            foreach (UserConfig._CustomerSearch._Sort uc_Sort in orderList)
            {
                for (int col = 1; col < customerSpread_Sheet.ColumnCount; col++)
                {
                    object[] objB = (object[])customerSpread_Sheet.ColumnHeader.Cells[0, col].Tag;
                    foreach (string key in ((HashtableList)objB[2]).Keys)
                    {
                        if (key.Equals(uc_Sort.ColName))
                        {
                            Cell cell = customerSpread_Sheet.ColumnHeader.Cells[1, col];
                            cell.Value += colCount + ",";

                            ((HashtableList)objB[2])[key] = uc_Sort.SortKind;
                            ++colCount;
                            break;
                        }
                    }
                    customerSpread_Sheet.ColumnHeader.Cells[0, col].Tag = objB;
                }
            }

            // 並び順 対象項目を再表示
            for (int col = 1; col < customerSpread_Sheet.ColumnCount; col++)
            {
                object[] objB = (object[])customerSpread_Sheet.ColumnHeader.Cells[0, col].Tag;
                // Trace: if row 1 holds "1,", the trailing comma is removed and the header becomes
                // its text plus "  (1)" and the mark of the first SortKind in its list. Two
                // matched keys give "(1,2)".
                if (customerSpread_Sheet.ColumnHeader.Cells[1, col].Value != null)
                {
                    string beforeStr = customerSpread_Sheet.ColumnHeader.Cells[1, col].Value.ToString();
                    if (beforeStr != "")
                    {
                        beforeStr = beforeStr.Remove(beforeStr.Length - 1, 1);
                        SortKind kind = (SortKind)((HashtableList)objB[2]).GetValue(0);

                        customerSpread_Sheet.ColumnHeader.Cells[0, col].Value = objB[0] + "  (" + beforeStr + ")" + kind.Mark;
                    }
                }
            }
        }

        #region DesignConditionSpreadメソッド

        /// <summary>
        /// 条件一覧のデザイン
        /// </summary>
        private void DesignConditionSpread()
        {
            // The tip appearance is filled in below and then assigned as the spread's text-tip
            // style.
            TipAppearance tipAppearance = new TipAppearance();

            // スプレッド本体
            conditionSpread.About = "2.5.2012.2005";
            conditionSpread.AccessibleDescription = "conditionSpread, Sheet1";
            conditionSpread.BackColor = Color.White;
            conditionSpread.Name = "conditionSpread";
            conditionSpread.RightToLeft = RightToLeft.No;
            // The sheet is attached to the spread before its columns are defined.
            conditionSpread.Sheets.AddRange(new SheetView[] { conditionSpread_Sheet });
            conditionSpread.TabIndex = 20;
            tipAppearance.BackColor = SystemColors.Info;
            tipAppearance.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            tipAppearance.ForeColor = SystemColors.InfoText;
            conditionSpread.TextTipAppearance = tipAppearance;
            // Single and double clicks on condition rows are routed to this form's handlers.
            conditionSpread.CellClick += new CellClickEventHandler(conditionSpread_CellClick);
            conditionSpread.CellDoubleClick += new CellClickEventHandler(conditionSpread_CellDoubleClick);

            // シート
            conditionSpread_Sheet.SheetName = "Sheet1";
            // The sheet uses R1C1 while it is being built and is switched to A1 at the end.
            conditionSpread_Sheet.ReferenceStyle = ReferenceStyle.R1C1;
            // Six columns: 0 to 2 are hidden and hold the control name, condition type and
            // condition value; 3 and 4 are the visible, locked item and content columns; 5 shows
            // the delete image.
            conditionSpread_Sheet.ColumnCount = 6;
            conditionSpread_Sheet.RowCount = 0;
            conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "コントロール名";
            conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "条件";
            conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "条件項目";
            conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "条件内容";

            // コントロール名 
            conditionSpread_Sheet.Columns.Get(0).Label = "コントロール名";
            conditionSpread_Sheet.Columns.Get(0).Visible = false;
            conditionSpread_Sheet.Columns.Get(0).CellType = SpreadCellTypeUtil.GetTextCellType();

            // コントロールタイプ
            conditionSpread_Sheet.Columns.Get(1).Label = "条件タイプ";
            conditionSpread_Sheet.Columns.Get(1).Visible = false;
            conditionSpread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType();

            // コントロールの値
            conditionSpread_Sheet.Columns.Get(2).Label = "条件";
            conditionSpread_Sheet.Columns.Get(2).Visible = false;
            conditionSpread_Sheet.Columns.Get(2).CellType = SpreadCellTypeUtil.GetTextCellType(5000);

            // 条件タイプ（画面表示用）
            conditionSpread_Sheet.Columns.Get(3).Label = "条件項目";
            conditionSpread_Sheet.Columns.Get(3).Width = 90;
            conditionSpread_Sheet.Columns.Get(3).CellType = SpreadCellTypeUtil.GetTextCellType();
            conditionSpread_Sheet.Columns.Get(3).Locked = true;

            // 条件の内容
            conditionSpread_Sheet.Columns.Get(4).HorizontalAlignment = CellHorizontalAlignment.Left;
            conditionSpread_Sheet.Columns.Get(4).Label = "条件内容";
            conditionSpread_Sheet.Columns.Get(4).CellType = SpreadCellTypeUtil.GetTextCellType(5000, true);
            conditionSpread_Sheet.Columns.Get(4).Width = 170;
            conditionSpread_Sheet.Columns.Get(4).Locked = true;

            // 削除列
            conditionSpread_Sheet.Columns.Get(5).Label = "削";
            conditionSpread_Sheet.Columns.Get(5).Width = 30;
            conditionSpread_Sheet.Columns.Get(5).Locked = true;
            conditionSpread_Sheet.Columns.Get(5).Resizable = false;
            // Column 5 uses a stretched image cell. Its row-0 button is the one that Initialize
            // and ConditionClear disable.
            ImageCellType imageOtherCellType = new ImageCellType();
            imageOtherCellType.Style = RenderStyle.Stretch;
            conditionSpread_Sheet.Columns.Get(5).CellType = imageOtherCellType;

            conditionSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            // The row header is hidden, so only columns 3 to 5 are visible.
            conditionSpread_Sheet.RowHeader.Visible = false;

            // 行の高さ
            conditionSpread_Sheet.Rows.Default.Height = 30;

            // 参照形式をA1形式に設定
            conditionSpread_Sheet.ReferenceStyle = ReferenceStyle.A1;

            conditionSpread.SetActiveViewport(0, 1, 0);

            // conditionCellLayout is created last, once the spread and sheet are complete.
            // Initialize later calls its OnLayout, so this method must run before that call.
            this.conditionCellLayout = new SpreadCellLayout(conditionSpread, new ConditionCellLayout());
        }

        #endregion

        #endregion
    }
}
