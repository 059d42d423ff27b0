/*
 * Saves schedule edits for shop and work plans as one server transaction. Update queues every
 * deletion before any insertion, each through a Tran method that resets the parameters, adds the
 * plan's fields and registers a statement with TransactionAdd. It then sends the batch with
 * TransactionExecute and returns its count, or -1 on failure.
 */
using System;
using System.Collections.Generic;

using log4net;

using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Net.Data;
using static Cloud.SalonFactory.Common.Net.Data.Request;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO {
  /// <summary>
  /// スケジュールに関する情報へのアクセスを行います。
  /// </summary>
  public sealed class ScheduleDao : AbstractDaoBase {

#region コンストラクタ
    /// <summary>
    /// プライベートコンストラクタ。
    /// </summary>
    private ScheduleDao() {
    }
#endregion

#region メソッド
    /// <summary>
    /// ScheduleDaoのインスタンスを生成します。
    /// </summary>
    /// <returns>ScheduleDaoのインスタンス</returns>
    public static ScheduleDao Create() {
      return new ScheduleDao();
    }

    public int Update(IList<IPlan2> deleteList, IList<IPlan2> insertList) {
      // 削除
      foreach (IPlan2 plan2 in deleteList) {
        // Only an object whose exact runtime type is ShopPlan2 takes the shop path; every other
        // IPlan2 is cast to WorkPlan2.
        if (plan2.GetType().Equals(typeof(ShopPlan2))) {
          this.TranShopPlanDelete((ShopPlan2)plan2);
        }else {
          this.TranWorkPlanDelete((WorkPlan2)plan2);
        }
      }

      // 登録
      foreach (IPlan2 plan2 in insertList) {
        if (plan2.GetType().Equals(typeof(ShopPlan2))) {
          this.TranShopPlanInsert((ShopPlan2)plan2);
        } else {
          this.TranWorkPlanInsert((WorkPlan2)plan2);
        }
      }

      // The count covers deletions and insertions together.
      return TransactionExecute();
    }

    /// <summary>
    /// 店休の削除
    /// </summary>
    /// <param name="shopPlan">店休情報</param>
    public void TranShopPlanDelete(ShopPlan2 shopPlan) {
      InitializeParameter();
      // Deletions send the plan's current RowID with its date, kind and start time.
      AddParameter("?TargetDate", shopPlan.TargetDate.ToString("yyyy/MM/dd"));
      AddParameter("?BRKind", shopPlan.BRKind.Kind);
      AddParameter("?StartTime", shopPlan.StartTime.ToString());
      AddParameter("?RowID", shopPlan.RowID);
      TransactionAdd("SPLD053101", 1);
    }

    /// <summary>
    /// 勤務実績の削除
    /// </summary>
    /// <param name="workPlan">勤務実績情報</param>
    public void TranWorkPlanDelete(WorkPlan2 workPlan) {
      // Same as the shop case with the employee code added.
      InitializeParameter();
      AddParameter("?TargetDate", workPlan.TargetDate.ToString("yyyy/MM/dd"));
      AddParameter("?EmployeeCode", workPlan.EmployeeCode);
      AddParameter("?WRKind", workPlan.WRKind.Kind);
      AddParameter("?StartTime", workPlan.StartTime.ToString());
      AddParameter("?RowID", workPlan.RowID);
      TransactionAdd("WPLD053101", 1);
    }

    /// <summary>
    /// 店休情報の新規登録
    /// </summary>
    /// <param name="shopPlan">店休情報</param>
    public void TranShopPlanInsert(ShopPlan2 shopPlan) {
      InitializeParameter();
      // A new RowID is written back to the plan before sending, so the plan holds it whether or
      // not the transaction succeeds.
      shopPlan.RowID = GetNewRowID();
      AddParameter("?NewRowID", shopPlan.RowID);
      // TargetDate uses the DateTime overload here, so inserts send yyyy/MM/dd HH:mm:ss while
      // deletions format it as yyyy/MM/dd.
      AddParameter("?TargetDate", shopPlan.TargetDate);
      AddParameter("?BRKind", shopPlan.BRKind.Kind);
      AddParameter("?StartTime", shopPlan.StartTime.ToString());
      AddParameter("?EndTime", shopPlan.EndTime.ToString());
      TransactionAdd("SPLI053101", 1);
    }

    /// <summary>
    /// 勤務実績情報の新規登録
    /// </summary>
    /// <param name="workPlan">勤務実績情報</param>
    public void TranWorkPlanInsert(WorkPlan2 workPlan) {
      InitializeParameter();
      // As for shop plans, the new RowID is stored on the plan and TargetDate is sent with the
      // time part.
      workPlan.RowID = GetNewRowID();
      AddParameter("?NewRowID", workPlan.RowID);
      AddParameter("?TargetDate", workPlan.TargetDate);
      AddParameter("?WRKind", workPlan.WRKind.Kind);
      AddParameter("?EmployeeCode", workPlan.EmployeeCode);
      AddParameter("?StartTime", workPlan.StartTime.ToString());
      AddParameter("?EndTime", workPlan.EndTime.ToString());
      TransactionAdd("WPLI053101", 1);
    }
#endregion
  }
}
