namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 年月週日区分クラス
	/// </summary>
	public sealed class YMWDKind : AbstractKindBase {
		/// <summary>
		/// 区分指定なし
		/// </summary>
		public static YMWDKind None { get { return new YMWDKind(""); } }
		/// <summary>
		/// 年
		/// </summary>
		public const string YEAR = "Y";
		/// <summary>
		/// 月
		/// </summary>
		public const string MONTH = "M";
		/// <summary>
		/// 週
		/// </summary>
		public const string WEEK = "W";
		/// <summary>
		/// 日
		/// </summary>
		public const string DAY = "D";
		/// <summary>
		/// 年
		/// </summary>
		public static YMWDKind Year { get { return new YMWDKind(YEAR); } }
		/// <summary>
		/// 月
		/// </summary>
		public static YMWDKind Month { get { return new YMWDKind(MONTH); } }
		/// <summary>
		/// 週
		/// </summary>
		public static YMWDKind Week { get { return new YMWDKind(WEEK); } }
		/// <summary>
		/// 日
		/// </summary>
		public static YMWDKind Day { get { return new YMWDKind(DAY); } }

		private YMWDKind() { }
		private YMWDKind(string kind) : base(kind) { }
		/// <summary>
		/// 名称
		/// </summary>
		public string Name {
			get {
				// None (empty code) is not a case here, so its Name logs a warning and returns
				// "？".
				switch (kind) {
					case YEAR:
						return "年";
					case MONTH:
						return "月";
					case WEEK:
						return "週";
					case DAY:
						return "日";
				}
				logger.Warn("不正な年月週日区分:" + kind);
				return "？";
			}
		}
		/// <summary>
		/// 区分名
		/// </summary>
		public string KindName {
            // Gives the English code names YEAR, MONTH, WEEK or DAY; unknown codes, None included,
            // are logged and return "？".
            get {
				switch (kind) {
					case YEAR:
						return "YEAR";
					case MONTH:
						return "MONTH";
					case WEEK:
						return "WEEK";
					case DAY:
						return "DAY";
				}
                logger.Warn("不正な年月週日区分:" + kind);
				return "？";
			}
		}
		/// <summary>
		/// 年か
		/// </summary>
		/// <returns>年ならtrue</returns>
		public bool IsYear() {
			return kind == YEAR;
		}
		/// <summary>
		/// 月か
		/// </summary>
		/// <returns>月ならtrue</returns>
		public bool IsMonth() {
			return kind == MONTH;
		}
		/// <summary>
		/// 週か
		/// </summary>
		/// <returns>週ならtrue</returns>
		public bool IsWeek() {
			return kind == WEEK;
		}
		/// <summary>
		/// 日か
		/// </summary>
		/// <returns>日ならtrue</returns>
		public bool IsDay() {
			return kind == DAY;
		}
		/// <summary>
		/// コピー
		/// </summary>
		/// <returns>年月週日区分</returns>
		public YMWDKind Clone() {
			// The copy carries the same code and shares no other state.
			return new YMWDKind(kind);
		}
	}
}
