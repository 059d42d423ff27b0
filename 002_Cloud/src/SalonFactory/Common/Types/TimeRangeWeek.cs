namespace Cloud.SalonFactory.Common.Types {
	/// <summary>曜日の付いた時間範囲</summary>
	public class TimeRangeWeek : TimeRange {

		/// <summary>曜日</summary>
		private WeekKind weekKind;

		/// <param name="weekKind">曜日</param>
		/// <param name="startTime">開始時間</param>
		/// <param name="endTime">終了時間</param>
		public TimeRangeWeek(WeekKind weekKind, Time startTime, Time endTime) : base(startTime, endTime) {
			// The weekday is stored apart from the start and end times held by the base class.
			this.weekKind = weekKind;
		}

		/// <summary>曜日</summary>
		public WeekKind WeekKind {
			get { return this.weekKind; }
			set { this.weekKind = value; }
		}
	}
}
