/*
 * Serves as a launch pad for the analysis dialogs: plain buttons open each analysis form modally,
 * while two rows of period buttons open the menu or staff detail analysis. Those period handlers
 * share one path. They look up the code typed in menuKeyTextBox or employeeCodeTextBox through a
 * DAO, stop with a tooltip if nothing is found, then pair a YMWDTKind with a range and open the
 * detail form. Week buttons read yearWeekRangeControl1. Year, month, day and term buttons read
 * dateYMDRangeControl21. Every dialog is shown with ShowDialog, so this form waits until it
 * closes.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Analyzes.Controls;

namespace Cloud.SalonFactory.Main.Analyzes
{
    public partial class TEST_FORM : SalonFactoryFormBase
    {
        /// <summary>
        /// Tooltip text shown beside menuKeyTextBox when the menu lookup yields null; shared by all
        /// five menu period handlers.
        /// </summary>
        private string menuKeyMsg = "メニューが存在しないでぷ";
        /// <summary>
        /// Tooltip text shown beside employeeCodeTextBox when the employee lookup yields null;
        /// shared by all five staff period handlers.
        /// </summary>
        private string employeeCodeMsg = "スタッフが存在しないでぷ";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TEST_FORM()
        {
            // Must run first, because it creates dateYMDRangeControl21; calling SetToday before it
            // would dereference a null field.
            InitializeComponent();
            // Seeds the date range control so the year, month, day and term buttons have a range
            // on first click; yearWeekRangeControl1 receives no such call here.
            this.dateYMDRangeControl21.SetToday();
        }

        /// <summary>
        /// 売上報告
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the report form closes, so only one dialog from this form is
            // open at a time.
            var frm = new SlipReportForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// クロス売上集計
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var frm = new CrossAnalyzeForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// 分析設定
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            var frm = new AnalyzeSettingForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Fetches the time-kind analysis ranges from AnalyzeRangeDao and loads them into
        /// analyzeRangeList1, setting the list's kind to the same AnalyzeRangeKind.Time used for
        /// the query.
        /// </summary>
        private void buttonS1_Click(object sender, EventArgs e)
        {
            AnalyzeRangeDao dao = AnalyzeRangeDao.Create();

            var list = dao.GetAnalyzeRangeList(AnalyzeRangeKind.Time, false);

            analyzeRangeList1.AnalyzeRangeKind = AnalyzeRangeKind.Time;
            analyzeRangeList1.SetList(list);
            
        }

        /// <summary>
        /// 来客分析
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            var frm = new CustomerAnalyzeForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// メニュー売上分析
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            var frm = new MenuAnalyzeForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// The `as` cast yields null both when no record matches the text and when the returned DTO
        /// is not a Menu. Either case shows the tooltip and returns without opening a form.
        /// </summary>
        private void buttonSW_Click(object sender, EventArgs e)
        {
            // メニュー
            var menuDao = MenuDao.Create();
            var menu = menuDao.GetDto(menuKeyTextBox.Text) as Client.Data.DTO.Menu;

            if (menu == null)
            {
                ShowInputErrorToolTip(menuKeyMsg, menuKeyTextBox);
                return;
            }
            // Week is the only menu kind that takes its range from yearWeekRangeControl1; the
            // other four menu buttons read dateYMDRangeControl21.
            var kind = YMWDTKind.Week;
            // 日付
            var range = yearWeekRangeControl1.GetYearWeekRange();

            var frm = new MenuDetailAnalyzeForm(menu, kind, range);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same lookup and early return as the week handler, but with YMWDTKind.Year and the date
        /// range control.
        /// </summary>
        private void buttonSY_Click(object sender, EventArgs e)
        {
            // メニュー
            var menuDao = MenuDao.Create();
            var menu = menuDao.GetDto(menuKeyTextBox.Text) as Client.Data.DTO.Menu;

            if (menu == null)
            {
                ShowInputErrorToolTip(menuKeyMsg, menuKeyTextBox);
                return;
            }
            var kind = YMWDTKind.Year;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new MenuDetailAnalyzeForm(menu, kind, range);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the year handler, with YMWDTKind.Month.
        /// </summary>
        private void buttonSM_Click(object sender, EventArgs e)
        {
            // メニュー
            var menuDao = MenuDao.Create();
            var menu = menuDao.GetDto(menuKeyTextBox.Text) as Client.Data.DTO.Menu;

            if (menu == null)
            {
                ShowInputErrorToolTip(menuKeyMsg, menuKeyTextBox);
                return;
            }
            var kind = YMWDTKind.Month;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new MenuDetailAnalyzeForm(menu, kind, range);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the year handler, with YMWDTKind.Day.
        /// </summary>
        private void buttonSD_Click(object sender, EventArgs e)
        {
            // メニュー
            var menuDao = MenuDao.Create();
            var menu = menuDao.GetDto(menuKeyTextBox.Text) as Client.Data.DTO.Menu;

            if (menu == null)
            {
                ShowInputErrorToolTip(menuKeyMsg, menuKeyTextBox);
                return;
            }
            var kind = YMWDTKind.Day;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new MenuDetailAnalyzeForm(menu, kind, range);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the year handler, with YMWDTKind.Term; the range is still the one set in
        /// dateYMDRangeControl21.
        /// </summary>
        private void buttonST_Click(object sender, EventArgs e)
        {
            // メニュー
            var menuDao = MenuDao.Create();
            var menu = menuDao.GetDto(menuKeyTextBox.Text) as Client.Data.DTO.Menu;

            if (menu == null)
            {
                ShowInputErrorToolTip(menuKeyMsg, menuKeyTextBox);
                return;
            }
            var kind = YMWDTKind.Term;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new MenuDetailAnalyzeForm(menu, kind, range);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the menu combination ranking dialog, which takes no input from this form.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            var frm = new MenuMarketBasketForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the staff sales analysis dialog, which takes no input from this form.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            var frm = new EmployeeAnalyzeForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Mirrors the menu week handler but resolves employeeCodeTextBox through EmployeeDao. A
        /// null result, from either a missing record or a non-Employee DTO, shows the staff tooltip
        /// and returns early.
        /// </summary>
        private void buttonSW2_Click(object sender, EventArgs e)
        {
            // 従業員
            var employeeDao = EmployeeDao.Create();
            var employee = employeeDao.GetDto(employeeCodeTextBox.Text)
                as Client.Data.DTO.Employee;

            if (employee == null)
            {
                ShowInputErrorToolTip(employeeCodeMsg, employeeCodeTextBox);
                return;
            }
            // The staff week button, like the menu one, reads yearWeekRangeControl1 instead of the
            // date range control.
            var kind = YMWDTKind.Week;
            // 日付
            var range = yearWeekRangeControl1.GetYearWeekRange();

            // All five staff handlers pass the same two trailing arguments,
            // MenuCollectionKind.MenuCollectionKinds and MenuKind.ServiceMenuKinds; only the kind
            // and the range differ between them.
            var frm = new EmployeeDetailAnalyzeForm(employee, kind, range
                , MenuCollectionKind.MenuCollectionKinds, MenuKind.ServiceMenuKinds);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same employee lookup and early return as the week handler, with YMWDTKind.Year and
        /// dateYMDRangeControl21.
        /// </summary>
        private void buttonSY2_Click(object sender, EventArgs e)
        {
            // 従業員
            var employeeDao = EmployeeDao.Create();
            var employee = employeeDao.GetDto(employeeCodeTextBox.Text)
                as Client.Data.DTO.Employee;

            if (employee == null)
            {
                ShowInputErrorToolTip(employeeCodeMsg, employeeCodeTextBox);
                return;
            }
            var kind = YMWDTKind.Year;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new EmployeeDetailAnalyzeForm(employee, kind, range
                , MenuCollectionKind.MenuCollectionKinds, MenuKind.ServiceMenuKinds);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the staff year handler, with YMWDTKind.Month.
        /// </summary>
        private void buttonSM2_Click(object sender, EventArgs e)
        {
            // 従業員
            var employeeDao = EmployeeDao.Create();
            var employee = employeeDao.GetDto(employeeCodeTextBox.Text)
                as Client.Data.DTO.Employee;

            if (employee == null)
            {
                ShowInputErrorToolTip(employeeCodeMsg, employeeCodeTextBox);
                return;
            }
            var kind = YMWDTKind.Month;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new EmployeeDetailAnalyzeForm(employee, kind, range
                , MenuCollectionKind.MenuCollectionKinds, MenuKind.ServiceMenuKinds);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the staff year handler, with YMWDTKind.Day.
        /// </summary>
        private void buttonSD2_Click(object sender, EventArgs e)
        {
            // 従業員
            var employeeDao = EmployeeDao.Create();
            var employee = employeeDao.GetDto(employeeCodeTextBox.Text)
                as Client.Data.DTO.Employee;

            if (employee == null)
            {
                ShowInputErrorToolTip(employeeCodeMsg, employeeCodeTextBox);
                return;
            }
            var kind = YMWDTKind.Day;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new EmployeeDetailAnalyzeForm(employee, kind, range
                , MenuCollectionKind.MenuCollectionKinds, MenuKind.ServiceMenuKinds);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the staff year handler, with YMWDTKind.Term.
        /// </summary>
        private void buttonST2_Click(object sender, EventArgs e)
        {
            // 従業員
            var employeeDao = EmployeeDao.Create();
            var employee = employeeDao.GetDto(employeeCodeTextBox.Text) 
                as Client.Data.DTO.Employee;

            if (employee == null)
            {
                ShowInputErrorToolTip(employeeCodeMsg, employeeCodeTextBox);
                return;
            }
            var kind = YMWDTKind.Term;
            // 日付
            var range = dateYMDRangeControl21.GetMultiDateRange();

            var frm = new EmployeeDetailAnalyzeForm(employee, kind, range
                , MenuCollectionKind.MenuCollectionKinds, MenuKind.ServiceMenuKinds);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the weak point analysis dialog modally; no values from this form are passed to it.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            var form = new WeakPointAnalyzeForm();
            form.ShowDialog();
        }
    }
}
