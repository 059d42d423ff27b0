/*
 * Builds and caches per-day salon schedules. For each business date it works out the shop's
 * business and reservation time ranges, and for each active staff member their working and
 * reservation ranges, holiday status and leave status; it also writes plan, holiday and leave
 * changes back through DAOs. Weekly defaults come from the shop-time and work-time DAOs and are
 * turned into per-weekday lists once per initialisation, and date-specific plans from the plan
 * DAOs override them day by day. Times before the shop's start base time move onto the previous
 * business day with 24 hours added, and the nested TimeBelt class unites overlapping ranges on a
 * minute grid. One shared instance holds all caches, Initialize must run before schedules are
 * read, and CreateOneDayScheduleList reinitialises whenever a DAO reports an update newer than the
 * last initialisation time.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using System;

namespace Cloud.SalonFactory.Client.Logic
{
    /// <summary>
    /// TimeScheduleLogic タイムスケジュールロジッククラス
    /// </summary>
    public sealed class TimeScheduleLogic
    {
        // 各スケジュールDAO
        private ShopTimeDao shopTimeDao = ShopTimeDao.Create();
        /// <summary>
        /// The work-time DAO supplies each staff member's weekly working and reservation hours; the
        /// two plan DAOs below hold date-specific shop and staff plans, are filled for a date range
        /// by CacheDaysPlan and are then queried per date through GetSubList. All four instances
        /// live as long as the shared instance.
        /// </summary>
        private WorkTimeDao workTimeDao = WorkTimeDao.Create();
        private ShopPlan2Dao shopPlanDao = ShopPlan2Dao.Create();
        private WorkPlan2Dao workPlanDao = WorkPlan2Dao.Create();

        // 初期化エラー
        private bool isInitializeError;

        // 共通変数
        private IDictionary<DayOfWeek, IList<TimeRange>> shopWeekBusinessTimeRangesList;
        /// <summary>
        /// Weekday-to-ranges maps for the shop: the business map above and this reservation map are
        /// rebuilt together by CreateShopWeekTimeRangesList and serve as fallbacks when a date has
        /// no date-specific shop plan.
        /// </summary>
        private IDictionary<DayOfWeek, IList<TimeRange>> shopWeekReserveTimeRangesList;
        /// <summary>
        /// Per-staff versions of the weekday maps, keyed by employee code and built only for
        /// employees active when the work times were last initialised; GetEmpWorkTimeRanges and
        /// GetEmpReserveTimeRanges index them directly, so a code missing here makes those lookups
        /// throw.
        /// </summary>
        private IDictionary<string, IDictionary<DayOfWeek, IList<TimeRange>>> workWeekBusinessTimeRangesList;
        private IDictionary<string, IDictionary<DayOfWeek, IList<TimeRange>>> workWeekReserveTimeRangesList;

        // 予定データ
        private IDictionary<DateTime, OneDaySchedule2> oneDayScheduleList = new Dictionary<DateTime, OneDaySchedule2>();

        // 休日データ
        private IDictionary<string, Holiday> holidays;

        // 休暇データ
        private IDictionary<int, IDictionary<string, WorkOffDay>> workOffDaysList;
        /// <summary>
        /// Update time reported by the leave DAO on its latest fetch; CreateOneDayScheduleList
        /// compares it, together with the two plan DAOs' times, with firstInitializeDateTime to
        /// decide on a full reload. The leave cache above is keyed by calendar year and then by
        /// employee code, and fills one year at a time through GetWorkOffDays.
        /// </summary>
        private DateTime workOffDayLastUpdateDateTime;

        // 初回初期化時刻
        private DateTime firstInitializeDateTime;

        // シングルトン
        private static TimeScheduleLogic instance = new TimeScheduleLogic();

        /// <summary>
        /// タイムスケジュールロジック生成
        /// </summary>
        /// <returns>タイムスケジュールロジック</returns>
        public static TimeScheduleLogic Create()
        {
            // All callers share one instance created when the class is first used, so the caches
            // and DAO state are common to every caller of Create.
            return instance;
        }

        /// <summary>
        /// 内部初期化
        /// </summary>
        /// <param name="type">初期化種別</param>
        private void Initialize(InitType type)
        {
            // キャッシュ削除
            oneDayScheduleList = new Dictionary<DateTime, OneDaySchedule2>();

            // In multi-use mode every partial request is widened to a full reload, which also
            // moves firstInitializeDateTime forward; in single-use mode only the requested part is
            // reloaded.
            bool isAll = (type == InitType.All || ResourceManager.Shop.MultiUseKind.IsMulti());

            // 初回初期化時刻
            if (isAll) { firstInitializeDateTime = ResourceManager.CommunicationController.LastServerDateTime; }

            // 営業時間
            if (isAll || type == InitType.ShopTime)
            {
                // Each DAO is initialised and checked before anything is derived from it; on an
                // error the method returns at once, so later sections stay unloaded and CheckError
                // has set isInitializeError.
                shopTimeDao.Initialize();
                if (CheckError(shopTimeDao)) { return; }
                // Rebuilds both shop weekday maps from the freshly loaded weekly shop times.
                CreateShopWeekTimeRangesList();
            }

            // 勤務時間
            if (isAll || type == InitType.WorkTime)
            {
                // As in the other branches, workTimeDao is initialised here before its error
                // check.
                workTimeDao.Initialize();
                if (CheckError(workTimeDao)) { return; }
                // Needs the active employee list as well as workTimeDao, and replaces both
                // per-staff maps.
                CreateWorkWeekTimeRangesList();
            }

            // 予定
            if (isAll || type == InitType.Plan)
            {
                // 営業予定
                shopPlanDao.Initialize();
                if (CheckError(shopPlanDao)) { return; }

                // 勤務予定※
                workPlanDao.Initialize();
                // Both plan DAOs are initialised here; their per-range data is loaded later by
                // CacheDaysPlan when a schedule is requested.
                if (CheckError(workPlanDao)) { return; }
            }

            // 休日
            if (isAll || type == InitType.Holiday)
            {
                // Holidays are loaded in one call and replace the whole map, which is keyed by the
                // year as a string.
                holidays = GetHolidays();
            }

            // 休暇
            if (isAll || type == InitType.WorkOffDay)
            {
                // 年で管理されているので、不要になった年分を削除するためにフィールドを再生成
                workOffDaysList = new Dictionary<int, IDictionary<string, WorkOffDay>>();
                // Clearing the leave timestamp matches the emptied cache: until GetWorkOffDays
                // fetches a year again, leave data cannot trigger the reload check in
                // CreateOneDayScheduleList.
                workOffDayLastUpdateDateTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// 内部初期化エラーかどうか
        /// </summary>
        /// <returns>初期化エラー状態</returns>
        public bool IsInitializeError()
        {
            // Becomes true when any DAO check in Initialize fails; nothing in this class sets it
            // back to false.
            return isInitializeError;
        }

        /// <summary>
        /// 共通エラーチェック
        /// </summary>
        /// <param name="dao">データアクセスオブジェクト</param>
        /// <returns>エラー状態</returns>
        private static bool CommonError(IDao dao)
        {
            // タイムアウトエラー
            if (dao.IsTimeout())
            {
                // A timeout and a lost session each get their own message; the method returns true
                // when it has shown one, so CheckError falls back to a generic message otherwise.
                SalonFactoryCommon.MessageError(
                    "タイムアウトが発生しました。ネットワークに接続されていることを確認してください。");
                return true;
            }

            // セッションエラー
            if (!dao.IsSession())
            {
                // The message tells the user that another PC forced a login and that the
                // application will close; this method itself only shows the message and returns
                // true.
                SalonFactoryCommon.MessageError(
                    "ライセンスエラー！\r\n他のＰＣから強制ログインされました。\r\nライセンス数が不足しているため当アプリケーションは強制終了します。"
                    + "\r\n複数のＰＣから同時に利用する場合は、\r\nオプションの申込みよりライセンスの追加を行ってください。");
                return true;
            }

            return false;
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <param name="dao">データアクセスオブジェクト</param>
        /// <returns>エラー状態</returns>
        private bool CheckError(IDao dao)
        {
            // Only a DAO that reports an error produces messages: first the specific timeout or
            // session message, or a generic one if neither applies, then a request to log in
            // again. The failure flag is set before returning true so Initialize stops.
            if (dao.IsError())
            {
                // 共通エラー
                if (!CommonError(dao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }

                SalonFactoryCommon.MessageError(
                    "アプリケーションを初期化できませんでした。\r\n再度、ログインし直してください。");
                isInitializeError = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Full reload of every cache; CreateOneDayScheduleList also calls this when stored
            // data has changed since the last initialisation.
            Initialize(InitType.All);
        }

        /// <summary>
        /// 営業時間初期化
        /// </summary>
        public void InitializeShopTimes()
        {
            // Each public wrapper here reloads one part only, unless the shop is in multi-use
            // mode, in which case Initialize widens it to a full reload.
            Initialize(InitType.ShopTime);
        }

        /// <summary>
        /// 勤務時間初期化
        /// </summary>
        public void InitializeWorkTimes()
        {
            Initialize(InitType.WorkTime);
        }

        /// <summary>
        /// 予定初期化
        /// </summary>
        public void InitializePlans()
        {
            Initialize(InitType.Plan);
        }

        /// <summary>
        /// 休日初期化
        /// </summary>
        public void InitializeHolidays()
        {
            Initialize(InitType.Holiday);
        }

        /// <summary>
        /// 休暇初期化
        /// </summary>
        public void InitializeWorkOffDays()
        {
            Initialize(InitType.WorkOffDay);
        }

        /// <summary>
        /// 営業時間に関する週別時間帯一覧生成
        /// </summary>
        private void CreateShopWeekTimeRangesList()
        {
            // Each weekly shop-time row goes to the reservation list or the business list by its
            // kind, keeping its weekday kind and times. Both lists then pass through the same two
            // steps: first to business-day ranges keyed by weekday kind, then to one list per
            // DayOfWeek.
            IList<TimeRangeWeek> businessTimeRangeWeeks = new List<TimeRangeWeek>();
            IList<TimeRangeWeek> reserveTimeRangeWeeks = new List<TimeRangeWeek>();
            foreach (ShopTime shopTime in shopTimeDao.GetDtoList())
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
            IDictionary<string, IList<TimeRange>> businessWeekTimeRangesList = GetBusinessWeekTimeRangesList(businessTimeRangeWeeks);
            IDictionary<string, IList<TimeRange>> reserveWeekTimeRangesList = GetBusinessWeekTimeRangesList(reserveTimeRangeWeeks);
            shopWeekBusinessTimeRangesList = CreateWeekTimeRangesList(businessWeekTimeRangesList);
            shopWeekReserveTimeRangesList = CreateWeekTimeRangesList(reserveWeekTimeRangesList);
        }

        /// <summary>
        /// 勤務時間に関する週別時間帯一覧生成
        /// </summary>
        private void CreateWorkWeekTimeRangesList()
        {
            // Both maps are replaced rather than cleared, so an employee who is no longer active
            // has no entry afterwards; Add throws if two active employees share an employee code.
            workWeekBusinessTimeRangesList = new Dictionary<string, IDictionary<DayOfWeek, IList<TimeRange>>>();
            workWeekReserveTimeRangesList = new Dictionary<string, IDictionary<DayOfWeek, IList<TimeRange>>>();

            // 全スタッフ一覧取得
            EmployeeDao empDao = EmployeeDao.Create();
            IList<Employee> activeEmployeeList = empDao.GetActiveEmployeeList();

            foreach (Employee employee in activeEmployeeList)
            {
                // スタッフの作業時間帯一覧生成
                IList<TimeRangeWeek> businessWorkTimeRangeWeeks = new List<TimeRangeWeek>();
                IList<TimeRangeWeek> reserveWorkTimeRangeWeeks = new List<TimeRangeWeek>();
                // Detailed per-weekday hours are used only when the 24-hour option is available
                // and the employee's work-time kind is detailed; otherwise the employee's single
                // working and leaving times become one base-weekday range, used both for working
                // and for reservations.
                if (ResourceManager.Option.IsTime24Available() && employee.WorkTimeKind.IsDetail())
                {
                    foreach (WorkTime workTime in workTimeDao.GetSubList(employee))
                    {
                        if (workTime.WRKind.IsReserve())
                        {
                            reserveWorkTimeRangeWeeks.Add(new TimeRangeWeek(workTime.WeekKind, workTime.StartTime, workTime.EndTime));
                        }
                        else
                        {
                            businessWorkTimeRangeWeeks.Add(new TimeRangeWeek(workTime.WeekKind, workTime.StartTime, workTime.EndTime));
                        }
                    }
                }
                else
                {
                    // スタッフから取得
                    businessWorkTimeRangeWeeks.Add(new TimeRangeWeek(WeekKind.Base, employee.WorkTime, employee.LeaveTime));
                    reserveWorkTimeRangeWeeks.Add(new TimeRangeWeek(WeekKind.Base, employee.WorkTime, employee.LeaveTime));
                }

                // 全時間帯一覧生成
                IDictionary<string, IList<TimeRange>> businessWeekTimeRangesList = GetBusinessWeekTimeRangesList(businessWorkTimeRangeWeeks);
                IDictionary<string, IList<TimeRange>> reserveWeekTimeRangesList = GetBusinessWeekTimeRangesList(reserveWorkTimeRangeWeeks);
                workWeekBusinessTimeRangesList.Add(employee.EmployeeCode, CreateWeekTimeRangesList(businessWeekTimeRangesList));
                workWeekReserveTimeRangesList.Add(employee.EmployeeCode, CreateWeekTimeRangesList(reserveWeekTimeRangesList));
            }
        }

        /// <summary>
        /// 曜日別の時間帯一覧生成
        /// </summary>
        /// <param name="timeRangesList">曜日区分別時間帯一覧</param>
        /// <returns>曜日別時間帯一覧</returns>
        private IDictionary<DayOfWeek, IList<TimeRange>> CreateWeekTimeRangesList(
            IDictionary<string, IList<TimeRange>> timeRangesList)
        {
            IDictionary<DayOfWeek, IList<TimeRange>> weekTimeRangesList = new Dictionary<DayOfWeek, IList<TimeRange>>();
            // The entry under key "0" is the fallback for every weekday without an entry of its
            // own, so the input must contain it or the indexer throws KeyNotFoundException;
            // weekdays that fall back share that one list instance.
            IList<TimeRange> baseWeekTimeRanges = timeRangesList["0"];
            foreach (DayOfWeek dayOfWeek in new DayOfWeek[] { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday,
                DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday })
            {
                // For example, if only the base entry and one weekday's entry exist, that weekday
                // gets its own list and the other six days get the base list.
                string weekKind = WeekKind.DayOfWeekToKind(dayOfWeek);
                if (timeRangesList.ContainsKey(weekKind))
                {
                    weekTimeRangesList.Add(dayOfWeek, timeRangesList[weekKind]);
                }
                else
                {
                    weekTimeRangesList.Add(dayOfWeek, baseWeekTimeRanges);
                }
            }
            return weekTimeRangesList;
        }

        /// <summary>
        /// 休日一括取得
        /// </summary>
        /// <returns>休日一括</returns>
        private IDictionary<string, Holiday> GetHolidays()
        {
            // A new HolidayDao is created and initialised on every call before its list is taken.
            HolidayDao holidayDao = HolidayDao.Create();
            holidayDao.Initialize();
            return holidayDao.GetHolidayList();
        }

        /// <summary>
        /// 休暇一括取得
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>休暇一括</returns>
        private IDictionary<string, WorkOffDay> GetWorkOffDays(int year)
        {
            // Years are fetched lazily: the first request for a year reads that year's leave
            // records, stores them in the cache and records the DAO's update time for the reload
            // check; later requests for the same year return the cached dictionary without a read.
            if (workOffDaysList == null || !workOffDaysList.ContainsKey(year))
            {
                WorkOffDay2Dao dao = WorkOffDay2Dao.Create();
                IDictionary<string, WorkOffDay> workOffDays = dao.GetWorkOffDayList(year);
                workOffDayLastUpdateDateTime = dao.LastUpdateDateTime;
                workOffDaysList.Add(year, workOffDays);
                return workOffDays;
            }
            return workOffDaysList[year];
        }

        /// <summary>
        /// 一日スケジュール再取得
        /// </summary>
        /// <param name="businessDate">営業日</param>
        /// <returns>一日のスケジュール</returns>
        public OneDaySchedule2 ReNewOneDaySchedule(DateTime businessDate)
        {
            // Drops any cached schedule for the date before rebuilding, so that one day is built
            // afresh while other cached days stay; the result then follows the same path as
            // GetOneDaySchedule.
            DateTime date = businessDate.Date;
            if (oneDayScheduleList.ContainsKey(date))
            {
                oneDayScheduleList.Remove(date);
            }
            return CreateOneDayScheduleList(date, date)[date];
        }

        /// <summary>
        /// 一日スケジュール取得
        /// </summary>
        /// <param name="businessDate">営業日</param>
        /// <returns>一日のスケジュール</returns>
        public OneDaySchedule2 GetOneDaySchedule(DateTime businessDate)
        {
            DateTime date = businessDate.Date;
            // Returns the cached schedule when the date is already built; the time of day on the
            // argument is ignored because cache keys are dates at midnight.
            return CreateOneDayScheduleList(date, date)[date];
        }

        /// <summary>
        /// 指定期間のスケジュール取得
        /// </summary>
        /// <param name="startBusinessDate">開始営業日</param>
        /// <param name="endBusinessDate">終了営業日</param>
        /// <returns>指定期間のスケジュール</returns>
        public IDictionary<DateTime, OneDaySchedule2> GetOneDayScheduleRange(DateTime startBusinessDate, DateTime endBusinessDate)
        {
            // Both ends are inclusive; a start after the end yields an empty dictionary because
            // the building loop never runs.
            return CreateOneDayScheduleList(startBusinessDate.Date, endBusinessDate.Date);
        }

        /// <summary>
        /// 指定期間のスケジュール生成
        /// </summary>
        /// <param name="startBusinessDate">開始営業日</param>
        /// <param name="endBusinessDate">終了営業日</param>
        /// <returns>指定期間のスケジュール</returns>
        private IDictionary<DateTime, OneDaySchedule2> CreateOneDayScheduleList(
            DateTime startBusinessDate, DateTime endBusinessDate)
        {
            // Plan data for the whole range is loaded first so the per-day lookups below read
            // cached plans rather than querying once per day.
            DateTime startDate = startBusinessDate.Date;
            DateTime endDate = endBusinessDate.Date;

            // １日ずつ予定取得
            CacheDaysPlan(startDate, endDate);

            // 予定の再取得が必要な場合には再初期化
            if (shopPlanDao.LastUpdateDateTime > firstInitializeDateTime ||
                workPlanDao.LastUpdateDateTime > firstInitializeDateTime ||
                workOffDayLastUpdateDateTime > firstInitializeDateTime)
            {
                // If any stored plan or loaded leave record is newer than the last initialisation,
                // every cache is rebuilt and the range reloaded; Initialize also empties
                // oneDayScheduleList, so every day in the range is then rebuilt below.
                Initialize();
                CacheDaysPlan(startDate, endDate);
            }

            IDictionary<DateTime, OneDaySchedule2> cache = new Dictionary<DateTime, OneDaySchedule2>();

            // Dates advance one day at a time from start to end inclusive; days already built come
            // from oneDayScheduleList, and the returned dictionary holds only the requested range.
            for (DateTime date = startDate; date <= endDate; date = date.AddDays(1D))
            {
                if (!oneDayScheduleList.ContainsKey(date))
                {
                    // The shop part must be filled in before the staff parts, because
                    // GetWorkSchedule reads the shop's reservation ranges from the same day
                    // object.
                    OneDaySchedule2 oneDaySchedule = new OneDaySchedule2(date);

                    // 営業予定
                    oneDaySchedule = GetShopSchedule(oneDaySchedule);

                    // 全スタッフ一覧取得
                    EmployeeDao empDao = EmployeeDao.Create();
                    // The active employee list is read again for every newly built day, so which
                    // staff a day covers depends on who is active when that day is first built.
                    IList<Employee> activeEmployeeList = empDao.GetActiveEmployeeList();

                    // スタッフ毎勤務予定
                    foreach (Employee employee in activeEmployeeList)
                    {
                        oneDaySchedule[employee] = GetWorkSchedule(oneDaySchedule, employee);
                    }

                    oneDayScheduleList.Add(date, oneDaySchedule);
                }
                // The returned dictionary refers to the same day objects that stay in the cache.
                cache.Add(date, oneDayScheduleList[date]);
            }
            return cache;
        }

        /// <summary>
        /// 指定期間分の予定を一括取得＆キャッシュ化　※ＤＢ接続回数減少のため一括取得しておきたいので
        /// </summary>
        /// <param name="sDate">開始営業日</param>
        /// <param name="eDate">終了営業日</param>
        private void CacheDaysPlan(DateTime sDate, DateTime eDate)
        {
            // Shop plans are loaded first; staff plans and leave years are loaded only when the
            // shop plans are not newer than the last initialisation, since a newer update makes
            // the caller reinitialise and call this again anyway.
            shopPlanDao.CreateShopPlanCache(sDate, eDate);
            if (shopPlanDao.LastUpdateDateTime <= firstInitializeDateTime)
            {
                workPlanDao.CreateWorkPlanCache(sDate, eDate);

                // A range running from late December into January spans two calendar years, so
                // leave data for both is requested; years already cached cost no read.
                if (workPlanDao.LastUpdateDateTime <= firstInitializeDateTime)
                {
                    // 年またいだ場合も考慮してcacheしておく
                    for (int i = sDate.Year; i <= eDate.Year; i++)
                    {
                        // キャッシュされてない場合、内部でＤＢ取得＆詰まっているので中身を見る必要はない
                        GetWorkOffDays(i);
                    }
                }
            }
        }

        /// <summary>
        /// 一日の営業スケジュール取得
        /// </summary>
        /// <param name="oneDaySchedule">1日の店と従業員のスケジュールデータ</param>
        /// <returns>一日の営業スケジュール</returns>
        private OneDaySchedule2 GetShopSchedule(OneDaySchedule2 oneDaySchedule)
        {
            // Holiday data is looked up by the year as a string and then by month; a year with no
            // holiday record is treated as an ordinary day.
            ShopSchedule2 shopSchedule = oneDaySchedule.ShopSchedule;
            DateTime businessDate = shopSchedule.BusinessDate;
            string year = businessDate.Year.ToString();
            HolidayFlag holidayFlag;

            // 休日の設定があるかどうか
            if (holidays.ContainsKey(year))
            {
                // 指定日の休日情報を取得
                holidayFlag = holidays[year].GetMonthHolidayFlag(businessDate.Month);

                // 休日の設定がされているかどうか
                if (holidayFlag.IsHoliday(businessDate.Day))
                {
                    // A shop holiday gets HolidayChar '1' and no time ranges at all.
                    shopSchedule.HolidayChar = '1';
                    return oneDaySchedule;
                }

                // 予約停止フラグが設定されているかどうか
                if (holidayFlag.IsNoReserve(businessDate.Day))
                {
                    // 営業時間一覧
                    shopSchedule = GetShopBusinessTimeRanges(shopSchedule);
                    // On a no-reservation day the business ranges are filled in but the
                    // reservation ranges are not, and HolidayChar becomes '2'.
                    shopSchedule.HolidayChar = '2';
                    return oneDaySchedule;
                }
            }

            // 営業時間一覧
            shopSchedule = GetShopBusinessTimeRanges(shopSchedule);

            // 予約可能時間一覧
            shopSchedule = GetShopReserveTimeRanges(shopSchedule);

            // Ordinary days get both range lists and HolidayChar '0'; business ranges come first
            // because the reservation ranges are merged with them.
            shopSchedule.HolidayChar = '0';
            oneDaySchedule.ShopSchedule = shopSchedule;
            return oneDaySchedule;
        }

        /// <summary>
        /// 一日の営業時間帯一覧取得
        /// </summary>
        /// <param name="shopSchedule">店舗スケジュール</param>
        /// <returns>一日の営業スケジュール</returns>
        private ShopSchedule2 GetShopBusinessTimeRanges(ShopSchedule2 shopSchedule)
        {
            DateTime businessDate = shopSchedule.BusinessDate;

            // 日付別時間帯一覧
            IList<TimeRange> businessTimeRange = GetShopTimeRangeDates(businessDate, BusinessReserveKind.Business);

            // 日付別時間帯が存在するかどうか
            if (businessTimeRange != null)
            {
                // A non-null result, even an empty list, counts as a date-specific plan and
                // replaces the weekday default; GetBusinessDateTimeRanges returns an empty list
                // when the plans found belong only to other business days.
                shopSchedule.BusinessTimeRanges = businessTimeRange;
                shopSchedule.ExistBusinessPlan = true;
            }
            // 曜日別時間帯が存在するかどうか
            else
            {
                // Without a date plan the weekday default list is assigned directly, so the
                // schedule shares that list with the weekday map.
                shopSchedule.BusinessTimeRanges = shopWeekBusinessTimeRangesList[businessDate.DayOfWeek];
            }
            return shopSchedule;
        }

        /// <summary>
        /// 一日の受付時間帯一覧取得
        /// </summary>
        /// <param name="shopSchedule">店舗スケジュール</param>
        /// <returns>一日の営業スケジュール</returns>
        private ShopSchedule2 GetShopReserveTimeRanges(ShopSchedule2 shopSchedule)
        {
            // Relies on BusinessTimeRanges already being set by GetShopBusinessTimeRanges, since
            // both branches pass reservation ranges through TimeRange.MergeList together with
            // them.
            DateTime businessDate = shopSchedule.BusinessDate;

            // 日付別時間帯一覧
            IList<TimeRange> reserveTimeRange = GetShopTimeRangeDates(businessDate, BusinessReserveKind.Reserve);

            // 日付別時間帯が存在するかどうか
            if (reserveTimeRange != null)
            {
                // 日付別予約可能時間帯とスケジュールの営業時間帯を結合
                shopSchedule.ReserveTimeRanges = TimeRange.MergeList(reserveTimeRange, shopSchedule.BusinessTimeRanges);
                shopSchedule.ExistReservePlan = true;
            }
            // 曜日別時間帯が存在するかどうか
            else
            {
                // 曜日別予約可能時間帯とスケジュールの営業時間帯を結合
                shopSchedule.ReserveTimeRanges = TimeRange.MergeList(shopWeekReserveTimeRangesList[businessDate.DayOfWeek],
                    shopSchedule.BusinessTimeRanges);
            }
            return shopSchedule;
        }

        /// <summary>
        /// 一日の勤務スケジュール取得
        /// </summary>
        /// <param name="oneDaySchedule">1日の店と従業員のスケジュールデータ</param>
        /// <param name="employee">従業員データ</param>
        /// <returns>一日の勤務スケジュール</returns>
        private WorkSchedule2 GetWorkSchedule(OneDaySchedule2 oneDaySchedule, Employee employee)
        {
            // The checks run in a fixed order that decides the result: shop holiday, paid leave,
            // absence, other leave, shop no-reservation day, staff no-reservation day, then an
            // ordinary day; the first match returns.
            WorkSchedule2 workSchedule = new WorkSchedule2(oneDaySchedule.BusinessDate, employee);

            DateTime businessDate = oneDaySchedule.BusinessDate;
            string year = businessDate.Year.ToString();
            string employeeCode = employee.EmployeeCode;

            // 休日の設定があるかどうか
            HolidayFlag holidayFlag;
            if (holidays.ContainsKey(year))
            {
                // 指定日の休日情報を取得
                holidayFlag = holidays[year].GetMonthHolidayFlag(businessDate.Month);
            }
            else
            {
                // A year without holiday data gets a default-constructed HolidayFlag, so a missing
                // record does not stop the checks below.
                holidayFlag = new HolidayFlag();
            }

            // ヘアサロンの定休日
            if (holidayFlag.IsHoliday(businessDate.Day))
            {
                // On a shop holiday the staff member gets HolidayChar '1' with no ranges, and
                // leave data is not consulted.
                workSchedule.HolidayChar = '1';
                return workSchedule;
            }

            // 休暇の設定があるかどうか
            IDictionary<string, WorkOffDay> workOffDays = GetWorkOffDays(businessDate.Year);
            // Leave data comes through the year cache, which may read the year's records on first
            // use; an employee with no record gets a default-constructed flag.
            WorkOffDayFlag workOffDayFlag;
            if (workOffDays.ContainsKey(employeeCode))
            {
                // 指定従業員の指定日の休暇情報を取得
                workOffDayFlag = workOffDays[employeeCode].GetMonthWorkOffDayFlag(businessDate.Month);
            }
            else
            {
                workOffDayFlag = new WorkOffDayFlag();
            }

            // 有給休暇
            if (workOffDayFlag.IsPaidVacation(businessDate.Day))
            {
                // Leave days keep HolidayChar '0' and record the leave type in WorkOffDayChar: 'P'
                // for paid leave, 'A' for absence, 'X' for other leave; no time ranges are set for
                // them.
                workSchedule.HolidayChar = '0';
                workSchedule.WorkOffDayChar = 'P';
                return workSchedule;
            }

            // 欠勤
            if (workOffDayFlag.IsAbsent(businessDate.Day))
            {
                workSchedule.HolidayChar = '0';
                workSchedule.WorkOffDayChar = 'A';
                return workSchedule;
            }

            // その他の休暇
            if (workOffDayFlag.IsOtherVacation(businessDate.Day))
            {
                workSchedule.HolidayChar = '0';
                workSchedule.WorkOffDayChar = 'X';
                return workSchedule;
            }

            // 店舗側の予約停止日
            if (holidayFlag.IsNoReserve(businessDate.Day))
            {
                // 勤務予定帯一覧
                workSchedule = GetEmpWorkTimeRanges(workSchedule);

                // On a shop no-reservation day only the working ranges are filled and HolidayChar
                // is '2'; a staff no-reservation day below instead keeps HolidayChar '0' and sets
                // WorkOffDayChar to '2'.
                workSchedule.HolidayChar = '2';
                workSchedule.WorkOffDayChar = '0';
                return workSchedule;
            }

            // スタッフ側の予約停止日
            if (workOffDayFlag.IsNoReserve(businessDate.Day))
            {
                // 勤務予定帯一覧
                workSchedule = GetEmpWorkTimeRanges(workSchedule);

                workSchedule.HolidayChar = '0';
                workSchedule.WorkOffDayChar = '2';
                return workSchedule;
            }

            // 勤務予定帯一覧
            workSchedule = GetEmpWorkTimeRanges(workSchedule);

            // 予約可能予定帯一覧
            workSchedule = GetEmpReserveTimeRanges(oneDaySchedule.ShopSchedule, workSchedule);

            workSchedule.HolidayChar = '0';
            // On an ordinary day WorkOffDayChar is '0' only when the shop has at least one
            // reservation range that day, otherwise '2', so a day without shop reservation ranges
            // is marked '2' for the staff member too.
            workSchedule.WorkOffDayChar = (oneDaySchedule.ShopReserveTimeRanges != null &&
                oneDaySchedule.ShopReserveTimeRanges.Count > 0) ? '0' : '2';
            return workSchedule;
        }

        /// <summary>
        /// 一日の勤務時間帯一覧取得
        /// </summary>
        /// <param name="workSchedule">店舖＆従業員スケジュール</param>
        /// <returns>一日の勤務スケジュール</returns>
        private WorkSchedule2 GetEmpWorkTimeRanges(WorkSchedule2 workSchedule)
        {
            DateTime businessDate = workSchedule.BusinessDate;
            Employee employee = workSchedule.Employee;

            // 日付別時間帯一覧
            IList<TimeRange> workTimeRange = GetEmployeeTimeRangeDates(
                businessDate, employee, WorkReserveKind.Work);

            // 日付別時間帯が存在するかどうか
            if (workTimeRange != null)
            {
                // Same rule as for the shop: a date-specific work plan, even one that resolves to
                // an empty list, wins and sets ExistWorkPlan; otherwise the employee's weekday
                // default is used.
                workSchedule.WorkTimeRanges = workTimeRange;
                workSchedule.ExistWorkPlan = true;
            }
            // 曜日別時間帯が存在するかどうか
            else
            {
                // The lookup throws KeyNotFoundException for an employee who was not active when
                // CreateWorkWeekTimeRangesList last ran.
                workSchedule.WorkTimeRanges =
                    workWeekBusinessTimeRangesList[employee.EmployeeCode][businessDate.DayOfWeek];
            }
            return workSchedule;
        }

        /// <summary>
        /// 一日の予約可能帯一覧取得
        /// </summary>
        /// <param name="shopSchedule">店舗スケジュール</param>
        /// <param name="workSchedule">店舖＆従業員スケジュール</param>
        /// <returns>一日の勤務スケジュール</returns>
        private WorkSchedule2 GetEmpReserveTimeRanges(ShopSchedule2 shopSchedule, WorkSchedule2 workSchedule)
        {
            // Reservation ranges start as the shop's reservation ranges merged with this staff
            // member's working ranges, so both must already be set on the objects passed in.
            DateTime businessDate = workSchedule.BusinessDate;
            Employee employee = workSchedule.Employee;

            // 店舗の予約可能時間帯と、スタッフの勤務時間帯を結合
            IList<TimeRange> workReserveTimeRanges = TimeRange.MergeList(
                shopSchedule.ReserveTimeRanges, workSchedule.WorkTimeRanges);

            // 日付別予約可能時間帯一覧
            IList<TimeRange> reserveTimeRange = GetEmployeeTimeRangeDates(
                businessDate, employee, WorkReserveKind.Reserve);

            // 日付別予約可能時間帯が存在するかどうか
            if (reserveTimeRange != null)
            {
                // 現行の予約可能時間帯に日付別予約可能時間帯を結合
                workSchedule.ReserveTimeRanges = TimeRange.MergeList(workReserveTimeRanges, reserveTimeRange);
                // A date-specific staff reservation plan is merged on top, and the method returns
                // early with ExistReservePlan set.
                workSchedule.ExistReservePlan = true;
                return workSchedule;
            }

            // 勤務時間が存在するかどうか
            if (workSchedule.ExistWorkPlan)
            {
                // With a date-specific work plan but no date-specific reservation plan, the
                // weekday reservation default is not applied; only the shop-and-work merge is
                // kept.
                workSchedule.ReserveTimeRanges = workReserveTimeRanges;
            }
            else
            {
                // 勤務予定曜日別予約可能時間帯とスケジュールの営業時間帯を結合
                workSchedule.ReserveTimeRanges = TimeRange.MergeList(
                    workReserveTimeRanges, workWeekReserveTimeRangesList[employee.EmployeeCode][businessDate.DayOfWeek]);
            }
            return workSchedule;
        }

        /// <summary>
        /// 日付別時間帯一覧取得
        /// </summary>
        /// <param name="businessDate">営業日</param>
        /// <param name="brKind">営業予約区分</param>
        /// <returns>日付別時間帯一覧</returns>
        private IList<TimeRange> GetShopTimeRangeDates(DateTime businessDate, BusinessReserveKind brKind)
        {
            // Collects the shop plans that can belong to this business date: those stored under
            // the date itself and, when the start base time is not midnight, those stored under
            // the next calendar day, whose early parts belong to this business day. Returns null
            // when neither day has a plan, which callers read as no date-specific plan.
            IList<TimeRangeDate> timeRangeDates = new List<TimeRangeDate>();

            // 営業日
            IList<ShopPlan2> todayShopPlanList = shopPlanDao.GetSubList(businessDate, brKind);
            if (todayShopPlanList != null)
            {
                foreach (ShopPlan2 planDTO in todayShopPlanList)
                {
                    timeRangeDates.Add(new TimeRangeDate(planDTO.TargetDate, planDTO.StartTime, planDTO.EndTime));
                }
            }

            // 翌日
            if (ResourceManager.Shop.ShopStartBaseTime.Hour != 0 || ResourceManager.Shop.ShopStartBaseTime.Minute != 0)
            {
                IList<ShopPlan2> nextDayShopPlanList = shopPlanDao.GetSubList(businessDate.AddDays(1D), brKind);
                if (nextDayShopPlanList != null)
                {
                    foreach (ShopPlan2 planDTO in nextDayShopPlanList)
                    {
                        timeRangeDates.Add(new TimeRangeDate(planDTO.TargetDate, planDTO.StartTime, planDTO.EndTime));
                    }
                }
            }

            if (timeRangeDates.Count > 0)
            {
                // Example with a start base time of 05:00: a plan stored under the next day from
                // 02:00 to 04:00 becomes 26:00 to 28:00 on this business date.
                return GetBusinessDateTimeRanges(businessDate, timeRangeDates);
            }

            return null;
        }

        /// <summary>
        /// 日付別時間帯一覧取得
        /// </summary>
        /// <param name="businessDate">営業日</param>
        /// <param name="employee">スタッフ</param>
        /// <param name="wrKind">勤務予約区分</param>
        /// <returns>日付別時間帯一覧</returns>
        private IList<TimeRange> GetEmployeeTimeRangeDates(DateTime businessDate, Employee employee, WorkReserveKind wrKind)
        {
            // Mirrors GetShopTimeRangeDates for one staff member's work or reservation plans, with
            // the same next-day rule and the same null result when neither calendar day has a
            // plan.
            IList<TimeRangeDate> timeRangeDates = new List<TimeRangeDate>();

            // 営業日
            IList<WorkPlan2> todayShopPlanList = workPlanDao.GetSubList(businessDate, employee.EmployeeCode, wrKind);
            if (todayShopPlanList != null)
            {
                foreach (WorkPlan2 planDTO in todayShopPlanList)
                {
                    timeRangeDates.Add(new TimeRangeDate(planDTO.TargetDate, planDTO.StartTime, planDTO.EndTime));
                }
            }

            // 翌日
            if (ResourceManager.Shop.ShopStartBaseTime.Hour != 0 || ResourceManager.Shop.ShopStartBaseTime.Minute != 0)
            {
                IList<WorkPlan2> nextDayShopPlanList = workPlanDao.GetSubList(
                    businessDate.AddDays(1D), employee.EmployeeCode, wrKind);
                if (nextDayShopPlanList != null)
                {
                    foreach (WorkPlan2 planDTO in nextDayShopPlanList)
                    {
                        timeRangeDates.Add(new TimeRangeDate(planDTO.TargetDate, planDTO.StartTime, planDTO.EndTime));
                    }
                }
            }

            if (timeRangeDates.Count > 0)
            {
                return GetBusinessDateTimeRanges(businessDate, timeRangeDates);
            }

            return null;
        }

        /// <summary>
        /// 営業時間帯に関する曜日別時間帯一覧取得
        /// </summary>
        /// <param name="timeRangeWeeks">営業時間帯に関する週別時間帯一覧</param>
        /// <returns>週別時間帯一覧</returns>
        private IDictionary<string, IList<TimeRange>> GetBusinessWeekTimeRangesList(IList<TimeRangeWeek> timeRangeWeeks)
        {
            // Splits each weekly range at the shop's start base time so each piece belongs to one
            // business day: ranges starting after it stay on their weekday kind, ranges ending
            // before it go to the previous weekday kind with 24 hours added, and ranges spanning
            // it are cut in two.
            Time shopStartBaseTime = ResourceManager.Shop.ShopStartBaseTime;
            IDictionary<string, TimeBelt> businessWeekTimeRangesList = new Dictionary<string, TimeBelt>();
            foreach (TimeRangeWeek timeRangeWeek in timeRangeWeeks)
            {
                if (timeRangeWeek.StartTime > shopStartBaseTime)
                {
                    TimeRange timeRange = new TimeRange(timeRangeWeek.StartTime, timeRangeWeek.EndTime);
                    AddTimeRange(timeRangeWeek.WeekKind, timeRange, ref businessWeekTimeRangesList);
                }
                else if (timeRangeWeek.EndTime < shopStartBaseTime)
                {
                    // Example with a start base time of 05:00: a range from 02:00 to 04:00 is
                    // stored on the previous weekday kind as 26:00 to 28:00.
                    TimeRange timeRange = new TimeRange(
                        timeRangeWeek.StartTime.Clone().AddHour(24), timeRangeWeek.EndTime.Clone().AddHour(24));
                    AddTimeRange(timeRangeWeek.WeekKind.PreWeekKind(), timeRange, ref businessWeekTimeRangesList);
                }
                else
                {
                    // Example with a start base time of 05:00: 04:00 to 10:00 becomes 28:00 to
                    // 29:00 on the previous kind and 05:00 to 10:00 on its own kind; a range
                    // starting exactly at the base time gives an empty first piece.
                    TimeRange timeRange1 = new TimeRange(timeRangeWeek.StartTime.Clone().AddHour(24),
                        shopStartBaseTime.Clone().AddHour(24));
                    AddTimeRange(timeRangeWeek.WeekKind.PreWeekKind(), timeRange1, ref businessWeekTimeRangesList);
                    TimeRange timeRange2 = new TimeRange(shopStartBaseTime, timeRangeWeek.EndTime);
                    AddTimeRange(timeRangeWeek.WeekKind, timeRange2, ref businessWeekTimeRangesList);
                }
            }
            // Each kind's belt is read back as a list of ranges in time order, so overlapping or
            // touching input ranges come out united.
            IDictionary<string, IList<TimeRange>> weekTimeRangesList = new Dictionary<string, IList<TimeRange>>();
            foreach (string weekKind in businessWeekTimeRangesList.Keys)
            {
                weekTimeRangesList.Add(weekKind, businessWeekTimeRangesList[weekKind].GetTimeRanges());
            }
            return weekTimeRangesList;
        }

        /// <summary>
        /// 週別時間帯走査リストに時間帯追加
        /// </summary>
        /// <param name="week">曜日区分</param>
        /// <param name="timeRange">時間帯</param>
        /// <param name="timeRangesList">時間帯一覧</param>
        private void AddTimeRange(WeekKind week, TimeRange timeRange, ref IDictionary<string, TimeBelt> timeRangesList)
        {
            // Belts are created on first use per weekday kind and keyed by the kind's string, the
            // same keys CreateWeekTimeRangesList looks up.
            if (!timeRangesList.ContainsKey(week.Kind)) { timeRangesList.Add(week.Kind, new TimeBelt()); }
            timeRangesList[week.Kind].Add(timeRange);
        }

        /// <summary>
        /// 営業日時間帯一覧取得
        /// </summary>
        /// <param name="businessDate">営業日</param>
        /// <param name="timeRangeDates">日付別時間帯一覧</param>
        /// <returns>営業日時間帯一覧</returns>
        private IList<TimeRange> GetBusinessDateTimeRanges(
            DateTime businessDate, IList<TimeRangeDate> timeRangeDates)
        {
            // Returns only the ranges that land on the requested business date; pieces that moved
            // to another business day, such as early parts of the date's own plans that belong to
            // the previous day, are dropped, and an empty list comes back if nothing lands here.
            IDictionary<DateTime, IList<TimeRange>> businessDateTimeRangesList
                = CreateBusinessDateTimeRangesList(timeRangeDates);

            if (businessDateTimeRangesList.ContainsKey(businessDate))
            {
                return businessDateTimeRangesList[businessDate];
            }
            return new List<TimeRange>();
        }

        /// <summary>
        /// 日付別時間帯一覧を営業日毎に生成
        /// </summary>
        /// <param name="timeRangeDates">日付別時間帯一覧</param>
        /// <returns>営業日毎の時間帯一覧</returns>
        private IDictionary<DateTime, IList<TimeRange>> CreateBusinessDateTimeRangesList(
            IList<TimeRangeDate> timeRangeDates)
        {
            // Same splitting as GetBusinessWeekTimeRangesList but keyed by calendar date: a piece
            // before the start base time moves to the previous date with 24 hours added, so ranges
            // from two calendar days can meet in one business day's belt.
            Time shopStartBaseTime = ResourceManager.Shop.ShopStartBaseTime;
            IDictionary<DateTime, TimeBelt> businessDateTimeRangesList = new Dictionary<DateTime, TimeBelt>();
            foreach (TimeRangeDate timeRangeDate in timeRangeDates)
            {
                if (timeRangeDate.StartTime > shopStartBaseTime)
                {
                    TimeRange timeRange = new TimeRange(timeRangeDate.StartTime, timeRangeDate.EndTime);
                    AddTimeRange(timeRangeDate.Date, timeRange, ref businessDateTimeRangesList);
                }
                else if (timeRangeDate.EndTime < shopStartBaseTime)
                {
                    TimeRange timeRange = new TimeRange(
                        timeRangeDate.StartTime.Clone().AddHour(24), timeRangeDate.EndTime.Clone().AddHour(24));
                    AddTimeRange(timeRangeDate.Date.AddDays(-1D), timeRange, ref businessDateTimeRangesList);
                }
                else
                {
                    TimeRange timeRange1 = new TimeRange(timeRangeDate.StartTime.Clone().AddHour(24),
                        shopStartBaseTime.Clone().AddHour(24));
                    AddTimeRange(timeRangeDate.Date.AddDays(-1D), timeRange1, ref businessDateTimeRangesList);
                    TimeRange timeRange2 = new TimeRange(shopStartBaseTime, timeRangeDate.EndTime);
                    AddTimeRange(timeRangeDate.Date, timeRange2, ref businessDateTimeRangesList);
                }
            }
            IDictionary<DateTime, IList<TimeRange>> dateTimeRangesList = new Dictionary<DateTime, IList<TimeRange>>();
            foreach (DateTime businessDate in businessDateTimeRangesList.Keys)
            {
                dateTimeRangesList.Add(businessDate, businessDateTimeRangesList[businessDate].GetTimeRanges());
            }
            return dateTimeRangesList;
        }

        /// <summary>
        /// 営業日時間帯一覧に時間帯追加
        /// </summary>
        /// <param name="date">日付</param>
        /// <param name="timeRange">時間帯</param>
        /// <param name="timeRangesList">時間帯一覧</param>
        private void AddTimeRange(DateTime date, TimeRange timeRange, ref IDictionary<DateTime, TimeBelt> timeRangesList)
        {
            // Creates the belt for a date on first use, so only dates that receive a piece appear
            // in the result.
            if (!timeRangesList.ContainsKey(date)) { timeRangesList.Add(date, new TimeBelt()); }
            timeRangesList[date].Add(timeRange);
        }

        /// <summary>
        /// 予定登録
        /// </summary>
        /// <param name="selectDateList">選択日付一覧</param>
        /// <param name="employeeList">スタッフ一覧</param>
        /// <param name="timeRangesList">時間帯一覧</param>
        /// <returns>成功したらTRUE、失敗したらFALSE</returns>
        public bool UpdatePlan(
            ListBox.ObjectCollection selectDateList,
            IList<Employee> employeeList,
            IDictionary<int, IList<TimeRange>> timeRangesList)
        {
            // 更新・登録用
            IList<IPlan2> updatePlans = new List<IPlan2>();

            // 削除用
            IList<IPlan2> deletePlans = new List<IPlan2>();

            // 時間帯フグによる処理分岐
            foreach (ScheduleSelectDate scheduleDate in selectDateList)
            {
                // The range dictionary is keyed by position: 0 holds the shop's business ranges, 1
                // its reservation ranges, and the keys after that hold the staff pairs handled in
                // the inner loop.
                DateTime date = scheduleDate.Date;

                // 営業時間帯
                IList<TimeRange> businessTimeRanges = timeRangesList[0];
                // A null or empty list leaves the day's stored business plans untouched; otherwise
                // every existing date-specific business plan for the day is deleted and new ones
                // are written only when the ranges differ from the weekday default, so entering
                // the default reverts the day to it.
                if (businessTimeRanges != null && businessTimeRanges.Count > 0)
                {
                    BusinessReserveKind brKind = BusinessReserveKind.Business;
                    IList<ShopPlan2> shopPlanList = shopPlanDao.GetSubList(date, brKind);
                    if (shopPlanList != null)
                    {
                        foreach (ShopPlan2 shopPlan in shopPlanList) { deletePlans.Add(shopPlan); }
                    }
                    if (!TimeRange.SameList(businessTimeRanges, shopWeekBusinessTimeRangesList[date.DayOfWeek]))
                    {
                        foreach (TimeRange timeRange in businessTimeRanges)
                        {
                            updatePlans.Add(new ShopPlan2(
                                date, brKind, timeRange.StartTime, timeRange.EndTime));
                        }
                    }
                }

                // 営業予約時間帯
                bool noReserve = false;
                // Reservation plans stay unchanged on a shop no-reservation day or when the
                // reservation list is empty; otherwise the same delete-then-write-if-different
                // rule applies against the weekday reservation default.
                if (holidays.ContainsKey(date.Year.ToString()))
                {
                    noReserve = holidays[date.Year.ToString()].GetMonthHolidayFlag(date.Month).IsNoReserve(date.Day);
                }
                IList<TimeRange> reserveTimeRanges = timeRangesList[1];
                if (!noReserve && reserveTimeRanges != null && reserveTimeRanges.Count > 0)
                {
                    BusinessReserveKind brKind = BusinessReserveKind.Reserve;
                    IList<ShopPlan2> shopPlanList = shopPlanDao.GetSubList(date, brKind);
                    if (shopPlanList != null)
                    {
                        foreach (ShopPlan2 shopPlan in shopPlanList) { deletePlans.Add(shopPlan); }
                    }
                    if (!TimeRange.SameList(reserveTimeRanges, shopWeekReserveTimeRangesList[date.DayOfWeek]))
                    {
                        foreach (TimeRange timeRange in reserveTimeRanges)
                        {
                            updatePlans.Add(new ShopPlan2(
                                date, brKind, timeRange.StartTime, timeRange.EndTime));
                        }
                    }
                }

                // Keys from 2 onward come in pairs: key i holds working ranges and key i + 1
                // reservation ranges for employeeList[i / 2 - 1], so i = 2 maps to the first
                // employee and i = 4 to the second; each pair must be complete, since key i + 1 is
                // read without a check.
                for (int i = 2; i < timeRangesList.Count; i += 2)
                {
                    Employee employee = employeeList[i / 2 - 1];

                    // 休暇情報
                    WorkOffDayFlag workOffDayFlag;
                    // Leave is read only from years already in the cache; a staff member on paid
                    // leave, absence or other leave that day keeps their stored plans unchanged.
                    if (workOffDaysList.ContainsKey(date.Year) && workOffDaysList[date.Year].ContainsKey(employee.EmployeeCode))
                    {
                        workOffDayFlag = workOffDaysList[date.Year][employee.EmployeeCode].GetMonthWorkOffDayFlag(date.Month);
                    }
                    else
                    {
                        workOffDayFlag = new WorkOffDayFlag();
                    }
                    bool absent = workOffDayFlag.IsAbsent(date.Day);
                    bool paidVacation = workOffDayFlag.IsPaidVacation(date.Day);
                    bool otherVacation = workOffDayFlag.IsOtherVacation(date.Day);
                    if (absent || paidVacation || otherVacation)
                    {
                        continue;
                    }

                    // 勤務時間帯
                    IList<TimeRange> workTimeRanges = timeRangesList[i];
                    if (workTimeRanges != null && workTimeRanges.Count > 0)
                    {
                        WorkReserveKind wrKind = WorkReserveKind.Work;
                        IList<WorkPlan2> workPlanList = workPlanDao.GetSubList(date, employee.EmployeeCode, wrKind);
                        if (workPlanList != null)
                        {
                            foreach (WorkPlan2 workPlan in workPlanList) { deletePlans.Add(workPlan); }
                        }
                        // Working plans are compared with the employee's single working and
                        // leaving times rather than the weekly detailed hours: a date plan is
                        // written unless the ranges are exactly one range equal to those times.
                        if (workTimeRanges.Count != 1 || !Time.Same(workTimeRanges[0].StartTime, employee.WorkTime) ||
                            !Time.Same(workTimeRanges[0].EndTime, employee.LeaveTime))
                        {
                            foreach (TimeRange timeRange in workTimeRanges)
                            {
                                updatePlans.Add(new WorkPlan2(
                                    date, employee.EmployeeCode, wrKind, timeRange.StartTime, timeRange.EndTime));
                            }
                        }
                    }

                    // 勤務予約時間帯
                    bool noReserveWork = workOffDayFlag.IsNoReserve(date.Day);
                    IList<TimeRange> reserveWorkTimeRanges = timeRangesList[i + 1];
                    if (!noReserveWork && reserveWorkTimeRanges != null && reserveWorkTimeRanges.Count > 0)
                    {
                        WorkReserveKind wrKind = WorkReserveKind.Reserve;
                        IList<WorkPlan2> workPlanList = workPlanDao.GetSubList(date, employee.EmployeeCode, wrKind);
                        if (workPlanList != null)
                        {
                            foreach (WorkPlan2 workPlan in workPlanList) { deletePlans.Add(workPlan); }
                        }
                        // The staff reservation default here is the entered working ranges merged
                        // with the shop reservation ranges entered for the same day; when the
                        // input matches it, existing date-specific reservation plans are only
                        // deleted.
                        IList<TimeRange> workReserveTimeRanges = TimeRange.MergeList(workTimeRanges, reserveTimeRanges);
                        if (!TimeRange.SameList(reserveWorkTimeRanges, workReserveTimeRanges))
                        {
                            foreach (TimeRange timeRange in reserveWorkTimeRanges)
                            {
                                updatePlans.Add(new WorkPlan2(
                                    date, employee.EmployeeCode, wrKind, timeRange.StartTime, timeRange.EndTime));
                            }
                        }
                    }
                }
            }

            // DAO
            ScheduleDao dao = ScheduleDao.Create();

            // 更新または削除が必要な場合のみ実行
            if (updatePlans.Count > 0 || deletePlans.Count > 0)
            {
                // All deletions and writes for every selected date go to the DAO in one call, and
                // only when something changed.
                dao.Update(deletePlans, updatePlans);
            }

            // IsError is checked even when no update was sent.
            if (dao.IsError())
            {
                return false;
            }

            // 他マシンがないならこのマシンでの更新時刻を保持、他マシンがある場合は有り得ない（ＤＢ比較でキャッシュ破棄するため）
            if (ResourceManager.Shop.MultiUseKind.IsSingle())
            {
                // After a successful write in single-use mode, the comparison time used by
                // CreateOneDayScheduleList moves to the server's latest time; the cached day
                // schedules themselves are not cleared here.
                firstInitializeDateTime = ResourceManager.CommunicationController.LastServerDateTime;
            }

            return true;
        }

        /// <summary>
        /// 休日更新
        /// </summary>
        /// <param name="selectDateList">選択日付一覧</param>
        /// <param name="flag">1:休日、2:予約停止、0:予約可能</param>
        /// <returns>成功したらTRUE、失敗したらFALSE</returns>
        public bool UpdateHoliday(ListBox.ObjectCollection selectDateList, char flag)
        {
            // Only '0', '1' and '2' are accepted; any other flag returns false before any data is
            // read or written.
            switch (flag)
            {
                case '0':
                case '1':
                case '2':
                    break;
                default:
                    return false;
            }

            IList<Holiday> holidassList = new List<Holiday>();
            int year = -1;
            int month = -1;
            Holiday holiday = null;
            HolidayFlag holidayFlag = null;
            // Dates are taken in the given order, building one cloned or new Holiday per run of
            // dates in the same year and writing a month's flag back whenever the month changes;
            // the list is expected to be grouped by year and month, since returning to an earlier
            // year starts a second Holiday for it.
            foreach (ScheduleSelectDate selectDate in selectDateList)
            {
                DateTime date = selectDate.Date;
                // For example, dates in March, March and April of one year give one Holiday with
                // both months updated, while December dates followed by January dates give two
                // Holiday objects.
                if (year != date.Year)
                {
                    if (year != -1)
                    {
                        holiday.SetMonthHolidayFlag(month, holidayFlag);
                        holidassList.Add(holiday);
                    }
                    year = date.Year;
                    month = date.Month;
                    if (holidays.ContainsKey(year.ToString()))
                    {
                        // Works on a clone, so the cached holidays map keeps its old values; it is
                        // not refreshed here.
                        holiday = holidays[year.ToString()].Clone();
                    }
                    else
                    {
                        holiday = new Holiday();
                        holiday.TargetYear = year.ToString();
                    }
                    holidayFlag = holiday.GetMonthHolidayFlag(month);
                }
                else if (month != date.Month)
                {
                    holiday.SetMonthHolidayFlag(month, holidayFlag);
                    month = date.Month;
                    holidayFlag = holiday.GetMonthHolidayFlag(month);
                }
                holidayFlag.SetFlag(date.Day, flag);
            }
            // Writes back the last month and year; at least one selected date is required, because
            // holiday and holidayFlag are only assigned inside the loop.
            holiday.SetMonthHolidayFlag(month, holidayFlag);
            holidassList.Add(holiday);

            // DAO
            HolidayDao dao = HolidayDao.Create();

            dao.Update(holidassList);
            // No cache or timestamp is updated here; the holidays map changes only when holidays
            // are reinitialised.
            return !dao.IsError();
        }

        /// <summary>
        /// 休暇更新
        /// </summary>
        /// <param name="selectDateList">選択日付一覧</param>
        /// <param name="flag">0:予約可能、2:予約停止、P:有給休暇、A:欠勤、X:その他の休暇</param>
        /// <returns>成功したらTRUE、失敗したらFALSE</returns>
        public bool UpdateWorkOffDay(ListBox.ObjectCollection selectDateList, char flag)
        {
            // Accepts '0', '2', 'P', 'A' and 'X'; anything else returns false before any data is
            // read.
            switch (flag)
            {
                case '0':
                case '2':
                case 'P':
                case 'A':
                case 'X':
                    break;
                default:
                    return false;
            }

            // Selected dates are grouped by employee code, keeping their order within each code;
            // entries without a code are ignored.
            IDictionary<string, IList<ScheduleSelectDate>> selectDatesList = new Dictionary<string, IList<ScheduleSelectDate>>();
            foreach (ScheduleSelectDate selectDate in selectDateList)
            {
                string empCode = selectDate.EmployeeCode;
                if (empCode != null)
                {
                    if (!selectDatesList.ContainsKey(empCode))
                    {
                        selectDatesList.Add(empCode, new List<ScheduleSelectDate>());
                    }
                    selectDatesList[empCode].Add(selectDate);
                }
            }

            IList<WorkOffDay> workOffDayList = new List<WorkOffDay>();
            foreach (string empCode in selectDatesList.Keys)
            {
                // Each employee gets the same year-and-month run walk as UpdateHoliday, with year
                // and month reset per employee so a run never spans two employees.
                int year = -1;
                int month = -1;
                WorkOffDay workOffDay = null;
                WorkOffDayFlag workOffDayFlag = null;
                foreach (ScheduleSelectDate selectDate in selectDatesList[empCode])
                {
                    DateTime date = selectDate.Date;
                    if (year != date.Year)
                    {
                        if (year != -1)
                        {
                            workOffDay.SetMonthWorkOffDayFlag(month, workOffDayFlag);
                            workOffDayList.Add(workOffDay);
                        }
                        year = date.Year;
                        month = date.Month;
                        // Goes through the year cache, so a year not yet loaded is read here and
                        // its update time is recorded for the reload check.
                        IDictionary<string, WorkOffDay> workOffDays = GetWorkOffDays(year);
                        if (workOffDays.ContainsKey(empCode))
                        {
                            // Existing records are cloned so the cache keeps the stored values; an
                            // employee with no record for the year gets a new one with year and
                            // code set.
                            workOffDay = workOffDays[empCode].Clone();
                        }
                        else
                        {
                            workOffDay = new WorkOffDay();
                            workOffDay.TargetYear = year.ToString();
                            workOffDay.EmployeeCode = empCode;
                        }
                        workOffDayFlag = workOffDay.GetMonthWorkOffDayFlag(month);
                    }
                    else if (month != date.Month)
                    {
                        workOffDay.SetMonthWorkOffDayFlag(month, workOffDayFlag);
                        month = date.Month;
                        workOffDayFlag = workOffDay.GetMonthWorkOffDayFlag(month);
                    }
                    workOffDayFlag.SetFlag(date.Day, flag);
                }
                workOffDay.SetMonthWorkOffDayFlag(month, workOffDayFlag);
                workOffDayList.Add(workOffDay);
            }

            // DAO
            WorkOffDay2Dao dao = WorkOffDay2Dao.Create();

            // If no selected date had an employee code, the list is empty and is still passed to
            // Update.
            dao.Update(workOffDayList);
            if (dao.IsError())
            {
                return false;
            }

            // 他マシンがないならこのマシンでの更新時刻を保持、他マシンがある場合は有り得ない（ＤＢ比較でキャッシュ破棄するため）
            if (ResourceManager.Shop.MultiUseKind.IsSingle())
            {
                // As in UpdatePlan, only a single-use shop moves the comparison time forward after
                // a successful write.
                firstInitializeDateTime = ResourceManager.CommunicationController.LastServerDateTime;
            }

            return true;
        }

        /// <summary>
        /// 内部初期化種別
        /// </summary>
        private enum InitType
        {
            /// <summary>
            /// All reloads every part and each other value reloads one part, except that Initialize
            /// widens any value to a full reload for multi-use shops.
            /// </summary>
            All,
            ShopTime,
            WorkTime,
            Plan,
            Holiday,
            WorkOffDay
        }

        /// <summary>
        /// 時間帯帯
        /// </summary>
        private sealed class TimeBelt
        {
            /// <summary>
            /// Minute of the day of the shop's start base time; index i of flags stands for that
            /// time plus i minutes, so a belt covers one 1440-minute business day starting at the
            /// base time.
            /// </summary>
            private int startIndex;
            private char[] flags;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TimeBelt()
            {
                // The start base time is read once at construction, and the belt keeps that value
                // for its lifetime.
                Time shopStartBaseTime = ResourceManager.Shop.ShopStartBaseTime;
                startIndex = shopStartBaseTime.Hour * 60 + shopStartBaseTime.Minute;
                // Every minute starts as '0'; Add marks minutes with '1'.
                string flagsStr = "0".PadLeft(1440, '0');
                flags = flagsStr.ToCharArray();
            }

            /// <summary>
            /// 時間帯一覧取得
            /// </summary>
            /// <returns>時間帯一覧</returns>
            public IList<TimeRange> GetTimeRanges()
            {
                IList<TimeRange> timeRanges = new List<TimeRange>();
                bool isRange = false;
                Time startTime = null;
                // Scans the minutes in order: a '1' after a '0' opens a range and the next '0'
                // closes it at that minute, so added ranges that overlap or touch come out as one.
                // Hours can exceed 23; with a base of 05:00, index 0 is 05:00 and index 1200 is
                // 25:00.
                for (int i = 0; i < 1440; i++)
                {
                    if (flags[i] == '1')
                    {
                        if (!isRange)
                        {
                            int hour = (i + startIndex) / 60;
                            int minute = (i + startIndex) % 60;
                            startTime = new Time(hour, minute);
                        }
                        isRange = true;
                    }
                    else
                    {
                        if (isRange)
                        {
                            int hour = (i + startIndex) / 60;
                            int minute = (i + startIndex) % 60;
                            timeRanges.Add(new TimeRange(startTime, new Time(hour, minute)));
                        }
                        isRange = false;
                    }
                }
                // A range still open after the last minute ends at the base time plus 24 hours,
                // for example 29:00 when the base is 05:00.
                if (isRange)
                {
                    int hour = (1440 + startIndex) / 60;
                    int minute = (1440 + startIndex) % 60;
                    timeRanges.Add(new TimeRange(startTime, new Time(hour, minute)));
                }
                return timeRanges;
            }

            /// <summary>
            /// 時間帯走査リストに時間帯追加
            /// </summary>
            /// <param name="timeRange">時間帯</param>
            public void Add(TimeRange timeRange)
            {
                Time startTime = timeRange.StartTime;
                // Starts before the base time are clamped to index 0. Example with a base of
                // 05:00: a range from 09:00 with a Width of 120 marks indexes 240 to 359. The
                // start index plus Width must not exceed 1440, so a range has to end by the base
                // time plus 24 hours.
                int startIndex = Math.Max(startTime.Hour * 60 + startTime.Minute - this.startIndex, 0);
                int width = timeRange.Width;
                for (int i = 0; i < width; i++)
                {
                    flags[startIndex + i] = '1';
                }
            }
        }
    }
}
