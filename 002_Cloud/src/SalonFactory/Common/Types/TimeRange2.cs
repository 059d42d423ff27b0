/*
 * A time range made of one or two Time values and a DRangeKind code. The code decides both the SQL
 * condition fragment and the display text: "B" means up to Time1, "S" means from Time1, "D" means
 * between Time1 and Time2, and "N" means exactly Time1. Any other code gives an empty string from
 * both methods. Time2 is read only for "D".
 */
namespace Cloud.SalonFactory.Common.Types {
    
    public class TimeRange2 {
        
        public TimeRange2(Time time1, Time time2, DRangeKind rangeKind) {
            this.time1 = time1;
            this.time2 = time2;
            this.rangeKind = rangeKind;
        }
        
        public TimeRange2() : this(new Time(), new Time(), DRangeKind.None) {
        }
        
        public Time Time1 {
            get {
                return this.time1;
            }
            set {
                this.time1 = value;
            }
        }
        
        public Time Time2 {
            get {
                return this.time2;
            }
            set {
                this.time2 = value;
            }
        }

        public DRangeKind RangeKind {
            get {
                return this.rangeKind;
            }
            set {
                this.rangeKind = value;
            }
        }

        /// <summary>
        /// The fragment starts with the operator and is meant to follow a column name. For "D",
        /// with times that format as X and Y, the result is " BETWEEN 'X' AND 'Y'". The time text
        /// is placed inside single quotes just as Time.ToString returns it.
        /// </summary>
        public string GetRangeKindConditionSql() {
            string time1Text = this.Time1.ToString();
            switch( this.RangeKind.Kind) {
                case "B":
                    return " <= '" + time1Text + "'";
                case "S":
                    return " >= '" + time1Text + "'";
                case "D":
                    return " BETWEEN '" + time1Text + "' AND '" + Time2.ToString() + "'";
                case "N":
                    return " = '" + time1Text + "'";
            }
            return "";
        }
        
        /// <summary>
        /// Declared without override, so it is used only when called through this type; it formats
        /// with "yyyy/MM/dd".
        /// </summary>
        public string ToString() {
            return ToString("yyyy/MM/dd");
        }

        public string ToString(string format) {
            string time1Text = Time1.ToString(format);
            // "S" puts the marker after the time and "B" puts it before, so an open end shows as a
            // bare "～" on that side.
            switch( this.rangeKind.Kind) {
                case "S":
                    return time1Text + " ～ ";
                case "B":
                    return " ～ " + time1Text;
                case "D":
                    return time1Text + " ～ " + Time2.ToString(format);
                case "N":
                    return time1Text;
            }
            return "";
        }

        public TimeRange2 Clone() {
            // The default constructor's values are replaced at once. Each part is cloned only when
            // it is not null, so a null part stays null in the copy.
            TimeRange2 obj = new TimeRange2();
            obj.Time1 = this.time1 == null ? null : this.time1.Clone();
            obj.Time2 = this.time2 == null ? null : this.time2.Clone();
            obj.RangeKind = this.rangeKind == null ? null : this.rangeKind.Clone();
            return obj;
        }

        private Time time1;
        private Time time2;
        private DRangeKind rangeKind;
    }
}
