/*
 * An employee code input that also carries a charge kind, which defaults to Reception. It builds a
 * SlipCharge from the entered code for a given slip number and entry date.
 */
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// ChargeCodeControl の概要の説明です。
	/// </summary>
	public class ChargeCodeControl : EmployeeCodeControl
	{
		// 担当区分
		ChargeKind chargeKind = ChargeKind.Reception;


		public ChargeCodeControl()
		{
		}


		/// <summary>
		/// 担当区分
		/// </summary>
		public ChargeKind ChargeKind
		{
			get
			{
				return this.chargeKind;
			}
			set
			{
				this.chargeKind =  value;
			}
		}


		/// <summary>
		/// 担当者情報
		/// </summary>
		/// <param name="slipNumber">伝票番号</param>
		/// <param name="inDate">入店日</param>
		/// <returns>戻り値</returns>
		public SlipCharge GetCharge(string slipNumber, System.DateTime inDate)
		{
			SlipCharge charge = new SlipCharge();

			// The charge code is left empty, the detail number is fixed at "0", and the remark is
			// empty. Only the kind, employee code, slip number and date vary.
			charge.ChargeCode = "";
			charge.ChargeKind = this.chargeKind;
			charge.DetailNumber = "0";
			// Code is the employee code currently held by the base control.
			charge.EmployeeCode = this.Code;
			charge.Remark = "";
			charge.SlipNumber = slipNumber;
			charge.InDate = inDate;
			return charge;
		}
	}
}
