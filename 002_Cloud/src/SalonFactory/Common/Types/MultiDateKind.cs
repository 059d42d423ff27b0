/*
 * Names which parts of a date (year, month, day) are in use, as the codes "0" to "7". Read as
 * numbers, the codes combine DAY 1, MONTH 2 and YEAR 4: MONTH_DAY is 1+2=3, YEAR_DAY is 1+4=5,
 * YEAR_MONTH is 2+4=6 and YEAR_MONTH_DAY is 1+2+4=7. Instances come from the static properties or
 * Clone, since both constructors are private. Name gives the Japanese label, ToInt gives the
 * numeric code, and MultiDateKinds lists the choices.
 */
namespace Cloud.SalonFactory.Common.Types {

    using System.Collections.Generic;

    public sealed class MultiDateKind : AbstractKindBase {
        public const string NONE = "0";
        public const string DAY = "1";
        public const string MONTH = "2";
        public const string MONTH_DAY = "3";
        public const string YEAR = "4";
        public const string YEAR_DAY = "5";
        public const string YEAR_MONTH = "6";
        public const string YEAR_MONTH_DAY = "7";
        
        /// <summary>
        /// Each static property builds a new instance on every access.
        /// </summary>
        public static MultiDateKind None {
            get {
                return new MultiDateKind(NONE);
            }
        }
        public static MultiDateKind Day {
            get {
                return new MultiDateKind(DAY);
            }
        }
        public static MultiDateKind Month {
            get {
                return new MultiDateKind(MONTH);
            }
        }
        public static MultiDateKind MonthDay {
            get {
                return new MultiDateKind(MONTH_DAY);
            }
        }
        public static MultiDateKind Year {
            get {
                return new MultiDateKind(YEAR);
            }
        }
        public static MultiDateKind YearDay {
            get {
                return new MultiDateKind(YEAR_DAY);
            }
        }
        public static MultiDateKind YearMonth {
            get {
                return new MultiDateKind(YEAR_MONTH);
            }
        }
        public static MultiDateKind YearMonthDay {
            get {
                return new MultiDateKind(YEAR_MONTH_DAY);
            }
        }
        private MultiDateKind(string kind) : base(kind) {
        }
        private MultiDateKind() {}

        public static IList<MultiDateKind> MultiDateKinds {
            get {
                // Lists the seven kinds from Day to YearMonthDay in code order; None is left out
                // of this list.
                IList<MultiDateKind> MultiDateKinds = new List<MultiDateKind>();
                MultiDateKinds.Add(MultiDateKind.Day);
                MultiDateKinds.Add(MultiDateKind.Month);
                MultiDateKinds.Add(MultiDateKind.MonthDay);
                MultiDateKinds.Add(MultiDateKind.Year);
                MultiDateKinds.Add(MultiDateKind.YearDay);
                MultiDateKinds.Add(MultiDateKind.YearMonth);
                MultiDateKinds.Add(MultiDateKind.YearMonthDay);
                return MultiDateKinds;
            }
        }

        public string Name {
            get {
                // Matches the inherited kind code against the constants above to choose the label.
                switch (kind) {
                    case NONE:
                        return "なし";
                    case DAY:
                        return "日";
                    case MONTH:
                        return "月";
                    case MONTH_DAY:
                        return "月日";
                    case YEAR:
                        return "年";
                    case YEAR_DAY:
                        return "年日";
                    case YEAR_MONTH:
                        return "年月";
                    case YEAR_MONTH_DAY:
                        return "年月日";
                }
                // For a code outside "0" to "7", a warning is logged and "？" is returned instead
                // of throwing.
                logger.Warn("不正な多形式日付区分:" + kind);
                return "？";
            }
        }
        
        public int ToInt() {
            int retInt;
            // Turns the code into its number, for example "6" into 6, which can be tested bit by
            // bit as described above; a code that is not numeric gives 0.
            if (int.TryParse(kind, out retInt)) {
                return retInt;
            }
            return 0;
        }

        public MultiDateKind Clone() {
            // Makes a new instance with the same code, so the copy and the original can be changed
            // separately.
            return new MultiDateKind(kind);
        }
    }
}
