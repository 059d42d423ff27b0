/*
 * Runs the customer search for the customer list form and manages the condition grid that feeds
 * it. Each row of the condition grid holds a condition kind in column 1 and its text or extra data
 * in column 2. GetConditionsList turns these rows into WHERE, HAVING and optional TERM groups.
 * GetOrderList turns the user's saved sort settings into order expressions through GetOrder.
 * Search combines the two, fetches one page of customers through customerDao, fills the customer
 * grid, keeps a copy of the conditions and order it used, and updates both page controls.
 * ConditionDelete and the double-click handler map a condition row's control name back to its
 * input control, either to clear it or to switch tab and focus it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using FarPoint.Win.Spread;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;


namespace Cloud.SalonFactory.Main.Customers {
    /// <summary>
    /// 顧客検索・一覧の画面です。
    /// </summary>
    /// <remarks>
    /// 顧客検索・一覧の画面です。
    /// </remarks>
    public partial class CustomerInfoForm : SalonFactoryFormBase {
        /// <summary>
        /// Clears the one input control named by controlNameForDelete, a field set outside this
        /// method, and puts it back in its empty or default state. A name that matches no case
        /// leaves every control unchanged. Each range control is cleared together with its enable
        /// panel, so the emptied range is also switched off.
        /// </summary>
        private void ConditionDelete(object sender, EventArgs e) {
            switch (controlNameForDelete) {
                // 顧客
                case ("customerRegKindExControl"):
                    // Unlike the other kind controls here, registration kind resets to Normal, not
                    // to a None value.
                    customerRegKindExControl.SetKind(CustomerRegKindEx.Normal);
                    break;
                case ("customerCodeTextBox"):
                    // Plain text conditions are removed by setting the text to an empty string.
                    customerCodeTextBox.Text = "";
                    break;
                case ("memberCodeTextBox"):
                    memberCodeTextBox.Text = "";
                    break;
                case ("kanaNameControlSurname"):
                    // Name controls are split into surname and first-name sub-controls, and each
                    // half is cleared on its own. Deleting the surname condition therefore keeps
                    // any first-name text.
                    kanaNameControl.GetSubControl(NameControl.SubControls.Surname).Text = "";
                    break;
                case ("kanaNameControlFirstname"):
                    kanaNameControl.GetSubControl(NameControl.SubControls.Firstname).Text = "";
                    break;
                case ("nameControlSurname"):
                    nameControl.GetSubControl(NameControl.SubControls.Surname).Text = "";
                    break;
                case ("nameControlFirstname"):
                    nameControl.GetSubControl(NameControl.SubControls.Firstname).Text = "";
                    break;
                case ("sexKindExControl"):
                    // Sex and birth month use SetKindNone, while the DM, active and attention
                    // controls below use SetKind with their own None value.
                    sexKindExControl.SetKindNone();
                    break;
                case ("birthMultiDateRangeControl"):
                    birthMultiDateRangeControl.Clear();
                    break;
                case ("telTextBox"):
                    telTextBox.Text = "";
                    break;
                case ("cellularTextBox"):
                    cellularTextBox.Text = "";
                    break;
                case ("emailControlUser"):
                    // The email user and domain parts are separate conditions and are cleared one
                    // at a time, like the name halves.
                    emailControl.GetSubControl(MailControl.SubControls.User).Text = "";
                    break;
                case ("emailControlDomain"):
                    emailControl.GetSubControl(MailControl.SubControls.Domain).Text = "";
                    break;
                case ("dmMailKindExControl"):
                    dmMailKindExControl.SetKind(DMSendKindEx.None);
                    break;
                case ("dmPostKindExControl"):
                    dmPostKindExControl.SetKind(DMSendKindEx.None);
                    break;
                case ("introducerKanaNameControlSurname"):
                    introducerKanaNameControl.GetSubControl(NameControl.SubControls.Surname).Text = "";
                    break;
                case ("introducerKanaNameControlFirstname"):
                    introducerKanaNameControl.GetSubControl(NameControl.SubControls.Firstname).Text = "";
                    break;
                // 住所
                case ("addressNumberControlHigh"):
                    // The high and low halves of the address number are cleared separately.
                    addressNumberControl.GetSubControl(AddressNumberBase.SubControls.High).Text = "";
                    break;
                case ("addressNumberControlLow"):
                    addressNumberControl.GetSubControl(AddressNumberBase.SubControls.Low).Text = "";
                    break;
                case ("addressKindCheckedList"):
                    // All checks are cleared first and then SelectIncludeFlagsTop is called, so
                    // the list ends in that selection rather than completely unchecked.
                    addressKindCheckedList.ClearChecked();
                    addressKindCheckedList.SelectIncludeFlagsTop();
                    break;
                case ("addressName1TextBox"):
                    addressName1TextBox.Text = "";
                    break;
                case ("addressName2TextBox"):
                    addressName2TextBox.Text = "";
                    break;
                case ("addressName3TextBox"):
                    addressName3TextBox.Text = "";
                    break;
                case ("addressName4TextBox"):
                    addressName4TextBox.Text = "";
                    break;
                // 属性設定
                case ("ageCheckedList"):
                    // Attribute checked lists are emptied with NoCheck; the menu tree and slip
                    // charge lists further down are handled the same way.
                    ageCheckedList.NoCheck();
                    break;
                case ("workCheckedList"):
                    workCheckedList.NoCheck();
                    break;
                case ("marriageCheckedList"):
                    marriageCheckedList.NoCheck();
                    break;
                case ("hobbyCheckedList"):
                    hobbyCheckedList.NoCheck();
                    break;
                case ("motiveCheckedList"):
                    motiveCheckedList.NoCheck();
                    break;
                case ("personalityCheckedList"):
                    personalityCheckedList.NoCheck();
                    break;
                case ("free1CheckedList"):
                    free1CheckedList.NoCheck();
                    break;
                case ("free2CheckedList"):
                    free2CheckedList.NoCheck();
                    break;
                case ("free3CheckedList"):
                    free3CheckedList.NoCheck();
                    break;
                case ("free4CheckedList"):
                    free4CheckedList.NoCheck();
                    break;
                case ("free5CheckedList"):
                    free5CheckedList.NoCheck();
                    break;
                case ("chargeCheckedList"):
                    chargeCheckedList.NoCheck();
                    break;
                case ("firstInBsDateRangeControl"):
                    firstInBsDateRangeControl.Clear();
                    // The enable panel is unchecked along with the cleared range. The same pairing
                    // is used for every date and numeric range below, including the term ranges.
                    firstInBsDateEnablePanel.Checked = false;
                    break;
                case ("lastInBsDateRangeControl"):
                    lastInBsDateRangeControl.Clear();
                    lastInBsDateEnablePanel.Checked = false;
                    break;
                case ("instateCountNumericRangeControl"):
                    instateCountNumericRangeControl.Clear();
                    instateCountNumericEnablePanel.Checked = false;
                    break;
                case ("totalPriceNumericRangeControl"):
                    totalPriceNumericRangeControl.Clear();
                    totalPriceNumericEnablePanel.Checked = false;
                    break;
                case ("activeKindExControl"):
                    activeKindExControl.SetKind(ActiveKindEx.None);
                    break;
                case ("attentionKindExControl"):
                    attentionKindExControl.SetKind(AttentionKindEx.None);
                    break;
                case ("remarkTextBox"):
                    remarkTextBox.Text = "";
                    break;
                case ("birthMonthCheckControl"):
                    birthMonthCheckControl.SetKindNone();
                    break;
                case ("AGE_YEARS"):
                    // AGE_YEARS is one grouped row that covers five year-based inputs, so a single
                    // delete resets all of them. Each year numeric goes back to the current
                    // calendar year, read from DateTime.Today when the delete runs. Three enable
                    // panels are unchecked, and the entrance and graduation grade checks are set
                    // to none.
                    ageM357Numeric2.Value = DateTime.Today.Year;
                    ageM357EnablePanel.Checked = false;
                    ageC13Numeric2.Value = DateTime.Today.Year;
                    ageC13EnablePanel.Checked = false;
                    comingOfAgeNumeric2.Value = DateTime.Today.Year;
                    comingOfAgeEnablePanel.Checked = false;
                    entranceNumeric2.Value = DateTime.Today.Year;
                    entranceGradeCheckControl.SetKindNone();
                    graduationNumeric2.Value = DateTime.Today.Year;
                    graduationGradeCheckControl.SetKindNone();
                    break;
                // 期間集計
                case ("termReserveCountNumericRangeControl"):
                    termReserveCountNumericRangeControl.Clear();
                    termReserveCountNumericEnablePanel.Checked = false;
                    break;
                case ("termInstateCountNumericRangeControl"):
                    termInstateCountNumericRangeControl.Clear();
                    termInstateCountNumericEnablePanel.Checked = false;
                    break;
                case ("termAveragePriceNumericRangeControl"):
                    termAveragePriceNumericRangeControl.Clear();
                    termAveragePriceNumericEnablePanel.Checked = false;
                    break;
                case ("termTotalPriceNumericRangeControl"):
                    termTotalPriceNumericRangeControl.Clear();
                    termTotalPriceNumericEnablePanel.Checked = false;
                    break;
                case ("dmKindCheckedList"):
                    dmKindCheckedList.NoCheck();
                    break;
                case ("menuTreeViewCheckControl"):
                    menuTreeViewCheckControl.NoCheck();
                    break;
                case ("slipChargeCheckedList"):
                    slipChargeCheckedList.NoCheck();
                    break;
            }

            // Only when the delete came from conditionArrangeSpread are the conditions copied
            // again and Search re-run straight away, so the list matches the remaining conditions.
            // From any other source the customer list is left as it is until the next search.
            if (clickSpread == conditionArrangeSpread) {
                CopyConditions();
                Search();
            }
        }

        /// <summary>
        /// Moves from a condition row to its input control. The control name is read from column 0
        /// of the clicked row. The tab page that holds the control is activated by index, and focus
        /// goes to the control or, for names and address numbers, to the matching sub-control.
        /// </summary>
        private void conditionSpread_CellDoubleClick(object sender, CellClickEventArgs e) {
            // Header clicks have no data row, so they are ignored.
            if (e.ColumnHeader) { return; }
            // Columns whose index leaves remainder 5 when divided by 7, such as 5, 12 or 19, are
            // ignored, so a double-click there never moves focus.
            if (e.Column % 7 == 5) { return; }

            // The name in column 0 uses the same strings as ConditionDelete's cases, so both
            // handlers resolve a row to the same control.
            string name = conditionSpread_Sheet.Cells[e.Row, 0].Text;

            switch (name) {
                case ("customerRegKindExControl"):
                    // From the cases below, tab 0 holds the basic customer and address inputs, tab
                    // 1 the attribute lists, tab 2 the visit date and total ranges plus active,
                    // attention and remark, and tab 3 birth month, the age-year inputs and the
                    // term totals.
                    customerITabControl.ActiveIndex = 0;
                    customerRegKindExControl.Focus();
                    break;
                case ("customerCodeTextBox"):
                    customerITabControl.ActiveIndex = 0;
                    customerCodeTextBox.Focus();
                    break;
                case ("memberCodeTextBox"):
                    customerITabControl.ActiveIndex = 0;
                    memberCodeTextBox.Focus();
                    break;
                case ("kanaNameControlSurname"):
                    customerITabControl.ActiveIndex = 0;
                    kanaNameControl.GetSubControl(NameControl.SubControls.Surname).Focus();
                    break;
                case ("kanaNameControlFirstname"):
                    customerITabControl.ActiveIndex = 0;
                    kanaNameControl.GetSubControl(NameControl.SubControls.Firstname).Focus();
                    break;
                case ("nameControlSurname"):
                    customerITabControl.ActiveIndex = 0;
                    nameControl.GetSubControl(NameControl.SubControls.Surname).Focus();
                    break;
                case ("nameControlFirstname"):
                    customerITabControl.ActiveIndex = 0;
                    nameControl.GetSubControl(NameControl.SubControls.Firstname).Focus();
                    break;
                case ("sexKindExControl"):
                    customerITabControl.ActiveIndex = 0;
                    sexKindExControl.Focus();
                    break;
                case ("birthMultiDateRangeControl"):
                    customerITabControl.ActiveIndex = 0;
                    birthMultiDateRangeControl.Focus();
                    break;
                case ("telTextBox"):
                    customerITabControl.ActiveIndex = 0;
                    telTextBox.Focus();
                    break;
                case ("cellularTextBox"):
                    customerITabControl.ActiveIndex = 0;
                    cellularTextBox.Focus();
                    break;
                case ("emailControlUser"):
                    customerITabControl.ActiveIndex = 0;
                    // Both email rows focus the email control as a whole rather than its user or
                    // domain part.
                    emailControl.Focus();
                    break;
                case ("emailControlDomain"):
                    customerITabControl.ActiveIndex = 0;
                    emailControl.Focus();
                    break;
                case ("dmMailKindExControl"):
                    customerITabControl.ActiveIndex = 0;
                    dmMailKindExControl.Focus();
                    break;
                case ("dmPostKindExControl"):
                    customerITabControl.ActiveIndex = 0;
                    dmPostKindExControl.Focus();
                    break;
                case ("introducerKanaNameControlSurname"):
                    customerITabControl.ActiveIndex = 0;
                    introducerKanaNameControl.GetSubControl(NameControl.SubControls.Surname).Focus();
                    break;
                case ("introducerKanaNameControlFirstname"):
                    customerITabControl.ActiveIndex = 0;
                    introducerKanaNameControl.GetSubControl(NameControl.SubControls.Firstname).Focus();
                    break;
                case ("addressNumberControlHigh"):
                    customerITabControl.ActiveIndex = 0;
                    addressNumberControl.GetSubControl(AddressNumberBase.SubControls.High).Focus();
                    break;
                case ("addressNumberControlLow"):
                    customerITabControl.ActiveIndex = 0;
                    addressNumberControl.GetSubControl(AddressNumberBase.SubControls.Low).Focus();
                    break;
                case ("addressKindCheckedList"):
                    customerITabControl.ActiveIndex = 0;
                    addressKindCheckedList.Focus();
                    break;
                case ("addressName1TextBox"):
                    customerITabControl.ActiveIndex = 0;
                    addressName1TextBox.Focus();
                    break;
                case ("addressName2TextBox"):
                    customerITabControl.ActiveIndex = 0;
                    addressName2TextBox.Focus();
                    break;
                case ("addressName3TextBox"):
                    customerITabControl.ActiveIndex = 0;
                    addressName3TextBox.Focus();
                    break;
                case ("addressName4TextBox"):
                    customerITabControl.ActiveIndex = 0;
                    addressName4TextBox.Focus();
                    break;
                case ("ageCheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    ageCheckedList.Focus();
                    break;
                case ("workCheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    workCheckedList.Focus();
                    break;
                case ("marriageCheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    marriageCheckedList.Focus();
                    break;
                case ("hobbyCheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    hobbyCheckedList.Focus();
                    break;
                case ("motiveCheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    motiveCheckedList.Focus();
                    break;
                case ("personalityCheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    personalityCheckedList.Focus();
                    break;
                case ("free1CheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    free1CheckedList.Focus();
                    break;
                case ("free2CheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    free2CheckedList.Focus();
                    break;
                case ("free3CheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    free3CheckedList.Focus();
                    break;
                case ("free4CheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    free4CheckedList.Focus();
                    break;
                case ("free5CheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    free5CheckedList.Focus();
                    break;
                case ("chargeCheckedList"):
                    customerITabControl.ActiveIndex = 1;
                    chargeCheckedList.Focus();
                    break;
                case ("firstInBsDateRangeControl"):
                    customerITabControl.ActiveIndex = 2;
                    firstInBsDateRangeControl.Focus();
                    break;
                case ("lastInBsDateRangeControl"):
                    customerITabControl.ActiveIndex = 2;
                    lastInBsDateRangeControl.Focus();
                    break;
                case ("instateCountNumericRangeControl"):
                    customerITabControl.ActiveIndex = 2;
                    instateCountNumericRangeControl.Focus();
                    break;
                case ("totalPriceNumericRangeControl"):
                    customerITabControl.ActiveIndex = 2;
                    totalPriceNumericRangeControl.Focus();
                    break;
                case ("activeKindExControl"):
                    customerITabControl.ActiveIndex = 2;
                    activeKindExControl.Focus();
                    break;
                case ("attentionKindExControl"):
                    customerITabControl.ActiveIndex = 2;
                    attentionKindExControl.Focus();
                    break;
                case ("remarkTextBox"):
                    customerITabControl.ActiveIndex = 2;
                    remarkTextBox.Focus();
                    break;
                case ("birthMonthCheckControl"):
                    customerITabControl.ActiveIndex = 3;
                    birthMonthCheckControl.Focus();
                    break;
                case ("AGE_YEARS"):
                    customerITabControl.ActiveIndex = 3;
                    // For AGE_YEARS, focus goes to the first enabled year input in the order M357,
                    // C13, coming of age. If none of those three panels is checked, it goes to the
                    // entrance year.
                    if (ageM357EnablePanel.Checked) {
                        ageM357Numeric2.Focus();
                    } else if (ageC13EnablePanel.Checked) {
                        ageC13Numeric2.Focus();
                    } else if (comingOfAgeEnablePanel.Checked) {
                        comingOfAgeNumeric2.Focus();
                    } else {
                        entranceNumeric2.Focus();
                    }
                    break;
                case ("termReserveCountNumericRangeControl"):
                    customerITabControl.ActiveIndex = 3;
                    termReserveCountNumericRangeControl.Focus();
                    break;
                case ("termInstateCountNumericRangeControl"):
                    customerITabControl.ActiveIndex = 3;
                    termInstateCountNumericRangeControl.Focus();
                    break;
                case ("termAveragePriceNumericRangeControl"):
                    customerITabControl.ActiveIndex = 3;
                    termAveragePriceNumericRangeControl.Focus();
                    break;
                case ("termTotalPriceNumericRangeControl"):
                    customerITabControl.ActiveIndex = 3;
                    termTotalPriceNumericRangeControl.Focus();
                    break;
                case ("dmKindCheckedList"):
                    customerITabControl.ActiveIndex = 3;
                    dmKindCheckedList.Focus();
                    break;
                case ("menuTreeViewCheckControl"):
                    customerITabControl.ActiveIndex = 3;
                    menuTreeViewCheckControl.Focus();
                    break;
                case ("slipChargeCheckedList"):
                    customerITabControl.ActiveIndex = 3;
                    slipChargeCheckedList.Focus();
                    break;
            }
        }

        /// <summary>
        /// 画面をリセットします。
        /// </summary>
        private void PageReset() {
            // Both page controls go back to page 1. Search reads its offset and page size only
            // from pageControl2 and copies the page count to pageControl1.
            pageControl1.SetSelectedPage(1);
            pageControl2.SetSelectedPage(1);
        }

        /// <summary>
        /// 検索します。
        /// </summary>
        private void Search() {
            // BeginCommunication is paired with EndCommunication in the finally block, so it is
            // ended on every exit, including the early returns and exceptions.
            BeginCommunication();

            try {
                // The copy and update buttons are disabled and the selection is reset before the
                // fetch, because the rows they refer to are removed next.
                copyButton.Enabled = false;
                updateButton.Enabled = false;

                // 一覧スプレッドクリア
                selectedRow = -1;
                // Setting RowCount to 0 empties the grid; the rows are rebuilt one per customer
                // further down.
                customerSpread_Sheet.RowCount = 0;
                customerSelectedRows.Clear();
                chooseButton.Enabled = false;

                // 条件一覧
                HashtableList conditionsList = GetConditionsList();
                // 順序一覧
                IList<string> orderList = GetOrderList();

                // Only one page is requested: the OffSet and DisplayCount of pageControl2 select
                // the slice. Afterwards customerDao.MaxCount is read as the total number of
                // matches used for paging.
                IList<Customer> customerList = customerDao.GetList(sqlFieldList, conditionsList, orderList,
                    receiveFieldList, pageControl2.OffSet, pageControl2.DisplayCount);

                // On error the grid stays empty and searched is not set. A generic
                // unexpected-error message is shown only when SearchError returns false.
                if (customerDao.IsError()) {
                    if (SearchError(customerDao) == false) {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // 表示範囲より前のデータの場合（表示件数を変更後、削除・統合などの理由で件数が減った場合発生）、
                if (pageControl2.DisplayCount * (pageControl2.SelectedPageNumber - 1) >= customerDao.MaxCount) {
                    // 1ページ前へ戻す
                    pageControl2.SelectedPageNumber--;
                    // Example: with DisplayCount 50 on page 3, the first 100 rows are skipped. If
                    // MaxCount has dropped to 100 or fewer, 100 >= 100 holds, the page number
                    // becomes 2, and the method returns with the grid empty and the counts
                    // unchanged.
                    return;
                }

                // 検索一覧
                pageControl2.RecordCount = customerDao.MaxCount;
                // RecordCount is set before GetDisplayRangeText so the label uses the new total.
                // pageControl1 takes its page count from pageControl2 so both controls show the
                // same number of pages.
                countLabel.Text = pageControl2.GetDisplayRangeText();
                pageControl1.MaxPageCount = pageControl2.MaxPageCount;

                // 検索時の条件
                pastConditionsList = new HashtableList();
                // The snapshot copies the WHERE and HAVING lists into new lists, so it keeps the
                // conditions of this search even when the condition grid changes later. The casts
                // rely on GetConditionsList always storing both keys as List<string>.
                pastConditionsList.Add("WHERE", new List<string>((List<string>)conditionsList["WHERE"]));
                pastConditionsList.Add("HAVING", new List<string>((List<string>)conditionsList["HAVING"]));
                HashtableList termCond;
                // TERM is cloned into the snapshot only when this search had it, matching
                // GetConditionsList, which adds TERM only when at least one term row set a value.
                if (conditionsList.ContainsKey("TERM")) {
                    termCond = (conditionsList["TERM"] as HashtableList).Clone();
                    pastConditionsList.Add("TERM", termCond);
                }

                // 検索時の順序
                pastOrderList = new List<string>(orderList);

                // 取得した顧客
                IList<string> configColList = FieldForm.GetListedConfigCols(new CustomerFieldList());
                // Column 0 always shows the customer code, and the configured listed columns fill
                // columns 1 onward in their configured order. For example, configured columns Name
                // and Tel put the code in column 0, the name in column 1 and the phone in column
                // 2.
                int row = 0;
                int i;
                foreach (Customer customer in customerList) {

                    // The grid grows by one row per customer, so row is always the index of the
                    // row just added. Its row header tag holds the Customer object, which ties
                    // each grid row to its record, and the row's text colour follows whether the
                    // customer is active.
                    customerSpread_Sheet.RowCount ++;
                    // 該当行にCustomerを保持
                    customerSpread_Sheet.RowHeader.Cells[row, 0].Tag = customer;
                    // 見えている色が変わるセルは処理が重いので、行毎に各セルの色を設定
                    customerSpread_Sheet.Rows[row].ForeColor = SalonFactoryCommon.Colors.TextColor(customer.ActiveKind.IsActive());

                    customerSpread_Sheet.Cells[row, 0].Value = GetCustomerValue("CCode", customer);
                    i = 1;
                    foreach (string fieldName in configColList) {
                        customerSpread_Sheet.Cells[row, i].Value = GetCustomerValue(fieldName, customer);
                        i ++;
                    }
                    row ++;
                }
                // searched becomes true only after a successful fetch and fill. The error path and
                // the page-back return leave it unchanged.
                searched = true;
            }
            finally {

                EndCommunication();
            }
        }

        /// <summary>
        /// 一覧スプレッドの条件から、SalonFactoryDaoへ渡せる形の検索条件のリストを作成して返します。
        /// </summary>
        /// <returns>検索条件のリスト</returns>
        private HashtableList GetConditionsList() {
            // Row layout read here: the column 1 value gives the kind, the column 2 value the
            // condition text, and the tags on columns 1 and 2 carry extra data for grouped kinds.
            // Rows whose text is empty add nothing, and kinds not tested below are ignored.
            List<string> whereConditionsList = new List<string>();
            List<string> havingConditionsList = new List<string>();
            HashtableList termCond = new HashtableList();

            int rowCount = conditionSpread_Sheet.RowCount;

            for (int row = 0; row < rowCount; row ++) {
                object type = conditionSpread_Sheet.Cells[row, 1].Value;
                // WHERE and HAVING rows pass their column 2 text through unchanged, in grid row
                // order.
                if (type.Equals("WHERE")) {
                    string condition = conditionSpread_Sheet.Cells[row, 2].Value.ToString();
                    if (string.IsNullOrEmpty(condition) == false) {
                        whereConditionsList.Add(condition);
                    }
                } else if (type.Equals("HAVING")) {
                    string condition = conditionSpread_Sheet.Cells[row, 2].Value.ToString();
                    if (string.IsNullOrEmpty(condition) == false) {
                        havingConditionsList.Add(condition);
                    }
                } else if (type.Equals("AGE_YEARS")) {
                    // AGE_YEARS rows keep a HashtableList in the column 2 tag. GetCondition builds
                    // one WHERE condition from it on CST.BirthDay using the IN_AGE_YEARS kind; an
                    // empty result adds nothing.
                    HashtableList birthCond = (HashtableList)conditionSpread_Sheet.Cells[row, 2].Tag;
                    string condition = GetCondition("CST.BirthDay", birthCond, "IN_AGE_YEARS");
                    if (string.IsNullOrEmpty(condition) == false) {
                        whereConditionsList.Add(condition);
                    }
                } else if (type.Equals("HAVING_TERM") || type.Equals("HAVING_DM") || type.Equals("HAVING_SLM") || type.Equals("HAVING_SLC")) {
                    // The four term kinds all add their text to HAVING and also put extra values
                    // from the cell tags into termCond.
                    string condition = conditionSpread_Sheet.Cells[row, 2].Value.ToString();
                    if (string.IsNullOrEmpty(condition) == false) {
                        havingConditionsList.Add(condition);
                    }
                    // TERM_COND comes from the column 1 tag of the first term row only; later term
                    // rows do not replace it.
                    if (termCond.ContainsKey("TERM_COND") == false) {
                        string cond = conditionSpread_Sheet.Cells[row, 1].Tag.ToString();
                        termCond.Add("TERM_COND", cond);
                    }
                    if (type.Equals("HAVING_DM") && termCond.ContainsKey("DM_COND") == false) {
                        // For HAVING_DM, the column 2 tag is a string array whose first item
                        // becomes MAIL_COND and whose second becomes PRINT_COND.
                        string[] cond = (string[])conditionSpread_Sheet.Cells[row, 2].Tag;
                        termCond.Add("MAIL_COND", cond[0]);
                        termCond.Add("PRINT_COND", cond[1]);
                    } else if (type.Equals("HAVING_SLM") && termCond.ContainsKey("SLM_COND") == false) {
                        // SLM and SLC rows each store one string from the column 2 tag, and each
                        // key is added only for the first row of its kind.
                        string cond = conditionSpread_Sheet.Cells[row, 2].Tag.ToString();
                        termCond.Add("SLM_COND", cond);
                    } else if (type.Equals("HAVING_SLC") && termCond.ContainsKey("SLC_COND") == false) {
                        string cond = conditionSpread_Sheet.Cells[row, 2].Tag.ToString();
                        termCond.Add("SLC_COND", cond);
                    }
                }
            }

            HashtableList conditionsList = new HashtableList();
            // WHERE and HAVING are always present, possibly as empty lists, so Search can cast
            // them without checking. TERM is added only when some term row put a value in
            // termCond.
            conditionsList.Add("WHERE", whereConditionsList);
            conditionsList.Add("HAVING", havingConditionsList);

            // 期間集計条件
            if (termCond.Count > 0) {
                conditionsList.Add("TERM", termCond);
            }

            return conditionsList;
        }

        /// <summary>
        /// 並び順のリストを作成して返します。
        /// </summary>
        /// <returns>並び順のリスト</returns>
        private IList<string> GetOrderList() {
            // Sort entries come from the user configuration and are added in their stored order.
            // An entry whose column GetOrder does not recognise gives null and is skipped, and an
            // empty configuration gives an empty list.
            IList<string> orderList = new List<string>();

            IList<UserConfig._CustomerSearch._Sort> customerSearchSort = ResourceManager.UserConfig.CustomerSearch.Sort;
            foreach (UserConfig._CustomerSearch._Sort sort in customerSearchSort) {
                string order = GetOrder(sort);

                if (order != null) {
                    orderList.Add(order);
                }
            }
            return orderList;
        }

        /// <summary>
        /// 指定した顧客の並び順の情報を返します。
        /// </summary>
        /// <param name="sort">顧客の並び順の情報</param>
        /// <returns>並び順の情報</returns>
        private string GetOrder(UserConfig._CustomerSearch._Sort sort) {
            // Maps a sort column name to an order expression. The sort kind's Sql text is appended
            // with no separator after every column part, so any spacing must come from that text
            // itself.
            string order;
            string kind = sort.SortKind.Sql;

            switch (sort.ColName) {
                case ("MCode"):
                    order = "CST.MemberCode" + kind;
                    break;
                case ("CCode"):
                    order = "CST.CustomerCode" + kind;
                    break;
                case ("CstReg"):
                    order = "CST.CustomerRegKind" + kind;
                    break;
                case ("Name"):
                    // Two-column keys repeat the kind after each part. For example, Name gives
                    // CST.NameS plus kind, a comma, then CST.NameF plus kind, so both parts sort
                    // in the same direction.
                    order = "CST.NameS" + kind + ", CST.NameF" + kind;
                    break;
                case ("Kana"):
                    order = "CST.KanaNameS" + kind + ", CST.KanaNameF" + kind;
                    break;
                case ("Birth"):
                    // Birth, Tel, Cel and the address name join their split parts with CONCAT and
                    // sort on the joined string, so the order is the text order of the combined
                    // value.
                    order = "CONCAT(CST.BirthKind, CST.BirthYear, CST.BirthMonth, CST.BirthDay)" + kind;
                    break;
                case ("Sex"):
                    order = "CST.SexKind" + kind;
                    break;
                case ("Tel"):
                    order = "CONCAT(CST.Tel1, CST.Tel2, CST.Tel3)" + kind;
                    break;
                case ("Cel"):
                    order = "CONCAT(CST.Cellular1, CST.Cellular2, CST.Cellular3)" + kind;
                    break;
                case ("IntroName"):
                    // Introducer names sort on ITD columns and Charge on EMP columns. The prefixes
                    // are written into the SQL text exactly as they stand here.
                    order = "ITD.NameS" + kind + ", ITD.NameF" + kind;
                    break;
                case ("IntroKana"):
                    order = "ITD.KanaNameS" + kind + ", ITD.KanaNameF" + kind;
                    break;
                case ("DMEmail"):
                    order = "CST.DMEmailKind" + kind;
                    break;
                case ("DMPost"):
                    order = "CST.DMPostKind" + kind;
                    break;
                case ("Attention"):
                    order = "CST.AttentionKind" + kind;
                    break;
                case ("Remark"):
                    order = "CST.Remark" + kind;
                    break;
                case ("Act"):
                    order = "CST.ActiveKind" + kind;
                    break;
                case ("AddNo"):
                    order = "CST.AddressNumberH" + kind + ", CST.AddressNumberL" + kind;
                    break;
                case ("Add"):
                    order = "CST.AddressKind" + kind + ", CONCAT(CST.AddressName1, CST.AddressName2, CST.AddressName3, CST.AddressName4)" + kind;
                    break;
                case ("Age"):
                    // Attribute columns and the five free columns sort by their short names.
                    order = "Age.AgeShortName" + kind;
                    break;
                case ("Work"):
                    order = "Work.WorkShortName" + kind;
                    break;
                case ("Marriage"):
                    order = "Marriage.MarriageShortName" + kind;
                    break;
                case ("Hobby"):
                    order = "Hobby.HobbyShortName" + kind;
                    break;
                case ("Motive"):
                    order = "Motive.MotiveShortName" + kind;
                    break;
                case ("Personality"):
                    order = "Personality.PersonalityShortName" + kind;
                    break;
                case ("Email"):
                    order = "CST.EmailUser" + kind + ", CST.EmailServer" + kind;
                    break;
                case ("Charge"):
                    order = "EMP.NameS" + kind + ", EMP.NameF" + kind;
                    break;
                case ("Free1"):
                    order = "Free1.Free1ShortName" + kind;
                    break;
                case ("Free2"):
                    order = "Free2.Free2ShortName" + kind;
                    break;
                case ("Free3"):
                    order = "Free3.Free3ShortName" + kind;
                    break;
                case ("Free4"):
                    order = "Free4.Free4ShortName" + kind;
                    break;
                case ("Free5"):
                    order = "Free5.Free5ShortName" + kind;
                    break;
                case ("InCount"):
                    // 空文字だと最後になってしまうため'0'にしている
                    order = "IFNULL(SLPS.SLP_COUNT,0)" + kind;
                    break;
                case ("Amount"):
                    // Amount gets the same IFNULL to 0 as InCount, so a missing amount sorts as 0.
                    order = "IFNULL(SLPS.SLP_AMOUNT,0)" + kind;
                    break;
                case ("FInBsDate"):
                    // The first and last visit dates have no IFNULL, so null dates are left to the
                    // database's own null ordering.
                    order = "SLPS.SLP_MIN_INDATE" + kind;
                    break;
                case ("LInBsDate"):
                    order = "SLPS.SLP_MAX_INDATE" + kind;
                    break;
                default:
                    // An unknown column name returns null here, and GetOrderList drops it instead
                    // of adding an empty order entry.
                    return null;
            }
            return order;
        }

    }
}
