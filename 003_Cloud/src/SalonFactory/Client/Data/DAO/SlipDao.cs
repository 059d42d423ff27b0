/*
 * Reads and writes salon sales slips: the slip header, its non-menu charges, its menu and goods
 * lines with their own charges, and the reservation and customer rows tied to them. Write methods
 * queue each statement with TransactionAdd while counting the rows they expect. They then call
 * TransactionExecute once and treat any difference from that count as failure, handing numbered
 * codes back to InternalLatestNumberDao. Read methods bind parameters, open a reader by SQL id and
 * map columns onto DTOs, returning null when no reader is obtained. Other methods build period and
 * per-employee totals, search SQL fragments, an MD5-checked FTP export download and print
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using log4net;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>売上DAO</summary>
    /// <remarks>
    /// <para>売上情報取得処理、売上情報更新(登録、更新、削除)処理を行う</para>
    /// <para>統合空き時間前提</para>
    /// </remarks>
    public sealed class SlipDao : AbstractDaoBase
    {
        /// <summary>売上番号最大値</summary>
        private const int MAX_SLIPNUMBER = 999999999;

        /// <summary>売上の一覧（出力用）</summary>
        private const string SQL_ID_E_PTN_18 = "SLES000018";
        /// <summary>売上明細（担当）の一覧（出力用）</summary>
        private const string SQL_ID_E_PTN_21 = "SLES000021";
        /// <summary>売上明細（メニュー以外の担当）の一覧（出力用）</summary>
        private const string SQL_ID_E_PTN_22 = "SLES000022";
        /// <summary>出力ファイルの受け取り済み（破棄）の登録</summary>
        private const string SQL_ID_E_PTN_23 = "EXPU000001";
        /// <summary>出力ファイルの作成</summary>
        private const string SQL_ID_E_PTN_26 = "SLES000026";

        /// <summary>コード取得Dao</summary>
        private InternalLatestNumberDao internalLatestNumberDao = InternalLatestNumberDao.Create();

        /// <summary>ロガー</summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region コンストラクタ

        /// <summary>
        /// 売上DAOインスタンスを生成する
        /// </summary>
        private SlipDao()
        {
        }

        /// <summary>
        /// 売上DAOインスタンスを生成する
        /// </summary>
        /// <returns></returns>
        public static SlipDao Create()
        {
            // The constructor is private, so instances come only from here. Each call builds a new
            // SlipDao, and field initialisation calls InternalLatestNumberDao.Create for it.
            return new SlipDao();
        }

        #endregion

        #region 売上取得

        /// <summary>
        /// 指定したデート日に該当する売上情報リストを取得する
        /// </summary>
        /// <param name="date">取得対象年月日</param>
        /// <param name="offset">取得開始件数</param>
        /// <param name="count">取得レコード数(0:全件)</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetDateSlipList(DateTime date, int offset, int count)
        {
            // The date, after-date and before-date lists differ only in the SQL id handed to
            // GetTargetDateSlipList, which binds the date as ?TargetDate. Offset and count go
            // straight to GetReader, where count 0 is documented as all rows.
            return GetTargetDateSlipList(date, "SLIS041001", offset, count);
        }

        /// <summary>
        /// 指定したデート日に該当する売上情報リストを取得する
        /// </summary>
        /// <param name="date">取得対象年月日</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetDateSlipList(DateTime date)
        {
            // Offset 0 and count 0 ask for every slip of that date.
            return GetDateSlipList(date, 0, 0);
        }

        /// <summary>
        /// 指定したデート日以降の売上情報リストを取得する
        /// </summary>
        /// <param name="date">指定日</param>
        /// <param name="offset">取得開始件数</param>
        /// <param name="count">取得レコード数(0:全件)</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetAfterSlipList(DateTime date, int offset, int count)
        {
            // Same path as GetDateSlipList with another SQL id. No date filtering happens in C#;
            // rows are kept in the order the query returns them.
            return GetTargetDateSlipList(date, "SLIS041002", offset, count);
        }

        /// <summary>
        /// 指定したデート日以降の売上情報リストを取得する
        /// </summary>
        /// <param name="date">指定日</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetAfterSlipList(DateTime date)
        {
            // Offset 0 and count 0 ask for every slip from that date on.
            return GetAfterSlipList(date, 0, 0);
        }

        /// <summary>
        /// 指定したデート日以前の売上情報リストを取得する
        /// </summary>
        /// <param name="date">指定日</param>
        /// <param name="offset">取得開始件数</param>
        /// <param name="count">取得レコード数(0:全件)</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetBeforeSlipList(DateTime date, int offset, int count)
        {
            // Same path as GetDateSlipList with another SQL id; only the SQL id selects the
            // before-date rows.
            return GetTargetDateSlipList(date, "SLIS041003", offset, count);
        }

        /// <summary>
        /// 指定したデート日以前の売上情報リストを取得する
        /// </summary>
        /// <param name="date">指定日</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetBeforeSlipList(DateTime date)
        {
            // Offset 0 and count 0 ask for every slip up to that date.
            return GetBeforeSlipList(date, 0, 0);
        }

        /// <summary>
        /// 指定した期間内全ての売上情報リストを取得する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="offset">取得開始件数</param>
        /// <param name="count">取得レコード数(0:全件)</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetBetweenSlipList(DateTime startDate, DateTime endDate, int offset, int count)
        {
            // Both bounds are formatted yyyy/MM/dd, so any time-of-day part of startDate or
            // endDate is dropped before the query sees it.
            InitializeParameter();
            AddParameter("?StartDate", startDate, "yyyy/MM/dd");
            AddParameter("?EndDate", endDate, "yyyy/MM/dd");
            // GetSlipList returns null when GetReader yields null. Otherwise it maps every row
            // with the short GetListSlip and closes the reader.
            return GetSlipList(GetReader("SLIS041004", offset, count));
        }

        /// <summary>
        /// 指定した期間内全ての売上情報リストを取得する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>売上情報リスト</returns>
        public IList<Slip> GetBetweenSlipList(DateTime startDate, DateTime endDate)
        {
            // Offset 0 and count 0 ask for every slip in the range.
            return GetBetweenSlipList(startDate, endDate, 0, 0);
        }

        /// <summary>
        /// 指定した売上情報に該当する売上情報を取得する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <returns>売上情報</returns>
        public Slip GetDetailSlip(Slip slip)
        {
            // Only InDate and SlipNumber of the passed slip are used as keys. The other fields are
            // ignored, and a new Slip is built from the first returned row.
            InitializeParameter();
            AddParameter("?InDate", slip.InDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", slip.SlipNumber);
            IDataReader reader = GetReader("SLIS042001");
            if (reader == null)
            {
                // Null means the query could not be opened. An opened query with no rows instead
                // gives a default Slip from GetDetailSlip, so callers must tell these two cases
                // apart.
                return null;
            }
            return GetDetailSlip(reader);
        }

        #endregion

        #region 更新

        /// <summary>
        /// 売上情報を登録する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <param name="customerInsert">顧客情報の登録フラグ</param>
        /// <returns>処理実行結果(true:登録成功, false:登録失敗)</returns>
        public bool Insert(Slip slip, bool customerInsert)
        {
            // Registers without a reservation: reserve is null, so the reservation update is
            // skipped and the updateReserve flag has no effect.
            return Insert(slip, customerInsert, null, false);
        }

        /// <summary>
        /// 売上情報を登録する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <param name="customerInsert">顧客情報の登録フラグ</param>
        /// <param name="reserve">予約情報</param>
        /// <param name="updateReserve">予約情報を更新するかどうか</param>
        /// <returns>処理実行結果(true:登録成功, false:登録失敗)</returns>
        public bool Insert(Slip slip, bool customerInsert, Reserve reserve, bool updateReserve)
        {
            // 登録処理件数
            int dataCount = 0;

            // 採番したコード情報の一時保存
            IList<LatestNumber> list = new List<LatestNumber>();

            // 顧客情報を登録
            if (customerInsert)
            {
                // The customer statement is queued ahead of every slip statement and counted as
                // one expected row. CustomerInsert may number new customer and member codes, and
                // it records them in list so they can be handed back on failure.
                Customer insertedCustomer = CustomerInsert(slip.Customer, list);
                if (insertedCustomer == null)
                {
                    // CustomerInsert returns null only before it queues anything, after returning
                    // its own numbered codes, so nothing has to be undone here.
                    return false;
                }
                // CustomerInsert returns the same instance it was given, now carrying the final
                // CustomerCode and MemberCode, so the later parameters use those codes.
                slip.Customer = insertedCustomer;
                dataCount++;
            }

            // 売上番号が自動採番の場合 
            LatestNumber num = internalLatestNumberDao.CheckSlipNumber(slip.SlipNumber);
            // IsError reflects the CheckSlipNumber call just made. On error the slip is still
            // saved with the number the caller supplied; only an empty number stops the insert
            // with errorCode -1. Example: SlipNumber "" with an error returns false, while
            // SlipNumber "123" with an error continues with "123".
            if (internalLatestNumberDao.IsError())
            {
                if (string.IsNullOrEmpty(slip.SlipNumber))
                {
                    errorCode = -1;
                    return false;
                }
            }
            else
            {
                // When the number returned by CheckSlipNumber differs from the slip's own, it
                // replaces that number and is remembered in list so it can be handed back if the
                // transaction count later mismatches. An equal number is neither replaced nor
                // recorded.
                if (slip.SlipNumber != num.ForamtedLatestCodeNumber)
                {
                    slip.SlipNumber = num.ForamtedLatestCodeNumber;
                    list.Add(num);
                    // 明細・会計にも採番し直した売上番号を振る
                    foreach (SlipCharge charge in slip.NotMenuChargeList) charge.SlipNumber = slip.SlipNumber;
                    foreach (IList<SlipMenu> menus in new IList<SlipMenu>[] { slip.MenuList, slip.GoodsList })
                    {
                        foreach (SlipMenu menu in menus)
                        {
                            menu.SlipNumber = slip.SlipNumber;
                            // A line's Charges may be null; SlipMenuTransactionAdd also treats a
                            // null charge list as empty and adds nothing for it.
                            if (menu.Charges != null) foreach (SlipCharge charge in menu.Charges) charge.SlipNumber = slip.SlipNumber;
                        }
                    }
                }
            }

            // 予約情報から来店する場合
            if (reserve != null)
            {
                // The current reservation RowID is bound as ?RowID before a fresh one replaces it
                // and is bound as ?NewRowID. The reverse order would send the new value twice.
                // InstateKind is sent as "I" here, while Delete later sends an empty InstateKind
                // for a linked reservation.
                InitializeParameter();
                AddParameter("?ReserveNumber", reserve.ReserveNumber);
                AddParameter("?RowID", reserve.RowID);
                reserve.RowID = GetNewRowID();
                AddParameter("?NewRowID", reserve.RowID);
                AddParameter("?InstateKind", "I");
                AddParameter("?CustomerKind", slip.CustomerKind.Kind);

                // updateReserve picks between two SQL ids. With it, the reservation date and
                // customer details are also bound and RESU042002 is queued. Without it, only the
                // keys, row ids, InstateKind and CustomerKind already added are used, with
                // RESU042001.
                if (updateReserve)
                {
                    // 予約検索、空き時間画面から来店する場合
                    AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
                    // For customer kind "F" the free-customer name, phone parts, sex, age and
                    // motive come from the slip, and CustomerCode is empty. For any other kind
                    // only CustomerCode is sent and the free fields are blanked, as in
                    // AddCustomerParameter.
                    if (slip.CustomerKind.Kind == "F")
                    {
                        AddParameter("?CustomerCode", "");
                        AddParameter("?FreeCustomerNameS", slip.Customer.Name.Surname);
                        AddParameter("?FreeCustomerNameF", slip.Customer.Name.Firstname);
                        AddParameter("?FreeCustomerTel1", slip.Customer.Tel.Tel1);
                        AddParameter("?FreeCustomerTel2", slip.Customer.Tel.Tel2);
                        AddParameter("?FreeCustomerTel3", slip.Customer.Tel.Tel3);
                        AddParameter("?SexKind", slip.Customer.SexKind.Kind);
                        AddParameter("?AgeCode", slip.Customer.AgeCode);
                        AddParameter("?MotiveCode", slip.MotiveCode);
                    }
                    else
                    {
                        AddParameter("?CustomerCode", slip.Customer.CustomerCode);
                        AddParameter("?FreeCustomerNameS", "");
                        AddParameter("?FreeCustomerNameF", "");
                        AddParameter("?FreeCustomerTel1", "");
                        AddParameter("?FreeCustomerTel2", "");
                        AddParameter("?FreeCustomerTel3", "");
                        AddParameter("?SexKind", "");
                        AddParameter("?AgeCode", "");
                        AddParameter("?MotiveCode", "");
                    }
                    TransactionAdd("RESU042002", 1);
                }
                else
                {
                    // 予約検索、空き時間画面から来店する場合
                    TransactionAdd("RESU042001", 1);
                }
                // Both reservation statements expect exactly one row, so one is added to the
                // running count whichever SQL id was chosen.
                dataCount++;

                // These keys must be copied before SlipTranzactionAdd runs, because it chooses a
                // reservation-linked insert by checking whether slip.ReserveNumber is empty.
                slip.ReserveDate = reserve.ReserveDate;
                slip.ReserveNumber = reserve.ReserveNumber;
            }

            // 売上情報を登録
            dataCount += SlipTranzactionAdd(slip);

            // 会計情報
            dataCount += SlipChargeTransactionAdd(slip.NotMenuChargeList, false);

            // 明細情報
            dataCount += SlipMenuTransactionAdd(slip.MenuList);

            // 物販情報
            dataCount += SlipMenuTransactionAdd(slip.GoodsList);

            // dataCount adds one for each queued single-row statement plus the row counts returned
            // by the helpers, and only an exact match with TransactionExecute counts as success.
            // Example: new customer 1 + reservation 1 + slip 1 + two non-menu charges 2 + one menu
            // line with one charge 2 = 7.
            if (dataCount == TransactionExecute())
            {
                return true;
            }

            // 採番したIDを元に戻す
            foreach (LatestNumber r in list)
            {
                // On a count mismatch every number recorded in list (customer code, member code,
                // slip number) is handed back through ReturnNewCodeNumber. The slip object still
                // holds the renumbered values in memory.
                internalLatestNumberDao.ReturnNewCodeNumber(r);
            }
            return false;
        }

        /// <summary>
        /// 売上情報を更新する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <param name="originInDate">元々の来店日</param>
        /// <param name="customerInsert">顧客情報の登録フラグ</param>
        /// <param name="deleteChargeCount">削除対象会計件数</param>
        /// <param name="deleteMenuCount">削除対象メニュー件数</param>
        /// <param name="reserve">予約情報</param>
        /// <returns>処理実行結果(true:更新成功, false:更新失敗)</returns>
        public bool Update(Slip slip, DateTime originInDate, bool customerInsert, int deleteChargeCount, int deleteMenuCount, Reserve reserve)
        {
            // 更新処理件数
            int dataCount = 0;

            // 採番したコード情報の一時保存
            IList<LatestNumber> list = new List<LatestNumber>();

            // 売上番号が自動採番の場合 (変更不可能なので処理なし)

            // 顧客情報を登録
            if (customerInsert)
            {
                // As in Insert, CustomerInsert may number new customer and member codes and record
                // them in list. Update itself never calls CheckSlipNumber, so the slip keeps the
                // number it was saved with.
                Customer insertedCustomer = CustomerInsert(slip.Customer, list);
                if (insertedCustomer == null)
                {
                    return false;
                }
                slip.Customer = insertedCustomer;
                dataCount++;
            }

            // 会計情報(削除)
            InitializeParameter();
            // All charge rows stored under the original in-date are deleted before the new ones
            // are inserted. deleteChargeCount is both the expected count given to TransactionAdd
            // and part of dataCount, so it must equal the rows that delete affects; any other
            // value makes the whole update report failure.
            AddParameter("?SlipNumber", slip.SlipNumber);
            AddParameter("?InDate", originInDate, "yyyy/MM/dd");
            TransactionAdd("SLCD042001", deleteChargeCount);
            dataCount += deleteChargeCount;

            // 明細情報(削除)
            InitializeParameter();
            // Menu and goods lines share this single delete. Keying it on originInDate lets a slip
            // whose in-date changed still find its old rows; the replacement rows are then
            // inserted with the values they carry.
            AddParameter("?SlipNumber", slip.SlipNumber);
            AddParameter("?InDate", originInDate, "yyyy/MM/dd");
            TransactionAdd("SLMD042001", deleteMenuCount);
            dataCount += deleteMenuCount;

            // 会計情報
            dataCount += SlipChargeTransactionAdd(slip.NotMenuChargeList, false);

            // 明細情報
            dataCount += SlipMenuTransactionAdd(slip.MenuList);

            // 物販情報
            dataCount += SlipMenuTransactionAdd(slip.GoodsList);

            // 売上情報
            dataCount += SlipTranzactionAdd(slip, originInDate);

            // 予約情報から来店する場合
            if (reserve != null)
            {
                // Unlike Insert, this reservation update always binds the date and customer
                // details and uses one SQL id, and it sends no InstateKind. The old RowID is bound
                // before a new one replaces it on the reservation.
                InitializeParameter();
                AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
                AddParameter("?ReserveNumber", reserve.ReserveNumber);
                AddParameter("?RowID", reserve.RowID);
                reserve.RowID = GetNewRowID();
                AddParameter("?NewRowID", reserve.RowID);
                AddParameter("?CustomerKind", slip.CustomerKind.Kind);
                // Kind "F" sends the free-customer details from the slip with an empty
                // CustomerCode; any other kind sends only CustomerCode and blanks the free fields.
                if (slip.CustomerKind.Kind == "F")
                {
                    AddParameter("?CustomerCode", "");
                    AddParameter("?FreeCustomerNameS", slip.Customer.Name.Surname);
                    AddParameter("?FreeCustomerNameF", slip.Customer.Name.Firstname);
                    AddParameter("?FreeCustomerTel1", slip.Customer.Tel.Tel1);
                    AddParameter("?FreeCustomerTel2", slip.Customer.Tel.Tel2);
                    AddParameter("?FreeCustomerTel3", slip.Customer.Tel.Tel3);
                    AddParameter("?SexKind", slip.Customer.SexKind.Kind);
                    AddParameter("?AgeCode", slip.Customer.AgeCode);
                    AddParameter("?MotiveCode", slip.MotiveCode);
                }
                else
                {
                    AddParameter("?CustomerCode", slip.Customer.CustomerCode);
                    AddParameter("?FreeCustomerNameS", "");
                    AddParameter("?FreeCustomerNameF", "");
                    AddParameter("?FreeCustomerTel1", "");
                    AddParameter("?FreeCustomerTel2", "");
                    AddParameter("?FreeCustomerTel3", "");
                    AddParameter("?SexKind", "");
                    AddParameter("?AgeCode", "");
                    AddParameter("?MotiveCode", "");
                }
                TransactionAdd("RESU042003", 1);
                dataCount++;
            }

            // Expected total: optional customer 1, both delete counts, inserted charges, lines and
            // line charges, the slip header 1 and the optional reservation 1. Passing originInDate
            // to SlipTranzactionAdd selects its update branch, because it is not NULL_DATE.
            if (dataCount == TransactionExecute())
            {
                return true;
            }

            // 採番したIDを元に戻す
            foreach (LatestNumber r in list)
            {
                // Only codes numbered by CustomerInsert can be in list here, since Update numbers
                // no slip number.
                internalLatestNumberDao.ReturnNewCodeNumber(r);
            }
            return false;
        }

        /// <summary>
        /// 売上処理件数を集計しトランザクションに追加する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <returns>売上処理件数</returns>
        private int SlipTranzactionAdd(Slip slip)
        {
            // Passing NULL_DATE as originInDate selects the insert branch of the two-argument
            // overload.
            return SlipTranzactionAdd(slip, SalonFactoryCommon.NULL_DATE);
        }

        /// <summary>
        /// 売上処理件数を集計しトランザクションに追加する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <param name="originInDate">元々の来店日</param>
        /// <returns>売上処理件数</returns>
        private int SlipTranzactionAdd(Slip slip, DateTime originInDate)
        {
            // Binds every header value, with numbers as ToString text and dates as yyyy/MM/dd. The
            // row id and in-date parameters come last because they differ between insert and
            // update.
            InitializeParameter();
            AddCustomerParameter(slip);
            AddParameter("?NewKind", slip.NewKind.Kind);
            // This path always sends an empty SlipKind, whereas ComingShopInsert sends
            // SlipKind.In.
            AddParameter("?SlipKind", "");
            AddParameter("?InTime", slip.InTime.ToString());
            AddParameter("?OutTime", slip.OutTime.ToString());
            AddParameter("?PaymentCode", slip.PaymentCode);
            AddParameter("?Tariff", slip.Tariff.ToString());
            AddParameter("?MenuDiscountPrice", slip.MenuDiscount.Price.ToString());
            AddParameter("?MenuDiscountPercent", slip.MenuDiscount.Percent.ToString());
            AddParameter("?MenuDiscountCode", slip.MenuDiscount.Code);
            AddParameter("?MenuDiscountReason", slip.MenuDiscount.Reason);
            AddParameter("?GoodsDiscountPrice", slip.GoodsDiscount.Price.ToString());
            AddParameter("?GoodsDiscountPercent", slip.GoodsDiscount.Percent.ToString());
            AddParameter("?GoodsDiscountCode", slip.GoodsDiscount.Code);
            AddParameter("?GoodsDiscountReason", slip.GoodsDiscount.Reason);
            AddParameter("?DiscountPrice", slip.Discount.Price.ToString());
            AddParameter("?DiscountPercent", slip.Discount.Percent.ToString());
            AddParameter("?DiscountCode", slip.Discount.Code);
            AddParameter("?DiscountReason", slip.Discount.Reason);
            AddParameter("?Price", slip.Price.ToString());
            AddParameter("?Point", slip.Point.ToString());
            AddParameter("?PointUse", slip.PointUse.ToString());
            AddParameter("?PointDiscountPrice", slip.PointDiscountPrice.ToString());
            AddParameter("?Remark", slip.Remark);
            AddParameter("?ReceiptMoney", slip.ReceiptMoney.ToString());
            AddParameter("?ChangeMoney", slip.ChangeMoney.ToString());
            AddParameter("?InBusinessDate", slip.InBusinessDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", slip.SlipNumber);
            AddParameter("?PointModeKind", slip.PointModeKind.Kind);
            AddParameter("?DiscountPoint", slip.DiscountPoint.ToString());
            AddParameter("?PointDiscount", slip.PointDiscount.ToString());
            AddParameter("?RoundKind", slip.RoundKind.Kind);
            AddParameter("?Tax", slip.Tax.ToString());
            AddParameter("?MenuBeforePrice", slip.MenuBeforePrice.ToString());
            AddParameter("?MenuPrice", slip.MenuPrice.ToString());
            AddParameter("?GoodsBeforePrice", slip.GoodsBeforePrice.ToString());
            AddParameter("?GoodsPrice", slip.GoodsPrice.ToString());
            AddParameter("?BeforePrice", slip.BeforePrice.ToString());
            AddParameter("?GoodsDiscountKind", slip.GoodsDiscountKind.Kind);
            AddParameter("?OutsideTaxCalcKind", slip.OutsideTaxCalcKind.Kind);
            AddParameter("?PayCash", slip.PayCash.ToString());

            //-----POS機接続時使用-----
            bool isPos = Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsPosAvailable() && Cloud.SalonFactory.Client.Sys.ResourceManager.ReceiptConfig.Receipt.SlipPrint;
            if (isPos)
            {
                AddParameter("?ReceiptPrintDatetime", slip.ReceiptPrintDateTime, "yyyy/MM/dd HH:mm:ss");
                AddParameter("?ReceiptPrintNumber", slip.ReceiptPrintNumber.ToString());
                AddParameter("?RegisterCode", slip.RegisterCode);
                AddParameter("?PrintNumber", slip.PrintNumber.ToString());
                AddParameter("?PrintDatetime", slip.PrintDateTime, "yyyy/MM/dd HH:mm:ss");
            }

            string sqlId = "";
            // NULL_DATE marks a new slip. Any other originInDate means the existing row stored
            // under that date is updated and may move to slip.InDate.
            if (originInDate == SalonFactoryCommon.NULL_DATE)
            {
                // An empty ReserveNumber selects the insert without reservation keys. Insert
                // copies the reservation number onto the slip before this call so the linked
                // variant is chosen.
                if (slip.ReserveNumber == "")
                {
                    // 予約なし登録の場合
                    sqlId = "SLII042002";
                    if (isPos)
                    {
                        sqlId = "SLII042004";
                    }
                    else
                    {
                        sqlId = "SLII042002";
                    }
                }
                else
                {
                    // 予約から来店登録の場合
                    AddParameter("?ReserveNumber", slip.ReserveNumber);
                    // The reservation date and number are bound only for the reservation-linked
                    // insert ids. Unlike other dates, this one is added without a format string.
                    AddParameter("?ReserveDate", slip.ReserveDate);
                    if (isPos)
                    {
                        sqlId = "SLII042003";
                    }
                    else
                    {
                        sqlId = "SLII042001";
                    }
                }

                // 登録の場合
                slip.RowID = GetNewRowID();
                // A new slip gets a fresh RowID, stored on the object before it is bound, so the
                // caller holds the value the row receives.
                AddParameter("?RowID", slip.RowID);
                AddParameter("?InDate", slip.InDate, "yyyy/MM/dd");
            }
            else
            {
                // 更新の場合
                AddParameter("?RowID", slip.RowID);
                // The current RowID has already been bound as ?RowID, and only then is it
                // replaced. The update receives both the old and the new value.
                slip.RowID = GetNewRowID();
                AddParameter("?NewRowID", slip.RowID);
                // The row is found by its original in-date and moved to slip.InDate through
                // ?NewInDate; when the dates are equal it stays in place.
                AddParameter("?InDate", originInDate, "yyyy/MM/dd");
                AddParameter("?NewInDate", slip.InDate, "yyyy/MM/dd");
                if (isPos)
                {
                    sqlId = "SLIU042003";
                }
                else
                {
                    sqlId = "SLIU042001";
                }
            }

            // Every header statement expects exactly one row, hence the fixed return of 1 that
            // callers add to their counts.
            TransactionAdd(sqlId, 1);
            return 1;
        }

        /// <summary>
        /// 会計処理件数を集計しトランザクションに追加する
        /// </summary>
        /// <param name="chargeList">会計情報リスト</param>
        /// <param name="isMenuCharge">明細に紐づく会計かどうか</param>
        /// <returns>会計処理件数</returns>
        private int SlipChargeTransactionAdd(IList<SlipCharge> chargeList, bool isMenuCharge)
        {
            int dataCount = 0;

            // A null list queues no statements and adds 0 to the count.
            if (chargeList == null)
            {
                return 0;
            }

            // Each charge gets one SLCI042001 statement expecting one row, so the returned count
            // equals the number of charges.
            foreach (SlipCharge charge in chargeList)
            {
                InitializeParameter();
                AddParameter("?InDate", charge.InDate, "yyyy/MM/dd");

                AddParameter("?SlipNumber", charge.SlipNumber);
                AddParameter("?ChargeKind", charge.ChargeKind.Kind);
                AddParameter("?EmployeeCode", charge.EmployeeCode);
                // Charges tied to a menu line keep their DetailNumber and ChargeCode. Slip-level
                // charges are stored with detail number "0" and an empty charge code, whatever the
                // object holds.
                string detailNumber = isMenuCharge ? charge.DetailNumber : "0";
                string chargeCode = isMenuCharge ? charge.ChargeCode : "";
                AddParameter("?DetailNumber", detailNumber);
                AddParameter("?ChargeCode", chargeCode);
                AddParameter("?DesignateKind", charge.DesignateKind.Kind);

                TransactionAdd("SLCI042001", 1);
                dataCount++;
            }
            return dataCount;
        }

        /// <summary>
        /// 明細処理件数を集計しトランザクションに追加する
        /// </summary>
        /// <param name="menuList">明細情報リスト</param>
        /// <returns>明細処理件数</returns>
        private int SlipMenuTransactionAdd(IList<SlipMenu> menuList)
        {
            int dataCount = 0;

            // A null list queues nothing and counts 0.
            if (menuList == null)
            {
                return 0;
            }

            // Each line queues one SLMI042001 row followed by its own charges with isMenuCharge
            // true, so the count is the number of lines plus all their charges. Example: two lines
            // with 1 and 3 charges return 2 + 4 = 6.
            foreach (SlipMenu menu in menuList)
            {
                InitializeParameter();
                AddParameter("?InDate", menu.InDate, "yyyy/MM/dd");

                AddParameter("?SlipNumber", menu.SlipNumber);
                AddParameter("?DetailNumber", menu.DetailNumber);
                AddParameter("?MenuCode", menu.MenuCode);
                AddParameter("?MenuKind", menu.MenuKind.Kind);
                AddParameter("?MenuCount", menu.MenuCount.ToString());
                AddParameter("?UnitPrice", menu.UnitPrice.ToString());
                AddParameter("?TaxKind", menu.TaxKind.Kind);
                AddParameter("?DiscountPrice", menu.Discount.Price.ToString());
                AddParameter("?DiscountPercent", menu.Discount.Percent.ToString());
                AddParameter("?DiscountCode", menu.Discount.Code);
                AddParameter("?DiscountReason", menu.Discount.Reason);
                AddParameter("?Point", menu.Point.ToString());
                AddParameter("?UnitDiscountPrice", menu.Discount.UnitPrice.ToString());
                AddParameter("?Price", menu.Price.ToString());
                AddParameter("?MenuPrice", menu.MenuPrice.ToString());
                AddParameter("?OutsideTax", menu.OutsideTax.ToString());
                AddParameter("?Remark", menu.Remark);
                TransactionAdd("SLMI042001", 1);
                dataCount++;
                dataCount += SlipChargeTransactionAdd(menu.Charges, true);
            }
            return dataCount;
        }

        /// <summary>
        /// 指定した売上情報を削除する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <param name="deleteChargeCount">削除対象会計件数</param>
        /// <param name="deleteMenuCount">削除対象メニュー件数</param>
        /// <returns>処理実行結果(true:削除成功, false:削除失敗)</returns>
        public bool Delete(Slip slip, int deleteChargeCount, int deleteMenuCount)
        {
            // 削除処理件数
            int dataCount = 0;

            // 売上情報
            InitializeParameter();
            // The header delete binds RowID as well as the slip number and in-date. The charge and
            // line deletes use only the slip number and in-date.
            AddParameter("?InDate", slip.InDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", slip.SlipNumber);
            AddParameter("?RowID", slip.RowID);
            TransactionAdd("SLID042001", 1);

            // 会計情報
            InitializeParameter();
            AddParameter("?SlipNumber", slip.SlipNumber);
            AddParameter("?InDate", slip.InDate, "yyyy/MM/dd");
            // deleteChargeCount and deleteMenuCount are the caller's expected numbers of rows
            // removed. They feed both TransactionAdd and the total, so they must match the stored
            // rows exactly or Delete returns false.
            TransactionAdd("SLCD042001", deleteChargeCount);

            // 明細情報
            InitializeParameter();
            AddParameter("?SlipNumber", slip.SlipNumber);
            AddParameter("?InDate", slip.InDate, "yyyy/MM/dd");
            TransactionAdd("SLMD042001", deleteMenuCount);

            // 計算確認
            dataCount += 1 + deleteChargeCount + deleteMenuCount;

            // 予約情報から来店の情報だった場合、予約情報も更新する
            if (slip.ReserveNumber != "0")
            {
                // A ReserveNumber other than "0" marks a slip linked to a reservation. That
                // reservation is updated with an empty InstateKind, using slip.ReserveRowID, which
                // GetDetailSlip fills; the old ReserveRowID is bound before a new one replaces it
                // on the slip.
                InitializeParameter();
                AddParameter("?ReserveNumber", slip.ReserveNumber);
                AddParameter("?InstateKind", "");
                AddParameter("?RowID", slip.ReserveRowID);
                slip.ReserveRowID = GetNewRowID();
                AddParameter("?NewRowID", slip.ReserveRowID);
                TransactionAdd("RESU042001", 1);
                // Success needs TransactionExecute to report 1 + both delete counts, plus 1 with a
                // reservation. Example: 2 charges and 3 lines with a reservation expect 1 + 2 + 3
                // + 1 = 7.
                dataCount++;
            }

            // 登録件数が正常であるか確認
            return dataCount == TransactionExecute();
        }

        /// <summary>
        /// 指定した売上情報にて、新規来店も登録する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <param name="customer">顧客情報</param>
        /// <returns>処理実行結果(true:登録成功, false:登録失敗)</returns>
        public bool ComingShopInsert(Slip slip, Customer customer)
        {
            // Registers an arrival without a reservation; a null customer skips customer
            // registration.
            return ComingShopInsert(slip, null, false, customer);
        }

        /// <summary>
        /// 指定した売上情報にて、新規来店も登録する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <param name="reserve">予約情報</param>
        /// <param name="updateReserve">予約情報を来店に更新するかどうか</param>
        /// <param name="customer">顧客情報</param>
        /// <returns>処理実行結果(true:登録成功, false:登録失敗)</returns>
        public bool ComingShopInsert(Slip slip, Reserve reserve, bool updateReserve, Customer customer)
        {
            // 登録処理件数
            int dataCount = 0;

            // 採番したコード情報の一時保存
            IList<LatestNumber> list = new List<LatestNumber>();

            // 顧客情報を登録
            if (customer != null)
            {
                // Here the customer to register is passed separately and replaces slip.Customer
                // only after CustomerInsert succeeds; a null customer leaves slip.Customer as it
                // is.
                Customer insertedCustomer = CustomerInsert(customer, list);
                if (insertedCustomer == null)
                {
                    return false;
                }
                slip.Customer = insertedCustomer;
                dataCount++;
            }

            // 売上番号が自動採番の場合 
            LatestNumber num = internalLatestNumberDao.CheckSlipNumber(slip.SlipNumber);
            // Same rule as Insert: an error with a supplied number continues with it, while an
            // error with an empty number stops with errorCode -1.
            if (internalLatestNumberDao.IsError())
            {
                if (string.IsNullOrEmpty(slip.SlipNumber))
                {
                    errorCode = -1;
                    return false;
                }
            }
            else
            {
                // Only the slip's own number is replaced. The charges queued below bind
                // slip.SlipNumber instead of their own SlipNumber, so no child renumbering is
                // needed here.
                if (slip.SlipNumber != num.ForamtedLatestCodeNumber)
                {
                    slip.SlipNumber = num.ForamtedLatestCodeNumber;
                    list.Add(num);
                }
            }

            // 売上情報を登録
            InitializeParameter();
            InitializeParameter();
            // The header insert binds a fresh RowID and a small column set: in-date, number,
            // customer, NewKind, SlipKind.In, in time and remark. No prices or discounts are sent.
            slip.RowID = GetNewRowID();
            AddParameter("?NewRowID", slip.RowID);
            AddParameter("?InDate", slip.InDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", slip.SlipNumber);
            AddCustomerParameter(slip);
            AddParameter("?NewKind", slip.NewKind.Kind);
            AddParameter("?SlipKind", SlipKind.In.Kind);
            AddParameter("?InTime", slip.InTime.ToString());
            AddParameter("?Remark", slip.Remark);
            // GetInBusinessDate adds zero days, so the business date sent equals slip.InDate.
            AddParameter("?InBusinessDate", GetInBusinessDate(slip.InDate, slip.InTime));

            // Without a reservation the header uses SLII045003. With one, the reservation date and
            // number are added and SLII045001 is used, and the reservation update below follows.
            if (reserve == null)
            {
                // 予約から来店では無い場合
                TransactionAdd("SLII045003", 1);
                dataCount++;
            }
            else
            {
                // 予約から来店する場合
                AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
                AddParameter("?ReserveNumber", reserve.ReserveNumber);
                TransactionAdd("SLII045001", 1);
                dataCount++;

                // 予約情報を来店に更新する
                string sqlId = "";
                // The reservation update gets its own parameter set. Its InstateKind comes from
                // the reservation object itself, whereas Insert always sends "I".
                InitializeParameter();
                AddParameter("?RowID", reserve.RowID);
                AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
                AddParameter("?ReserveNumber", reserve.ReserveNumber);
                reserve.RowID = GetNewRowID();
                AddParameter("?NewRowID", reserve.RowID);
                AddParameter("?InstateKind", reserve.InstateKind.Kind);

                if (updateReserve)
                {
                    // 予約検索、空き時間画面から来店する場合
                    AddParameter("?CustomerKind", slip.CustomerKind.Kind);
                    // Here an empty CustomerKind sends only CustomerCode, and any non-empty kind
                    // sends the free-customer fields from the slip. updateReserve also selects
                    // RESU000021 instead of RESU042001.
                    if (slip.CustomerKind.Kind == "")
                    {
                        AddParameter("?CustomerCode", slip.Customer.CustomerCode);
                        AddParameter("?FreeCustomerNameS", "");
                        AddParameter("?FreeCustomerNameF", "");
                        AddParameter("?FreeCustomerTel1", "");
                        AddParameter("?FreeCustomerTel2", "");
                        AddParameter("?FreeCustomerTel3", "");
                        AddParameter("?SexKind", "");
                        AddParameter("?AgeCode", "");
                        AddParameter("?MotiveCode", "");
                    }
                    else
                    {
                        AddParameter("?CustomerCode", "");
                        AddParameter("?FreeCustomerNameS", slip.Customer.Name.Surname);
                        AddParameter("?FreeCustomerNameF", slip.Customer.Name.Firstname);
                        AddParameter("?SexKind", slip.Customer.SexKind.Kind);
                        AddParameter("?FreeCustomerTel1", slip.Customer.Tel.Tel1);
                        AddParameter("?FreeCustomerTel2", slip.Customer.Tel.Tel2);
                        AddParameter("?FreeCustomerTel3", slip.Customer.Tel.Tel3);
                        AddParameter("?AgeCode", slip.Customer.AgeCode);
                        AddParameter("?MotiveCode", slip.MotiveCode);
                    }

                    sqlId = "RESU000021";
                }
                else
                {
                    // 予約検索、空き時間画面から来店する場合
                    sqlId = "RESU042001";
                }

                TransactionAdd(sqlId, 1);
                dataCount++;
            }

            // 会計情報
            foreach (SlipCharge sc in slip.NotMenuChargeList)
            {
                InitializeParameter();
                AddParameter("?InDate", sc.InDate, "yyyy/MM/dd");
                AddParameter("?SlipNumber", slip.SlipNumber);
                AddParameter("?DetailNumber", sc.DetailNumber);
                AddParameter("?ChargeKind", sc.ChargeKind.Kind);
                AddParameter("?EmployeeCode", sc.EmployeeCode);
                AddParameter("?InBusinessDate", GetInBusinessDate(slip.InDate, slip.InTime));
                AddParameter("?ChargeCode", "");
                TransactionAdd("SLII045002", 1);
                dataCount++;
            }

            // Expected total: optional customer 1, header 1, optional reservation 1, and one for
            // each non-menu charge. On a mismatch the numbered codes in list are handed back.
            if (dataCount == TransactionExecute())
            {
                return true;
            }

            // 採番したIDを元に戻す
            foreach (LatestNumber r in list)
            {
                internalLatestNumberDao.ReturnNewCodeNumber(r);
            }
            return false;
        }

        /// <summary>
        /// 新しい売上番号を取得する
        /// </summary>
        /// <returns>売上番号</returns>
        public LatestNumber GetNewSlipNumber()
        {
            // The LatestNumber is returned even when IsError is set. Callers detect failure
            // through errorCode, which this class only ever sets to -1.
            LatestNumber latestNumber = internalLatestNumberDao.GetNewSlipNumber();
            if (internalLatestNumberDao.IsError())
            {
                errorCode = -1;
            }
            return latestNumber;
        }

        /// <summary>
        /// 指定した取得済のコード情報を未使用に戻す
        /// </summary>
        /// <param name="latestNumber">最終採番情報</param>
        /// <returns>副作用実行件数が1のときtrue</returns>
        public bool ReturnNewCodeNumber(LatestNumber latestNumber)
        {
            // Returns the result of InternalLatestNumberDao.ReturnNewCodeNumber unchanged.
            return internalLatestNumberDao.ReturnNewCodeNumber(latestNumber);
        }

        #endregion

        #region 明細/会計情報取得

        /// <summary>
        /// 指定した売上情報
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <returns>売上情報</returns>
        public Slip GetSlipMenuList(Slip slip)
        {
            // A null slip is replaced by a new Slip so the lines read still have a container.
            // Lines are appended to whatever MenuList and GoodsList already hold.
            if (slip == null)
            {
                slip = new Slip();
            }
            InitializeParameter();
            AddParameter("InDate", slip.InDate, "yyyy/MM/dd");
            AddParameter("SlipNumber", slip.SlipNumber);
            IDataReader reader = GetReader("SLMS042001");
            if (reader == null)
            {
                // Null means the query could not be opened; an empty result returns the slip with
                // no lines added.
                return null;
            }

            while (reader.Read())
            {
                SlipMenu menu = new SlipMenu();
                menu.MenuPrice = GetInteger(reader, "MenuPrice");
                menu.OutsideTax = GetInteger(reader, "OutsideTax");
                menu.DetailNumber = GetString(reader, "DetailNumber");
                menu.Discount.Code = GetString(reader, "DiscountCode");
                menu.Discount.Percent = GetInteger(reader, "DiscountPercent");
                menu.Discount.Price = GetInteger(reader, "DiscountPrice");
                menu.Discount.Reason = GetString(reader, "DiscountReason");
                menu.InDate = GetDateTime(reader, "InDate");
                menu.MenuCode = GetString(reader, "MenuCode");
                menu.MenuCount = GetInteger(reader, "MenuCount");
                // Discount.Count is copied from MenuCount instead of being read from a column.
                menu.Discount.Count = menu.MenuCount;
                menu.MenuKind.Kind = GetString(reader, "MenuKind");
                menu.UnitPoint = GetInteger(reader, "UnitPoint");
                menu.Point = GetInteger(reader, "Point");
                menu.SlipNumber = GetString(reader, "SlipNumber");
                menu.TaxKind.Kind = GetString(reader, "TaxKind");
                menu.Discount.UnitPrice = GetInteger(reader, "UnitDiscountPrice");
                menu.UnitPrice = GetInteger(reader, "UnitPrice");
                menu.GroupCode = GetString(reader, "GroupCode");
                menu.Price = GetInteger(reader, "Price");
                // An empty ShortName is shown as 削除(code); for example, menu code M01 with no name
                // becomes 削除(M01). GroupName follows the same rule with GroupCode.
                menu.MenuName = GetString(reader, "ShortName") == "" ? "削除(" + menu.MenuCode + ")" : GetString(reader, "ShortName");
                menu.OutsideTax = GetInteger(reader, "OutsideTax");
                menu.Remark = GetString(reader, "Remark");
                menu.GroupName = GetString(reader, "C_ShortName") == "" ? "削除(" + menu.GroupCode + ")" : GetString(reader, "C_ShortName");

                // Lines of kind "GO" go to GoodsList and every other kind to MenuList. Insert and
                // Update write both lists back with the same SlipMenuTransactionAdd.
                if (menu.MenuKind.Kind == "GO")
                {
                    // 明細が物販の場合
                    slip.GoodsList.Add(menu);
                }
                else
                {
                    // 明細がメニューの場合
                    slip.MenuList.Add(menu);
                }
            }
            return slip;
        }

        /// <summary>
        /// 営業日を取得する
        /// </summary>
        /// <param name="inDate">来店日</param>
        /// <param name="startTime">開始時刻</param>
        /// <returns></returns>
        public static DateTime GetInBusinessDate(DateTime inDate, Time startTime)
        {
            // diff stays 0, so the result is inDate itself, whatever startTime holds.
            // ComingShopInsert uses this value for both its header and its charges.
            int diff = 0;

            return inDate.AddDays(diff);
        }

        #endregion

        #region 指定した日付以降で会計情報が存在するか
        /// <summary>
        /// 指定した日付・時刻・顧客コードに該当する売上ポイントの合計を取得する
        /// </summary>
        /// <param name="inDate">日付（伝票の日付）</param>
        /// <param name="endTime">時刻</param>
        /// <param name="customerCode">顧客コード（＝支払い先のお客様の顧客コード）</param>
        /// <returns>該当期間の来店ポイント</returns>
        public decimal GetSlipPoints(DateTime inDate, Time endTime, string customerCode)
        {
            // The date and time of the cut-off and the customer code are bound, and the summing is
            // done by SLIS042002.
            InitializeParameter();
            AddParameter("?InDate", inDate, "yyyy/MM/dd");
            AddParameter("?OutTime", endTime.ToString());
            AddParameter("?CustomerCode", customerCode);

            IDataReader reader = GetReader("SLIS042002");
            if (reader == null)
            {
                // -1 separates a failed query from a real zero total, so callers must check for it
                // before adding points.
                return -1;
            }
            decimal totalPoint = 0;
            if (reader.Read())
            {
                string total = GetString(reader, "TotalPoint");
                // No row, or an empty or NULL TotalPoint, gives 0. Any other text must parse as a
                // decimal, or decimal.Parse throws.
                if (total == null || total == "")
                {
                    totalPoint = 0;
                }
                else
                {
                    totalPoint = decimal.Parse(total);
                }
            }
            return totalPoint;
        }

        /// <summary>
        /// 指定した日時・顧客コードに該当するポイント情報の合計を取得する
        /// </summary>
        /// <param name="inDate">日付（伝票の日付）</param>
        /// <param name="endTime">時刻</param>
        /// <param name="customerCode">顧客コード（＝支払い先のお客様の顧客コード）</param>
        /// <returns>該当期間の来店ポイント</returns>
        public decimal GetPointPoints(DateTime inDate, Time endTime, string customerCode)
        {
            InitializeParameter();
            // The date part comes from ToShortDateString, so its format follows the current
            // culture rather than the yyyy/MM/dd pattern used elsewhere; the time is appended
            // after one space.
            string targetDateTime = inDate.ToShortDateString() + " " + endTime.ToString();
            AddParameter("?TargetDateTime", targetDateTime);
            AddParameter("?CustomerCode", customerCode);

            IDataReader reader = GetReader("PNTS042001");
            if (reader == null)
            {
                // As in GetSlipPoints, -1 marks a failed query rather than a total.
                return -1;
            }
            decimal totalPoint = 0;
            if (reader.Read())
            {
                string total = GetString(reader, "TotalPoint");
                // An empty or NULL total, like no row at all, gives 0; non-numeric text makes
                // decimal.Parse throw.
                if (total == null || total == "")
                {
                    totalPoint = 0;
                }
                else
                {
                    totalPoint = decimal.Parse(total);
                }
            }
            return totalPoint;
        }
        #endregion

        #region 会計リスト取得

        /// <summary>
        /// 指定したメニュー来店日、伝票番号に該当する会計情報リストを取得する
        /// </summary>
        /// <param name="inDate">来店日</param>
        /// <param name="slipNumber">伝票番号</param>
        /// <returns>明細と紐づいた施術情報リストの辞書</returns>
        /// キー：detailNumber
        /// 値：会計情報リスト
        public Dictionary<string, List<SlipCharge>> GetMenuChargeCollection(DateTime inDate, string slipNumber)
        {
            InitializeParameter();
            AddParameter("?InDate", inDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", slipNumber);
            IDataReader reader = GetReader("SLCS042002");
            if (reader == null)
            {
                return null;
            }

            // Charges are grouped by DetailNumber, one list for each detail line, in reader order.
            Dictionary<string, List<SlipCharge>> collection = new
                Dictionary<string, List<SlipCharge>>();

            while (reader.Read())
            {
                SlipCharge charge = new SlipCharge();
                charge.ChargeCode = GetString(reader, "ChargeCode");
                charge.ChargeKind.Kind = GetString(reader, "ChargeKind");
                charge.DetailNumber = GetString(reader, "DetailNumber");
                charge.EmployeeCode = GetString(reader, "EmployeeCode");
                charge.InDate = GetDateTime(reader, "InDate");
                charge.SlipNumber = GetString(reader, "SlipNumber");
                charge.DesignateKind.Kind = GetString(reader, "DesignateKind");
                charge.EmployeeKanaName.Surname = GetString(reader, "KanaNameS");
                charge.EmployeeKanaName.Firstname = GetString(reader, "KanaNameF");
                charge.EmployeeName.Surname = GetString(reader, "NameS");
                charge.EmployeeName.Firstname = GetString(reader, "NameF");

                List<SlipCharge> list = new List<SlipCharge>();
                string detailNumber = charge.DetailNumber;
                // The list taken from the dictionary is the same instance, so after Add the remove
                // and re-add leave the key mapped to that same, now longer, list.
                if (collection.ContainsKey(detailNumber))
                {
                    list = collection[detailNumber];
                    list.Add(charge);
                    collection.Remove(detailNumber);
                    collection.Add(detailNumber, list);
                }
                else
                {
                    list.Add(charge);
                    collection.Add(detailNumber, list);
                }
            }
            // A slip without charges gives an empty dictionary, not null; null means only that the
            // query could not be opened.
            return collection;
        }

        /// <summary>
        /// 指定したメニュー来店日、伝票番号に該当する会計情報リストを取得する
        /// </summary>
        /// <param name="inDate">来店日</param>
        /// <param name="slipNumber">伝票番号</param>
        /// <returns>施術情報リスト</returns>
        public IList<SlipCharge> GetChargeList(DateTime inDate, string slipNumber)
        {
            InitializeParameter();
            AddParameter("?InDate", inDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", slipNumber);

            string sqlID = "SLCS042001";
            IDataReader reader = GetReader(sqlID);
            if (reader == null)
            {
                return null;
            }
            // Returns every charge of the slip as one flat list in reader order, including
            // employee names and kana names, without grouping by detail line.
            IList<SlipCharge> list = new List<SlipCharge>();
            while (reader.Read())
            {
                SlipCharge charge = new SlipCharge();
                charge.ChargeCode = GetString(reader, "ChargeCode");
                charge.ChargeKind.Kind = GetString(reader, "ChargeKind");
                charge.DetailNumber = GetString(reader, "DetailNumber");
                charge.EmployeeCode = GetString(reader, "EmployeeCode");
                charge.InDate = GetDateTime(reader, "InDate");
                charge.SlipNumber = GetString(reader, "SlipNumber");
                charge.DesignateKind.Kind = GetString(reader, "DesignateKind");
                charge.EmployeeName.Surname = GetString(reader, "NameS");
                charge.EmployeeName.Firstname = GetString(reader, "NameF");
                charge.EmployeeKanaName.Surname = GetString(reader, "KanaNameS");
                charge.EmployeeKanaName.Firstname = GetString(reader, "KanaNameF");
                list.Add(charge);
            }
            return list;
        }

        #endregion

        #region 会計情報リスト取得(カレンダー画面用)

        /// <summary>
        /// 指定した売上情報リストから、来店リストを取得する
        /// </summary>
        /// <param name="reader">売上情報リスト</param>
        /// <returns>来店リスト</returns>
        public static IList<Slip> GetSlipList(IDataReader reader)
        {
            // Static so any caller can pass a reader, and a null reader passes through as null.
            // The reader is closed after the last row, so callers cannot reuse it.
            if (reader == null)
            {
                return null;
            }
            IList<Slip> list = new List<Slip>();

            while (reader.Read())
            {
                // Uses the short mapping, which reads a fixed column set that includes
                // ReserveSymbols and AttentionKind.
                list.Add(GetListSlip(reader));
            }
            reader.Close();

            return list;
        }

        /// <summary>
        /// 指定した売上情報リストから、来店リストを取得する
        /// </summary>
        /// <param name="date">取得対象年月日</param>
        /// <param name="sqlId">SQL-ID</param>
        /// <param name="offset">取得開始件数</param>
        /// <param name="count">取得レコード数</param>
        /// <returns>来店リスト</returns>
        private IList<Slip> GetTargetDateSlipList(DateTime date, string sqlId, int offset, int count)
        {
            // Binds the single date as ?TargetDate; the SQL id passed in decides how it is
            // compared.
            InitializeParameter();
            AddParameter("?TargetDate", date, "yyyy/MM/dd");
            return GetSlipList(GetReader(sqlId, offset, count));
        }

        /// <summary>
        /// 指定したリーダーから、売上情報を取得する
        /// </summary>
        /// <param name="reader">売上情報</param>
        /// <returns>売上情報</returns>
        private static Slip GetListSlip(IDataReader reader)
        {
            // The customer name comes from the free-customer columns when CustomerKind is "F" and
            // from the C_ columns otherwise. Every other column here is read unconditionally.
            Slip slip = new Slip();
            slip.SlipNumber = GetString(reader, "SlipNumber");
            slip.InDate = GetDateTime(reader, "InDate");
            slip.InTime = GetTime(reader, "InTime");
            slip.OutTime = GetTime(reader, "OutTime");
            slip.EmployeeName = new Name(GetString(reader, "E_NameS"), GetString(reader, "E_NameF"));
            slip.SlipKind.Kind = GetString(reader, "SlipKind");
            slip.CustomerKind.Kind = GetString(reader, "CustomerKind");
            if (slip.CustomerKind.Kind == "F")
            {
                slip.Customer.Name = new Name(GetString(reader, "FreeCustomerNameS"), GetString(reader, "FreeCustomerNameF"));
            }
            else
            {
                slip.Customer.Name = new Name(GetString(reader, "C_NameS"), GetString(reader, "C_NameF"));
            }
            slip.Customer.AttentionKind.Kind = GetString(reader, "AttentionKind");
            slip.ReserveSymbols = GetString(reader, "ReserveSymbols");
            slip.RowID = GetString(reader, "RowID");
            return slip;
        }

        /// <summary>
        /// 指定したリーダーから、売上情報を取得する
        /// </summary>
        /// <param name="reader">売上情報</param>
        /// <param name="receiveList">リーダリスト</param>
        /// <returns>売上情報</returns>
        private Slip GetListSlip(IDataReader reader, IList<string> receiveList)
        {
            // SlipNumber, InDate and InBusinessDate are always read. Every other column is read
            // only when its name is in receiveList, so the caller's field list and receiveList
            // must agree; missing names give "" or an empty Time.
            Slip slip = new Slip();
            slip.SlipNumber = GetString(reader, "SlipNumber");
            slip.InDate = GetDateTime(reader, "InDate");
            slip.InBusinessDate = GetDateTime(reader, "InBusinessDate");
            slip.InTime = GetTimeValue(reader, receiveList, "InTime");
            slip.OutTime = GetTimeValue(reader, receiveList, "OutTime");
            slip.EmployeeName = new Name(GetStringValue(reader, receiveList, "E_NameS"), GetStringValue(reader, receiveList, "E_NameF"));
            slip.SlipKind.Kind = GetStringValue(reader, receiveList, "SlipKind");
            slip.CustomerKind.Kind = GetStringValue(reader, receiveList, "CustomerKind");
            // The same "F" rule applies, but each name part is read only if listed in receiveList.
            if (slip.CustomerKind.Kind == "F")
            {
                slip.Customer.Name = new Name(GetStringValue(reader, receiveList, "FreeCustomerNameS"), GetStringValue(reader, receiveList, "FreeCustomerNameF"));
            }
            else
            {
                slip.Customer.Name = new Name(GetStringValue(reader, receiveList, "C_NameS"), GetStringValue(reader, receiveList, "C_NameF"));
            }
            slip.RowID = GetStringValue(reader, receiveList, "RowID");
            return slip;
        }

        /// <summary>
        /// 指定したリストから、文字列を取得する
        /// </summary>
        /// <param name="reader">取得情報</param>
        /// <param name="list">リスト</param>
        /// <param name="key">キー</param>
        /// <returns>文字列</returns>
        private string GetStringValue(IDataReader reader, IList<string> list, string key)
        {
            // The test is an exact match against the caller's list; for example, if "E_NameS" is
            // absent, "" is returned without touching the reader.
            if (list.Contains(key))
            {
                return GetString(reader, key);
            }
            return "";
        }

        /// <summary>
        /// 指定したリストから、時刻を取得する
        /// </summary>
        /// <param name="reader">取得情報</param>
        /// <param name="list">リスト</param>
        /// <param name="key">キー</param>
        /// <returns>時刻</returns>
        private DateTime GetDateTimeValue(IDataReader reader, IList<string> list, string key)
        {
            // An absent key gives new DateTime(), the default value, without reading the column.
            if (list.Contains(key))
            {
                return GetDateTime(reader, key);
            }
            return new DateTime();
        }

        /// <summary>
        /// 指定したリストから、時刻を取得する
        /// </summary>
        /// <param name="reader">取得情報</param>
        /// <param name="list">リスト</param>
        /// <param name="key">キー</param>
        /// <returns>時刻</returns>
        private Time GetTimeValue(IDataReader reader, IList<string> list, string key)
        {
            // An absent key gives a new Time without reading the column.
            if (list.Contains(key))
            {
                return GetTime(reader, key);
            }
            return new Time();
        }

        /// <summary>
        /// 指定したリーダーから、売上情報を取得する
        /// </summary>
        /// <param name="reader">売上情報</param>
        /// <returns>売上情報</returns>
        private Slip GetDetailSlip(IDataReader reader)
        {
            // Only the first row is used. With no rows the freshly built Slip comes back with its
            // default values rather than null.
            Slip slip = new Slip();
            if (reader.Read())
            {
                slip.ChangeMoney = GetInteger(reader, "ChangeMoney");
                slip.CustomerKind.Kind = GetString(reader, "CustomerKind");
                // Free customers ("F") get name, phone, age, sex and motive from the slip row.
                // Registered customers get name, remark, codes and sex from the joined customer
                // columns.
                if (slip.CustomerKind.Kind == "F")
                {
                    slip.Customer.Name = new Name(GetString(reader, "FreeCustomerNameS"), GetString(reader, "FreeCustomerNameF"));
                    slip.Customer.Tel = new Tel(GetString(reader, "FreeCustomerTel1"), GetString(reader, "FreeCustomerTel2"), GetString(reader, "FreeCustomerTel3"));
                    slip.Customer.AgeCode = GetString(reader, "AgeCode");
                    slip.Customer.SexKind.Kind = GetString(reader, "SexKind");
                    slip.MotiveCode = GetString(reader, "MotiveCode");
                }
                else
                {
                    slip.Customer.Name = new Name(GetString(reader, "C_NameS"), GetString(reader, "C_NameF"));
                    slip.Customer.Remark = GetString(reader, "C_Remark");
                    slip.Customer.CustomerCode = GetString(reader, "CustomerCode");
                    slip.Customer.MemberCode = GetString(reader, "MemberCode");
                    slip.Customer.SexKind.Kind = GetString(reader, "C_SexKind");
                    // IsDeleted is true when the joined C_CustomerCode column is empty.
                    slip.Customer.IsDeleted = GetString(reader, "C_CustomerCode") == "";
                }
                slip.Discount.Code = GetString(reader, "DiscountCode");
                slip.Discount.Percent = GetInteger(reader, "DiscountPercent");
                slip.Discount.Price = GetInteger(reader, "DiscountPrice");
                slip.Discount.Reason = GetString(reader, "DiscountReason");
                slip.GoodsDiscount.Code = GetString(reader, "GoodsDiscountCode");
                slip.GoodsDiscount.Percent = GetInteger(reader, "GoodsDiscountPercent");
                slip.GoodsDiscount.Price = GetInteger(reader, "GoodsDiscountPrice");
                slip.GoodsDiscount.Reason = GetString(reader, "GoodsDiscountReason");
                slip.InBusinessDate = GetDateTime(reader, "InBusinessDate");
                slip.InDate = GetDateTime(reader, "InDate");
                slip.InTime = GetTime(reader, "InTime");
                slip.MenuDiscount.Code = GetString(reader, "MenuDiscountCode");
                slip.MenuDiscount.Percent = GetInteger(reader, "MenuDiscountPercent");
                slip.MenuDiscount.Price = GetInteger(reader, "MenuDiscountPrice");
                slip.MenuDiscount.Reason = GetString(reader, "MenuDiscountReason");
                // MotiveCode is read here for every customer kind, so for kind "F" it is set again
                // from the same column.
                slip.MotiveCode = GetString(reader, "MotiveCode");
                slip.NewKind.Kind = GetString(reader, "NewKind");
                slip.OutTime = GetTime(reader, "OutTime");
                slip.PaymentCode = GetString(reader, "PaymentCode");
                slip.Point = GetInteger(reader, "Point");
                slip.PointDiscountPrice = GetInteger(reader, "PointDiscountPrice");
                slip.PointUse = GetInteger(reader, "PointUse");
                slip.Price = GetInteger(reader, "Price");
                slip.ReceiptMoney = GetInteger(reader, "ReceiptMoney");
                slip.Remark = GetString(reader, "Remark");
                slip.ReserveDate = GetDateTime(reader, "ReserveDate");
                slip.ReserveNumber = GetString(reader, "ReserveNumber");
                slip.RowID = GetString(reader, "RowID");
                slip.SlipKind.Kind = GetString(reader, "SlipKind");
                slip.SlipNumber = GetString(reader, "SlipNumber");
                slip.Tariff = GetInteger(reader, "Tariff");
                slip.PointModeKind.Kind = GetString(reader, "PointModeKind");
                slip.DiscountPoint = GetInteger(reader, "DiscountPoint");
                slip.PointDiscount = GetInteger(reader, "PointDiscount");
                slip.RoundKind.Kind = GetString(reader, "RoundKind");
                // ReserveRowID is what Delete later binds as the row id of the linked reservation.
                slip.ReserveRowID = GetString(reader, "ReserveRowID");
                slip.Tax = GetInteger(reader, "Tax");
                slip.MenuBeforePrice = GetInteger(reader, "MenuBeforePrice");
                slip.MenuPrice = GetInteger(reader, "MenuPrice");
                slip.GoodsBeforePrice = GetInteger(reader, "GoodsBeforePrice");
                slip.GoodsPrice = GetInteger(reader, "GoodsPrice");
                slip.BeforePrice = GetInteger(reader, "BeforePrice");
                // The overall discount's target price is set from BeforePrice instead of being
                // read from a column.
                slip.Discount.TargetPrice = slip.BeforePrice;
                slip.ReceiptPrintDateTime = GetDateTime(reader, "ReceiptPrintDateTime");
                slip.ReceiptName = GetString(reader, "ReceiptName");
                slip.GoodsDiscountKind.Kind = GetString(reader, "GoodsDiscountKind");
                slip.OutsideTaxCalcKind.Kind = GetString(reader, "OutsideTaxCalcKind");
                slip.PayCash = GetInteger(reader, "PayCash");
                //-----POS機接続時使用-----
                slip.ReceiptPrintNumber = GetInteger(reader, "ReceiptPrintNumber");
                // ReceiptPrintDateTime was already read from the ReceiptPrintDateTime column
                // above; this later read from ReceiptPrintDatetime is the value that remains.
                slip.ReceiptPrintDateTime = GetDateTime(reader, "ReceiptPrintDatetime");
                slip.RegisterCode = GetString(reader, "RegisterCode");
                slip.PrintNumber = GetInteger(reader, "PrintNumber");
                slip.PrintDateTime = GetDateTime(reader, "PrintDatetime");
            }
            return slip;
        }

        /// <summary>
        /// 指定した顧客コードに該当する顧客来店履歴の情報を取得する
        /// </summary>
        /// <param name="customerCode">顧客コード</param>
        /// <returns>指定した顧客コードに該当する顧客来店履歴情報のリスト</returns>
        public IList<CustomerHistory> GetCustomerHistoryList(string customerCode)
        {
            IList<CustomerHistory> list = new List<CustomerHistory>();
            InitializeParameter();
            AddParameter("?CustomerCode", customerCode);
            IDataReader reader = GetReader("SLPS035001");
            // Null on query failure. Otherwise every row becomes one CustomerHistory through
            // GetCustomerHistory, in reader order.
            if (reader == null)
            {
                return null;
            }
            while (reader.Read())
            {
                list.Add(GetCustomerHistory(reader));
            }
            return list;
        }

        /// <summary>
        /// 指定したリーダーから、顧客来表履歴情報を取得する
        /// </summary>
        /// <param name="reader">取得情報</param>
        /// <returns>売上情報</returns>
        private CustomerHistory GetCustomerHistory(IDataReader reader)
        {
            CustomerHistory history = new CustomerHistory();
            history.InDate = GetDateTime(reader, "InDate");
            history.InTime = GetTime(reader, "InTime");
            history.OutTime = GetTime(reader, "OutTime");
            history.SlipChargeName.Surname = GetString(reader, "NameS");
            history.SlipChargeName.Firstname = GetString(reader, "NameF");
            // Price and every count column are parsed from text, so they must hold numeric text;
            // an empty value makes Parse throw and ends the whole list read.
            history.Price = decimal.Parse(GetString(reader, "Price"));
            // Each *_COUNT column fills one per-category count exactly as paired here; for
            // example, KI_COUNT fills DressingCount.
            history.CutCount = int.Parse(GetString(reader, "CU_COUNT"));
            history.PermanentCount = int.Parse(GetString(reader, "PE_COUNT"));
            history.ColorCount = int.Parse(GetString(reader, "CO_COUNT"));
            history.StylingCount = int.Parse(GetString(reader, "ST_COUNT"));
            history.TreatmentCount = int.Parse(GetString(reader, "TO_COUNT"));
            history.RelaxationCount = int.Parse(GetString(reader, "RE_COUNT"));
            history.MakeCount = int.Parse(GetString(reader, "MK_COUNT"));
            history.EsthetiqueCount = int.Parse(GetString(reader, "ES_COUNT"));
            history.NailCount = int.Parse(GetString(reader, "NA_COUNT"));
            history.DressingCount = int.Parse(GetString(reader, "KI_COUNT"));
            history.OtherCount = int.Parse(GetString(reader, "OT_COUNT"));
            history.GoodsCount = int.Parse(GetString(reader, "GO_COUNT"));
            return history;
        }

        /// <summary>
        /// 指定した期間に該当する売上情報(年間)を取得する
        /// </summary>
        /// <param name="firstDate">指定日(開始)</param>
        /// <param name="lastDate">指定日(終了)</param>
        /// <returns>指定した期間に該当する売上情報(年間)</returns>
        public IList<SlipTotal> GetYearSlipTotalList(DateTime firstDate, DateTime lastDate)
        {
            // Year mode steps month by month from firstDate to lastDate.
            return GetSlipTotalList(true, firstDate, lastDate);
        }

        /// <summary>
        /// 指定した期間に該当する売上情報(月間)を取得する
        /// </summary>
        /// <param name="firstDate">指定日(開始)</param>
        /// <param name="lastDate">指定日(終了)</param>
        /// <returns>指定した期間に該当する売上情報(月間)</returns>
        public IList<SlipTotal> GetMonthSlipTotalList(DateTime firstDate, DateTime lastDate)
        {
            // Month mode steps day by day from firstDate to lastDate.
            return GetSlipTotalList(false, firstDate, lastDate);
        }

        /// <summary>
        /// 指定した期間に該当する売上情報を取得する
        /// </summary>
        /// <param name="isYear">検索範囲(true:年間, false:月間)</param>
        /// <param name="firstDate">指定日(開始)</param>
        /// <param name="lastDate">指定日(終了)</param>
        /// <returns>指定した期間に該当する売上情報</returns>
        private IList<SlipTotal> GetSlipTotalList(bool isYear, DateTime firstDate, DateTime lastDate)
        {
            IList<SlipTotal> list = new List<SlipTotal>();

            InitializeParameter();
            // Both dates are passed as preformatted yyyy/MM/dd strings, not through the format
            // overload.
            AddParameter("?FirstDate", firstDate.ToString("yyyy/MM/dd"));
            AddParameter("?LastDate", lastDate.ToString("yyyy/MM/dd"));
            IDataReader reader;
            string suffix;
            // isYear picks both the query and the label suffix: months get "月" followed by a
            // full-width space, and days get "日".
            if (isYear)
            {
                reader = GetReader("SLPS048001");
                suffix = "月　";
            }
            else
            {
                reader = GetReader("SLPS048002");
                suffix = "日";
            }
            if (reader == null)
            {
                // A failed query gives null instead of a list of zero rows.
                return null;
            }

            // All query rows are buffered first so they can be merged in one pass with the
            // calendar walk below.
            IList<SlipTotal> beforeList = new List<SlipTotal>();
            while (reader.Read())
            {
                beforeList.Add(GetSlipTotal(reader));
            }

            int totalReserve = 0;
            int totalCancel = 0;
            int totalInstate = 0;
            double totalTotalPrice = 0;
            double totalTotalPayCash = 0;

            int fromNext = 0;
            // Every step of the range yields one row even when the query has nothing for it, so
            // the result has one row per day or month plus the total. Example: three days with
            // query rows only for the second give zero, that day's sum, zero, then 合計.
            for (DateTime dateTime = firstDate; dateTime <= lastDate; )
            {
                string date;
                if (!isYear)
                {
                    // The match key is the unpadded day or month number as text, such as "5".
                    // Query DateText values must use the same form, or they never match and their
                    // amounts are skipped.
                    date = dateTime.Day.ToString();
                }
                else
                {
                    date = dateTime.Month.ToString();
                }

                SlipTotal slipTotal = new SlipTotal();
                slipTotal.Date = dateTime;
                slipTotal.DateText = date + suffix;

                // fromNext only moves forward, so the query rows must come in the same date order
                // as the walk. Consecutive rows with the same DateText are summed into one row.
                for (; fromNext < beforeList.Count && date.Equals(beforeList[fromNext].DateText); fromNext++)
                {
                    slipTotal.Reserve += beforeList[fromNext].Reserve;
                    slipTotal.Cancel += beforeList[fromNext].Cancel;
                    slipTotal.Instate += beforeList[fromNext].Instate;
                    slipTotal.TotalPrice += beforeList[fromNext].TotalPrice;
                    slipTotal.TotalPayCash += beforeList[fromNext].TotalPayCash;
                }

                list.Add(slipTotal);

                totalReserve += slipTotal.Reserve;
                totalCancel += slipTotal.Cancel;
                totalInstate += slipTotal.Instate;
                totalTotalPrice += slipTotal.TotalPrice;
                totalTotalPayCash += slipTotal.TotalPayCash;

                // AddMonths clamps the day to the length of the target month, and later steps
                // continue from the clamped day.
                if (isYear)
                {
                    dateTime = dateTime.AddMonths(1);
                }
                else
                {
                    dateTime = dateTime.AddDays(1);
                }
            }

            // The closing row is marked by NULL_DATE and the text 合計, and it carries the sums of
            // all the period rows above it.
            SlipTotal total = new SlipTotal();
            total.Date = SalonFactoryCommon.NULL_DATE;
            total.DateText = "合計";
            total.Reserve = totalReserve;
            total.Cancel = totalCancel;
            total.Instate = totalInstate;
            total.TotalPrice = totalTotalPrice;
            total.TotalPayCash = totalTotalPayCash;
            list.Add(total);

            return list;
        }

        /// <summary>
        /// 指定したリーダーから、売上情報リストに追加可能な売上情報を取得する
        /// </summary>
        /// <param name="reader">取得情報</param>
        /// <returns>売上情報リストに追加可能な売上情報</returns>
        private SlipTotal GetSlipTotal(IDataReader reader)
        {
            SlipTotal slipTotal = new SlipTotal();
            slipTotal.Date = GetDateTime(reader, "Date");
            slipTotal.DateText = GetString(reader, "DateText");
            // Counts use int.Parse and amounts use double.Parse, so empty or non-numeric text
            // throws.
            slipTotal.Reserve = int.Parse(GetString(reader, "Reserve"));
            slipTotal.Cancel = int.Parse(GetString(reader, "Cancel"));
            slipTotal.Instate = int.Parse(GetString(reader, "Instate"));
            slipTotal.TotalPrice = double.Parse(GetString(reader, "TotalPrice"));
            slipTotal.TotalPayCash = double.Parse(GetString(reader, "TotalPayCash"));
            return slipTotal;
        }

        /// <summary>
        /// 指定した期間に該当する会計情報(日間)を取得する
        /// </summary>
        /// <param name="date">指定日</param>
        /// <returns>指定した期間に該当する会計情報(日間)</returns>
        public IList<SlipChargeTotal> GetDaySlipChargeTotalList(DateTime date)
        {
            // Passing the same date as both bounds makes the walk run once, yielding that day's
            // employee rows plus the total row.
            return GetSlipChargeTotalList(false, date, date);
        }

        /// <summary>
        /// 指定した期間に該当する売上情報を取得する
        /// </summary>
        /// <param name="isYear">検索範囲(true:年間, false:月間)</param>
        /// <param name="firstDate">指定日(開始)</param>
        /// <param name="lastDate">指定日(終了)</param>
        /// <returns>指定した期間に該当する売上情報</returns>
        private IList<SlipChargeTotal> GetSlipChargeTotalList(bool isYear, DateTime firstDate, DateTime lastDate)
        {
            IList<SlipChargeTotal> list = new List<SlipChargeTotal>();

            InitializeParameter();
            AddParameter("?FirstDate", firstDate.ToString("yyyy/MM/dd"));
            AddParameter("?LastDate", lastDate.ToString("yyyy/MM/dd"));
            IDataReader reader;
            string suffix;
            if (isYear)
            {
                reader = GetReader("SLPS048011");
                suffix = "月　";
            }
            else
            {
                reader = GetReader("SLPS048012");
                suffix = "日";
            }
            if (reader == null)
            {
                return null;
            }
      
            // Active employees decide which rows appear even when they had no sales in a period.
            EmployeeDao employeeDao = EmployeeDao.Create();
            //有効従業員　リストの取得
            IList<Employee> employeeList = employeeDao.GetActiveEmployeeList();
            if (employeeList == null)
            {
                // A failed employee lookup also ends the report with null.
                return null;
            }

            IList<int> employeeCodeList = new List<int>();
            //有効従業員コードのリスト
            foreach (Employee employee in employeeList)
            {
                // Convert.ToInt32 needs numeric employee codes; non-numeric text throws, which
                // ends the report.
                employeeCodeList.Add(Convert.ToInt32(employee.EmployeeCode));
            }

            // Charge totals are buffered so the employee merge can walk them in one forward pass.
            IList<SlipChargeTotal> beforeList = new List<SlipChargeTotal>();
            while (reader.Read())
            {
                beforeList.Add(GetSlipChargeTotal(reader));
            }

            int totalInstate = 0;
            double totalTotalPrice = 0;
            double totalTotalPayCash = 0;

            int fromNextCharge = 0;
            SlipChargeTotal temp;
            SlipChargeTotal nonType = null;
            int employeeIndex;
            int nowEmployeeCode;
            string employeeCode;
            int getEmployeeCode;
            //指定期間内　を変化させる(日・月)　　現在の日付を取得
            for (DateTime dateTime = firstDate; dateTime <= lastDate; )
            {
                string date;
                if (!isYear)
                {
                    date = dateTime.Day.ToString();
                }
                else
                {
                    date = dateTime.Month.ToString();
                }

                // employeeIndex restarts for each day or month, so every period lists all active
                // employees again.
                employeeIndex = 0;

                //現在の日付に該当する会計情報の最後までループ
                while (fromNextCharge < beforeList.Count && date.Equals(beforeList[fromNextCharge].DateText))
                {
                    // Once past the last active employee, the comparison value becomes
                    // int.MaxValue, so no more zero rows are inserted before this charge row.
                    nowEmployeeCode = employeeIndex < employeeCodeList.Count ? employeeCodeList[employeeIndex] : int.MaxValue;
                    employeeCode = beforeList[fromNextCharge].EmployeeCode;
                    getEmployeeCode = Convert.ToInt32(employeeCode);

                    // Codes outside the active list take no part in the merge. Consecutive rows
                    // for that code are folded into nonType, and the loop restarts without moving
                    // employeeIndex.
                    if (!employeeCodeList.Contains(getEmployeeCode))
                    {
                        //有効従業員以外の会計情報は「未設定」としてまとめる
                        if (nonType == null)
                        {
                            nonType = new SlipChargeTotal();
                            nonType.Date = dateTime;
                            nonType.DateText = date + suffix;
                            nonType.EmployeeCode = "";
                            nonType.EmployeeName = null;
                        }

                        for (; fromNextCharge < beforeList.Count && employeeCode.Equals(beforeList[fromNextCharge].EmployeeCode); fromNextCharge++)
                        {
                            nonType.Instate += beforeList[fromNextCharge].Instate;
                            nonType.TotalPrice += beforeList[fromNextCharge].TotalPrice;
                            nonType.TotalPayCash += beforeList[fromNextCharge].TotalPayCash;
                        }
                        continue;
                    }

                    //有効従業員リストの現在チェック中　の該当までループして進める
                    while (nowEmployeeCode < getEmployeeCode)
                    {
                        // Active employees whose codes are below the current row's code had no
                        // sales, so each gets a zero row first. This relies on both employeeList
                        // and the query rows being in ascending code order. Example: active 1, 3,
                        // 5 with sales for 3 emits a zero row for 1, then the row for 3.
                        temp = new SlipChargeTotal();
                        temp.Date = dateTime;
                        temp.DateText = date + suffix;
                        temp.EmployeeCode = employeeList[employeeIndex].EmployeeCode;
                        temp.EmployeeName = employeeList[employeeIndex].Name.Clone();
                        temp.Instate = 0;
                        temp.TotalPrice = 0;
                        temp.TotalPayCash = 0;

                        employeeIndex++;

                        list.Add(temp);

                        nowEmployeeCode = employeeCodeList[employeeIndex];
                    }

                    // A matching code uses up that active employee, so the trailing loop does not
                    // add a zero row for it again.
                    if (nowEmployeeCode == getEmployeeCode)
                    {
                        employeeIndex++;
                    }

                    //該当する従業員の会計が終わるまでループする
                    temp = new SlipChargeTotal();
                    // The summed row takes its code and name from the query row. Consecutive rows
                    // with the same employee code are added together; for example, two rows for
                    // code 3 priced 1000 and 500 give one row of 1500.
                    temp.Date = dateTime;
                    temp.DateText = date + suffix;
                    temp.EmployeeCode = beforeList[fromNextCharge].EmployeeCode;
                    temp.EmployeeName = beforeList[fromNextCharge].EmployeeName.Clone();

                    for (; fromNextCharge < beforeList.Count && employeeCode.Equals(beforeList[fromNextCharge].EmployeeCode); fromNextCharge++)
                    {
                        temp.Instate += beforeList[fromNextCharge].Instate;
                        temp.TotalPrice += beforeList[fromNextCharge].TotalPrice;
                        temp.TotalPayCash += beforeList[fromNextCharge].TotalPayCash;
                    }

                    list.Add(temp);

                    // Rows of active employees enter the grand totals at once, and zero rows add
                    // nothing. nonType amounts are added only when that row is appended.
                    totalInstate += temp.Instate;
                    totalTotalPrice += temp.TotalPrice;
                    totalTotalPayCash += temp.TotalPayCash;
                }

                //残りの人のデータを入力
                while (employeeIndex < employeeCodeList.Count)
                {
                    // Active employees after the last charge row of the period get zero rows.
                    // Example: active 1, 3, 5 with sales only for 3 ends with a zero row for 5.
                    temp = new SlipChargeTotal();
                    temp.Date = dateTime;
                    temp.DateText = date + suffix;
                    temp.EmployeeCode = employeeList[employeeIndex].EmployeeCode;
                    temp.EmployeeName = employeeList[employeeIndex].Name.Clone();
                    temp.Instate = 0;
                    temp.TotalPrice = 0;
                    temp.TotalPayCash = 0;

                    employeeIndex++;

                    list.Add(temp);
                }

                //未設定」に該当する会計情報は最後に追加
                if (nonType != null)
                {
                    // nonType is appended after all active employees, added to the totals, then
                    // cleared so the next period starts its own collection row.
                    list.Add(nonType);
                    totalInstate += nonType.Instate;
                    totalTotalPrice += nonType.TotalPrice;
                    totalTotalPayCash += nonType.TotalPayCash;
                    nonType = null;
                }

                if (isYear)
                {
                    dateTime = dateTime.AddMonths(1);
                }
                else
                {
                    dateTime = dateTime.AddDays(1);
                }
            }

            SlipChargeTotal total = new SlipChargeTotal();
            total.Date = SalonFactoryCommon.NULL_DATE;
            total.DateText = "合計";
            total.EmployeeCode = "";
            // The total row gets an empty Name, while a period's nonType row keeps a null
            // EmployeeName.
            total.EmployeeName = new Name();
            total.Instate = totalInstate;
            total.TotalPrice = totalTotalPrice;
            total.TotalPayCash = totalTotalPayCash;
            list.Add(total);

            return list;
        }

        /// <summary>
        /// 指定したリーダーから、売上情報リストに追加可能な売上情報を取得する
        /// </summary>
        /// <param name="reader">取得情報</param>
        /// <returns>売上情報リストに追加可能な売上情報</returns>
        private SlipChargeTotal GetSlipChargeTotal(IDataReader reader)
        {
            SlipChargeTotal slipTotal = new SlipChargeTotal();
            slipTotal.Date = GetDateTime(reader, "Date");
            slipTotal.DateText = GetString(reader, "DateText");
            slipTotal.EmployeeCode = GetString(reader, "EmployeeCode");
            slipTotal.EmployeeName.Surname = GetString(reader, "EmployeeNameS");
            slipTotal.EmployeeName.Firstname = GetString(reader, "EmployeeNameF");
            // Instate uses int.Parse and the amounts use double.Parse, so the query must return
            // numeric text for all three.
            slipTotal.Instate = int.Parse(GetString(reader, "Instate"));
            slipTotal.TotalPrice = double.Parse(GetString(reader, "TotalPrice"));
            slipTotal.TotalPayCash = double.Parse(GetString(reader, "TotalPayCash"));
            return slipTotal;
        }

        #endregion

        #region 予約から来店するための顧客情報

        /// <summary>
        /// 指定した予約コードに該当する顧客情報を取得する
        /// </summary>
        /// <param name="reserveNumber">予約番号</param>
        /// <returns>顧客情報</returns>
        public Slip GetSlipCustomerInfo(string reserveNumber)
        {
            InitializeParameter();
            AddParameter("?ReserveNumber", reserveNumber);
            IDataReader reader = GetReader("SLIS042003");
            // The slip linked to a reservation number is looked up. The result is null on query
            // failure, and a default Slip when no row exists.
            Slip slip = new Slip();
            if (reader == null)
            {
                return null;
            }

            if (reader.Read())
            {
                slip.InDate = GetDateTime(reader, "InDate");
                slip.SlipNumber = GetString(reader, "SlipNumber");
                slip.RowID = GetString(reader, "RowID");
                slip.CustomerKind.Kind = GetString(reader, "CustomerKind");
                // Free customers ("F") bring name and sex. Other kinds bring only CustomerCode, so
                // their name stays at the Slip default.
                if (slip.CustomerKind.Kind == "F")
                {
                    slip.Customer.Name = new Name(GetString(reader, "FreeCustomerNameS"), GetString(reader, "FreeCustomerNameF"));
                    slip.Customer.SexKind.Kind = GetString(reader, "SexKind");
                }
                else
                {
                    slip.Customer.CustomerCode = GetString(reader, "CustomerCode");
                }
            }
            return slip;
        }
        #endregion

        #region 検索

        /// <summary>
        /// 指定した期間内条件を取得する
        /// </summary>
        /// <param name="dateRange">期間</param>
        /// <returns>指定した期間内条件</returns>
        public string GetRangeKindConditionSql(DateRange dateRange)
        {
            // The fragment from DateRange is put after the business-date column, so the returned
            // condition always tests SLI.InBusinessDate.
            string sql = dateRange.GetRangeKindConditionSql();
            return "SLI.InBusinessDate" + sql;
        }

        /// <summary>
        /// 指定したフィールド/指定した条件/指定した条件順に該当する売上情報を取得する
        /// </summary>
        /// <param name="sqlFieldList">フィールドリスト</param>
        /// <param name="conditionsList">条件リスト[0]=検索条件、[1]=排他条件</param>
        /// <param name="orderList">条件順リスト</param>
        /// <param name="receiveFieldList">データリストリスト</param>
        /// <param name="offset">取得開始件数</param>
        /// <param name="count">取得レコード数(0:全件)</param>
        /// <returns>指定したフィールド/指定した条件/指定した条件順に該当する売上情報のリスト</returns>
        public IList<Slip> GetList(IList<string> sqlFieldList, IList<string>[] conditionsList,
            IList<string> orderList, IList<string> receiveFieldList, int offset, int count)
        {
            // Fields, conditions and ordering are passed as text parameters built by the three SQL
            // helpers. Rows are mapped with the receiveList-aware GetListSlip, and the reader is
            // closed afterwards.
            IList<Slip> list = new List<Slip>();
            InitializeParameter();
            AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            // Conditions and ORDER BY travel in one parameter, with the order clause placed after
            // any HAVING part.
            AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));
            IDataReader reader = GetReader(SQL_ID_E_PTN_18, offset, count);
            if (reader == null)
            {
                return null;
            }
            while (reader.Read())
            {
                list.Add(GetListSlip(reader, receiveFieldList));
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// 指定したフィールド/指定した条件/指定した条件順・出力情報該当する売上情報一時テーブルに取得する
        /// </summary>
        /// <param name="sqlFieldList">フィールドリスト</param>
        /// <param name="conditionsList">条件リスト[0]=検索条件、[1]=排他条件</param>
        /// <param name="orderList">条件順リスト</param>
        /// <param name="fileName">File Name</param>
        /// <returns>情報実行結果</returns>
        public ExportInfo ExportDownload(IList<string> sqlFieldList, IList<string>[] conditionsList, IList<string> orderList, string fileName)
        {
            InitializeParameter();
            AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));

            // 句読点対応
            AddParameter("?PunctuationKind",Cloud.SalonFactory.Client.Sys.ResourceManager.UserConfig.Export.PunctuationKind);

            // The single row of this query supplies FileKey, HashValue and the FTP user and
            // password used for the download below.
            IDataReader reader = GetReader(SQL_ID_E_PTN_26);
            if (reader == null)
            {
                return null;
            }

            ExportInfo exportInfo = new ExportInfo();
            // With no row, ExportKind and the other fields keep their defaults and the download
            // still runs with them.
            if (reader.Read())
            {
                exportInfo.ExportKind = ExportKind.Slip;
                exportInfo.FileKey = reader["FileKey"].ToString();
                exportInfo.HashValue = reader["HashValue"].ToString();
                exportInfo.FtpUser = reader["FtpUser"].ToString();
                exportInfo.FtpPass = reader["FtpPass"].ToString();
            }
            reader.Close();

            #region FTPダウンロード

            try
            {
                WebClient webClient = new WebClient();
                webClient.Credentials = new NetworkCredential(exportInfo.FtpUser, exportInfo.FtpPass);
                // The remote path is the first main server's host, then FileTag, the shop code, an
                // underscore, FileKey and FileExtension. The downloaded file is written to
                // fileName.
                webClient.DownloadFile("ftp://" + Cloud.SalonFactory.Client.Sys.ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Host + @"/" + exportInfo.FileTag + Cloud.SalonFactory.Client.Sys.ResourceManager.Shop.Code + "_"
                    + exportInfo.FileKey + exportInfo.FileExtension, fileName);
                webClient.Dispose();

                // The file is read back as Shift_JIS text and hashed with CryptoUtil.GetMD5Hash.
                // The digest must equal HashValue exactly as text, or null is returned; the local
                // file stays where it is in both cases.
                StreamReader sr = new StreamReader(fileName, EncodingKind.ShiftJIS.GetEncoding());
                string str = "";
                // Peek returns -1 for an empty file, which leaves str empty, so an empty string is
                // hashed.
                if (sr.Peek() > -1)
                {
                    str = sr.ReadToEnd();
                }
                sr.Close();

                string md5 = CryptoUtil.GetMD5Hash(str);
                if (md5 != exportInfo.HashValue)
                {
                    logger.Error("ハッシュ値が一致しませんでした。：" + md5);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from downloading, reading or hashing is logged and gives null, the
                // same result as a hash mismatch.
                logger.Debug(ex);
                logger.Error("CSVファイルの取得に失敗。");
                return null;
            }
            
            #endregion

            return exportInfo;
        }

        /// <summary>
        /// 指定した顧客情報のエクスポート情報を無効にする
        /// </summary>
        /// <param name="exportInfo">エクスポート情報</param>
        /// <returns>実行結果</returns>
        public bool ExportUserDispose(ExportInfo exportInfo)
        {
            InitializeParameter();
            AddParameter("?ExportKind", exportInfo.ExportKind.Kind);
            AddParameter("?FileKey", exportInfo.FileKey);
            AddParameter("?HashValue", exportInfo.HashValue);
            AddParameter("?FtpUser", exportInfo.FtpUser);
            AddParameter("?FtpPass", exportInfo.FtpPass);

            // The export is recorded with every identifying value. Success means only that a
            // reader was returned; no row is read.
            IDataReader reader = GetReader(SQL_ID_E_PTN_23);
            if (reader == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定した名称リストからクエリのフィールドを取得する
        /// </summary>
        /// <param name="sqlFieldList">名称リスト</param>
        /// <returns>指定した名称リストから取得したクエリのフィールド</returns>
        private string GetFieldSQL(IList<string> sqlFieldList)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string name in sqlFieldList)
            {
                sb.Append(name + ", ");
            }

            // Example: A and B become "A, B, ", then the final two characters are removed, leaving
            // "A, B". An empty list stays empty because the length check skips the removal.
            if (sb.Length >= 2)
            {
                sb.Remove(sb.Length - 2, 2);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 指定したクエリ条件リストからクエリの条件を取得する
        /// </summary>
        /// <param name="conditionsList">クエリ条件リスト</param>
        /// <returns>指定したクエリ条件リストから取得したクエリの条件</returns>
        private string GetConditionSQL(IList<string>[] conditionsList)
        {
            StringBuilder sb = new StringBuilder();
            // conditionsList[0] holds condition parts, each prefixed with " AND ".
            // conditionsList[1] holds HAVING parts joined by AND. Both entries must be non-null
            // lists.
            IList<string> sList = conditionsList[0];
            foreach (string s in sList)
            {
                sb.Append(" AND " + s);
            }

            IList<string> whereHavingList = conditionsList[1];
            if (whereHavingList.Count > 0)
            {
                sb.Append(" HAVING ");
                foreach (string s in whereHavingList)
                {
                    sb.Append(s + " AND ");
                }
                // Removing five characters drops the trailing " AND ". Example: [x=1] and
                // [SUM(p)>0] give " AND x=1 HAVING SUM(p)>0".
                sb = sb.Remove(sb.Length - 5, 5);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 指定したクエリ条件順リストからクエリの条件順を取得する
        /// </summary>
        /// <param name="orderList">クエリ条件順リスト</param>
        /// <returns>指定したクエリ条件順リストから取得したクエリの条件順</returns>
        private string GetOrderSQL(IList<string> orderList)
        {
            StringBuilder sb = new StringBuilder();
            // An empty list gives "", so nothing follows the conditions. Example: a and "b DESC"
            // give " ORDER BY a, b DESC" after the trailing comma is removed.
            if (orderList.Count == 0)
            {
                return "";
            }

            sb.Append(" ORDER BY ");
            foreach (string order in orderList)
            {
                sb.Append(order + ", ");
            }
            sb.Remove(sb.Length - 2, 2);
            return sb.ToString();
        }
        #endregion

        #region ヘルパーメソッド

        /// <summary>
        /// 指定した値をSQLの文字列リテラルとして引用符で囲む
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>文字列リテラル</returns>
        private static string QuoteLiteral(string value)
        {
            // Backslashes are doubled, then single quotes are doubled, before the value is wrapped
            // in quotes, and null becomes ''. Example: O'Ne\il becomes 'O''Ne\\il'. GetSlipList
            // uses it to build its slip number list.
            return "'" + (value ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// 指定した売上情報にて、顧客情報をパラメータへ追加する
        /// </summary>
        /// <param name="slip">売上情報</param>
        private void AddCustomerParameter(Slip slip)
        {
            // CustomerCode is always sent, even for free customers. For kind "F" the free name,
            // phone, sex, age and motive come from the slip; otherwise they are blanked so every
            // statement gets the same parameter names.
            AddParameter("?CustomerKind", slip.CustomerKind.Kind);
            AddParameter("?CustomerCode", slip.Customer.CustomerCode);
            if (slip.CustomerKind.Kind == "F")
            {
                AddParameter("?FreeCustomerNameS", slip.Customer.Name.Surname);
                AddParameter("?FreeCustomerNameF", slip.Customer.Name.Firstname);
                AddParameter("?FreeCustomerTel1", slip.Customer.Tel.Tel1);
                AddParameter("?FreeCustomerTel2", slip.Customer.Tel.Tel2);
                AddParameter("?FreeCustomerTel3", slip.Customer.Tel.Tel3);
                AddParameter("?SexKind", slip.Customer.SexKind.Kind);
                AddParameter("?AgeCode", slip.Customer.AgeCode);
                AddParameter("?MotiveCode", slip.MotiveCode);
            }
            else
            {
                AddParameter("?FreeCustomerNameS", "");
                AddParameter("?FreeCustomerNameF", "");
                AddParameter("?FreeCustomerTel1", "");
                AddParameter("?FreeCustomerTel2", "");
                AddParameter("?FreeCustomerTel3", "");
                AddParameter("?SexKind", "");
                AddParameter("?AgeCode", "");
                AddParameter("?MotiveCode", "");
            }
        }

        /// <summary>
        /// 指定した個数分、顧客情報を登録する
        /// </summary>
        /// <param name="customer">顧客情報</param>
        /// <param name="latestNumbers">最終採番情報のリスト</param>
        /// <returns>顧客情報</returns>
        private Customer CustomerInsert(Customer customer, IList<LatestNumber> latestNumbers)
        {
            // Queues at most one customer statement and returns the same Customer instance;
            // callers add one to their expected count for it.
            InitializeParameter();
            // For registration kind "T" the customer is switched to CustomerRegKind.Normal and
            // queued with CUSU045001, using its existing code, old RowID and a new RowID. No codes
            // are numbered.
            if (customer.CustomerRegKind.Kind == "T")
            {
                customer.CustomerRegKind = CustomerRegKind.Normal;
                AddParameter("?CustomerCode", customer.CustomerCode);
                AddParameter("?RowID", customer.RowID);
                customer.RowID = GetNewRowID();
                AddParameter("?NewRowID", customer.RowID);
                TransactionAdd("CUSU045001", 1);
            }
            else
            {
                // Otherwise the customer code, then the member code, is checked. An error with a
                // non-empty code keeps that code, an error with an empty code aborts, and a
                // differing returned number replaces the code and is recorded in latestNumbers.
                LatestNumber num = internalLatestNumberDao.CheckCustomerCode(customer.CustomerCode);
                if (internalLatestNumberDao.IsError())
                {
                    if (string.IsNullOrEmpty(customer.CustomerCode))
                    {
                        errorCode = -1;
                        return null;
                    }
                }
                else
                {
                    if (customer.CustomerCode != num.ForamtedLatestCodeNumber)
                    {
                        customer.CustomerCode = num.ForamtedLatestCodeNumber;
                        latestNumbers.Add(num);
                    }
                }

                num = internalLatestNumberDao.CheckMemberCode(customer.MemberCode);
                if (internalLatestNumberDao.IsError())
                {
                    // A member-code failure hands back every number already in latestNumbers,
                    // including a customer code taken just above, before it returns null.
                    if (string.IsNullOrEmpty(customer.MemberCode))
                    {
                        errorCode = -1;
                        // 採番したIDを元に戻す
                        foreach (LatestNumber r in latestNumbers)
                        {
                            internalLatestNumberDao.ReturnNewCodeNumber(r);
                        }
                        return null;
                    }
                }
                else
                {
                    if (customer.MemberCode != num.ForamtedLatestCodeNumber)
                    {
                        customer.MemberCode = num.ForamtedLatestCodeNumber;
                        latestNumbers.Add(num);
                    }
                }

                AddParameter("?CustomerCode", customer.CustomerCode);
                AddParameter("?MemberCode", customer.MemberCode);
                AddParameter("?NameS", customer.Name.Surname);
                AddParameter("?NameF", customer.Name.Firstname);
                AddParameter("?KanaNameS", customer.KanaName.Surname);
                AddParameter("?KanaNameF", customer.KanaName.Firstname);
                AddParameter("?Tel1", customer.Tel.Tel1);
                AddParameter("?Tel2", customer.Tel.Tel2);
                AddParameter("?Tel3", customer.Tel.Tel3);
                // The new customer gets a fresh RowID and an empty registration kind; the
                // generated RowID is not stored back on the object.
                AddParameter("?RowID", GetNewRowID());
                AddParameter("?CustomerRegKind", "");
                AddParameter("?SexKind", customer.SexKind.Kind);
                TransactionAdd("CUSI021001", 1);
            }
            return customer;
        }
        #endregion

        #region ポートフォリオビュー用

        /// <summary>
        /// 指定した期間からあてはまる売上情報の合計を取得する
        /// </summary>
        /// <param name="sDate">派遣開始日</param>
        /// <param name="sTime">派遣開始時間</param>
        /// <param name="eDate">派遣終了日</param>
        /// <param name="eTime">派遣終了時間</param>
        /// <returns>指定した期間からあてはまる売上情報の合計</returns>
        public decimal[] GetAmount(DateTime sDate, Time sTime, DateTime eDate, Time eTime)
        {
            InitializeParameter();
            AddParameter("?StartDate", sDate, "yyyy/MM/dd");
            AddParameter("?StartTime", sTime.ToString());
            AddParameter("?EndDate", eDate, "yyyy/MM/dd");
            AddParameter("?EndTime", eTime.ToString());
            // Binds the register code from the receipt configuration together with the start and
            // end date and time.
            AddParameter("?RegisterCode", Cloud.SalonFactory.Client.Sys.ResourceManager.ReceiptConfig.Receipt.UseRegisterCode);

            IDataReader reader = GetReader("SLPS049001");
            if (reader == null)
            {
                return null;
            }

            decimal total,total_cash;

            if (reader.Read())
            {
                // Element 0 is the price total and element 1 the cash total. Empty or unparsable
                // values become 0.
                if (!decimal.TryParse(GetString(reader, "PriceTotal"), out total))
                {
                    total = 0;
                }

                if (!decimal.TryParse(GetString(reader, "CashTotal"), out total_cash))
                {
                    total_cash = 0;
                }


                decimal[] TotalArray = new decimal[2];
                TotalArray[0] = total;
                TotalArray[1] = total_cash;
                
                return TotalArray;
            }
            else
            {
                // No row gives two zeros, which differs from null, the result for a failed query.
                return new decimal[2];
            }
        }

        /// <summary>
        /// 指定した売上情報の領収書印刷回数・日時を更新する。
        /// </summary>
        /// <param name="dto">売上情報</param>
        public void UpdateReceiptPrintNumber(Slip dto)
        {
            // The old RowID is bound first, then a new one is generated on dto and bound as
            // ?NewRowID, so the caller's object holds the new value. ExecuteUpdate runs SLIU042004
            // expecting one row.
            InitializeParameter();
            AddParameter("?InDate", dto.InDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", dto.SlipNumber);
            AddParameter("?RowID", dto.RowID);

            AddParameter("?ReceiptPrintNumber", dto.ReceiptPrintNumber.ToString());
            AddParameter("?ReceiptPrintDatetime", dto.ReceiptPrintDateTime, "yyyy/MM/dd HH:mm:ss");

            dto.RowID = GetNewRowID();
            AddParameter("?NewRowID", dto.RowID);

            ExecuteUpdate("SLIU042004", 1);
        }

        /// <summary>
        /// 指定した売上情報の印刷回数・日時を更新する。
        /// </summary>
        /// <param name="dto">売上情報</param>
        public void UpdatePrintNumber(Slip dto)
        {
            // Same RowID sequence as UpdateReceiptPrintNumber, but with the print count and print
            // time, through SLIU042005.
            InitializeParameter();
            AddParameter("?InDate", dto.InDate, "yyyy/MM/dd");
            AddParameter("?SlipNumber", dto.SlipNumber);
            AddParameter("?RowID", dto.RowID);

            AddParameter("?PrintNumber", dto.PrintNumber.ToString());
            AddParameter("?PrintDatetime", dto.PrintDateTime, "yyyy/MM/dd HH:mm:ss");

            dto.RowID = GetNewRowID();
            AddParameter("?NewRowID", dto.RowID);

            ExecuteUpdate("SLIU042005", 1);
        }

        /// <summary>
        /// 指定した期間からあてはまる売上情報の合計を取得する
        /// </summary>
        /// <param name="sDate">派遣開始日</param>
        /// <param name="sTime">派遣開始時間</param>
        /// <param name="eDate">派遣終了日</param>
        /// <param name="eTime">派遣終了時間</param>
        /// <returns>指定した期間からあてはまる売上情報の合計</returns>
        public IDictionary<string, Slip> GetSlipList(DateTime sDate, Time sTime, DateTime eDate, Time eTime)
        {
            InitializeParameter();
            // Same register and period parameters as GetAmount, used here to list the slips
            // themselves.
            AddParameter("?RegisterCode", Cloud.SalonFactory.Client.Sys.ResourceManager.ReceiptConfig.Receipt.UseRegisterCode);

            AddParameter("?StartDate", sDate, "yyyy/MM/dd");
            AddParameter("?StartTime", sTime.ToString());
            AddParameter("?EndDate", eDate, "yyyy/MM/dd");
            AddParameter("?EndTime", eTime.ToString());

            // Slips are keyed by SlipNumber; a duplicate number from the query makes
            // Dictionary.Add throw.
            IDictionary<string, Slip> result = new Dictionary<string, Slip>();
            IDataReader reader = GetReader("SLIS041006");
            if (reader == null)
            {
                return null;
            }
            StringBuilder conditions = new StringBuilder();
            while (reader.Read())
            {
                Slip slip = new Slip();
                slip.ChangeMoney = GetInteger(reader, "ChangeMoney");
                slip.CustomerKind.Kind = GetString(reader, "CustomerKind");
                if (slip.CustomerKind.Kind == "F")
                {
                    slip.Customer.Name = new Name(GetString(reader, "FreeCustomerNameS"), GetString(reader, "FreeCustomerNameF"));
                }
                else
                {
                    slip.Customer.Name = new Name(GetString(reader, "C_NameS"), GetString(reader, "C_NameF"));
                }
                slip.Discount.Percent = GetInteger(reader, "DiscountPercent");
                slip.Discount.Price = GetInteger(reader, "DiscountPrice");
                slip.GoodsDiscount.Percent = GetInteger(reader, "GoodsDiscountPercent");
                slip.GoodsDiscount.Price = GetInteger(reader, "GoodsDiscountPrice");
                slip.InBusinessDate = GetDateTime(reader, "InBusinessDate");
                slip.InDate = GetDateTime(reader, "InDate");
                slip.MenuDiscount.Percent = GetInteger(reader, "MenuDiscountPercent");
                slip.MenuDiscount.Price = GetInteger(reader, "MenuDiscountPrice");
                slip.OutTime = GetTime(reader, "OutTime");
                slip.Point = GetInteger(reader, "Point");
                slip.PointDiscountPrice = GetInteger(reader, "PointDiscountPrice");
                slip.PointUse = GetInteger(reader, "PointUse");
                slip.Price = GetInteger(reader, "Price");
                slip.ReceiptMoney = GetInteger(reader, "ReceiptMoney");
                slip.SlipNumber = GetString(reader, "SlipNumber");
                slip.Tax = GetInteger(reader, "Tax");
                slip.PayCash = GetInteger(reader, "PayCash");
                result.Add(slip.SlipNumber, slip);

                if (conditions.Length != 0)
                {
                    conditions.Append(", ");
                }
                // The quoted numbers are joined with commas for the two detail queries; for
                // example, slips 12 and 30 give '12', '30'.
                conditions.Append(QuoteLiteral(slip.SlipNumber));
            }
            reader.Close();
            // No slips means the detail queries are skipped and the empty dictionary is returned.
            if (conditions.Length == 0)
            {
                return result;
            }

            InitializeParameter();
            // The number list travels as the ?Fields parameter of both detail queries.
            AddParameter("?Fields", conditions.ToString());
            reader = GetReader(SQL_ID_E_PTN_21);
            if (reader == null)
            {
                // If either detail query fails, null is returned and the slips already read are
                // discarded.
                return null;
            }
            while (reader.Read())
            {
                SlipCharge charge = new SlipCharge();
                charge.ChargeKind.Kind = GetString(reader, "ChargeKind");
                charge.SlipNumber = GetString(reader, "SlipNumber");
                charge.EmployeeName.Surname = GetString(reader, "NameS");
                charge.EmployeeName.Firstname = GetString(reader, "NameF");
                // Each charge row is attached to its slip by number. A row whose SlipNumber is not
                // a key makes the indexer throw KeyNotFoundException.
                result[charge.SlipNumber].NotMenuChargeList.Add(charge);
            }
            reader.Close();

            InitializeParameter();
            AddParameter("?Fields", conditions.ToString());
            reader = GetReader(SQL_ID_E_PTN_22);
            if (reader == null)
            {
                return null;
            }
            while (reader.Read())
            {
                SlipMenu menu = new SlipMenu();
                menu.SlipNumber = GetString(reader, "SlipNumber");
                menu.MenuCount = GetInteger(reader, "MenuCount");
                menu.MenuKind.Kind = GetString(reader, "MenuKind");
                menu.Price = GetInteger(reader, "Price");
                menu.Discount.Price = GetInteger(reader, "DiscountPrice");
                menu.MenuName = GetString(reader, "ShortName");

                // As in GetSlipMenuList, lines of kind "GO" go to GoodsList and the rest to
                // MenuList.
                if (menu.MenuKind.Kind == "GO")
                {
                    result[menu.SlipNumber].GoodsList.Add(menu);
                }
                else
                {
                    result[menu.SlipNumber].MenuList.Add(menu);
                }
            }
            reader.Close();
            return result;
        }
        #endregion

        #region 新規来客取得

        /// <summary>
        /// 指定した売上情報に該当する新規来客情報が存在するか確認する
        /// </summary>
        /// <param name="slip">売上情報</param>
        /// <returns>該当件数が1件のときtrue</returns>
        public bool ExistData(Slip slip)
        {
            if (slip == null)
            {
                return false;
            }
            InitializeParameter();
            AddParameter("?SlipNumber", slip.SlipNumber);
            IDataReader reader = GetReader("SLPS048003");
            if (reader == null)
            {
                return false;
            }
            int result = 0;
            if (reader.Read())
            {
                // A missing or empty Count is taken as 0. The result is true only for exactly one,
                // so 0 and 2 both give false.
                result = reader["Count"] == null || reader["Count"].ToString() == "" ? 0 : int.Parse(reader["Count"].ToString());
            }
            reader.Close();
            return result == 1;
        }

        /// <summary>
        /// 指定した顧客コード新規ならばtrueを返す
        /// </summary>
        /// <param name="customerCode">顧客番号</param>
        /// <returns>指定した顧客コード新規ならばtrue</returns>
        public bool IsNew(string customerCode)
        {
            InitializeParameter();
            AddParameter("?CustomerCode", customerCode);

            IDataReader reader = GetReader("SLPS048004");
            if (reader == null)
            {
                return false;
            }
            bool result = false;
            if (reader.Read())
            {
                // True only when Count is the text "0"; no row or a failed query gives false.
                result = (reader["Count"].ToString() == "0");
            }
            reader.Close();
            return result;
        }

        #endregion

        #region 新規来客状態チェック

        /// <summary>
        /// 指定した売上番号、顧客情報に該当する新規来客情報を取得する
        /// </summary>
        /// <param name="slipNumber">伝票番号</param>
        /// <param name="customerCode">顧客番号</param>
        /// <param name="inDate">売上の来店日</param>
        /// <param name="inTime">売上の来店時間</param>
        /// <returns>売上情報</returns>
        public string GetIsCorrectNewKind(string slipNumber,string customerCode,DateTime inDate,Time inTime)
        {
            InitializeParameter();
            AddParameter("?SlipNumber",slipNumber);
            AddParameter("?CustomerCode", customerCode);
            AddParameter("?InDate", inDate.ToString("yyyy/MM/dd"));
            AddParameter("?InTime", inTime.ToString("24:00"));
            IDataReader reader = GetReader("SLPS048005");
            if (reader == null)
            {
                // A failed query returns "", the same value as no warning.
                return "";
            }
            string message = "";
            if (reader.Read())
            {
                int c1 = 0;
                int c2 = 0;
                // Unparsable counts leave c1 and c2 at 0.
                int.TryParse(reader["Count_1"].ToString(),out c1);
                int.TryParse(reader["Count_2"].ToString(),out c2);
                // Count_1 takes precedence, so when both counts are positive only the first
                // warning is used. The confirmation question is appended only when a warning was
                // chosen, so an empty string means no warning.
                if (c1 > 0)
                {
                    message = "この顧客はすでに新規来店されています。" + Environment.NewLine;
                }
                else if (c2 > 0)
                {
                    message = "この顧客は今回の来店以前に" + Environment.NewLine + "すでに来店されています。" + Environment.NewLine;
                }

                if (message != "")
                {
                    message = message + "今回の売上を新規来店で登録すると" + Environment.NewLine + "新規来店を集計・検索する機能で"
                        + Environment.NewLine + "正しい結果が表示されないことがあります。" + Environment.NewLine + "新規来店で登録してもよろしいですか？";
                }
            }
            reader.Close();
            return message;

        }

        #endregion
    }
}
