/*
 * Keeps the condition spreadsheet in step with the search controls on the customer form. Each
 * change handler reads its control and either upserts a row keyed by a string name or deletes that
 * row. Row lookup and insertion go through AddCondition and RemoveCondition, which match names
 * against the text of column 0. Compound controls (name, mail, address number) get one row per
 * part, keyed by the control name plus a suffix. All age-related controls share the single key
 * "AGE_YEARS". Term toggles and term date changes re-run the dependent handlers so those rows
 * reflect the current state. GetCustomerValue separately turns a column key into a customer's
 * display text.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Customers.Controls;
using FarPoint.Win.Spread;

namespace Cloud.SalonFactory.Main.Customers
{
	/// <summary>
	/// CustomerInfoForm の概要の説明です。
	/// </summary>
	public partial class CustomerInfoForm : SalonFactoryFormBase
	{
		#region /// メソッド ///

		/// <summary>
		/// Maps a column key to the customer's display text through a fixed switch on exact,
		/// case-sensitive key strings. Most cases call ToString or read a Name or Mark property of
		/// a kind object, so a null member would throw here rather than yield blank text.
		/// </summary>
		private string GetCustomerValue(string col, Customer customer)
		{
			switch(col)
			{
				case "MCode": return customer.MemberCode;
				case "Name": return customer.Name.ToString();
				case "CstReg": return customer.CustomerRegKind.Name;
				case "CCode": return customer.CustomerCode;
				case "Kana": return customer.KanaName.ToString();
				case "Sex": return customer.SexKind.Name;
				case "Birth": return customer.Birthday.ToString();
				case "DMEmail": return customer.DMMailKind.Mark;
				case "DMPost": return customer.DMPostKind.Mark;
				case "Attention": return customer.AttentionKind.Mark;
				case "Remark": return customer.Remark;
				case "Act": return customer.ActiveKind.Mark;
				case "AddNo": return customer.Address.Number.ToString();
				case "Add": return customer.Address.GetMiddleAddressName();
				case "Tel": return customer.Tel.ToString();
				case "Cel": return customer.Cellular.ToString();
				case "Email": return customer.Mail.ToString();
				case "IntroCode": return customer.GetIntroducerIdentifyCode();
				case "IntroName": return customer.IntroducerName.ToString();
				case "IntroKana": return customer.IntroducerKanaName.ToString();
				case "Charge": return customer.ChargeName.ToString();
				case "Age": return customer.AgeName;
				case "Work": return customer.WorkName;
				case "Marriage": return customer.MarriageName;
				case "Hobby": return customer.HobbyName;
				case "Motive": return customer.MotiveName;
				case "Personality": return customer.PersonalityName;
				case "Free1": return customer.Free1Name;
				case "Free2": return customer.Free2Name;
				case "Free3": return customer.Free3Name;
				case "Free4": return customer.Free4Name;
				case "Free5": return customer.Free5Name;
				case "InCount": return customer.InstateCount;
				// An empty Amount string is shown as "0" so the cell is never blank; any other
				// value, even whitespace, passes through unchanged.
				case "Amount": return (customer.Amount != "") ? customer.Amount : "0";
				// A date equal to SalonFactoryCommon.NULL_DATE means "no visit yet" and becomes an
				// empty string. Any other date is formatted as yyyy/MM/dd. The same rule applies
				// to the last business date below.
				case "FInBsDate": return (!customer.FirstInBusinessDate.Equals(SalonFactoryCommon.NULL_DATE)) ? customer.FirstInBusinessDate.ToString("yyyy/MM/dd") : "";
				case "LInBsDate": return (!customer.LastInBusinessDate.Equals(SalonFactoryCommon.NULL_DATE)) ? customer.LastInBusinessDate.ToString("yyyy/MM/dd") : "";
			} 
			// Keys not in the switch fall through to null rather than an empty string, so callers
			// must tell the two apart.
			return null;
		}

		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox) sender;
			string text = textBox.Text;
			string controlName = textBox.Name;
            // The row key is the TextBox's Name. Only an exactly empty string removes the row, so
            // text made only of spaces still adds a condition.
            if (text == "") RemoveCondition(controlName);
            else this.AddCondition(controlName, text);
        }
		private void NameControl_ValueChanged(object sender, EventArgs e)
		{
			NameControl nameControl = (NameControl) sender;
			Name name = nameControl.GetName();
			string controlName = nameControl.Name;
			// Surname and first name are kept as independent rows keyed by control name plus
			// "Surname" or "Firstname". For a control named "nameControl", clearing only the first
			// name deletes the row "nameControlFirstname" and leaves "nameControlSurname" in
			// place.
			if (name.Surname == "") RemoveCondition(controlName+"Surname");
			else this.AddCondition(controlName+"Surname", name.Surname);
			if (name.Firstname == "") RemoveCondition(controlName+"Firstname");
			else this.AddCondition(controlName+"Firstname", name.Firstname);
		}
		private void MailControl_ValueChanged(object sender, EventArgs e)
		{
			MailControl mailControl = (MailControl) sender;
			Mail mail = mailControl.GetMail();
			string controlName = mailControl.Name;
			// The mail user and domain parts follow the same per-part pattern, keyed with the
			// suffixes "User" and "Domain".
			if (mail.User == "") RemoveCondition(controlName+"User");
			else this.AddCondition(controlName+"User", mail.User);
			if (mail.Domain == "") RemoveCondition(controlName+"Domain");
			else this.AddCondition(controlName+"Domain", mail.Domain);
        }
		private void AddressNumberControl_ValueChanged(object sender, EventArgs e)
		{
			AddressNumberBase addressNumberControl = (AddressNumberBase) sender;
			AddressNumber addressNumber = addressNumberControl.GetAddressNumber();
			string controlName = addressNumberControl.Name;
			// The two halves of the address number become separate rows keyed with the suffixes
			// "High" and "Low". Either half can therefore be searched alone.
			if (addressNumber.High == "") RemoveCondition(controlName+"High");
			else this.AddCondition(controlName+"High", addressNumber.High);
			if (addressNumber.Low == "") RemoveCondition(controlName+"Low");
			else this.AddCondition(controlName+"Low", addressNumber.Low);
        }
		private void MonthCheckControl_CheckedChanged(object sender, EventArgs e)
		{
            MonthCheckControl monthCheckControl = (MonthCheckControl)sender;
            string controlName = monthCheckControl.Name;
            var items = monthCheckControl.GetKinds();
			// The stored value is the control itself, not the list from GetKinds. The list is read
			// here only to decide between adding and removing the row.
			if (items.Count == 0) RemoveCondition(controlName);
			else this.AddCondition(controlName, monthCheckControl);
        }
		private void GradeKindCheckControl_CheckedChanged(object sender, EventArgs e)
		{
            GradeKindCheckControl gradeKindCheckControl = (GradeKindCheckControl)sender;
            string controlName = gradeKindCheckControl.Name;
            // Grade selections do not get their own row. They feed the shared AGE_YEARS condition,
            // which is removed only when every age input is empty.
            AgeYears_Changed(gradeKindCheckControl);
        }
		private void SexKindExControl2_CheckedChanged(object sender, EventArgs e)
		{
            SexKind2ExControl2 sexKind2ExControl = (SexKind2ExControl2)sender;
            string controlName = sexKind2ExControl.Name;
            var items = sexKind2ExControl.GetKinds();
			if (items.Count == 0) RemoveCondition(controlName);
			else this.AddCondition(controlName, sexKind2ExControl);
        }
		private void DMSendKindExControl_CheckedChanged(object sender, EventArgs e)
		{
            DMSendKindExControl dmSendKindExControl = (DMSendKindExControl)sender;
            DMSendKindEx kind = dmSendKindExControl.GetKind();
            string controlName = dmSendKindExControl.Name;
            // IsNone on the selected kind decides removal. Any other selection is stored as the
            // kind object, not the control.
            if (kind.IsNone()) RemoveCondition(controlName);
			else this.AddCondition(controlName, kind);
        }
		private void ActiveKindExControl_CheckedChanged(object sender, EventArgs e)
		{
            ActiveKindExControl activeKindExControl = (ActiveKindExControl)sender;
            ActiveKindEx kind = activeKindExControl.GetKind();
            string controlName = activeKindExControl.Name;
            if (kind.IsNone()) RemoveCondition(controlName);
			else this.AddCondition(controlName, kind);
        }
		private void AttentionKindExControl_CheckedChanged(object sender, EventArgs e)
		{
            AttentionKindExControl attentionKindExControl = (AttentionKindExControl)sender;
            AttentionKindEx kind = attentionKindExControl.GetKind();
            string controlName = attentionKindExControl.Name;
            if (kind.IsNone()) RemoveCondition(controlName);
			else this.AddCondition(controlName, kind);
        }
		private void CustomerRegKindExControl_CheckedChanged(object sender, EventArgs e)
		{
            CustomerRegKindExControl customerRegKindExControl = (CustomerRegKindExControl)sender;
            CustomerRegKindEx kind = customerRegKindExControl.GetKind();
            string controlName = customerRegKindExControl.Name;
			// This kind is always upserted and never removed, so once the handler fires a
			// registration-kind row is always present.
			this.AddCondition(controlName, kind);
        }
		private void AddressKindCheckedList_ItemChecked(object sender, EventArgs e)
		{
            AddressKindCheckedList addressKindCheckedList = (AddressKindCheckedList)sender;
            string controlName = addressKindCheckedList.Name;
            // The row exists only while at least one item is checked. When it does, the whole
            // checked-list control is passed as the value.
            if (addressKindCheckedList.CheckedItems.Count == 0) RemoveCondition(controlName);
			else this.AddCondition(controlName, addressKindCheckedList);
        }
		private void CommonNameCheckedList_ItemChecked(object sender, EventArgs e)
		{
            CommonNameCheckedList commonNameCheckedList = (CommonNameCheckedList)sender;
            string controlName = commonNameCheckedList.Name;
            if (commonNameCheckedList.CheckedItems.Count == 0) RemoveCondition(controlName);
			else this.AddCondition(controlName, commonNameCheckedList);
        }
		private void ChargeCheckedList_ItemChecked(object sender, EventArgs e)
		{
			EmployeeCheckedList checkedList = (EmployeeCheckedList) sender;
            string controlName = checkedList.Name;
            if (checkedList.CheckedItems.Count == 0) RemoveCondition(controlName);
			else this.AddCondition(controlName, checkedList);
        }
		private void DMKindCheckedList_ItemChecked(object sender, EventArgs e)
		{
			DMKindCheckedList checkedList = (DMKindCheckedList) sender;
            string controlName = checkedList.Name;
            if (checkedList.CheckedItems.Count == 0) RemoveCondition(controlName);
			else this.AddCondition(controlName, checkedList);
        }
		private void menuTreeViewCheckControl_ItemChecked(object sender, EventArgs e)
		{
			MenuTreeViewCheckControl checkControl = (MenuTreeViewCheckControl) sender;
            string controlName = checkControl.Name;
            if (checkControl.CheckedItems.Count == 0) RemoveCondition(controlName);
			else this.AddCondition(controlName, checkControl);
        }
		/// <summary>
		/// 期間が変更された時
		/// </summary>
		private void termDateEnablePanel_CheckedChanged(object sender, EventArgs e)
		{
			// Toggling the term re-runs every term-dependent handler with its own control as
			// sender. Each row is then re-added or removed from that control's current state. The
			// last three handlers take the control directly; the first four take the enable panel
			// that contains each range control.
			this.EnablePanel_CheckedChanged(this.termReserveCountNumericEnablePanel, EventArgs.Empty);
			this.EnablePanel_CheckedChanged(this.termInstateCountNumericEnablePanel, EventArgs.Empty);
			this.EnablePanel_CheckedChanged(this.termAveragePriceNumericEnablePanel, EventArgs.Empty);
			this.EnablePanel_CheckedChanged(this.termTotalPriceNumericEnablePanel, EventArgs.Empty);
			this.DMKindCheckedList_ItemChecked(this.dmKindCheckedList, EventArgs.Empty);
			this.menuTreeViewCheckControl_ItemChecked(this.menuTreeViewCheckControl, EventArgs.Empty);
			this.ChargeCheckedList_ItemChecked(slipChargeCheckedList, EventArgs.Empty);
        }
		/// <summary>
		/// 期間の日付が変更された時
		/// </summary>
		private void termDateRangeControl_ValueChanged(object sender, EventArgs e)
		{
			// A change to the term dates triggers the same refresh sequence as toggling the term.
			// This keeps term-based count, price, DM, menu and charge rows current.
			this.EnablePanel_CheckedChanged(this.termReserveCountNumericEnablePanel, EventArgs.Empty);
			this.EnablePanel_CheckedChanged(this.termInstateCountNumericEnablePanel, EventArgs.Empty);
			this.EnablePanel_CheckedChanged(this.termAveragePriceNumericEnablePanel, EventArgs.Empty);
			this.EnablePanel_CheckedChanged(this.termTotalPriceNumericEnablePanel, EventArgs.Empty);
			this.DMKindCheckedList_ItemChecked(this.dmKindCheckedList, EventArgs.Empty);
			this.menuTreeViewCheckControl_ItemChecked(this.menuTreeViewCheckControl, EventArgs.Empty);
			this.ChargeCheckedList_ItemChecked(slipChargeCheckedList, EventArgs.Empty);
        }
		private void DateRangeControl_ValueChanged(object sender, EventArgs e)
		{
			DateRangeControl dateRangeControl = (DateRangeControl) sender;
            string controlName = dateRangeControl.Name;
			// A disabled control drops its row whatever value it holds. An enabled control is
			// always upserted, even when its range is empty.
			if(!dateRangeControl.Enabled)
			{
				RemoveCondition(controlName);
				return;
			}

            AddCondition(controlName, dateRangeControl);
        }
		private void MultiDateRangeControl_ValueChanged(object sender, EventArgs e)
		{
			MultiDateRangeControl multiDateRangeControl = (MultiDateRangeControl) sender;
            string controlName = multiDateRangeControl.Name;
			// Only Date1 is checked for a null date. If Date1 is null the row is removed, no
			// matter what any other date in the control holds.
			if(multiDateRangeControl.Date1.IsNullDate())
			{
				RemoveCondition(controlName);
				return;
			}

            AddCondition(controlName, multiDateRangeControl);
        }
		private void NumericRangeControl_ValueChanged(object sender, EventArgs e)
		{
			NumericRangeControl numericRangeControl = (NumericRangeControl) sender;
            string controlName = numericRangeControl.Name;
			if(!numericRangeControl.Enabled)
			{
				RemoveCondition(controlName);
				return;
			}

            AddCondition(controlName, numericRangeControl);
        }
		private void EnablePanel_CheckedChanged(object sender, EventArgs e)
		{
			EnablePanel enablePanel = (EnablePanel) sender;
			string enableName = enablePanel.Name;
            // The range control is found by naming convention among the panel's child controls.
            // For example, "termReserveCountNumericEnablePanel" maps to
            // "termReserveCountNumericRangeControl". The converted name also serves as the row
            // key, so the row lines up with the key that the range control's own handler uses.
            string rangeName  = enableName.Replace("EnablePanel", "RangeControl");

            object control = enablePanel.Controls[rangeName];

			// An unchecked panel removes the row before the child control is inspected.
			if(!enablePanel.Checked)
			{
				RemoveCondition(rangeName);
				return;
			}
            // The type test is exact, so subclasses of the range controls do not match. A row is
            // added only when the checked range produces non-empty text: dates use the yyyy/MM/dd
            // format, numbers use a null format.
            bool dateRange = control.GetType() == typeof(DateRangeControl) && ((DateRangeControl)control).GetText("yyyy/MM/dd") != "";
            bool numericRange = control.GetType() == typeof(NumericRangeControl) && ((NumericRangeControl)control).GetText(null) != "";
            if (dateRange || numericRange)
            {
                this.AddCondition(rangeName, control);
            }
        }
		private void Numeric2EnablePanel_CheckedChanged(object sender, EventArgs e)
		{
			EnablePanel enablePanel = (EnablePanel) sender;
			string enableName = enablePanel.Name;
			// The age panels pair with a child named by swapping "EnablePanel" for "Numeric2". For
			// example, "ageM357EnablePanel" maps to "ageM357Numeric2". That child is handed to the
			// shared age check.
			string numericName = enableName.Replace("EnablePanel", "Numeric2");
			object control = enablePanel.Controls[numericName];
            this.AgeYears_Changed(control);
        }
		private void AgeYearNumeric2_ValueChanged(object sender, EventArgs e)
		{
            this.AgeYears_Changed(sender);
        }
        /// <summary>
        /// 年齢指定が変更された時
        /// </summary>
        private void AgeYears_Changed(object control)
		{
			// AGE_YEARS is removed only when all three age panels are unchecked and both grade
			// lists are empty. Otherwise the single row is overwritten with whichever control
			// triggered this call. The row therefore holds only the most recently changed age
			// input.
			if(!this.ageM357EnablePanel.Checked
				&& !this.ageC13EnablePanel.Checked
				&& !this.comingOfAgeEnablePanel.Checked
				&& this.entranceGradeCheckControl.GetKinds().Count == 0
				&& this.graduationGradeCheckControl.GetKinds().Count == 0)
			{
				RemoveCondition("AGE_YEARS");
                return;
            }

            this.AddCondition("AGE_YEARS", control);
        }
		private void AddCondition(string controlName, object value)
		{
			// The search scans column 0 text from the top, so the first row matching the name is
			// updated and later duplicates are left alone.
			int i = this.conditionSpread_Sheet.RowCount;
			for(int r = 0; r < i; r++)
			{
				if(this.conditionSpread_Sheet.Cells[r, 0].Text == controlName)
				{
					this.SetCondition(r, controlName, value);
					return;
				}
			}
			
			// ここまで来た場合は追加
			this.conditionSpread_Sheet.RowCount += 1;
			// The loop's row count, taken before the increment, is the index of the new last row.
			// With three rows, RowCount becomes 4 and the condition is written to index 3.
			this.SetCondition(i, controlName, value);
        }
		private void RemoveCondition(string controlName)
		{
			int i = this.conditionSpread_Sheet.RowCount;
			for(int r = 0; r < i; r++)
			{
				if(this.conditionSpread_Sheet.Cells[r, 0].Text == controlName)
				{
					// Only the first matching row is deleted. A name with no row is silently
					// ignored, so removing an absent condition is harmless.
					this.conditionSpread_Sheet.RemoveRows(r, 1);
					return;
				}
			}
        }
		#endregion
	}
}
