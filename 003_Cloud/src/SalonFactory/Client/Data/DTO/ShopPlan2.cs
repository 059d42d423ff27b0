using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO {
	/// <summary>
	/// 店舗予約管理DTOクラスです（営業時間のみ固有です）。
	/// </summary>
    public sealed class ShopPlan2 : AbstractPlanBase2 {
       	/// <summary>
		/// 営業予約種別変数
		/// </summary>
		private BusinessReserveKind brKind = BusinessReserveKind.Business;

		/// <summary>
		/// 対象日付は設定しません
		/// </summary>
		public ShopPlan2() { }

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="targetDate">対象日付</param>
		/// <param name="brKind">営業予約種別</param>
		/// <param name="startTime">開始時刻</param>
		/// <param name="endTime">終了時刻</param>
		public ShopPlan2(DateTime targetDate, BusinessReserveKind brKind, Time startTime, Time endTime) {
			// targetDate, startTime and endTime are fields inherited from AbstractPlanBase2, and
			// this assigns them directly. The Time arguments are kept by reference, not copied.
			this.targetDate = targetDate;
			this.brKind = brKind;
			this.startTime = startTime;
			this.endTime = endTime;
		}

		/// <summary>
		/// 営業予約種別を設定取得します。
		/// </summary>
		public BusinessReserveKind BRKind {
			get {
				return this.brKind;
			}

			set {
				this.brKind = value;
			}
		}

		/// <summary>
		/// キーを取得します。
		/// </summary>
		public override string Key {
			get {
				// The key is the sub key followed by startTime.ToString(), so one date and kind
				// can hold several plans that differ only in start time.
				return ShopPlan2.CreateKey(this.targetDate, this.brKind, this.startTime);
			}
		}
		
		/// <summary>
		/// サブキーを取得します。
		/// </summary>
		new public string SubKey {
			get {
				// This hides the base SubKey with new, not override. Code holding the object as
				// AbstractPlanBase2 gets the base version and not this one.
				return ShopPlan2.CreateSubKey(this.targetDate, this.brKind);
			}
		}
	
		/// <summary>
		/// キーを作成します。
		/// </summary>
		/// <param name="targetDate">対象日付</param>
		/// <param name="brKind">営業予約種別</param>
		/// <param name="startTime">開始時刻</param>
		/// <returns>キー</returns>
		public static string CreateKey(DateTime targetDate, BusinessReserveKind brKind, Time startTime) {
			// startTime must not be null, because its ToString() is called here.
			return ShopPlan2.CreateSubKey(targetDate, brKind) + startTime.ToString();
		}
	
		/// <summary>
		/// サブキーを作成します。
		/// </summary>
		/// <param name="targetDate">対象日付</param>
		/// <param name="brKind">営業予約種別</param>
		/// <returns>サブキー</returns>
		public static string CreateSubKey(DateTime targetDate, BusinessReserveKind brKind) {
			// The date part holds no time of day. Inside a custom format string, "/" is replaced
			// by the current culture's date separator, so the key text depends on culture. brKind
			// must not be null, because its Kind is read here.
			return targetDate.ToString("yyyy/MM/dd") + brKind.Kind;
		}
	
		/// <summary>
		/// クローンを作成します。
		/// </summary>
		/// <returns>メンバの内容が複製された値オブジェクト</returns>
		new public ShopPlan2 Clone() {
			ShopPlan2 clone = new ShopPlan2();
			clone.TargetDate = this.targetDate;
			clone.BRKind = (this.brKind == null) ? null : this.brKind.Clone();
			clone.StartTime = (this.startTime == null) ? null : this.startTime.Clone();
			clone.EndTime = (this.endTime == null) ? null : this.endTime.Clone();
			// The row identity is carried over, so the clone points to the same stored row.
			clone.RowID = this.rowId;
			return clone;
		}
	}
}
