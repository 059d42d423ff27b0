/*
 * Builds and caches the salon's schedules. These cover the weekly default opening hours,
 * reservation hours and staff hours, and per-day schedules that combine shop plans, staff plans
 * and virtual holiday flags. One shared instance loads the weekly patterns and holiday data
 * through the DAOs when it is constructed. Each day request then fills the DAO caches for its date
 * range and rebuilds everything if any plan source changed after the last full initialization.
 * Each missing day is assembled from the shop schedule first and then one schedule per active
 * employee. Time ranges pass through TimeBelt, a minute-by-minute bitmap anchored at the shop's
 * start base time, so a time before that base moves to the previous day shifted by 24 hours; built
 * days stay cached by date until the next initialization.
 */
using System;
using System.Collections.Generic;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Types;

namespace Cloud.SalonFactory.Client.Logic
{
    #region --- public class ScheduleLogic ---

    public sealed class ScheduleLogic
    {

        #region -- Nested Type --

        /// <summary>
        /// One business day as 1440 one-minute slots, with slot 0 at the shop's start base time.
        /// Ranges are painted in with Add and read back with GetTimeRanges as contiguous runs, so
        /// overlapping or touching inputs come out as a single range.
        /// </summary>
        private sealed class TimeBelt
        {

            #region -- [Field] --

            /// <summary>
            /// Base time in minutes after midnight; a 09:00 base gives 540, and slot i stands for
            /// minute i + 540. Times past midnight therefore come out as hours of 24 or more.
            /// </summary>
            private int startIndex;
            /// <summary>
            /// '1' marks an occupied minute and '0' a free one.
            /// </summary>
            private char[] flags;

            #endregion

            #region -- [Constructor] --

            public TimeBelt()
            {
                Time baseTime = ResourceManager.Shop.ShopStartBaseTime;
                this.startIndex = baseTime.Hour * 60 + baseTime.Minute;
                string str0 = "0";
                // PadLeft on the one-character string yields 1440 '0' characters, one per minute
                // of the day, all free.
                string str = str0.PadLeft(1440, '0');
                this.flags = str.ToCharArray();
            }

            #endregion

            #region -- [Method] --

            /// <summary>
            /// Scans the slots once and emits one range per run of '1'. The end time is the first
            /// free minute after the run, so ranges are half-open. Example with a 09:00 base: slots
            /// 60 to 149 set give a start of 600 minutes (10:00) and an end at slot 150, which is
            /// 690 minutes (11:30).
            /// </summary>
            public IList<TimeRange> GetTimeRanges()
            {
                IList<TimeRange> timeRanges = new List<TimeRange>();

                // The flag tracks whether the scan is inside a run; startTime holds that run's
                // start until the run closes.
                bool flag = false;
                Time startTime = null;
                for (int i = 0; i < 1440; i++)
                {
                    if (this.flags[i] == '1')
                    {
                        if (!flag)
                        {
                            // Hours are not wrapped at 24: with a 06:00 base, slot 1320 is 1680
                            // minutes, which is hour 28.
                            int hour = (int)((i + this.startIndex) / 60);
                            int minute = (int)((i + this.startIndex) % 60);
                            startTime = new Time(hour, minute);
                        }
                        flag = true;
                    }
                    else
                    {
                        if (flag)
                        {
                            int hour = (int)((i + this.startIndex) / 60);
                            int minute = (int)((i + this.startIndex) % 60);
                            Time endTime = new Time(hour, minute);
                            timeRanges.Add(new TimeRange(startTime, endTime));
                        }
                        flag = false;
                    }
                }
                // A run still open at slot 1439 closes at the end of the belt, 1440 + startIndex
                // minutes; with a 06:00 base that is 30:00.
                if (flag)
                {
                    int hour = (int)((1440 + this.startIndex) / 60);
                    int minute = (int)((1440 + this.startIndex) % 60);
                    Time endTime = new Time(hour, minute);
                    timeRanges.Add(new TimeRange(startTime, endTime));
                }

                return timeRanges;
            }

