/*
 * A sales report form with one main grid and two grids that count visits by time-zone range and by
 * age range. On construction it sets up the grids, loads the range DAO and the employee list, and
 * runs a first analysis. Analyze reads the period and report type from reportKindControl and the
 * staff filter from employeeComboBox, then queries analyzeDao and fills all three grids between
 * BeginInitialize and EndInitialize. The range-setting buttons refresh only the grid for the kind
 * they edit. The show-items checkboxes change only which row blocks of the main grid are visible.
 */
namespace Cloud.SalonFactory.Main.Analyzes {
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Cloud.SalonFactory.Common.Types;

    using Emp = Cloud.SalonFactory.Client.Data.DTO.Employee;
    using EmpDao = Cloud.SalonFactory.Client.Data.DAO.EmployeeDao;

    using AnlzRange = Cloud.SalonFactory.Client.Data.DTO.AnalyzeRange;
    using AnlzRangeDao = Cloud.SalonFactory.Client.Data.DAO.AnalyzeRangeDao;
    using AnlzDao = Cloud.SalonFactory.Client.Data.DAO.AnalyzeDao;
    using AnlzDto = Cloud.SalonFactory.Client.Data.DTO.SlipReportAnalyze;

    using FpSpr = FarPoint.Win.Spread.FpSpread;
    using FpSprSV = FarPoint.Win.Spread.SheetView;

    public partial class SlipReportForm : SalonFactoryFormBase {
        /// <summary>
        /// Analyze and ShowRangeSettingForm use this one DAO for every query.
        /// </summary>
        private AnlzDao analyzeDao = AnlzDao.Create();

        public SlipReportForm() {
            InitializeComponent();

            this.Initialize();
        }

        private void Initialize() {
            this.SuspendLayout();

            this.InitializeForm(this.Text);
            InitializeSpread(this.mainSpread.Spread);
            InitializeSpread(this.timeZoneSpread.Spread);
            InitializeSpread(this.ageSpread.Spread);

            this.analyzeRangeDao = AnlzRangeDao.Create();
            // When creating the range DAO fails, setup stops here. The grids are already
            // initialized, but the combo box is left unbound and no first analysis runs.
            if (this.analyzeRangeDao == null || this.CheckInitializeError(this.analyzeRangeDao)) {
                return;
            }

            // An entry labelled すべて with an empty EmployeeCode goes first, ahead of the active
            // employees. Its code is passed on as the staff filter whenever it is selected.
            IList<Emp> empList = new List<Emp>();
            Emp allEmp = new Emp();
            allEmp.EmployeeCode = "";
            allEmp.Name.Surname = "すべて";
            empList.Insert(0, allEmp);
            EmpDao empDao = EmpDao.Create();
            foreach (Emp emp in empDao.GetActiveEmployeeList()) {
                empList.Add(emp.Clone());
            }
            // This check comes after the loop, so a failed employee query still stops setup before
            // the combo box is bound.
            if (this.CheckInitializeError(empDao)) {
                return;
            }

            this.employeeComboBox.ValueMember = "EmployeeCode";
            this.employeeComboBox.DisplayMember = "Name";
            this.employeeComboBox.DataSource = empList;

            this.csvButton.IsAvailable = Client.Sys.ResourceManager.Option.IsExportAvailable();

            // SetAll and the first Analyze run before the handler below is attached, so any
            // CheckedChanged they raise never reaches reportShowItemsControl_CheckedChanged.
            this.reportShowItemsControl.SetAll(true);

            this.Analyze();
            this.reportShowItemsControl.CheckedChanged += new System.EventHandler(this.reportShowItemsControl_CheckedChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Every query uses the currently selected employee code. The report list is built in a
        /// fixed order: the chosen period, then the month-to-date period for Daily reports only,
        /// then a comparison period for every type except Arbitrariness. Daily therefore gets three
        /// entries, Arbitrariness gets one, and the other types get two.
        /// </summary>
        private void Analyze() {

            this.mainSpread.Designate();
            this.timeZoneSpread.Designate();
            this.ageSpread.Designate();

            // Row blocks follow the show-items checkboxes, and column blocks follow the report
            // type.
            this.mainSpread.SetRowBlockVisible(
                this.reportShowItemsControl.ShowCustomerCount, 
                this.reportShowItemsControl.ShowCustomerPrice, 
                this.reportShowItemsControl.ShowReserveCount, 
                this.reportShowItemsControl.ShowBussinesDays);

            this.mainSpread.SetColumnBlockVisible(this.reportKindControl.GetSlipReportType());

            BeginInitialize();
            try {
                DateRange dr = new DateRange();
                dr.Date1 = this.reportKindControl.GetStartDate();
                dr.Date2 = this.reportKindControl.GetEndDate();
                dr.RangeKind = this.reportKindControl.GetRangeKind();
                // The label shows the period as DateRange formats it with the "yyyyMMdd" pattern.
                this.rangeLabel.Text = dr.ToString("yyyyMMdd");

                IList<AnlzDto> dtoList = new List<AnlzDto>();
                dtoList.Add(this.analyzeDao.GetSlipReportAnalyze(dr, this.employeeComboBox.SelectedValue));
                // This range runs from the first of the start date's month to the start date
                // itself. For example, a start date of the 15th gives the 1st through the 15th,
                // with kind Between.
                if (this.reportKindControl.GetSlipReportType() == Analyzes.Controls.SlipReportType.Daily) {
                    dtoList.Add(this.analyzeDao.GetSlipReportAnalyze(
                        new DateRange(new System.DateTime(dr.Date1.Year, dr.Date1.Month, 1), dr.Date1, DRangeKind.Between), 
                        this.employeeComboBox.SelectedValue));
                }
                // Both ends of the period are shifted by GetCompareDate with offset -1, and the
                // original range kind is kept.
                if (this.reportKindControl.GetSlipReportType() != Analyzes.Controls.SlipReportType.Arbitrariness) {
                    dtoList.Add(this.analyzeDao.GetSlipReportAnalyze(
                        new DateRange(
                            this.reportKindControl.AnalyzeSetting.GetCompareDate(dr.Date1, -1), 
                            this.reportKindControl.AnalyzeSetting.GetCompareDate(dr.Date2, -1), 
                            dr.RangeKind), 
                        this.employeeComboBox.SelectedValue));
                }

                // Each grid gets only the ranges that GetAnalyzeRangeList returns for its own
                // kind.
                IDictionary<AnlzRange, int> timeMap 
                    = this.analyzeDao.GetTimeZoneRangeAnalyze(dr, this.analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Time, false), this.employeeComboBox.SelectedValue);

                IDictionary<AnlzRange, IDictionary<string, int>> ageMap 
                    = this.analyzeDao.GetAgeRangeAnalyze(dr, this.analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Age, false), (string)this.employeeComboBox.SelectedValue);

                this.mainSpread.SetSlipReport(dtoList);
                this.timeZoneSpread.SetList(timeMap);
                this.ageSpread.SetList(ageMap);
            } finally {
                this.EndInitialize();
            }
        }


