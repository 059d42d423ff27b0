/*
 * Draws a month grid of day cells as a custom image and keeps a per-cell selection in a fixed
 * boolean array, which mouse clicks and the Set methods toggle. CalendarChange computes startDate,
 * the day before the first cell, so GetPoint and GetDate turn a date into a cell index and back
 * (index = row * 7 + col, with Sunday in column 0). Year, Month, WeekCount, SelectDate and the
 * colour and layout setters each store their value and then call Draw, which renders through
 * _Draw. SetHoliDayFlag copies a HolidayFlag into the selection for the displayed year and month,
 * and GetHolidayFlag reads it back. Selection changes are reported through ValueChanged, and
 * DateClick lets a handler cancel a click before its cell toggles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.ComponentModel;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// カレンダーの独自クラスです。
	/// </summary>
	public class Calendar : AbstractImageDrawBase
	{
		/// <summary>
		/// 最大の週を返します。
		/// </summary>
		public const int MAX_WEEK = 10;

		/// <summary>
		/// カレンダーの日付幅を表します。フィールドの変更はメソッドの調整が必要です。
		/// </summary>
		private const int DAY_WIDTH = 29;

		/// <summary>
		/// カレンダーの日付高さを表します。フィールドの変更はメソッドの調整が必要です。
		/// </summary>
		private const int DAY_HEIGHT = 16;

		/// <summary>
		/// 曜日番号を取得します。
		/// </summary>
		/// <param name="date">指定日</param>
		/// <returns>曜日番号</returns>
		public static int GetWeekNo(DateTime date)
		{
			// Sunday gives 0 and Saturday gives 6, the same order as the grid columns and the
			// weekday header in _Draw.
			return (int)date.DayOfWeek;
		}

		private bool readOnly = false;

		/// <summary>
		/// カレンダーがリードオンリーの場合は true
		/// </summary>
		public bool ReadOnly
		{
			get { return this.readOnly; }
			set { this.readOnly = value; }
		}

		/// <summary>
		/// Contains in _Draw matches only entries at midnight, like the grid dates. Null turns off
		/// holiday colouring and holiday selection.
		/// </summary>
		private IList<DateTime> holidays = null;

		/// <summary>
		/// 休業日です。
		/// </summary>
		public IList<DateTime> Holidays
		{
			get { return this.holidays; }
			set { this.holidays = value; }
		}

		/// <summary>
		/// 日付がクリックされた時に呼び出されます。
		/// </summary>
		[Category("アクション")]
		[Description("日付がクリックされた時に発生します。")]
		public new event DateClickEventHandler DateClick
		{
			// Handlers are kept in the private dateClick field and called by OnDateClick before a
			// clicked cell toggles. Setting Cancel leaves the cell and SelectDate unchanged.
			add { dateClick += value; }
			remove { dateClick -= value; }
		}

		public new event System.EventHandler ValueChanged
		{
			// Raised by the SelectDate setter and by handled mouse clicks. The SetWeekSelect,
			// SetHolidaySelect and SetHoliDayFlag methods raise it only when their isValuChanged
			// argument is true.
			add { valueChanged += value; }
			remove { valueChanged -= value; }
		}

		protected DateTime selectDate = DateTime.Today;

		/// <summary>
		/// 選択されている日付です。
		/// </summary>
		public DateTime SelectDate 
		{
			get
			{
				return this.selectDate;
			}
			set 
			{ 
				// Only the single-select highlight follows this value. The selected array, Year
				// and Month stay as they are, so a date outside the grid is stored but not shown.
				this.selectDate = value;
				Draw();
				if (valueChanged != null)
				{
					valueChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// カレンダーの年を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("カレンダーの年です。")]
		public int Year 
		{
			get
			{
				return year;
			}
			set 
			{ 
				// The year is clamped to the years DateTime supports, then the grid start is
				// recomputed before redrawing.
				SetYear(value);
				CalendarChange();
				Draw();
			}
		}

		/// <summary>
		/// 年を設定します。
		/// </summary>
		/// <param name="year">年</param>
		protected virtual void SetYear(int year)
		{
			if (year < DateTime.MinValue.Year)
			{
				this.year = DateTime.MinValue.Year;
				return;
			}
			if (year > DateTime.MaxValue.Year)
			{
				this.year = DateTime.MaxValue.Year;
				return;
			}
			this.year = year;
		}

		/// <summary>
		/// Number of week rows drawn and hit tested. It is set to 6 and not reassigned in this
		/// class, and it must stay within the MAX_WEEK rows of the selected array.
		/// </summary>
		private int rowCount = 6;

		protected int year;

		/// <summary>
		/// カレンダーの月を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("カレンダーの月です。")]
		public int Month 
		{
			get
			{
				return this.month;
			}
			set 
			{ 
				// Out-of-range values are clamped rather than rolled over. For example, 13 becomes
				// 12 in the same year, not January of the next year.
				SetMonth(value);
				CalendarChange();
				Draw();
			}
		}

		/// <summary>
		/// 月を設定します。
		/// </summary>
		/// <param name="month">月</param>
		protected virtual void SetMonth(int month)
		{
			if (month < 1)
			{
				this.month = 1;
				return;
			}
			if (month > 12)
			{
				this.month = 12;
				return;
			}
			this.month = month;
		}

		/// <summary>
		/// 年および月を設定します。
		/// </summary>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		public void SetYearMonth(int year, int month)
		{
			// Each property setter recomputes the grid and redraws, so this runs CalendarChange
			// and Draw twice. The month is stored first, so the first pass pairs the new month
			// with the old year.
			this.Month = month;
			this.Year = year;
		}

		protected int month;

		/// <summary>
		/// 選択った時の背景色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("選択時の背景色です。")]
		[DefaultValue(typeof(Color), "Highlight")]
		public Color SelectBackColor 
		{
			get { return this.selectBackColor; }
			set 
			{ 
				this.selectBackColor = value;
				Draw();
			}
		}

		/// <summary>
		/// タイトル部分の背景色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("タイトルの背景色です。")]
		[DefaultValue(typeof(Color), "ActiveCaption")]
		public Color TitleBackColor 
		{
			get { return this.titleBackColor; }
			set 
			{ 
				this.titleBackColor = value;
				Draw();
			}
		}

		/// <summary>
		/// タイトル部分の文字の前景色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("タイトルの前景色です。")]
		[DefaultValue(typeof(Color), "ActiveCaptionText")]
		public Color TitleForeColor 
		{
			get { return this.titleForeColor; }
			set 
			{ 
				this.titleForeColor = value;
				Draw();
			}
		}

		/// <summary>
		/// 日付文書列の縦の位置です。
		/// </summary>
		[Category("表示")]
		[Description("日付文字の縦位置です。")]
		[DefaultValue(typeof(StringAlignment), "Center")]
		public StringAlignment DayVAlign
		{
			get { return dayVAlign; }
			set 
			{
				dayVAlign = value;
				Draw();
			}
		}

		/// <summary>
		/// 日付文書列の横の位置です。
		/// </summary>
		[DefaultValue(typeof(StringAlignment), "Center")]
		[Category("表示")]
		[Description("日付文字の横位置です。")]
		public StringAlignment DayHAlign
		{
			get { return dayHAlign; }
			set 
			{
				dayHAlign = value;
				Draw();
			}
		}

		/// <summary>
		/// 複数選択が可能かどうかを取得または設定します。
		/// </summary>
		[DefaultValue(false)]
		[Description("複数選択が可能かを指定します。")]
		[Category("動作")]
		public bool MultiSelect
		{
			get { return multiSelect; }
			set 
			{ 
				multiSelect = value;
				Draw();
			}
		}

		/// <summary>
		/// 当月のみの表示かどうかを取得または設定します。
		/// </summary>
		[Category("動作")]
		[Description("当月のみ表示かを指定します。")]
		[DefaultValue(false)]
		public bool ThisMonthOnly
		{
			get { return thisMonthOnly; }
			set 
			{ 
				thisMonthOnly = value;
				Draw();
			}
		}

		/// <summary>
		/// 表示週数を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("表示週数を指定します。0 以下の場合は、1 月分を表示します。")]
		[DefaultValue(-1)]
		public int WeekCount
		{
			get { return weekCount; }
			set 
			{ 
				// Values below 1 become -1 (one month shown) and values above MAX_WEEK become
				// MAX_WEEK: 0 gives -1, 12 gives 10 and 4 stays 4. Above 1, the grid starts from
				// the week before today, and any positive value paints every cell.
				if (value < 1) this.weekCount = -1;
				else if (value > MAX_WEEK) this.weekCount = MAX_WEEK;
				else this.weekCount = value;
				CalendarChange();
				Draw();
			}
		}

		/// <summary>
		/// 日付の選択状態を設定します。
		/// </summary>
		/// <param name="date">日付</param>
		/// <param name="value">設定値</param>
		public void SetSelect(DateTime date, bool value)
		{
			// If the displayed 1st is a Wednesday, cell 0 is the Sunday three days earlier. The
			// 10th then gives index 12, which is row 1, column 5 (Friday). Dates before the grid
			// give a negative index and are ignored.
			int no = GetPoint(date);
			if (no < 0) return;
			int row = no / 7;
			if (row > rowCount) return;
			int col = no % 7;
			// selectDate is assigned directly, bypassing its setter, so no redraw or ValueChanged
			// happens here. The methods in this class that call SetSelect redraw afterwards.
			this.selectDate = date;
			selected[row, col] = value;
		}

		/// <summary>
		/// 休業日を設定します。
		/// </summary>
		/// <param name="holidayFlag">休業日</param>
		public void SetHoliDayFlag(HolidayFlag holidayFlag, bool isValuChanged)
		{
			// Copies IsHoliday(day) into the cell of every day of the displayed month, and cells
			// outside the month keep their state. Because SetSelect also assigns selectDate,
			// SelectDate ends on the month's last day.
			int cnt = DateTime.DaysInMonth(this.year, this.month);
			for (int i = 1; i <= cnt; i++)
			{
				SetSelect(new DateTime(this.year, this.month, i), holidayFlag.IsHoliday(i));
			}
			Draw();
			// Letting the caller suppress the event allows a selection to be loaded without
			// reporting it as a user change.
			if (valueChanged != null)
			{
				if (isValuChanged)
				{
					valueChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// 休業日を取得します。
		/// </summary>
		/// <param name="holidayFlag">休業日</param>
		/// <returns>休業日</returns>
		public HolidayFlag GetHolidayFlag(HolidayFlag holidayFlag)
		{
			// Writes the selection back into the given instance and returns that same instance. A
			// selected day is set, an unselected day that was a holiday is cleared, and days
			// outside the displayed month are untouched.
			int cnt = DateTime.DaysInMonth(this.year, this.month);
			for (int i = 1; i <= cnt; i++)
			{
				if (GetSelect(new DateTime(this.year, this.month, i)))
					holidayFlag.SetHoliday(i);
				else if (holidayFlag.IsHoliday(i))
					holidayFlag.ClearHoliday(i);
			}
			return holidayFlag;
		}

		/// <summary>
		/// 曜日選択を設定します。
		/// </summary>
		/// <param name="weekNo">曜日</param>
		public void SetWeekSelect(int weekNo, bool value, bool isValuChanged)
		{
			// Sets the whole column for every drawn row, including cells of the neighbouring
			// months. A weekNo above 6 is ignored.
			if (weekNo > 6) return;
			for (int i = 0; i < this.rowCount; i++)
			{
				this.selected[i, weekNo] = value;
			}
			Draw();
			if (valueChanged != null)
			{
				if (isValuChanged)
				{
					valueChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// 休業日選択を設定します。
		/// </summary>
		public void SetHolidaySelect(bool value, bool isValuChanged)
		{
			// With a null Holidays list, nothing changes and nothing is redrawn. Holidays before
			// the grid are skipped.
			if (holidays == null) return;
			for (int i = 0; i < holidays.Count; i++)
			{
				int no = GetPoint(holidays[i]);
				if (no < 0) continue;
				int row = no / 7;
				if (row > rowCount) continue;
				int col = no % 7;
				selected[row, col] = value;
			}
			Draw();
			if (valueChanged != null)
			{
				if (isValuChanged)
				{
					valueChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// 曜日が選択中かを取得します。
		/// </summary>
		public bool IsWeekSelect(int weekNo)
		{
			// Returns true when every cell in the column that falls in the displayed month is
			// selected. Cells of other months are ignored, and a weekNo above 6 counts as
			// selected.
			if (weekNo > 6) return true;
			for (int i = 0; i < this.rowCount; i++)
			{
				DateTime dt = GetDate(weekNo, i);
				if (this.month == dt.Month)
				{
					if (!this.selected[i, weekNo]) return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 休業日が選択中かを取得します。
		/// </summary>
		public bool IsHolidaySelect()
		{
			// A null or empty Holidays list counts as all selected. Otherwise the first holiday
			// that is unselected or outside the grid returns false.
			if (holidays == null) return true;
			for (int i = 0; i < holidays.Count; i++)
			{
				if (!GetSelect(holidays[i])) return false;
			}
			return true;
		}

		/// <summary>
		/// 日付の選択状態を返します。
		/// </summary>
		/// <param name="date">日付</param>
		/// <returns>判定値</returns>
		public bool GetSelect(DateTime date)
		{
			int no = GetPoint(date);
			if (no < 0) return false;
			int row = no / 7;
			if (row > rowCount) return false;
			int col = no % 7;
			return selected[row, col];
		}

		/// <summary>
		/// 選択フィールド上の位置を返します。
		/// </summary>
		/// <param name="date">日付</param>
		/// <returns>位置</returns>
		private int GetPoint(System.DateTime date)
		{
			// Subtracts 1 because startDate is the day before cell 0. The whole-day count drops
			// any time part, so noon on a day maps to the same cell as its midnight.
			return (date - this.startDate).Days - 1;
		}

		private Color selectBackColor = SystemColors.Highlight;
		private Color titleBackColor = SystemColors.ActiveCaption;
		private Color titleForeColor = SystemColors.ActiveCaptionText;
		protected StringAlignment dayVAlign = StringAlignment.Center;
		protected StringAlignment dayHAlign = StringAlignment.Center;
		private bool multiSelect = false;		
		private bool thisMonthOnly = false;
		private int weekCount = -1;

		private int fontHeight = 0;
		private int titleHeight = 0;
		/// <summary>
		/// One flag per cell, indexed [row, col]. It drives drawing only when MultiSelect is on;
		/// single-select drawing compares each date with selectDate instead.
		/// </summary>
		private bool[,] selected = new bool[MAX_WEEK, 7];
		/// <summary>
		/// After CalendarChange this is always a Saturday, the day before the first cell. GetDate
		/// and _Draw add one day before using it.
		/// </summary>
		private DateTime startDate;
		/// <summary>
		/// Column and row under the mouse, or null after the mouse leaves. _Draw paints that cell
		/// with the hover image.
		/// </summary>
		private int[] focus = null;
		private DateClickEventHandler dateClick = null;
		private System.EventHandler valueChanged = null;

		/// <summary>
		/// Calendar クラスのインスタンスを初期化します。
		/// </summary>
		public Calendar()
		{
			this.year = this.selectDate.Year;
			this.month = this.selectDate.Month;

			// initialize is raised only for this call, so FontChange computes the heights without
			// calling CalendarChange. startDate is first computed when the Year, Month or
			// WeekCount setters run or the font changes later.
			bool b = this.initialize;
			this.initialize = true;
			FontChange();
			this.initialize = b;
		}

		/// <summary>
		/// 曜日のグラフィックブラシを返します。
		/// </summary>
		/// <param name="weekNo">曜日番号</param>
		/// <returns>グラフィックブラシ</returns>
		private Brush GetWeekBrush(int weekNo)
		{
			switch (weekNo)
			{
				case (int)DayOfWeek.Sunday:
					return Brushes.Red;
				case (int)DayOfWeek.Saturday:
					return Brushes.Blue;
				default:
					return Brushes.Black;
			}
		}

		/// <summary>
		/// 日付の文字のグラフィックブラシを返します。
		/// </summary>
		/// <param name="date">日付</param>
		/// <returns>グラフィックブラシ</returns>
		protected virtual Brush GetDayBrush(DateTime date)
		{
			return null;
		}

		/// <summary>
		/// 日付の描画時に、日付描画後に随時実行されます。
		/// </summary>
		/// <param name="g">グラフィック</param>
		/// <param name="rect">四角</param>
		/// <param name="date">日付</param>
		protected virtual void DrawString(Graphics g, Rectangle rect, DateTime date)
		{
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// Both band heights depend on the font, so they and the grid are recomputed before
			// redrawing.
			FontChange();
			Draw();
		}

		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			// In read-only mode the click is swallowed before base processing, so MouseClick
			// handlers are not raised either.
			if (this.readOnly) return;
			base.OnMouseClick(e);
			this.Focus();
			System.Drawing.Point p = e.Location;
			// Columns are found from the step used when drawing, one pixel less than the cell width.
			int col = p.X / (Calendar.DAY_WIDTH - 1);
			// For example, X = 60 gives 60 / 28 = 2, the Tuesday column. Clicks to the right of
			// the seventh column are ignored.
			if (col > 6) return;
			// The title band holds both the caption and the weekday header. With MultiSelect on, a
			// click there toggles every cell of the column; otherwise it does nothing.
			if (p.Y < this.titleHeight)
			{
				if (this.multiSelect)
				{
					for (int row = 0; row < this.rowCount; row++)
					{
						SetDate(col, row);
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				// Row below the title band, found from the same overlapped step used when drawing.
				int row = (p.Y - this.titleHeight) / (Calendar.DAY_HEIGHT - 1);
				// For example, with titleHeight 34, Y = 50 gives (50 - 34) / 15 = 1, the second
				// week. Clicks below the last row do nothing.
				if (row >= this.rowCount) return;
				SetDate(col,row);
			}
			Draw();
			// Raised after any handled click, even when a DateClick handler cancelled the toggle.
			if (valueChanged != null)
			{
				valueChanged(this, new System.EventArgs());
			}
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if (readOnly) return;
			base.OnMouseMove(e);
			// The row uses the same integer division as a click, so over the title band it comes
			// out zero or negative. Every move redraws the control.
			this.focus = new int[2] { e.X / (Calendar.DAY_WIDTH - 1), (e.Y - this.titleHeight) / (Calendar.DAY_HEIGHT - 1) };
			Draw();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (this.readOnly) return;
			base.OnMouseLeave(e);
			this.focus = null;
			Draw();
		}
		
		private void SetDate(int col, int row) 
		{
			// DateClick handlers see the cell's date first and can cancel. Otherwise the flag
			// flips and SelectDate moves to that date without its setter, so no redraw or event
			// happens here.
			DateTime date = GetDate(col, row);
			DateClickEventArgs de = new DateClickEventArgs();
			de.Date = date;
			OnDateClick(de);
			if (de.Cancel) return;
			this.selectDate = date;
			this.selected[row, col] = !this.selected[row, col];
		}

		/// <summary>
		/// 選択している日付を返します。
		/// </summary>
		/// <param name="col">横座</param>
		/// <param name="row">縦座標</param>
		/// <returns>日付</returns>
		private DateTime GetDate(int col, int row)
		{
			// The inverse of GetPoint, adding the cell index plus one day to startDate. For
			// example, row 2, column 3 is 1 + 17 = 18 days after startDate.
			return startDate.AddDays(1 + (row * 7 + col));
		}

		protected virtual void OnDateClick(DateClickEventArgs e)
		{
			if (this.dateClick != null)
			{
				this.dateClick(this, e);
			}
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
		{
			SizeChange();
			base.OnLayout(levent);
		}

		private void FontChange()
		{
			// Each text band is the font height plus 5 pixels, and the title area holds two bands:
			// the caption and the weekday header. A 12-pixel font gives 17 and 34.
			this.fontHeight = (int)this.Font.GetHeight() + 5;
			this.titleHeight = this.fontHeight * 2;
			if (!initialize) CalendarChange();
		}

		private void CalendarChange()
		{
			// With more than one week, the grid starts from the week of the day 7 days before
			// today, whatever Year and Month hold. Otherwise it starts from the week of the
			// displayed month's 1st.
			if (this.weekCount > 1)
			{
				this.startDate = DateTime.Today.AddDays(-7);
			}
			else
			{
				this.startDate = new DateTime(this.year, this.month, 1);
			}
			// Steps back 1 + DayOfWeek days to the Saturday before that week's Sunday. If the 1st
			// is a Wednesday (3), it goes 4 days back, so cell 0 is the preceding Sunday; if the
			// 1st is a Sunday, cell 0 is the 1st itself.
			this.startDate = this.startDate.AddDays((1 + (int)(this.startDate.DayOfWeek)) * -1);
			if (!initialize) SizeChange();
		}

		/// <summary>
		/// カレンダーの大きさに変化があった時に呼び出されます。
		/// </summary>
		private void SizeChange()
		{
			if (this.rowCount <= 0) return;
		}

		/// <summary>
		/// These getter-only properties hide the inherited colours and text from the designer.
		/// _Draw paints with its own fixed colours.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		new public Color BackColor
		{
			get
			{
				return base.BackColor;
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		new public Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		new public string Text
		{
			get
			{
				return base.Text;
			}
		}

		protected override void _Draw(System.Drawing.Graphics g)
		{
			int x = this.Width;
			StringFormat sf = GraphicsUtil.CenterStringFormat;

			g.Clear(Color.White);
			// x becomes the caption width, 3 pixels narrower than the control.
			x -= 3;

			Rectangle r = new Rectangle(1, 1, x, this.fontHeight);
			// The caption gradient spans the seven columns (7 * 29 = 203 pixels). It is pink when
			// the displayed month is the current month and light grey otherwise.
			GraphicsUtil.DrawVerticalGradientRectangle(g, new Rectangle(1, 0, 7 * Calendar.DAY_WIDTH, this.fontHeight), (this.month == DateTime.Today.Month && this.year == DateTime.Today.Year) ? Color.Pink : Color.LightGray, Color.White);
			r.Y += 1;
			g.DrawString(this.year + "年 " + this.month + "月", new System.Drawing.Font(this.Font, FontStyle.Regular), new SolidBrush(SalonFactoryCommon.FORE_COLOR), r, sf);

			Brush b = new SolidBrush(SalonFactoryCommon.FORE_COLOR);

			for (int i = 0; i < 7; i++)
			{
				// The seven characters are in Sunday-first order, so index i matches the column
				// and GetWeekNo.
				g.DrawString("日月火水木金土".Substring(i, 1), this.Font, b, new Rectangle((Calendar.DAY_WIDTH - 1) * i, this.fontHeight, Calendar.DAY_WIDTH, this.fontHeight), sf);
			}
		
			sf.Alignment = this.dayVAlign;
			sf.LineAlignment = this.dayHAlign;

			// date starts at startDate and is advanced one day before each cell, following the
			// same index as GetDate.
			DateTime date = this.startDate;
			bool draw = false;
			bool check = false;
			Font font = this.Font;
			string dayString = "";
			for (int row = 0; row < this.rowCount; row++)
			{
				for (int col = 0; col < 7; col++)
				{
					date = date.AddDays(1);
					
					// With WeekCount positive, every cell is painted. In month mode only the
					// displayed month's days are; the rest get a blank cell image unless
					// ThisMonthOnly is set.
					if (this.weekCount > 0)
					{
						draw = true;
					}
					else
					{
						draw = date.Year == this.year && date.Month == this.month;
					}
					
					// Cells step by 28 x 15 pixels but are 29 x 16, so neighbours overlap by one
					// pixel and share a border. For example, column 3, row 2 starts at x = 84, y =
					// titleHeight + 30.
					int x1 = (Calendar.DAY_WIDTH - 1) * col;
					int y1 = titleHeight + (Calendar.DAY_HEIGHT - 1) * row;
					r = new Rectangle(x1, y1, Calendar.DAY_WIDTH, Calendar.DAY_HEIGHT);
					if (draw)
					{
						if (this.multiSelect)
						{
							check = this.selected[row, col];
						}
						else
						{
							check = date == this.selectDate;
						}
						
						Image img;
						
						// Selection takes precedence over hover. In read-only mode the selected
						// image is not used, and a selected cell gets a pale fill inside its
						// border instead.
						if (check && !this.readOnly)
							img = Properties.Resources.CalendarCellSC;
						else if (this.focus != null && this.focus[0] == col && this.focus[1] == row)
							img = Properties.Resources.CalendarCellSF;
						else
							img = Properties.Resources.CalendarCellSD;
						g.DrawImage(img, r, 0, 0, r.Width, r.Height, GraphicsUnit.Pixel);
						
						if (check)
						{
							if (this.readOnly)
							{
								g.FillRectangle(new SolidBrush(Color.FromArgb(249, 224, 231)), new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2));
							}
						}

						// Today's cell gets a red frame 2 pixels thick drawn inside it.
						if (date == DateTime.Today)
						{
							Rectangle rect = new Rectangle(x1 + 1, y1 + 1, 26, 13);
							Pen mypen = new Pen(Color.Red, 2);
							g.DrawRectangle(mypen, rect);
						}

						if (date.Year == DateTime.Today.Year && date.Month == DateTime.Today.Month && date.Day == DateTime.Today.Day)
						{
							font = new Font("Verdana", this.Font.Size - 2f, FontStyle.Bold);
						}
						else
						{
							font = new Font("Verdana", this.Font.Size - 2f, FontStyle.Regular);
						}

						// The first day of a neighbouring month is written month/day to show where
						// months change. The "%d" form makes a lone d the day-number custom format
						// rather than the short date pattern.
						if (date.Day == 1 && date.Month != this.month)
						{
							dayString = date.ToString("M/d");
						}
						else
						{
							dayString = date.ToString("%d");
						}
						// Holiday dates pass index 7 instead of their column, so they take the
						// colour GetWeekColor returns for 7 rather than their weekday's colour.
						int w = ((this.holidays != null && this.holidays.Contains(date)) ? 7 : col);
						b = new SolidBrush(Week.GetWeekColor(w));
						g.DrawString(dayString, font, b, r, sf);

						// Subclass hook, called after the day number so overrides can draw over
						// each painted cell.
						this.DrawString(g, r, date);
					}
					else if (!this.thisMonthOnly)
					{
						Image img = Properties.Resources.CalendarCellSD;
						g.DrawImage(img, r, 0, 0, r.Width, r.Height, GraphicsUnit.Pixel);
					}
				}
			}
		}
	}
}
