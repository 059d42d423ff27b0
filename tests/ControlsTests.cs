using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Drawing.Chart;
using Cloud.SalonFactory.Common.Types;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// 003's input controls (the limits they hold a value to) and the chart scale computation.
	/// </summary>
	public class ControlsTests
	{
		private class TestLimitTextBox : LimitTextBox
		{
			public void Validate() { OnValidating(new CancelEventArgs()); }
		}

		[Fact]
		public void NumericKeepsItsValueInsideTheLimitsAndOnTheMinimumUnit()
		{
			Numeric numeric = new Numeric();
			numeric.Minimum = 1;
			numeric.Maximum = 1000;
			numeric.MinUnit = 5;
			int changed = 0;
			numeric.ValueChanged += delegate { changed++; };

			numeric.Value = 5000;
			Assert.Equal(1000m, numeric.Value);
			numeric.Value = -3;
			Assert.Equal(5m, numeric.Value);
			numeric.Value = 12;
			Assert.Equal(10m, numeric.Value);
			Assert.Equal("10", numeric.Text);
			Assert.Equal(3, changed);

			// Lowering the maximum below the value pulls the value down with it.
			numeric.Maximum = 8;
			Assert.Equal(5m, numeric.Value);
		}

		[Fact]
		public void NumericBoxTakesAnEmptyValueOnlyWhenAllowed()
		{
			NumericBase2 year = new NumericBase2(2, 0, 64, 10);
			year.SetEmpty();
			Assert.True(year.IsEmpty);
			year.Value = 99;
			Assert.False(year.IsEmpty);
			Assert.Equal(64, year.Value);

			Numeric numeric = new Numeric();
			numeric.Value = 3;
			numeric.SetEmpty();
			Assert.False(numeric.IsEmpty);
			numeric.AllowEmpty = true;
			numeric.SetEmpty();
			Assert.True(numeric.IsEmpty);
			Assert.Equal("", numeric.Text);
		}

		[Fact]
		public void LimitTextBoxConvertsTheTextToItsLimitType()
		{
			TestLimitTextBox box = new TestLimitTextBox();
			box.LimitType = LimitType.NumberOnly;
			box.Text = " ０９0-12a3 ";
			box.Validate();
			Assert.Equal("090123", box.Text);

			box.LimitType = LimitType.NarrowOnly;
			box.Text = "ＡＢＣ１２";
			box.Validate();
			Assert.Equal("ABC12", box.Text);

			box.LimitType = LimitType.None;
			box.AutoTrim = false;
			box.Text = " a ";
			box.Validate();
			Assert.Equal(" a ", box.Text);
		}

		[Fact]
		public void DateCarriesMonthAndDayOverflowIntoTheNextOrPreviousPeriod()
		{
			TestDate date = new TestDate();
			date.SetValue(new DateTime(2023, 12, 31));
			int changed = 0;
			date.ValueChanged += delegate { changed++; };

			// Month 13 is next January, day 0 the last day of the previous month.
			date.Month.Value = 13;
			Assert.Equal(new DateTime(2024, 1, 31), date.GetValue());
			date.Day.Value = 0;
			Assert.Equal(new DateTime(2023, 12, 31), date.GetValue());
			Assert.Equal(2, changed);

			// A day past the month's end is held to it when the month shortens.
			date.SetValue(new DateTime(2024, 1, 31));
			date.Month.Value = 2;
			Assert.Equal(new DateTime(2024, 2, 29), date.GetValue());
			date.Year.Value = 2023;
			Assert.Equal(new DateTime(2023, 2, 28), date.GetValue());
		}

		[Fact]
		public void MultiDateControlReportsOnlyTheKnownParts()
		{
			MultiDateControl2 birth = new MultiDateControl2();
			MultiDateKind kind = MultiDateKind.None;
            kind.Kind = MultiDateKind.MONTH_DAY;
			birth.SetMultiValue(new MultiDate(kind, 0, 4, 15));

			MultiDate value = birth.GetMultiValue();
			Assert.Equal(3, value.Kind.ToInt());
			Assert.Equal(0, value.Year);
			Assert.Equal(4, value.Month);
			Assert.Equal(15, value.Day);
		}

		[Fact]
		public void TimeCarriesMinutesIntoTheHourAndRoundsToTheUnit()
		{
			TimeHMBase time = new TimeHMBase();
			time.MinMinuteUnit = 5;
			time.Value = new Time(9, 58);
			Assert.Equal(55, time.Minutes);

			time.Minutes = 60;
			Assert.Equal(10, time.Hour);
			Assert.Equal(0, time.Minutes);

			time.Value = new Time(23, 55);
			time.Minutes = 60;
			Assert.Equal(23, time.Hour);
			Assert.Equal(55, time.Minutes);
			time.ZeroReturn = true;
			time.Minutes = 60;
			Assert.Equal(0, time.Hour);
		}

		[Fact]
		public void CalendarClickSelectsTheDayDrawnUnderThePointer()
		{
			TestCalendar calendar = new TestCalendar();
			calendar.Size = new System.Drawing.Size(198, 128);
			calendar.SetYearMonth(2024, 6);   // June 1st is a Saturday, so row 0 ends on it
			int title = 2 * ((int)calendar.Font.GetHeight() + 5);
			int changed = 0;
			calendar.ValueChanged += delegate { changed++; };

			// Cells are drawn 28 pixels apart and 15 high: row 4, column 6 is Saturday June 29.
			calendar.Click(28 * 6 + 2, title + 15 * 4 + 2);
			Assert.True(calendar.GetSelect(new DateTime(2024, 6, 29)));
			Assert.False(calendar.GetSelect(new DateTime(2024, 6, 20)));
			Assert.Equal(1, changed);

			// The pixel right of the last column holds no day.
			calendar.Click(28 * 7 + 1, title + 2);
			Assert.Equal(1, changed);
		}

		[Fact]
		public void HolidayCalendarClickSelectsTheDayDrawnUnderThePointer()
		{
			Calendar calendar = new Calendar();
			calendar.Size = new System.Drawing.Size(250, 200);
			calendar.SetYearMonth(2024, 6);   // June 1st is a Saturday, so row 0 ends on it
			int title = 2 * ((int)calendar.Font.GetHeight() + 5);

			// Cells are drawn 28 pixels apart and 15 high: row 4, column 6 is Saturday June 29.
			MouseEvents(calendar, "OnMouseClick", 28 * 6 + 2, title + 15 * 4 + 2);
			Assert.True(calendar.GetSelect(new DateTime(2024, 6, 29)));

			// Right of the seventh column and below the sixth row no day is drawn: nothing changes.
			int changed = 0;
			calendar.ValueChanged += delegate { changed++; };
			MouseEvents(calendar, "OnMouseClick", 28 * 7 + 2, title + 2);
			MouseEvents(calendar, "OnMouseClick", 2, title + 15 * 10 + 2);
			Assert.Equal(0, changed);
		}

		[Fact]
		public void HolidayCalendarSelectsTheShownHolidaysPastOneOutsideTheGrid()
		{
			Calendar calendar = new Calendar();
			calendar.SetYearMonth(2024, 6);
			calendar.Holidays = new List<DateTime> { new DateTime(2024, 1, 1), new DateTime(2024, 6, 17) };
			int changed = 0;
			calendar.ValueChanged += delegate { changed++; };

			calendar.SetHolidaySelect(true, true);
			Assert.True(calendar.GetSelect(new DateTime(2024, 6, 17)));
			Assert.Equal(1, changed);
		}

		[Fact]
		public void MultiDateFormListsTheDaysAndSelectsTheDateDay()
		{
			MultiDateKind kind = MultiDateKind.None;
			kind.Kind = MultiDateKind.YEAR_MONTH_DAY;
			MultiDateForm2 form = new MultiDateForm2(new MultiDate(kind, 2024, 6, 15));
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			Selecter days = (Selecter)typeof(MultiDateForm2).GetField("daySelecter", flags).GetValue(form);
			Assert.Equal(31, days.Items.Count);
			Assert.Equal("15日", days.SelectedValue);

			// The list follows a day typed into the date box, as the year and month lists do.
			((DateYMD)typeof(MultiDateForm2).GetField("dateYMD", flags).GetValue(form)).SetValue(new DateTime(2024, 6, 20));
			Assert.Equal("20日", days.SelectedValue);
		}

		[Fact]
		public void WeekTableCopiesABaseBusinessEditToTheDaysWhoseBusinessHoursFollowIt()
		{
			WeekTimeTable table = new WeekTimeTable();
			table.Size = new System.Drawing.Size(800, 450);
			for (int row = 0; row < 16; row++)
			{
				table.AddRowHeader(new[] { row.ToString() }, System.Drawing.Color.White);
				// Every day opens 10:00-19:00; day 1 alone takes bookings to 17:00, not 18:00.
				table.SetTimeRanges(row, new List<TimeRange> { new TimeRange(new Time(10, 0), new Time(row % 2 == 0 ? 19 : row == 3 ? 17 : 18, 0)) });
			}
			MouseEvents(table, "OnMouseUp", 0, 0);

			// A click on the base business row at 0:10 (the third 5-minute cell) turns it on.
			MouseEvents(table, "OnMouseDown", 100 + 8 * 2 + 1, 20 + 5);
			Assert.True(table.GetCell(0, 2));
			Assert.True(table.GetCell(2, 2));
			Assert.True(table.GetCell(14, 2));
			Assert.False(table.GetCell(3, 2));
		}

		private static void MouseEvents(System.Windows.Forms.Control control, string name, int x, int y)
		{
			control.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(control, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0) });
		}

		private class TestCalendar : Calendar3
		{
			public void Click(int x, int y) { OnMouseClick(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0)); }
		}

		[Fact]
		public void PageControlCountsPagesAndTheRowsOfTheSelectedPage()
		{
			PageControl page = new PageControl();
			page.DisplayCount = 100;
			page.RecordCount = 250;
			Assert.Equal(3, page.MaxPageCount);

			page.SetSelectedPage(3);
			Assert.Equal(200, page.OffSet);
			Assert.Equal("201～250件目／全250件", page.GetDisplayRangeText());

			// A page past the shown links moves the range to the ten pages holding it.
			page.RecordCount = 5000;
			page.SetSelectedPage(12);
			Assert.Equal(11, page.StartPage);
		}

		[Fact]
		public void ReceiptPrinterWithNoDeviceReportsItCannotConnect()
		{
			AbstractOPOSManagerBase manager = new EPSONOPOSManager();
			List<string> messages = new List<string>();
			manager.StatusUpdated += delegate(object sender, Cloud.SalonFactory.Client.ComponentModel.OPOSStatusUpdateEventArgs e) { messages.Add(e.Message); };

			Assert.False(manager.ConnectPrinter("PosPrinter"));
			Assert.False(manager.IsPrinterConnect);
			Assert.Contains(messages, m => m.StartsWith("レシートプリンタへ接続できません。"));
		}

		[Fact]
		public void ChartScaleCoversTheDataInWholeIncrements()
		{
			ChartDatas datas = new ChartDatas();
			datas.ChartDataList.Add(new ChartData("A", new List<decimal> { 30, 70 }));
			datas.ChartDataList.Add(new ChartData("B", new List<decimal> { 45 }));
			datas.ScaleIncrement = 20;

			Assert.Equal(80m, datas.GetMax());
			Assert.Equal(0m, datas.GetMin());
			Assert.Equal(new decimal[] { 0, 20, 40, 60, 80 }, datas.GetScales().Select(s => s.Value).ToArray());

			ChartDatas signed = new ChartDatas();
			signed.ChartDataList.Add(new ChartData("C", new List<decimal> { -15, 30 }));
			signed.ScaleIncrement = 10;
			Assert.Equal(-20m, signed.GetMin());
			Assert.Equal(6m, signed.GetScaleCount());

			Assert.Null(new ChartDatas().GetScales());
		}

		[Fact]
		public void ChartPlacesValuesBetweenTheZeroLineAndTheTopScale()
		{
			TestChart chart = new TestChart();
			chart.Size = new System.Drawing.Size(240, 200);   // area 200 x 160 inside the 20-pixel margins
			chart.ChartDatas.ChartDataList.Add(new ChartData("A", new List<decimal> { 30 }));
			chart.ChartDatas.ChartDataList.Add(new ChartData("B", new List<decimal> { -20 }));
			chart.ChartDatas.ScaleIncrement = 20;
			chart.DrawChart();

			// Scales run -40..40 (5 lines, 40 pixels apart), so zero is at 180 - 2 * 40 = 100.
			IList<List<System.Drawing.PointF>> points = chart.Points;
			Assert.Single(points);
			Assert.Equal(100 - 80 * 30 / 40f, points[0][0].Y, 3);
			Assert.Equal(100 + 80 * 20 / 40f, points[0][1].Y, 3);
			Assert.True(points[0][0].X < points[0][1].X);
		}

		private class TestChart : NormalChart
		{
			public IList<List<System.Drawing.PointF>> Points { get { return GetDrawPointList(); } }
		}

		/// <summary>
		/// A Date whose year, month and day boxes the test types into, as a user does.
		/// </summary>
		private class TestDate : Date
		{
			public NumericBase2 Year { get { return year; } }
			public NumericBase2 Month { get { return month; } }
			public NumericBase2 Day { get { return day; } }
		}
	}
}
