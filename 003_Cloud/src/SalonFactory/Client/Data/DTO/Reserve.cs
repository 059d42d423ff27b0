/*
 * Holds one reservation: date and number, staff, start and end times, wish-end time, reception
 * date and time, several kind values, a customer and a list of ReserveDetail lines. The
 * constructor gives every field a default, so a new instance can be read straight away. EndTime48
 * presents the end time on a 48-hour clock relative to the start, while EndTime keeps the stored
 * value. Key and CreateKey identify a reservation by date and number, and Clone copies the object
 * together with each detail through DetailsClone.
 */
using System;
using System.Collections.Generic;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 予約情報を保持するDTOクラスです。
	/// </summary>
	public sealed class Reserve : AbstractDtoBase
	{
		#region メンバー属性

		private DateTime reserveDate;
		private string reserveNumber;
		private string employeeCode;
		private Name employeeName;
		private Time startTime;
		private Time endTime;
		private WishEndTimeKind wishEndTimeKind;
		private Time wishEndTime;
		private string remark;
		private InstateKind instateKind;
		private WebKind webKind;
		private CustomerKind customerKind;
		private string motiveCode;
		private DateTime receptionDate;
		private Time receptionTime;
		private DateTime reserveBusinessDate;
		private string reserveSymbols;
		private SlipKind slipKind;
		private IList<ReserveDetail> reserveDetails;
		private Customer customer;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// 初期化処理を実行します。
		/// </summary>
		public Reserve()
		{
			// Reserve date starts at today and start and end at Time.Now, while reception and
			// business dates start at SalonFactoryCommon.NULL_DATE and reception and wish-end
			// times at a new Time.
			reserveDate = DateTime.Today;
			reserveNumber = "";
			employeeCode = "";
			employeeName = new Name();
			startTime = Time.Now;
			endTime = Time.Now;
			remark = "";
			instateKind = InstateKind.Reserving;
			webKind = WebKind.Normal;
			customerKind = CustomerKind.Fix;
			motiveCode = "";
			receptionDate = SalonFactoryCommon.NULL_DATE;
			receptionTime = new Time();
			reserveBusinessDate = SalonFactoryCommon.NULL_DATE;
			reserveDetails = new List<ReserveDetail>();
            reserveSymbols = "";
			slipKind = SlipKind.In;
			wishEndTime = new Time();
			wishEndTimeKind = WishEndTimeKind.None;
            customer = new Customer();
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 予約日を取得または設定します。
		/// </summary>
		public DateTime ReserveDate
		{
			set { this.reserveDate = value; }
			get { return this.reserveDate; }
		}

		/// <summary>
		/// 予約番号を取得または設定します。
		/// </summary>
		public string ReserveNumber
		{
			set { this.reserveNumber = value; }
			get { return this.reserveNumber; }
		}

		/// <summary>
		/// 従業員コードを取得または設定します。
		/// </summary>
		public string EmployeeCode
		{
			set { this.employeeCode = value; }
			get { return this.employeeCode; }
		}

		/// <summary>
		/// 従業員名を取得または設定します。
		/// </summary>
		public Name EmployeeName
		{
			set { this.employeeName = value; }
			get { return this.employeeName; }
		}

		/// <summary>
		/// スタート時間を取得または設定します。
		/// </summary>
		public Time StartTime
		{
			set { this.startTime = value; }
			get { return this.startTime; }
		}

		/// <summary>
		/// エンド時間を取得または設定します。
		/// </summary>
		public Time EndTime
		{
			set { this.endTime = value; }
			get { return this.endTime; }
		}

		/// <summary>
		/// エンド時間を48表示で取得または設定します。
		/// </summary>
		public Time EndTime48
		{
			set 
			{ 
				// Stores the given object itself, then moves an hour above 23 back with one
				// AddHour(-24) on that same object, so the caller's Time changes too; e.g. 25:30
				// is stored as 1:30, and since only one day is removed, 49:00 is stored as 25:00.
				endTime = value;
				if (endTime.Hour > 23)
				{
					endTime.AddHour(-24);
				}
			}
			get 
			{
				// When the start is later than the stored end, the stay is treated as crossing
				// midnight and a copy with 24 hours added is returned, leaving the stored end
				// unchanged; e.g. start 22:00 and end 1:30 give 25:30, while an equal or later end
				// is returned as the stored object.
				if (startTime > endTime)
				{
					Time clone = endTime.Clone();
					clone.AddHour(24);
					return clone;
				}
				return endTime;
			}
		}

		/// <summary>
		/// 注意点を取得または設定します。
		/// </summary>
		public string Remark
		{
			set { this.remark = value; }
			get { return this.remark; }
		}

		/// <summary>
		/// 入店種別を取得または設定します。
		/// </summary>
		public InstateKind InstateKind
		{
			set { this.instateKind = value; }
			get { return this.instateKind; }
		}

		/// <summary>
		/// WEB種別を取得または設定します。
		/// </summary>
		public WebKind WebKind
		{
			set { this.webKind = value; }
			get { return this.webKind; }
		}

		/// <summary>
		/// 顧客種別を取得または設定します。
		/// </summary>
		public CustomerKind CustomerKind
		{
			set { this.customerKind = value; }
			get { return this.customerKind; }
		}

		/// <summary>
		/// 動機コードを取得または設定します。
		/// </summary>
		public string MotiveCode
		{
			set { this.motiveCode = value; }
			get { return this.motiveCode; }
		}

		/// <summary>
		/// 受付日を取得または設定します。
		/// </summary>
		public DateTime ReceptionDate
		{
			set { this.receptionDate = value; }
			get { return this.receptionDate; }
		}

		/// <summary>
		/// 予約営業日を取得または設定します。
		/// </summary>
		public DateTime ReserveBusinessDate
		{
			set { this.reserveBusinessDate = value; }
			get { return this.reserveBusinessDate; }
		}

		/// <summary>
		/// 予約伝票リストを取得または設定します。
		/// </summary>
		public IList<ReserveDetail> Details
		{
			set { this.reserveDetails = value; }
			get { return this.reserveDetails; }
		}

		/// <summary>
		/// 希望退店区分を取得または設定します。
		/// </summary>
		public WishEndTimeKind WishEndTimeKind
		{
			set { this.wishEndTimeKind = value; }
			get { return this.wishEndTimeKind; }
		}

		/// <summary>
		/// 希望退店時間を取得または設定します。
		/// </summary>
		public Time WishEndTime
		{
			set { this.wishEndTime = value; }
			get { return this.wishEndTime; }
		}

		/// <summary>
		/// 受付時間を取得または設定します。
		/// </summary>
		public Time ReceptionTime
		{
			set { this.receptionTime = value; }
			get { return this.receptionTime; }
		}

		/// <summary>
		/// 顧客情報を取得または設定します。
		/// </summary>
		public Customer Customer
		{
			set { this.customer = value; }
			get { return this.customer; }
		}

		/// <summary>
		/// 予約記号を取得または設定します。
		/// </summary>
		public string ReserveSymbols
		{
			set { this.reserveSymbols = value; }
			get { return this.reserveSymbols; }
		}

		/// <summary>
		/// 伝票区分を取得または設定します。
		/// </summary>
		public SlipKind SlipKind
		{
			set { this.slipKind = value; }
			get { return this.slipKind; }
		}

		#endregion

		#region 静的メソッド

		/// <summary>
		/// 滞在時間(時間、～、時間)を返します。
		/// </summary>
		public string GetStayTime()
		{
			// Uses the stored end time, not EndTime48, so an overnight stay shows an end earlier
			// than its start; the two times use their own string conversion around a full-width
			// separator.
			return this.startTime + "　～　" + this.endTime;
		}

		/// <summary>
		/// 顧客名の文字列を返します。
		/// </summary>
		/// <returns>顧客名</returns>
		public string GetCustomerName()
		{
			// Needs a non-null customer and customer name.
			return customer.Name.ToString();
		}

		/// <summary>
		/// キー値
		/// </summary>
		public override string Key
		{
			// Built through CreateKey so a key taken from an instance matches one made from a date
			// and number.
			get { return CreateKey(this.reserveDate, this.reserveNumber); }
		}

		/// <summary>
		/// キーを生成します。
		/// </summary>
		/// <param name="reserveDate">予約日</param>
		/// <param name="reserveNumber">予約番号</param>
		/// <returns>キー</returns>
		public static string CreateKey(DateTime reserveDate, string reserveNumber)
		{
			// DateTime.ToString() follows the current culture and includes the time of day, so
			// keys match only when made from the same date-time value under the same culture
			// settings.
			return reserveDate.ToString() + reserveNumber;
		}

		/// <summary>
		/// クローンを返します。
		/// </summary>
		/// <returns>クローン</returns>
		public Reserve Clone()
		{
			// Starts from a fresh instance whose defaults are then overwritten field by field.
			Reserve clone = new Reserve();
			clone.ReserveDate = this.reserveDate;
			clone.ReserveNumber = this.reserveNumber;
			clone.EmployeeCode = this.employeeCode;
			// Reference members are cloned when present and stay null when null.
			clone.EmployeeName = this.employeeName == null ? null : this.employeeName.Clone();
			clone.StartTime = this.startTime == null ? null : this.startTime.Clone();
			clone.EndTime = this.endTime == null ? null : this.endTime.Clone();
			clone.Remark = this.remark;
			clone.InstateKind = this.instateKind == null ? null : this.instateKind.Clone();
			clone.WebKind = this.webKind == null ? null : this.webKind.Clone();
			clone.CustomerKind = this.customerKind == null ? null : this.customerKind.Clone();
			clone.MotiveCode = this.motiveCode;
			clone.ReceptionDate = this.receptionDate;
			clone.ReserveBusinessDate = this.reserveBusinessDate;
			clone.RowID = this.rowId;
			clone.WishEndTimeKind = this.wishEndTimeKind;
            // WishEndTime and ReceptionTime are assigned as they are, so the clone shares those
            // Time objects with the original, and a change made to one in place shows in both.
            clone.WishEndTime = this.WishEndTime;
			clone.ReceptionTime = this.receptionTime;
			clone.ReserveSymbols = this.reserveSymbols;
			clone.SlipKind = this.slipKind == null ? null : this.slipKind.Clone();
			clone.Details = this.DetailsClone();
            // Customer is cloned without a null check, so Clone needs a non-null customer.
            clone.Customer = this.customer.Clone();

			return clone;
		}

		/// <summary>
		/// 予約伝票DTOのクローンを返します。
		/// </summary>
		private IList<ReserveDetail> DetailsClone()
		{
			// Builds a new list with a clone of each detail in the same order; Details must not be
			// null here, since foreach over a null list throws.
			IList<ReserveDetail> clone = new List<ReserveDetail>();

			foreach (ReserveDetail detail in this.reserveDetails)
			{
				ReserveDetail clonee = detail.Clone();
				clone.Add(clonee);
			}

			return clone;
		}

		#endregion

		#region 予約伝票

		/// <summary>
		/// 予約伝票内容を担当するDTOクラスです。
		/// </summary>
		public sealed class ReserveDetail : AbstractDtoBase
		{
			#region メンバー

			private string detailNumber;
			private string reserveMenuCode;

			#endregion

			#region コンストラクタ

			/// <summary>
			/// インスタンスの初期化を実行します。
			/// </summary>
			public ReserveDetail()
			{
				// Both parts start empty, so a new detail's Key is an empty string.
				detailNumber = "";
				reserveMenuCode = "";
			}
			
			#endregion

			#region プロパティ

			/// <summary>
			/// 伝票番号を取得または設定します。
			/// </summary>
			public string DetailNumber
			{
				set { this.detailNumber = value; }
				get { return this.detailNumber; }
			}

			/// <summary>
			/// メニューコードを取得または設定します。
			/// </summary>
			public string ReserveMenuCode
			{
				set { this.reserveMenuCode = value; }
				get { return this.reserveMenuCode; }
			}

			/// <summary>
			/// キー
			/// </summary>
			public override string Key
			{
				// Joins the two values with no separator, e.g. "01" and "M3" give "01M3".
				get { return this.detailNumber + this.reserveMenuCode; }
			}

			/// <summary>
			/// クローンを返します。
			/// </summary>
			/// <returns>クローン</returns>
			public ReserveDetail Clone()
			{
				ReserveDetail clone = new ReserveDetail();
				clone.DetailNumber = this.detailNumber;
				clone.ReserveMenuCode = this.reserveMenuCode;
				// The row ID from the base class is copied along with the two strings.
				clone.RowID = this.rowId;

				return clone;
			}

			#endregion
		}

		#endregion
	}
}
