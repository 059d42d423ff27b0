/*
 * Holds a reservation's target date and its start and end times for derived plan types, and
 * exposes them through IPlan2 properties. The fields are protected so that subclasses such as
 * WorkPlan2 can set them directly in constructors or read them when building keys without going
 * through the setters.
 */
using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 作業予約のベースクラスです。
    /// </summary>
    public abstract class AbstractPlanBase2 : AbstractDtoBase, IPlan2
    {
        protected DateTime targetDate;
        public DateTime TargetDate
        {
            get
            {
                return targetDate;
            }
            set
            {
                targetDate = value;
            }
        }

        /// <summary>
        /// Start and end are plain Time references with no ordering check, so nothing here keeps
        /// StartTime before EndTime.
        /// </summary>
        protected Time startTime;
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

        protected Time endTime;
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
    }
}
