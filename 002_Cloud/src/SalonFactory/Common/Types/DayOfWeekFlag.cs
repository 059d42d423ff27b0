/*
 * Records which weekdays are selected as a seven-character '0'/'1' string, with index 0 for Sunday
 * through 6 for Saturday. It is built from that string, changed and read by index, and written
 * back out as the same string. GetName gives each day's one-character label.
 */
namespace Cloud.SalonFactory.Common.Types {
    using System.Text;

    public class DayOfWeekFlag {
        public const int FLAG_LENGTH = 7;
        public const string NONE = "0000000";
        public const string ALL = "1111111";

        public const int SUNDAY = 0;
        public const int MONDAY = SUNDAY + 1;
        public const int TUESDAY = MONDAY + 1;
        public const int WEDNESDAY = TUESDAY + 1;
        public const int THURSDAY = WEDNESDAY + 1;
        public const int FRIDAY = THURSDAY + 1;
        public const int SATURDAY = FRIDAY + 1;

        /// <summary>
        /// Both presets build a new instance on each access, so modifying one does not affect later
        /// calls.
        /// </summary>
        public static DayOfWeekFlag None {
            get {
                return new DayOfWeekFlag(NONE);
            }
        }

        public static DayOfWeekFlag All {
            get {
                return new DayOfWeekFlag(ALL);
            }
        }

        public DayOfWeekFlag(string dayOfWeekFlag) {
            if (string.IsNullOrEmpty(dayOfWeekFlag)) {
                // Null or empty input becomes "0000000", meaning no day is selected.
                dayOfWeekFlag = "0".PadLeft(FLAG_LENGTH, '0');
            }
            // The length is not checked; a shorter string makes the later indexes throw when set
            // or read.
            this.flags = dayOfWeekFlag.ToCharArray();
        }

        public DayOfWeekFlag() : this("") {
        }

        public void SetSelect(int index) {
            flags[index] = '1';
        }

        public void SetUnselect(int index) {
            flags[index] = '0';
        }

        public bool IsSelect(int index) {
            // Only '1' means selected; any other character reads as unselected.
            return flags[index] == '1';
        }

        public string GetDayOfWeekFlag() {
            StringBuilder sb = new StringBuilder();
            foreach (char flag in flags) {
                sb.Append(flag);
            }
            return sb.ToString();
        }

        public override string ToString() {
            return GetDayOfWeekFlag();
        }

        /// <summary>
        /// Returns the one-character Japanese weekday label, for example 日 for SUNDAY, or an empty
        /// string outside 0..6.
        /// </summary>
        public static string GetName(int index) {
            switch (index) {
                case SUNDAY:
                    return "日";
                case MONDAY:
                    return "月";
                case TUESDAY:
                    return "火";
                case WEDNESDAY:
                    return "水";
                case THURSDAY:
                    return "木";
                case FRIDAY:
                    return "金";
                case SATURDAY:
                    return "土";
            }
            return "";
        }

        public DayOfWeekFlag Clone() {
            // The clone gets its own array through the string form, so editing it leaves the
            // original unchanged.
            return new DayOfWeekFlag(this.ToString());
        }
        private char[] flags;
    }
}
