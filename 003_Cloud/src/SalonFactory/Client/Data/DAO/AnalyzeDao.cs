/*
 * Reads sales-analysis figures for reports. These cover slip totals, counts per time range and per
 * age range, and charge summaries per employee, per menu and per customer. Each query method calls
 * InitializeParameter, adds its parameters with AddParameter, opens a reader with GetReader,
 * copies the rows into result objects and closes the reader. The time-range and age-range methods
 * build part of the select list as SQL text and pass it as the "?Fields" parameter. The
 * charge-summary methods set the shared receiveFieldList after their reader opens, so the
 * GetContains helpers read only the columns that query returns and give defaults for the rest.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using log4net;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    public sealed class AnalyzeDao : AbstractDaoBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Names of the columns the current query returns. GetContainsString, GetContainsInt and
        /// GetContainsLong read a column only when its name is in this list, or read any column
        /// while the list is still null. Each charge-summary method replaces the list after its
        /// reader opens, and the list keeps its value on the instance between calls. A method that
        /// returns early on a null reader therefore leaves the previous list in place.
        /// </summary>
        private IList<string> receiveFieldList;
        /// <summary>
        /// The constructor is private, so callers get instances only through Create.
        /// </summary>
        private AnalyzeDao() { }

        /// <summary>
        /// Each call gives a new instance with its own receiveFieldList, starting as null.
        /// </summary>
        public static AnalyzeDao Create()
        {
            return new AnalyzeDao();
        }

        /// <summary>
        /// Builds the slip report in two passes over the same query kind. The first pass sets
        /// isSlipMenu to true and sums per-menu price, count and discount into the goods side or
        /// the service side. The second pass sets isSlipMenu to false and fills slip totals,
        /// customer counts, spend per customer, reservation counts and business days. If either
        /// reader is null, the whole result is dropped and null is returned.
        /// </summary>
        public SlipReportAnalyze GetSlipReportAnalyze(DateRange dateRange, object employeeCode)
        {
            DateTime startDate = dateRange.Date1;
            DateTime endDate = dateRange.Date2;
            DRangeKind rangeKind = dateRange.RangeKind;

            SlipReportAnalyze result = new SlipReportAnalyze();

            // 予約取得
            InitializeParameter();
            AddParameter("isSlipMenu", true.ToString());
            AddParameter("StartDate", startDate);
            AddParameter("RangeKind", rangeKind.Kind);
            // A range with no end date is sent as an empty EndDate, and any other end date as
            // yyyy/MM/dd text. A null employee code is also sent as an empty string. StartDate is
            // passed here as a DateTime, not as text.
            AddParameter("EndDate", (endDate == SalonFactoryCommon.NULL_DATE) ? "" : endDate.ToString("yyyy/MM/dd"));
            AddParameter("EmployeeCode", (employeeCode == null) ? "" : employeeCode.ToString());
            IDataReader reader = GetReader(AnalyzeDaoKind.SLIP_REPORT);

            if (reader == null)
            {
                return null;
            }

            // Each row is one menu entry. Count, price and discount are read as integers and
            // widened to decimal.
            while (reader.Read())
            {
                SlipReportAnalyze.PriceResult priceResult = new SlipReportAnalyze.PriceResult();
                string menuKind = GetString(reader, "MenuKind");
                priceResult.Count = (decimal)GetInteger(reader, "Count");
                priceResult.Price = (decimal)GetInteger(reader, "Price");
                decimal discount = (decimal)GetInteger(reader, "Discount");

                // 伝票-商品
                if (menuKind == "GO")
                {
                    // A row with MenuKind "GO" is stored under its MenuKind on the goods side, and
                    // its price and count are added to the goods totals. For example, rows priced
                    // 1000 and 500 with counts 3 and 2 give a goods price of 1500 and a count of
                    // 5; prices are summed, not multiplied by count.
                    result.Slip.GoodsResultList.Add(menuKind, priceResult);
                    result.Slip.GoodsMenuDiscountTotal += discount;

                    result.Slip.GoodsResult.Price += priceResult.Price;
                    result.Slip.GoodsResult.Count += priceResult.Count;
                }
                // 伝票-施術
                else
                {
                    // Every other MenuKind is added to the service side in the same way.
                    result.Slip.ServiceResultList.Add(menuKind, priceResult);
                    result.Slip.ServiceMenuDiscountTotal += discount;

                    result.Slip.ServiceResult.Price += priceResult.Price;
                    result.Slip.ServiceResult.Count += priceResult.Count;
                }

            }

            // 利用状況取得。　以下伝票情報のみ取得。
            reader.Close();

            // 予約取得
            InitializeParameter();
            // The second pass uses the same filters but sets isSlipMenu to false, and its rows are
            // read for the slip-level SLP_, CUC_, CUP_ and RES_ columns.
            AddParameter("isSlipMenu", false.ToString());
            AddParameter("StartDate", startDate);
            AddParameter("RangeKind", rangeKind.Kind);
            AddParameter("EndDate", (endDate == SalonFactoryCommon.NULL_DATE) ? "" : endDate.ToString("yyyy/MM/dd"));
            AddParameter("EmployeeCode", (employeeCode == null) ? "" : employeeCode.ToString());
            reader = GetReader(AnalyzeDaoKind.SLIP_REPORT);

            if (reader == null)
            {
                return null;
            }

            while (reader.Read())
            {
                // 伝票情報
                result.Slip.CashTotal = (decimal)GetInteger(reader, "SLP_CashTotal");
                // Each row overwrites these fields instead of adding to them, so if the query
                // returns several rows, only the last row's values are kept.
                result.Slip.ServiceDiscountTotal = (decimal)GetInteger(reader, "SLP_MenuDiscountTotal");
                result.Slip.GoodsDiscountTotal = (decimal)GetInteger(reader, "SLP_GoodsDiscountTotal");
                result.Slip.DiscountTotal = (decimal)GetInteger(reader, "SLP_DiscountTotal");
                result.Slip.PointDiscountTotal = (decimal)GetInteger(reader, "SLP_PointDiscountTotal");
                result.Slip.TaxTotal = (decimal)GetInteger(reader, "SLP_TaxTotal");
                result.Slip.Total = (decimal)GetInteger(reader, "SLP_Total");

                // 来店予約情報(来店数は、予約管理の方で取り扱うため、後ろの方で予約情報としてセットする
                result.CustomerCount.MemberNewCount.Count = (decimal)GetInteger(reader, "CUC_MemberNewCount");
                result.CustomerCount.MemberAgainCount.Count = (decimal)GetInteger(reader, "CUC_MemberAgainCount");
                result.CustomerCount.MemberCount.Count = (decimal)GetInteger(reader, "CUC_MemberCount");

                result.CustomerCount.FreeNewCount.Count = (decimal)GetInteger(reader, "CUC_FreeNewCount");
                result.CustomerCount.FreeAgainCount.Count = (decimal)GetInteger(reader, "CUC_FreeAgainCount");

                result.CustomerCount.Total = (decimal)GetInteger(reader, "CUC_Total");

                // 客単価
                result.CustomerPurchase.Service = RoundKind.Round.ToRound((double)GetDecimal(reader, "CUP_Menu"));
                result.CustomerPurchase.Goods = RoundKind.Round.ToRound((double)GetDecimal(reader, "CUP_Goods"));
                result.CustomerPurchase.Total = RoundKind.Round.ToRound((double)GetDecimal(reader, "CUP_Total"));

                // 予約情報
                result.ReserveCount.Reserve = (decimal)GetInteger(reader, "RES_ReserveCount");
                result.ReserveCount.Cancel.Count = (decimal)GetInteger(reader, "RES_CancelCount");
                result.ReserveCount.Total = (decimal)GetInteger(reader, "RES_Total");

                // 営業日数を計算して格納(日付範囲が未指定の場合は、１日とする
                ScheduleLogic logic = ScheduleLogic.Create();
                // Loads one schedule per date from start to end and counts the dates whose
                // schedule is a virtual holiday group. This lookup runs again for every row of the
                // second pass.
                IDictionary<DateTime, OneDaySchedule> dateScheduleMap = logic.GetOneDayScheduleRange(startDate, endDate);

                int holidayCount = 0;
                foreach (DateTime date in dateScheduleMap.Keys)
                {
                    OneDaySchedule schedule = dateScheduleMap[date];
                    if (schedule.IsVirtualHolidayGroup())
                    {
                        holidayCount++;
                    }
                }

                // Business days are the day span minus the holiday count. For example, a start on
                // the 1st and an end on the 11th give a span of 10 days (the end day is not
                // counted), and 2 holiday dates leave 8. With no end date the span is taken as 1
                // before holidays are subtracted.
                result.BussinesDays = (decimal)((((endDate == SalonFactoryCommon.NULL_DATE) ? 1 : (endDate - startDate).Days) - holidayCount));

            }

            reader.Close();
            return result;
        }

        /// <summary>
        /// Counts slips per time range from a single result row. Each range becomes one SUM(CASE
        /// ...) column over SLP.InTime, named by the range's Key. The result maps a clone of each
        /// range to its count. The dictionary is empty when the query returns no row, and null is
        /// returned when no reader is opened.
        /// </summary>
        public IDictionary<AnalyzeRange, int> GetTimeZoneRangeAnalyze(DateRange dateRange, IList<AnalyzeRange> list, object employeeCode)
        {

            InitializeParameter();

            // 時間帯以外の項目生成
            string fieldSql = "";
            IList<string> fieldKeyList = new List<string>();
            foreach (var analyzeRange in list)
            {
                if (fieldSql != "")
                {
                    fieldSql += ", ";
                }
                string key = analyzeRange.Key;
                // With two ranges the text becomes "SUM(CASE WHEN SLP.InTime<cond1> THEN 1 ELSE 0
                // END) as <key1>, SUM(...) as <key2>", where each condition comes from
                // GetRangeKindConditionSql. Each Key is placed directly as a column alias, so it
                // must be valid as an SQL identifier.
                fieldSql += "SUM(CASE WHEN SLP.InTime" + analyzeRange.GetRangeKindConditionSql() + " THEN 1 ELSE 0 END) as " + key;

                fieldKeyList.Add(key);
            }

            // The generated column text goes in as the "?Fields" parameter. Unlike the slip
            // report, StartDate is sent here as yyyy/MM/dd text.
            AddParameter("?Fields", fieldSql);


            AddParameter("StartDate", dateRange.Date1.ToString("yyyy/MM/dd"));
            AddParameter("RangeKind", dateRange.RangeKind.Kind);
            AddParameter("EndDate", (DateUtil.IsNullDate(dateRange.Date2)) ? "" : dateRange.Date2.ToString("yyyy/MM/dd"));
            AddParameter("EmployeeCode", (employeeCode == null) ? "" : employeeCode.ToString());
            IDataReader reader = GetReader(AnalyzeDaoKind.TIME_ZONE_RANGE_REPORT);

            if (reader == null)
            {
                return null;
            }

            IDictionary<AnalyzeRange, int> result = new Dictionary<AnalyzeRange, int>();
            // Only the first row is read. Every range was added to fieldKeyList, so each range is
            // read by its own alias.
            if (reader.Read())
            {
                foreach (AnalyzeRange analyzeRange in list)
                {
                    if (fieldKeyList.Contains(analyzeRange.Key))
                    {
                        int analyzeValue = GetInteger(reader, analyzeRange.Key);
                        result.Add(analyzeRange.Clone(), analyzeValue);
                    }
                }
            }
            reader.Close();
            return result;
        }

        /// <summary>
        /// Age breakdown filtered by employee; a new Menu is passed as the menu filter.
        /// </summary>
        public IDictionary<AnalyzeRange, IDictionary<string, int>> GetAgeRangeAnalyze(DateRange dateRange, IList<AnalyzeRange> list, string employeeCode)
        {
            return GetAgeRangeAnalyze(dateRange, list, employeeCode, new Menu());
        }

        /// <summary>
        /// Age breakdown filtered by menu; an empty employee code is passed.
        /// </summary>
        public IDictionary<AnalyzeRange, IDictionary<string, int>> GetAgeRangeAnalyze(DateRange dateRange, IList<AnalyzeRange> list, Menu menu)
        {
            return GetAgeRangeAnalyze(dateRange, list, "", menu);
        }

        /// <summary>
        /// Builds one COUNT(CASE ...) column for each pair of age range and sex kind, then runs the
        /// age query with date, employee and menu filters. For each range it returns a map from sex
        /// kind to count. The caller's list is copied before an extra range is appended, so the
        /// list passed in is left unchanged.
        /// </summary>
        private IDictionary<AnalyzeRange, IDictionary<string, int>> GetAgeRangeAnalyze(DateRange dateRange, IList<AnalyzeRange> list, string employeeCode, Menu menu)
        {

            InitializeParameter();

            // 時間帯以外の項目生成
            string fieldSql = "";
            IList<string> fieldKeyList = new List<string>();

            // 出力の最後の列のために特殊なAnalyzeRangetを追加
            IList<AnalyzeRange> addedList = new List<AnalyzeRange>(list);
            // The extra range has kind "AG", sequence "U", NRangeKind "U" and StartValue -1. It is
            // appended last, so it forms the final group of columns and the final entry of the
            // result.
            AnalyzeRange r = new AnalyzeRange();
            r.AnalyzeRangeKind.Kind = "AG";
            r.Sequence = "U";
            r.StartValue = -1;
            r.NRangeKind.Kind = "U";
            addedList.Add(r);


            foreach (AnalyzeRange analyzeRange in addedList)
            {

                foreach (SexKind sex in SexKind.SexKinds)
                {
                    if (fieldSql != "")
                    {
                        fieldSql += ", ";
                    }
                    // The alias is the range Key followed by the sex kind code, one alias per
                    // pair. For example, three ranges plus the extra one, with two sex kinds, give
                    // eight COUNT columns.
                    string key = analyzeRange.Key + sex.Kind;
                    // When NRangeKind is under and StartValue is zero or more, the extra SLP.Age
                    // >= 0 test keeps negative ages out of the count. A negative StartValue, as on
                    // the appended range, leaves out that bound.
                    if (analyzeRange.NRangeKind.IsUnder())
                    {
                        if (analyzeRange.StartValue < 0)
                        {
                            fieldSql += "COUNT(CASE WHEN SLP.Age" + analyzeRange.GetRangeKindConditionSql() + " AND IFNULL(CST.SexKind, SLP.SexKind) = '" + sex.Kind + "' THEN 1 ELSE NULL END) as " + key;
                        }
                        else
                        {
                            fieldSql += "COUNT(CASE WHEN SLP.Age >= 0 AND SLP.Age" + analyzeRange.GetRangeKindConditionSql() + " AND IFNULL(CST.SexKind, SLP.SexKind) = '" + sex.Kind + "' THEN 1 ELSE NULL END) as " + key;
                        }
                    }
                    else
                    {
                        // In every branch the sex test uses IFNULL(CST.SexKind, SLP.SexKind), so
                        // the slip's sex kind is used where the customer's is NULL. COUNT ignores
                        // the NULL produced by ELSE, so only matching rows are counted.
                        fieldSql += "COUNT(CASE WHEN SLP.Age" + analyzeRange.GetRangeKindConditionSql() + " AND IFNULL(CST.SexKind, SLP.SexKind) = '" + sex.Kind + "' THEN 1 ELSE NULL END) as " + key;
                    }

                    fieldKeyList.Add(key);
                }
            }

            AddParameter("?Fields", fieldSql);


            AddParameter("StartDate", dateRange.Date1.ToString("yyyy/MM/dd"));
            AddParameter("RangeKind", dateRange.RangeKind.Kind);
            AddParameter("EndDate", (DateUtil.IsNullDate(dateRange.Date2)) ? "" : dateRange.Date2.ToString("yyyy/MM/dd"));
            AddParameter("EmployeeCode", (employeeCode == null) ? "" : employeeCode.ToString());
            AddParameter("MenuKind", menu.MenuKind.Kind);
            AddParameter("MenuCode", menu.MenuCode);

            IDataReader reader = GetReader(AnalyzeDaoKind.AGE_RANGE_REPORT);
            if (reader == null)
            {
                return null;
            }

            IDictionary<AnalyzeRange, IDictionary<string, int>> result = new Dictionary<AnalyzeRange, IDictionary<string, int>>();

            // Only the first row is read. Every range, including the appended one, gets an entry,
            // and each of its sex kinds is read by the alias built above.
            if (reader.Read())
            {
                foreach (AnalyzeRange analyzeRange in addedList)
                {
                    IDictionary<string, int> sexCountMap = new Dictionary<string, int>();
                    foreach (SexKind sex in SexKind.SexKinds)
                    {
                        string key = analyzeRange.Key + sex.Kind;
                        if (fieldKeyList.Contains(key))
                        {
                            int analyzeValue = GetInteger(reader, key);
                            sexCountMap.Add(sex.Kind, analyzeValue);
                        }
                    }
                    result.Add(analyzeRange.Clone(), sexCountMap);
                }
            }

            reader.Close();
            return result;
        }

        /// <summary>
        /// Main-charge totals per employee for one menu. Each row gives the employee code, both
        /// name parts, the total price and the main count. The dates come from the between range
        /// built from dateRange.
        /// </summary>
        public IList<EmployeeSlipChargeAnalyze> GetMainSlipChargeAnalyzeList(Menu menu, DateRange dateRange)
        {
            IList<EmployeeSlipChargeAnalyze> result = new List<EmployeeSlipChargeAnalyze>();

            InitializeParameter();
            AddParameter("?MenuKind", menu.MenuKind.Kind);
            AddParameter("?MenuCode", menu.MenuCode);

            DateRange r = dateRange.CreateBetweenDateRange();
            AddParameter("?StartDate", r.Date1);
            AddParameter("?EndDate", r.Date2);

            IDataReader reader = GetReader("ECAS000001");
            if (reader == null)
            {
                return null;
            }

            // Limits the GetContains helpers to this query's columns, so ChargeCode stays an empty
            // string and ServiceCount stays 0.
            receiveFieldList = new List<string>(new string[] { 
                "EmployeeCode",
                "NameS", 
                "NameF", 
                "TotalPrice", 
                "MainCount" 
            });

            while (reader.Read())
            {
                result.Add(GetEmployeeSlipChargeAnalyze(reader));
            }

            reader.Close();
            return result;
        }

        // 戻り値：　IDictionaryのKeyは担当者コード。
        public IDictionary<string, IList<EmployeeSlipChargeAnalyze>> GetServiceSlipChargeAnalyzeList(Menu menu, DateRange dateRange)
        {
            // Groups service-charge rows for one menu by employee code.
            IDictionary<string, IList<EmployeeSlipChargeAnalyze>> result = new Dictionary<string, IList<EmployeeSlipChargeAnalyze>>();

            InitializeParameter();
            AddParameter("?MenuKind", menu.MenuKind.Kind);
            AddParameter("?MenuCode", menu.MenuCode);
            DateRange r = dateRange.CreateBetweenDateRange();
            AddParameter("?StartDate", r.Date1);
            AddParameter("?EndDate", r.Date2);

            IDataReader reader = GetReader("ECAS000002");
            if (reader == null)
            {
                return null;
            }

            // 該当するカラムだけを設定するように指定
            receiveFieldList = new List<string>(new string[] { 
                "EmployeeCode",
                "ChargeCode", 
                "ServiceCount" 
            });

            while (reader.Read())
            {
                EmployeeSlipChargeAnalyze employeeSlipChargeAnalyze = GetEmployeeSlipChargeAnalyze(reader);
                string employeeCode = employeeSlipChargeAnalyze.EmployeeCode;
                // The first row for an employee creates that employee's list and later rows are
                // appended to it, so each list keeps reader order. Name parts stay empty, and
                // price and main count stay 0, because those columns are not in the list.
                if (!result.ContainsKey(employeeCode))
                {
                    result.Add(employeeCode, new List<EmployeeSlipChargeAnalyze>());
                }
                result[employeeCode].Add(employeeSlipChargeAnalyze);
            }

            reader.Close();
            return result;
        }

        /// <summary>
        /// Copies one row into an EmployeeSlipChargeAnalyze through the GetContains helpers, so one
        /// mapping serves both the main and the service queries. A column outside receiveFieldList
        /// gives an empty or zero value.
        /// </summary>
        private EmployeeSlipChargeAnalyze GetEmployeeSlipChargeAnalyze(IDataReader reader)
        {
            EmployeeSlipChargeAnalyze result = new EmployeeSlipChargeAnalyze();
            result.EmployeeCode = GetContainsString(reader, "EmployeeCode");
            result.EmployeeName.Surname = GetContainsString(reader, "NameS");
            result.EmployeeName.Firstname = GetContainsString(reader, "NameF");
            // TotalPrice is parsed as a 64-bit integer and then widened to decimal.
            result.TotalPrice = (decimal)GetContainsLong(reader, "TotalPrice");
            result.MainCount = GetContainsInt(reader, "MainCount");

            result.ChargeCode = GetContainsString(reader, "ChargeCode");
            result.ServiceCount = GetContainsInt(reader, "ServiceCount");

            return result;
        }

        /// <summary>
        /// Returns the column as a string when receiveFieldList is null or contains the key, and an
        /// empty string otherwise, so a column the query does not return is never looked up.
        /// </summary>
        private string GetContainsString(IDataReader reader, string key)
        {
            if (receiveFieldList == null || receiveFieldList.Contains(key))
            {
                return GetString(reader, key);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the same filter as GetContainsString. The text is parsed with Convert.ToInt32,
        /// which throws on non-numeric text or on values beyond the int range. A column outside the
        /// list gives 0.
        /// </summary>
        private int GetContainsInt(IDataReader reader, string key)
        {
            if (receiveFieldList == null || receiveFieldList.Contains(key))
            {
                return Convert.ToInt32(GetString(reader, key));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Works like GetContainsInt but parses to long, so totals above the int range still fit. A
        /// column outside the list gives 0.
        /// </summary>
        private long GetContainsLong(IDataReader reader, string key)
        {
            if (receiveFieldList == null || receiveFieldList.Contains(key))
            {
                return Convert.ToInt64(GetString(reader, key));
            }
            else
            {
                return 0;
            }
        }

        //
        // メニュー毎の施術・施術追加の集計情報
        //
        public IList<MenuSlipChargeAnalyze> GetMainSlipChargeAnalyzeList(Employee employee, DateRange dateRange)
        {

            // Main-charge totals per menu for one employee. Each row gives the menu kind, menu
            // code, total price and main count. ChargeCode and ServiceCount stay empty and 0
            // because they are outside this query's list.
            IList<MenuSlipChargeAnalyze> result = new List<MenuSlipChargeAnalyze>();

            InitializeParameter();
            AddParameter("?EmployeeCode", employee.EmployeeCode);

            DateRange r = dateRange.CreateBetweenDateRange();
            AddParameter("?StartDate", r.Date1);
            AddParameter("?EndDate", r.Date2);

            IDataReader reader = GetReader("MCAS000001");
            if (reader == null)
            {
                return null;
            }

            receiveFieldList = new List<string>(new string[] { 
                "MenuKind",
                "MenuCode", 
                "TotalPrice",
                "MainCount" 
            });

            while (reader.Read())
            {
                result.Add(GetMenuSlipChargeAnalyze(reader));
            }

            reader.Close();
            return result;
        }

        // 戻り値：　IDictionaryのKeyはMenuKind＋MenuCode
        public IDictionary<string, IList<MenuSlipChargeAnalyze>> GetServiceSlipChargeAnalyzeList(Employee employee, DateRange dateRange)
        {

            // Groups the employee's service-charge rows by MenuSlipChargeAnalyze.Key. Rows with
            // equal keys share one list, kept in reader order.
            IDictionary<string, IList<MenuSlipChargeAnalyze>> result = new Dictionary<string, IList<MenuSlipChargeAnalyze>>();

            InitializeParameter();
            AddParameter("?EmployeeCode", employee.EmployeeCode);
            DateRange r = dateRange.CreateBetweenDateRange();
            AddParameter("?StartDate", r.Date1);
            AddParameter("?EndDate", r.Date2);

            IDataReader reader = GetReader("MCAS000002");
            if (reader == null)
            {
                return null;
            }

            // 該当するカラムだけを設定するように指定
            receiveFieldList = new List<string>(new string[] { 
                "MenuKind",
                "MenuCode",
                "ChargeCode", 
                "ServiceCount" 
            });

            while (reader.Read())
            {
                MenuSlipChargeAnalyze menuSlipChargeAnalyze = GetMenuSlipChargeAnalyze(reader);
                string key = menuSlipChargeAnalyze.Key;
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new List<MenuSlipChargeAnalyze>());
                }
                result[key].Add(menuSlipChargeAnalyze);
            }

            reader.Close();
            return result;
        }


        /// <summary>
        /// Row mapping shared by both per-menu queries. As with the employee mapping, a column
        /// outside receiveFieldList gives an empty or zero value.
        /// </summary>
        private MenuSlipChargeAnalyze GetMenuSlipChargeAnalyze(IDataReader reader)
        {
            MenuSlipChargeAnalyze result = new MenuSlipChargeAnalyze();

            result.MenuKind = GetContainsString(reader, "MenuKind");
            result.MenuCode = GetContainsString(reader, "MenuCode");
            result.TotalPrice = (decimal)GetContainsLong(reader, "TotalPrice");
            result.MainCount = GetContainsInt(reader, "MainCount");

            result.ChargeCode = GetContainsString(reader, "ChargeCode");
            result.ServiceCount = GetContainsInt(reader, "ServiceCount");

            return result;
        }

        //
        // 会員担当者毎の主担当集計情報
        //

        public IList<CustomerSlipChargeAnalyze> GetCustomerMainSlipChargeAnalyzeList(Employee employee, DateRange dateRange)
        {

            // Main-charge figures per customer for one employee. Each row gives the customer and
            // member codes, both name parts, the total price, the main count, the coming count and
            // the coming interval.
            IList<CustomerSlipChargeAnalyze> result = new List<CustomerSlipChargeAnalyze>();

            InitializeParameter();
            AddParameter("?EmployeeCode", employee.EmployeeCode);

            DateRange r = dateRange.CreateBetweenDateRange();
            AddParameter("?StartDate", r.Date1);
            AddParameter("?EndDate", r.Date2);

            IDataReader reader = GetReader("CCAS000001");

            if (reader == null)
            {
                return null;
            }

            // 該当するカラムだけを設定するように指定
            receiveFieldList = new List<string>(new string[] { 
                "CustomerCode",
                "MemberCode",
                "NameS", 
                "NameF",
                "TotalPrice",
                "MainCount",
                "ComingCount",
                "ComingInterval" 
            });

            while (reader.Read())
            {
                result.Add(GetCustomerSlipChargeAnalyze(reader));
            }

            reader.Close();
            return result;
        }

        /// <summary>
        /// Maps one customer row. ComingInterval is parsed as an int, like the counts.
        /// </summary>
        private CustomerSlipChargeAnalyze GetCustomerSlipChargeAnalyze(IDataReader reader)
        {
            CustomerSlipChargeAnalyze result = new CustomerSlipChargeAnalyze();
            result.CustomerCode = GetContainsString(reader, "CustomerCode");
            result.MemberCode = GetContainsString(reader, "MemberCode");
            result.CustomerName.Surname = GetContainsString(reader, "NameS");
            result.CustomerName.Firstname = GetContainsString(reader, "NameF");
            result.TotalPrice = (decimal)GetContainsLong(reader, "TotalPrice");
            result.MainCount = GetContainsInt(reader, "MainCount");

            result.ComingCount = GetContainsInt(reader, "ComingCount");
            result.ComingInterval = GetContainsInt(reader, "ComingInterval");
            return result;
        }


        /// <summary>
        /// 担当者の集計情報を取得
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public TotalSlipChargeAnalyze GetTotalSlipChargeAnalyze(Employee employee)
        {
            // Reads the employee's overall figures. If the query returns no row, a new empty
            // TotalSlipChargeAnalyze is returned. If it returns several rows, each replaces the
            // previous one and only the last is kept. A null reader gives null.
            InitializeParameter();
            AddParameter("?EmployeeCode", employee.EmployeeCode);

            IDataReader reader = GetReader("TCAS000001");

            if (reader == null)
            {
                return null;
            }

            TotalSlipChargeAnalyze result = new TotalSlipChargeAnalyze();

            while (reader.Read())
            {
                result = GetTotalSlipChargeAnalyze(reader);
            }

            reader.Close();
            return result;
        }

        /// <summary>
        /// Reads every column directly with GetString and GetDateTime, not through
        /// receiveFieldList, so the query must return all six columns. The counts and the price are
        /// parsed from text with Convert, which throws on non-numeric text.
        /// </summary>
        private TotalSlipChargeAnalyze GetTotalSlipChargeAnalyze(IDataReader reader)
        {
            TotalSlipChargeAnalyze result = new TotalSlipChargeAnalyze();

            result.EmployeeCode = GetString(reader, "EmployeeCode");
            result.FirstDate = GetDateTime(reader, "FirstDate");
            result.LastDate = GetDateTime(reader, "LastDate");
            result.NetCustomerCount = Convert.ToInt32(GetString(reader, "NetCustomerCount"));
            result.TotalCustomerCount = Convert.ToInt32(GetString(reader, "TotalCustomerCount"));
            result.TotalPrice = (decimal)Convert.ToInt64(GetString(reader, "TotalPrice"));

            return result;
        }

    }
}
