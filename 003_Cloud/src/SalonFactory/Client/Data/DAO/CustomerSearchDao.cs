/*
 * Reads, saves and removes stored customer search conditions, one row per condition, through the
 * statement helpers inherited from AbstractDaoBase. Each method that touches the database first
 * calls InitializeParameter, then binds named "?" parameters with AddParameter, and then runs a
 * statement chosen by its code. GetDto is the one mapping from a result row to a CustomerSearch,
 * and GetCustomerSearchList uses it for every row. Insert sends the same set of columns in the
 * other direction, so a column added to one side must also be added to the other. Insert and
 * Update both give the object a new RowID from GetNewRowID before the statement runs, and
 * GetNewConditionNumber supplies the number for a new condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using log4net;
using System.Reflection;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 顧客検索DAOクラス
    /// </summary>
    public sealed class CustomerSearchDao : AbstractDaoBase
    {
        /// <summary>
        /// ログオブジェクト
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(
            MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタです。
        /// インスタンスはCreateで取得するのでprivateになっています。
        /// </summary>
        private CustomerSearchDao(){}

        /// <summary>
        /// オブジェクトのインスタンスを取得します。
        /// </summary>
        /// <returns>顧客検索DAO</returns>
        public static CustomerSearchDao Create()
        {
            // Each call builds a new instance, and because the constructor is private this is the
            // only way to get one from outside the class.
            return new CustomerSearchDao();
        }

        /// <summary>
        /// DBから取得した一行分の値を顧客検索に変換します。
        /// </summary>
        /// <param name="reader">DBからの取得値</param>
        /// <returns>顧客検索</returns>
        public CustomerSearch GetDto(IDataReader reader)
        {
            // Sub-objects such as KanaName, BirthDateRange and Mail are written into rather than
            // replaced, so a new CustomerSearch must already hold them; if one of them is null, a
            // NullReferenceException is thrown here.
            CustomerSearch entity = new CustomerSearch();
            // Integer columns are read as strings and then converted: Convert.ToInt32 turns a null
            // string into 0, but an empty or non-numeric string such as "abc" throws
            // FormatException.
            entity.ConditionNumber = Convert.ToInt32(GetString(reader, "ConditionNumber"));
            entity.ConditionName = GetString(reader, "ConditionName");
            entity.ConditionRemark = GetString(reader, "ConditionRemark");
            // Each kind is kept as the raw string in the Kind property of its wrapper, with no
            // check against allowed values at this point.
            entity.CustomerRegKindEx.Kind = GetString(reader, "CustomerRegKind");
            entity.MemberCode = GetString(reader, "MemberCode");
            entity.CustomerCode = GetString(reader, "CustomerCode");
            entity.KanaName.Surname = GetString(reader, "KanaNameS");
            entity.KanaName.Firstname = GetString(reader, "KanaNameF");
            entity.Name.Surname = GetString(reader, "NameS");
            entity.Name.Firstname = GetString(reader, "NameF");
            // Columns whose names end in List are copied as single strings, with whatever
            // separators they contain, and are not split here.
            entity.SexKindList = GetString(reader, "SexKindList");
            entity.BirthDateRange.RangeKind.Kind = GetString(reader, "BirthDateRangeKind");
            // Columns ending in S fill MultiDate1 and those ending in E fill MultiDate2, the same
            // pairing Insert uses, and each side keeps its year, month, day and kind separately.
            entity.BirthDateRange.MultiDate1.Year = Convert.ToInt32(GetString(reader, "BirthYearS"));
            entity.BirthDateRange.MultiDate1.Month = Convert.ToInt32(GetString(reader, "BirthMonthS"));
            entity.BirthDateRange.MultiDate1.Day = Convert.ToInt32(GetString(reader, "BirthDayS"));
            entity.BirthDateRange.MultiDate1.Kind.Kind = GetString(reader, "BirthKindS");
            entity.BirthDateRange.MultiDate2.Year = Convert.ToInt32(GetString(reader, "BirthYearE"));
            entity.BirthDateRange.MultiDate2.Month = Convert.ToInt32(GetString(reader, "BirthMonthE"));
            entity.BirthDateRange.MultiDate2.Day = Convert.ToInt32(GetString(reader, "BirthDayE"));
            entity.BirthDateRange.MultiDate2.Kind.Kind = GetString(reader, "BirthKindE");
            entity.Tel = GetString(reader, "Tel");
            entity.Cellular = GetString(reader, "Cellular");
            entity.Mail.User = GetString(reader, "EmailUser");
            entity.Mail.Domain = GetString(reader, "EmailServer");
            entity.DMMailKindEx.Kind = GetString(reader, "DMEmailKind");
            entity.DMPostKindEx.Kind = GetString(reader, "DMPostKind");
            entity.IntroducerKanaName.Surname = GetString(reader, "IntroducerKanaNameS");
            entity.IntroducerKanaName.Firstname = GetString(reader, "IntroducerKanaNameF");
            entity.AddressNumber.High = GetString(reader, "AddressNumberH");
            entity.AddressNumber.Low = GetString(reader, "AddressNumberL");
            entity.AddressKindList = GetString(reader, "AddressKindList");
            entity.AddressName1 = GetString(reader, "AddressName1");
            entity.AddressName2 = GetString(reader, "AddressName2");
            entity.AddressName3 = GetString(reader, "AddressName3");
            entity.AddressName4 = GetString(reader, "AddressName4");
            entity.AgeCodeList = GetString(reader, "AgeCodeList");
            entity.WorkCodeList = GetString(reader, "WorkCodeList");
            entity.MarriageCodeList = GetString(reader, "MarriageCodeList");
            entity.HobbyCodeList = GetString(reader, "HobbyCodeList");
            entity.PersonalityCodeList = GetString(reader, "PersonalityCodeList");
            entity.MotiveCodeList = GetString(reader, "MotiveCodeList");
            entity.Free1CodeList = GetString(reader, "Free1CodeList");
            entity.Free2CodeList = GetString(reader, "Free2CodeList");
            entity.Free3CodeList = GetString(reader, "Free3CodeList");
            entity.Free4CodeList = GetString(reader, "Free4CodeList");
            entity.Free5CodeList = GetString(reader, "Free5CodeList");
            entity.ChargeCodeList = GetString(reader, "ChargeCodeList");
            entity.FirstInDateRange.RangeKind.Kind = GetString(reader, "FirstInDateRangeKind");
            // Dates come through GetDateTime instead of a string conversion, which matches Insert,
            // where these range dates are bound as values without calling ToString.
            entity.FirstInDateRange.Date1 = GetDateTime(reader, "FirstInDateS");
            entity.FirstInDateRange.Date2 = GetDateTime(reader, "FirstInDateE");
            entity.LastInDateRange.RangeKind.Kind = GetString(reader, "LastInDateRangeKind");
            entity.LastInDateRange.Date1 = GetDateTime(reader, "LastInDateS");
            entity.LastInDateRange.Date2 = GetDateTime(reader, "LastInDateE");
            entity.InstateCountRange.RangeKind.Kind = GetString(reader, "InstateCountRangeKind");
            // Count and price bounds are parsed as Int32 and then cast to decimal, so a stored
            // "15" becomes 15m, while a stored "15.5" throws FormatException.
            entity.InstateCountRange.Numeric1 = (decimal)Convert.ToInt32(GetString(reader, "InstateCountS"));
            entity.InstateCountRange.Numeric2 = (decimal)Convert.ToInt32(GetString(reader, "InstateCountE"));
            entity.TotalPriceRange.RangeKind.Kind = GetString(reader, "TotalPriceRangeKind");
            entity.TotalPriceRange.Numeric1 = (decimal)Convert.ToInt32(GetString(reader, "TotalPriceS"));
            entity.TotalPriceRange.Numeric2 = (decimal)Convert.ToInt32(GetString(reader, "TotalPriceE"));
            entity.ActiveKindEx.Kind = GetString(reader, "ActiveKind");
            entity.AttentionKindEx.Kind = GetString(reader, "AttentionKind");
            entity.Remark = GetString(reader, "Remark");
            entity.BirthMonthList = GetString(reader, "BirthMonthList");
            entity.ShichigosanYear = Convert.ToInt32(GetString(reader, "ShichigosanYear"));
            entity.JusanmairiYear = Convert.ToInt32(GetString(reader, "JusanmairiYear"));
            entity.ComingOfAgeYear = Convert.ToInt32(GetString(reader, "ComingOfAgeYear"));
            entity.EntranceGradeList = GetString(reader, "EntranceGradeList");
            entity.EntranceYear = Convert.ToInt32(GetString(reader, "EntranceYear"));
            entity.GraduationGradeList = GetString(reader, "GraduationGradeList");
            entity.GraduationYear = Convert.ToInt32(GetString(reader, "GraduationYear"));
            entity.TermDateRange.RangeKind.Kind = GetString(reader, "TermDateRangeKind");
            entity.TermDateRange.Date1 = GetDateTime(reader, "TermDateS");
            entity.TermDateRange.Date2 = GetDateTime(reader, "TermDateE");
            entity.TermReserveCountRange.RangeKind.Kind = GetString(reader, "TermReserveCountRangeKind");
            entity.TermReserveCountRange.Numeric1 = (decimal)Convert.ToInt32(GetString(reader, "TermReserveCountS"));
            entity.TermReserveCountRange.Numeric2 = (decimal)Convert.ToInt32(GetString(reader, "TermReserveCountE"));
            entity.TermInstateCountRange.RangeKind.Kind = GetString(reader, "TermInstateCountRangeKind");
            entity.TermInstateCountRange.Numeric1 = (decimal)Convert.ToInt32(GetString(reader, "TermInstateCountS"));
            entity.TermInstateCountRange.Numeric2 = (decimal)Convert.ToInt32(GetString(reader, "TermInstateCountE"));
            entity.TermAveragePriceRange.RangeKind.Kind = GetString(reader, "TermAveragePriceRangeKind");
            // Only the average-price bounds use Convert.ToDecimal, so they alone may hold a
            // fraction; "1500.5" becomes 1500.5m when parsed with the current culture.
            entity.TermAveragePriceRange.Numeric1 = Convert.ToDecimal(GetString(reader, "TermAveragePriceS"));
            entity.TermAveragePriceRange.Numeric2 = Convert.ToDecimal(GetString(reader, "TermAveragePriceE"));
            entity.TermTotalPriceRange.RangeKind.Kind = GetString(reader, "TermTotalPriceRangeKind");
            entity.TermTotalPriceRange.Numeric1 = (decimal)Convert.ToInt32(GetString(reader, "TermTotalPriceS"));
            entity.TermTotalPriceRange.Numeric2 = (decimal)Convert.ToInt32(GetString(reader, "TermTotalPriceE"));
            entity.TermDMKindList = GetString(reader, "TermDMKindList");
            entity.TermMenuList = GetString(reader, "TermMenuList");
            entity.TermMainChargeList = GetString(reader, "TermMainChargeList");
            // Insert writes only the date part of this value, so a time of day set before saving
            // is not stored.
            entity.RegisterDateTime = GetDateTime(reader, "RegisterDateTime");
            // The RowID is kept exactly as read so that Update and Delete can send it back
            // together with the condition number.
            entity.RowID = GetString(reader, "RowID");

            return entity;
        }

        /// <summary>
        /// 顧客検索を取得します。
        /// </summary>
        /// <returns>Listに格納された一行ずつの情報</returns>
        public IList<CustomerSearch> GetCustomerSearchList()
        {
            // The list exists before the query runs, so a query that returns a reader with no rows
            // produces an empty list rather than null.
            IList<CustomerSearch> customerSearchList = new List<CustomerSearch>();
            InitializeParameter();

            // No parameters are added between InitializeParameter and this call, so the statement
            // is run with none bound by this method.
            IDataReader customerSearchReader = GetReader("CSSS032501");
            // A null reader gives null instead of an empty list, so callers must tell the two
            // apart: an empty list means the query ran and no rows came back.
            if (customerSearchReader == null)
            {
                // DBから値が取ってこれなかったら、nullを返す
                return null;
            }

            // Rows are added in the order the reader returns them, and this method does no sorting
            // of its own.
            while(customerSearchReader.Read())
            {
                // GetDto reads from the reader's current row, so it has to be called inside the
                // loop after each successful Read.
                customerSearchList.Add(GetDto(customerSearchReader));
            }

            // The reader is closed only after every row has been mapped, because mapping needs the
            // reader to still be open.
            customerSearchReader.Close();

            return customerSearchList;
        }

        /// <summary>
        /// 顧客検索をInsertします
        /// </summary>
        /// <param name="customerSearch">InsertしたいDTO</param>
        /// <returns>Insert行数</returns>
        public int Insert(CustomerSearch customerSearch)
        {
            // Both the delete and the insert are queued with TransactionAdd, and nothing is sent
            // until TransactionExecute at the end, so saving a condition replaces the row that
            // matches its number and RowID.
            InitializeParameter();
            AddParameter("?ConditionNumber", customerSearch.ConditionNumber.ToString());
            // The current RowID is bound for the delete before GetNewRowID overwrites it below; if
            // these steps were swapped, the delete would get the new id instead of the stored one.
            AddParameter("?RowID", customerSearch.RowID);
            TransactionAdd("CSSD032501"); // 削除sql文を投げる

            // Parameters are reset between the two statements so that the insert gets its own set,
            // which is why ConditionNumber is added a second time.
            InitializeParameter();
            // The new RowID is written back onto the caller's object before anything runs, so the
            // caller sees the new value even if the transaction later fails.
            customerSearch.RowID = GetNewRowID();
            AddParameter("?NewRowID", customerSearch.RowID);
            AddParameter("?ConditionNumber", customerSearch.ConditionNumber.ToString());
            AddParameter("?ConditionName", customerSearch.ConditionName);
            AddParameter("?ConditionRemark", customerSearch.ConditionRemark);
            AddParameter("?CustomerRegKind", customerSearch.CustomerRegKindEx.Kind);
            AddParameter("?MemberCode", customerSearch.MemberCode);
            AddParameter("?CustomerCode", customerSearch.CustomerCode);
            AddParameter("?KanaNameS", customerSearch.KanaName.Surname);
            AddParameter("?KanaNameF", customerSearch.KanaName.Firstname);
            AddParameter("?NameS", customerSearch.Name.Surname);
            AddParameter("?NameF", customerSearch.Name.Firstname);
            AddParameter("?SexKindList", customerSearch.SexKindList);
            AddParameter("?BirthDateRangeKind", customerSearch.BirthDateRange.RangeKind.Kind);
            // Integer parts are sent as text through ToString, the form GetDto parses back with
            // Convert.ToInt32; a 0 goes out as "0".
            AddParameter("?BirthYearS", customerSearch.BirthDateRange.MultiDate1.Year.ToString());
            AddParameter("?BirthMonthS", customerSearch.BirthDateRange.MultiDate1.Month.ToString());
            AddParameter("?BirthDayS", customerSearch.BirthDateRange.MultiDate1.Day.ToString());
            AddParameter("?BirthKindS", customerSearch.BirthDateRange.MultiDate1.Kind.Kind);
            AddParameter("?BirthYearE", customerSearch.BirthDateRange.MultiDate2.Year.ToString());
            AddParameter("?BirthMonthE", customerSearch.BirthDateRange.MultiDate2.Month.ToString());
            AddParameter("?BirthDayE", customerSearch.BirthDateRange.MultiDate2.Day.ToString());
            AddParameter("?BirthKindE", customerSearch.BirthDateRange.MultiDate2.Kind.Kind);
            AddParameter("?Tel", customerSearch.Tel);
            AddParameter("?Cellular", customerSearch.Cellular);
            AddParameter("?EmailUser", customerSearch.Mail.User);
            AddParameter("?EmailServer", customerSearch.Mail.Domain);
            AddParameter("?DMEmailKind", customerSearch.DMMailKindEx.Kind);
            AddParameter("?DMPostKind", customerSearch.DMPostKindEx.Kind);
            AddParameter("?IntroducerKanaNameS", customerSearch.IntroducerKanaName.Surname);
            AddParameter("?IntroducerKanaNameF", customerSearch.IntroducerKanaName.Firstname);
            AddParameter("?AddressNumberH", customerSearch.AddressNumber.High);
            AddParameter("?AddressNumberL", customerSearch.AddressNumber.Low);
            AddParameter("?AddressKindList", customerSearch.AddressKindList);
            AddParameter("?AddressName1", customerSearch.AddressName1);
            AddParameter("?AddressName2", customerSearch.AddressName2);
            AddParameter("?AddressName3", customerSearch.AddressName3);
            AddParameter("?AddressName4", customerSearch.AddressName4);
            AddParameter("?AgeCodeList", customerSearch.AgeCodeList);
            AddParameter("?WorkCodeList", customerSearch.WorkCodeList);
            AddParameter("?MarriageCodeList", customerSearch.MarriageCodeList);
            AddParameter("?HobbyCodeList", customerSearch.HobbyCodeList);
            AddParameter("?PersonalityCodeList", customerSearch.PersonalityCodeList);
            AddParameter("?MotiveCodeList", customerSearch.MotiveCodeList);
            AddParameter("?Free1CodeList", customerSearch.Free1CodeList);
            AddParameter("?Free2CodeList", customerSearch.Free2CodeList);
            AddParameter("?Free3CodeList", customerSearch.Free3CodeList);
            AddParameter("?Free4CodeList", customerSearch.Free4CodeList);
            AddParameter("?Free5CodeList", customerSearch.Free5CodeList);
            AddParameter("?ChargeCodeList", customerSearch.ChargeCodeList);
            AddParameter("?FirstInDateRangeKind", customerSearch.FirstInDateRange.RangeKind.Kind);
            // Range dates are passed as DateTime values rather than text, unlike RegisterDateTime,
            // which is formatted below.
            AddParameter("?FirstInDateS", customerSearch.FirstInDateRange.Date1);
            AddParameter("?FirstInDateE", customerSearch.FirstInDateRange.Date2);
            AddParameter("?LastInDateRangeKind", customerSearch.LastInDateRange.RangeKind.Kind);
            AddParameter("?LastInDateS", customerSearch.LastInDateRange.Date1);
            AddParameter("?LastInDateE", customerSearch.LastInDateRange.Date2);
            AddParameter("?InstateCountRangeKind", customerSearch.InstateCountRange.RangeKind.Kind);
            // Decimal bounds are written with ToString, for example 1200m gives "1200". GetDto
            // later parses them back with Convert.ToInt32, the average price with Convert.ToDecimal.
            AddParameter("?InstateCountS", customerSearch.InstateCountRange.Numeric1.ToString());
            AddParameter("?InstateCountE", customerSearch.InstateCountRange.Numeric2.ToString());
            AddParameter("?TotalPriceRangeKind", customerSearch.TotalPriceRange.RangeKind.Kind);
            AddParameter("?TotalPriceS", customerSearch.TotalPriceRange.Numeric1.ToString());
            AddParameter("?TotalPriceE", customerSearch.TotalPriceRange.Numeric2.ToString());
            AddParameter("?ActiveKind", customerSearch.ActiveKindEx.Kind);
            AddParameter("?AttentionKind", customerSearch.AttentionKindEx.Kind);
            AddParameter("?Remark", customerSearch.Remark);
            AddParameter("?BirthMonthList", customerSearch.BirthMonthList);
            // These years are sent as whole-number text and read back with Convert.ToInt32, so
            // only integers round-trip.
            AddParameter("?ShichigosanYear", customerSearch.ShichigosanYear.ToString());
            AddParameter("?JusanmairiYear", customerSearch.JusanmairiYear.ToString());
            AddParameter("?ComingOfAgeYear", customerSearch.ComingOfAgeYear.ToString());
            AddParameter("?EntranceYear", customerSearch.EntranceYear.ToString());
            AddParameter("?EntranceGradeList", customerSearch.EntranceGradeList);
            AddParameter("?GraduationYear", customerSearch.GraduationYear.ToString());
            AddParameter("?GraduationGradeList", customerSearch.GraduationGradeList);
            AddParameter("?TermDateRangeKind", customerSearch.TermDateRange.RangeKind.Kind);
            AddParameter("?TermDateS", customerSearch.TermDateRange.Date1);
            AddParameter("?TermDateE", customerSearch.TermDateRange.Date2);
            AddParameter("?TermReserveCountRangeKind", customerSearch.TermReserveCountRange.RangeKind.Kind);
            AddParameter("?TermReserveCountS", customerSearch.TermReserveCountRange.Numeric1.ToString());
            AddParameter("?TermReserveCountE", customerSearch.TermReserveCountRange.Numeric2.ToString());
            AddParameter("?TermInstateCountRangeKind", customerSearch.TermInstateCountRange.RangeKind.Kind);
            AddParameter("?TermInstateCountS", customerSearch.TermInstateCountRange.Numeric1.ToString());
            AddParameter("?TermInstateCountE", customerSearch.TermInstateCountRange.Numeric2.ToString());
            AddParameter("?TermAveragePriceRangeKind", customerSearch.TermAveragePriceRange.RangeKind.Kind);
            // Decimal ToString uses the current culture, so under a culture with a comma separator
            // 1500.5m is sent as "1500,5". The Convert.ToDecimal call in GetDto also uses the
            // current culture, so both sides must run under the same one.
            AddParameter("?TermAveragePriceS", customerSearch.TermAveragePriceRange.Numeric1.ToString());
            AddParameter("?TermAveragePriceE", customerSearch.TermAveragePriceRange.Numeric2.ToString());
            AddParameter("?TermTotalPriceRangeKind", customerSearch.TermTotalPriceRange.RangeKind.Kind);
            AddParameter("?TermTotalPriceS", customerSearch.TermTotalPriceRange.Numeric1.ToString());
            AddParameter("?TermTotalPriceE", customerSearch.TermTotalPriceRange.Numeric2.ToString());
            AddParameter("?TermDMKindList", customerSearch.TermDMKindList);
            AddParameter("?TermMenuList", customerSearch.TermMenuList);
            AddParameter("?TermMainChargeList", customerSearch.TermMainChargeList);
            // Only the date is written, and "/" in a custom format is replaced by the current
            // culture's date separator, so the text sent can differ between machines.
            AddParameter("?RegisterDateTime", customerSearch.RegisterDateTime.ToString("yyyy/MM/dd"));
            TransactionAdd("CSSI032501", 1); // 登録sql文を投げる
            // Runs the queued statements in the order they were added, first the delete and then
            // the insert, and returns the result of TransactionExecute unchanged.
            return TransactionExecute(); 
        }

        /// <summary>
        /// 顧客検索をUpdateします。
        /// </summary>
        /// <param name="customerSearch">顧客検索</param>
        /// <returns>更新行数</returns>
        public int Update(CustomerSearch customerSearch)
        {
            // Only the name and remark of an existing condition are sent, so the search criteria
            // are written only by Insert.
            InitializeParameter();
            AddParameter("?ConditionNumber", customerSearch.ConditionNumber.ToString());
            // The old RowID is bound before the object gets a new one, so the statement receives
            // both the old value as ?RowID and the new value as ?NewRowID.
            AddParameter("?RowID", customerSearch.RowID);
            // As in Insert, the caller's object holds the new RowID from this point on, whether or
            // not the update succeeds.
            customerSearch.RowID = GetNewRowID();
            AddParameter("?NewRowID", customerSearch.RowID);
            AddParameter("?ConditionName", customerSearch.ConditionName);
            AddParameter("?ConditionRemark", customerSearch.ConditionRemark);
            return ExecuteUpdate("CSSU032501", 1);
        }

        /// <summary>
        /// 顧客検索をDeleteします。
        /// </summary>
        /// <param name="customerSearch">顧客検索</param>
        /// <returns>削除行数</returns>
        public int Delete(CustomerSearch customerSearch)
        {
            // Uses the same statement code and the same two parameters as the first step of
            // Insert, but runs the statement at once through ExecuteDelete instead of queuing it.
            InitializeParameter();
            AddParameter("?ConditionNumber", customerSearch.ConditionNumber.ToString());
            AddParameter("?RowID", customerSearch.RowID);

            return ExecuteDelete("CSSD032501", 1);
        }

        /// <summary>
        /// 新規のコンディションナンバーを取得する
        /// </summary>
        /// <returns>max(コンディションナンバー)+1を返す</returns>
        public int GetNewConditionNumber()
        {
            // The result is the value read plus one, or 1 when no row comes back: a stored 7 gives
            // 8.
            InitializeParameter();

            // DB接続
            IDataReader conditionNumberReader = GetReader("CSSS032511", 0, 1);

            string conditionNumberStr = null;

            // Only the first row is read, and any further rows are ignored.
            if (conditionNumberReader.Read())
            {
                // A value of 7 becomes the string "7" here and is parsed and incremented to 8
                // below.
                conditionNumberStr = conditionNumberReader["ConditionNumber"].ToString();
            }

            // The reader is closed before the text is parsed, so a parse failure does not leave it
            // open.
            conditionNumberReader.Close();

            // -1 is only a starting value; both branches below overwrite it, so it is never
            // returned.
            int newConditionNumber = -1;

            // nullの比較はstring.NullまたはObject.NullでありintはNullにならないためstringで一時格納している
            if (conditionNumberStr !=null)
            {
                // DBから読み取った値に1を追加して返す
                newConditionNumber = int.Parse(conditionNumberStr) + 1;
            }
            else
            {
                // レコードがから(=nullだった場合)の場合は１を返す
                newConditionNumber = 1;
            }

            // Nothing is stored here, so two calls made before an Insert return the same number.
            return newConditionNumber;
        }
    }
}
