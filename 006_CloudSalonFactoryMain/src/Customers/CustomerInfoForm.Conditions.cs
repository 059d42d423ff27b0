/*
 * Turns each search input on the customer information screen into one row of the condition sheet.
 * SetCondition chooses, per control name, a SQL fragment, a clause kind, a label and display text,
 * writes them into columns 0 to 4, and sets the delete button in column 5. GetCondition builds
 * every fragment from a field expression, the control or its value, and a type key, quoting typed
 * text through EscapeSqlText. Period-bound conditions also take a period fragment from GetTerm,
 * built over termDateRangeControl, and keep it in the clause cell's Tag, while GetTermName and
 * GetTermText add the period label and prefix. Extra fragments or year lists that do not fit the
 * single condition cell go into that cell's Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Logic;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;
using FarPoint.Win.Spread.CellType;

namespace Cloud.SalonFactory.Main.Customers
{
    /// <summary>
    /// 顧客情報画面
    /// </summary>
    public partial class CustomerInfoForm : SalonFactoryFormBase
    {
        #region SetCondition
        /// <summary>
        /// 指定された行に指定されたコントロールの検索条件情報をセットします。
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="controlName">コントロール名</param>
        /// <param name="value">値</param>
        private void SetCondition(int row, string controlName, object value)
        {
            // SetConditionメソッドに渡された値を格納する変数
            string term = null;
            // Clause kind stored in column 1. It stays WHERE unless a case changes it: aggregate,
            // period, event and history cases name their own kind (HAVING, AGE_YEARS, HAVING_TERM,
            // HAVING_DM, HAVING_SLM, HAVING_SLC).
            string having = "WHERE";
            // Label for column 3. Free-item cases read it from commonNameDao, and period cases
            // prefix it with GetTermName, which ends in a line break.
            string column = null;
            // SQL fragment for column 2. For the history, menu and employee period cases it is a
            // fixed count test, and for the event case an empty string; the real selection then
            // goes into tagObj.
            string condition = null;
            // Extra data kept in the Tag of column 2: a string array, a single fragment or a
            // HashtableList of years. It stays null for the other cases.
            object tagObj = null;
            // Text shown to the user in column 4. Prefix-match cases append ～ to mark the open
            // end.
            string show = null;

            // Cases are keyed by control name. An unmatched name reaches default, which leaves
            // column, condition and show null and having as WHERE, yet the row is still written
            // below.
            switch (controlName)
            {
                case "customerRegKindExControl":
                    column = "検索対象";
                    // GetCondition returns field='T' for kind T, an empty string for an empty
                    // kind, and CST.CustomerRegKind='' for any other kind.
                    condition = GetCondition("CST.CustomerRegKind", value, "EXACT_CUSTOMERREGKIND");
                    show = ((CustomerRegKindEx)value).Name;
                    break;
                case "customerCodeTextBox":
                    column = "システムコード";
                    // Prefix match: for input 123 the fragment is CST.CustomerCode LIKE '123%'.
                    // The other text-box cases below build their fragments the same way on their
                    // own columns.
                    condition = GetCondition("CST.CustomerCode", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "memberCodeTextBox":
                    column = "会員コード";
                    condition = GetCondition("CST.MemberCode", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                
                case "kanaNameControlSurname":
                    column = "顧客名カナ（姓）";
                    condition = GetCondition("CST.KanaNameS", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "kanaNameControlFirstname":
                    column = "顧客名カナ（名）";
                    condition = GetCondition("CST.KanaNameF", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "nameControlSurname":
                    column = "顧客名（姓）";
                    condition = GetCondition("CST.NameS", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "nameControlFirstname":
                    column = "顧客名（名）";
                    condition = GetCondition("CST.NameF", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "sexKindExControl":
                    column = "性別";
                    // The value is the control itself. Its GetKinds list must hold SexKind items,
                    // because IN_SEXKIND casts each entry to SexKind.
                    SexKind2ExControl2 sexControl = (SexKind2ExControl2)value;
                    condition = GetCondition("CST.SexKind", sexControl.GetKinds(), "IN_SEXKIND");
                    show = sexControl.GetText();
                    break;
                case "birthMultiDateRangeControl":
                    column = "生年月日";
                    // The whole MultiDateRangeControl is passed, because GetCondition reads its
                    // Enabled flag, range kind and both dates.
                    condition = GetCondition("CST.BirthDay", value, "BETWEEN_MULTIDATE");
                    show = ((MultiDateRangeControl)value).GetText();
                    break;
                case "telTextBox":
                    column = "電話番号";
                    // The three phone parts are concatenated in SQL so a prefix can span them:
                    // parts 03 and 1234 join to 031234, which matches the input 0312.
                    condition = GetCondition("CONCAT(CST.Tel1,CST.Tel2,CST.Tel3)", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "cellularTextBox":
                    column = "携帯番号";
                    // Same joining as the phone number, over the three mobile number parts.
                    condition = GetCondition("CONCAT(CST.Cellular1,CST.Cellular2,CST.Cellular3)", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "emailControlUser":
                    column = "Eメール（アカウント）";
                    condition = GetCondition("CST.EmailUser", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "emailControlDomain":
                    column = "Eメール（ドメイン）";
                    condition = GetCondition("CST.EmailServer", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "dmMailKindExControl":
                    column = "販促メール";
                    // EXACT_DMSENDKIND filters only when the chosen kind is D. Any other kind
                    // produces CST.DMEmailKind=''. The postal case below works the same way on
                    // CST.DMPostKind.
                    condition = GetCondition("CST.DMEmailKind", value, "EXACT_DMSENDKIND");
                    show = ((DMSendKindEx)value).Name;
                    break;
                case "dmPostKindExControl":
                    column = "販促郵便";
                    condition = GetCondition("CST.DMPostKind", value, "EXACT_DMSENDKIND");
                    show = ((DMSendKindEx)value).Name;
                    break;
                case "introducerKanaNameControlSurname":
                    column = "紹介者名カナ（姓）";
                    // Introducer names are read from the ITD columns, not from CST.
                    condition = GetCondition("ITD.KanaNameS", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "introducerKanaNameControlFirstname":
                    column = "紹介者名カナ（名）";
                    condition = GetCondition("ITD.KanaNameF", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "addressNumberControlHigh":
                    column = "郵便番号（上３桁）";
                    string numberH = value.ToString();
                    // A full three-digit entry becomes an exact match: '123' gives
                    // CST.AddressNumberH='123'. A shorter entry such as '12' becomes LIKE '12%'
                    // and shows the ～ marker.
                    if (numberH.Length == 3)
                    {
                        condition = GetCondition("CST.AddressNumberH", value, "EXACT_TEXT");
                        show = numberH;
                    }
                    else
                    {
                        condition = GetCondition("CST.AddressNumberH", value, "FRONT");
                        show = numberH + " ～ ";
                    }
                    break;
                case "addressNumberControlLow":
                    column = "郵便番号\r\n（下４桁）";
                    string numberL = value.ToString();
                    // Same rule with four digits: '4567' is matched exactly, while '45' becomes a
                    // prefix match.
                    if (numberL.Length == 4)
                    {
                        condition = GetCondition("CST.AddressNumberL", value, "EXACT_TEXT");
                        show = numberL;
                    }
                    else
                    {
                        condition = GetCondition("CST.AddressNumberL", value, "FRONT");
                        show = numberL + " ～ ";
                    }
                    break;
                case "addressKindCheckedList":
                    column = "都道府県";
                    AddressKindCheckedList addKindCheckedList = (AddressKindCheckedList)value;
                    // CheckedItems are read as DictionaryEntry items, and each Key becomes a
                    // quoted IN value.
                    condition = GetCondition("CST.AddressKind", addKindCheckedList.CheckedItems, "IN_ADDRESS");
                    show = addKindCheckedList.GetText();
                    break;
                case "addressName1TextBox":
                    column = "市区郡";
                    condition = GetCondition("CST.AddressName1", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "addressName2TextBox":
                    column = "町村";
                    condition = GetCondition("CST.AddressName2", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "addressName3TextBox":
                    column = "番地";
                    condition = GetCondition("CST.AddressName3", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "addressName4TextBox":
                    column = "建物名等";
                    condition = GetCondition("CST.AddressName4", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "ageCheckedList":
                    column = "年代";
                    CommonNameCheckedList ageCheckedList = (CommonNameCheckedList)value;
                    // CheckedItems are CommonName items, and each NameCode becomes a quoted IN
                    // value. The occupation, marital, hobby, motive and personality cases below
                    // follow the same pattern.
                    condition = GetCondition("CST.AgeCode", ageCheckedList.CheckedItems, "IN_COMMON");
                    show = ageCheckedList.GetText();
                    break;
                case "workCheckedList":
                    column = "職業";
                    CommonNameCheckedList workCheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.WorkCode", workCheckedList.CheckedItems, "IN_COMMON");
                    show = workCheckedList.GetText();
                    break;
                case "marriageCheckedList":
                    column = "未既婚";
                    CommonNameCheckedList marriageCheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.MarriageCode", marriageCheckedList.CheckedItems, "IN_COMMON");
                    show = marriageCheckedList.GetText();
                    break;
                case "hobbyCheckedList":
                    column = "趣味";
                    CommonNameCheckedList hobbyCheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.HobbyCode", hobbyCheckedList.CheckedItems, "IN_COMMON");
                    show = hobbyCheckedList.GetText();
                    break;
                case "motiveCheckedList":
                    column = "来店動機";
                    CommonNameCheckedList motiveCheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.MotiveCode", motiveCheckedList.CheckedItems, "IN_COMMON");
                    show = motiveCheckedList.GetText();
                    break;
                case "personalityCheckedList":
                    column = "性格";
                    CommonNameCheckedList personalityCheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.PersonalityCode", personalityCheckedList.CheckedItems, "IN_COMMON");
                    show = personalityCheckedList.GetText();
                    break;
                case "free1CheckedList":
                    // The label is the name configured for free item 1, not fixed text. Items 2 to
                    // 5 below do the same with their own names and columns.
                    column = commonNameDao.GetFreeItem1Name();
                    CommonNameCheckedList free1CheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.Free1Code", free1CheckedList.CheckedItems, "IN_COMMON");
                    show = free1CheckedList.GetText();
                    break;
                case "free2CheckedList":
                    column = commonNameDao.GetFreeItem2Name();
                    CommonNameCheckedList free2CheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.Free2Code", free2CheckedList.CheckedItems, "IN_COMMON");
                    show = free2CheckedList.GetText();
                    break;
                case "free3CheckedList":
                    column = commonNameDao.GetFreeItem3Name();
                    CommonNameCheckedList free3CheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.Free3Code", free3CheckedList.CheckedItems, "IN_COMMON");
                    show = free3CheckedList.GetText();
                    break;
                case "free4CheckedList":
                    column = commonNameDao.GetFreeItem4Name();
                    CommonNameCheckedList free4CheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.Free4Code", free4CheckedList.CheckedItems, "IN_COMMON");
                    show = free4CheckedList.GetText();
                    break;
                case "free5CheckedList":
                    column = commonNameDao.GetFreeItem5Name();
                    CommonNameCheckedList free5CheckedList = (CommonNameCheckedList)value;
                    condition = GetCondition("CST.Free5Code", free5CheckedList.CheckedItems, "IN_COMMON");
                    show = free5CheckedList.GetText();
                    break;
                case "chargeCheckedList":
                    column = "担当者";
                    EmployeeCheckedList chargeCheckedList = (EmployeeCheckedList)value;
                    // Each checked Employee contributes its EmployeeCode to the IN list.
                    condition = GetCondition("CST.ChargeCode", chargeCheckedList.CheckedItems, "IN_EMPLOYEE");
                    show = chargeCheckedList.GetText();
                    break;
                case "firstInBsDateRangeControl":
                    column = "初来店日";
                    // First and last visit dates, visit count and sales amount filter on SLPS
                    // aggregates, so these rows are marked HAVING instead of WHERE.
                    having = "HAVING";
                    condition = GetCondition("SLPS.SLP_MIN_INDATE", value, "BETWEEN_DATE");
                    // Date ranges are both displayed and compared in yyyy/MM/dd format.
                    show = ((DateRangeControl)value).GetText("yyyy/MM/dd");
                    break;
                case "lastInBsDateRangeControl":
                    column = "最終来店日";
                    having = "HAVING";
                    condition = GetCondition("SLPS.SLP_MAX_INDATE", value, "BETWEEN_DATE");
                    show = ((DateRangeControl)value).GetText("yyyy/MM/dd");
                    break;
                case "instateCountNumericRangeControl":
                    column = "来店回数";
                    having = "HAVING";
                    // IFNULL makes a missing aggregate compare as 0, so a range that starts at 0
                    // can still match a row with no SLPS value.
                    condition = GetCondition("IFNULL(SLPS.SLP_COUNT,0)", value, "BETWEEN_NUMERIC");
                    // GetText receives the unit suffix used in the displayed range, 回 here and 円
                    // for amounts.
                    show = ((NumericRangeControl)value).GetText("回");
                    break;
                case "totalPriceNumericRangeControl":
                    column = "売上金額";
                    having = "HAVING";
                    condition = GetCondition("IFNULL(SLPS.SLP_AMOUNT,0)", value, "BETWEEN_NUMERIC");
                    show = ((NumericRangeControl)value).GetText("円");
                    break;
                case "activeKindExControl":
                    column = "使用状況";
                    // Filters only when the chosen kind is D; other kinds produce
                    // CST.ActiveKind=''. The attention flag below works the same way with kind A.
                    condition = GetCondition("CST.ActiveKind", value, "EXACT_ACTIVEKIND");
                    show = ((ActiveKindEx)value).Name;
                    break;
                case "attentionKindExControl":
                    column = "注意フラグ";
                    condition = GetCondition("CST.AttentionKind", value, "EXACT_ATTENTIONKIND");
                    show = ((AttentionKindEx)value).Name;
                    break;
                case "remarkTextBox":
                    column = "注意事項";
                    condition = GetCondition("CST.Remark", value, "FRONT");
                    show = value.ToString() + " ～ ";
                    break;
                case "birthMonthCheckControl":
                    column = "誕生月";
                    MonthCheckControl birthMonthCheckControl = (MonthCheckControl)value;
                    // Checked months from GetKinds become quoted numbers: months 1 and 12 give
                    // CST.BirthMonth IN ('1', '12').
                    condition = GetCondition("CST.BirthMonth", birthMonthCheckControl.GetKinds(), "IN_NUMERIC");
                    show = birthMonthCheckControl.GetText();
                    break;
                case "AGE_YEARS":
                    // The event row keeps an empty condition. The chosen years travel in a
                    // HashtableList stored in tagObj, and the row is marked AGE_YEARS.
                    condition = "";
                    show = "";
                    HashtableList hashtableList = new HashtableList();
                    column = "イベント";
                    having = "AGE_YEARS";
                    // Each enabled panel adds one keyed entry and one part of the display text.
                    if (true == ageM357EnablePanel.Checked)
                    {
                        int m357year = (int)ageM357Numeric2.Value;
                        // Stores the birth years of children who turn 7, 5 and 3 in the chosen
                        // year: for 2025 the list is 2018, 2020 and 2022.
                        hashtableList.Add("AGE_M357", new int[] { m357year - 7, m357year - 5, m357year - 3 });
                        show += m357year + "年の七五三、";
                    }
                    if (true == ageC13EnablePanel.Checked)
                    {
                        int c13year = (int)ageC13Numeric2.Value;
                        // Birth year of those who reach 12 in the chosen year: 2025 gives 2013.
                        hashtableList.Add("AGE_C13", new int[] { c13year - 12 });
                        show += c13year + "年の十三詣り、";
                    }
                    if (true == comingOfAgeEnablePanel.Checked)
                    {
                        int comingOfAgeYear = (int)comingOfAgeNumeric2.Value;
                        // The year itself is stored. GetCondition's IN_AGE_YEARS case groups
                        // COMING_OF_AGE with the entrance and graduation years.
                        hashtableList.Add("COMING_OF_AGE", new int[] { comingOfAgeYear });
                        show += comingOfAgeYear + "年度に成人する人、";
                    }
                    int entranceYear = (int)entranceNumeric2.Value;
                    // Entrance and graduation are not gated by an enable panel. Each is added only
                    // when its grade control yields at least one year for the chosen school year.
                    IList<int> entranceYears = entranceGradeCheckControl.GetEntranceKinds(entranceYear);
                    if (entranceYears.Count > 0)
                    {
                        hashtableList.Add("ENTRANCE", entranceGradeCheckControl.GetEntranceKinds(entranceYear));
                        show += entranceYear + "年度の入学式（" + entranceGradeCheckControl.GetText() + "）、";
                    }
                    int graduationYear = (int)graduationNumeric2.Value;
                    IList<int> graduationYears = graduationGradeCheckControl.GetGraduationKinds(graduationYear);
                    if (graduationYears.Count > 0)
                    {
                        hashtableList.Add("GRADUATION", graduationGradeCheckControl.GetGraduationKinds(graduationYear));
                        show += graduationYear + "年度の卒業式（" + graduationGradeCheckControl.GetText() + "）、";
                    }
                    // Every part ends with 、, and the last one is removed. With nothing chosen,
                    // show stays empty and tagObj stays null.
                    if (show.Length >= 1)
                    {
                        show = show.Remove(show.Length - 1, 1);
                        tagObj = hashtableList;
                    }
                    break;
                case "termReserveCountNumericRangeControl":
                    // Period cases keep the fragment from GetTerm in the Tag of column 1 and
                    // prefix both the label and the shown text with period wording.
                    term = GetTerm();
                    column = GetTermName() + "予約回数";
                    having = "HAVING_TERM";
                    // Counts reservations from the TERM_RSVS aggregate, with a missing count
                    // treated as 0.
                    condition = GetCondition("IFNULL(TERM_RSVS.TERM_RSV_COUNT,0)", value, "BETWEEN_NUMERIC");
                    show = GetTermText(term) + ((NumericRangeControl)value).GetText("回");
                    break;
                case "termInstateCountNumericRangeControl":
                    term = GetTerm();
                    column = GetTermName() + "来店回数";
                    having = "HAVING_TERM";
                    condition = GetCondition("IFNULL(TERM_SLPS.TERM_SLP_COUNT,0)", value, "BETWEEN_NUMERIC");
                    show = GetTermText(term) + ((NumericRangeControl)value).GetText("回");
                    break;
                case "termAveragePriceNumericRangeControl":
                    term = GetTerm();
                    column = GetTermName() + "売上金額（平均）";
                    having = "HAVING_TERM";
                    // The average is amount divided by count. If either aggregate is NULL the
                    // division is NULL, and IFNULL turns the result into 0.
                    condition = GetCondition("IFNULL(TERM_SLPS.TERM_SLP_AMOUNT / TERM_SLPS.TERM_SLP_COUNT,0)", value, "BETWEEN_NUMERIC");
                    show = GetTermText(term) + ((NumericRangeControl)value).GetText("円");
                    break;
                case "termTotalPriceNumericRangeControl":
                    term = GetTerm();
                    column = GetTermName() + "売上金額（合計）";
                    having = "HAVING_TERM";
                    condition = GetCondition("IFNULL(TERM_SLPS.TERM_SLP_AMOUNT,0)", value, "BETWEEN_NUMERIC");
                    show = GetTermText(term) + ((NumericRangeControl)value).GetText("円");
                    break;
                case "dmKindCheckedList":
                    term = GetTerm();
                    column = GetTermName() + "販促履歴";
                    having = "HAVING_DM";
                    DMKindCheckedList dmKindCheckedList = (DMKindCheckedList)value;
                    // Matches rows whose DM-history count in the period is 0. The two fragments in
                    // tagObj select the email kinds and the print kinds from the checked items;
                    // either one is an empty string when no item of its group is checked.
                    condition = "IFNULL(TERM_DMHS.TERM_DMH_COUNT,0) = '0'";
                    tagObj = new string[]
                    {
                        GetCondition("DMH.DMEmailKind", dmKindCheckedList.CheckedItems, "IN_MAIL"),
                        GetCondition("CONCAT(DMH.DMKind, '-', DMH.DMEmailKind)", dmKindCheckedList.CheckedItems, "IN_PRINT")
                    };
                    // The display text reads as people who did not receive or print the checked
                    // items within the period.
                    show = GetTermText(term) + dmKindCheckedList.GetText() + "を送信/印刷していない人";
                    break;
                case "menuTreeViewCheckControl":
                    term = GetTerm();
                    column = GetTermName() + "技術・商品メニュー利用";
                    having = "HAVING_SLM";
                    MenuTreeViewCheckControl menuTreeViewCheckControl = (MenuTreeViewCheckControl)value;
                    // Requires at least one matching menu line in the period. The IN list over
                    // CONCAT(SLM.MenuKind, SLM.MenuCode) is kept in tagObj.
                    condition = "IFNULL(TERM_SLPS.TERM_SLM_COUNT,0) > '0'";
                    tagObj = GetCondition("CONCAT(SLM.MenuKind, SLM.MenuCode)", menuTreeViewCheckControl.CheckedItems, "IN_MENU");
                    show = GetTermText(term) + menuTreeViewCheckControl.GetText();
                    break;
                case "slipChargeCheckedList":
                    term = GetTerm();
                    column = GetTermName() + "売上時主担当";
                    having = "HAVING_SLC";
                    EmployeeCheckedList slipChargeCheckedList = (EmployeeCheckedList)value;
                    // Requires at least one matching slip-charge line in the period. The IN list
                    // of SLC.EmployeeCode values is kept in tagObj.
                    condition = "IFNULL(TERM_SLPS.TERM_SLC_COUNT,0) > '0'";
                    tagObj = GetCondition("SLC.EmployeeCode", slipChargeCheckedList.CheckedItems, "IN_EMPLOYEE");
                    show = GetTermText(term) + slipChargeCheckedList.GetText();
                    break;
                default:
                    break;
            }
            // Only the period cases set term, and their label from GetTermName holds a line break,
            // so column 3 gets a multiline text cell for them.
            if (term != null)
            {
                TextCellType cellType = new TextCellType();
                cellType.Multiline = true;
                conditionSpread_Sheet.Cells[row, 3].CellType = cellType;
            }
            // Row layout: 0 control name, 1 clause kind with the period fragment in its Tag, 2
            // condition with tagObj in its Tag, 3 label, 4 display text. These values and both
            // Tags are overwritten on each call.
            conditionSpread_Sheet.Cells[row, 0].Value = controlName;
            conditionSpread_Sheet.Cells[row, 1].Value = having;
            conditionSpread_Sheet.Cells[row, 1].Tag = term;
            conditionSpread_Sheet.Cells[row, 2].Value = condition;
            conditionSpread_Sheet.Cells[row, 2].Tag = tagObj;
            conditionSpread_Sheet.Cells[row, 3].Value = column;
            conditionSpread_Sheet.Cells[row, 4].Value = show;
            // 行と列の位置を渡して削除ボタンをセットする
            if (row == 0)
            {
                // 顧客登録区分は削除ボタンを無効にする
                conditionSpread.CellButton.SetButtonEnabled(row, 5,
                    SpreadCellButton.ButtonType.Delete, false);

            }
            else
            {
                // Rows after the first get a delete button labelled DL in column 5.
                conditionSpread.CellButton.SetButton(row, 5, "DL");
            }
        }
        #endregion

        #region GetTerm
        /// <summary>
        /// 検索期間を取得する。
        /// </summary>
        /// <returns>検索期間</returns>
        private string GetTerm()
        {
            // Uses the literal DATETIME_FIELD as the field name, so the result always begins with
            // that text. The range SQL from termDateRangeControl follows it, in yyyy/MM/dd format.
            return GetCondition("DATETIME_FIELD", this.termDateRangeControl, "BETWEEN_DATE");
        }
        #endregion

        #region GetTermName
        /// <summary>
        /// 検索期間アイテム名を取得する。
        /// </summary>
        /// <returns>検索期間アイテム名</returns>
        private string GetTermName()
        {
            // Fixed label prefix. The trailing line break puts the item name on its own line,
            // which is why SetCondition makes the label cell multiline.
            return "[期間]" + "\r\n";
        }
        #endregion

        #region GetTermText
        /// <summary>
        /// 検索期間文字を取得する。
        /// </summary>
        /// <param name="term">検索期間</param>
        /// <returns>検索期間文字</returns>
        private string GetTermText(string term)
        {
            // Strings from GetTerm always start with DATETIME_FIELD, so they take this branch, and
            // so does a null term. Only an empty string gives no prefix.
            if (term != "")
            {
                string termDate = termDateRangeControl.GetText("yyyy/MM/dd");
                // Wraps whatever GetText returns for the period range as 期間（…）で、 followed by a
                // line break, so the condition text starts on the next line.
                return "期間（" + termDate + "）で、" + "\r\n";
            }
            else
            {
                return "";
            }
        }
        #endregion

        #region EscapeSqlText
        /// <summary>
        /// SQL文字列リテラルに埋め込む値をエスケープします
        /// </summary>
        /// <param name="text">入力値</param>
        /// <returns>エスケープ後の値</returns>
        private static string EscapeSqlText(string text)
        {
            if (text == null)
            {
                // Null passes through unchanged.
                return text;
            }
            // Doubles backslashes and single quotes so the text stays inside a quoted SQL literal:
            // it's becomes it''s, and a\b becomes a\\b.
            return text.Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion

        #region GetCondition
        /// <summary>
        /// 指定されたフィールド、値から検索用SQLを取得します
        /// </summary>
        /// <param name="field">検索対象テーブルのフィールド</param>
        /// <param name="value">入力値</param>
        /// <param name="type">検索キーの条件（FRONT：前方一致、REAR：後方一致）</param>
        /// <returns>検索用SQL</returns>
        private static string GetCondition(string field, object value, string type)
        {
            // Most types return a fragment that begins with field. An unknown type returns null,
            // and the EXACT_ kind cases that do not match fall through to field='' at the end.
            switch (type)
            {
                case "EXACT_TEXT":
                    // Exact comparison on escaped text: 123 gives field='123'.
                    return field + "='" + EscapeSqlText(value.ToString()) + "'";
                case "EXACT_ACTIVEKIND":
                    // Only kind D adds a real filter; any other kind breaks out of the switch.
                    // DMSENDKIND below uses the same test, and ATTENTIONKIND tests for A.
                    if (((ActiveKindEx)value).Kind == "D")
                    {
                        return field + "='D'";
                    }
                    break;
                case "EXACT_DMSENDKIND":
                    if (((DMSendKindEx)value).Kind == "D")
                    {
                        return field + "='D'";
                    }
                    break;
                case "EXACT_ATTENTIONKIND":
                    if (((AttentionKindEx)value).Kind == "A")
                    {
                        return field + "='A'";
                    }
                    break;
                case "EXACT_CUSTOMERREGKIND":
                    // Kind T gives field='T', and an empty kind returns an empty string. Any other
                    // kind breaks and falls through to field=''.
                    if (((CustomerRegKindEx)value).Kind == "T")
                    {
                        return field + "='T'";
                    }
                    else if (((CustomerRegKindEx)value).Kind == "")
                    {
                        return "";
                    }
                    break;


                // 前方一致
                case "FRONT":
                    // Prefix match: the value ab gives field LIKE 'ab%'.
                    return field + " LIKE '" + EscapeSqlText(value.ToString()) + "%'";
                // 後方一致
                case "REAR":
                    // Suffix match: the value ab gives field LIKE '%ab'.
                    return field + " LIKE '%" + EscapeSqlText(value.ToString()) + "'";
                case "IN_SEXKIND":
                    // Each item is appended as 'x', and the last two characters are then replaced
                    // by a closing parenthesis: kinds M and F give CST.SexKind IN ('M', 'F'). The
                    // IN cases below use the same trimming.
                    string whereInSexKind = field + " IN (";
                    foreach (SexKind sexKind in (IList)value)
                    {
                        whereInSexKind += "'" + sexKind.Kind + "', ";
                    }
                    if (whereInSexKind.Length >= 2)
                    { 
                        whereInSexKind = whereInSexKind.Remove(whereInSexKind.Length - 2, 2) + ")";
                    }
                    return whereInSexKind;
                case "IN_ADDRESS":
                    string whereInAddress = field + " IN (";
                    // Items are DictionaryEntry values, and each Key is the text written into the
                    // list.
                    foreach (DictionaryEntry addKind in (IList)value)
                    {
                        whereInAddress += "'" + addKind.Key + "', ";
                    }
                    if (whereInAddress.Length >= 2)
                    {
                        whereInAddress = whereInAddress.Remove(whereInAddress.Length - 2, 2) + ")";
                    }
                    return whereInAddress;
                case "IN_COMMON":
                    string whereInCommon = field + " IN (";
                    // Each CommonName contributes its NameCode.
                    foreach (CommonName commonName in (IList)value)
                    {
                        whereInCommon += "'" + commonName.NameCode + "', ";
                    }
                    if (whereInCommon.Length >= 2)
                    {
                        whereInCommon = whereInCommon.Remove(whereInCommon.Length - 2, 2) + ")";
                    }
                    return whereInCommon;
                case "IN_EMPLOYEE":
                    string whereInEmployee = field + " IN (";
                    foreach (Employee employee in (IList)value)
                    {
                        whereInEmployee += "'" + employee.EmployeeCode + "', ";
                    }
                    if (whereInEmployee.Length >= 2)
                    {
                        whereInEmployee = whereInEmployee.Remove(whereInEmployee.Length - 2, 2) + ")";
                    }
                    return whereInEmployee;
                case "IN_MENU":
                    string whereInMenu = field + " IN (";
                    // The Menu type is qualified with its namespace, and each item's Key is
                    // written into the list.
                    foreach (Client.Data.DTO.Menu dtoMenu in (IList)value)
                    {
                        whereInMenu += "'" + dtoMenu.Key + "', ";
                    }
                    if (whereInMenu.Length >= 2)
                    {
                        whereInMenu = whereInMenu.Remove(whereInMenu.Length - 2, 2) + ")";
                    }
                    return whereInMenu;
                case "IN_NUMERIC":
                    string whereInNumeric = field + " IN (";
                    foreach (int i in (IList)value)
                    {
                        // Numbers are written quoted, so 3 becomes '3'.
                        whereInNumeric += "'" + i + "', ";
                    }
                    if (whereInNumeric.Length >= 2)
                    {
                        whereInNumeric = whereInNumeric.Remove(whereInNumeric.Length - 2, 2) + ")";
                    }
                    return whereInNumeric;
                case "IN_MAIL":
                    // Unlike the other IN cases this starts empty, so the length test below
                    // decides the result: with no E item it returns an empty string instead of an
                    // IN clause.
                    String whereInMail = "";
                    foreach (DictionaryEntry checkedItem in (IList)value)
                    {
                        // Each checked key is an object array whose element 0 is the DM kind and
                        // element 1 the email kind. Only items whose kind equals E are kept here.
                        object[] dmKinds = checkedItem.Key as object[];
                        if (dmKinds[0].Equals("E"))
                        {
                            whereInMail += "'" + dmKinds[1] + "', ";
                        }
                    }
                    if (whereInMail.Length >= 2)
                    {
                        whereInMail = field + " IN (" + whereInMail.Remove(whereInMail.Length - 2, 2) + ")";
                    }
                    return whereInMail;
                case "IN_PRINT":
                    String whereInPrint = "";
                    foreach (DictionaryEntry checkedItem in (IList)value)
                    {
                        object[] dmKinds = checkedItem.Key as object[];
                        if (!dmKinds[0].Equals("E"))
                        {
                            // Non-E items are written as kind-emailkind to line up with
                            // CONCAT(DMH.DMKind, '-', DMH.DMEmailKind): kind X with 1 gives 'X-1'.
                            whereInPrint += "'" + dmKinds[0] + "-" + dmKinds[1] + "', ";
                        }
                    }
                    if (whereInPrint.Length >= 2)
                    {
                        // As with IN_MAIL, the IN clause is only built when at least one item
                        // qualified; otherwise an empty string is returned.
                        whereInPrint = field + " IN (" + whereInPrint.Remove(whereInPrint.Length - 2, 2) + ")";
                    }
                    return whereInPrint;
                case "BETWEEN_NUMERIC":
                    NumericRangeControl rangeControl = (NumericRangeControl)value;
                    // The range object supplies the comparison SQL, appended directly after field.
                    return field + rangeControl.GetNumericRange().GetRangeKindConditionSql();
     
                case "BETWEEN_DATE":
                    DateRangeControl dateRangeControl = (DateRangeControl)value;
                    string DD;
                    // In this case type always equals BETWEEN_DATE, so the format passed on is
                    // yyyy/MM/dd.
                    if (type == "BETWEEN_DATE")
                    {
                        DD = "yyyy/MM/dd";
                    }
                    else{
                        DD = "yyyyMMdd";
                    }

                    return field + dateRangeControl.GetDateRange().GetRangeKindConditionSql(DD);
                case "BETWEEN_MULTIDATE":
                    MultiDateRangeControl mdr = (MultiDateRangeControl)value;
                    String ret = "";
                    MultiDateLogic2 logic = new MultiDateLogic2("CST", "Birth");
                    // A disabled control yields an empty string, and so does a range kind not
                    // listed below.
                    if (mdr.Enabled)
                    {
                        switch (mdr.RangeKind)
                        {
                            case "B":
                                // B bounds the range from SalonFactoryCommon.MIN_DATE up to Date1.
                                // The start copies Date1's kind so both ends share it.
                                MultiDate multiDateStart = new MultiDate(SalonFactoryCommon.MIN_DATE);
                                multiDateStart.Kind.Kind = mdr.Date1.Kind.Kind;
                                ret += logic.GetSearchConditionSQL(multiDateStart, mdr.Date1);
                                break;
                            case "S":
                                // S bounds the range from Date1 up to MAX_DATE, again copying
                                // Date1's kind onto the open end.
                                MultiDate multiDateEnd = new MultiDate(SalonFactoryCommon.MAX_DATE);
                                multiDateEnd.Kind.Kind = mdr.Date1.Kind.Kind;
                                ret += logic.GetSearchConditionSQL(mdr.Date1, multiDateEnd);
                                break;
                            case "D":
                                // D uses the two chosen dates as the bounds.
                                ret += logic.GetSearchConditionSQL(mdr.Date1, mdr.Date2);
                                break;
                            case "N":
                                // N passes Date1 as both bounds, which selects that single date.
                                ret += logic.GetSearchConditionSQL(mdr.Date1, mdr.Date1);
                                break;
                        }
                    }

                    return ret;
                case "IN_AGE_YEARS":
                    // Reads the keys written by SetCondition's AGE_YEARS case. M357 and C13 hold
                    // birth years and are gathered as normal years; coming-of-age, entrance and
                    // graduation years are gathered as school years.
                    HashtableList itemList = (HashtableList)value;
                    String ret2 = "";
                    MultiDateLogic2 logic2 = new MultiDateLogic2("CST", "Birth");
                    List<int> normalYears = new List<int>();
                    List<int> schoolYears = new List<int>();
                    foreach (DictionaryEntry key in itemList.Items)
                    {
                        switch (key.Key.ToString())
                        {
                            case "AGE_M357":
                            case "AGE_C13":
                                // The as-cast to IList<int> accepts the int arrays that
                                // SetCondition stores under these keys.
                                normalYears.AddRange(key.Value as IList<int>);
                                break;
                            case "COMING_OF_AGE":
                            case "ENTRANCE":
                            case "GRADUATION":
                                schoolYears.AddRange(key.Value as IList<int>);
                                break;
                        }
                    }
                    if (normalYears.Count > 0)
                    {
                        // Each non-empty group adds its SQL followed by " OR ".
                        ret2 += logic2.GetNormalYearsSearchConditionSQL(normalYears) + " OR ";
                    }

                    if (schoolYears.Count > 0)
                    {
                        ret2 += logic2.GetSchoolYearsSearchConditionSQL(schoolYears) + " OR ";
                    }

                    // Drops the final four-character " OR " and wraps the rest in parentheses:
                    // with both groups the result is (normal OR school), and with neither it stays
                    // empty.
                    if (ret2.Length >= 4)
                    {
                        ret2 = "(" + ret2.Remove(ret2.Length - 4, 4) + ")";
                    }
                    return ret2;
                default:
                    // Unknown type keys return null.
                    return null;     
            }

            // Reached only when an EXACT_ kind case breaks without returning. For example, an
            // ActiveKind other than D gives CST.ActiveKind=''.
            return field + "=''";
        }
        #endregion
    }
}
