/*
 * Holds one point record for a customer, keyed by customer code and sequence. It also carries
 * display-only extras, the customer name and member code, which are not part of the key.
 * GetIdentifyCode picks which code to show from the customer settings in UserConfig. Clone builds
 * a new instance that carries over every member, including RowID.
 */
using System;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;


namespace Cloud.SalonFactory.Client.Data.DTO
{
	#region Point

	/// <summary>
	/// ポイントを保持するクラスです。
	/// </summary>
	public sealed class Point : AbstractDtoBase
	{
		#region 変数

		/// <summary> 顧客コード </summary>
		private string customerCode = "";

		/// <summary> 連番 </summary>
		private int sequence = 0;

		/// <summary> ポイント処理種類 </summary>
		private PointKind pointKind = PointKind.None;

		/// <summary> ポイント処理日 </summary>
		private DateTime targetDatetime;

		/// <summary> ポイント </summary>
		private int point = 0;

		/// <summary> 備考 </summary>
		private string remark = "";

		/// <summary> 処理後ポイント </summary>
		private decimal totalPoint = 0;

		#endregion


		#region プロパティ

		public string CustomerCode
		{
			get { return customerCode; }
			set { this.customerCode = value; }
		}

		public int Sequence
		{
			get { return sequence; }
			set { this.sequence = value; }
		}

		public PointKind PointKind
		{
			get { return pointKind; }
			set { this.pointKind = value; }
		}

		/// <summary>
		/// No initializer backs this property, so until it is set it returns default(DateTime).
		/// </summary>
		public DateTime TargetDatetime
		{
			get { return targetDatetime; }
			set { this.targetDatetime = value; }
		}

		/// <summary>
		/// Exposes the point amount as an int, while TotalPoint, the points after processing, is a
		/// decimal.
		/// </summary>
		public int _Point
		{
			get { return point; }
			set { this.point = value; }
		}

		public string Remark
		{
			get { return remark; }
			set { this.remark = value; }
		}

		public decimal TotalPoint
		{
			get { return this.totalPoint; }
			set { this.totalPoint = value; }
		}

		#endregion


		#region 拡張プロパティ

		/// <summary>
		/// 顧客名情報です。
		/// </summary>
		private Name customerName = new Name();
		public Name CustomerName
		{
			get { return customerName; }
			set { this.customerName = value; }
		}

		/// <summary>
		/// 会員コードです。
		/// </summary>
		private string memberCode = "";
		public string MemberCode
		{
			get { return memberCode; }
			set { this.memberCode = value; }
		}

		/// <summary>
		/// 業務設定にあわせた識別コードを取得します。
		/// </summary>
		public string GetIdentifyCode()
		{
			// With UseMemberCode on, the member code is returned even when it is empty; otherwise
			// the customer code is returned.
			if (UserConfig.Customer.UseMemberCode)
			{
				return this.memberCode;
			}
			return this.customerCode;
		}

		#endregion

		#region オーバーライドメソッド

		public override string Key
		{
			get { return CreateKey(this.customerCode, this.sequence); }
		}

		#endregion

		#region 公開メソッド

		public static string CreateKey(string customerCode, int sequence)
		{
			// Joins the code and sequence with no separator, e.g. "C001" and 5 give "C0015".
			return customerCode + sequence.ToString();
		}

		/// <summary>
		/// このインスタンスの値をコピーした新しいインスタンスを取得します。
		/// </summary>
		public Point Clone()
		{
			Point dto = new Point();

			dto.CustomerCode = this.customerCode;
			dto.Sequence = this.sequence;
			// PointKind and CustomerName are null-checked before Clone, so a Point whose members
			// were set to null copies them as null instead of throwing.
			dto.PointKind = this.pointKind == null ? null : this.pointKind.Clone();
			dto.TargetDatetime = this.TargetDatetime;
			dto._Point = this.point;
			dto.Remark = this.remark;
			dto.MemberCode = this.MemberCode;
			dto.CustomerName = this.customerName == null ? null : this.customerName.Clone();
			dto.TotalPoint = this.totalPoint;
			dto.RowID = this.rowId;

			return dto;
		}

		#endregion
	}

	#endregion
}
