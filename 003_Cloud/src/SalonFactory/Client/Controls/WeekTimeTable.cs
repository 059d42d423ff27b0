/*
 * Weekly timetable whose rows come in pairs per week kind: an even business or work row, then an
 * odd reserve row, with the first pair as the base. The caller builds the rows with
 * SetTimeTableRows or SetWorkTimeTableRows, which store the data object used afterwards, and then
 * calls SetTimeValue to fill the cells and work out which later pairs match the base. While the
 * user edits, TimeChanging limits and mirrors changes, TimeChanged copies base-row edits to the
 * following pairs, and MouseUp recomputes the matching flags. changedRowList gathers the rows that
 * were touched.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
#endregion
namespace Cloud.SalonFactory.Client.Controls
{
  /// <summary>
  /// 週シフトテーブルコントロール
  /// </summary>
  public sealed class WeekTimeTable : Cloud.SalonFactory.Client.ComponentModel.TimeTable
	{
    #region メンバー変数
    /// <summary>
    /// Stays null until one of the row-building methods runs; SetTimeValue and both AddRowHeader
    /// overloads cast it to a concrete type.
    /// </summary>
    private IDao dao;
    private Employee employee;
    /// <summary>
    /// Row indexes edited by the user, each held once. The fill methods clear it, and the setter
    /// lets a caller swap in its own list.
    /// </summary>
    private IList<int> changedRowList = new List<int>();
    /// <summary>
    /// One flag per row after the base pair, at index row minus 2: even indexes for business rows 2
    /// to 14 and odd indexes for reserve rows 3 to 15. A true flag means the row matches row 0 or
    /// row 1 and follows its edits. The handlers' loops run over rows 2 to 15, which is eight week
    /// kinds.
    /// </summary>
    private bool[] followBase = new bool[14];
    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public WeekTimeTable()
    {
      this.TimeChanging += new TimeEventHandler(this.timeTable_TimeChanging);
      this.TimeChanged += new TimeEventHandler(this.timeTable_TimeChanged);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.timeTable_MouseUp);
    }
    #endregion

    #region プロパティー
    /// <summary>
    /// すでに変更された行のリスト(デフォルト値：長さ0)
    /// </summary>
    public IList<int> ChangedRowList
    {
      get { return this.changedRowList; }
      set { this.changedRowList = value; }
    }
    /// <summary>
    /// 土日を平日と同じにする場合は、trueの要素の添字が対になる
    /// </summary>
    public bool[] FollowBase
    {
      // Returns the array itself, so callers read and write the live flags.
      get { return this.followBase; }
    }
    #endregion

    #region イベント
    /// <summary>
    /// 個別のセル変更時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timeTable_TimeChanging(object sender, Cloud.SalonFactory.Client.ComponentModel.TimeEventArgs e)
    {
      // Runs before a cell changes; setting e.Cancel rejects the change.
      int row = e.Row;
      int col = e.Col;
      // 営業営業時間の終了行以降は変更を行わない
      if (this.IsLastCellInRow(row, col))
      {
        e.Cancel = true;
        return;
      }
      // Odd rows are reserve rows. The change is cancelled unless both its start and its end lie
      // inside a single range of the business row above. For example, with business hours of 10:00
      // to 19:00, a reserve selection from 18:00 to 20:00 is rejected because 20:00 is after
      // 19:00.
      if (row % 2 == 1)
      {
        // 予約可能は営業時間内の場合のみ変更OK
        e.Cancel = true;
        Time startTime = new Time(e.StartHour, e.StartMinute);
        Time endTime = new Time(e.EndHour, e.EndMinute);
        foreach (TimeRange range in this.GetTimeRanges(row - 1))
        {
          if (range.StartTime <= startTime && range.EndTime >= startTime &&
              range.StartTime <= endTime && range.EndTime >= endTime)
          {
            e.Cancel = false;
            break;
          }
        }
      }
      else if (this.GetCell(row, col) && this.GetCell(row + 1, col))
      { // 両方注けている場合
        // The business cell and the reserve cell below it are both set, so the reserve cell is
        // changed together with it. If that reserve cell is the last one in its row, the whole
        // change is cancelled instead.
        if (this.IsLastCellInRow(row + 1, col))
        {
          e.Cancel = true;
          return;
        }
        this.ChangeCell(row + 1, col);
        if (!this.changedRowList.Contains(row + 1))
        {
          this.changedRowList.Add(row + 1);
        }
        // On base row 0, each reserve row 3, 5 … 15 whose flag followBase[i - 1] is set is changed
        // as well, which keeps following days in step with base reserve row 1.
        if (row == 0)
        { // 行ヘッダーが変更された場合
          // 土日ペアの 営業 予約可能 を同時に変更
          for (int i = 2; i < 16; i += 2)
          {
            if (this.followBase[i - 1])
            {
              this.ChangeCell(row + 1 + i, col);
              if (!this.changedRowList.Contains(row + 1 + i))
              {
                this.changedRowList.Add(row + 1 + i);
              }
            }
          }
        }
      }
      // Every path that did not return early records the edited row here, once.
      if (!this.changedRowList.Contains(row))
      {
        this.changedRowList.Add(row);
      }
    }

    /// <summary>
    /// セルが変更後
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timeTable_TimeChanged(object sender, Cloud.SalonFactory.Client.ComponentModel.TimeEventArgs e)
    {
      int row = e.Row;
      int col = e.Col;
      bool value = this.GetCell(row, col);
      // Copies the new state of a base cell into the same column of each following row whose flag
      // is set: row 0 goes to rows 2 … 14 through flags 0, 2 … 12, and row 1 goes to rows 3 … 15
      // through the odd flags.
      if (row == 0 || row == 1)
      {
        // 行ヘッダーの変更を、それぞれの最初の行に反映
        for (int i = 2; i < 16; i += 2)
        {
          if (this.followBase[i - 2 + row])
          {
            this.SetCell(row + i, col, value);
          }
        }
      }
    }

    /// <summary>
    /// マウスのボタンが上げられたら
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timeTable_MouseUp(object sender, MouseEventArgs e)
    {
      // 最初の原稿に変更があったか否かを調べて、
      // 土日の時間割と、平日の時間割が等しくなっているものは、followBaseをtrueにする
      IList<TimeRange> baseRange = this.GetTimeRanges(0);
      IList<TimeRange> continueRange = this.GetTimeRanges(1);
      // Runs on every mouse release and compares each following pair with the base pair. A day
      // edited to differ stops following, and a day edited back to match starts following again.
      for (int i = 2; i < 16; i += 2)
      {
        this.followBase[i - 2] = TimeRange.SameList(baseRange, this.GetTimeRanges(i));
        this.followBase[i - 1] = TimeRange.SameList(continueRange, this.GetTimeRanges(i + 1));
      }
    }
    #endregion

    #region メソッド
    /// <summary>
    /// 指定したDAOクラスによって値を代入
    /// </summary>
    public void SetTimeValue()
    {
      // 型比較が困難なため
      if (this.dao.GetType().Equals(typeof(WorkTimeDao)))
      {
        // The check is an exact type match. The dao must already be set, and anything other than a
        // WorkTimeDao is cast to ShopTimeDao in the other branch.
        this.SetWorkTimeValue();
      }
      else
      {
        this.SetShopTimeValue();
      }
    }

    /// <summary>
    /// 店舗営業時間、予約可能時間。
    /// テーブルのセルに値を代入
    /// </summary>
    private void SetShopTimeValue()
    {
      ShopTimeDao dao = (ShopTimeDao)this.dao;
      IList<TimeRange> baseBusiness = new List<TimeRange>();
      IList<TimeRange> baseReserve = new List<TimeRange>();
      // Starts at the table's end time and drops to the earliest start among the first ranges of
      // all rows. If no row has a range, it stays at the end time.
      Time minTime = new Time(EndHour, EndMinute);
      // 呼出し元で、すでに設定してある可能性があるので、Clearしない。代入するだけ
      int rowIndex = 0;
      // Each week kind fills two rows in order, so after each pass rowIndex is twice the number of
      // kinds handled.
      foreach (WeekKind weekKind in WeekKind.WeekKinds)
      {
        IList<TimeRange> business = dao.GetTimeRanges(weekKind, BusinessReserveKind.Business);
        IList<TimeRange> reserve = dao.GetTimeRanges(weekKind, BusinessReserveKind.Reserve);
        this.SetTimeRanges(rowIndex++, business);
        this.SetTimeRanges(rowIndex++, reserve);
        if (business.Count > 0 && business[0].StartTime < minTime)
        {
          minTime = business[0].StartTime;
        }
        if (reserve.Count > 0 && reserve[0].StartTime < minTime)
        {
          minTime = reserve[0].StartTime;
        }
        // The kind "0" pair becomes the base. Each later pair stores its flags at rowIndex - 4 and
        // rowIndex - 3; after the second kind, rowIndex is 4, which gives flags 0 and 1. Kind "0"
        // must come before every other kind, or the first pass would index -2.
        if (weekKind.Kind == "0")
        {
          baseBusiness = business;
          baseReserve = reserve;
        }
        else
        {
          this.followBase[rowIndex - 4] = TimeRange.SameList(baseBusiness, business);
          this.followBase[rowIndex - 3] = TimeRange.SameList(baseReserve, reserve);
        }
      }
      // Scrolls to two hours before the earliest start; for example, 10:30 gives 8:30.
      this.TimeScroll(new Time(minTime.Hour - 2, minTime.Minute));
      // Cleared after filling so that the loaded values do not count as user edits.
      this.changedRowList.Clear();
    }

    /// <summary>
    /// 従業員勤務時間、勤務可能時間。
    /// テーブルのセルに値を代入
    /// </summary>
    private void SetWorkTimeValue()
    {
      WorkTimeDao dao = (WorkTimeDao)this.dao;
      IList<TimeRange> baseBusiness = new List<TimeRange>();
      IList<TimeRange> baseReserve = new List<TimeRange>();
      Time minTime = new Time(EndHour, EndMinute);
      // When the employee has no registered rows, both rows of every day get the employee's span
      // from work time to leave time.
      int count = dao.EmployeeWorkTimeCount(this.employee);
      IList<TimeRange> defaultRange = new List<TimeRange>();
      defaultRange.Add(new TimeRange(this.employee.WorkTime, this.employee.LeaveTime));
      int rowIndex = 0;
      foreach (WeekKind weekKind in WeekKind.WeekKinds)
      {
        // 未登録の場合は営業時間内として扱う
        IList<TimeRange> work;
        IList<TimeRange> reserve;
        if (count > 0)
        {
          work = dao.GetTimeRanges(this.employee, weekKind, WorkReserveKind.Work);
          reserve = dao.GetTimeRanges(this.employee, weekKind, WorkReserveKind.Reserve);
        }
        else
        {
          // Each row gets its own copy of the default list instead of sharing defaultRange.
          work = new List<TimeRange>(defaultRange);
          reserve = new List<TimeRange>(defaultRange);
        }
        this.SetTimeRanges(rowIndex++, work);
        this.SetTimeRanges(rowIndex++, reserve);
        if (work.Count > 0 && work[0].StartTime < minTime)
        {
          minTime = work[0].StartTime;
        }
        if (reserve.Count > 0 && reserve[0].StartTime < minTime)
        {
          minTime = reserve[0].StartTime;
        }
        if (weekKind.Kind == "0")
        {
          baseBusiness = work;
          baseReserve = reserve;
        }
        else
        {
          // Uses the same flag indexing as the shop fill; with the default lists, following pairs
          // compare the same start and end times as the base.
          this.followBase[rowIndex - 4] = TimeRange.SameList(baseBusiness, work);
          this.followBase[rowIndex - 3] = TimeRange.SameList(baseReserve, reserve);
        }
      }
      this.TimeScroll(new Time(minTime.Hour - 2, minTime.Minute));
      this.changedRowList.Clear();
    }

    /// <summary>
    /// 店舗情報をもとに行を作る
    /// </summary>
    /// <param name="dao">店舗時間Dao</param>
    public void SetTimeTableRows(ShopTimeDao dao)
	  {
      this.dao = dao;
      IList<WeekKind> kinds = WeekKind.WeekKinds;
      // Widths of the three header columns: day name, kind text and full time range.
      this.RowHeaderWidths = new int[] { 50, 70, 80 };
      // The base pair uses its own colours. Only the business row shows the day name, because the
      // reserve rows pass false.
      this.AddRowHeader(kinds[0], BusinessReserveKind.Business, Color.Pink, true);
      this.AddRowHeader(kinds[0], BusinessReserveKind.Reserve, Color.Yellow, false);
      for (int i = 1; i < kinds.Count; i++)
      {
        this.AddRowHeader(kinds[i], BusinessReserveKind.Business, Color.DarkOrange, true);
        this.AddRowHeader(kinds[i], BusinessReserveKind.Reserve, Color.YellowGreen, false);
      }
      this.Refresh();
    }

    /// <summary>
    /// 店舗営業時間、予約可能の行ヘッダーの追加
    /// </summary>
    /// <param name="weekKind">曜日区分</param>
    /// <param name="kind">営業/予約の別</param>
    /// <param name="color">色</param>
    /// <param name="addText">曜日名を表示するか</param>
    private void AddRowHeader(WeekKind weekKind, BusinessReserveKind kind, Color color, bool addText)
    {
      // For reserve rows the first column is left blank, and the third column holds the data
      // object's full time-range text for that kind.
      string weekName = (addText ? weekKind.Name : "");
      string timeRange = ((ShopTimeDao)this.dao).GetFullTimeRangeText(weekKind, kind).ToString();
      this.AddRowHeader(new string[] { weekName, kind.Text, timeRange }, color);
    }

    /// <summary>
    /// 従業員情報をもとに行を作る
    /// </summary>
    /// <param name="dao">勤務時間Dao</param>
    /// <param name="employee">従業員情報</param>
    public void SetWorkTimeTableRows(WorkTimeDao dao, Employee employee)
    {
      this.dao = dao;
      // Must be set here, because AddRowHeader and SetWorkTimeValue both read it.
      this.employee = employee;
      IList<WeekKind> kinds = WeekKind.WeekKinds;
      this.RowHeaderWidths = new int[] { 50, 70, 80 };
      this.AddRowHeader(kinds[0], WorkReserveKind.Work, Color.Pink, true);
      this.AddRowHeader(kinds[0], WorkReserveKind.Reserve, Color.Yellow, false);
      for (int i = 1; i < kinds.Count; i++)
      {
        this.AddRowHeader(kinds[i], WorkReserveKind.Work, Color.DarkOrange, true);
        this.AddRowHeader(kinds[i], WorkReserveKind.Reserve, Color.LightYellow, false);
      }
      this.Refresh();
    }

    /// <summary>
    /// 勤務時間、勤務可能時間の行ヘッダーの追加
    /// </summary>
    /// <param name="weekKind">曜日区分</param>
    /// <param name="kind">勤務/勤務可能時間の別</param>
    /// <param name="color">色</param>
    /// <param name="addText">曜日名を表示するか</param>
    private void AddRowHeader(WeekKind weekKind, WorkReserveKind kind, Color color, bool addText)
    {
      string weekName = (addText ? weekKind.Name : "");
      string timeRange = ((WorkTimeDao)this.dao).GetFullTimeRangeText(this.employee, weekKind, kind);
      this.AddRowHeader(new string[] { weekName, kind.Text, timeRange }, color);
    }
    #endregion
  }
}
