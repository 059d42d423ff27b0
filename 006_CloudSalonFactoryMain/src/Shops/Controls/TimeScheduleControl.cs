/*
 * Represents one schedule row: a weekday selector, a time range and a delete button, which
 * together produce shop time records. A row starts with its time range disabled and its delete
 * button hidden, and the first weekday click enables both. That click is forwarded to the owner
 * with this row's Index stamped as RowIndex, and time range edits are re-raised as
 * TimeRangeValueChanged with this control as sender. AddShopTime reads the selected weekdays and
 * the current range at the moment it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
  public partial class TimeScheduleControl : UserControl
  {
    /// <summary>
    /// Set only by the owner through Index; this class never changes it, so it does not follow the
    /// row's position in Parent.Controls.
    /// </summary>
    private Int32 index;

    /// <summary>
    /// 曜日のクリック
    /// </summary>
    public event WeekKindClickEventHandler TimeScheduleWeekKindClick;


    /// <summary>
    /// 営業時間帯が変更されたとき発生
    /// </summary>
    public event EventHandler TimeRangeValueChanged;


    public TimeScheduleControl()
    {
      InitializeComponent();

      // Until a weekday is clicked the row counts as empty, so no range can be edited and the row
      // cannot be deleted.
      deleteButton.Visible = false;
      timeRangeControl1.Enabled = false;
      timeRangeControl1.EndTimeLate = true;
    }


    public Int32 Index
    {
      get { return index; }
      set { index = value; }
    }


    public Boolean DeleteButtonVisible
    {
      set { deleteButton.Visible = value; }
      get { return deleteButton.Visible; }
    }


    public Boolean TimeRangeEnabled
    {
      set { timeRangeControl1.Enabled = value; }
      get { return timeRangeControl1.Enabled; }
    }


    public TimeRange TimeRange
    {
      get 
      { 
        // A new TimeRange is built on each get, so changing the returned object does not update
        // the control.
        return new TimeRange(
          timeRangeControl1.Start,
          timeRangeControl1.End
        );
      }
      set
      {
        timeRangeControl1.Start = value.StartTime;
        timeRangeControl1.End = value.EndTime;
      }
    }


    /// <summary>
    /// 削除ボタンで行を削除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void deleteButton_Click(object sender, EventArgs e)
    {
      // The row is detached from its container before Dispose so that the parent does not keep a
      // disposed child.
      Parent.Controls.Remove(this);
      Dispose();
    }


    private void timeRangeControl1_ValueChanged(object sender, EventArgs e)
    {
      if (TimeRangeValueChanged != null)
      {
        TimeRangeValueChanged(this, EventArgs.Empty);
      }
    }


    /// <summary>
    /// 曜日の変更をイベント転送
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void weekKindControl1_WeekKindClick(object sender, WeekKindClickEventArgs e)
    {
      // Any weekday click activates the row, whatever the resulting selection; nothing here
      // disables it again.
      timeRangeControl1.Enabled = true;
      deleteButton.Visible = true;

      if (TimeScheduleWeekKindClick != null)
      {
        // RowIndex is stamped only when a listener exists, so the owner can tell which row the
        // click came from.
        e.RowIndex = index;
        TimeScheduleWeekKindClick(this, e);
      }
    }


    /// <summary>
    /// 曜日の選択
    /// </summary>
    /// <param name="weeks"></param>
    public void SetSelectedWeeks(Boolean[] weeks)
    {
      weekKindControl1.SelectWeeks = weeks;
    }


    /// <summary>
    /// 曜日の有効を設定
    /// </summary>
    /// <param name="weeks"></param>
    public void SetEnabeledWeeks(Boolean[] weeks)
    {
      weekKindControl1.EnableWeeks = weeks;
    }


    /// <summary>
    /// 曜日の有効
    /// </summary>
    /// <param name="i"></param>
    /// <param name="isEnable"></param>
    public void SetEnable(Int32 i, Boolean isEnable)
    {
      weekKindControl1.SetEnable(i, isEnable);
    }


    /// <summary>
    /// 曜日の選択
    /// </summary>
    /// <param name="i"></param>
    /// <param name="isSelect"></param>
    public void SetSelect(Int32 i, Boolean isSelect)
    {
      weekKindControl1.SetSelect(i, isSelect);
    }


    /// <summary>
    /// 営業時間設定
    /// </summary>
    /// <param name="timeRange"></param>
    public void SetTimeRange(TimeRange timeRange)
    {
      timeRangeControl1.Start = timeRange.StartTime;
      timeRangeControl1.End = timeRange.EndTime;
    }


    /// <param name="list"></param>
    public IList<ShopTime> AddShopTime(IList<ShopTime> list)
    {
      // Each selected weekday adds two records with the same times, first Business and then
      // Reserve, so three selected days add six items. If no day is selected, the list comes back
      // unchanged.
      foreach (WeekKind k in weekKindControl1.GetSelectedWeekKinds())
      {
        ShopTime business = new ShopTime();

        business.WeekKind = k.Clone();
        business.StartTime = timeRangeControl1.Start;
        business.EndTime = timeRangeControl1.End;
        business.BRKind = BusinessReserveKind.Business.Clone();

        // Cloning the business record carries over its weekday and times, so only the kind has to
        // be replaced.
        ShopTime reserve = business.Clone();

        reserve.BRKind = BusinessReserveKind.Reserve.Clone();
        list.Add(business);
        list.Add(reserve);
      }
      return list;
    }
  }
}