            /// <summary>
            /// Marks the minutes of a range, using its Width as the number of one-minute slots
            /// counted from the start slot. Repeated or overlapping adds set the same flags again,
            /// which is how GetTimeRanges merges them into one range.
            /// </summary>
            public void Add(TimeRange timeRange)
            {
                Time startTime = timeRange.StartTime;
                // A start earlier than the base time is clamped to slot 0. Example: base 09:00
                // (startIndex 540) and a start of 10:00 give 600 - 540 = 60.
                int index = Math.Max((startTime.Hour * 60 + startTime.Minute - this.startIndex), 0);
                for (int i = 0, width = timeRange.Width; i < width; i++)
                {
                    this.flags[index + i] = '1';
                }
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Built eagerly when the type is first used, so the constructor's full initialization,
        /// including the DAO loads, runs at that point; Create hands out this shared instance.
        /// </summary>
        private static ScheduleLogic instance = new ScheduleLogic();

        public static ScheduleLogic Create()
        {
            return instance;
        }

        #region -- [Field] --

        /// <summary>
        /// Stays true until an Initialize run reaches its end; while it is true, a DAO error also
        /// shows the could-not-initialize message. isInitializeError is set by CheckError and stays
        /// set.
        /// </summary>
        private bool isFirstInitialize = true;
        private bool isInitializeError = false;

        // 店舗週間
        private IDictionary<string, IList<TimeRange>> shopWeekBusinessTimeRangesList;
        // 店舗予約週間
        private IDictionary<string, IList<TimeRange>> shopWeekReserveTimeRangesList;

        // 従業員週間
        private IDictionary<string, IDictionary<string, IList<TimeRange>>> workWeekBusinessTimeRangesList;
        // 従業員予約週間
        private IDictionary<string, IDictionary<string, IList<TimeRange>>> workWeekReserveTimeRangesList;
        // 店休計画
        private IDictionary<string, Holiday> holidays;
        // 仮想店休計画
        private IDictionary<string, VirtualHoliday> virtualHolidays;
        // 個人休
        private IDictionary<int, IDictionary<string, WorkOffDay>> workOffDaysList;
        // 仮想個人休
        private IDictionary<int, IDictionary<string, VirtualWorkOffDay>> virtualWorkOffDaysList;
        // 日付単位のスケジュール
        private IDictionary<DateTime, OneDaySchedule> oneDayScheduleList = new Dictionary<DateTime, OneDaySchedule>();
        // 店舗スケジュール
        private ShopTimeDao shopTimeDao = ShopTimeDao.Create();
        /// <summary>
        /// The plan DAOs keep per-range plan caches filled by CacheDaysPlan. Their
        /// LastUpdateDateTime values are compared with firstInitializeDateTime to detect changed
        /// data. internalHolidayDao decides which dates use the Holiday weekly pattern.
        /// </summary>
        private ShopPlanDao shopPlanDao = ShopPlanDao.Create();
        private WorkPlanDao workPlanDao = WorkPlanDao.Create();
        private InternalHolidayDao internalHolidayDao = InternalHolidayDao.Create();
        // キャッシュした時間
        private DateTime workOffDayLastUpdateDateTime;
        // 初期化した時間
        private DateTime firstInitializeDateTime;

        #endregion

        #region -- [Constructor] --

        /// <summary>
        /// The public constructor also runs a full initialization; Create returns the static
        /// instance built through it.
        /// </summary>
        public ScheduleLogic()
        {
            this.Initialize();
        }

        #endregion

        #region -- [Method] --

        /// <summary>
        /// 初期化
        /// </summary>
        private enum InitType { All, ShopTime, WorkTime, Plan, Holiday, WorkOffDay }
        /// <summary>
        /// Rebuilds the part of the state named by type, and always drops every cached day first.
        /// All, or any type when the shop's multi-use kind is multi, refreshes every part and
        /// resets the change-detection baseline to the last server time. Parts run in this order:
        /// shop times, work times, plans, holidays, work-off days. A DAO error returns at once, so
        /// later parts keep their old data and isFirstInitialize stays unchanged.
        /// </summary>
        private void Initialize(InitType type)
        {
            this.oneDayScheduleList = new Dictionary<DateTime, OneDaySchedule>();
            // On a multi-use shop, InitializePlans, for example, also reloads shop times, work
            // times, holidays and work-off days.
            bool check = (type == InitType.All || ResourceManager.Shop.MultiUseKind.IsMulti());
            if (check)
            {
                // Only refreshes that reach this step move the baseline; other partial refreshes
                // keep comparing against the time of the last full one.
                this.firstInitializeDateTime = ResourceManager.CommunicationController.LastServerDateTime;
            }

            if (check || type == InitType.ShopTime)
            {
                this.shopTimeDao.Initialize();
                if (this.CheckError(this.shopTimeDao))
                {
                    return;
                }
                // The weekly shop lists are built only after the shop-time DAO loaded without
                // error, because they read its DTO list.
                this.CreateShopWeekTimeRangesList();
            }
            if (check || type == InitType.WorkTime)
            {
                // Work-time lists read active employees through a fresh EmployeeDao, so this step
                // has no DAO initialization of its own to check.
                this.CreateWorkWeekTimeRangesList();
            }

            if (check || type == InitType.Plan)
            {
                // Shop plans load before work plans; if the shop plan load fails, the work plan
                // DAO is not reloaded.
                this.shopPlanDao.Initialize();
                if (this.CheckError(this.shopPlanDao))
                {
                    return;
                }
                this.workPlanDao.Initialize();
                if (this.CheckError(this.workPlanDao))
                {
                    return;
                }
            }
            if (check || type == InitType.Holiday)
            {
                // Holidays reload and the virtual-holiday cache is emptied, so GetVirtualHoliday
                // recomputes each year from the new data on demand.
                this.holidays = this.GetHolidays();
                this.virtualHolidays = new Dictionary<string, VirtualHoliday>();
            }
            if (check || type == InitType.WorkOffDay)
            {
                // Both work-off caches are emptied and the last-update time is set to MinValue.
                // The next GetVirtualWorkOffDays call therefore refetches, and MinValue can never
                // exceed the baseline in CreateOneDayScheduleList.
                this.workOffDaysList = new Dictionary<int, IDictionary<string, WorkOffDay>>();
                this.virtualWorkOffDaysList = new Dictionary<int, IDictionary<string, VirtualWorkOffDay>>();
                this.workOffDayLastUpdateDateTime = DateTime.MinValue;
            }
            // Reached only when no step returned early.
            this.isFirstInitialize = false;
        }

        public bool IsInitializeError()
        {
            return this.isInitializeError;
        }

        /// <summary>
        /// Handles two failures that have their own messages: a timeout, checked first, and then a
        /// lost session. Returns true when one of them was shown, so the caller adds the generic
        /// message only in the other case.
        /// </summary>
        private static bool CommonError(IDao dao)
        {
            if (dao.IsTimeout())
            {
                SalonFactoryCommon.MessageError("タイムアウトが発生しました。ネットワークに接続されていることを確認してください。");
                return true;
            }
            if (!dao.IsSession())
            {
                SalonFactoryCommon.MessageError("ライセンスエラー！\r\n他のＰＣから強制ログインされました。\r\nライセンス数が不足しているため当アプリケーションは強制終了します。\r\n複数のＰＣから同時に利用する場合は、\r\nオプションの申込みよりライセンスの追加を行ってください。");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when the DAO reports no error. Otherwise it shows either the specific or
        /// the generic message, adds the re-login message during the first initialization, and
        /// marks the instance as failed. Callers stop their initialization when it returns true.
        /// </summary>
        private bool CheckError(IDao dao)
        {
            if (dao.IsError())
            {
                if (!CommonError(dao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                if (this.isFirstInitialize)
                {
                    SalonFactoryCommon.MessageError("アプリケーションを初期化できませんでした。\r\n再度、ログインし直してください。");
                }
                this.isInitializeError = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 全体初期化
        /// </summary>
        public void Initialize()
        {
            this.Initialize(InitType.All);
        }

        /// <summary>
        /// The partial-refresh wrappers still empty the whole day cache through Initialize(type).
        /// </summary>
        public void InitializeShopTimes()
        {
            this.Initialize(InitType.ShopTime);
        }
        public void InitializeWorkTimes()
        {
            this.Initialize(InitType.WorkTime);
        }
        public void InitializePlans()
        {
            this.Initialize(InitType.Plan);
        }
        public void InitializeHolidays()
        {
            this.Initialize(InitType.Holiday);
        }
        public void InitializeWorkOffDays()
        {
            this.Initialize(InitType.WorkOffDay);
        }

        /// <summary>
        /// 週単位取得
        /// </summary>
        /// <param name="brKind"></param>
        /// <param name="weekKind"></param>
        /// <returns></returns>
        public IList<TimeRange> GetShopWeekTimeRange(BusinessReserveKind brKind, WeekKind weekKind)
        {
            // Reads the lists built by CreateShopWeekTimeRangesList, which holds an entry for
            // every WeekKind in WeekKind.WeekKinds. A week kind outside that set throws
            // KeyNotFoundException. The returned list may be the same instance that is stored
            // under other week kinds.
            if (brKind.IsReserve())
            {
                return this.shopWeekReserveTimeRangesList[weekKind.Kind];
            }
            return this.shopWeekBusinessTimeRangesList[weekKind.Kind];
        }

        /// <summary>
        /// Keyed first by employee code, then by week kind. Only employees that were active at the
        /// last work-time initialization have entries, so any other code throws
        /// KeyNotFoundException.
        /// </summary>
        public IList<TimeRange> GetWorkWeekTimeRange(WorkReserveKind wrKind, WeekKind weekKind, string employeeCode)
        {
            if (wrKind.IsReserve())
            {
                return this.workWeekReserveTimeRangesList[employeeCode][weekKind.Kind];
            }
            return this.workWeekBusinessTimeRangesList[employeeCode][weekKind.Kind];
        }

        /// <summary>
        /// Dates the internal holiday DAO marks as holidays use the Holiday week kind; other dates
        /// use their day of the week.
        /// </summary>
        public IList<TimeRange> GetShopWeekTimeRange(BusinessReserveKind brKind, DateTime date)
        {
            if (this.internalHolidayDao.IsHoliday(date))
            {
                return this.GetShopWeekTimeRange(brKind, WeekKind.Holiday);
            }
            return this.GetShopWeekTimeRange(brKind, new WeekKind(date.DayOfWeek));
        }

        /// <summary>
        /// Makes the same holiday-first choice as the shop overload, applied to one employee's
        /// weekly lists.
        /// </summary>
        public IList<TimeRange> GetWorkWeekTimeRange(WorkReserveKind wrKind, DateTime date, string employeeCode)
        {
            if (this.internalHolidayDao.IsHoliday(date))
            {
                return this.GetWorkWeekTimeRange(wrKind, WeekKind.Holiday, employeeCode);
            }
            return this.GetWorkWeekTimeRange(wrKind, new WeekKind(date.DayOfWeek), employeeCode);
        }

        #region ---Private method---

        #region -- [name] 週単位予定表取得 --

        // 店舗週単位予定表を作成
        private void CreateShopWeekTimeRangesList()
        {
            // Splits the shop time rows into reserve and business groups. Each group is normalised
            // around the base time into per-week-kind ranges, and then every week kind is filled,
            // falling back to the list under key "0". Both groups go through
            // GetBusinessWeekTimeRangesList, whose name does not limit it to business rows.
            IList<TimeRangeWeek> businessTimeRangeWeeks = new List<TimeRangeWeek>();
            IList<TimeRangeWeek> reserveTimeRangeWeeks = new List<TimeRangeWeek>();

            foreach (ShopTime shopTime in this.shopTimeDao.GetDtoList())
            {
                if (shopTime.BRKind.IsReserve())
                {
                    reserveTimeRangeWeeks.Add(new TimeRangeWeek(shopTime.WeekKind, shopTime.StartTime, shopTime.EndTime));
                }
                else
                {
                    businessTimeRangeWeeks.Add(new TimeRangeWeek(shopTime.WeekKind, shopTime.StartTime, shopTime.EndTime));
                }
            }

            IDictionary<string, IList<TimeRange>> businessTimeRanges = this.GetBusinessWeekTimeRangesList(businessTimeRangeWeeks);
            IDictionary<string, IList<TimeRange>> reserveTimeRanges = this.GetBusinessWeekTimeRangesList(reserveTimeRangeWeeks);

            this.shopWeekBusinessTimeRangesList = this.CreateWeekTimeRangesList(businessTimeRanges);
            this.shopWeekReserveTimeRangesList = this.CreateWeekTimeRangesList(reserveTimeRanges);
        }

        // 従業員勤務週単位予定表を作成
        private void CreateWorkWeekTimeRangesList()
        {
            // Rebuilds both employee dictionaries from scratch for the currently active employees.
            // Each employee gets one Base week entry running from work time to leave time, once
            // for business and once for reserve. The two dictionaries therefore hold equal ranges
            // in separate lists.
            this.workWeekBusinessTimeRangesList = new Dictionary<string, IDictionary<string, IList<TimeRange>>>();
            this.workWeekReserveTimeRangesList = new Dictionary<string, IDictionary<string, IList<TimeRange>>>();

            EmployeeDao employeeDao = EmployeeDao.Create();
            IList<Employee> employees = employeeDao.GetActiveEmployeeList();
            foreach (Employee employee in employees)
            {
                IList<TimeRangeWeek> businessTimeRangeWeeks = new List<TimeRangeWeek>();
                IList<TimeRangeWeek> reserveTimeRangeWeeks = new List<TimeRangeWeek>();

                businessTimeRangeWeeks.Add(new TimeRangeWeek(WeekKind.Base, employee.WorkTime, employee.LeaveTime));
                reserveTimeRangeWeeks.Add(new TimeRangeWeek(WeekKind.Base, employee.WorkTime, employee.LeaveTime));

                IDictionary<string, IList<TimeRange>> businessTimeRanges = this.GetBusinessWeekTimeRangesList(businessTimeRangeWeeks);
                IDictionary<string, IList<TimeRange>> reserveTimeRanges = this.GetBusinessWeekTimeRangesList(reserveTimeRangeWeeks);

                // Dictionary.Add throws ArgumentException if two active employees share a code.
                this.workWeekBusinessTimeRangesList.Add(employee.EmployeeCode, this.CreateWeekTimeRangesList(businessTimeRanges));
                this.workWeekReserveTimeRangesList.Add(employee.EmployeeCode, this.CreateWeekTimeRangesList(reserveTimeRanges));
            }
        }

        // 週単位時間帯一覧作成
        private IDictionary<string, IList<TimeRange>> CreateWeekTimeRangesList(IDictionary<string, IList<TimeRange>> timeRangesList)
        {
            // Produces one entry per WeekKind in WeekKind.WeekKinds: the week kind's own list when
            // present, otherwise the list under key "0". Input keys outside WeekKinds are dropped.
            // The "0" entry must exist; an input without it, such as the empty result for no rows,
            // makes the indexer throw KeyNotFoundException. Every fallback entry shares that one
            // list instance.
            IDictionary<string, IList<TimeRange>> result = new Dictionary<string, IList<TimeRange>>();
            IList<TimeRange> timeRanges = timeRangesList["0"];

            foreach (WeekKind week in WeekKind.WeekKinds)
            {
                if (timeRangesList.ContainsKey(week.Kind))
                {
                    result.Add(week.Kind, timeRangesList[week.Kind]);
                }
                else
                {
                    result.Add(week.Kind, timeRanges);
                }
            }
            return result;
        }

        #endregion

        #region -- [name] 年単位予定表取得 --

        // 店休計画差機をキャッシュ
        private IDictionary<string, Holiday> GetHolidays()
        {
            // Creates and initializes a HolidayDao on each call and returns its holiday list keyed
            // by string.
            HolidayDao holidayDao = HolidayDao.Create();
            holidayDao.Initialize();
            return holidayDao.GetHolidayList();
        }

        // 店休計画を取得
        private VirtualHoliday GetVirtualHoliday(int year)
        {
            // Returns the year's virtual holiday plan. On a cache miss it is computed from the
            // shop plan DAO and the loaded holidays. When the cache dictionary is null, the result
            // is computed but not stored. GetShopSchedule and GetWorkSchedule later read the same
            // dictionary by the year's string.
            string key = VirtualHoliday.CreateKey(year.ToString());
            if (this.virtualHolidays == null || !this.virtualHolidays.ContainsKey(key))
            {
                VirtualHoliday virtualHoliday = this.shopPlanDao.GetVirtualHoliday(year, this.holidays);
                if( this.virtualHolidays != null )
                {
                    this.virtualHolidays.Add(key, virtualHoliday);
                }
                return virtualHoliday;
            }
            return this.virtualHolidays[key];
        }

        // 個人休をキャッシュ
        private IDictionary<string, WorkOffDay> GetWorkOffDays(int year)
        {
            if (this.virtualWorkOffDaysList == null || !this.virtualWorkOffDaysList.ContainsKey(year))
            {
                WorkOffDayDao workOffDayDao = WorkOffDayDao.Create();
                IDictionary<string, WorkOffDay> workOffDays = workOffDayDao.GetWorkOffDayList(year);
                this.workOffDayLastUpdateDateTime = this.workPlanDao.LastUpdateDateTime;
                this.workOffDaysList.Add(year, workOffDays);
                return workOffDays;
            }
            return this.workOffDaysList[year];
        }

        // 個人勤務予定をキャッシュ
        private IDictionary<string, VirtualWorkOffDay> GetVirtualWorkOffDays(int year)
        {
            // Per-year cache of virtual work-off data from the work plan DAO. The DAO receives an
            // empty work-off dictionary and the year's virtual holiday plan, which is loaded first
            // or taken from its cache. A null result is returned without being cached, so the next
            // call retries. A non-null result is cached and moves workOffDayLastUpdateDateTime to
            // the work plan DAO's last update time.
            if (this.virtualWorkOffDaysList == null || !this.virtualWorkOffDaysList.ContainsKey(year))
            {
                IDictionary<int, IDictionary<string, WorkOffDay>> workOffDays = new Dictionary<int, IDictionary<string, WorkOffDay>>();
                IDictionary<string, VirtualWorkOffDay> virtualWorkOffDays = this.workPlanDao.GetVirtualWorkOffDays(year, workOffDays, this.GetVirtualHoliday(year));
                if( virtualWorkOffDays != null )
                {
                    this.workOffDayLastUpdateDateTime = this.workPlanDao.LastUpdateDateTime;
                    this.virtualWorkOffDaysList.Add(year, virtualWorkOffDays);
                }
                return virtualWorkOffDays;
            }
            return this.virtualWorkOffDaysList[year];
        }

        #endregion

        #region -- [name] 日単位予定表取得 --

        public OneDaySchedule ReNewOneDaySchedule(DateTime businessDate)
        {
            // Drops the cached schedule for the date so CreateOneDayScheduleList rebuilds it from
            // current DAO data; other cached days stay. Only the calendar date counts, so any time
            // of day maps to the same entry.
            DateTime targetBusinessDate = businessDate.Date;
            if (this.oneDayScheduleList.ContainsKey(targetBusinessDate))
            {
                this.oneDayScheduleList.Remove(targetBusinessDate);
            }
            return this.CreateOneDayScheduleList(targetBusinessDate, targetBusinessDate)[targetBusinessDate];
        }

        // 日単位予定表取得
        public OneDaySchedule GetOneDaySchedule(DateTime businessDate)
        {
            // Returns the cached day when present, otherwise builds and caches it. Either way, the
            // change check in CreateOneDayScheduleList runs first and may reinitialize everything.
            DateTime targetBusinessDate = businessDate.Date;
            return this.CreateOneDayScheduleList(targetBusinessDate, targetBusinessDate)[targetBusinessDate];
        }

        // 週単位予定表取得
        public IDictionary<DateTime, OneDaySchedule> GetOneDayScheduleRange(DateTime startBusinessDate, DateTime endBusinessDate)
        {
            // Both ends are inclusive and truncated to dates.
            return this.CreateOneDayScheduleList(startBusinessDate.Date, endBusinessDate.Date);
        }

        // 月単位予定表取得
        public IDictionary<DateTime, OneDaySchedule> GetOneDayScheduleRange(int year, int month)
        {
            // Covers the whole month from day 1 to DateTime.DaysInMonth; month 2 of a leap year
            // gives days 1 to 29.
            DateTime startBusinessDate = new DateTime(year, month, 1);
            DateTime endBusinessDate = new DateTime(year, month, DateTime.DaysInMonth(year, month));
            return this.GetOneDayScheduleRange(startBusinessDate, endBusinessDate);
        }

        // 店舗営業時間帯を取得（仮想店休の場合はなし）
        public IList<TimeRange> GetShopBusinessTimeRanges(DateTime businessDate)
        {
            // Null means the day is in a virtual holiday group; an empty list means the day has no
            // business ranges.
            OneDaySchedule oneDaySchedule = this.GetOneDaySchedule(businessDate);
            if (oneDaySchedule.IsVirtualHolidayGroup())
            {
                return null;
            }
            return oneDaySchedule.ShopBusinessTimeRanges;
        }

        // 最初の営業時間帯のみ
        public TimeRange GetShopBusinessTimeRange(DateTime businessDate)
        {
            // Returns null both for a virtual holiday and for an empty list; otherwise it returns
            // the first range in list order.
            IList<TimeRange> busList = this.GetShopBusinessTimeRanges(businessDate);
            if (busList == null)
            {
                return null;
            }
            if (busList.Count > 0)
            {
                return busList[0];
            }
            return null;
        }

        #endregion

        #region ---Day Worker---

        // 日単位予定表作成
        // 全部取得するとかなり時間がかかるので、範囲にする
        private IDictionary<DateTime, OneDaySchedule> CreateOneDayScheduleList(DateTime startBusinessDate, DateTime endBusinessDate)
        {
            // Fills the DAO caches for the range. If shop plans, work plans or work-off data were
            // updated after firstInitializeDateTime, a full Initialize clears every cached day and
            // moves the baseline, and the caches are filled again. Each date from start to end
            // inclusive is then taken from the day cache or built: the shop schedule first, then
            // one work schedule per active employee. A null from either step returns null for the
            // whole call.
            DateTime targetStartBusinessDate = startBusinessDate.Date;
            DateTime targetEndBusinessDate = endBusinessDate.Date;

            // キャッシュした時間が変更されていたら再初期化する
            this.CacheDaysPlan(targetStartBusinessDate, targetEndBusinessDate);
            if (this.shopPlanDao.LastUpdateDateTime > this.firstInitializeDateTime ||
                this.workPlanDao.LastUpdateDateTime > this.firstInitializeDateTime ||
                this.workOffDayLastUpdateDateTime > this.firstInitializeDateTime)
            {
                // The second CacheDaysPlan is needed because Initialize empties the virtual
                // holiday and work-off caches, and CacheDaysPlan skipped loading them while a DAO
                // reported a newer update.
                this.Initialize();
                this.CacheDaysPlan(targetStartBusinessDate, targetEndBusinessDate);
            }

            IDictionary<DateTime, OneDaySchedule> result = new Dictionary<DateTime, OneDaySchedule>();
            for (DateTime businessDate = targetStartBusinessDate; businessDate <= targetEndBusinessDate; businessDate = businessDate.AddDays(1))
            {
                if (!this.oneDayScheduleList.ContainsKey(businessDate))
                {
                    OneDaySchedule oneDaySchedule = new OneDaySchedule(businessDate);

                    // 店舗スケジュール取得
                    oneDaySchedule = this.GetShopSchedule(oneDaySchedule);
                    if (oneDaySchedule == null)
                    {
                        return null;
                    }
                    // Active employees are read again for each uncached day, so a day includes the
                    // employees active at the moment it is built.
                    EmployeeDao employeeDao = EmployeeDao.Create();
                    IList<Employee> employees = employeeDao.GetActiveEmployeeList();

                    // 従業員スケジュール取得
                    foreach (Employee employee in employees)
                    {
                        WorkDaySchedule workSchedule = this.GetWorkSchedule(oneDaySchedule, employee);
                        if (workSchedule == null)
                        {
                            return null;
                        }
                        oneDaySchedule[employee] = workSchedule;
                    }

                    // Reached only after every employee's schedule was built, so a partly built
                    // day never enters the cache.
                    this.oneDayScheduleList.Add(businessDate, oneDaySchedule);
                }
                result.Add(businessDate, this.oneDayScheduleList[businessDate]); 
            }
            return result;
        }

        // その日までの予定表をキャッシュ
        private void CacheDaysPlan(DateTime sDate, DateTime eDate)
        {
            // 店舗計画
            this.shopPlanDao.CreateShopPlanCache(sDate, eDate);
            // Fills the shop plan cache first. The virtual holidays for each year the range
            // touches (both years when it crosses New Year) load only if shop plan data is not
            // newer than the baseline. The work plan cache and virtual work-off days then load
            // only when the work plan data passes the same check. When a check fails, the caller
            // reinitializes and calls this again.
            if (this.shopPlanDao.LastUpdateDateTime <= this.firstInitializeDateTime)
            {
                for (int year = sDate.Year; year <= eDate.Year; year++)
                {
                    this.GetVirtualHoliday(year);
                }
                this.workPlanDao.CreateWorkPlanCache(sDate, eDate);
                if (this.workPlanDao.LastUpdateDateTime <= this.firstInitializeDateTime)
                {
                    for (int year = sDate.Year; year <= eDate.Year; year++)
                    {
                        this.GetVirtualWorkOffDays(year);
                    }
                }
            }
        }

        private OneDaySchedule GetShopSchedule(OneDaySchedule oneDaySchedule)
        {
            // Sets the day's virtual holiday character first, because the free-plan and plan
            // lookups below read it. The character comes from the month's flag, or from a new
            // default flag when the year is not in the virtual holiday cache. Free plans and
            // business ranges are always filled. Reserve ranges are filled only when the flag
            // marks the day as virtual reserve, and they depend on the business ranges set just
            // before.
            ShopDaySchedule shopDaySchedule = oneDaySchedule.ShopDaySchedule;
            DateTime businessDate = shopDaySchedule.BusinessDate;

            // 仮想店休
            string year = businessDate.Year.ToString();
            VirtualHolidayFlag virtualHolidayFlag;
            // The cache is read directly rather than through GetVirtualHoliday, so a year that
            // CacheDaysPlan did not load gives a default flag instead of triggering a load.
            if (this.virtualHolidays.ContainsKey(year))
            {
                virtualHolidayFlag = this.virtualHolidays[year].GetMonthVirtualHolidayFlag(businessDate.Month);
            }
            else
            {
                virtualHolidayFlag = new VirtualHolidayFlag();
            }

            shopDaySchedule.SetVirtualHolidayChars(virtualHolidayFlag, businessDate.Day);

            shopDaySchedule = this.GetShopFreePlanTimeRanges(shopDaySchedule);
            shopDaySchedule = this.GetShopBusinessTimeRanges(shopDaySchedule);
            if (virtualHolidayFlag.IsVirtualReserve(businessDate.Day))
            {
                shopDaySchedule = this.GetShopReserveTimeRanges(shopDaySchedule);
            }
            // The helpers return the same object they were given, so this stores the filled shop
            // day.
            oneDaySchedule.ShopDaySchedule = shopDaySchedule;

            return oneDaySchedule;
        }

        private ShopDaySchedule GetShopBusinessTimeRanges(ShopDaySchedule shopDaySchedule)
        {
            DateTime businessDate = shopDaySchedule.BusinessDate;

            // A date with business, holiday or cancel plans uses the schedule built from them. A
            // date with none of these falls back to the weekly business pattern for the date,
            // which honours holidays.
            Schedule businessSchedule = this.GetShopTimeSchedule(businessDate, Schedule.ScheduleTypes.Business, shopDaySchedule.VirtualHolidayChar);
            if (businessSchedule == null)
            {
                businessSchedule = new Schedule(Schedule.ScheduleTypes.Business);
                businessSchedule.TimeRanges = this.GetShopWeekTimeRange(BusinessReserveKind.Business, businessDate);
            }
            shopDaySchedule.BusinessSchedule = businessSchedule;
            return shopDaySchedule;
        }

        private ShopDaySchedule GetShopReserveTimeRanges(ShopDaySchedule shopDaySchedule)
        {
            DateTime businessDate = shopDaySchedule.BusinessDate;

            // Combines reserve ranges with the day's business ranges through TimeRange.MergeList.
            // The reserve ranges come from the reserve plan when one exists, otherwise from the
            // weekly reserve pattern for the date. BusinessSchedule must already be set.
            Schedule reserveSchedule = this.GetShopTimeSchedule(businessDate, Schedule.ScheduleTypes.Reserve, shopDaySchedule.VirtualHolidayChar);
            if (reserveSchedule != null)
            {
                reserveSchedule.TimeRanges = TimeRange.MergeList(reserveSchedule.TimeRanges, shopDaySchedule.BusinessSchedule.TimeRanges);
            }
            else
            {
                reserveSchedule = new Schedule(Schedule.ScheduleTypes.Reserve);
                reserveSchedule.TimeRanges = TimeRange.MergeList(this.GetShopWeekTimeRange(BusinessReserveKind.Reserve, businessDate), shopDaySchedule.BusinessSchedule.TimeRanges);
            }
            shopDaySchedule.ReserveSchedule = reserveSchedule;
            return shopDaySchedule;
        }

        private ShopDaySchedule GetShopFreePlanTimeRanges(ShopDaySchedule shopDaySchedule)
        {
            DateTime businessDate = shopDaySchedule.BusinessDate;
            // Free plans are filtered by whether the day is in a virtual holiday group, which is
            // read from the character set earlier.
            shopDaySchedule.FreeScheduleList = this.GetShopFreeScheduleList(businessDate, shopDaySchedule.IsVirtualHolidayGroup());
            return shopDaySchedule;
        }

        private WorkDaySchedule GetWorkSchedule(OneDaySchedule oneDaySchedule, Employee employee)
        {
            // Builds one employee's day and returns null when the year's virtual work-off data
            // could not be loaded, which aborts the whole day in CreateOneDayScheduleList. Free
            // plans are always filled. The work schedule is filled for a paid holiday, an absence,
            // a CongratCondo day, a shop or personal no-reserve day, or a reservable day, checked
            // in that order. Only a reservable day also gets a reserve schedule, and a day
            // matching none of these gets free plans only.
            WorkDaySchedule workDaySchedule = new WorkDaySchedule(oneDaySchedule.BusinessDate, employee);

            DateTime businessDate = oneDaySchedule.BusinessDate;

            string year = businessDate.Year.ToString();
            string employeeCode = employee.EmployeeCode;

            // 仮想店休
            VirtualHolidayFlag shopVirtualHolidayFlag;
            if (this.virtualHolidays.ContainsKey(year))
            {
                shopVirtualHolidayFlag = this.virtualHolidays[year].GetMonthVirtualHolidayFlag(businessDate.Month);
            }
            else
            {
                shopVirtualHolidayFlag = new VirtualHolidayFlag();
            }

            // 仮想個人休
            IDictionary<string, VirtualWorkOffDay> virtualWorkOffDays = this.GetVirtualWorkOffDays(businessDate.Year);
            if (virtualWorkOffDays == null)
            {
                return null;
            }
            VirtualWorkOffDayFlag workVirtualHolidayFlag;
            // An employee without a virtual work-off entry gets a newly constructed flag instead
            // of a lookup failure.
            if (virtualWorkOffDays.ContainsKey(employeeCode))
            {
                workVirtualHolidayFlag = virtualWorkOffDays[employeeCode].GetMonthVirtualWorkOffDayFlag(businessDate.Month);
            }
            else
            {
                workVirtualHolidayFlag = new VirtualWorkOffDayFlag();
            }
            workDaySchedule.SetVirtualHolidayChars(shopVirtualHolidayFlag, businessDate.Day);
            workDaySchedule.SetVirtualWorkOffDayChars(workVirtualHolidayFlag, businessDate.Day);

            workDaySchedule = this.GetEmpFreePlanTimeRanges(oneDaySchedule.ShopDaySchedule, workDaySchedule);
            // The first match wins: a day that is both a paid holiday and reservable for the
            // employee gets a work schedule but no reserve schedule.
            if(workVirtualHolidayFlag.IsVirtualPaidHoliday(businessDate.Day))
            {
                // 有給申請
                workDaySchedule = this.GetEmpWorkTimeRanges(workDaySchedule);
            }
            else if (workVirtualHolidayFlag.IsVirtualAbsent(businessDate.Day))
            {
                // 欠勤
                workDaySchedule = this.GetEmpWorkTimeRanges(workDaySchedule);
            }
            else if (workVirtualHolidayFlag.IsVirtualCongratCondo(businessDate.Day))
            {
                // 慶弔届
                workDaySchedule = this.GetEmpWorkTimeRanges(workDaySchedule);
            }
            else if (shopVirtualHolidayFlag.IsVirtualNoReserve(businessDate.Day))
            {
                // 未予約日
                workDaySchedule = this.GetEmpWorkTimeRanges(workDaySchedule);
            }
            else if (workVirtualHolidayFlag.IsVirtualNoReserve(businessDate.Day))
            {
                // 未予約日
                workDaySchedule = this.GetEmpWorkTimeRanges(workDaySchedule);
            }
            else if (workVirtualHolidayFlag.IsVirtualReserve(businessDate.Day))
            {
                // 予約可能
                workDaySchedule = this.GetEmpWorkTimeRanges(workDaySchedule);
                // Reserve ranges come after the work schedule because GetEmpReserveTimeRanges
                // combines them with WorkSchedule's ranges and reads its ExistPlanTime.
                workDaySchedule = this.GetEmpReserveTimeRanges(oneDaySchedule.ShopDaySchedule, workDaySchedule);
            }

            return workDaySchedule;
        }

        private WorkDaySchedule GetEmpWorkTimeRanges(WorkDaySchedule workDaySchedule)
        {
            DateTime businessDate = workDaySchedule.BusinessDate;
            Employee employee = workDaySchedule.Employee;

            // Uses the employee's work or vacation plan for the date when one exists, otherwise
            // the weekly list. The Reserve weekly list is read here; it holds the same ranges as
            // the Business one because both come from the employee's work and leave times.
            Schedule workSchedule = this.GetEmployeeTimeSchedule(businessDate, employee, Schedule.ScheduleTypes.Work, workDaySchedule.IsVirtualHolidayGroup());
            if (workSchedule == null)
            {
                workSchedule = new Schedule(Schedule.ScheduleTypes.Work);
                workSchedule.TimeRanges = this.GetWorkWeekTimeRange(WorkReserveKind.Reserve, businessDate, employee.EmployeeCode);
            }
            workDaySchedule.WorkSchedule = workSchedule;
            return workDaySchedule;
        }

        private WorkDaySchedule GetEmpReserveTimeRanges(ShopDaySchedule shopDaySchedule, WorkDaySchedule workDaySchedule)
        {
            DateTime businessDate = workDaySchedule.BusinessDate;
            Employee employee = workDaySchedule.Employee;

            // Starts from the shop's reserve ranges combined with the employee's work ranges. A
            // reserve or no-reserve plan is combined with those and returned at once. Without such
            // a plan, an employee whose work schedule has plan times uses the combined ranges as
            // they are; otherwise the weekly reserve list is combined in as well. The shop's
            // ReserveSchedule must have been set for the day.
            IList<TimeRange> shopWorkTimeRanges = TimeRange.MergeList(shopDaySchedule.ReserveSchedule.TimeRanges, workDaySchedule.WorkSchedule.TimeRanges);
            Schedule reserveSchedule = this.GetEmployeeTimeSchedule(businessDate, employee, Schedule.ScheduleTypes.Reserve, workDaySchedule.IsVirtualHolidayGroup());
            if (reserveSchedule != null)
            {
                reserveSchedule.TimeRanges = TimeRange.MergeList(shopWorkTimeRanges, reserveSchedule.TimeRanges);
                workDaySchedule.ReserveSchedule = reserveSchedule;
                return workDaySchedule;
            }
            else
            {
                reserveSchedule = new Schedule(Schedule.ScheduleTypes.Reserve);
            }
            if (workDaySchedule.WorkSchedule.ExistPlanTime)
            {
                // 勤務がある場合は勤務のみがデフォルト
                reserveSchedule.TimeRanges = shopWorkTimeRanges;
            }
            else
            {
                // 勤務がない場合は週計画がデフォルト
                reserveSchedule.TimeRanges = TimeRange.MergeList(shopWorkTimeRanges, this.GetWorkWeekTimeRange(WorkReserveKind.Reserve, businessDate, employee.EmployeeCode));
            }
            workDaySchedule.ReserveSchedule = reserveSchedule;
            return workDaySchedule;
        }

        private WorkDaySchedule GetEmpFreePlanTimeRanges(ShopDaySchedule shopDaySchedule, WorkDaySchedule workDaySchedule)
        {
            DateTime businessDate = workDaySchedule.BusinessDate;
            Employee employee = workDaySchedule.Employee;

            workDaySchedule.FreeScheduleList = this.GetEmployeeFreeScheduleList(businessDate, employee, workDaySchedule.IsVirtualHolidayGroup());
            return workDaySchedule;
        }

        #endregion

        #region ---DAO---

        /// <summary>
        /// 店舗スケジュール取得
        /// </summary>
        /// <param name="businessDate"></param>
        /// <param name="scheduleType"></param>
        /// <param name="virtualHolidayChar"></param>
        /// <returns></returns>
        private Schedule GetShopTimeSchedule(DateTime businessDate, Schedule.ScheduleTypes scheduleType, char virtualHolidayChar)
        {
            // Collects the plan kinds for the schedule type: business, holiday and both cancel
            // kinds for Business; reserve and no-reserve for Reserve. Other types return null.
            // Returns null when no plan of those kinds exists, which sends callers to the weekly
            // pattern. Otherwise the plans are sorted with ShopPlan.PlanComparer, one main plan is
            // picked by scanning from the last element back, and a schedule is returned.
            List<ShopPlan> shopPlans = new List<ShopPlan>();
            if (scheduleType == Schedule.ScheduleTypes.Business)
            {
                // 通常予定
                List<ShopPlan> businessShopPlans = this.shopPlanDao.GetSubList(businessDate, ShopPlanKind.Business) as List<ShopPlan>;
                if (businessShopPlans != null)
                {
                    shopPlans.AddRange(businessShopPlans);
                }

                // 店休
                List<ShopPlan> holidayShopPlans = this.shopPlanDao.GetSubList(businessDate, ShopPlanKind.Holiday) as List<ShopPlan>;
                if (holidayShopPlans != null)
                {
                    shopPlans.AddRange(holidayShopPlans);
                }

                // 通常予定を解除
                List<ShopPlan> cancelBusinessShopPlans = this.shopPlanDao.GetSubList(businessDate, ShopPlanKind.CancelBusiness) as List<ShopPlan>;
                if (cancelBusinessShopPlans != null)
                {
                    shopPlans.AddRange(cancelBusinessShopPlans);
                }

                // 店休を解除
                List<ShopPlan> cancelHolidayShopPlans = this.shopPlanDao.GetSubList(businessDate, ShopPlanKind.CancelHoliday) as List<ShopPlan>;
                if (cancelHolidayShopPlans != null)
                {
                    shopPlans.AddRange(cancelHolidayShopPlans);
                }
            }
            else if (scheduleType == Schedule.ScheduleTypes.Reserve)
            {
                // 予約受付
                List<ShopPlan> reserveShopPlans = this.shopPlanDao.GetSubList(businessDate, ShopPlanKind.Reserve) as List<ShopPlan>;
                if (reserveShopPlans != null)
                {
                    shopPlans.AddRange(reserveShopPlans);
                }

                // 予約受付を解除
                List<ShopPlan> noReserveShopPlans = this.shopPlanDao.GetSubList(businessDate, ShopPlanKind.NoReserve) as List<ShopPlan>;
                if (noReserveShopPlans != null)
                {
                    shopPlans.AddRange(noReserveShopPlans);
                }
            }
            else
            {
                return null;
            }

            Schedule schedule = new Schedule(scheduleType);
            IList<TimeRangeDate> tmpTimeRange = new List<TimeRangeDate>();
            if (shopPlans.Count > 0)
            {
                shopPlans.Sort(new ShopPlan.PlanComparer());

                // Per the inline notes, 'H' treats the day as a virtual shop holiday and 'T' as
                // virtually not reservable; any other character applies no restriction.
                bool isVirtualHoliday = (virtualHolidayChar == 'H');  // 仮想店休扱い
                bool isVirtualNoReserve = (virtualHolidayChar == 'T');   // 仮想の予約不能扱い

                ShopPlan mainShopPlan = null;
                ShopPlanKind holidayShopPlanKind = ShopPlanKind.None;
                // A cancel-business plan wins at once, while a cancel-holiday plan is remembered
                // and scanning continues. Before any cancel-holiday, a non-holiday plan is taken
                // unless the day is 'H' or 'T' and the plan lacks plan priority. An exceptional
                // holiday is taken unless the day is 'H' and it lacks priority, and a regular
                // holiday is always taken. Example: sorted [regular holiday, business without
                // priority] on an 'H' day: the business plan is skipped and the holiday is taken.
                for (int i = shopPlans.Count - 1; i >= 0; i--)
                {
                    ShopPlanKind shopPlanKind = shopPlans[i].ShopPlanKind;
                    ShopPlanReasonKind shopPlanReasonKind = shopPlans[i].ShopPlanReasonKind;
                    HolidayPriorityKind holidayPriorityKind = shopPlans[i].HolidayPriorityKind;

                    if (shopPlanKind.IsCancelBusiness())
                    {
                        mainShopPlan = shopPlans[i];
                        break;
                    }
                    else if (shopPlanKind.IsCancelHoliday())
                    {
                        holidayShopPlanKind = shopPlanKind;
                    }
                    else if (holidayShopPlanKind.IsNone())
                    {
                        if (!shopPlanKind.IsHoliday())
                        {
                            // 通常予定
                            if ((isVirtualHoliday || isVirtualNoReserve) && !holidayPriorityKind.IsPlanPriority()) // 合致しない優先順位登録
                            {
                                continue;
                            }
                            mainShopPlan = shopPlans[i];
                            break;
                        }
                        else if (!shopPlanReasonKind.IsHoliday())
                        {
                            // 例外的な店休だった場合
                            if (isVirtualHoliday && !holidayPriorityKind.IsPlanPriority()) // 合致しない優先順位登録
                            {
                                continue;
                            }
                            mainShopPlan = shopPlans[i];
                            break;
                        }
                        else
                        {
                            // 通常店休
                            mainShopPlan = shopPlans[i];
                            break;
                        }
                    }
                    else if (holidayShopPlanKind.IsCancelBusiness() && shopPlanKind.IsHoliday())
                    {
                        // 仮想店休を無効にして、店休の場合は、店休を
                        mainShopPlan = shopPlans[i];
                        break;
                    }
                    else if (!isVirtualHoliday && holidayShopPlanKind.IsCancelHoliday() && !shopPlanKind.IsHoliday())
                    {
                        // 仮想店休の場合は店休を解除するものを基準とする
                        mainShopPlan = shopPlans[i];
                        break;
                    }
                }
                // When every plan was skipped, mainShopPlan stays null, yet a non-null schedule is
                // still returned, so callers do not fall back to the weekly pattern.
                if (mainShopPlan != null)
                {
                    schedule.Sequence = mainShopPlan.Sequence;
                    schedule.ExistPlan = true;
                    schedule.ScheduleName = mainShopPlan.GetPlanName();
                    schedule.PartialRemark = mainShopPlan.Remark;
                    // A plan without times leaves TimeRanges unset here.
                    if (mainShopPlan.ExistPlanTime())
                    {
                        tmpTimeRange.Add(new TimeRangeDate(businessDate, mainShopPlan.StartTime, mainShopPlan.EndTime));
                    }
                }
            }

            if (shopPlans.Count > 0)
            {
                if (tmpTimeRange.Count > 0)
                {
                    // GetBusinessDateTimeRanges always returns a list, so ExistPlanTime is true
                    // whenever this runs. The list itself is empty when the plan lies wholly
                    // before the base time.
                    schedule.TimeRanges = this.GetBusinessDateTimeRanges(businessDate, tmpTimeRange);
                    schedule.ExistPlanTime = (schedule.TimeRanges != null);
                }
                return schedule;
            }
            return null;
        }

        // 店舗スケジュール取得（フリー予定登録検索）
        private IList<Schedule> GetShopFreeScheduleList(DateTime businessDate, bool isVirtualHoliday)
        {
            // Every free plan becomes its own schedule, kept in the DAO's order. On a virtual
            // holiday, only plans with plan priority are kept. An empty list, never null, means
            // there are none.
            List<ShopPlan> shopPlans = new List<ShopPlan>();

            // フリー予定登録
            List<ShopPlan> freeShopPlans = this.shopPlanDao.GetSubList(businessDate, ShopPlanKind.FreePlan) as List<ShopPlan>;
            if (freeShopPlans != null)
            {
                shopPlans.AddRange(freeShopPlans);
            }

            IList<Schedule> result = new List<Schedule>();
            if (shopPlans.Count > 0)
            {
                foreach (ShopPlan shopPlan in shopPlans)
                {
                    HolidayPriorityKind holidayPriorityKind = shopPlan.HolidayPriorityKind;

                    if( isVirtualHoliday && !holidayPriorityKind.IsPlanPriority())
                    {
                        continue;
                    }

                    Schedule schedule = new Schedule(Schedule.ScheduleTypes.FreePlan);
                    schedule.Sequence = shopPlan.Sequence;
                    schedule.ExistPlan = true;
                    schedule.ScheduleName = shopPlan.GetPlanName();
                    schedule.PartialRemark = shopPlan.Remark;
                    if (shopPlan.ExistPlanTime())
                    {
                        // Each free plan is normalised on its own, so any part before the base
                        // time lands on the previous date and is dropped from this day.
                        IList<TimeRangeDate> tmpTimeRange = new List<TimeRangeDate>();
                        tmpTimeRange.Add(new TimeRangeDate(businessDate, shopPlan.StartTime, shopPlan.EndTime));

                        if (tmpTimeRange.Count > 0)
                        {
                            schedule.TimeRanges = this.GetBusinessDateTimeRanges(businessDate, tmpTimeRange);
                            schedule.ExistPlanTime = (schedule.TimeRanges != null);
                        }
                    }
                    result.Add(schedule);
                }
            }
            return result;
        }

        // 従業員スケジュール
        private Schedule GetEmployeeTimeSchedule(DateTime businessDate, Employee employee, Schedule.ScheduleTypes scheduleType, bool isVirtualHoliday)
        {
            // Has the same shape as GetShopTimeSchedule for one employee. Work gathers work and
            // vacation plans, Reserve gathers reserve and no-reserve plans, and other types return
            // null. Null also means no plan of those kinds, which sends callers to the weekly
            // list.
            List<WorkPlan> workPlans = new List<WorkPlan>();
            if (scheduleType == Schedule.ScheduleTypes.Work)
            {
                // 通常予定
                List<WorkPlan> workList = this.workPlanDao.GetSubList(businessDate, employee.EmployeeCode, WorkPlanKind.Work) as List<WorkPlan>;
                if (workList != null)
                {
                    workPlans.AddRange(workList);
                }

                // 個人休
                List<WorkPlan> vacationList = this.workPlanDao.GetSubList(businessDate, employee.EmployeeCode, WorkPlanKind.Vacation) as List<WorkPlan>;
                if (vacationList != null)
                {
                    workPlans.AddRange(vacationList);
                }
            }
            else if (scheduleType == Schedule.ScheduleTypes.Reserve)
            {
                // 予約受付
                List<WorkPlan> reserveList = this.workPlanDao.GetSubList(businessDate, employee.EmployeeCode, WorkPlanKind.Reserve) as List<WorkPlan>;
                if (reserveList != null)
                {
                    workPlans.AddRange(reserveList);
                }

                // 予約受付不能
                List<WorkPlan> noReserveList = this.workPlanDao.GetSubList(businessDate, employee.EmployeeCode, WorkPlanKind.NoReserve) as List<WorkPlan>;
                if (noReserveList != null)
                {
                    workPlans.AddRange(noReserveList);
                }
            }
            else
            {
                return null;
            }

            Schedule schedule = new Schedule(scheduleType);
            IList<TimeRangeDate> tmpTimeRange = new List<TimeRangeDate>();
            if (workPlans.Count > 0)
            {
                workPlans.Sort(new WorkPlan.PlanComparer());

                WorkPlan mainWorkPlan = null;
                WorkPlanKind holidayWorkPlanKind = WorkPlanKind.None;
                // holidayWorkPlanKind is never changed from None, so the scan takes the last plan
                // in comparer order that is allowed. On a normal day any plan is allowed; on a
                // virtual holiday only plan-priority plans are. Example: sorted [A with priority,
                // B without] on a virtual holiday: B is skipped and A becomes the main plan.
                for (int i = workPlans.Count - 1; i >= 0; i--)
                {
                    HolidayPriorityKind holidayPriorityKind = workPlans[i].HolidayPriorityKind;

                    if (holidayWorkPlanKind.IsNone())
                    {
                        // 通常予定
                        if (!isVirtualHoliday || holidayPriorityKind.IsPlanPriority())
                        {
                            mainWorkPlan = workPlans[i];
                            break;
                        }
                    }
                }
                // If every plan was skipped, a schedule without a main plan is still returned, so
                // the weekly fallback is not used.
                if (mainWorkPlan != null)
                {
                    schedule.Sequence = mainWorkPlan.Sequence;
                    schedule.ExistPlan = true;
                    schedule.ScheduleName = mainWorkPlan.GetPlanName();
                    schedule.PartialRemark = mainWorkPlan.Remark;
                    if (mainWorkPlan.ExistPlanTime())
                    {
                        tmpTimeRange.Add(new TimeRangeDate(businessDate, mainWorkPlan.StartTime, mainWorkPlan.EndTime));
                    }
                }
            }

            if (workPlans.Count > 0)
            {
                if (tmpTimeRange.Count > 0)
                {
                    schedule.TimeRanges = this.GetBusinessDateTimeRanges(businessDate, tmpTimeRange);
                    schedule.ExistPlanTime = (schedule.TimeRanges != null);
                }
                return schedule;
            }
            return null;
        }

        // フリー予定登録が存在する結果を返す
        private IList<Schedule> GetEmployeeFreeScheduleList(DateTime businessDate, Employee employee, bool isVirtualHoliday)
        {
            // Mirrors GetShopFreeScheduleList for one employee's free plans, with the same
            // virtual-holiday filter and one schedule per kept plan.
            List<WorkPlan> workPlans = new List<WorkPlan>();
            List<WorkPlan> workPlanList = this.workPlanDao.GetSubList(businessDate, employee.EmployeeCode, WorkPlanKind.FreePlan) as List<WorkPlan>;
            if (workPlanList != null)
            {
                workPlans.AddRange(workPlanList);
            }

            IList<Schedule> result = new List<Schedule>();
            if (workPlans.Count > 0)
            {
                foreach (WorkPlan workPlan in workPlans)
                {
                    HolidayPriorityKind holidayPriorityKind = workPlan.HolidayPriorityKind;

                    if (isVirtualHoliday && !holidayPriorityKind.IsPlanPriority())
                    {
                        continue;
                    }

                    Schedule schedule = new Schedule(Schedule.ScheduleTypes.FreePlan);
                    schedule.Sequence = workPlan.Sequence;
                    schedule.ExistPlan = true;
                    schedule.ScheduleName = workPlan.GetPlanName();
                    schedule.PartialRemark = workPlan.Remark;
                    if (workPlan.ExistPlanTime())
                    {
                        IList<TimeRangeDate> tmpTimeRange = new List<TimeRangeDate>();
                        tmpTimeRange.Add(new TimeRangeDate(businessDate, workPlan.StartTime, workPlan.EndTime));

                        if (tmpTimeRange.Count > 0)
                        {
                            schedule.TimeRanges = this.GetBusinessDateTimeRanges(businessDate, tmpTimeRange);
                            schedule.ExistPlanTime = (schedule.TimeRanges != null);
                        }
                    }
                    result.Add(schedule);
                }
            }
            return result;
        }

        #endregion

        #region ---weekly---

        /// <summary>
        /// 週単位
        /// </summary>
        /// <param name="timeRangeWeeks"></param>
        /// <returns></returns>
        private IDictionary<string, IList<TimeRange>> GetBusinessWeekTimeRangesList(IList<TimeRangeWeek> timeRangeWeeks)
        {
            // Normalises weekly rows to days that begin at the shop's base time. A row starting
            // after the base stays on its own week kind. A row ending before the base moves whole
            // to the previous week kind, 24 hours later. A row spanning the base is split: with a
            // 06:00 base, 04:00–10:00 gives 28:00–30:00 on the previous week kind and 06:00–10:00
            // on its own. Only week kinds that received a range appear in the result.
            Time baseTime = ResourceManager.Shop.ShopStartBaseTime;

            IDictionary<string, TimeBelt> timeRangesList = new Dictionary<string, TimeBelt>();

            foreach (TimeRangeWeek timeRangeWeek in timeRangeWeeks)
            {
                // A start equal to the base time is not after it and goes to the split branch.
                if (timeRangeWeek.StartTime > baseTime) //すぐ使用
                {
                    TimeRange weekTimeRange = new TimeRange(timeRangeWeek.StartTime, timeRangeWeek.EndTime);
                    this.AddTimeRange(timeRangeWeek.WeekKind, weekTimeRange, ref timeRangesList);
                }
                else if (timeRangeWeek.EndTime < baseTime) //深夜だけ
                {
                    TimeRange weekTimeRange = new TimeRange(timeRangeWeek.StartTime.Clone().AddHour(24), timeRangeWeek.EndTime.Clone().AddHour(24));
                    this.AddTimeRange(timeRangeWeek.WeekKind.PreWeekKind(), weekTimeRange, ref timeRangesList);
                }
                else
                {
                    // 深夜追加
                    TimeRange preWeekTimeRange = new TimeRange(timeRangeWeek.StartTime.Clone().AddHour(24), baseTime.Clone().AddHour(24));
                    // With a start equal to the base, this part runs from base+24h to base+24h.
                    // AddTimeRange still creates a belt under the previous week kind, so that key
                    // appears in the result even if none of its minutes are set.
                    // CreateWeekTimeRangesList then uses that key instead of the "0" fallback.
                    this.AddTimeRange(timeRangeWeek.WeekKind.PreWeekKind(), preWeekTimeRange, ref timeRangesList);

                    // すぐ使用
                    TimeRange weekTimeRange = new TimeRange(baseTime, timeRangeWeek.EndTime);
                    this.AddTimeRange(timeRangeWeek.WeekKind, weekTimeRange, ref timeRangesList);
                }
            }

            IDictionary<string, IList<TimeRange>> result = new Dictionary<string, IList<TimeRange>>();
            foreach (string weekKind in timeRangesList.Keys)
            {
                result.Add(weekKind, timeRangesList[weekKind].GetTimeRanges());
            }
            return result;
        }

        /// <summary>
        /// Creates the belt for a week kind on first use, so every range added under the same key
        /// shares one belt and comes back merged.
        /// </summary>
        private void AddTimeRange(WeekKind week, TimeRange timeRange, ref IDictionary<string, TimeBelt> timeRangesList)
        {
            if (!timeRangesList.ContainsKey(week.Kind))
            {
                timeRangesList.Add(week.Kind, new TimeBelt());
            }
            timeRangesList[week.Kind].Add(timeRange);
        }

        #endregion

        #region ---date---

        // 日単位
        private IList<TimeRange> GetBusinessDateTimeRanges(DateTime businessDate, IList<TimeRangeDate> timeRangeDates)
        {
            // Normalises the dated ranges and returns only those landing on businessDate; parts
            // moved to the previous date are discarded. Example with a 06:00 base: a 02:00–04:00
            // plan lands on the previous date as 26:00–28:00, so the result is an empty list.
            IDictionary<DateTime, IList<TimeRange>> timeRangesList = this.CreateBusinessDateTimeRangesList(timeRangeDates);
            if (timeRangesList.ContainsKey(businessDate))
            {
                return timeRangesList[businessDate];
            }
            return new List<TimeRange>(); 
        }

        private IDictionary<DateTime, IList<TimeRange>> CreateBusinessDateTimeRangesList(IList<TimeRangeDate> timeRangeDates)
        {
            // Applies the same base-time split as GetBusinessWeekTimeRangesList, keyed by calendar
            // date instead of week kind, with the previous day found by AddDays(-1).
            Time baseTime = ResourceManager.Shop.ShopStartBaseTime;

            IDictionary<DateTime, TimeBelt> timeRangesList = new Dictionary<DateTime, TimeBelt>();

            foreach (TimeRangeDate timeRangeDate in timeRangeDates)
            {
                if (timeRangeDate.StartTime > baseTime) //すぐ使用
                {
                    TimeRange planTimeRange = new TimeRange(timeRangeDate.StartTime, timeRangeDate.EndTime);
                    this.AddTimeRange(timeRangeDate.Date, planTimeRange, ref timeRangesList);
                }
                else if(timeRangeDate.EndTime < baseTime) //深夜だけ
                {
                    TimeRange planTimeRange = new TimeRange(timeRangeDate.StartTime.Clone().AddHour(24), timeRangeDate.EndTime.Clone().AddHour(24));
                    this.AddTimeRange(timeRangeDate.Date.AddDays(-1), planTimeRange, ref timeRangesList);
                }
                else
                {
                    // 深夜追加
                    TimeRange prePlanTimeRange = new TimeRange(timeRangeDate.StartTime.Clone().AddHour(24), baseTime.Clone().AddHour(24));
                    this.AddTimeRange(timeRangeDate.Date.AddDays(-1), prePlanTimeRange, ref timeRangesList);

                    // すぐ使用
                    TimeRange planTimeRange = new TimeRange(baseTime, timeRangeDate.EndTime);
                    this.AddTimeRange(timeRangeDate.Date, planTimeRange, ref timeRangesList);
                }
            }

            IDictionary<DateTime, IList<TimeRange>> result = new Dictionary<DateTime, IList<TimeRange>>();
            foreach (DateTime date in timeRangesList.Keys)
            {
                result.Add(date, timeRangesList[date].GetTimeRanges());
            }
            return result;
        }

        /// <summary>
        /// Date-keyed counterpart of the week-kind AddTimeRange; one belt per date merges every
        /// range added for it.
        /// </summary>
        private void AddTimeRange(DateTime date, TimeRange timeRange, ref IDictionary<DateTime, TimeBelt> timeRangesList)
        {
            if (!timeRangesList.ContainsKey(date))
            {
                timeRangesList.Add(date, new TimeBelt());
            }
            timeRangesList[date].Add(timeRange);
        }

        #endregion

        #region ---Display---

        public IDictionary<string, IList<VirtualHolidayFlag>> GetVirtualHolidayFlagDictionary(int startYear, int endYear)
        {
            // Runs a full Initialize when the virtual holiday cache is null, then loads each year
            // from startYear to endYear into the cache. The result holds twelve monthly flags for
            // every year in the cache, which can include years outside the requested span. Keys
            // are each plan's TargetYear, and each plan is cloned before its flags are read.
            IDictionary<string, IList<VirtualHolidayFlag>> result = new Dictionary<string, IList<VirtualHolidayFlag>>();

            if (this.virtualHolidays == null)
            {
                this.Initialize();
            }
            for (int year = startYear; year <= endYear; year++)
            {
                this.GetVirtualHoliday(year);
            }
            foreach (string key in this.virtualHolidays.Keys)
            {
                VirtualHoliday virtualHoliday = this.virtualHolidays[key].Clone();

                IList<VirtualHolidayFlag> virtualHolidayFlags = new List<VirtualHolidayFlag>();
                for (int i = 1; i <= 12; i++)
                {
                    virtualHolidayFlags.Add(virtualHoliday.GetMonthVirtualHolidayFlag(i));
                }

                result.Add(virtualHoliday.TargetYear, virtualHolidayFlags);
            }

            return result;
        }

        public VirtualHolidayFlag GetVirtualHolidayFlag(int year, int month)
        {
            IDictionary<string, IList<VirtualHolidayFlag>> virtualHolidayFlagDictionary = this.GetVirtualHolidayFlagDictionary(year, year);
            // Month is 1-based and read at index month - 1, so 1 gives January and 13 throws
            // ArgumentOutOfRangeException. The year is found through year.ToString() in the
            // dictionary keyed by TargetYear, and the flag is cloned before it is returned.
            return virtualHolidayFlagDictionary[year.ToString()][month - 1].Clone();
        }

        #endregion

        #endregion

        #endregion
    }

    #endregion
}
