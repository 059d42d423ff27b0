/*
 * Moves customer search conditions between the form's input controls and a CustomerSearch object,
 * and keeps the two page controls in step. GetCustomerSearch reads the condition controls into a
 * new CustomerSearch. SetCustomerSearch clears the screen, then writes back only the conditions
 * the object reports as valid, calling each control's change handler directly so the form reacts
 * as if the user had made the edit. Range and year conditions are gated by enable panels: they are
 * read only while the panel is checked, and the panel is checked again when they are restored. The
 * paging handlers mirror the selected page, start page and display count between pageControl1 and
 * pageControl2, and a page change runs Search.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Customers
{
    /// <summary>
    /// Summary description for CustomerInfoForm.
    /// </summary>
    public partial class CustomerInfoForm : SalonFactoryFormBase
    {
        #region -- Public---------------------------------

        /// <summary>
        /// 顧客情報検索条件をするコレクションを取得します
        /// </summary>
        /// <returns>顧客情報検索条件コレクション</returns>
        public CustomerSearch GetCustomerSearch()
        {
            // A fresh object is built on each call, so nothing carries over from an earlier call.
            // Properties behind an unchecked enable panel, or behind an empty grade list, are
            // simply never assigned here.
            var customerSearch = new CustomerSearch();

            // Text boxes and choice controls are copied as they stand, empty text included;
            // nothing in this method filters them out.
            customerSearch.CustomerRegKindEx = customerRegKindExControl.GetKind();
            customerSearch.MemberCode = memberCodeTextBox.Text;
            customerSearch.CustomerCode = customerCodeTextBox.Text;
            customerSearch.KanaName = kanaNameControl.GetName();
            customerSearch.Name = nameControl.GetName();
            customerSearch.SexKindList = sexKindExControl.GetKindsText();
            customerSearch.BirthDateRange = birthMultiDateRangeControl.GetMultiDateRange();
            customerSearch.Tel = telTextBox.Text;
            customerSearch.Cellular = cellularTextBox.Text;
            customerSearch.Mail = emailControl.GetMail();
            customerSearch.DMPostKindEx = dmPostKindExControl.GetKind();
            customerSearch.DMMailKindEx = dmMailKindExControl.GetKind();
            customerSearch.IntroducerKanaName = introducerKanaNameControl.GetName();
            customerSearch.AddressNumber = addressNumberControl.GetAddressNumber();
            // Checked lists are read as text through GetCheckedText, and SetCustomerSearch feeds
            // the same text back through SetCheckedText, so a saved search round-trips through
            // this one format.
            customerSearch.AddressKindList = addressKindCheckedList.GetCheckedText();
            customerSearch.AddressName1 = addressName1TextBox.Text;
            customerSearch.AddressName2 = addressName2TextBox.Text;
            customerSearch.AddressName3 = addressName3TextBox.Text;
            customerSearch.AddressName4 = addressName4TextBox.Text;
            customerSearch.AgeCodeList = ageCheckedList.GetCheckedText();
            customerSearch.WorkCodeList = workCheckedList.GetCheckedText();
            customerSearch.MarriageCodeList = marriageCheckedList.GetCheckedText();
            customerSearch.HobbyCodeList = hobbyCheckedList.GetCheckedText();
            customerSearch.PersonalityCodeList = personalityCheckedList.GetCheckedText();
            customerSearch.MotiveCodeList = motiveCheckedList.GetCheckedText();
            customerSearch.Free1CodeList = free1CheckedList.GetCheckedText();
            customerSearch.Free2CodeList = free2CheckedList.GetCheckedText();
            customerSearch.Free3CodeList = free3CheckedList.GetCheckedText();
            customerSearch.Free4CodeList = free4CheckedList.GetCheckedText();
            customerSearch.Free5CodeList = free5CheckedList.GetCheckedText();
            customerSearch.ChargeCodeList = chargeCheckedList.GetCheckedText();
            // A range is read only while its enable panel is checked. A range still shown in its
            // control but switched off is therefore left out of the search, and SetCustomerSearch
            // checks the panel again whenever it restores that range.
            if (firstInBsDateEnablePanel.Checked)
            {
                customerSearch.FirstInDateRange = firstInBsDateRangeControl.GetDateRange();
            }
            if (lastInBsDateEnablePanel.Checked)
            {
                customerSearch.LastInDateRange = lastInBsDateRangeControl.GetDateRange();
            }
            if (instateCountNumericEnablePanel.Checked)
            {
                customerSearch.InstateCountRange = instateCountNumericRangeControl.GetNumericRange();
            }
            if (totalPriceNumericEnablePanel.Checked)
            {
                customerSearch.TotalPriceRange = totalPriceNumericRangeControl.GetNumericRange();
            }
            customerSearch.ActiveKindEx = activeKindExControl.GetKind();
            customerSearch.AttentionKindEx = attentionKindExControl.GetKind();
            customerSearch.Remark = remarkTextBox.Text;
            customerSearch.BirthMonthList = birthMonthCheckControl.GetKindsText();
            // The anniversary years use their own enable panels, and the numeric control's Value
            // is cast to int before it is stored.
            if (ageM357EnablePanel.Checked)
            {
                customerSearch.ShichigosanYear = (int)(ageM357Numeric2.Value);
            }
            if (ageC13EnablePanel.Checked)
            {
                customerSearch.JusanmairiYear = (int)(ageC13Numeric2.Value);
            }
            if (comingOfAgeEnablePanel.Checked)
            {
                customerSearch.ComingOfAgeYear = (int)(comingOfAgeNumeric2.Value);
            }
            // No enable panel here: the grade list is the switch. If no grade is checked,
            // GetKindsText yields null or empty and EntranceYear stays unassigned, even when
            // entranceNumeric2 shows a year.
            customerSearch.EntranceGradeList = entranceGradeCheckControl.GetKindsText();
            if (!string.IsNullOrEmpty(customerSearch.EntranceGradeList))
            {
                customerSearch.EntranceYear = (int)(entranceNumeric2.Value);
            }
            // Same rule as for entrance: GraduationYear is taken only when at least one graduation
            // grade is checked.
            customerSearch.GraduationGradeList = graduationGradeCheckControl.GetKindsText();
            if (!string.IsNullOrEmpty(customerSearch.GraduationGradeList))
            {
                customerSearch.GraduationYear = (int)(graduationNumeric2.Value);
            }
            // The term period and the term counts and prices follow the same enable-panel gating
            // as the other ranges above.
            if (termDateEnablePanel.Checked)
            {
                customerSearch.TermDateRange = termDateRangeControl.GetDateRange();
            }
            if (termReserveCountNumericEnablePanel.Checked)
            {
                customerSearch.TermReserveCountRange = termReserveCountNumericRangeControl.GetNumericRange();
            }
            if (termInstateCountNumericEnablePanel.Checked)
            {
                customerSearch.TermInstateCountRange = termInstateCountNumericRangeControl.GetNumericRange();
            }
            if (termAveragePriceNumericEnablePanel.Checked)
            {
                customerSearch.TermAveragePriceRange = termAveragePriceNumericRangeControl.GetNumericRange();
            }
            if (termTotalPriceNumericEnablePanel.Checked)
            {
                customerSearch.TermTotalPriceRange = termTotalPriceNumericRangeControl.GetNumericRange();
            }
            // The term DM kinds, menus and main charges have no enable panel and are always copied
            // as checked-list text.
            customerSearch.TermDMKindList = dmKindCheckedList.GetCheckedText();
            customerSearch.TermMenuList = menuTreeViewCheckControl.GetCheckedText();
            customerSearch.TermMainChargeList = slipChargeCheckedList.GetCheckedText();

            // The caller receives a new object that holds no reference to the controls, so later
            // edits on screen do not change it.
            return customerSearch;
        }

        /// <summary>
        /// 引数の顧客検索条件コレクションに定義されている条件を画面にセットします
        /// </summary>
        /// <param name="customerSearch">顧客情報検索条件コレクション</param>
        public void SetCustomerSearch(CustomerSearch customerSearch)
        {
            // The screen is cleared first because each block below writes only when its condition
            // is valid. Without this step, values left from an earlier search would stay on screen
            // next to the restored ones.
            ConditionClear();
            // IsValid is keyed by property name through nameof, so renaming a property keeps the
            // key in step. The change handler is called directly after each set, with the control
            // just set as sender, so the form applies the same follow-up work as for a user edit.
            if (customerSearch.IsValid(nameof(customerSearch.CustomerRegKindEx)))
            {
                customerRegKindExControl.SetKind(customerSearch.CustomerRegKindEx);
                CustomerRegKindExControl_CheckedChanged(customerRegKindExControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.MemberCode)))
            {
                memberCodeTextBox.Text = customerSearch.MemberCode;
                // TextBox_TextChanged is shared by every plain text box restored here; each call
                // passes its own box as sender.
                TextBox_TextChanged(memberCodeTextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.CustomerCode)))
            {
                customerCodeTextBox.Text = customerSearch.CustomerCode;
                TextBox_TextChanged(customerCodeTextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.KanaName)))
            {
                kanaNameControl.SetName(customerSearch.KanaName);
                // Kana name, name and introducer kana name all go through
                // NameControl_ValueChanged, each with its own control as sender.
                NameControl_ValueChanged(kanaNameControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Name)))
            {
                nameControl.SetName(customerSearch.Name);
                NameControl_ValueChanged(nameControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.SexKindList)))
            {
                sexKindExControl.SetKindsText(customerSearch.SexKindList);
                // This is the only restore that calls SexKindExControl2_CheckedChanged.
                SexKindExControl2_CheckedChanged(sexKindExControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.BirthDateRange)))
            {
                birthMultiDateRangeControl.SetMultiDateRange(customerSearch.BirthDateRange);
                MultiDateRangeControl_ValueChanged(birthMultiDateRangeControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Tel)))
            {
                telTextBox.Text = customerSearch.Tel;
                TextBox_TextChanged(telTextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Cellular)))
            {
                cellularTextBox.Text = customerSearch.Cellular;
                TextBox_TextChanged(cellularTextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Mail)))
            {
                emailControl.SetMail(customerSearch.Mail);
                MailControl_ValueChanged(emailControl, new EventArgs());
            }
            // DM mail is restored before DM post, the reverse of the order in GetCustomerSearch.
            // Both go through the shared DMSendKindExControl_CheckedChanged handler with their own
            // control as sender.
            if (customerSearch.IsValid(nameof(customerSearch.DMMailKindEx)))
            {
                dmMailKindExControl.SetKind(customerSearch.DMMailKindEx);
                DMSendKindExControl_CheckedChanged(dmMailKindExControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.DMPostKindEx)))
            {
                dmPostKindExControl.SetKind(customerSearch.DMPostKindEx);
                DMSendKindExControl_CheckedChanged(dmPostKindExControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.IntroducerKanaName)))
            {
                introducerKanaNameControl.SetName(customerSearch.IntroducerKanaName);
                NameControl_ValueChanged(introducerKanaNameControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.AddressNumber)))
            {
                addressNumberControl.SetAddressNumber(customerSearch.AddressNumber);
                AddressNumberControl_ValueChanged(addressNumberControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.AddressKindList)))
            {
                addressKindCheckedList.SetCheckedText(customerSearch.AddressKindList);
                AddressKindCheckedList_ItemChecked(addressKindCheckedList, new EventArgs());
                // Only the address kind list gets this extra SelectCheckedFlagsTop call, and it
                // comes after its handler has run.
                addressKindCheckedList.SelectCheckedFlagsTop();
            }
            if (customerSearch.IsValid(nameof(customerSearch.AddressName1)))
            {
                addressName1TextBox.Text = customerSearch.AddressName1;
                TextBox_TextChanged(addressName1TextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.AddressName2)))
            {
                addressName2TextBox.Text = customerSearch.AddressName2;
                TextBox_TextChanged(addressName2TextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.AddressName3)))
            {
                addressName3TextBox.Text = customerSearch.AddressName3;
                TextBox_TextChanged(addressName3TextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.AddressName4)))
            {
                addressName4TextBox.Text = customerSearch.AddressName4;
                TextBox_TextChanged(addressName4TextBox, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.AgeCodeList)))
            {
                ageCheckedList.SetCheckedText(customerSearch.AgeCodeList);
                // The age, work, marriage, hobby, personality, motive and the five free lists all
                // share CommonNameCheckedList_ItemChecked; only the sender tells them apart.
                CommonNameCheckedList_ItemChecked(ageCheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.WorkCodeList)))
            {
                workCheckedList.SetCheckedText(customerSearch.WorkCodeList);
                CommonNameCheckedList_ItemChecked(workCheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.MarriageCodeList)))
            {
                marriageCheckedList.SetCheckedText(customerSearch.MarriageCodeList);
                CommonNameCheckedList_ItemChecked(marriageCheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.HobbyCodeList)))
            {
                hobbyCheckedList.SetCheckedText(customerSearch.HobbyCodeList);
                CommonNameCheckedList_ItemChecked(hobbyCheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.PersonalityCodeList)))
            {
                personalityCheckedList.SetCheckedText(customerSearch.PersonalityCodeList);
                CommonNameCheckedList_ItemChecked(personalityCheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.MotiveCodeList)))
            {
                motiveCheckedList.SetCheckedText(customerSearch.MotiveCodeList);
                CommonNameCheckedList_ItemChecked(motiveCheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Free1CodeList)))
            {
                free1CheckedList.SetCheckedText(customerSearch.Free1CodeList);
                CommonNameCheckedList_ItemChecked(free1CheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Free2CodeList)))
            {
                free2CheckedList.SetCheckedText(customerSearch.Free2CodeList);
                CommonNameCheckedList_ItemChecked(free2CheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Free3CodeList)))
            {
                free3CheckedList.SetCheckedText(customerSearch.Free3CodeList);
                CommonNameCheckedList_ItemChecked(free3CheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Free4CodeList)))
            {
                free4CheckedList.SetCheckedText(customerSearch.Free4CodeList);
                CommonNameCheckedList_ItemChecked(free4CheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Free5CodeList)))
            {
                free5CheckedList.SetCheckedText(customerSearch.Free5CodeList);
                CommonNameCheckedList_ItemChecked(free5CheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.ChargeCodeList)))
            {
                chargeCheckedList.SetCheckedText(customerSearch.ChargeCodeList);
                // The charge list uses its own handler, which is reused below for the slip charge
                // list.
                ChargeCheckedList_ItemChecked(chargeCheckedList, new EventArgs());
            }
            // Range conditions call no change handler. The range is written first and then its
            // enable panel is checked, which mirrors the gate GetCustomerSearch applies when
            // reading.
            if (customerSearch.IsValid(nameof(customerSearch.FirstInDateRange)))
            {
                firstInBsDateRangeControl.SetDateRange(customerSearch.FirstInDateRange);
                firstInBsDateEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.LastInDateRange)))
            {
                lastInBsDateRangeControl.SetDateRange(customerSearch.LastInDateRange);
                lastInBsDateEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.InstateCountRange)))
            {
                instateCountNumericRangeControl.SetNumericRange(customerSearch.InstateCountRange);
                instateCountNumericEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.TotalPriceRange)))
            {
                totalPriceNumericRangeControl.SetNumericRange(customerSearch.TotalPriceRange);
                totalPriceNumericEnablePanel.Checked = true;
            }
            // Active and attention kinds have no enable panel; they are restored like the other
            // choice controls, each through its own handler.
            if (customerSearch.IsValid(nameof(customerSearch.ActiveKindEx)))
            {
                activeKindExControl.SetKind(customerSearch.ActiveKindEx);
                ActiveKindExControl_CheckedChanged(activeKindExControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.AttentionKindEx)))
            {
                attentionKindExControl.SetKind(customerSearch.AttentionKindEx);
                AttentionKindExControl_CheckedChanged(attentionKindExControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.Remark)))
            {
                remarkTextBox.Text = customerSearch.Remark;
                TextBox_TextChanged(remarkTextBox, new EventArgs());
            }
            // Birth months are restored as kinds text and go through
            // MonthCheckControl_CheckedChanged.
            if (customerSearch.IsValid(nameof(customerSearch.BirthMonthList)))
            {
                birthMonthCheckControl.SetKindsText(customerSearch.BirthMonthList);
                MonthCheckControl_CheckedChanged(birthMonthCheckControl, new EventArgs());
            }
            // An anniversary year sets the numeric value before checking the panel, so the panel
            // turns on with the restored year already in place.
            if (customerSearch.IsValid(nameof(customerSearch.ShichigosanYear)))
            {
                ageM357Numeric2.Value = customerSearch.ShichigosanYear;
                ageM357EnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.JusanmairiYear)))
            {
                ageC13Numeric2.Value = customerSearch.JusanmairiYear;
                ageC13EnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.ComingOfAgeYear)))
            {
                comingOfAgeNumeric2.Value = customerSearch.ComingOfAgeYear;
                comingOfAgeEnablePanel.Checked = true;
            }
            // This check passes a group key instead of a property name, so the entrance year and
            // grade list are restored together or not at all. The key has to match what
            // CustomerSearch.IsValid expects.
            if (customerSearch.IsValid("Entrance"))
            {
                // The year is set before the grades, and the handler runs only after both are in
                // place.
                entranceNumeric2.Value = customerSearch.EntranceYear;
                entranceGradeCheckControl.SetKindsText(customerSearch.EntranceGradeList);
                GradeKindCheckControl_CheckedChanged(entranceGradeCheckControl, new EventArgs());
            }
            // Same grouped restore as entrance, using the graduation year and grade list.
            if (customerSearch.IsValid("Graduation"))
            {
                graduationNumeric2.Value = customerSearch.GraduationYear;
                graduationGradeCheckControl.SetKindsText(customerSearch.GraduationGradeList);
                // GradeKindCheckControl_CheckedChanged serves both the entrance and graduation
                // grade controls, told apart by sender.
                GradeKindCheckControl_CheckedChanged(graduationGradeCheckControl, new EventArgs());
            }
            // The term range conditions restore in the same value-then-panel order as the other
            // ranges.
            if (customerSearch.IsValid(nameof(customerSearch.TermDateRange)))
            {
                termDateRangeControl.SetDateRange(customerSearch.TermDateRange);
                termDateEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.TermReserveCountRange)))
            {
                termReserveCountNumericRangeControl.SetNumericRange(customerSearch.TermReserveCountRange);
                termReserveCountNumericEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.TermInstateCountRange)))
            {
                termInstateCountNumericRangeControl.SetNumericRange(customerSearch.TermInstateCountRange);
                termInstateCountNumericEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.TermAveragePriceRange)))
            {
                termAveragePriceNumericRangeControl.SetNumericRange(customerSearch.TermAveragePriceRange);
                termAveragePriceNumericEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.TermTotalPriceRange)))
            {
                termTotalPriceNumericRangeControl.SetNumericRange(customerSearch.TermTotalPriceRange);
                termTotalPriceNumericEnablePanel.Checked = true;
            }
            if (customerSearch.IsValid(nameof(customerSearch.TermDMKindList)))
            {
                // The term DM kind list has its own handler, DMKindCheckedList_ItemChecked.
                dmKindCheckedList.SetCheckedText(customerSearch.TermDMKindList);
                DMKindCheckedList_ItemChecked(dmKindCheckedList, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.TermMenuList)))
            {
                menuTreeViewCheckControl.SetCheckedText(customerSearch.TermMenuList);
                // The menu tree takes its checked state as text, in the same format
                // GetCustomerSearch reads with GetCheckedText.
                menuTreeViewCheckControl_ItemChecked(menuTreeViewCheckControl, new EventArgs());
            }
            if (customerSearch.IsValid(nameof(customerSearch.TermMainChargeList)))
            {
                slipChargeCheckedList.SetCheckedText(customerSearch.TermMainChargeList);
                // The slip charge list reuses ChargeCheckedList_ItemChecked, the handler already
                // called for chargeCheckedList, with slipChargeCheckedList as sender.
                ChargeCheckedList_ItemChecked(slipChargeCheckedList, new EventArgs());
            }
        }

        /// <summary>
        /// 検索条件スプレッドを取得します
        /// </summary>
        /// <returns>検索条件スプレッド</returns>
        public FarPoint.Win.Spread.FpSpread GetConditionSpread()
        {
            // This returns the form's own spread instance, so any change a caller makes to it
            // shows on this form.
            return conditionSpread;
        }

        #endregion

        #region -- Event----------------------------------

        /// <summary>
        /// ページコントロール変更時イベント 
        /// </summary>
        /// <param name="sender">パネルコントロールのオブジェクトが入ります</param>
        /// <param name="e">EventArgs</param>
        private void pageControl1_PageChanged(object sender, System.EventArgs e)
        {
            // Both page controls are wired to this handler. Any sender other than pageControl1 is
            // treated as pageControl2, and the other control is moved to the sender's selected
            // page, so both show the same page.
            if (sender as Client.Controls.PageControl == pageControl1)
            {
                pageControl2.SetSelectedPage(pageControl1.SelectedPageNumber);
            }
            else
            {
                pageControl1.SetSelectedPage(pageControl2.SelectedPageNumber);
            }

            // The search runs after the two controls agree, once for each page change event this
            // handler receives.
            Search();
        }

        /// <summary>
        /// ページコントロール範囲変更時イベント 
        /// </summary>
        /// <param name="sender">パネルコントロールのオブジェクトが入ります</param>
        /// <param name="e">EventArgs</param>
        private void pageControl2_PageRangeChanged(object sender, System.EventArgs e)
        {
            // Despite its name, this handler serves both controls: the start page of whichever
            // control raised the event is copied to the other. Example: if pageControl1 scrolls
            // its page buttons to start at 11, pageControl2.StartPage becomes 11.
            if (sender as Client.Controls.PageControl == pageControl1)
            {
                pageControl2.StartPage = pageControl1.StartPage;
            }
            else
            {
                pageControl1.StartPage = pageControl2.StartPage;
            }
        }

        /// <summary>
        /// ページコントロール 表示数変更時イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void pageControl2_DisplayCountChanged(object sender, System.EventArgs e)
        {
            // This copy goes one way, from pageControl2 to pageControl1, whichever control raised
            // the event.
            pageControl1.MaxPageCount = pageControl2.MaxPageCount;
            pageControl1.DisplayCount = pageControl2.DisplayCount;
            // pageControl1 is sent back to the first page after its display count changes. For
            // example, switching from 20 to 50 rows while on page 4 leaves pageControl1 on page 1.
            pageControl1.SelectedPageNumber = 1;
        }


        #endregion

        #region -- Dispose--------------------------------

        /// <summary>
        /// The designer's components container is disposed only on explicit disposal (disposing is
        /// true), not from a finalizer. The base call runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components stays null when the designer created no container, so the null check
                // avoids a NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
