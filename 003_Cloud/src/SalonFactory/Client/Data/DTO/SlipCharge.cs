/*
 * Holds one payment line of a sales slip: entry date, slip number, payment kind, detail number,
 * employee and charge codes, remark, designation kind, and the employee's name and kana name. The
 * properties read and write their fields with no checks. Key joins the slip number and the entry
 * date. Clone produces a separate instance with its object members cloned.
 */
using System;


using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 伝票会計データ型
	/// </summary>
	/// <remarks>
	/// <para>T1 : 伝票会計データ型</para>
	/// </remarks>
	public sealed class SlipCharge : AbstractDtoBase
	{
		#region フィールド

		private DateTime inDate		= default(DateTime);	// 入店日
		private string slipNumber	= "";					// 伝票番号
		/// <summary>
		/// The Cash default is assigned directly, while designateKind below is initialised with a
		/// clone of Designate.
		/// </summary>
		private ChargeKind chargeKind = ChargeKind.Cash;
		/// <summary>
		/// The detail number is kept as a string and starts as "0".
		/// </summary>
		private string detailNumber = "0";
		private string employeeCode	= "";					// 社員コード
		private string chargeCode	= "";					// 会計コード		
		private string remark		= "";					// 備考

		/// <summary>
		/// Clones the static Designate value so that each slip holds its own instance instead of
		/// the shared reference.
		/// </summary>
		private DesignateKind designateKind	= DesignateKind.Designate.Clone();	// 伝票のDesignate_Kind
		/// <summary>
		/// Both names start as new empty Name objects. Clone calls Clone on them without a null
		/// check, so these setters must not be given null.
		/// </summary>
		private Name employeeName = new Name();				// 伝票の社員名
		private Name employeeKanaName = new Name();			// 伝票の社員名

		#endregion

		#region プロパティ

		/// <summary>
		/// 入店日
		/// </summary>
		public DateTime InDate
		{
			get { return inDate; }
			set { inDate = value; }
		}

		/// <summary>
		/// 伝票番号
		/// </summary>
		public string SlipNumber
		{
			get { return slipNumber; }
			set { slipNumber = value; }
		}

		/// <summary>
		/// 会計種別
		/// </summary>
		public ChargeKind ChargeKind
		{
			get { return chargeKind; }
			set { chargeKind = value; }
		}

		/// <summary>
		/// 詳細番号
		/// </summary>
		public string DetailNumber
		{
			get { return detailNumber; }
			set { detailNumber = value; }
		}

		/// <summary>
		/// 社員コード
		/// </summary>
		public string EmployeeCode
		{
			get { return employeeCode; }
			set { employeeCode = value; }
		}

		/// <summary>
		/// 会計コード
		/// </summary>
		public string ChargeCode
		{
			get { return chargeCode; }
			set { chargeCode = value; }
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
		/// 伝票の指名区分
		/// </summary>
		public DesignateKind DesignateKind
		{
			get { return designateKind; }
			set { designateKind = value; }
		}

		#region 中間プロパティ
		/// <summary>
		/// 伝票の社員名
		/// </summary>
		public Name EmployeeName
		{
			get { return employeeName; }
			set { employeeName = value; }
		}

		/// <summary>
		/// 伝票の社員名
		/// </summary>
		public Name EmployeeKanaName
		{
			get { return employeeKanaName; }
			set { employeeKanaName = value; }
		}
		#endregion


		/// <summary>
		/// ハッシュキー
		/// </summary>
		public override string Key
		{
			// Concatenates the slip number and inDate.ToString() with no separator.
			// DateTime.ToString uses the current culture's format, so the key text depends on that
			// culture.
			get { return slipNumber + inDate.ToString(); }
		}

		#endregion

		#region コピーメソッド

		/// <summary>
		/// コピーを返します。
		/// </summary>
		public SlipCharge Clone()
		{
			SlipCharge slipCharge = new SlipCharge();

			slipCharge.InDate					= this.inDate;
			slipCharge.SlipNumber				= this.slipNumber;
			// Only chargeKind is null-checked. The designate kind and the two names are cloned
			// unconditionally, so Clone throws NullReferenceException if any of them was set to
			// null.
			slipCharge.ChargeKind				= (this.chargeKind == null) ? null : this.chargeKind.Clone();
			slipCharge.DetailNumber				= this.detailNumber;
			slipCharge.EmployeeCode				= this.employeeCode;
			slipCharge.ChargeCode				= this.chargeCode;
			slipCharge.Remark					= this.remark;
			slipCharge.RowID					= this.rowId;
			slipCharge.DesignateKind			= this.designateKind.Clone();
			slipCharge.EmployeeName				= this.employeeName.Clone();
			slipCharge.EmployeeKanaName			= this.employeeKanaName.Clone();

			return slipCharge;
		}

		#endregion
	}
}
