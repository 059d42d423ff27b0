/*
 * Shows one day's reservations as a timeline with one row per employee. The constructor builds the
 * controls, adds a Close menu item and sets the date to today. A date change or an "SH" menu click
 * runs Search, which sizes the time scale from the shop's business hours for that weekday and
 * loads the reservations for that date. Only employees whose DesignateKind passes IsDesignate get
 * a row, and SetTimeScaleControl drops reservations for anyone else.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Locale;
using Cloud.SalonFactory.Common.Types;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Reserves
{
    public class ReserveScheduleListForm : SalonFactoryFormBase
    {
        private System.ComponentModel.IContainer components;
        private DefaultMenu defaultMenu1;
        private Date dateControl;
        private TimeScale timeScale;

        public ReserveScheduleListForm()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            SuspendLayout();

            InitializeForm();

            defaultMenu1.AddItem(DefaultMenu.MenuType.Close);

            dateControl.SetValue(DateTime.Today);

            ResumeLayout(false);
            PerformLayout();
        }

        private void defaultMenu1_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e)
        {
            // Menu ids other than "SH" and "CL" do nothing.
            if (e.Id == "SH")
            {
                Search();
            }
            else if (e.Id == "CL")
            {
                this.Close();
            }
        }

        private void dateControl_ValueChanged(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            DateTime date = dateControl.GetValue();
            ShopTimeDao shopTimeDao = ShopTimeDao.Create();

            // The weekday name from DayOfWeek.ToString(), such as "Monday", selects the shop
            // hours, and BusinessReserveKind.Business asks for business hours.
            Time startTime = shopTimeDao.GetShopFirstTime(new WeekKind(date.DayOfWeek.ToString()), BusinessReserveKind.Business);
            Time endTime = shopTimeDao.GetShopLastTime(new WeekKind(date.DayOfWeek.ToString()), BusinessReserveKind.Business);
            startTime.AddHour(-1);
            endTime.AddHour(3);
            timeScale.StartHour = startTime.Hour;
            timeScale.StartMinute = startTime.Minute;
            timeScale.EndHour = endTime.Hour;
            timeScale.EndMinute = endTime.Minute;

            ReserveDao reserveDao = ReserveDao.Create();
            IList<Reserve> list = reserveDao.GetDateReserveList(date);

            SetTimeScaleControl(list);
        }

        private void SetTimeScaleControl(IList<Reserve> reserveList)
        {
            EmployeeDao employeeDao = EmployeeDao.Create();
            IList<Employee> employeeList = employeeDao.GetEmployeeList();

            // Maps each employee code to its row index, in the order rows are added. For example,
            // designated employees A and B get rows 0 and 1. Add throws if two designated
            // employees share a code.
            Dictionary<string, int> employeeCodeList = new Dictionary<string, int>();

            int i = 0;
            // The scale is cleared first so a repeated search does not pile new items onto the
            // last result.
            timeScale.ClearItem();
            foreach (Employee employee in employeeList)
            {
                if (employee.DesignateKind.IsDesignate()) {
                    timeScale.AddRowHeader(employee.Name.ToString());
                    employeeCodeList.Add(employee.EmployeeCode, i);
                    i += 1;
                }
            }

            string title;
            foreach (Reserve reserve in reserveList)
            {
                // Reservations for employees without a row are skipped, so the index lookup below
                // cannot miss.
                if (employeeCodeList.ContainsKey(reserve.EmployeeCode))
                {
                    title = reserve.Customer.Name.ToString();
                    // Each reservation spans its start and end hour and minute in its employee's
                    // row and is labelled with the customer's name.
                    timeScale.AddItem(reserve.EmployeeCode
                            , reserve.StartTime.Hour, reserve.StartTime.Minute, reserve.EndTime.Hour, reserve.EndTime.Minute
                            , employeeCodeList[reserve.EmployeeCode]
                            , title);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires MenuClick and ValueChanged here, which is how both events reach Search.
        /// </summary>
        private void InitializeComponent()
        {
            this.defaultMenu1 = new DefaultMenu();
            this.dateControl = new Date();
            this.timeScale = new TimeScale();
            ((System.ComponentModel.ISupportInitialize)(this.timeScale)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.Dock = DockStyle.Top;
            this.defaultMenu1.Location = new Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new Size(656, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // dateControl
            // 
            this.dateControl.Location = new Point(12, 117);
            this.dateControl.Name = "dateControl";
            this.dateControl.Size = new Size(218, 20);
            this.dateControl.TabIndex = 1;
            this.dateControl.ValueChanged += new EventHandler(this.dateControl_ValueChanged);
            // 
            // timeScale
            // 
            this.timeScale.Location = new Point(12, 153);
            this.timeScale.Name = "timeScale";
            this.timeScale.RowHeaderWidths = new int[] { 100 };
            this.timeScale.Size = new Size(619, 450);
            this.timeScale.TabIndex = 3;
            this.timeScale.TabStop = false;
            // 
            // ReserveScheduleListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(656, 646);
            this.Controls.Add(this.defaultMenu1);
            this.Controls.Add(this.timeScale);
            this.Controls.Add(this.dateControl);
            this.Name = "ReserveScheduleListForm";
            this.Text = "ReserveScheduleListForm";
            ((System.ComponentModel.ISupportInitialize)(this.timeScale)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
