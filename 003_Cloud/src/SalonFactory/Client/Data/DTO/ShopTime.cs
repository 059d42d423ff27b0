/*
 * Describes one shop time slot by week kind, business or reserve kind, and start and end times.
 * Key joins the week kind, the business or reserve kind and the start time into one string.
 * CreateSubKey builds the same string without the time, so it is a prefix of every key for that
 * week and kind. Clone deep-copies each member that is not null and carries over RowID.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    public sealed class ShopTime :AbstractDtoBase
    {
        private string code = "";
        private WeekKind weekKind = WeekKind.Base;
        private BusinessReserveKind brKind = BusinessReserveKind.Reserve;
        private Time startTime = new Time();
        private Time endTime = new Time();

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public WeekKind WeekKind
        {
            get
            {
                return weekKind;
            }
            set
            {
                weekKind = value;
            }
        }

        public BusinessReserveKind BRKind
        {
            get
            {
                return brKind;
            }
            set
            {
                brKind = value;
            }
        }

        public Time StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        public Time EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }

        /// <summary>
        /// Built again on each read, so it always reflects the current StartTime and EndTime.
        /// </summary>
        public TimeRange TimeRange
        {
            get
            {
                return new TimeRange(startTime, endTime);
            }
        }

        /// <summary>
        /// Leaves out EndTime and Code, so two slots with the same week, kind and start time share
        /// a key.
        /// </summary>
        public override string Key
        {
            get
            {
                return CreateKey(weekKind, brKind, startTime);
            }
        }

        public static string CreateSubKey(WeekKind weekKind, BusinessReserveKind brKind)
        {
            return weekKind.Kind + brKind.Kind;
        }

        public static string CreateKey(WeekKind weekKind, BusinessReserveKind brKind, Time startTime)
        {
            return weekKind.Kind + brKind.Kind + startTime.ToString();
        }

        public ShopTime Clone()
        {
            var result = new ShopTime();
            result.code = this.code;
            result.weekKind = this.weekKind == null ? null : this.weekKind.Clone();
            result.brKind = this.brKind == null ? null : this.brKind.Clone();
            result.startTime = this.startTime == null ? null : this.startTime.Clone();
            result.endTime = this.endTime == null ? null : this.endTime.Clone();
            // RowID is copied as well, so the clone keeps the same row identity as the source.
            result.RowID = this.rowId;
            return result;
        }
    }
}