        /// <summary>
        /// Opens the range editor for one kind and, unless it is cancelled, requeries only that
        /// kind's grid. The period is read again from reportKindControl's current values, which may
        /// differ from the ones used by the last Analyze.
        /// </summary>
        private void ShowRangeSettingForm(AnalyzeRangeKind kind) {
            BeginInitialize();
            try {
                AnalyzeRangeSettingForm dialog = new AnalyzeRangeSettingForm(kind);
                dialog.ShowDialog();

                // Returning inside the try still runs EndInitialize in the finally block.
                if (dialog.Result == DetailResult.Cancel) {
                    return;
                }

                DateRange dr = new DateRange();
                dr.Date1 = this.reportKindControl.GetStartDate();
                dr.Date2 = this.reportKindControl.GetEndDate();
                dr.RangeKind = this.reportKindControl.GetRangeKind();

                // Every kind that is not Time is handled as Age here.
                if (kind.IsSameKind(AnalyzeRangeKind.Time)) {
                    IDictionary<AnlzRange, int> timeMap 
                        = this.analyzeDao.GetTimeZoneRangeAnalyze(dr, this.analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Time, false), this.employeeComboBox.SelectedValue);
                    this.timeZoneSpread.SetList(timeMap);
                } else {
                    IDictionary<AnlzRange, IDictionary<string, int>> ageMap 
                        = this.analyzeDao.GetAgeRangeAnalyze(dr, this.analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Age, false), (string)this.employeeComboBox.SelectedValue);
                    this.ageSpread.SetList(ageMap);
                }
            } finally {
                this.EndInitialize();
            }
        }

        private void defaultMenu_MenuClick(object sender, Client.ComponentModel.MenuClickEventArgs e) {
            // Only the "CL" menu id is handled; it closes the form. All other ids are ignored.
            if (e.Id == "CL") {
                this.Close();
            }
        }

        private void executeButton_Click(object sender, System.EventArgs e) {
            this.Analyze();
        }

        private void csvButton_Click(object sender, System.EventArgs e) {
            BeginInitialize();
            try {
                // The export reads the main grid as it stands, so it carries whatever the last
                // analysis put there.
                Cloud.SalonFactory.Main.Exports.ExportForm csvForm = new Cloud.SalonFactory.Main.Exports.ExportForm(new SlipReportExport(this.mainSpread.Spread));
                if (csvForm.IsInitializeError()) {
                    return;
                }
                csvForm.ShowDialog();
                // Export availability is checked again after the dialog closes.
                this.csvButton.IsAvailable = Client.Sys.ResourceManager.Option.IsExportAvailable();
            } finally {
                this.EndInitialize();
            }
        }

        private void timeZoneSettingButton_Click(object sender, System.EventArgs e) {
            this.ShowRangeSettingForm(AnalyzeRangeKind.Time);
        }

        private void ageSettingButton_Click(object sender, System.EventArgs e) {
            this.ShowRangeSettingForm(AnalyzeRangeKind.Age);
        }

        /// <summary>
        /// Only visibility changes here. No new query runs until Analyze is called.
        /// </summary>
        private void reportShowItemsControl_CheckedChanged(object sender, System.EventArgs e) {
            this.mainSpread.SetRowBlockVisible(
                this.reportShowItemsControl.ShowCustomerCount, 
                this.reportShowItemsControl.ShowCustomerPrice,
                this.reportShowItemsControl.ShowReserveCount,
                this.reportShowItemsControl.ShowBussinesDays);
        }
    }
}
