/*
 * Form for editing one employee's weekly work and reserve times. The table holds two rows per week
 * kind: work on even rows and reserve on odd ones. Rows 0 and 1 are the base, and each later row
 * either follows the base or has its own times. The first time change enables the menu item; on
 * update, the rows to save become delete markers and new time records, sent to the DAO in one
 * call.
 */
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Employees 
{
	public class WorkTimeForm : SalonFactoryDetailFormBase 
	{
        Employee employee;
        /// <summary>
        /// The same DAO fills the table at start and saves the changes.
        /// </summary>
        WorkTimeDao workTimeDao = WorkTimeDao.Create();

		public WorkTimeForm(Employee employee)
		{
            this.employee = employee;
		    InitializeComponent();
            Initialize();
		}

        private void Initialize()
        {
            this.SuspendLayout();                       

            InitializeForm();

            defaultMenu.AddItem(DefaultMenu.MenuType.SEPA_CREATE);
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.SEPA_CREATE, false);

            // The base time is set before the rows and times are loaded from the DAO into the
            // table.
            weekTimeTable.SetShopStartBaseTime();
            weekTimeTable.SetWorkTimeTableRows(workTimeDao,employee);
            weekTimeTable.SetTimeValue();
            
            // The handler is subscribed only after the table is filled, so loading cannot run it
            // and mark the form as changed.
            weekTimeTable.TimeChanging += new TimeEventHandler(control_ValueChanged);            
            
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void control_ValueChanged(object sender, EventArgs e)
        {
            // Only the first change acts; later changes return here until a successful update
            // clears valueChanged.
            if (valueChanged)
            {
                return;
            }
            valueChanged = true;
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.SEPA_CREATE, true);
        }

		/// <summary>
		/// 上部メニューのクリックハンドラを処理します。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            if (e.Id == "UP")
            {
                UpdateWorkTime();
            }
            else if (e.Id == "CL")
            {
                this.Close();
            }
        }

        
        private void UpdateWorkTime()
        {
            IList<int> cr = weekTimeTable.ChangedRowList;
            bool[] followBase = weekTimeTable.FollowBase;

            string employeeCode = employee.EmployeeCode;

            List<WorkTime> wtUpdateList = new List<WorkTime>();
            List<WorkTime> wtDeleteList = new List<WorkTime>();

            for (int i = 0; i < weekTimeTable.RowCount; i++)
            {
                // Example: row 5 is a reserve row for WeekKind "2" and reads its follow flag from
                // followBase[3].
                bool isBaseRow = (i == 0) || (i == 1);
                WorkReserveKind kind = (i % 2 != 1) ? WorkReserveKind.Work : WorkReserveKind.Reserve;
                WeekKind weekKind = new WeekKind("" + (i / 2));
                IList<WorkTime> wtList = workTimeDao.GetSubList(employee, weekKind, kind);

                // Base rows are processed only if they changed. Other rows are processed if they
                // changed, have no saved records, or follow the base.
                if (isBaseRow == true)
                {
                    if (!cr.Contains(i))
                    {
                        continue;
                    }
                }
                else
                {
                    if (!cr.Contains(i))
                    {
                        if (wtList != null && !followBase[i - 2])
                        {
                            continue;
                        }
                    }
                }
                WorkTime workTime = null;
                // A delete marker holds only the employee, the week kind and the work/reserve
                // kind. One is queued for a changed base row, or for a non-base row that has saved
                // records.
                if (isBaseRow == true && cr.Contains(i) || isBaseRow == false && wtList != null )
                {
                    workTime = new WorkTime();
                    workTime.EmployeeCode = employeeCode;
                    workTime.WeekKind = weekKind;
                    workTime.WRKind = kind;
                    wtDeleteList.Add(workTime);
                }

                // New records come from the table only for base rows and rows not following the
                // base, so a following row loses its own records and gets none. Example: unchanged
                // row 4 with saved records and followBase[2] true gets only a delete marker.
                if (isBaseRow == true || followBase[i - 2] == false)
                {
                    IList<TimeRange> timeRanges = weekTimeTable.GetTimeRanges(i);
                    foreach (TimeRange timeRange in timeRanges)
                    {
                        workTime = new WorkTime();
                        workTime.EmployeeCode = employeeCode;
                        workTime.WeekKind = weekKind;
                        workTime.WRKind = kind;
                        workTime.StartTime = timeRange.StartTime;
                        workTime.EndTime = timeRange.EndTime;
                        wtUpdateList.Add(workTime);
                    }
                }
            }
            BeginCommunication();
            try
            {
                workTimeDao.Update(wtUpdateList, wtDeleteList);
                // On error this returns at once, leaving the menu enabled and valueChanged set so
                // the update can be tried again; the finally block still ends communication.
                if (UpdateError(workTimeDao)) return;
                workTimeDao.Initialize();
                // After success the item is disabled again until the next change.
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.SEPA_CREATE, false);
                valueChanged = false;
            }
            finally
            {
                EndCommunication();
            }
        }
		
		/// <summary>
		/// 使用しているすべてのリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true。アンマネージ リソースだけが破棄される場合は false。</param>
		protected override void Dispose( bool disposing )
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

		/// <summary>
		/// @~english This method is required for Windows Form Designer support.
		///					Do not change the contents of this method with the code editor.
		/// @~japanese Windows フォーム デザイナをサポートするために必要です。
		///					このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTimeForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.weekTimeTable = new Cloud.SalonFactory.Client.Controls.WeekTimeTable();
            ((System.ComponentModel.ISupportInitialize)(this.weekTimeTable)).BeginInit();

            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(779, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // weekTimeTable
            // 
            this.weekTimeTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.weekTimeTable.ChangedRowList = ((System.Collections.Generic.IList<System.Int32>)(resources.GetObject("weekTimeTable.ChangedRowList")));
            this.weekTimeTable.EndHour = 21;
            this.weekTimeTable.HeaderColor = System.Drawing.Color.OliveDrab;
            this.weekTimeTable.Location = new System.Drawing.Point(35, 112);
            this.weekTimeTable.Name = "weekTimeTable";
            this.weekTimeTable.RowHeaderWidths = new int[] {
            100};
            this.weekTimeTable.Size = new System.Drawing.Size(692, 525);
            this.weekTimeTable.StartHour = 8;
            this.weekTimeTable.TabIndex = 4;
            this.weekTimeTable.TabStop = false;

            //
			// WorkTimeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 687);
			this.Controls.Add(this.weekTimeTable);
			this.Controls.Add(this.defaultMenu);
			this.Name = "WorkTimeForm";
			this.Text = "ShopTimeForm";
            ((System.ComponentModel.ISupportInitialize)(this.weekTimeTable)).EndInit();
            this.ResumeLayout(false);
		}
        private System.ComponentModel.IContainer components;
        private DefaultMenu defaultMenu;
        private WeekTimeTable weekTimeTable;
	}
}
