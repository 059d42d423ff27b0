using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 週開始曜日区分（値は DayOfWeek の番号：日曜 "0" ～ 土曜 "6"）
    /// </summary>
    public sealed class WeekStartDayKind : AbstractKindBase {
        /// <summary>日曜日</summary>
        public static WeekStartDayKind Sunday { get { return new WeekStartDayKind("0"); } }

        public WeekStartDayKind() { }
        public WeekStartDayKind(string kind) : base(kind) { }

        /// <summary>
        /// 曜日番号（日曜 0 ～ 土曜 6）
        /// </summary>
        public int WeekIndex {
            // int.Parse throws when the code is not a decimal integer. The named instances always
            // hold "0" to "6".
            get { return int.Parse(kind); }
        }

        /// <summary>
        /// 区分名称
        /// </summary>
        public string Name {
            get { return Week.GetString(WeekIndex) + "曜日"; }
        }

        /// <summary>
        /// 週開始曜日区分リスト（日曜～土曜）
        /// </summary>
        public static IList<WeekStartDayKind> GetWeekStartDayKinds() {
            IList<WeekStartDayKind> list = new List<WeekStartDayKind>();
            // Built in DayOfWeek order, so a list position equals its WeekIndex and Sunday comes
            // first.
            for (int i = 0; i < 7; i++) {
                list.Add(new WeekStartDayKind(i.ToString()));
            }
            return list;
        }

        /// <summary>
        /// コピー
        /// </summary>
        public WeekStartDayKind Clone() {
            return new WeekStartDayKind(kind);
        }
    }
}
