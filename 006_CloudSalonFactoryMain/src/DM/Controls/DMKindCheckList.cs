/*
 * Keeps a panel of DM kind check boxes in sync and turns the checked ones into SQL list fragments.
 * There are three levels of boxes: an "all" box, four kind boxes (postcard, label, CSV and "all
 * email"), and seven email subkind boxes under "all email". Checking a parent pushes its state
 * down to its children, and changing a child recomputes its parents. Three flags mark which
 * handler is running, so the CheckedChanged events raised by these programmatic changes return
 * early instead of cascading back. GetConditionSql reads the DMKind and DMEMailKind values set in
 * the constructor.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.DM.Controls {
    /// <summary>
    /// DMの種類チェックリスト。
    /// </summary>
    public partial class DMKindCheckList : UserControl {

        /// <summary>
        /// Set while allCheck pushes its state down. The emailAllCheck handler does not test this
        /// flag, so its cascade to the seven email boxes still runs.
        /// </summary>
        private bool isAllCheckEvent = false;
        /// <summary>
        /// Set while emailAllCheck pushes its state to the seven email boxes, so each of their
        /// handlers returns without recomputing the parents.
        /// </summary>
        private bool isEmailAllCheckEvent = false;
        /// <summary>
        /// Set while one box recomputes the parent boxes. It stops all three handlers, so clearing
        /// emailAllCheck here does not also clear the other email boxes.
        /// </summary>
        private bool isNormalCheckEvent = false;

        public DMKindCheckList() {
            InitializeComponent();
            // DMの種類を設定。
            postCardCheck.DMKind = DMKind.PostCard;
            labelCheck.DMKind = DMKind.Label;
            csvCheck.DMKind = DMKind.Csv;
            // Ｅメール。
            emailAllCheck.DMKind = DMKind.EMail;
            emailJustCheck.DMKind = DMKind.EMail;
            emailJustCheck.DMEMailKind = DMEmailKind.Just;
            emailDatetimeCheck.DMKind = DMKind.EMail;
            emailDatetimeCheck.DMEMailKind = DMEmailKind.Datetime;
            emailReserveCheck.DMKind = DMKind.EMail;
            emailReserveCheck.DMEMailKind = DMEmailKind.Reserve;
            emailThankyouCheck.DMKind = DMKind.EMail;
            emailThankyouCheck.DMEMailKind = DMEmailKind.ThankYou;
            emailIntervalCheck.DMKind = DMKind.EMail;
            emailIntervalCheck.DMEMailKind = DMEmailKind.Interval;
            emailFirstCheck.DMKind = DMKind.EMail;
            emailFirstCheck.DMEMailKind = DMEmailKind.First;
            emailBirthdayCheck.DMKind = DMKind.EMail;
            emailBirthdayCheck.DMEMailKind = DMEmailKind.Birthday;
        }

        /// <summary>
        /// すべてのチェックが変更された時の動作。
        /// </summary>
        private void allCheck_CheckedChanged(object sender, EventArgs e) {
            if (isAllCheckEvent || isEmailAllCheckEvent || isNormalCheckEvent) {
                return;
            }
            isAllCheckEvent = true;
            postCardCheck.Checked = allCheck.Checked;
            labelCheck.Checked = allCheck.Checked;
            csvCheck.Checked = allCheck.Checked;
            // This line must come after the other three. The nested emailAllCheck handler calls
            // GetAllChecked, which by then sees all four boxes equal to allCheck.
            emailAllCheck.Checked = allCheck.Checked;
            isAllCheckEvent = false;
        }

        /// <summary>
        /// Ｅメールすべてのチェックが変わった時の動作。
        /// </summary>
        private void emailAllCheck_CheckedChanged(object sender, EventArgs e) {
            if (isEmailAllCheckEvent || isNormalCheckEvent) {
                return;
            }
            isEmailAllCheckEvent = true;
            emailJustCheck.Checked = emailAllCheck.Checked;
            emailDatetimeCheck.Checked = emailAllCheck.Checked;
            emailReserveCheck.Checked = emailAllCheck.Checked;
            emailThankyouCheck.Checked = emailAllCheck.Checked;
            emailIntervalCheck.Checked = emailAllCheck.Checked;
            emailFirstCheck.Checked = emailAllCheck.Checked;
            emailBirthdayCheck.Checked = emailAllCheck.Checked;
            // When reached from the allCheck handler, this assignment re-enters that handler,
            // which returns because isAllCheckEvent is set.
            allCheck.Checked = GetAllChecked();
            isEmailAllCheckEvent = false;
        }

        /// <summary>
        /// 各チェックが変更された時の動作。
        /// </summary>
        private void check_CheckChanged(object sender, EventArgs e) {
            if (isAllCheckEvent || isEmailAllCheckEvent || isNormalCheckEvent) {
                return;
            }
            isNormalCheckEvent = true;
            // For example, with all seven email boxes checked, unchecking Birthday makes this
            // false. emailAllCheck is then cleared without cascading, and allCheck is cleared
            // next.
            emailAllCheck.Checked = GetEmailAllChecked();
            allCheck.Checked = GetAllChecked();
            isNormalCheckEvent = false;
        }

        /// <summary>
        /// すべてチェックされているか判定。
        /// </summary>
        private bool GetAllChecked() {
            return postCardCheck.Checked && labelCheck.Checked && csvCheck.Checked &&
                emailAllCheck.Checked;
        }

        /// <summary>
        /// Ｅメールのすべてがチェックされているか判定。
        /// </summary>
        private bool GetEmailAllChecked() {
            return emailJustCheck.Checked && emailDatetimeCheck.Checked && emailReserveCheck.Checked &&
                emailThankyouCheck.Checked && emailIntervalCheck.Checked && emailFirstCheck.Checked &&
                emailBirthdayCheck.Checked;
        }

        /// <summary>
        /// 条件のSQLを取得。
        /// </summary>
        /// <returns>条件のSQL</returns>
        public string[] GetConditionSql() {
            // すべてにチェックが入っていたら"all"を返す。
            if (allCheck.Checked) {
                // The second element is empty in this case, and no list is built.
                return new string[] { "all" , "" };
            }
            StringBuilder[] retVal = { new StringBuilder(), new StringBuilder() };
            DMKindCheckBox[] dMKindCheckeds = { postCardCheck, labelCheck, csvCheck, emailAllCheck };
            // Each checked kind adds its Kind value in quotes, separated by a comma and a space.
            // For example, two checked boxes give 'x', 'y'.
            foreach (DMKindCheckBox checkBox in dMKindCheckeds) {
                if (checkBox.Checked) {
                    if (retVal[0].Length > 0) {
                        retVal[0].Append(", ");
                    }
                    retVal[0].Append("'" + checkBox.DMKind.Kind + "'");
                }
            }
            // When emailAllCheck is checked, the EMail kind is already in the first list and the
            // subkind list stays empty. When it is not checked, each checked subkind is listed,
            // even though EMail is absent from the first list.
            if (!emailAllCheck.Checked) {
                DMKindCheckBox[] dMEmailKindCheckeds = { emailJustCheck, emailDatetimeCheck, emailReserveCheck, emailThankyouCheck,
                    emailIntervalCheck, emailFirstCheck, emailBirthdayCheck };
                foreach (DMKindCheckBox checkBox in dMEmailKindCheckeds) {
                    if (checkBox.Checked) {
                        if (retVal[1].Length > 0) {
                            retVal[1].Append(", ");
                        }
                        retVal[1].Append("'" + checkBox.DMEMailKind.Kind + "'");
                    }
                }
            }
            // If nothing is checked, both strings are empty.
            return new string[] { retVal[0].ToString(), retVal[1].ToString() };
        }

        /// <summary>
        /// すべてチェックを入れる。
        /// </summary>
        /// <param name="isChecked">チェック</param>
        public void AllCheck(bool isChecked) {
            // This fires allCheck_CheckedChanged only when the value actually changes, and that
            // handler then cascades to the other boxes.
            allCheck.Checked = isChecked;
        }

        /// <summary>
        /// Ｅメール全てのチェックを入れる。
        /// </summary>
        /// <param name="isChecked">チェック</param>
        public void AllEmailCheck(bool isChecked) {
            // This cascades to the seven email boxes and updates allCheck through the
            // emailAllCheck handler.
            emailAllCheck.Checked = isChecked;
        }
    }
}
