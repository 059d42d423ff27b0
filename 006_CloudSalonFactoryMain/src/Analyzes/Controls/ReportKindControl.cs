/*
 * Lets the user pick a report period kind (daily, weekly, monthly, yearly or arbitrary range) with
 * radio buttons, and turns the matching input into a start date, an end date and a range kind. All
 * five radio buttons share one CheckedChanged handler that shows only the input for the checked
 * kind. The constructor stacks those inputs at one spot so they swap in place. Each getter tests
 * the buttons in the same order (weekly, monthly, year, range) and falls back to daily. The yearly
 * period depends on the year start month in analyzeSetting, taken from a Clone of the DAO cache,
 * or a new default AnalyzeSetting when the cache is null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Client.Controls;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    /// <summary>
    /// レポート種別画面
    /// </summary>
    public partial class ReportKindControl : UserControl {
        #region 変数<br><br>

        private AnalyzeSetting analyzeSetting;      //抽出条件設定

        #endregion

        #region プロパティ<br><br>

        /// <summary>
        /// 抽出条件設定
        /// </summary>
        public AnalyzeSetting AnalyzeSetting {
            get { return this.analyzeSetting; }
            set { this.analyzeSetting = value; }
        }

        #endregion

        #region コンストラクタ<br><br>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportKindControl() {
            AnalyzeSettingDao dao = AnalyzeSettingDao.Create();
            this.analyzeSetting = dao.Cache == null ? new AnalyzeSetting() : dao.Cache.Clone();

            this.InitializeComponent();

            //画面制御
            Point point = new Point(52, 23);
            // Every input gets the same location, replacing the separate positions set in the
            // designer, so whichever input the handler makes visible appears in the same place.
            this.date.Location = point;
            this.yearMonth.Location = point;
            this.year.Location = point;
            this.dateRange.Location = point;
            this.yearWeek.Location = point;

            //初期化
            this.SetReportType(SlipReportType.Daily);
            // Each input is seeded with today, so switching kinds starts from the current date.
            this.date.SetValue(DateTime.Today);
            this.yearMonth.SetToday();
            this.year.Value = DateTime.Today.Year;
            this.dateRange.SetDate(DateTime.Today);
            // Overrides the SelectedDRangeKind set in the designer, so the range input starts as a
            // single-day selection.
            this.dateRange.SetRangeKind(DRangeKind.Only);
            this.yearWeek.SetYearWeek(DateTime.Today);
        }
        #endregion

        /// <summary>
        /// 選択したレポート種別取得
        /// </summary>
        /// <returns></returns>
        public SlipReportType GetSlipReportType() {
            if (this.weeklyRadio.Checked) {
                return SlipReportType.Weekly;
            }
            else if (this.monthlyRadio.Checked) {
                return SlipReportType.Monthly;
            }
            else if (this.yearRadio.Checked) {
                return SlipReportType.Year;
            }
            else if (this.rangeRadio.Checked) {
                return SlipReportType.Arbitrariness;
            }

            // Daily is also the result when no radio button is checked.
            return SlipReportType.Daily;
        }

        /// <summary>
        /// レポート種別設定
        /// </summary>
        public void SetReportType(SlipReportType type) {
            // Checking a button raises dailyRadio_CheckedChanged, which updates which input is
            // visible. A type not listed here leaves the current selection unchanged.
            switch (type) {
                case SlipReportType.Daily:
                    this.dailyRadio.Checked = true;
                    break;
                case SlipReportType.Weekly:
                    this.weeklyRadio.Checked = true;
                    break;
                case SlipReportType.Monthly:
                    this.monthlyRadio.Checked = true;
                    break;
                case SlipReportType.Year:
                    this.yearRadio.Checked = true;
                    break;
                case SlipReportType.Arbitrariness:
                    this.rangeRadio.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 開始日
        /// </summary>
        public DateTime GetStartDate() {
            if (this.weeklyRadio.Checked) {   //週間
                return this.yearWeek.GetValue().StartDate;
            }
            else if (this.monthlyRadio.Checked) { //月間
                return new DateTime(this.yearMonth.YearValue, this.yearMonth.MonthValue, 1);
            }
            else if (this.yearRadio.Checked) {   //年間
                // Example: year 2023 with YearStartMonth 4 gives 2023-04-01. YearStartMonth must
                // be 1 to 12, or the DateTime constructor throws.
                return new DateTime((int)this.year.Value, this.analyzeSetting.YearStartMonth, 1);
            }
            else if (this.rangeRadio.Checked) {  //任意期間
                return this.dateRange.Date1;
            }

            return this.date.GetValue();
        }

        /// <summary>
        /// 終了日
        /// </summary>
        public DateTime GetEndDate() {
            if (this.weeklyRadio.Checked) {   //週間
                return this.yearWeek.GetValue().EndDate;
            }
            else if (this.monthlyRadio.Checked) { //月間
                // DaysInMonth gives the last day, e.g. February 2024 gives 29, so the end is
                // 2024-02-29.
                return new DateTime(this.yearMonth.YearValue, this.yearMonth.MonthValue, DateTime.DaysInMonth(this.yearMonth.YearValue, this.yearMonth.MonthValue));
            }
            else if (this.yearRadio.Checked) {   //年間
                // Takes the start of the next period and steps back one day. Example: 2023 with
                // month 4 gives 2024-04-01 - 1 day = 2024-03-31.
                return new DateTime((int)this.year.Value + 1, this.analyzeSetting.YearStartMonth, 1).AddDays(-1);
            }
            else if (this.rangeRadio.Checked) {  //任意期間
                return this.dateRange.Date2;
            }

            // A daily report has no end date, so the NULL_DATE value is returned. GetRangeKind
            // reports Only in this case.
            return SalonFactoryCommon.NULL_DATE;
        }

        /// <summary>
        /// 範囲フラグ
        /// </summary>
        /// <returns></returns>
        public DRangeKind GetRangeKind() {
            if (this.weeklyRadio.Checked || monthlyRadio.Checked || yearRadio.Checked) {   //週間、月間、年間
                return DRangeKind.Between;
            }
            else if (this.rangeRadio.Checked) {  //任意期間
                // Only Kind is taken from the range control's current selection, so the result
                // follows the user's choice in dateRange.
                DRangeKind range = DRangeKind.None;
                range.Kind = this.dateRange.GetDateRange().RangeKind.Kind;
                return range;
            }

            return DRangeKind.Only;
        }

        /// <summary>
        /// レポート種別名取得
        /// </summary>
        /// <returns></returns>
        public string GetReportTypeName() {
            // The name is the radio button's Text, so changing a label also changes the returned
            // name.
            if (this.weeklyRadio.Checked) {
                return this.weeklyRadio.Text;
            }
            else if (this.monthlyRadio.Checked) { //月間
                return this.monthlyRadio.Text;
            }
            else if (this.yearRadio.Checked) {   //年間
                return this.yearRadio.Text;
            }
            else if (this.rangeRadio.Checked) {  //任意期間
                return this.rangeRadio.Text;
            }
            return dailyRadio.Text;
        }

        // イベント

        private void dailyRadio_CheckedChanged(object sender, EventArgs e) {
            // All five radio buttons use this handler. It runs when a button is checked and when
            // it is unchecked, and each call sets all five inputs from scratch, so only the
            // checked kind's input stays visible.
            this.date.Visible = this.dailyRadio.Checked;
            this.yearMonth.Visible = this.monthlyRadio.Checked;
            this.year.Visible = this.yearRadio.Checked;
            this.dateRange.Visible = this.rangeRadio.Checked;
            this.yearWeek.Visible = this.weeklyRadio.Checked;
        }
    }
}
