/*
 * Holds one work or reservation time slot for an employee, keyed by employee code, week kind,
 * work/reserve kind and start time. TimeRange wraps the current start and end times on each read.
 * CreateSubKey gives the same key without the start time. Clone copies every member, including
 * RowID.
 */
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;


namespace Cloud.SalonFactory.Client.Data.DTO
{
	#region WorkTime

	/// <summary>
	/// 勤務時間情報を保持するDTOです。
	/// </summary>
	public sealed class WorkTime : AbstractDtoBase
	{
		#region 変数

		/// <summary> 勤務時間コード </summary>
		private string code = "";

		/// <summary> 従業員コード </summary>
		private string employeeCode = "";

		/// <summary> 週の種別 </summary>
		private WeekKind weekKind = WeekKind.Base;

		/// <summary> 営業・勤務・予約・追加種別 </summary>
		private WorkReserveKind wrKind = WorkReserveKind.Reserve;

		/// <summary> 開始時間 </summary>
		private Time startTime = new Time();

		/// <summary> 終了時間 </summary>
		private Time endTime = new Time();

		#endregion

		#region プロパティ

		public string Code
		{
			get { return code; }
			set { this.code = value; }
		}

		public string EmployeeCode
		{
			get { return employeeCode; }
			set { this.employeeCode = value; }
		}

		public WeekKind WeekKind
		{
			get { return weekKind; }
			set { this.weekKind = value; }
		}

		public WorkReserveKind WRKind
		{
			get { return wrKind; }
			set { this.wrKind = value; }
		}

		public Time StartTime
		{
			get { return startTime; }
			set { this.startTime = value; }
		}

		public Time EndTime
		{
			get { return endTime; }
			set { this.endTime = value; }
		}

		public TimeRange TimeRange
		{
			// A new TimeRange is built on every read from the current start and end times.
			get { return new TimeRange(startTime, endTime); }
		}

		public override string Key
		{
			get { return CreateKey(this.employeeCode, this.weekKind, this.wrKind, this.startTime); }
		}
		#endregion

		#region 公開メソッド

		/// <summary>
		/// サブキーを作成します。サブキーはGridViewで使用するキーです。
		/// </summary>
		public static string CreateSubKey(string employeeCode, WeekKind weekKind, WorkReserveKind wrKind)
		{
			// Leaves out the start time, so every slot of one employee, week kind and work/reserve
			// kind shares this sub key; e.g. employee "E01" with kind codes "W" and "R" gives
			// "E01WR".
			return employeeCode + weekKind.Kind + wrKind.Kind;
		}

		/// <summary>
		/// キーを作成します。
		/// </summary>
		public static string CreateKey(string employeeCode, WeekKind weekKind, WorkReserveKind wrKind, Time startTime)
		{
			// Code and EndTime are not part of the key, so two slots that differ only in those get
			// the same key.
			return employeeCode + weekKind.Kind + wrKind.Kind + startTime.ToString();
		}

		/// <summary>
		/// このインスタンスの値をコピーした新しいインスタンスを取得します。
		/// </summary>
		public WorkTime Clone()
		{
			WorkTime dto = new WorkTime();
			dto.code = this.code;
			dto.employeeCode = this.employeeCode;
			// Fields are written directly, with a null check before each Clone, so a slot whose
			// kind or time members were set to null copies them as null.
			dto.weekKind = this.weekKind == null ? null : this.weekKind.Clone();
			dto.wrKind = this.wrKind == null ? null : this.wrKind.Clone();
			dto.startTime = this.startTime == null ? null : this.startTime.Clone();
			dto.endTime = this.endTime == null ? null : this.endTime.Clone();

			dto.RowID = this.rowId;

			return dto;
		}

		#endregion
	}

	#endregion
}
