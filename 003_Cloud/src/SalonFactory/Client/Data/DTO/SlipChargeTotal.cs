/*
 * Accumulates, for one slip date and one employee, the slip total and the cash paid, along with
 * the date's display text, the employee's name and an integer Instate value. Key joins the date's
 * default ToString text with the employee code and no separator, so one entry exists per date and
 * employee pair in a dictionary keyed this way.
 */
using System;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 伝票担当者ごとの合計を保持
    /// </summary>
    public sealed class SlipChargeTotal : IDto
    {
        /// <summary>
        /// 日付キーを取得、及び設定する
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// 日付テキストを取得、及び設定する
        /// </summary>
        public String DateText
        {
            get { return dateText; }
            set { dateText = value; }
        }
        
        /// <summary>
        /// 社員コードを取得、及び設定する
        /// </summary>
        public String EmployeeCode
        {
            get { return employeeCode; }
            set { employeeCode = value; }
        }

        /// <summary>
        /// 社員名を取得、及び設定する
        /// </summary>
        public Name EmployeeName
        {
            get { return employeeName; }
            // EmployeeName starts as a new Name, so reads do not return null unless null is
            // assigned.
            set { employeeName = value; }
        }

        /// <summary>
        /// 指名状態を取得、及び設定する
        /// </summary>
        public Int32 Instate
        {
            get { return instate; }
            set { instate = value; }
        }

        /// <summary>
        /// 伝票全体での合計を取得、及び設定する
        /// </summary>
        public Double TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; }
        }

        /// <summary>
        /// 伝票担当者ごとの現金合計を取得、及び設定する
        /// </summary>
        public Double TotalPayCash
        {
            get { return totalPayCash; }
            set { totalPayCash = value; }
        }

        /// <summary>
        /// DictionaryKeyを取得する
        /// </summary>
        public String Key
        {
            get { return CreateKey(this.date, this.employeeCode); }
        }

        /// <summary>
        /// DictionaryKeyを作成する
        /// </summary>
        public static String CreateKey(DateTime date, String employeeCode)
        {
            // date.ToString() follows the current culture and includes the time of day, so a
            // matching key needs the same culture and identical date and time values; a null
            // employeeCode adds nothing to the text.
            return date.ToString() + employeeCode;
        }

        /// <summary>伝票日付</summary>
        private DateTime date;
        /// <summary>伝票日付テキスト</summary>
        private String dateText;
        /// <summary>社員コード</summary>
        private String employeeCode;
        /// <summary>社員名</summary>
        private Name employeeName = new Name();
        /// <summary>指名状態</summary>
        private Int32 instate;
        /// <summary>合計金額</summary>
        private Double totalPrice;
        /// <summary>伝票担当者現金合計</summary>
        private Double totalPayCash;
    }
}
