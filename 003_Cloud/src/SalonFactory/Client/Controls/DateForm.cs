/*
 * A date-entry dialog that keeps one date consistent across three number boxes, a ten-year list, a
 * twelve-month list and a calendar. SetDate pushes a whole date into every control while init is
 * raised, so the ValueChanged handlers ignore those writes. User edits flow the other way: a
 * handler updates year, month or day, then SetCalendar clamps the day and moves the calendar
 * selection. The month and day boxes allow one step past each edge (month 0 or 13, day 0 or month
 * length plus 1), and the handlers turn that step into a SetDate into the adjacent month or year.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Forms;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// カレンダー付き日付入力フォームを表します。
    /// </summary>
    public partial class DateForm : ClientFormBase
    {
        /// <summary>
        /// Raised only inside SetDate, so the ValueChanged handlers return early instead of
        /// reacting to its own writes.
        /// </summary>
        bool init = false;

        /// <summary>
        /// First of the ten years in yearSelecter; SetYearSelecter clamps it to 2..9989, so the
        /// last entry never exceeds 9998, matching yearNumeric's Maximum.
        /// </summary>
        private int startYear;
        private int year, month, day;


        /// <param name="defaultdate">カーソルを合わせる日付</param>
        public DateForm(DateTime defaultdate)
        {
            InitializeComponent();

            ForeColor = SalonFactoryCommon.FORE_COLOR;
            FormUtil.PointCursor(this);
            calendar.BeginInit();
            calendar.TitleBackColor = SalonFactoryCommon.BACK_COLOR_RED;
            calendar.SelectBackColor = SalonFactoryCommon.BACK_COLOR_RED;
            calendar.EndInit();

            DateTime d;
            // NULL_DATE means no date was supplied, so today is used.
            if (defaultdate == SalonFactoryCommon.NULL_DATE)
            {
                d = DateTime.Today;
            }
            else
            {
                d = defaultdate;
            }
            // Puts the date fifth in the year list, e.g. 2008 shows 2004 to 2013 with index 4
            // selected.
            startYear = d.Year - 4;

            SetDate(d);
        }


        /// <summary>
        /// 日付を取得します。
        /// </summary>
        public DateTime SelectDate { get { return calendar.SelectDate; } }


        /// <summary>
        /// Any loss of activation, such as clicking another window, closes the form.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }


        private void okButton_Click(object sender, EventArgs e)
        {
            // No Close follows; when the form is shown with ShowDialog, setting DialogResult alone
            // ends the dialog.
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SetDate(DateTime date)
        {
            init = true;
            // Widens the limits first, because writing a value outside the Minimum/Maximum left by
            // the previous date would throw.
            ResetMaxMin();
            year = date.Year;
            month = date.Month;
            day = date.Day;
            yearNumeric.Value = year;
            monthNumeric.Value = month;
            dayNumeric.Value = day;

            SetYearSelecter();

            monthSelecter.Items.Clear();
            // Builds the entries 1月 to 12月 and selects index month - 1.
            for (int i = 0; i < 12; i++)
            {
                monthSelecter.Items.Add((i + 1).ToString() + "月");
                if (i + 1 == month)
                {
                    monthSelecter.SelectIndex = i;
                }
            }
            monthSelecter.Draw();

            calendar.BeginInit();
            calendar.Year = year;
            calendar.Month = month;
            calendar.SelectDate = date;
            calendar.EndInit();
            calendar.ReDraw();
            // Runs last so the limits are computed from the year and month just written.
            SetMaxMin();
            init = false;
        }

        private void SetYearSelecter()
        {
            // Keeps the list inside 2..9998, e.g. a startYear of 9995 becomes 9989 and the list
            // ends at 9998.
            if (startYear < 2)
            {
                startYear = 2;
            }
            if (startYear > 9989)
            {
                startYear = 9989;
            }
            yearSelecter.Items.Clear();
            // Stays -1 when year is outside the ten shown, which happens after scrolling with the
            // arrow buttons.
            int selected = -1;
            for (int i = 0; i < 10; i++)
            {
                yearSelecter.Items.Add((startYear + i).ToString());
                if (year.Equals(startYear + i))
                {
                    selected = i;
                }
            }
            yearSelecter.SelectIndex = selected;
        }


        private void SetCalendar()
        {
            ResetMaxMin();
            // Handles a month change onto a shorter month: 31 January 2009 moved to February gives
            // maxday 28. Writing dayNumeric here re-enters dayNumeric_ValueChanged with the
            // clamped day.
            int maxday = DateTime.DaysInMonth(year, month);
            if (day > maxday)
            {
                day = maxday;
                dayNumeric.Value = day;
            }
            calendar.SelectDate = new DateTime(year, month, day);
            SetMaxMin();
        }

        private void ResetMaxMin()
        {
            monthNumeric.Minimum = 0;
            monthNumeric.Maximum = 13;
            dayNumeric.Minimum = 0;
            dayNumeric.Maximum = 32;
        }

        /// <summary>
        /// Narrows the limits so the rollover steps cannot leave years 2..9998. In year 2, January
        /// has a day minimum of 1 and the month minimum is 1. In December 9998, the day maximum is
        /// the month length. Elsewhere the day maximum is one past the month length, e.g. February
        /// 2008 allows 30.
        /// </summary>
        private void SetMaxMin()
        {

            if (yearNumeric.Value == 2)
            {
                monthNumeric.Minimum = 1;
                if (monthNumeric.Value == 1)
                {
                    dayNumeric.Minimum = 1;
                }
                else
                {
                    dayNumeric.Minimum = 0;
                }
            }
            else
            {
                monthNumeric.Minimum = 0;
                dayNumeric.Minimum = 0;
            }

            int maxday = DateTime.DaysInMonth((int)yearNumeric.Value, (int)monthNumeric.Value);
            if (yearNumeric.Value == 9998)
            {
                monthNumeric.Maximum = 12;
                if (monthNumeric.Value == 12)
                {
                    dayNumeric.Maximum = maxday;
                }
                else
                {
                    dayNumeric.Maximum = maxday + 1;
                }

            }
            else
            {
                monthNumeric.Maximum = 13;
                dayNumeric.Maximum = maxday + 1;
            }
        }

        /// <summary>
        /// The arrow buttons only scroll the ten-year list; the chosen year changes only when an
        /// entry is clicked.
        /// </summary>
        private void up2Button_Click(object sender, EventArgs e)
        {
            startYear -= 10;
            SetYearSelecter();
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            startYear--;
            SetYearSelecter();
        }

        private void down2Button_Click(object sender, EventArgs e)
        {
            startYear += 10;
            SetYearSelecter();
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            startYear++;
            SetYearSelecter();
        }

        private void yearSelecter_Click(object sender, EventArgs e)
        {
            // Writing yearNumeric raises yearNumeric_ValueChanged, which carries out the update;
            // choosing the year already set raises nothing.
            yearNumeric.Value = Convert.ToInt32(yearSelecter.SelectedValue);
        }


        private void yearNumeric_ValueChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }

            year = (int)yearNumeric.Value;
            SetYearSelecter();
            // SetCalendar then clamps the day, e.g. 29 February 2008 becomes 28 February 2009.
            calendar.Year = year;
            SetCalendar();
        }

        private void monthSelecter_Click(object sender, EventArgs e)
        {
            // The month box's handler does the rest, as it does for the year list.
            monthNumeric.Value = monthSelecter.SelectIndex + 1;
        }

        private void monthNumeric_ValueChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }

            // Both rollover targets, December and January, have 31 days, so the current day always
            // fits in the new DateTime.
            if (monthNumeric.Value == 0)
            {
                SetDate(new DateTime(year - 1, 12, day));
                return;
            }
            if (monthNumeric.Value == 13)
            {
                SetDate(new DateTime(year + 1, 1, day));
                return;
            }

            month = (int)monthNumeric.Value;
            if (monthSelecter.SelectIndex != month - 1)
            {
                monthSelecter.SelectIndex = month - 1;
            }
            calendar.Month = month;
            SetCalendar();
        }

        private void dayNumeric_ValueChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }

            // Day 0 steps to the last day of the previous month, e.g. 1 March 2008 becomes 29
            // February 2008.
            if (dayNumeric.Value == 0)
            {
                if (month == 1)
                {
                    SetDate(new DateTime(year - 1, 12, DateTime.DaysInMonth(year - 1, 12)));
                }
                else
                {
                    SetDate(new DateTime(year, month - 1, DateTime.DaysInMonth(year, month - 1)));
                }
                return;
            }
            // One past the month length steps to the 1st of the next month, e.g. 31 December 2008
            // becomes 1 January 2009.
            if (dayNumeric.Value == DateTime.DaysInMonth(year, month) + 1)
            {
                if (month == 12)
                {
                    SetDate(new DateTime(year + 1, 1, 1));
                }
                else
                {
                    SetDate(new DateTime(year, month + 1, 1));
                }
                return;
            }

            day = (int)dayNumeric.Value;
            SetCalendar();
        }


        private void calendar_DateClick(object sender, DateClickEventArgs e)
        {
            // Only the day is taken from the click; the day box's handler then moves the calendar
            // selection. If the day is unchanged, nothing more happens.
            day = e.Date.Day;
            if (dayNumeric.Value != day)
            {
                dayNumeric.Value = day;
            }
        }

        private void dayButton1_LCRClick(object sender, LCRClickEventArgs e)
        {
            // The three parts of the day button jump to one week before today, today, or one week
            // after.
            switch (e.LCR)
            {
                case LCRClickEventArgs.LCRType.Left:
                    SetDate(DateTime.Today.AddDays(-7));
                    break;
                case LCRClickEventArgs.LCRType.Center:
                    SetDate(DateTime.Today);
                    break;
                case LCRClickEventArgs.LCRType.Right:
                    SetDate(DateTime.Today.AddDays(7));
                    break;
            }
        }
    }
}
