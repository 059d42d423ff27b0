/*
 * Holds one staff member's record as a mutable data object. Employment, attendance, pay,
 * reservation and cash-register fields sit beside the person fields inherited from
 * AbstractPersonBase, such as code, name, address and phone. Every property reads and writes its
 * field directly with no checks, so the field initializers are what a new instance carries. Clone
 * builds a separate instance: each object-typed member is cloned when it is not null, while
 * strings, dates and numbers are assigned directly.
 */
using System;


using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 社員型
	/// </summary>
	/// <remarks>
	/// <para>Employee : 社員型</para>
	/// </remarks>
	public sealed class Employee : AbstractPersonBase
	{
		#region フィールド

		/// <summary>
		/// A new employee starts as Assistant. Clone copies this through EmployeeKind.Clone rather
		/// than sharing the reference.
		/// </summary>
		private EmployeeKind employeeKind	= EmployeeKind.Assistant;	// 社員の種類
		private string remark				= "";						// 備考
		
		/// <summary>
		/// employKind and retireDetail start null, while remark starts empty, so readers of these
		/// two must allow for null.
		/// </summary>
		private string employKind	= null;						// 雇用区分
		/// <summary>
		/// The three dates have no initializer, so they hold default(DateTime) until they are set.
		/// </summary>
		private DateTime birthday;								// 生年月日
		private DateTime enterDate;								// 入社年月日
		private DateTime retireDate;							// 退社年月日
		private string retireDetail	= null;						// 退社理由

		private WorkTimeKind workTimeKind	= WorkTimeKind.Normal;		// 出退勤区分
		private Time workTime				= null;						// 出勤時刻
		private Time leaveTime				= null;						// 退勤時刻

		/// <summary>
		/// rankCode, paidHoliday, payKind and pay have no initializer and start null. Paid leave
		/// and pay amount are stored as text, not as numbers.
		/// </summary>
		private string rankCode;										// 担当ランク

		private string paidHoliday;										// 有給仮想残数

		private string payKind;											// 給与区分
		private string pay;												// 給与額
		private DesignateKind designateKind = DesignateKind.Designate;  // 指名区分

		/// <summary>
		/// Starts at 2. The setter accepts any int, including zero or a negative value.
		/// </summary>
		private int reservePossibleNumber	= 2;							// リザーブ可能件数

		/// <summary>
		/// Starts null. Clone keeps it null or else stores User.Clone of it.
		/// </summary>
		private User user;												// ユーザマスター

		private ActiveKind activeKind = ActiveKind.Active;	// アクティブ区分

		private string cashRegPassword = "";				// レジパスワード

		#endregion

		#region プロパティ

		/// <summary>
		/// 社員コード
		/// </summary>
		public string EmployeeCode
		{
			// Maps onto the inherited code field, so EmployeeCode and the base class's code are
			// one value.
			get { return code; }
			set { code = value; }
		}

		/// <summary>
		/// 生年月日
		/// </summary>
		public DateTime Birthday
		{
			get { return birthday; }
			set { birthday = value; }
		}

		/// <summary>
		/// 社員種別区分
		/// </summary>
		public EmployeeKind EmployeeKind
		{
			get { return employeeKind; }
			set { employeeKind = value; }
		}

		/// <summary>
		/// 備考
		/// </summary>
		public string Remark
		{
			get { return remark; }
			set { remark = value; }
		}

		/// <summary>
		/// 雇用区分
		/// </summary>
		public string EmployKind
		{
			get { return employKind; }
			set { employKind = value; }
		}

		/// <summary>
		/// 入社年月日
		/// </summary>
		public DateTime EnterDate
		{
			get { return enterDate; }
			set { enterDate = value; }
		}

		/// <summary>
		/// 退社年月日
		/// </summary>
		public DateTime RetireDate
		{
			get { return retireDate; }
			set { retireDate = value; }
		}
		
		/// <summary>
		/// 退社理由
		/// </summary>
		public string RetireDetail
		{
			get { return retireDetail; }
			set { retireDetail = value; }
		}

		/// <summary>
		/// 出退勤区分
		/// </summary>
		public WorkTimeKind WorkTimeKind
		{
			get { return workTimeKind; }
			set { workTimeKind = value; }
		}

		/// <summary>
		/// 出勤時刻
		/// </summary>
		public Time WorkTime
		{
			get { return workTime; }
			set { workTime = value; }
		}

		/// <summary>
		/// 退勤時刻
		/// </summary>
		public Time LeaveTime
		{
			get { return leaveTime; }
			set { leaveTime = value; }
		}

		/// <summary>
		/// 担当ランク
		/// </summary>
		public string RankCode
		{
			get { return rankCode; }
			set { rankCode = value; }
		}

		/// <summary>
		/// 有給仮想残数
		/// </summary>
		public string PaidHoliday
		{
			get { return paidHoliday; }
			set { paidHoliday = value; }
		}

		/// <summary>
		/// 給与区分
		/// </summary>
		public string PayKind
		{
			get { return payKind; }
			set { payKind = value; }
		}

		/// <summary>
		/// 給与額
		/// </summary>
		public string Pay
		{
			get { return pay; }
			set { pay = value; }
		}

		/// <summary>
		/// 指名区分
		/// </summary>
		public DesignateKind DesignateKind
		{
			get { return designateKind; }
			set { designateKind = value; }
		}

		/// <summary>
		/// リザーブ可能件数
		/// </summary>
		public int ReservePossibleNumber
		{
			get { return reservePossibleNumber; }
			set { reservePossibleNumber = value; }
		}

		/// <summary>
		/// レジパスワード
		/// </summary>
		public string CashRegPassword
		{
			get { return cashRegPassword; }
			set { cashRegPassword = value; }
		}

		/// <summary>
		/// アクティブ区分
		/// </summary>
		public ActiveKind ActiveKind
		{
			get { return activeKind; }
			set { activeKind = value; }
		}

		/// <summary>
		/// ユーザマスター
		/// </summary>
		public User User
		{
			get { return user; }
			set { user = value; }
		}

		#endregion

		#region コピーメソッド

		/// <summary>
		/// コピーを返します。
		/// </summary>
		public Employee Clone()
		{
			// Fills a fresh Employee field by field. For each member that has a Clone method, null
			// stays null and anything else is replaced by its clone, so the copy does not hold
			// this object's member references.
			Employee employee = new Employee();

			employee.EmployeeKind				= (this.employeeKind == null) ? null : this.employeeKind.Clone();
			employee.Remark						= this.remark;
			employee.EmployKind					= this.employKind;
			employee.EnterDate					= this.enterDate;
			employee.RetireDate					= this.retireDate;
			employee.RetireDetail				= this.retireDetail;
			employee.WorkTimeKind				= (this.workTimeKind == null) ? null : this.workTimeKind.Clone();
			employee.WorkTime					= (this.workTime == null) ? null : this.workTime.Clone();
			employee.LeaveTime					= (this.leaveTime == null) ? null : this.leaveTime.Clone();
			employee.RankCode					= this.rankCode;
			employee.PaidHoliday				= this.paidHoliday;
			employee.PayKind					= this.payKind;
			employee.Pay						= this.pay;
			employee.DesignateKind				= (this.designateKind == null) ? null : this.designateKind.Clone();
			employee.ReservePossibleNumber		= this.reservePossibleNumber;
			employee.CashRegPassword			= this.cashRegPassword;
			employee.ActiveKind					= (this.activeKind == null) ? null : this.activeKind.Clone();
			employee.User						= this.user == null ? null : this.user.Clone();
			
			// The inherited person fields are copied after the Employee fields. code goes through
			// EmployeeCode, which writes the same base field.
			employee.EmployeeCode				= this.code;
			employee.Name						= (this.name == null) ? null : this.name.Clone();
			employee.KanaName					= (this.kanaName == null) ? null : this.kanaName.Clone();
			employee.SexKind					= (this.sexKind == null) ? null : this.sexKind.Clone();
			// Reads through the Birthday property, which returns the same birthday field.
			employee.Birthday					= this.Birthday;
			employee.Address					= (this.address == null) ? null : this.address.Clone();
			employee.Tel						= (this.tel == null) ? null : this.tel.Clone();
			employee.Cellular					= (this.cellular == null) ? null : this.cellular.Clone();
			employee.Mail						= (this.mail == null) ? null : this.mail.Clone();
			// The copy keeps the same rowId, so it refers to the same row as the source.
			employee.RowID						= this.rowId;

			return employee;
		}
		#endregion
	}
}
