using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Client.Types;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Schedules.Controls;
using FarPoint.Win.Spread;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Schedules
{
	/// <summary>
	/// 週間予定画面（店舗と在籍スタッフの１週間のスケジュール）です。
	/// 行は店舗、スタッフの順、列は先頭３列と曜日ごとの４列（ScheduleCellLayout）です。
	/// セルのダブルクリックで店舗スケジュール／スタッフスケジュールの登録画面を開きます。
	/// </summary>
	public class ScheduleForm : SalonFactoryFormBase
	{
		/// <summary>先頭の列数</summary>
		private const int HEAD_COLUMNS = 3;
		/// <summary>１日あたりの列数</summary>
		private const int DAY_COLUMNS = 4;
		/// <summary>１日のうち予定を表示する列</summary>
		private const int DAY_TEXT_COLUMN = 1;
		/// <summary>名前の列</summary>
		private const int NAME_COLUMN = 2;

		private DefaultMenu defaultMenu;
		private Date date;
		private ButtonS backButtonS;
		private ButtonS nextButtonS;
		private FpSpread scheduleSpread;
		private SheetView scheduleSpread_Sheet;
		private FpSpread detailSpread;
		private SheetView detailSpread_Sheet;
		private SpreadCellLayout scheduleCellLayout;
		private SpreadCellLayout detailCellLayout;

		/// <summary>スケジュールロジック</summary>
		private ScheduleLogic scheduleLogic = ScheduleLogic.Create();
		/// <summary>表示中の週の日曜日</summary>
		private DateTime startDate;
		/// <summary>在籍スタッフ（行の順）</summary>
		private IList<Employee> employeeList;
		/// <summary>表示中の１週間のスケジュール</summary>
		private IDictionary<DateTime, OneDaySchedule> weekSchedules;

		/// <summary>
		/// 週間予定画面の新しいインスタンスを初期化します。
		/// </summary>
		public ScheduleForm()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		private void Initialize()
		{
			SuspendLayout();
			InitializeForm("週間予定");
			InitializeSpread(scheduleSpread);
			InitializeSpread(detailSpread);
			defaultMenu.AddItem(DefaultMenu.MenuType.Close);

			// The sheet has 3 + 4 × 7 = 31 columns.
			scheduleSpread_Sheet.ColumnCount = HEAD_COLUMNS + DAY_COLUMNS * 7;
			scheduleSpread_Sheet.RowHeaderVisible = false;
			scheduleSpread_Sheet.Columns.Default.Locked = true;
			detailSpread_Sheet.ColumnCount = 2;
			detailSpread_Sheet.RowHeaderVisible = false;
			detailSpread_Sheet.Columns.Default.Locked = true;
			detailSpread_Sheet.ColumnHeader.Cells[0, 0].Text = "時間";
			detailSpread_Sheet.ColumnHeader.Cells[0, 1].Text = "詳細";
			scheduleCellLayout = new SpreadCellLayout(scheduleSpread, new ScheduleCellLayout());
			detailCellLayout = new SpreadCellLayout(detailSpread, new ScheduleDetailCellLayout());

			EmployeeDao employeeDao = EmployeeDao.Create();
			// The staff list is read once, so staff changes show only after the form is reopened.
			employeeList = employeeDao.GetActiveEmployeeList();

			// 日付を設定すると ValueChanged で最初の表示を行います。
			date.SetValue(DateTime.Today);

			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// 指定日を含む週（日曜日～土曜日）を表示します。
		/// </summary>
		private void Search(DateTime day)
		{
			// DayOfWeek counts from Sunday = 0. For a Wednesday (3), this steps back 3 days to the
			// Sunday.
			startDate = day.Date.AddDays(-(int)day.DayOfWeek);
			// The finally block always pairs EndCommunication with this call, even when loading
			// throws.
			BeginCommunication();
			try
			{
				// The range runs from Sunday to Saturday inclusive. GetScheduleList needs an entry
				// for every one of the 7 days.
				weekSchedules = scheduleLogic.GetOneDayScheduleRange(startDate, startDate.AddDays(6));

				// Row 0 is the shop. Staff start at row 1 in employeeList order.
				scheduleSpread_Sheet.RowCount = 1 + employeeList.Count;
				scheduleSpread_Sheet.Cells[0, NAME_COLUMN].Text = "店舗";
				for (int i = 0; i < employeeList.Count; i++)
				{
					scheduleSpread_Sheet.Cells[i + 1, NAME_COLUMN].Text = employeeList[i].Name.ToString();
				}
				for (int d = 0; d < 7; d++)
				{
					DateTime businessDate = startDate.AddDays(d);
					// For d = 2 (Tuesday): 3 + 4 × 2 + 1 = 12.
					int column = HEAD_COLUMNS + DAY_COLUMNS * d + DAY_TEXT_COLUMN;
					scheduleSpread_Sheet.ColumnHeader.Cells[0, column].Text = businessDate.ToString("M/d(ddd)");
					scheduleSpread_Sheet.ColumnHeader.Cells[0, column].Tag = businessDate;
					for (int row = 0; row < scheduleSpread_Sheet.RowCount; row++)
					{
						IList<Schedule> list = GetScheduleList(businessDate, row);
						// Only the first schedule's short name is shown. An empty list gives a
						// blank cell.
						scheduleSpread_Sheet.Cells[row, column].Text = (list.Count > 0) ? list[0].GetPlanShortName() : "";
					}
				}
				scheduleCellLayout.OnLayout();
				// The details belonged to a cell of the previous display, so they are cleared.
				detailSpread_Sheet.RowCount = 0;
			}
			finally
			{
				EndCommunication();
			}
		}

		/// <summary>
		/// 表示中の週の指定日、指定行（0は店舗、以降はスタッフ）のスケジュールを返します。
		/// </summary>
		private IList<Schedule> GetScheduleList(DateTime businessDate, int row)
		{
			// A date outside the displayed week, or a day missing from the dictionary, throws
			// KeyNotFoundException.
			OneDaySchedule oneDay = weekSchedules[businessDate];
			if (row == 0)
			{
				return oneDay.ShopDaySchedule.GetScheduleList();
			}
			WorkDaySchedule work = oneDay.GetWorkDaySchedule(employeeList[row - 1].EmployeeCode);
			return (work == null) ? new List<Schedule>() : work.GetScheduleList();
		}

		/// <summary>
		/// 列から日付を返します。先頭の列は <b>null</b> です。
		/// </summary>
		private DateTime? GetColumnDate(int column)
		{
			if (column < HEAD_COLUMNS || column >= HEAD_COLUMNS + DAY_COLUMNS * 7)
			{
				return null;
			}
			// This reverses the column formula, so all 4 columns of a day give the same date. For
			// column 12: (12 − 3) / 4 = 2, which is Tuesday.
			return startDate.AddDays((column - HEAD_COLUMNS) / DAY_COLUMNS);
		}

		/// <summary>
		/// セルクリック：その日のスケジュールの明細を表示します。
		/// </summary>
		private void scheduleSpread_CellClick(object sender, CellClickEventArgs e)
		{
			DateTime? businessDate = GetColumnDate(e.Column);
			// Header clicks, the head columns and rows outside the sheet are ignored.
			if (e.ColumnHeader || businessDate == null || e.Row < 0 || e.Row >= scheduleSpread_Sheet.RowCount)
			{
				return;
			}
			IList<Schedule> list = GetScheduleList(businessDate.Value, e.Row);
			detailSpread_Sheet.RowCount = list.Count;
			for (int i = 0; i < list.Count; i++)
			{
				detailSpread_Sheet.Cells[i, 0].Text = list[i].GetTimeRangesString();
				detailSpread_Sheet.Cells[i, 1].Text = list[i].GetPlanName();
			}
			detailCellLayout.OnLayout();
		}

		/// <summary>
		/// セルダブルクリック：その日の店舗スケジュール／スタッフスケジュールを登録します。
		/// </summary>
		private void scheduleSpread_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			DateTime? businessDate = GetColumnDate(e.Column);
			if (e.ColumnHeader || businessDate == null || e.Row < 0 || e.Row >= scheduleSpread_Sheet.RowCount)
			{
				return;
			}
			DateTime day = businessDate.Value;
			if (e.Row == 0)
			{
				// The new plan covers the single clicked day.
				ScheduleShopForm form = new ScheduleShopForm(DetailMode.New, new ShopPlan(day, day), EntranceMode.OtherDetail);
				form.ShowDialog();
			}
			else
			{
				List<WorkPlanEmployee> employees = new List<WorkPlanEmployee>();
				employees.Add(new WorkPlanEmployee(employeeList[e.Row - 1]));
				ScheduleEmployeeForm form = new ScheduleEmployeeForm(DetailMode.New, new WorkPlan(day, day, employees), EntranceMode.OtherDetail);
				form.ShowDialog();
			}
			// 登録された予定を読み直して再表示
			scheduleLogic.InitializePlans();
			// The reload runs however the dialog closed. It keeps the same week and leaves the
			// date control unchanged.
			Search(startDate);
		}

		private void date_ValueChanged(object sender, EventArgs e)
		{
			Search(date.GetValue());
		}

		private void backButtonS_Click(object sender, EventArgs e)
		{
			// Setting the date raises ValueChanged, which calls Search, and Search works out the
			// Sunday again.
			date.SetValue(startDate.AddDays(-7));
		}

		private void nextButtonS_Click(object sender, EventArgs e)
		{
			date.SetValue(startDate.AddDays(7));
		}

		private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
		{
			if (e.Id == DefaultMenu.GetMenuId(DefaultMenu.MenuType.Close))
			{
				Close();
			}
		}

		private void InitializeComponent()
		{
			this.defaultMenu = new DefaultMenu();
			this.date = new Date();
			this.backButtonS = new ButtonS();
			this.nextButtonS = new ButtonS();
			this.scheduleSpread = new FpSpread();
			this.scheduleSpread_Sheet = new SheetView();
			this.detailSpread = new FpSpread();
			this.detailSpread_Sheet = new SheetView();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.Dock = DockStyle.Top;
			this.defaultMenu.Location = new Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new Size(1016, 80);
			this.defaultMenu.TabIndex = 0;
			this.defaultMenu.MenuClick += new MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// backButtonS / date / nextButtonS
			// 
			this.backButtonS.Location = new Point(12, 96);
			this.backButtonS.Name = "backButtonS";
			this.backButtonS.Size = new Size(40, 22);
			this.backButtonS.TabIndex = 1;
			this.backButtonS.Text = "◀";
			this.backButtonS.Click += new EventHandler(this.backButtonS_Click);
			this.date.Location = new Point(58, 98);
			this.date.Name = "date";
			this.date.Size = new Size(218, 20);
			this.date.TabIndex = 2;
			this.date.ValueChanged += new EventHandler(this.date_ValueChanged);
			this.nextButtonS.Location = new Point(282, 96);
			this.nextButtonS.Name = "nextButtonS";
			this.nextButtonS.Size = new Size(40, 22);
			this.nextButtonS.TabIndex = 3;
			this.nextButtonS.Text = "▶";
			this.nextButtonS.Click += new EventHandler(this.nextButtonS_Click);
			// 
			// scheduleSpread
			// 
			this.scheduleSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.scheduleSpread.Location = new Point(12, 128);
			this.scheduleSpread.Name = "scheduleSpread";
			this.scheduleSpread.Sheets.AddRange(new SheetView[] { this.scheduleSpread_Sheet });
			this.scheduleSpread.Size = new Size(760, 500);
			this.scheduleSpread.TabIndex = 4;
			this.scheduleSpread.CellClick += new CellClickEventHandler(this.scheduleSpread_CellClick);
			this.scheduleSpread.CellDoubleClick += new CellClickEventHandler(this.scheduleSpread_CellDoubleClick);
			// 
			// detailSpread
			// 
			this.detailSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.detailSpread.Location = new Point(784, 128);
			this.detailSpread.Name = "detailSpread";
			this.detailSpread.Sheets.AddRange(new SheetView[] { this.detailSpread_Sheet });
			this.detailSpread.Size = new Size(220, 500);
			this.detailSpread.TabIndex = 5;
			// 
			// ScheduleForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1016, 640);
			this.Controls.Add(this.detailSpread);
			this.Controls.Add(this.scheduleSpread);
			this.Controls.Add(this.nextButtonS);
			this.Controls.Add(this.date);
			this.Controls.Add(this.backButtonS);
			this.Controls.Add(this.defaultMenu);
			this.Name = "ScheduleForm";
			this.Text = "週間予定";
			this.ResumeLayout(false);
		}
	}
}
