/*
 * Holds one cash-in or cash-out record for a register: register code, history number, in/out kind,
 * target and opening date and time, staff and user codes and names, amount and remark. The
 * constructor gives every field a non-null starting value, and the properties store whatever they
 * are given without checks. Key joins the register code and the history number. Clone copies each
 * field into a new instance, calling Clone on the kind, both times and the staff name, and
 * assigning the strings, dates and amount directly.
 */
using System;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// レジ入金出金データ転送オブジェクト クラス
    /// </summary>
    public sealed class RegisterInOut : AbstractDtoBase
    {
        /// <summary>
        /// レジコード
        /// </summary>
        private string registerCode;

        /// <summary>
        /// 履歴番号
        /// </summary>
        private string historyNumber;

        /// <summary>
        /// 入出金区分
        /// </summary>
        private RegisterInOutKind inOutKind;

        /// <summary>
        /// 対象日
        /// </summary>
        private DateTime targetDate;

        /// <summary>
        /// 対象時刻
        /// </summary>
        private Time targetTime;

        /// <summary>
        /// 開始日
        /// </summary>
        private DateTime openDate;
        /// <summary>
        /// 開始時刻
        /// </summary>
        private Time openTime;

        /// <summary>
        /// スタッフコード
        /// </summary>
        private string employeeCode;

        /// <summary>
        /// ユーザ
        /// </summary>
        private string userCode;

        /// <summary>
        /// 金額
        /// </summary>
        private decimal money;

        /// <summary>
        /// 備考
        /// </summary>
        private string remark;

        /// <summary>
        /// スタッフ名
        /// </summary>
        private Name employeeName;

        /// <summary>
        /// ユーザ名
        /// </summary>
        private string userName;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RegisterInOut()
        {
            // Every field gets a starting value here, so a fresh record has no null members; Clone
            // depends on inOutKind, targetTime, openTime and employeeName being non-null because
            // it calls Clone on each.
            this.registerCode = "";
            this.historyNumber = "";
            // A new record defaults to the In kind until InOutKind is set.
            this.inOutKind = RegisterInOutKind.In;
            // Both dates start at SalonFactoryCommon.NULL_DATE rather than default(DateTime), so
            // code comparing against that constant finds them unset.
            this.targetDate = SalonFactoryCommon.NULL_DATE;
            this.targetTime = new Time();
            this.openDate = SalonFactoryCommon.NULL_DATE;
            this.openTime = new Time();
            this.employeeCode = "";
            this.userCode = "";
            // The amount is a decimal and starts at zero.
            this.money = 0;
            this.remark = "";
            // The staff name is a Name object, unlike the user name, which is a plain string.
            this.employeeName = new Name();
            this.userName = "";
        }

        /// <summary>
        /// レジコード
        /// </summary>
        public string RegisterCode
        {
            get { return this.registerCode; }
            set { this.registerCode = value; }
        }

        /// <summary>
        /// 履歴番号
        /// </summary>
        public string HistoryNumber
        {
            get { return this.historyNumber; }
            set { this.historyNumber = value; }
        }

        /// <summary>
        /// 入出金区分
        /// </summary>
        public RegisterInOutKind InOutKind
        {
            get { return this.inOutKind; }
            set { this.inOutKind = value; }
        }

        /// <summary>
        /// 対象日
        /// </summary>
        public DateTime TargetDate
        {
            get { return this.targetDate; }
            set { this.targetDate = value; }
        }

        /// <summary>
        /// 対象時刻
        /// </summary>
        public Time TargetTime
        {
            get { return this.targetTime; }
            set { this.targetTime = value; }
        }

        /// <summary>
        /// 開始日
        /// </summary>
        public DateTime OpenDate
        {
            get { return this.openDate; }
            set { this.openDate = value; }
        }

        /// <summary>
        /// 開始時刻
        /// </summary>
        public Time OpenTime
        {
            get { return this.openTime; }
            set { this.openTime = value; }
        }

        /// <summary>
        /// スタッフコード
        /// </summary>
        public string EmployeeCode
        {
            get { return this.employeeCode; }
            set { this.employeeCode = value; }
        }

        /// <summary>
        /// ユーザ
        /// </summary>
        public string UserCode
        {
            get { return this.userCode; }
            set { this.userCode = value; }
        }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal Money
        {
            get { return this.money; }
            set { this.money = value; }
        }

        /// <summary>
        /// 備考
        /// </summary>
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }

        /// <summary>
        /// スタッフ名
        /// </summary>
        public Name EmployeeName
        {
            // The getter and setter use the field without this., which works the same as the other
            // properties.
            get { return employeeName; }
            set { employeeName = value; }
        }

        /// <summary>
        /// ユーザ名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// キーを返却する
        /// </summary>
        public override string Key
        {
            // Register code followed by history number with no separator; both start as "", so a
            // new record's key is "".
            get { return this.registerCode + this.historyNumber; }
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>クローン</returns>
        public RegisterInOut Clone()
        {
            // The new instance first receives its constructor defaults, and every field is then
            // overwritten below.
            RegisterInOut cloneDto = new RegisterInOut();
            cloneDto.RegisterCode = this.registerCode;
            cloneDto.HistoryNumber = this.historyNumber;
            // The kind, both times and the staff name are copied through their own Clone methods;
            // if any of them was set to null through its property, the Clone call on it throws
            // NullReferenceException.
            cloneDto.InOutKind = this.inOutKind.Clone();
            // DateTime is a value type, so plain assignment copies it.
            cloneDto.TargetDate = this.targetDate;
            cloneDto.TargetTime = this.targetTime.Clone();
            cloneDto.OpenDate = this.openDate;
            cloneDto.OpenTime = this.openTime.Clone();
            cloneDto.EmployeeCode = this.employeeCode;
            cloneDto.UserCode = this.userCode;
            cloneDto.Money = this.money;
            cloneDto.Remark = this.remark;
            // Copies the inherited row ID so the clone refers to the same row as the source.
            cloneDto.RowID = this.rowId;
            cloneDto.EmployeeName = this.EmployeeName.Clone();
            cloneDto.UserName = this.userName;

            return cloneDto;
        }
    }
}
