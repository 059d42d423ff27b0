namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 週始まり区分（年の第１週に含まれる最少日数：1日・4日・7日）
    /// </summary>
    public sealed class WeekStartKind : AbstractKindBase {
        /// <summary>1日以上で第１週</summary>
        public const string ONE = "1";
        /// <summary>4日以上で第１週</summary>
        public const string FOUR = "4";
        /// <summary>7日で第１週</summary>
        public const string SEVEN = "7";

        /// <summary>1日以上で第１週</summary>
        public static WeekStartKind One { get { return new WeekStartKind(ONE); } }
        /// <summary>4日以上で第１週</summary>
        public static WeekStartKind Four { get { return new WeekStartKind(FOUR); } }
        /// <summary>7日で第１週</summary>
        public static WeekStartKind Seven { get { return new WeekStartKind(SEVEN); } }

        public WeekStartKind() { }
        public WeekStartKind(string kind) : base(kind) { }

        /// <summary>
        /// 日数を取得する（未設定・不正は0）
        /// </summary>
        public int ToInt() {
            int days;
            // Unlike WeekStartDayKind.WeekIndex, this never throws. An unset or non-numeric code
            // gives 0, which is none of the valid values 1, 4 or 7.
            return int.TryParse(kind, out days) ? days : 0;
        }

        /// <summary>
        /// コピー
        /// </summary>
        public WeekStartKind Clone() {
            return new WeekStartKind(kind);
        }
    }
}
