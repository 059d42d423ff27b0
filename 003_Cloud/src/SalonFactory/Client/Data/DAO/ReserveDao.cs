/*
 * Reads and writes salon reservation records and their menu detail rows by passing statement IDs
 * to inherited parameter, reader and transaction helpers, and also fetches a report export over
 * FTP. Each database call follows the same order: InitializeParameter starts a new parameter set,
 * AddParameter calls fill it, and then GetReader, ExecuteUpdate or TransactionAdd uses it. The
 * insert and update methods queue several statements with TransactionAdd. They then compare the
 * total reported by TransactionExecute with the number of rows they expect. When the totals
 * differ, they hand back any freshly drawn codes through InternalLatestNumberDao. Reader rows are
 * mapped into Reserve objects by the private GetListReserve and GetDetailReserve helpers. GetList
 * and ExportDownload accept field, condition and ordering fragments built by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using log4net;
using System.Reflection;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;
using System.Net;
using Cloud.SalonFactory.Client.Sys;
using System.IO;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 予約情報DAOクラスです。
    /// </summary>
    public sealed class ReserveDao : AbstractDaoBase
    {
        /// <summary>
        /// ロガーインスタンス
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 最大予約番号
        /// </summary>
        private const Int32 MAX_RESERVENUMBER = 999999999;

        /// <summary>
        /// 内部最新番号DAO
        /// </summary>
        private InternalLatestNumberDao internalLatestNumberDao = InternalLatestNumberDao.Create();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ReserveDao()
        {
        }

        /// <summary>
        /// 予約DAOのインスタンスを取得します。
        /// </summary>
        /// <returns>予約DAOのインスタンス</returns>
        public static ReserveDao Create()
        {
            // The constructor is private, so this factory is the only way to get an instance; each
            // call yields a new object with its own InternalLatestNumberDao.
            return new ReserveDao();
        }

        /// <summary>
        /// データベースから指定された日付以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="date">予約日</param>
        /// <param name="offset">処理を開始する行</param>
        /// <param name="count">取得する行数</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetDateReserveList(DateTime date, Int32 offset, Int32 count)
        {
            // The date-based list methods differ only in the statement ID they hand to
            // GetTargetDateReserveList. Which reservations relative to date come back is decided
            // by that statement, not by this code.
            return this.GetTargetDateReserveList(date, "RESS021001", offset, count);
        }

        /// <summary>
        /// データベースから指定された日付以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="date">予約日</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetDateReserveList(DateTime date)
        {
            // Passes 0 for both offset and count; what a zero pair means for paging is decided by
            // GetReader.
            return this.GetDateReserveList(date, 0, 0);
        }

        /// <summary>
        /// データベースから指定された日付以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="date">予約日</param>
        /// <param name="offset">処理を開始する行</param>
        /// <param name="count">取得する行数</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetAfterReserveList(DateTime date, Int32 offset, Int32 count)
        {
            return this.GetTargetDateReserveList(date, "RESS021002", offset, count);
        }

        /// <summary>
        /// データベースから指定された日付以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="date">予約日</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetAfterReserveList(DateTime date)
        {
            return this.GetAfterReserveList(date, 0, 0);
        }

        /// <summary>
        /// データベースから指定された日付以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="date">予約日</param>
        /// <param name="offset">処理を開始する行</param>
        /// <param name="count">取得する行数</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetBeforeReserveList(DateTime date, Int32 offset, Int32 count)
        {
            return this.GetTargetDateReserveList(date, "RESS021003", offset, count);
        }

        /// <summary>
        /// データベースから指定された日付以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="date">予約日</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetBeforeReserveList(DateTime date)
        {
            return this.GetBeforeReserveList(date, 0, 0);
        }

        /// <summary>
        /// データベースから指定された開始日から終了日以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="offset">処理を開始する行</param>
        /// <param name="count">取得する行数</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetBetweenReserveList(DateTime startDate, DateTime endDate, Int32 offset, Int32 count)
        {
            this.InitializeParameter();
            // Both bounds are bound as date-only strings in yyyy/MM/dd form, so any time-of-day
            // part of startDate or endDate never reaches the statement.
            this.AddParameter("?StartDate", startDate, "yyyy/MM/dd");
            this.AddParameter("?EndDate", endDate, "yyyy/MM/dd");

            // GetReserveList returns null rather than an empty list when GetReader yields no
            // reader, so callers of this method must handle null.
            return GetReserveList(this.GetReader("RESS021004", offset, count));
        }

        /// <summary>
        /// データベースから指定された開始日から終了日以降の予約情報をコレクションで取得します。
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>コレクション</returns>
        public IList<Reserve> GetBetweenReserveList(DateTime startDate, DateTime endDate)
        {
            return this.GetBetweenReserveList(startDate, endDate, 0, 0);
        }

        /// <summary>
        /// 指定された予約情報を取得します。
        /// </summary>
        /// <param name="reserve">予約情報</param>
        /// <returns>予約情報</returns>
        public Reserve GetReserveDetailDto(Reserve reserve)
        {
            Reserve reserveDto = null;

            this.InitializeParameter();
            // Only the date and number of the incoming reserve are used as the lookup key; its
            // other fields are ignored and a different Reserve object is returned.
            this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);

            // GetDetailReserve returns null only for a null reader. When the statement finds no
            // row it returns a blank Reserve, so the null test below does not catch a reservation
            // that is absent.
            reserveDto = GetDetailReserve(this.GetReader("RESS021006"));

            if (reserveDto == null)
            {
                return null;
            }

            IDataReader detailReader;

            // No InitializeParameter call comes before this query, so the detail statement runs
            // with the same ?ReserveDate and ?ReserveNumber bound for the header query. Adding a
            // reset here would leave it without its keys.
            detailReader = GetReader("REDS021001");
            if (detailReader == null)
            {
                // A null detail reader discards the header already read and makes the whole call
                // return null.
                return null;
            }

            // Each detail row becomes one ReserveDetail appended to Details in reader order; a
            // reservation with no detail rows is returned with an empty list.
            while (detailReader.Read())
            {
                Reserve.ReserveDetail reserveDetail = new Reserve.ReserveDetail();
                reserveDetail.DetailNumber = GetString(detailReader, "DetailNumber");
                reserveDetail.ReserveMenuCode = GetString(detailReader, "MenuCode");
                reserveDto.Details.Add(reserveDetail);
            }
            return reserveDto;
        }

        /// <summary>
        /// 予約情報及び顧客情報、データベースに挿入します
        /// </summary>
        /// <param name="reserve"></param>
        /// <param name="customer"></param>
        /// <returns></returns>
        public Boolean Insert(Reserve reserve, Customer customer)
        {
            // Expected affected-row total for the final check: one reservation row plus one per
            // detail, and one more if a customer row is queued. For example, two details and a
            // customer give 1 + 2 + 1 = 4.
            Int32 rowCount = 1 + reserve.Details.Count; //登録予約件数　(予約本体＋予約詳細件数)

            //採番処理
            IList<LatestNumber> reuseLatestNumberList = new List<LatestNumber>();

            // latestNumberInfo is reused for every check below; whenever a customer is given, the
            // first check replaces this empty object.
            LatestNumber latestNumberInfo = new LatestNumber();
            //顧客情報が渡されていて、新しく挿入するレコードであれば、最新番号テーブルに登録する。
            if (customer != null)
            {
                // Three outcomes for the customer code. On a numbering error the call fails only
                // if the supplied code is empty; a non-empty code is kept as is. Without an error,
                // a differing formatted latest number replaces the code and is recorded for return
                // on failure.
                latestNumberInfo = internalLatestNumberDao.CheckCustomerCode(customer.CustomerCode);
                if (internalLatestNumberDao.IsError())
                {
                    if (String.IsNullOrEmpty(customer.CustomerCode))
                    {
                        // errorCode -1 reports a numbering failure to the caller; at this point
                        // nothing has been queued with TransactionAdd.
                        errorCode = -1;
                        return false;
                    }
                }
                else
                {
                    //最新顧客コードの場合は差し替える
                    if (customer.CustomerCode != latestNumberInfo.ForamtedLatestCodeNumber)
                    {
                        customer.CustomerCode = latestNumberInfo.ForamtedLatestCodeNumber;
                        reuseLatestNumberList.Add(latestNumberInfo);
                    }
                }

                // The member code follows the same rule as the customer code. A replacement
                // overwrites customer.MemberCode on the caller's object, so the caller sees the
                // new value even if the insert later fails.
                latestNumberInfo = internalLatestNumberDao.CheckMemberCode(customer.MemberCode);
                if (internalLatestNumberDao.IsError())
                {
                    if (String.IsNullOrEmpty(customer.MemberCode))
                    {
                        errorCode = -1;
                        return false;
                    }
                }
                else
                {
                    //最新会員コードの場合は差し替える
                    if (customer.MemberCode != latestNumberInfo.ForamtedLatestCodeNumber)
                    {
                        customer.MemberCode = latestNumberInfo.ForamtedLatestCodeNumber;
                        reuseLatestNumberList.Add(latestNumberInfo);
                    }
                }

                //顧客データ挿入
                this.InitializeParameter();
                // Customer fields are bound only after both code checks, so the insert writes the
                // substituted codes.
                this.AddParameter("?CustomerCode", customer.CustomerCode);
                this.AddParameter("?MemberCode", customer.MemberCode);
                this.AddParameter("?NameS", customer.Name.Surname);
                this.AddParameter("?NameF", customer.Name.Firstname);
                this.AddParameter("?KanaNameS", customer.KanaName.Surname);
                this.AddParameter("?KanaNameF", customer.KanaName.Firstname);
                this.AddParameter("?Tel1", customer.Tel.Tel1);
                this.AddParameter("?Tel2", customer.Tel.Tel2);
                this.AddParameter("?Tel3", customer.Tel.Tel3);
                // The customer row gets its own fresh row ID, separate from the one drawn later
                // for the reservation.
                this.AddParameter("?RowID", GetNewRowID());
                this.AddParameter("?CustomerRegKind", customer.CustomerRegKind.Kind);
                this.AddParameter("?SexKind", customer.SexKind.Kind);

                // The customer insert is only queued here, so it succeeds or fails together with
                // the reservation and detail rows in TransactionExecute.
                this.TransactionAdd("CUSI021001", 1);

                // The possibly re-coded customer is attached before AddCustomerParameter runs, so
                // ?CustomerCode below carries the final code.
                reserve.Customer = customer;
                rowCount++;
            }

            //予約新規登録
            //顧客形態 
            //空き予約の予約情報に関しては直接「予約入力」から登録を行った際にベースとなったレコードが「WEB」でない以外は
            //引数が「WEB」となる事はないので、挿入に使われるのは直接「予約入力」から登録が行われたときの「WEB」のみの処理

            latestNumberInfo = internalLatestNumberDao.CheckReserveNumber(reserve.ReserveNumber);
            // IsError here reflects CheckReserveNumber. An empty reservation number with an error
            // aborts; otherwise a differing latest number replaces reserve.ReserveNumber and is
            // recorded for return.
            if (internalLatestNumberDao.IsError())
            {
                if (String.IsNullOrEmpty(reserve.ReserveNumber))
                {
                    errorCode = -1;
                    return false;
                }
            }
            else
            {
                //最新予約番号の場合は差し替える
                if (reserve.ReserveNumber != latestNumberInfo.ForamtedLatestCodeNumber)
                {
                    reserve.ReserveNumber = latestNumberInfo.ForamtedLatestCodeNumber;
                    reuseLatestNumberList.Add(latestNumberInfo);
                }
            }

            this.InitializeParameter();
            // The new row ID is stored back on reserve, so the caller holds the value that is
            // written.
            reserve.RowID = GetNewRowID();
            this.AddParameter("?NewRowID", reserve.RowID);
            this.AddParameter("?InStateKind", reserve.InstateKind.Kind);
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
            this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveBusinessDate", reserve.ReserveBusinessDate, "yyyy/MM/dd");
            // Times are passed as the text produced by Time.ToString(), not as date values.
            this.AddParameter("?StartTime", reserve.StartTime.ToString());
            this.AddParameter("?EndTime", reserve.EndTime.ToString());
            this.AddParameter("?EmployeeCode", reserve.EmployeeCode);
            this.AddParameter("?WebKind", reserve.WebKind.Kind);    // WEB予約から
            // AddCustomerParameter appends the customer-kind, customer-code and free-customer
            // parameters to this same set. It must run after InitializeParameter and before
            // TransactionAdd.
            AddCustomerParameter(reserve);
            this.AddParameter("?ReceptionDate", reserve.ReceptionDate, "yyyy/MM/dd"); //受付日対応
            this.AddParameter("?ReceptionTime", reserve.ReceptionTime.ToString()); //受付時間対応
            this.AddParameter("?WishEndTimeKind", reserve.WishEndTimeKind.Kind); //空き予約コンバート対応
            this.AddParameter("?WishEndTime", reserve.WishEndTime.ToString()); //空き予約コンバート対応
            this.AddParameter("?Remark", reserve.Remark); //空き予約コンバート対応

            // The reservation insert counts as 1 toward rowCount.
            this.TransactionAdd("RESI000010", 1);

            //予約詳細登録
            foreach (Reserve.ReserveDetail detail in reserve.Details)
            {
                // Each detail is keyed by the reservation's date and its possibly replaced number,
                // so the number substitution above has to happen before this loop.
                this.InitializeParameter();
                this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
                this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
                this.AddParameter("?DetailNumber", detail.DetailNumber);
                this.AddParameter("?MenuCode", detail.ReserveMenuCode);

                // Each detail insert adds an expected count of 1, matching its share of rowCount.
                this.TransactionAdd("REDI021001", 1);
            }

            // Success requires TransactionExecute to report exactly rowCount; any other total,
            // higher or lower, is treated as failure.
            if (rowCount == TransactionExecute())
            {
                return true;
            }
            //更新失敗時返却処理
            else
            {
                // On failure every code recorded in reuseLatestNumberList is handed back through
                // ReturnNewCodeNumber. Values already written onto reserve and customer are not
                // restored.
                foreach (LatestNumber info in reuseLatestNumberList)
                {
                    internalLatestNumberDao.ReturnNewCodeNumber(info);
                }
                return false;
            }
        }

        /// <summary>
        /// 指定された予約情報をデータベースに更新します。
        /// </summary>
        /// <param name="reserve">予約情報</param>
        /// <param name="originReserveDate">更新前の予約日</param>
        /// <param name="deleteCount">更新前の詳細件数</param>
        /// <param name="customer">顧客情報</param>
        public Boolean Update(Reserve reserve, DateTime originReserveDate, Int32 deleteCount, Customer customer)
        {
            // Expected total is one updated reservation row, plus the new detail rows, plus
            // deleteCount removed detail rows. For example, 3 new details replacing 2 old ones
            // give 1 + 3 + 2 = 6, plus 1 if a customer is inserted. deleteCount must match the
            // stored detail count for the check to pass.
            Int32 rowCount = 1 + reserve.Details.Count + deleteCount;

            //採番処理
            IList<LatestNumber> reuseLatestNumberList = new List<LatestNumber>();

            //顧客情報が渡されていて、新しく挿入するレコードであれば、最新番号テーブルに登録する。
            if (customer != null)
            {
                CustomerDao customerDao = CustomerDao.Create();

                // Customer and member codes are checked and substituted exactly as in Insert, and
                // a new customer row is queued ahead of the reservation update.
                LatestNumber latestNumberInfo = internalLatestNumberDao.CheckCustomerCode(customer.CustomerCode);
                if (internalLatestNumberDao.IsError())
                {
                    if (String.IsNullOrEmpty(customer.CustomerCode))
                    {
                        errorCode = -1;
                        return false;
                    }
                }
                else
                {
                    //最新顧客コードの場合は差し替える
                    if (customer.CustomerCode != latestNumberInfo.ForamtedLatestCodeNumber)
                    {
                        customer.CustomerCode = latestNumberInfo.ForamtedLatestCodeNumber;
                        reuseLatestNumberList.Add(latestNumberInfo);
                    }
                }

                latestNumberInfo = internalLatestNumberDao.CheckMemberCode(customer.MemberCode);
                if (internalLatestNumberDao.IsError())
                {
                    if (String.IsNullOrEmpty(customer.MemberCode))
                    {
                        errorCode = -1;
                        return false;
                    }
                }
                else
                {
                    //最新会員コードの場合は差し替える
                    if (customer.MemberCode != latestNumberInfo.ForamtedLatestCodeNumber)
                    {
                        customer.MemberCode = latestNumberInfo.ForamtedLatestCodeNumber;
                        reuseLatestNumberList.Add(latestNumberInfo);
                    }
                }

                //顧客データ挿入
                this.InitializeParameter();
                this.AddParameter("?CustomerCode", customer.CustomerCode);
                this.AddParameter("?MemberCode", customer.MemberCode);
                this.AddParameter("?NameS", customer.Name.Surname);
                this.AddParameter("?NameF", customer.Name.Firstname);
                this.AddParameter("?KanaNameS", customer.KanaName.Surname);
                this.AddParameter("?KanaNameF", customer.KanaName.Firstname);
                this.AddParameter("?Tel1", customer.Tel.Tel1);
                this.AddParameter("?Tel2", customer.Tel.Tel2);
                this.AddParameter("?Tel3", customer.Tel.Tel3);
                this.AddParameter("?RowID", GetNewRowID());
                this.AddParameter("?CustomerRegKind", customer.CustomerRegKind.Kind);
                this.AddParameter("?SexKind", customer.SexKind.Kind);

                this.TransactionAdd("CUSI021001", 1);

                // The queued customer insert adds one row to the expected total.
                rowCount++;

                reserve.Customer = customer;
            }

            // A new parameter set is started for the update, after any customer insert has been
            // queued with its own parameters.
            this.InitializeParameter();
            // The current RowID and the original reservation date locate the row to update. The
            // RowID is then replaced, so the old value has to be bound before the reassignment
            // below.
            this.AddParameter("?RowID", reserve.RowID);
            this.AddParameter("?OriginReserveDate", originReserveDate, "yyyy/MM/dd");

            // reserve now carries the new row ID whatever the outcome, so the statement matches on
            // the old ID and writes this one.
            reserve.RowID = GetNewRowID();
            this.AddParameter("?NewRowID", reserve.RowID);

            this.AddParameter("?InStateKind", reserve.InstateKind.Kind);
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
            this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveBusinessDate", reserve.ReserveBusinessDate, "yyyy/MM/dd");
            this.AddParameter("?StartTime", reserve.StartTime.ToString());
            this.AddParameter("?EndTime", reserve.EndTime.ToString());
            this.AddParameter("?EmployeeCode", reserve.EmployeeCode);
            this.AddParameter("?WebKind", reserve.WebKind.Kind);    // WEB予約から
            // Customer parameters come from reserve.Customer, which was replaced above when a
            // customer row is queued.
            AddCustomerParameter(reserve);
            this.AddParameter("?ReceptionDate", reserve.ReceptionDate, "yyyy/MM/dd"); //受付日対応
            this.AddParameter("?ReceptionTime", reserve.ReceptionTime.ToString()); //受付時間対応
            this.AddParameter("?WishEndTimeKind", reserve.WishEndTimeKind.Kind); //空き予約コンバート対応
            this.AddParameter("?WishEndTime", reserve.WishEndTime.ToString()); //空き予約コンバート対応
            this.AddParameter("?Remark", reserve.Remark); //空き予約コンバート対応

            this.TransactionAdd("RESU000010", 1);

            //予約詳細削除
            this.InitializeParameter();
            // Old details are deleted under originReserveDate because the reservation date may
            // have changed. The new details below are inserted under reserve.ReserveDate.
            this.AddParameter("?ReserveDate", originReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);

            // deleteCount is this statement's expected count, matching its share of rowCount.
            this.TransactionAdd("REDD021001", deleteCount);

            //予約詳細登録
            foreach (Reserve.ReserveDetail detail in reserve.Details)
            {
                this.InitializeParameter();
                this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
                this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
                this.AddParameter("?DetailNumber", detail.DetailNumber);
                this.AddParameter("?MenuCode", detail.ReserveMenuCode);

                // Each re-inserted detail contributes 1 to the expected total, as in Insert.
                this.TransactionAdd("REDI021001", 1);
            }

            if (rowCount == TransactionExecute())
            {
                return true;
            }
            //更新失敗時返却処理
            else
            {
                // Any substituted customer or member code is handed back when the total differs;
                // the objects keep the substituted values.
                foreach (LatestNumber info in reuseLatestNumberList)
                {
                    internalLatestNumberDao.ReturnNewCodeNumber(info);
                }
                return false;
            }
        }

        /// <summary>
        /// 予約のキャンセルもしくは復活Updateを行います
        /// </summary>
        /// <param name="reserve">予約情報</param>
        public Int32 CancelOrReturn(Reserve reserve)
        {
            this.InitializeParameter();
            // The reservation row is matched on date, number and the RowID the caller loaded.
            this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
            this.AddParameter("?RowID", reserve.RowID);

            // A fresh row ID is bound as ?NewRowID and stored on reserve before the update runs,
            // so reserve holds the new ID regardless of the result.
            reserve.RowID = GetNewRowID();
            this.AddParameter("?NewRowID", reserve.RowID);

            // The new state comes from reserve.InstateKind, so the caller sets it before calling.
            // The method returns ExecuteUpdate's result for an expected count of 1, unchanged.
            this.AddParameter("?InstateKind", reserve.InstateKind.Kind);
            return this.ExecuteUpdate("RESU000020", 1);
        }

        /// <summary>
        /// 予約及び予約詳細を削除します。
        /// </summary>
        /// <param name="reserve">予約情報</param>
        public Boolean Delete(Reserve reserve)
        {
            this.InitializeParameter();
            // The reservation row is matched on date, number and RowID, while the detail delete
            // below uses only date and number.
            this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
            this.AddParameter("?RowID", reserve.RowID);

            this.TransactionAdd("RESD000010", 1);

            this.InitializeParameter();
            this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);

            // Details.Count is both the expected delete count here and part of the success total,
            // so reserve.Details must match the stored detail rows. For example, two stored
            // details give an expected total of 3.
            this.TransactionAdd("REDD021001", reserve.Details.Count);

            return (TransactionExecute() == (1 + reserve.Details.Count));
        }

        /// <summary>
        /// 新しい予約No.を取得します。
        /// </summary>
        /// <returns>最新番号情報</returns>
        public LatestNumber GetNewReserveNumber()
        {
            // Unlike the checks in Insert, an error here only sets errorCode to -1; the
            // LatestNumber returned by the helper is still passed back.
            LatestNumber latestNumberInfo = internalLatestNumberDao.GetNewReserveNumber();
            if (internalLatestNumberDao.IsError())
            {
                errorCode = -1;
            }
            return latestNumberInfo;
        }

        /// <summary>
        /// 新規コードを戻す
        /// </summary>
        /// <param name="latestNumber"></param>
        /// <returns></returns>
        public Boolean ReturnNewCodeNumber(LatestNumber latestNumber)
        {
            // Delegates to InternalLatestNumberDao and returns its result unchanged.
            return internalLatestNumberDao.ReturnNewCodeNumber(latestNumber);
        }

        /// <summary>
        /// 指定された予約番号の伝票情報が存在するかを取得します。
        /// </summary>
        /// <param name="reserveNumber">予約番号</param>
        /// <returns>結果（true:データ存在、false:データ無い）</returns>
        public Boolean ExistSlipInfo(string reserveNumber)
        {
            // count stays null when the reader has no row.
            String count = null;

            this.InitializeParameter();
            this.AddParameter("?ReserveNumber", reserveNumber);

            // A null reader is answered as if slip data exists, so a failed query returns true.
            IDataReader reader = GetReader("SLIS021001");
            if (reader == null)
            {
                return true;
            }

            if (reader.Read())
            {
                count = reader["COUNT"].ToString();
            }

            // Only a COUNT that reads exactly "0" gives false. A missing row (null) or any other
            // value, such as "2", gives true.
            if (count == null || count != "0")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 指定された予約情報を取得します。
        /// </summary>
        /// <param name="reserveDate">予約日付</param>
        /// <param name="startTime">開始時刻</param>
        /// <returns>予約情報</returns>
        public DateTime GetReserveBusinessDate(DateTime reserveDate, Time startTime)
        {
            // addDay is fixed at 0, so the returned value equals reserveDate.
            Int32 addDay = 0;
            return reserveDate.AddDays(addDay);
        }

        #region Private メソッド

        /// <summary>
        /// DataReaderから予約のコレクションをを作ります
        /// </summary>
        /// <param name="reader">予約情報が格納されたデータリーダー</param>
        /// <returns>IList<Reserve></returns>
        public static IList<Reserve> GetReserveList(IDataReader reader)
        {
            // A null reader gives null, while a reader with no rows gives an empty list.
            if (reader == null)
            {
                return null;
            }

            IList<Reserve> result = new List<Reserve>();

            while (reader.Read())
            {
                // Rows are mapped in reader order with the static GetListReserve overload, and the
                // reader is closed only after every row has been read.
                result.Add(GetListReserve(reader));
            }
            reader.Close();

            return result;
        }

        /// <summary>
        /// 予約情報リストを取得します。
        /// </summary>
        /// <remarks>引数にoffset,countがある場合のみの処理になっているので、汎用的に使用する場合は要修正</remarks>
        private IList<Reserve> GetTargetDateReserveList(DateTime date, String sqlId, Int32 offset, Int32 count)
        {
            this.InitializeParameter();
            // Only ?TargetDate is bound, as a date-only string, so every statement ID passed here
            // needs just that parameter besides paging.
            this.AddParameter("?TargetDate", date, "yyyy/MM/dd");

            return GetReserveList(GetReader(sqlId, offset, count));
        }

        /// <summary>
        /// DataReaderから予約のを作ります
        /// </summary>
        /// <param name="reader">予約情報が格納されたデータリーダー</param>
        /// <returns>Reserve</returns>
        private static Reserve GetListReserve(IDataReader reader)
        {
            // Maps one list row and expects every column named below in the result set.
            Reserve result = new Reserve();
            result.ReserveNumber = GetString(reader, "ReserveNumber");
            result.ReserveDate = GetDateTime(reader, "ReserveDate");
            result.StartTime = GetTime(reader, "StartTime");
            result.EndTime = GetTime(reader, "EndTime");
            result.EmployeeName = new Name(GetString(reader, "E_NameS"), GetString(reader, "E_NameF"));
            result.InstateKind.Kind = GetString(reader, "InstateKind");
            result.RowID = GetString(reader, "RowID");
            result.EmployeeCode = GetString(reader, "EmployeeCode");
            result.ReserveSymbols = GetString(reader, "ReserveSymbols");

            result.CustomerKind.Kind = GetString(reader, "CustomerKind");
            // Kind "F" takes the customer name from the FreeCustomerName columns; any other kind,
            // including an empty one, uses the C_Name columns.
            if (result.CustomerKind.Kind == "F")
            {
                result.Customer.Name = new Name(GetString(reader, "FreeCustomerNameS"), GetString(reader, "FreeCustomerNameF"));
            }
            else
            {
                result.Customer.Name = new Name(GetString(reader, "C_NameS"), GetString(reader, "C_NameF"));
            }
            // The wish-end-time kind, attention kind and slip kind are copied as raw strings into
            // their kind holders.
            result.WishEndTimeKind.Kind = GetString(reader, "WishEndTimeKind");      //空き予約コンバート対応
            result.Customer.AttentionKind.Kind = GetString(reader, "AttentionKind");
            result.SlipKind.Kind = GetString(reader, "SlipKind");
            return result;
        }



        /// <summary>
        /// DataReaderから予約のを作ります
        /// </summary>
        /// <param name="reader">予約情報が格納されたデータリーダー</param>
        /// <param name="receiveList">SQLフィールドリスト</param>
        /// <returns>予約情報</returns>
        private Reserve GetListReserve(IDataReader reader, IList<String> receiveList)
        {
            Reserve result = new Reserve();

            // A null receiveList yields a blank Reserve without reading the row.
            if (receiveList == null)
            {
                return result;
            }

            // ReserveNumber, ReserveDate and ReserveBusinessDate are read whether or not they are
            // listed, so the field list must always supply them. The remaining fields fall back to
            // defaults when they are not listed.
            result.ReserveNumber = GetString(reader, "ReserveNumber");
            result.ReserveDate = GetDateTime(reader, "ReserveDate");
            result.ReserveBusinessDate = GetDateTime(reader, "ReserveBusinessDate");
            result.StartTime = GetTimeValue(reader, receiveList, "StartTime");
            result.EndTime = GetTimeValue(reader, receiveList, "EndTime");
            result.EmployeeName = new Name(GetStringValue(reader, receiveList, "E_NameS"), GetStringValue(reader, receiveList, "E_NameF"));
            result.InstateKind.Kind = GetStringValue(reader, receiveList, "InstateKind");
            result.RowID = GetStringValue(reader, receiveList, "RowID");
            result.EmployeeCode = GetStringValue(reader, receiveList, "EmployeeCode");
            result.ReserveSymbols = GetStringValue(reader, receiveList, "ReserveSymbols");

            result.CustomerKind.Kind = GetStringValue(reader, receiveList, "CustomerKind");
            // If CustomerKind is not listed it reads as "", which takes the C_Name branch; those
            // name parts are also "" unless listed.
            if (result.CustomerKind.Kind == "F")
            {
                result.Customer.Name = new Name(GetStringValue(reader, receiveList, "FreeCustomerNameS"), GetStringValue(reader, receiveList, "FreeCustomerNameF"));
            }
            else
            {
                result.Customer.Name = new Name(GetStringValue(reader, receiveList, "C_NameS"), GetStringValue(reader, receiveList, "C_NameF"));
            }

            return result;
        }

        /// <summary>
        /// DataReaderから指定分のフィールドの値を取得します。
        /// </summary>
        /// <param name="reader">リーダー</param>
        /// <param name="list">リスト</param>
        /// <param name="key">キー</param>
        /// <returns>値</returns>
        private String GetStringValue(IDataReader reader, IList<String> list, String key)
        {
            // Reads key only when the caller listed it and otherwise returns an empty string. For
            // example, a list without "RowID" leaves RowID as "".
            if (list.Contains(key))
            {
                return GetString(reader, key);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// DataReaderから指定分のフィールドの値を取得します。
        /// </summary>
        /// <param name="reader">リーダー</param>
        /// <param name="list">リスト</param>
        /// <param name="key">キー</param>
        /// <returns>値</returns>
        private DateTime GetDateTimeValue(IDataReader reader, IList<String> list, String key)
        {
            if (list.Contains(key))
            {
                return GetDateTime(reader, key);
            }
            else
            {
                return new DateTime();
            }
        }

        /// <summary>
        /// DataReaderから指定分のフィールドの値を取得します。
        /// </summary>
        /// <param name="reader">リーダー</param>
        /// <param name="list">リスト</param>
        /// <param name="key">キー</param>
        /// <returns>値</returns>
        private Time GetTimeValue(IDataReader reader, IList<String> list, String key)
        {
            // An unlisted time column gives new Time(), the type's default value.
            if (list.Contains(key))
            {
                return GetTime(reader, key);
            }
            else
            {
                return new Time();
            }
        }

        /// <summary>
        /// DataReaderから予約詳細情報を取得します。
        /// </summary>
        /// <param name="reader">予約情報が格納されたデータリーダー</param>
        /// <returns>Reserve</returns>
        private Reserve GetDetailReserve(IDataReader reader)
        {
            // result is built before the null test, so a reader with no row returns this blank
            // Reserve rather than null.
            Reserve result = new Reserve();

            if (reader == null)
            {
                return null;
            }

            if (reader.Read())
            {
                // Header fields are filled only when the statement returned a row.
                result.ReserveNumber = GetString(reader, "ReserveNumber");
                result.ReserveDate = GetDateTime(reader, "ReserveDate");
                result.EmployeeCode = GetString(reader, "EmployeeCode");
                result.StartTime = GetTime(reader, "StartTime");
                result.EndTime = GetTime(reader, "EndTime");

                result.Remark = GetString(reader, "R_Remark");

                result.InstateKind.Kind = GetString(reader, "InstateKind");
                result.WebKind.Kind = GetString(reader, "WebKind");
                result.RowID = GetString(reader, "RowID");

                result.CustomerKind.Kind = GetString(reader, "CustomerKind");
                result.Customer.CustomerCode = GetString(reader, "CustomerCode");

                // IsFix() chooses between the registered customer's columns and the FreeCustomer
                // columns. The free branch sets the name parts on the existing Name object instead
                // of replacing it.
                if (result.CustomerKind.IsFix())
                {
                    result.Customer.SexKind.Kind = GetString(reader, "C_SexKind");
                    result.Customer.Remark = GetString(reader, "C_Remark");
                    result.Customer.MemberCode = GetString(reader, "MemberCode");
                    result.Customer.CustomerCode = GetString(reader, "CustomerCode"); //顧客予約からの流入を考慮し、情報補完
                    result.Customer.Name = new Name(GetString(reader, "C_NameS"), GetString(reader, "C_NameF"));
                    result.Customer.CustomerRegKind.Kind = GetString(reader, "CustomerRegKind");
                    // IsDeleted is true when the C_CustomerCode column reads as an empty string.
                    result.Customer.IsDeleted = (GetString(reader, "C_CustomerCode") == "");
                    result.Customer.RowID = GetString(reader, "C_RowID");
                }
                else
                {
                    result.Customer.Name.Surname = GetString(reader, "FreeCustomerNameS");
                    result.Customer.Name.Firstname = GetString(reader, "FreeCustomerNameF");
                    result.Customer.Tel = new Tel(GetString(reader, "FreeCustomerTel1"), GetString(reader, "FreeCustomerTel2"), GetString(reader, "FreeCustomerTel3"));
                    result.Customer.SexKind.Kind = GetString(reader, "SexKind");
                }
                // These fields are read for both customer kinds, after the branch.
                result.ReceptionDate = GetDateTime(reader, "ReceptionDate"); //受付日対応
                result.ReserveBusinessDate = GetDateTime(reader, "ReserveBusinessDate");
                result.EmployeeName = new Name(GetString(reader, "E_NameS"), GetString(reader, "E_NameF"));
                result.WishEndTime = GetTime(reader, "WishEndTime"); //空き予約コンバート対応
                result.WishEndTimeKind.Kind = GetString(reader, "WishEndTimeKind"); //空き予約コンバート対応
                result.ReceptionTime = GetTime(reader, "ReceptionTime"); //受付時間対応
            }
            return result;
        }

        /// <summary>
        /// 指定された予約番号の予約顧客情報を取得します。
        /// </summary>
        /// <param name="reserveNumber">予約番号</param>
        /// <returns>予約情報</returns>
        public Reserve GetReserveCustomerInfo(String reserveNumber)
        {
            Reserve reserveDto = new Reserve();

            this.InitializeParameter();
            this.AddParameter("?ReserveNumber", reserveNumber);

            // A null reader gives null, but a query that finds no row returns a blank Reserve, so
            // callers must tell the two apart.
            IDataReader customerReader = GetReader("RESS021007");
            if (customerReader == null)
            {
                return null;
            }

            if (customerReader.Read())
            {
                reserveDto.ReserveDate = GetDateTime(customerReader, "ReserveDate");
                reserveDto.ReserveNumber = GetString(customerReader, "ReserveNumber");
                reserveDto.RowID = GetString(customerReader, "RowID");

                reserveDto.CustomerKind.Kind = GetString(customerReader, "CustomerKind");
                // Kind "F" fills the free name, phone and sex fields; any other kind carries only
                // CustomerCode.
                if (reserveDto.CustomerKind.Kind == "F")
                {
                    reserveDto.Customer.Name.Surname = GetString(customerReader, "FreeCustomerNameS");
                    reserveDto.Customer.Name.Firstname = GetString(customerReader, "FreeCustomerNameF");
                    reserveDto.Customer.Tel = new Tel(GetString(customerReader, "FreeCustomerTel1"), GetString(customerReader, "FreeCustomerTel2"), GetString(customerReader, "FreeCustomerTel3"));
                    reserveDto.Customer.SexKind.Kind = GetString(customerReader, "SexKind");
                }
                else
                {
                    reserveDto.Customer.CustomerCode = GetString(customerReader, "CustomerCode");
                }
            }
            return reserveDto;
        }

        /// <summary>
        /// 予約情報、予約詳細情報をデータベースに挿入します
        /// </summary>
        /// <param name="reserve">予約情報</param>
        /// <param name="reserveMenuCodes">予約メニューコード配列</param>
        public Int32 FreeInsert(Reserve reserve, String[] reserveMenuCodes)
        {
            //予約データ挿入
            this.InitializeParameter();
            // The new row ID goes straight into the parameter and is not stored on reserve, unlike
            // in Insert.
            this.AddParameter("?NewRowID", GetNewRowID());
            this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
            this.AddParameter("?StartTime", reserve.StartTime.ToString());
            this.AddParameter("?EndTime", reserve.EndTime.ToString());
            this.AddParameter("?EmployeeCode", reserve.EmployeeCode);
            this.AddParameter("?FreeCustomerNameS", reserve.Customer.Name.Surname);
            this.AddParameter("?FreeCustomerNameF", reserve.Customer.Name.Firstname);

            // The business date comes from GetReserveBusinessDate, which returns reserveDate
            // itself.
            this.AddParameter("?ReserveBusinessDate", GetReserveBusinessDate(reserve.ReserveDate, reserve.StartTime), "yyyy/MM/dd");

            this.TransactionAdd("RESI002010", 1);

            //予約詳細データ挿入
            for (Int32 i = 0; i < reserveMenuCodes.Length; i++)
            {
                // Detail numbers are the 1-based array position as text, so menu codes
                // {"A","B","C"} become details "1","2","3" in that order.
                this.InitializeParameter();
                this.AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
                this.AddParameter("?ReserveNumber", reserve.ReserveNumber);
                this.AddParameter("?DetailNumber", ((1 + i).ToString()));
                this.AddParameter("?MenuCode", reserveMenuCodes[i]);

                this.TransactionAdd("REDI021001", 1);
            }

            // Returns the raw total from TransactionExecute without comparing it to an expected
            // count; full success would be 1 + reserveMenuCodes.Length.
            return this.TransactionExecute();
        }

        /// <summary>
        /// Prefixes the reservation table's business-date column to the fragment from dateRange.
        /// For example, if the fragment were " &gt;= X", the result would be
        /// "RES.ReserveBusinessDate &gt;= X".
        /// </summary>
        public String GetRangeKindConditionSql(DateRange dateRange)
        {
            String conditionSql = dateRange.GetRangeKindConditionSql();

            return "RES.ReserveBusinessDate" + conditionSql;
        }

        /// <summary>
        /// 予約情報リストを取得します。
        /// </summary>
        /// <param name="sqlFieldList"></param>
        /// <param name="conditionsList"></param>
        /// <param name="orderList"></param>
        /// <param name="receiveFieldList"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public IList<Reserve> GetList(IList<String> sqlFieldList, IList<String>[] conditionsList, IList<String> orderList, IList<String> receiveFieldList, Int32 offset, Int32 count)
        {
            IList<Reserve> result = new List<Reserve>();

            this.InitializeParameter();
            // Field, condition and ordering lists are assembled into SQL text and bound as ?Fields
            // and ?Conditions. The ORDER BY text is appended to the condition text, so ordering
            // travels inside the ?Conditions value.
            this.AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            this.AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));

            //offset,countはPOSAレポート(CSVダウンロード)以外ではnullまたは0
            IDataReader reader = GetReader((Int32)SqlKind.Reserve.Report, offset, count);
            // A null reader yields an empty list here, unlike GetReserveList, which returns null.
            if (reader == null)
            {
                return result;
            }

            while (reader.Read())
            {
                // Rows are mapped with the receiveList overload, so receiveFieldList should name
                // the columns the field list selects; a null receiveFieldList produces one blank
                // Reserve per row.
                result.Add(this.GetListReserve(reader, receiveFieldList));
            }
            reader.Close();

            return result;
        }


        public ExportInfo ExportDownload(IList<String> sqlFieldList, IList<String>[] conditionsList, IList<String> orderList, String fileName)
        {
            this.InitializeParameter();
            this.AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            this.AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));
            // The separator setting from the user's export configuration is passed to the export
            // statement.
            this.AddParameter("?PunctuationKind", ResourceManager.UserConfig.Export.PunctuationKind);

            // The statement returns a row describing the prepared export: a file key, a hash and
            // the FTP login used for the download below.
            IDataReader reader = GetReader((Int32)SqlKind.Reserve.InsertExport);
            if (reader == null)
            {
                return null;
            }

            ExportInfo exportInfo = new ExportInfo();

            // If no row comes back, exportInfo keeps its default field values and the download
            // below runs with them.
            if (reader.Read())
            {
                exportInfo.ExportKind = ExportKind.Reserve;
                // Values are read with ToString(), so NULL columns become empty strings.
                exportInfo.FileKey = reader["FileKey"].ToString();
                exportInfo.HashValue = reader["HashValue"].ToString();
                exportInfo.FtpUser = reader["FtpUser"].ToString();
                exportInfo.FtpPass = reader["FtpPass"].ToString();
            }
            reader.Close();

            //FTPからファイル取得
            try
            {
                WebClient client = new WebClient();
                client.Credentials = new NetworkCredential(exportInfo.FtpUser, exportInfo.FtpPass);
                // The remote path is the first main server's host, then FileTag, the shop code, an
                // underscore, FileKey and FileExtension. The file is saved to fileName, replacing
                // any existing file.
                client.DownloadFile("ftp://" + ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Host + "/" + exportInfo.FileTag + ResourceManager.Shop.Code + "_" + exportInfo.FileKey + exportInfo.FileExtension, fileName);
                client.Dispose();

                // The downloaded file is read back as Shift_JIS text. That whole string is hashed
                // with CryptoUtil.GetMD5Hash, so an empty file hashes the empty string.
                StreamReader fileReader = new StreamReader(fileName, EncodingKind.ShiftJIS.GetEncoding());
                String str = "";
                if (fileReader.Peek() > -1)
                {
                    str = fileReader.ReadToEnd();
                }
                fileReader.Close();

                String hashKey = CryptoUtil.GetMD5Hash(str);
                // On a mismatch the computed hash is logged and null is returned; the downloaded
                // file stays at fileName.
                if (hashKey != exportInfo.HashValue)
                {
                    logger.Error("ハッシュ値が一致しませんでした。：" + hashKey);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any failure in downloading, reading or hashing lands here, is logged, and yields
                // null.
                logger.Debug(ex);
                logger.Error("CSVファイルの取得に失敗。");
                return null;
            }

            return exportInfo;
        }


        public Boolean ExportUserDispose(ExportInfo exportInfo)
        {
            this.InitializeParameter();
            // The export record is identified by its kind, key, hash and FTP login, all taken from
            // the ExportInfo that ExportDownload returned.
            this.AddParameter("?ExportKind", exportInfo.ExportKind.Kind);
            this.AddParameter("?FileKey", exportInfo.FileKey);
            this.AddParameter("?HashValue", exportInfo.HashValue);
            this.AddParameter("?FtpUser", exportInfo.FtpUser);
            this.AddParameter("?FtpPass", exportInfo.FtpPass);

            IDataReader reader = GetReader((Int32)SqlKind.Reserve.UpdateDisposeExport);
            // Success means only that a reader came back; no row is read from it.
            if (reader == null)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Joins field expressions with ", " and trims the final separator. ["A", "B"] gives "A,
        /// B"; an empty list gives "" because the length guard skips the trim.
        /// </summary>
        private String GetFieldSQL(IList<String> sqlFieldList)
        {
            StringBuilder sql = new StringBuilder();

            foreach (String field in sqlFieldList)
            {
                sql.Append(field + ", ");
            }

            if (sql.Length >= 2)
            {
                sql.Remove(sql.Length - 2, 2);
            }

            return sql.ToString();
        }

        /// <summary>
        /// conditionsList must hold at least two lists: index 0 for WHERE terms and index 1 for
        /// HAVING terms.
        /// </summary>
        private String GetConditionSQL(IList<String>[] conditionsList)
        {
            StringBuilder result = new StringBuilder();

            //Where条件
            IList<String> whereConditionList = conditionsList[0];

            foreach (String condition in whereConditionList)
            {
                // Each WHERE term is prefixed with " AND ", so this text only extends a WHERE
                // clause already present in the statement.
                result.Append(" AND " + condition);
            }


            //Having条件
            IList<String> havingConditionList = conditionsList[1];

            // An empty HAVING list adds nothing, so no bare HAVING keyword is emitted.
            if (havingConditionList.Count > 0)
            {
                result.Append(" HAVING ");
                foreach (String condition in havingConditionList)
                {
                    result.Append(condition + " AND ");
                }
                // Removes the trailing " AND " (5 characters). For example, WHERE ["X = 1"] and
                // HAVING ["Y > 2"] give " AND X = 1 HAVING Y > 2".
                result = result.Remove(result.Length - 5, 5);
            }


            return result.ToString();
        }

        private String GetOrderSQL(IList<String> orderList)
        {
            StringBuilder sql = new StringBuilder();

            // An empty list adds no ORDER BY, while ["A", "B DESC"] gives " ORDER BY A, B DESC".
            if (orderList.Count == 0)
            {
                return "";
            }

            sql.Append(" ORDER BY ");
            foreach (String field in orderList)
            {
                sql.Append(field + ", ");
            }
            // At least one entry was appended, so a trailing ", " is always there to remove.
            sql.Remove(sql.Length - 2, 2);

            return sql.ToString();
        }

        /// <summary>
        /// 顧客情報をパラメータ追加します。
        /// </summary>
        /// <param name="reserve">予約情報</param>
        private void AddCustomerParameter(Reserve reserve)
        {
            // The same parameter names are added for every customer kind, with the free-customer
            // values blanked when the kind is not "F", so the insert and update statements always
            // receive all of these placeholders.
            this.AddParameter("?CustomerKind", reserve.CustomerKind.Kind);
            this.AddParameter("?CustomerCode", reserve.Customer.CustomerCode);

            if (reserve.CustomerKind.Kind == "F")
            {
                this.AddParameter("?FreeCustomerNameS", reserve.Customer.Name.Surname);
                this.AddParameter("?FreeCustomerNameF", reserve.Customer.Name.Firstname);
                this.AddParameter("?FreeCustomerTel1", reserve.Customer.Tel.Tel1);
                this.AddParameter("?FreeCustomerTel2", reserve.Customer.Tel.Tel2);
                this.AddParameter("?FreeCustomerTel3", reserve.Customer.Tel.Tel3);
                this.AddParameter("?SexKind", reserve.Customer.SexKind.Kind);
            }
            else
            {
                // Non-"F" reservations store empty free-customer fields, so values left over on
                // reserve.Customer are not written.
                this.AddParameter("?FreeCustomerNameS", "");
                this.AddParameter("?FreeCustomerNameF", "");
                this.AddParameter("?FreeCustomerTel1", "");
                this.AddParameter("?FreeCustomerTel2", "");
                this.AddParameter("?FreeCustomerTel3", "");
                this.AddParameter("?SexKind", "");
            }
        }

        /// <summary>
        /// 対象予約データの存在を判断します
        /// </summary>
        /// <param name="reserve"></param>
        /// <returns>True:存在データあり</returns>
        /// <returns>False:存在していない</returns>
        public Boolean ExistData(Reserve reserve)
        {
            // 引数のnullチェック
            if (reserve == null)
            {
                // A null reservation answers false without querying.
                return false;
            }

            Int32 count = 0;

            // SQLパラメータを設定し、SQL実行
            this.InitializeParameter();
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);

            IDataReader reader = GetReader("RESS021008");

            // 予約情報が存在しないならfalse
            if (reader == null)
            {
                return false;
            }

            if (reader.Read())
            {
                // A null or empty Count is treated as 0, and DBNull converts to an empty string,
                // so a NULL column also gives 0. A non-numeric value makes int.Parse throw.
                count = ((reader["Count"] == null) || (reader["Count"].ToString() == "")) ? 0 : int.Parse(reader["Count"].ToString());
            }

            reader.Close();

            // Exactly one match is required; 0 or 2 matches both give false.
            return (count == 1);
        }

        /// <summary>
        /// 対象予約データの存在を判断します。
        /// </summary>
        /// <param name="reserve"></param>
        /// <returns>True:キャンセル済み</returns>
        /// <returns>False:存在していない</returns>
        public Boolean IsCancel(Reserve reserve)
        {
            // 引数のnullチェック
            if (reserve == null)
            {
                // A null reservation answers false, meaning not cancelled.
                return false;
            }



            // SQLパラメータを設定し、SQL実行
            this.InitializeParameter();
            this.AddParameter("?ReserveNumber", reserve.ReserveNumber);

            IDataReader reader = GetReader("RESS021009");

            if (reader == null)
            {
                // A null reader is reported as cancelled, whereas ExistData returns false in the
                // same case.
                return true;
            }

            String str = "";

            if (reader.Read())
            {
                str = reader["InstateKind"].ToString();
            }

            reader.Close();

            // Only InstateKind "C" counts as cancelled; when there is no row, str stays empty and
            // the result is false.
            return (str == "C");
        }

        #endregion
    }
}
