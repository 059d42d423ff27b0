/*
 * Shows active employees as check boxes, displaying each Name and using EmployeeCode as the value,
 * and converts the checked set to and from employee lists, comma-joined codes or a name string.
 * SetEmployeeList loads the full list from EmployeeDao into employeeList. Every later call to
 * SetCheckedEmployeeList or SetCheckedText rebuilds the items from that cached list, so
 * SetEmployeeList must run first or the control stays empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;

namespace Cloud.SalonFactory.Client.Controls {
    /// <summary>
    /// チェックボックスを表示したメニューです  
    /// </summary>
    public partial class EmployeeCheckedList : CheckedListControl {

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public EmployeeCheckedList() {
            this.SuspendLayout();
            this.FormattingEnabled = true;
            this.Size = new System.Drawing.Size(120, 46);
            base.DisplayMember = "Name";
            this.TabIndex = 0;
            base.ValueMember = "EmployeeCode";
            this.CheckOnClick = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 担当者リストを設定します
        /// </summary>
        public void SetEmployeeList() {
            this.Items.Clear();

            EmployeeDao dao = EmployeeDao.Create();
            this.employeeList = dao.GetEmployeeList();

            // Rebuilds the items from the freshly loaded list with none of them checked.
            SetCheckedEmployeeList(new List<Employee>());
        }


        /// <summary>
        /// チェックリストを取得します 
        /// </summary>
        /// <returns>チェックされた担当者リスト</returns>
        public IList<Employee> GetCheckedEmployeeList() {
            List<Employee> checkEmployeeList = new List<Employee>();
            foreach (Employee employee in this.CheckedItems) {
                checkEmployeeList.Add(employee);
            }
            return checkEmployeeList;
        }

        /// <summary>
        /// チェックリストを設定します
        /// </summary>
        /// <param name="checkedList">チェックする担当者リスト</param>
        public void SetCheckedEmployeeList(IList<Employee> checkedList) {
            // Items are rebuilt from scratch on each call, so any check not present in checkedList
            // is lost.
            this.Items.Clear();

            // Until SetEmployeeList has run, the control is left empty and OnItemChecked is not
            // raised.
            if (employeeList == null) {
                return;
            }
            foreach (Employee dto in employeeList) {
                // Inactive employees are never listed, so they stay unchecked even when they
                // appear in checkedList.
                if (dto.ActiveKind.IsActive()) {
                    this.Items.Add(dto, checkedList.Contains(dto));
                }
            }
            // Raised once after the whole rebuild rather than once per added item.
            OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// チェックされた担当者コードを「,」区切りで取得します
        /// </summary>
        public string GetCheckedText() {
            StringBuilder sb = new StringBuilder();
            foreach (Employee employee in CheckedItems) {
                sb.Append(employee.EmployeeCode + ",");
            }
            // Drops the trailing comma, so codes 001 and 002 give "001,002"; with nothing checked
            // the builder is empty and an empty string is returned.
            if (sb.Length >= 1) {
                sb = sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 「,」区切りの担当者コードをチェックします
        /// </summary>
        /// <param name="checkedText">チェックする担当者コード</param>
        public void SetCheckedText(string checkedText) {
            // Codes are compared exactly, without trimming, so "001, 002" matches code 001 but not
            // " 002".
            IList<string> codeList = new List<string>(checkedText.Split(','));
            List<Employee> checkedList = new List<Employee>();
            if (employeeList != null) {
                foreach (Employee dto in employeeList) {
                    if (codeList.Contains(dto.EmployeeCode)) checkedList.Add(dto);
                }
            }
            SetCheckedEmployeeList(checkedList);
        }

        /// <summary>
        /// 選択中のテキストを返します
        /// </summary>
        /// <returns>選択中のテキスト</returns>
        public string GetText() {
            StringBuilder sb = new StringBuilder();
            foreach (Employee employee in CheckedItems) {
                sb.Append(employee.Name + "、");
            }

            // Works like GetCheckedText but joins the Names with the Japanese comma 、 instead of
            // the codes.
            if (sb.Length >= 1) {
                sb = sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hides the inherited Text as read-only and keeps it out of the designer's property grid;
        /// GetText gives the checked names.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public new string Text {
            get { return base.Text; }
        }



        /// <summary>
        /// 担当者リスト
        /// </summary>
        private IList<Employee> employeeList;
    }
}
