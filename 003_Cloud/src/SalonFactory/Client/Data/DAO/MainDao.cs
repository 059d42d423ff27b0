/*
 * Loads a day's reservation and slip figures for the shop and records reservation changes and
 * check-ins. Search reads one multi-result procedure into per-day counts, slip and reservation
 * lists and a five-row summary table, falling back to Init's zero rows when nothing comes back.
 * Update moves a reservation to a new time and employee. Instate queues several statements into
 * one transaction and succeeds only if the reply counts each of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using log4net;

using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DAO {
  public sealed class MainDao : AbstractDaoBase {
    /// <summary>ロガー</summary>
    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Slot d-1 holds the count for day d of the searched month; Search allocates 31 slots so any
    /// month fits.
    /// </summary>
    private int[] reserveCounts;
    private IList<Slip> slipList;
    private IList<Reserve> reserveList;
    /// <summary>
    /// Five rows of four strings: label, MT share, GT share and TT as currency, placed at fixed row
    /// positions by Search and Init.
    /// </summary>
    private string[][] slips;

    InternalLatestNumberDao internalLatestNumberDao = InternalLatestNumberDao.Create();

    private MainDao() {
      isCompress = true;
    }
    public static MainDao Create() {
      return new MainDao();
    }
    public int[] ReserveCounts {
      get { return reserveCounts; }
      set { reserveCounts = value; }
    }
    public IList<Slip> SlipList {
      get { return slipList; }
      set { slipList = value; }
    }
    public IList<Reserve> ReserveList {
      get { return reserveList; }
      set { reserveList = value; }
    }
    public string[][] Slips {
      get { return slips; }
      set { slips = value; }
    }
    /// <summary>
    /// Expects slips to already hold five row slots, as Search allocates before calling; every row
    /// gets empty or zero values and rows 0, 2 and 4 get labels.
    /// </summary>
    private void Init(DateTime date) {
      slipList = new List<Slip>();
      reserveList = new List<Reserve>();

      for (int i = 0; i < 5; i++) {
        slips[i] = new string[] {"","0%","0%","\\0"};
      }

      // With YearStartMonth 4, a date in month 2 of year Y is labelled (Y-1)年度 and one in month 5
      // Y年度; when the year starts in month 1 the 度 suffix is not added.
      if (date.Month < ResourceManager.Shop.YearStartMonth) {
        slips[0][0] = (date.Year - 1).ToString("0年");
      }else {
        slips[0][0] = date.ToString("yyyy年");
      }
      if (ResourceManager.Shop.YearStartMonth > 1) {
        slips[0][0] += "度";
      }
      slips[2][0] = date.ToString("MM月分");
      slips[4][0] = date.ToString("MM月dd日(ddd)");
    }
    public bool Search(DateTime date, string countType) {
      reserveCounts = new int[31];
      slips = new string[5][];

      int year = date.Year;
      int month = date.Month;

      base.InitializeParameter();
      base.AddParameter("?ReserveDateS", new DateTime(year, month, 1), "yyyy/MM/dd");
      base.AddParameter("?ReserveDateE", new DateTime(year, month, DateTime.DaysInMonth(year, month)), "yyyy/MM/dd");
      base.AddParameter("?TargetDate", date, "yyyy/MM/dd");
      base.AddParameter("?SlipDate", date, "yyyy/MM/dd");
      base.AddParameter("?CountType", countType);
      base.AddParameter("?StartMonth", ResourceManager.Shop.YearStartMonth.ToString());

      // Result sets are used by position: 0 per-day counts, 1 slips, 2 reservations, 3 to 7
      // summary rows.
      IList<VirtualDataReader> reader = GetReaders(11);
      // A failed call or an empty list leaves zero counts, empty lists and Init's zero rows, and
      // returns false.
      if (reader == null) {
        Init(date);
        return false;
      }else if (reader.Count == 0) {
        Init(date);
        return false;
      }
      IDataReader r = reader[0];
      while (r.Read()) {
        // RD is a day of the month, 1 to 31, stored at index RD-1.
        reserveCounts[GetInteger(r, "RD") - 1] = GetInteger(r, "RC");
      }
      r.Close();

      slipList = SlipDao.GetSlipList(reader[1]);
      reserveList = ReserveDao.GetReserveList(reader[2]);

      string title = "";
      int path = 0;
      double mtPer = 0;
      double gtPer = 0;
      double mt = 0;
      double gt = 0;
      double all = 0;
      for (int i = 0; i < 5; i++) {
        r = reader[3 + i];
        // Only the first row of each summary set is read; sets 3 to 7 go to rows 4, 2, 0, 3 and 1,
        // and rows 3 and 1 get an empty label.
        if (r.Read()) {
          switch (i) {
            case 0:
              title = date.ToString("MM月dd日(ddd)");
              path = 4;
              break;
            case 1:
              title = date.ToString("MM月分");
              path = 2;
              break;
            case 2:
              if (date.Month < ResourceManager.Shop.YearStartMonth) {
                title = (date.Year - 1).ToString("0年");
              }else {
                title = date.ToString("yyyy年");
              }
              if (ResourceManager.Shop.YearStartMonth > 1) {
                title += "度";
              }
              path = 0;
              break;
            case 3:
              title = "";
              path = 3;
              break;
            case 4:
              title = "";
              path = 1;
              break;
          }
          mt = GetInteger(r, "MT");
          gt = GetInteger(r, "GT");
          // For MT 3 and GT 1 the shares are 0.75 and 0.25, shown as 75% and 25%; a zero sum shows
          // 0% for both rather than NaN.
          all = mt + gt;
          if (all == 0) {
            mtPer = 0;
            gtPer = 0;
          }else {
            mtPer = mt / all;
            gtPer = gt / all;
          }
          slips[path] = new string[] {title, mtPer.ToString("0%"), gtPer.ToString("0%"), GetInteger(r, "TT").ToString("c")};
        }
      }
      return true;
    }

    /// <summary>
    /// 予約者の変更
    /// </summary>
    /// <param name="reserve">予約情報</param>
    /// <returns>変更件数</returns>
    public int Update(Reserve reserve) {
      // The old RowID is sent alongside a newly generated one, which is written back to reserve
      // before the update runs; the return is the updated count or -1.
      InitializeParameter();
      AddParameter("?ReserveNumber", reserve.ReserveNumber);
      AddParameter("?RowID", reserve.RowID);
      reserve.RowID = GetNewRowID();
      AddParameter("?NewRowID", reserve.RowID);
      AddParameter("?StartTime", reserve.StartTime.ToString());
      AddParameter("?EndTime", reserve.EndTime.ToString());
      AddParameter("?EmployeeCode", reserve.EmployeeCode);
      return ExecuteUpdate("RESU002010", 1);
    }

    /// <summary>
    /// 入店情報の新規入力
    /// </summary>
    /// <param name="reserve">予約情報</param>
    /// <param name="inDate">入店日</param>
    /// <param name="inTime">入店時刻</param>
    /// <returns>登録件数</returns>
    public bool Instate(Reserve reserve, DateTime inDate, Time inTime) {
      // Starts as New; only for a customer kind where IsFix holds and SlipDao.IsNew returns false
      // does it become Normal.
      NewKind kind = NewKind.New;

      // 普通のお客様の時は新規判定、それ以外は新規判定なし
      if (reserve.CustomerKind.IsFix()) {
        SlipDao dao = SlipDao.Create();
        if (!dao.IsNew(reserve.Customer.CustomerCode)) {
          kind = NewKind.Normal;
        }
      }

      // One slip number is fetched up front and shared by the header and detail statements.
      LatestNumber latestNumber = internalLatestNumberDao.GetNewSlipNumber();
      string slipNumber = latestNumber.ForamtedLatestCodeNumber;

      // 予約時の更新
      InitializeParameter();
      // Each block resets parameters with InitializeParameter and ends with TransactionAdd, which
      // hands them to the transaction and starts a fresh collection; nothing is sent until
      // TransactionExecute.
      AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
      AddParameter("?ReserveNumber", reserve.ReserveNumber);
      AddParameter("?RowID", reserve.RowID);
      reserve.RowID = GetNewRowID();
      AddParameter("?NewRowID", reserve.RowID);
      AddParameter("?InstateKind", "I");
      TransactionAdd("RESU000020", 1);

      // 伝票ヘッダの登録
      InitializeParameter();
      AddParameter("?RowID", GetNewRowID());
      AddParameter("?InDate", inDate, "yyyy/MM/dd");
      AddParameter("?SlipNumber", slipNumber);
      AddParameter("?CustomerKind", reserve.CustomerKind.Kind);
      AddParameter("?CustomerCode", reserve.Customer.CustomerCode);
      AddParameter("?FreeCustomerNameS", reserve.Customer.Name.Surname);
      AddParameter("?FreeCustomerNameF", reserve.Customer.Name.Firstname);
      AddParameter("?FreeCustomerTel1", reserve.Customer.Tel.Tel1);
      AddParameter("?FreeCustomerTel2", reserve.Customer.Tel.Tel2);
      AddParameter("?FreeCustomerTel3", reserve.Customer.Tel.Tel3);
      AddParameter("?SexKind", reserve.Customer.SexKind.Kind);
      AddParameter("?AgeCode", reserve.Customer.AgeCode);
      AddParameter("?MotiveCode", reserve.MotiveCode);
      AddParameter("?NewKind", kind.Kind);
      AddParameter("?SlipKind", "I");
      AddParameter("?InTime", inTime.ToString());
      AddParameter("?ReserveDate", reserve.ReserveDate, "yyyy/MM/dd");
      AddParameter("?ReserveNumber", reserve.ReserveNumber);
      AddParameter("?InBusinessDate", SlipDao.GetInBusinessDate(inDate, inTime), "yyyy/MM/dd");
      TransactionAdd("SLPI002001", 1);

      // 伝票明細の登録
      InitializeParameter();
      AddParameter("?InDate", inDate, "yyyy/MM/dd");
      AddParameter("?SlipNumber", slipNumber);
      AddParameter("?ChargeKind", "L");
      AddParameter("?DetailNumber", "0");
      AddParameter("?EmployeeCode", reserve.EmployeeCode);
      AddParameter("?ChargeCode", "");
      AddParameter("?DesignateKind", "");
      TransactionAdd("SLCI042001", 1);

      // Three statements are always queued; the customer update makes four, and any other reply
      // count, including -1, returns false.
      int updateCount = 3;

      // 顧客情報
      if (reserve.Customer.CustomerRegKind.Kind == "T") {
        // Only when the registration kind is T is the customer's RowID replaced, with the old one
        // sent alongside the new.
        InitializeParameter();
        AddParameter("?CustomerCode", reserve.Customer.CustomerCode);
        AddParameter("?RowID", reserve.Customer.RowID);
        AddParameter("?NewRowID", GetNewRowID());
        TransactionAdd("CUSU045001", 1);
        updateCount++;
      }

      // 登録実行
      return TransactionExecute() == updateCount;
    }
  }
}
