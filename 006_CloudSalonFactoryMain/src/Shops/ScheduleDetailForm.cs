/*
 * Shows and edits one or more selected dates' shop and staff schedules as rows of a time table,
 * then saves the edited ranges through the supplied TimeScheduleLogic. The constructor fills the
 * date list and adds a disabled Update menu item. OnLoad builds the rows, fills them from the
 * dates' schedules and only then hooks change tracking. Row 0 holds shop business time and row 1
 * shop reservations; the employee at list index k gets work row 2+2k and reservation row 3+2k. The
 * TimeChanging handler enforces the rules between paired rows, and Update sends every row's ranges
 * back, closing the form on success.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops
{
	/// <summary>
	/// 予約
	/// </summary>
	public class ScheduleDetailForm : SalonFactoryDetailFormBase
	{
		#region Private Members

		/// <summary>Container to messages components</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Defatule menu</summary>
		private DefaultMenu defaultMenu;

		/// <summary>関連部品</summary>
		private TimeTable timeTable;

		/// <summary>関連部品</summary>
		private ListBox selectDateListBox;
		#endregion

		/// <summary>関連部品</summary>
		private IList<Employee> employeeList;
		/// <summary>
		/// Receives the edited ranges in UpdatePlan.
		/// </summary>
		private TimeScheduleLogic timeScheduleLogic;

		#region シーケンスコードの順序を兼ねた明示的に宣言されたインタフェイス
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.defaultMenu = new DefaultMenu();
			this.timeTable = new TimeTable();
			this.selectDateListBox = new ListBox();
			((System.ComponentModel.ISupportInitialize)(this.timeTable)).BeginInit();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(913, 80);
			this.defaultMenu.TabIndex = 0;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// timeTable
			// 
			this.timeTable.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.timeTable.HeaderColor = Color.DodgerBlue;
			this.timeTable.Location = new System.Drawing.Point(153, 106);
			this.timeTable.Name = "timeTable";
			this.timeTable.RowHeaderWidths = new int[] {
		    100};
			this.timeTable.Size = new System.Drawing.Size(737, 437);
			this.timeTable.TabIndex = 52;
			this.timeTable.TabStop = false;
			this.timeTable.TimeChanging += new Cloud.SalonFactory.Client.Controls.TimeEventHandler(this.timeTable_TimeChanging);
			this.timeTable.TimeChanged += new Cloud.SalonFactory.Client.Controls.TimeEventHandler(this.timeTable_TimeChanged);
			this.timeTable.MouseUp += new MouseEventHandler(this.timeTable_MouseUp);
			// 
			// selectDateListBox
			// 
			this.selectDateListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)));
			this.selectDateListBox.DisplayMember = "Text";
			this.selectDateListBox.FormattingEnabled = true;
			this.selectDateListBox.ItemHeight = 12;
			this.selectDateListBox.Location = new System.Drawing.Point(12, 106);
			this.selectDateListBox.Name = "selectDateListBox";
			this.selectDateListBox.Size = new System.Drawing.Size(120, 436);
			this.selectDateListBox.TabIndex = 1;
			// 
			// ScheduleDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(913, 591);
			this.Controls.Add(this.selectDateListBox);
			this.Controls.Add(this.timeTable);
			this.Controls.Add(this.defaultMenu);
			this.Name = "ScheduleDetailForm";
			this.Text = "ReserveMenuDetail";
			this.Load += new System.EventHandler(this.MenuDetailForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.timeTable)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for schedule detail form
		/// </summary>
		public ScheduleDetailForm(ListBox.ObjectCollection selectDateList, IList<Employee> employeeList, TimeScheduleLogic timeScheduleLogic)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The date list's items become this form's own ListBox items; SetScheduleDetail and
			// UpdatePlan read them back from here.
			this.selectDateListBox.Items.AddRange(selectDateList);
			this.employeeList = employeeList;
			this.timeScheduleLogic = timeScheduleLogic;

			this.Initialize();
		}

		#endregion

		private void Initialize()
		{
			this.SuspendLayout();
			this.InitializeForm();
			// Update stays disabled until control_ValueChanged sees the first edit.
			this.defaultMenu.AddItem(DefaultMenu.MenuType.Update);
			this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
			this.timeTable.SetShopStartBaseTime();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Overriden Method

		/// <summary>
		/// Method invoked when the form is loaded
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Rows must exist before SetScheduleDetail writes ranges into them by row index.
			this.SetTimeTableRow();
			this.SetScheduleDetail();
			// Hooked last, after the table has been filled.
			this.DefineValueChangeEvents();
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// Form load event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuDetailForm_Load(object sender, EventArgs e)
		{
		}
		#endregion

		private void SetTimeTableRow()
		{
			// Three header columns: the name (shown only on the first row of each pair), the kind
			// text and a dash.
			timeTable.RowHeaderWidths = new int[] { 100, 70, 30 };
			this.AddRowHeader("店舗", BusinessReserveKind.Business.Text, Color.FromArgb(255, 170, 140), true);
			this.AddRowHeader("店舗", BusinessReserveKind.Reserve.Text, Color.FromArgb(255, 255, 110), false);
			// Adds rows in pairs in employeeList order; the row indices used by the other methods
			// depend on this order.
			for (int i = 0; i < employeeList.Count; i++)
			{
				string name = employeeList[i].Name.ToString();
				this.AddRowHeader(name, WorkReserveKind.Work.Text, Color.FromArgb(170, 255, 170), true);
				this.AddRowHeader(name, WorkReserveKind.Reserve.Text, Color.FromArgb(170, 255, 255), false);
			}
			timeTable.Refresh();
		}

		private void AddRowHeader(string name, string kindName, Color color, bool addText)
		{
			string[] rowHeaders = new string[] { addText ? name : "", kindName, "―" };
			this.timeTable.AddRowHeader(rowHeaders, color);
		}

		private void SetScheduleDetail()
		{
			#region 1日の場合
			ListBox.ObjectCollection selectDates = this.selectDateListBox.Items;
			// With no dates, the rows stay empty.
			if (selectDates.Count < 1)
			{
				return;
			}
			// The casts below require each date's TimeSchedules to hold a ShopSchedule2 at index 0
			// and a WorkSchedule2 at each later index, in the same order for every date as
			// employeeList.
			IList<ITimeSchedule> timeSchedules = ((ScheduleSelectDate)selectDates[0]).TimeSchedules;
			// A single date is shown as is, with no merging.
			if (selectDates.Count == 1)
			{
				this.SetBussinesTimePanelValue(timeSchedules);
				return;
			}
			#endregion

			#region 複数日の場合
			// margeTimeSchedules = 開店時間予約時間, 4月1日の担当者１の勤務時間, 4月1日の担当者1の予約時間, 4月1日の担当者2の勤務時間, 4月1日の担当者2の予約時間...
			IList<ITimeSchedule> margeTimeSchedules = new List<ITimeSchedule>();
			// For each schedule index, a range kind is kept only if it is identical on every date.
			// Example: with two dates whose shop business ranges match but whose reservations
			// differ, row 0 shows the first date's business ranges and row 1 is blank.
			for (int i = 0; i < timeSchedules.Count; i++)
			{
				IList<TimeRange> margeBusinessTimeRanges = null;
				IList<TimeRange> margeReserveTimeRanges = null;
				bool canMargeBusintessTime = true;
				bool canMargeReserveTime = true;
				int count = 1;
				foreach (ScheduleSelectDate selectDate in selectDates)
				{
					IList<TimeRange> businessTimeRanges;
					IList<TimeRange> reserveTimeRanges;
					if (i == 0)
					{
						businessTimeRanges = ((ShopSchedule2)selectDate.TimeSchedules[i]).BusinessTimeRanges;
						reserveTimeRanges = ((ShopSchedule2)selectDate.TimeSchedules[i]).ReserveTimeRanges;
					}
					else
					{
						businessTimeRanges = ((WorkSchedule2)selectDate.TimeSchedules[i]).WorkTimeRanges;
						reserveTimeRanges = ((WorkSchedule2)selectDate.TimeSchedules[i]).ReserveTimeRanges;
					}

					// The first date only sets the reference lists the other dates are compared
					// with.
					if (count == 1)
					{
						margeBusinessTimeRanges = businessTimeRanges;
						margeReserveTimeRanges = reserveTimeRanges;
						count++;
						continue;
					}
					else
					{
						if (canMargeBusintessTime)
						{
							if (!TimeRange.SameList(margeBusinessTimeRanges, businessTimeRanges))
							{
								canMargeBusintessTime = false;
							}
						}
						if (canMargeReserveTime)
						{
							if (!TimeRange.SameList(margeReserveTimeRanges, reserveTimeRanges))
							{
								canMargeReserveTime = false;
							}
						}
						// Once both kinds differ, the remaining dates cannot change the result.
						if (!canMargeBusintessTime && !canMargeReserveTime)
						{
							break;
						}
						count++;
					}
				}
				if (i == 0)
				{
					ShopSchedule2 shopSchedule = (ShopSchedule2)timeSchedules[i];
					if (!canMargeBusintessTime)
					{
						// Replaced with an empty list, not null, so the row stays enabled but
						// blank. The first date's schedule object is changed in place.
						shopSchedule.BusinessTimeRanges = new List<TimeRange>();
					}
					if (!canMargeReserveTime)
					{
						shopSchedule.ReserveTimeRanges = new List<TimeRange>();
					}
					margeTimeSchedules.Add(shopSchedule);
				}
				else
				{
					WorkSchedule2 workSchedule = (WorkSchedule2)timeSchedules[i];
					if (!canMargeBusintessTime)
					{
						workSchedule.WorkTimeRanges = new List<TimeRange>();
					}
					if (!canMargeReserveTime)
					{
						workSchedule.ReserveTimeRanges = new List<TimeRange>();
					}
					margeTimeSchedules.Add(workSchedule);
				}
			}
			this.SetBussinesTimePanelValue(margeTimeSchedules);
			#endregion

		}

		/// <summary>
		/// 業務時間設定
		/// </summary>
		/// <param name="margeTimeSchedules">表示用スケージュール</param>
		private void SetBussinesTimePanelValue(IList<ITimeSchedule> margeTimeSchedules)
		{
			// Starts from the table's end time and moves back to the earliest first-range start
			// found in any row.
			Time startTime = new Time(this.timeTable.EndHour, this.timeTable.EndMinute);
			ShopSchedule2 shopSchedule = (ShopSchedule2)margeTimeSchedules[0];
			IList<TimeRange> businessTimeRanges = shopSchedule.BusinessTimeRanges;
			IList<TimeRange> reserveTimeRanges = shopSchedule.ReserveTimeRanges;
			// A null list disables the row, while an empty list leaves it enabled with nothing
			// set.
			if (businessTimeRanges != null)
			{
				if (businessTimeRanges.Count > 0)
				{
					timeTable.SetTimeRanges(0, businessTimeRanges);
					Time st = businessTimeRanges[0].StartTime;
					// A first range starting at 00:00 is ignored when choosing the scroll
					// position.
					if (st.Hour != 0 || st.Minute != 0)
					{
						if (st < startTime)
						{
							startTime = businessTimeRanges[0].StartTime;
						}
					}
				}
			}
			else
			{
				timeTable.SetRowEnabled(0, false);
			}
			if (reserveTimeRanges != null)
			{
				if (reserveTimeRanges.Count > 0)
				{
					timeTable.SetTimeRanges(1, reserveTimeRanges);
					Time st = reserveTimeRanges[0].StartTime;
					if (st.Hour != 0 || st.Minute != 0)
					{
						if (st < startTime)
						{
							startTime = reserveTimeRanges[0].StartTime;
						}
					}
				}
			}
			else
			{
				timeTable.SetRowEnabled(1, false);
			}

			int cnt = margeTimeSchedules.Count;
			// Schedule i (i ≥ 1) fills rows 2i and 2i+1, which matches the pair order built in
			// SetTimeTableRow.
			for (int i = 1; i < cnt; i++)
			{
				WorkSchedule2 workSchedule = (WorkSchedule2)margeTimeSchedules[i];
				IList<TimeRange> workTimeRanges = workSchedule.WorkTimeRanges;
				IList<TimeRange> reserveTimeRange = workSchedule.ReserveTimeRanges;
				if (workTimeRanges != null)
				{
					if (workTimeRanges.Count > 0)
					{
						timeTable.SetTimeRanges(i * 2, workTimeRanges);
						Time st = workTimeRanges[0].StartTime;
						if (st.Hour != 0 || st.Minute != 0)
						{
							if (st < startTime)
							{
								startTime = workTimeRanges[0].StartTime;
							}
						}
					}
				}
				else
				{
					timeTable.SetRowEnabled(i * 2, false);
				}
				if (reserveTimeRange != null)
				{
					if (reserveTimeRange.Count > 0)
					{
						timeTable.SetTimeRanges(i * 2 + 1, reserveTimeRange);
						Time st = reserveTimeRange[0].StartTime;
						if (st.Hour != 0 || st.Minute != 0)
						{
							if (st < startTime)
							{
								startTime = reserveTimeRange[0].StartTime;
							}
						}
					}
				}
				else
				{
					timeTable.SetRowEnabled(i * 2 + 1, false);
				}
			}
			// Scrolls to two hours before the earliest start. Example: an earliest start of 10:30
			// scrolls to 8:30.
			this.timeTable.TimeScroll(new Time(startTime.Hour - 2, startTime.Minute));
		}

		#region Control's Event Handlers

		/// <summary>
		/// 値の変化をチェックするイベントの定義
		/// </summary>
		private void DefineValueChangeEvents()
		{
			// This handler runs after timeTable_TimeChanging, which was registered in
			// InitializeComponent.
			timeTable.TimeChanging += new TimeEventHandler(this.control_ValueChanged);
		}

		/// <summary>
		/// 値が変更された時に発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void control_ValueChanged(object sender, EventArgs e)
		{
			// Only the first change enables Update. UpdatePlan clears the flag after a successful
			// save.
			if (this.valueChanged) return;
			this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
			valueChanged = true;
		}

		private void timeTable_TimeChanging(object sender, TimeEventArgs e)
		{
			int row = e.Row;
			int col = e.Col;

			// Odd rows are reservation rows. A change there is refused unless it lies wholly
			// inside one range of the paired row above. For an employee row, the shop reservation
			// cell in the same column (row 1) must also be set. Example: with work 10:00–18:00 on
			// row 2, an 11:00–12:00 change on row 3 passes only if cell (1, col) is set.
			if (row % 2 == 1)
			{ // 予約売上
				e.Cancel = true;

				// 開始
				Time startTime = new Time(e.StartHour, e.StartMinute);
				// 終了
				Time endTime = new Time(e.EndHour, e.EndMinute);

				TimeRange[] workTimeRanges = timeTable.GetTimeRanges(row - 1);
				foreach (var workTimeRange in workTimeRanges)
				{

					if (
						workTimeRange.StartTime <= startTime
						&& workTimeRange.EndTime >= startTime
						&& workTimeRange.StartTime <= endTime
						&& workTimeRange.EndTime >= endTime)
					{
						//情報が登録されていないかどうかチェック
						if (row == 1 || timeTable.GetCell(1, col))
						{
							e.Cancel = false;
							break;
						}
					}
				}
				if (e.Cancel)
				{
					return;
				}

				// A shop reservation change clears that column in every employee reservation row.
				// With two employees, i takes 2 and 4, which clears rows 3 and 5.
				if (row == 1)
				{//店舗予約場合
					for (int i = 2; i < employeeList.Count * 2 + 2; i += 2)
					{
						timeTable.SetCell(1 + i, col, false);
					}
				}
			}
			else
			{//予約作業
				// On a business or work row, when both this cell and the reservation cell below
				// are set, the reservation cell is changed along with it. This is refused at the
				// row's last cell.
				if (timeTable.GetCell(row, col) && timeTable.GetCell(row + 1, col))
				{//勤務作業枠に値があれば
					if (timeTable.IsLastCellInRow(row, col))
					{
						e.Cancel = true;
						return;
					}
					timeTable.ChangeCell(row + 1, col);

					// A shop business change also clears that column in every employee reservation
					// row, as for row 1 above.
					if (row == 0)
					{//店舗作業の場合
						for (int i = 2; i < employeeList.Count * 2 + 2; i += 2)
						{
							timeTable.SetCell(1 + i, col, false);
						}
					}
				}
			}
		}

		private void timeTable_TimeChanged(object sender, TimeEventArgs e)
		{
		}

		private void timeTable_MouseUp(object sender, MouseEventArgs e)
		{
		}
		#endregion

		private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
		{
			// Menu ids other than CL and UP are ignored.
			if (e.Id == "CL")
			{
				Close();
				return;
			}

			if (e.Id == "UP")
			{
				UpdatePlan();
				return;
			}
		}

		/// <summary>
		/// 計画データを保存
		/// </summary>
		private void UpdatePlan()
		{
			// Every row's ranges are collected and keyed by row index, so the logic layer must
			// read them with the same row layout.
			IDictionary<int, IList<TimeRange>> timeRangesList = new Dictionary<int, IList<TimeRange>>();
			for (int i = 0; i < timeTable.RowCount; i++)
			{
				timeRangesList.Add(i, timeTable.GetTimeRanges(i));
			}
			this.BeginCommunication();
			try
			{
				bool success = timeScheduleLogic.UpdatePlan(this.selectDateListBox.Items, this.employeeList, timeRangesList);
				// On failure the form stays open and keeps its edits.
				if (!success)
				{
					return;
				}
				this.Result = DetailResult.Updated;
				this.valueChanged = false;
				Close();
			}
			finally
			{
				// Runs even when the save throws or after Close.
				this.EndCommunication();
			}
		}
	}
}
