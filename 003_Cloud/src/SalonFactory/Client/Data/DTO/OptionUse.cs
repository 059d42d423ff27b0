using System;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO {

	/// <summary>
	/// 利用オプション情報DTOクラスです。
	/// </summary>
	public sealed class OptionUse : AbstractDtoBase {

		/// <summary>
		/// オプションID変数
		/// </summary>
		private string optionID = "";

		/// <summary>
		/// 申込日変数
		/// </summary>
		private DateTime applicationDate = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// 申込時刻変数
		/// </summary>
		private Time applicationTime = new Time();

		/// <summary>
		/// ライセンス数変数
		/// </summary>
		private int license = 0;

		/// <summary>
		/// 解約日変数
		/// </summary>
		private DateTime cancellationDate = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// 解約区分変数
		/// </summary>
		private CancellationKind cancellationKind = CancellationKind.None;

		/// <summary>
		/// 解約時刻変数
		/// </summary>
		private Time cancellationTime = new Time();

		/// <summary>
		/// 利用開始日
		/// </summary>
		private DateTime useStartDate = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// 利用終了日
		/// </summary>
		private DateTime useEndDate = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// 請求区分変数
		/// </summary>
		private DemandKind demandKind = DemandKind.Bill;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public OptionUse() {}

		/// <summary>
		/// オプションIDを設定取得します。
		/// </summary>
		public string OptionID {
			get {
				return this.optionID;
			}

			set {
				this.optionID = value;
			}
		}

		/// <summary>
		/// 申込日を設定取得します。
		/// </summary>
		public DateTime ApplicationDate {
			get {
				return this.applicationDate;
			}

			set {
				this.applicationDate = value;
			}
		}

		/// <summary>
		/// 申込時刻を設定取得します。
		/// </summary>
		public Time ApplicationTime {
			get {
				return this.applicationTime;
			}

			set {
				this.applicationTime = value;
			}
		}

		/// <summary>
		/// ライセンス数を設定取得します。
		/// </summary>
		public int License {
			get {
				return this.license;
			}

			set {
				this.license = value;
			}
		}

		/// <summary>
		/// 解約日を設定取得します。
		/// </summary>
		public DateTime CancellationDate {
			get {
				return this.cancellationDate;
			}

			set {
				this.cancellationDate = value;
			}
		}

		/// <summary>
		/// 解約区分を設定取得します。
		/// </summary>
		public CancellationKind CancellationKind {
			get {
				return this.cancellationKind;
			}

			set {
				this.cancellationKind = value;
			}
		}

		/// <summary>
		/// 解約時刻を設定取得します。
		/// </summary>
		public Time CancellationTime {
			get {
				return this.cancellationTime;
			}

			set {
				this.cancellationTime = value;
			}
		}

		/// <summary>
		/// 利用開始日を設定取得します。
		/// </summary>
		public DateTime UseStartDate {
			get {
				return this.useStartDate;
			}

			set {
				this.useStartDate = value;
			}
		}

		/// <summary>
		/// 利用終了日を設定取得します。
		/// </summary>
		public DateTime UseEndDate {
			get {
				return this.useEndDate;
			}

			set {
				this.useEndDate = value;
			}
		}

		/// <summary>
		/// 請求区分を設定取得します。
		/// </summary>
		public DemandKind DemandKind {
			get {
				return this.demandKind;
			}

			set {
				this.demandKind = value;
			}
		}

		/// <summary>
		/// キーを取得します。
		/// </summary>
		public override string Key {
			get {
				// The key joins OptionID with ApplicationDate.ToString(). That uses the culture's
				// default date and time format, so the same date can give different key text on
				// machines with different cultures. Entries are unique per option and application
				// date; the application time plays no part.
				return this.optionID + this.applicationDate.ToString();
			}
		}

		/// <summary>
		/// クローンを作成します。
		/// </summary>
		/// <returns>メンバの内容が複製された値オブジェクト</returns>
		public OptionUse Clone() {
			// Unlike the other DTO clones, this one assigns the Time and kind members without
			// calling Clone(), so the clone and the source hold the same instances of those
			// members.
			OptionUse clone = new OptionUse();
			clone.ApplicationDate = this.applicationDate;
			clone.ApplicationTime = this.applicationTime;
			clone.CancellationDate = this.cancellationDate;
			clone.CancellationKind = this.cancellationKind;
			clone.CancellationTime = this.cancellationTime;
			clone.DemandKind = this.demandKind;
			clone.License = this.license;
			clone.OptionID = this.optionID;
			// The row identity is copied, so the clone maps to the same stored row.
			clone.RowID = this.rowId;
			clone.UseEndDate = this.useEndDate;
			clone.UseStartDate = this.useStartDate;
			return clone;
		}
	}
}
