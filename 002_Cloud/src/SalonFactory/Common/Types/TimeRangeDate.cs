using System;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>日付の付いた時間範囲</summary>
	public class TimeRangeDate : TimeRange {

		/// <summary>日付</summary>
		private DateTime date;

		/// <param name="date">日付</param>
		/// <param name="startTime">開始時間</param>
		/// <param name="endTime">終了時間</param>
		public TimeRangeDate(DateTime date, Time startTime, Time endTime) : base(startTime, endTime) {
			// The date is stored apart from the start and end times held by the base class.
			this.date = date;
		}

		/// <summary>日付</summary>
		public DateTime Date {
			get { return this.date; }
			set { this.date = value; }
		}
	}
}
