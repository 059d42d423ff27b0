using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO {
	/// <summary>
	/// 施術員施術券DTOクラスです。（施術員のみ固有です）
	/// </summary>
	public sealed class WorkPlanEmployee : AbstractDtoBase {

		/// <summary>
		/// 順序変数
		/// </summary>
		private int sequence = 0;

		/// <summary>
		/// 従業員コード変数
		/// </summary>
		private string employeeCode;

		/// <summary>
		/// 姓名変数
		/// </summary>
		private Name name = new Name();
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="employee">従業員エンティティ</param>
		public WorkPlanEmployee(Employee employee) {
			// The employee's code and Name are taken over, but Sequence is left at 0 until the
			// caller sets it.
			this.employeeCode = employee.EmployeeCode;
			// This assigns the Name reference itself, so this object and the Employee share one
			// Name instance; Clone() is where a separate copy is made.
			this.name = employee.Name;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public WorkPlanEmployee() {}

		/// <summary>
		/// 順序を設定取得します。
		/// </summary>
		public int Sequence {
			get {
				return this.sequence;
			}

			set {
				this.sequence = value;
			}
		}

		/// <summary>
		/// 従業員コードを設定取得します。
		/// </summary>
		public string EmployeeCode {
			get {
				return this.employeeCode;
			}

			set {
				this.employeeCode = value;
			}
		}

		/// <summary>
		/// 姓名を設定取得します。
		/// </summary>
		public Name Name {
			get {
				return this.name;
			}

			set {
				this.name = value;
			}
		}

		/// <summary>
		/// キーを取得します。
		/// </summary>
		public override string Key {
			get {
				// The key is the sequence text followed by the employee code: sequence 3 with code
				// "E01" gives "3E01". It changes whenever Sequence or EmployeeCode is set.
				return WorkPlanEmployee.CreateKey(this.sequence, this.employeeCode);
			}
		}

		/// <summary>
		/// サブキーを取得します。
		/// </summary>
		public string SubKey {
			get {
				// SubKey always forms the start of Key. It lets callers pick out every entry with
				// a given sequence by prefix, for example "3" for "3E01".
				return WorkPlanEmployee.CreateSubKey(this.sequence);
			}
		}

		/// <summary>
		/// キーを作成します。
		/// </summary>
		/// <param name="sequence">順序</param>
		/// <param name="employeeCode">従業員コード</param>
		/// <returns>キー</returns>
		public static string CreateKey(int sequence, string employeeCode) {
			// This must stay built on CreateSubKey so that Key and SubKey keep the same prefix.
			return WorkPlanEmployee.CreateSubKey(sequence) + employeeCode;
		}

		/// <summary>
		/// サブキーを作成します。
		/// </summary>
		/// <param name="sequence">順序</param>
		/// <returns>サブキー</returns>
		public static string CreateSubKey(int sequence) {
			// Uses the int's default ToString, so sequence 0 gives "0" and a negative sequence
			// keeps its minus sign.
			return sequence.ToString();
		}

		/// <summary>
		/// クローンを作成します。
		/// </summary>
		/// <returns>メンバの内容が複製された値オブジェクト</returns>
		public WorkPlanEmployee Clone() {
			WorkPlanEmployee clone = new WorkPlanEmployee();
			clone.Sequence = this.sequence;
			clone.EmployeeCode = this.employeeCode;
			// Name is copied through its own Clone() so that editing the clone's name leaves this
			// object alone. A null Name stays null.
			clone.Name = (this.name == null) ? null : this.name.Clone();
			// The row identity is copied too, so the clone stands for the same stored row and not
			// a new one.
			clone.RowID = this.rowId;
			return clone;
		}
	}
}
