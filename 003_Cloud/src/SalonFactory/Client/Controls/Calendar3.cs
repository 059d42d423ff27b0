/*
 * A WinForms calendar control that paints a month, or a run of weeks, as a title band, a weekday
 * header row and a grid of day cells, and lets the user select dates by clicking. Each cell is
 * addressed by row and column counted from startDate, the day before the first cell. GetDate turns
 * a cell into a date, GetPoint turns a date back into a cell index, and the selection flags in
 * selected are stored by that cell position. Year, Month and WeekCount recompute startDate through
 * CalendarChange and then redraw. A click goes through SetDate, which raises the cancellable
 * DateClick before toggling a flag, and ValueChanged fires afterwards; callers can also set flags
 * in bulk by weekday, holiday list or VirtualHolidayFlag and read them back.
 */
namespace Cloud.SalonFactory.Client.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Cloud.SalonFactory.Client.ComponentModel;
    using Cloud.SalonFactory.Client.Drawing;
    using Cloud.SalonFactory.Client.Properties;
    using Cloud.SalonFactory.Common.Sys;

    /// <summary>
    /// Calendar3 の概要の説明です。
    /// </summary>
    public class Calendar3 : AbstractImageDrawBase
    {
        #region 定数
        /// <summary>
        /// 表示最大週数です。
        /// </summary>
        public const int MAX_WEEK = 10;

        /// <summary>
        /// Size of one drawn day cell. Cells are placed every 28 pixels across and 15 down, so each
        /// cell overlaps its right and lower neighbour by one pixel; the mouse handlers divide by
        /// 28 and 15, not by these sizes.
        /// </summary>
        private const int DAY_WIDTH = 29;
        private const int DAY_HEIGHT = 16;
        #endregion

        #region フィールド
        /// <summary>
        /// When true, clicks, hover and mouse-leave are ignored, and selected cells are drawn with
        /// a pale pink fill instead of the selection image.
        /// </summary>
        private bool readOnly;
        #endregion

        /// <summary>
        /// 読み取り専用か否かを取得または設定します。
        /// </summary>
        public bool ReadOnly
        {
            get { return this.readOnly; }
            set { this.readOnly = value; }
        }

        #region フィールド
        /// <summary>
        /// Dates drawn with the holiday colour and used by SetHolidaySelect and IsHolidaySelect.
        /// They are matched with Contains and date equality, so entries must equal the midnight
        /// cell dates exactly. The value may be null, and every method here that reads it checks
        /// for that.
        /// </summary>
        private System.Collections.Generic.IList<System.DateTime> holidays;

        /// <summary>
        /// 祝祭日情報を設定ます。
        /// </summary>
        public System.Collections.Generic.IList<System.DateTime> Holidays
        {
            get
            {
                return this.holidays;
            }
            set
            {
                this.holidays = value;
            }
        }
        #endregion


        #region フィールド
        /// <summary>
        /// 選択日
        /// </summary>
        protected System.DateTime selectDate;

        /// <summary>
        /// カレンダーの年
        /// </summary>
        protected int year;
        #endregion

        #region フィールド
        /// <summary>
        /// カレンダーの月
        /// </summary>
        protected int month;
        #endregion

        #region フィールド
        /// <summary>
        /// 日付文字の表示位置 垂直方向
        /// </summary>
        protected StringAlignment dayVAlign;
        #endregion

        #region フィールド
        /// <summary>
        /// 日付文字の表示位置 水平方向
        /// </summary>
        protected StringAlignment dayHAlign;
        #endregion

        #region フィールド
        private Color selectBackColor;
        #endregion

        #region フィールド
        private Color titleBackColor;
        #endregion

        #region フィールド
        private Color titleForeColor;
        #endregion

        #region フィールド
        /// <summary>
        /// In multi-select mode a cell is highlighted by its flag in selected; otherwise only the
        /// cell equal to selectDate is highlighted, and clicking the header band does nothing.
        /// </summary>
        private bool multiSelect;
        #endregion

        #region フィールド
        /// <summary>
        /// When true, cells outside the displayed month are left white instead of getting the plain
        /// cell image.
        /// </summary>
        private bool thisMonthOnly;
        #endregion

        #region フィールド
        /// <summary>
        /// -1 means month view; 1 to MAX_WEEK means week mode, where _Draw treats every cell as in
        /// range. Only values above 1 move startDate to the week before today.
        /// </summary>
        private int weekCount;
        #endregion

        #region フィールド
        /// <summary>
        /// Height of the title row and of the weekday header row: the font's line height plus 5
        /// pixels.
        /// </summary>
        private int fontHeight;
        #endregion

        #region フィールド
        /// <summary>
        /// Combined height of the title and weekday header rows, twice fontHeight; day rows start
        /// below it and mouse Y is measured from it.
        /// </summary>
        private int titleHeight;
        #endregion

        #region フィールド
        /// <summary>
        /// Selection flags by grid row and column, sized for MAX_WEEK rows. Flags belong to
        /// positions, not dates, and CalendarChange does not clear them, so after a month change
        /// the same cells stay flagged under their new dates.
        /// </summary>
        private bool[,] selected;
        #endregion

        #region フィールド
        /// <summary>
        /// The day before the first drawn cell, that is, the Saturday before the Sunday that opens
        /// row 0; cell (col, row) is startDate + 1 + row * 7 + col.
        /// </summary>
        private DateTime startDate;

        #endregion

        #region フィールド
        /// <summary>
        /// Hovered cell as {column, row} computed from the mouse position, or null once the mouse
        /// has left; _Draw uses it to pick the hover image.
        /// </summary>
        private int[] focus;
        #endregion

        #region フィールド
        /// <summary>
        /// Number of week rows that are drawn, hit-tested and scanned by the bulk methods; nothing
        /// in this class changes it from 6.
        /// </summary>
        private int rowCount = 6;
        #endregion

        #region イベント
        /// <summary>
        /// 日付がクリックされた時に発生します。
        /// </summary>
        [Description("日付がクリックされた時に発生します。")]
        [Category("アクション")]
        public event DateClickEventHandler DateClick;
        #endregion

        #region イベント
        /// <summary>
        /// 日付に変更があった場合に発生します。
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public Calendar3()
            : base()
        {
            // The control starts on today's month, with single selection and month view (weekCount
            // -1).
            this.selectDate = DateTime.Today;
            this.year = this.selectDate.Year;
            this.month = this.selectDate.Month;
            this.selectBackColor = SystemColors.Highlight;
            this.titleBackColor = SystemColors.ActiveCaption;
            this.titleForeColor = SystemColors.ActiveCaptionText;
            this.dayVAlign = StringAlignment.Center;
            this.dayHAlign = StringAlignment.Center;
            this.multiSelect = false;
            this.thisMonthOnly = false;
            this.weekCount = -1;
            // Allocated once at the largest week count and never reallocated.
            this.selected = new bool[Calendar3.MAX_WEEK, 7];
            // FontChange runs with initialize forced true, so it computes the row heights without
            // calling CalendarChange; startDate is first set when Year, Month, WeekCount or a
            // later font change runs CalendarChange. The previous flag is restored afterwards.
            bool oldinit = this.initialize;
            this.initialize = true;
            this.FontChange();
            this.initialize = oldinit;
        }
        #endregion

        #region プロパティ SelectDate ☆
        /// <summary>
        /// カレンダーの選択日です。
        /// </summary>
        public DateTime SelectDate
        {
            get
            {
                return this.selectDate;
            }
            set
            {
                // Only the date is replaced; the flags in selected are left as they are, so this
                // value affects highlighting only in single-select mode.
                this.selectDate = value;
                this.Draw();

                // Raised on every set, even when the value has not changed.
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, EventArgs.Empty);
                }
            }
        }
        #endregion

        #region プロパティ Year ☆
        /// <summary>
        /// カレンダーの年です。
        /// </summary>
        [Category("表示")]
        [Description("カレンダーの年です。")]
        public int Year
        {
            get
            {
                return this.year;
            }
            set
            {
                // The value is clamped before the start date is recomputed and the grid is
                // redrawn.
                this.SetYear(value);
                this.CalendarChange();
                this.Draw();
            }
        }
        #endregion

        #region メソッド SetYear
        /// <summary>
        /// year プロパティの Set 処理です。year プロパティの表示範囲外の処理を行います。
        /// </summary>
        /// <param name="year">プロパティの設定値</param>
        protected virtual void SetYear(int year)
        {
            // Clamps to the years DateTime supports instead of throwing; for example, 10000
            // becomes 9999 and 0 becomes 1.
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
        #endregion

        #region プロパティ Month ☆
        /// <summary>
        /// カレンダーの月です。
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
                // Clamped like Year, then the grid is rebuilt for the new month.
                this.SetMonth(value);
                this.CalendarChange();
                this.Draw();
            }
        }
        #endregion

        #region メソッド SetMonth
        /// <summary>
        /// month プロパティの Set 処理です。month プロパティの表示範囲外の処理を行います。
        /// </summary>
        /// <param name="month">プロパティの設定値</param>
        protected virtual void SetMonth(int month)
        {
            // Out-of-range months are clamped, not rolled over: 0 becomes 1 and 13 becomes 12, and
            // the year stays unchanged.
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
        #endregion

        #region メソッド SetYearMonth
        /// <summary>
        /// カレンダーの年月を設定します。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        public void SetYearMonth(int year, int month)
        {
            // Each property setter recomputes the grid and redraws, so this call draws twice; the
            // month is applied first, against the old year.
            this.Month = month;
            this.Year = year;
        }
        #endregion

        #region プロパティ SelectBackColor ☆
        /// <summary>
        /// 選択時の背景色です。
        /// </summary>
        [DefaultValue(typeof(Color), "Highlight")]
        [Description("選択時の背景色です。")]
        [Category("表示")]
        public Color SelectBackColor
        {
            get
            {
                return this.selectBackColor;
            }
            set
            {
                this.selectBackColor = value;
                this.Draw();
            }
        }
        #endregion

        #region プロパティ TitleBackColor ☆
        /// <summary>
        /// タイトルの背景色です。
        /// </summary>
        [DefaultValue(typeof(Color), "ActiveCaption")]
        [Description("タイトルの背景色です。")]
        [Category("表示")]
        public Color TitleBackColor
        {
            get
            {
                return this.titleBackColor;
            }
            set
            {
                this.titleBackColor = value;
                this.Draw();
            }
        }
        #endregion

        #region プロパティ TitleForeColor ☆
        /// <summary>
        /// タイトルの前景色です。
        /// </summary>
        [DefaultValue(typeof(Color), "ActiveCaptionText")]
        [Category("表示")]
        [Description("タイトルの前景色です。")]
        public Color TitleForeColor
        {
            get
            {
                return this.titleForeColor;
            }
            set
            {
                this.titleForeColor = value;
                this.Draw();
            }
        }
        #endregion

        #region プロパティ DayVAlign ☆
        /// <summary>
        /// 日付文字の縦位置です。
        /// </summary>
        [DefaultValue(typeof(StringAlignment), "Center")]
        [Category("表示")]
        [Description("日付文字の縦位置です。")]
        public StringAlignment DayVAlign
        {
            get
            {
                return this.dayVAlign;
            }
            set
            {
                this.dayVAlign = value;
                this.Draw();
            }
        }
        #endregion

        #region プロパティ DayHAlign ☆
        /// <summary>
        /// 日付文字の横位置です。
        /// </summary>
        [DefaultValue(typeof(StringAlignment), "Center")]
        [Category("表示")]
        [Description("日付文字の横位置です。")]
        public StringAlignment DayHAlign
        {
            get
            {
                return this.dayHAlign;
            }
            set
            {
                this.dayHAlign = value;
                this.Draw();
            }
        }
        #endregion

        #region プロパティ MultiSelect ☆
        /// <summary>
        /// 複数選択が可能かを指定します。
        /// </summary>
        [Category("動作")]
        [DefaultValue(false)]
        [Description("複数選択が可能かを指定します。")]
        public bool MultiSelect
        {
            get
            {
                return this.multiSelect;
            }
            set
            {
                // Switching the mode neither clears nor fills the flags in selected.
                this.multiSelect = value;
                this.Draw();
            }
        }
        #endregion

        #region プロパティ ThisMonthOnly
        /// <summary>
        /// 当月のみ表示かを指定します。
        /// </summary>
        [DefaultValue(false)]
        [Category("動作")]
        [Description("当月のみ表示かを指定します。")]
        public bool ThisMonthOnly
        {
            get
            {
                return this.thisMonthOnly;
            }
            set
            {
                this.thisMonthOnly = value;
                this.Draw();
            }
        }
        #endregion

        #region プロパティ WeekCount
        /// <summary>
        /// 表示週数を指定します。
        /// 0 以下の場合は、1 月分を表示します。
        /// </summary>
        [DefaultValue(-1)]
        [Category("表示")]
        [Description("表示週数を指定します。0 以下の場合は、1 月分を表示します。")]
        public int WeekCount
        {
            get
            {
                return this.weekCount;
            }
            set
            {
                // Zero and all negative values map to -1 (month view); for example, 15 is clamped
                // to MAX_WEEK = 10, and 3 is kept.
                if (value < 1)
                {
                    this.weekCount = -1;
                }
                else if (value > Calendar3.MAX_WEEK)
                {
                    this.weekCount = Calendar3.MAX_WEEK;
                }
                else
                {
                    this.weekCount = value;
                }
                // Week mode anchors on today instead of the first of the month, so the start date
                // must be recomputed.
                this.CalendarChange();
                this.Draw();
            }
        }
        #endregion

        #region メソッド SetSelect
        /// <summary>
        /// 指定された日付の選択状態を設定します。
        /// </summary>
        /// <param name="date">日</param>
        /// <param name="value">選択状態</param>
        public void SetSelect(DateTime date, bool value)
        {
            // GetPoint gives the cell index counted from the first cell; a negative value means
            // the date lies before the grid.
            int point = this.GetPoint(date);
            if (point < 0)
            {
                return;
            }
            // Row and column follow from the index: index 10 is row 1, column 3. Rows greater than
            // rowCount are dropped.
            int row = point / 7;
            if (row > this.rowCount)
            {
                return;
            }
            int col = point % 7;
            // Unlike SetHolidaySelect, this also moves selectDate to the given date, and it
            // neither redraws nor raises ValueChanged.
            this.selectDate = date;
            this.selected[row, col] = value;
        }
        #endregion

        #region メソッド SetVirtualHoliDayFlag
        /// <summary>
        /// 指定された仮休ビットグループの選択状態を設定します。
        /// </summary>
        /// <param name="virtualHolidayFlag">仮休ビットグループ</param>
        /// <param name="isValuChanged">ValueChangedイベントを発生させるか否か</param>
        public void SetVirtualHoliDayFlag(Cloud.SalonFactory.Common.Types.VirtualHolidayFlag virtualHolidayFlag, bool isValuChanged)
        {
            // Walks every day of the displayed month, so cells belonging to adjacent months are
            // not touched.
            int daysInMonth = DateTime.DaysInMonth(this.year, this.month);

            for (int day = 1; day <= daysInMonth; day++)
            {
                // Each SetSelect call also sets selectDate, so afterwards selectDate is the last
                // day of the month.
                SetSelect(new DateTime(this.year, this.month, day), virtualHolidayFlag.IsVirtualHolidayGroup(day));
            }

            this.Draw();
            // The event is raised only when a handler is attached and the caller asks for it.
            if (this.ValueChanged != null && isValuChanged == true)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region メソッド GetVirtualHolidayFlag
        /// <summary>
        /// 指定された仮休ビットグループの選択状態を取得します。
        /// </summary>
        /// <param name="virtualHolidayFlag">仮休ビットグループ</param>
        /// <returns>ビットグループ</returns>
        public Cloud.SalonFactory.Common.Types.VirtualHolidayFlag GetVirtualHolidayFlag(Cloud.SalonFactory.Common.Types.VirtualHolidayFlag virtualHolidayFlag)
        {
            // This local, named year, holds the number of days in the displayed month.
            int year = DateTime.DaysInMonth(this.year, this.month);

            for (int day = 1; day <= year; day++)
            {
                // A selected day sets its holiday bit. An unselected day clears its bit only if it
                // belongs to the virtual holiday group, so days outside the group keep whatever
                // bit they already had.
                if (GetSelect(new DateTime(this.year, this.month, day)))
                {
                    virtualHolidayFlag.HolidayFlag.SetHoliday(day);
                }
                else
                {
                    if (virtualHolidayFlag.IsVirtualHolidayGroup(day))
                    {
                        virtualHolidayFlag.HolidayFlag.ClearHoliday(day);
                    }
                }
            }

            // The argument is returned after its HolidayFlag has been updated.
            return virtualHolidayFlag;
        }
        #endregion

        #region メソッド SetWeekSelect
        /// <summary>
        /// 指定された曜日の選択状態を設定します。
        /// </summary>
        /// <param name="weekNo">曜日 (日:0,月:1,火:2,水:3,木:4,金:5)</param>
        /// <param name="value">選択状態</param>
        /// <param name="isValuChanged">ValueChangedイベントを発生させるか否か</param>
        public void SetWeekSelect(int weekNo, bool value, bool isValuChanged)
        {
            // Only the upper bound is checked; weekNo is used directly as the column, where 0 is
            // Sunday.
            if (weekNo > 6)
            {
                return;
            }
            // Every row of the column is set, including cells that belong to the previous or next
            // month.
            for (int row = 0; row < this.rowCount; row++)
            {
                this.selected[row, weekNo] = value;
            }
            this.Draw();
            if (this.ValueChanged != null && isValuChanged == true)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region メソッド SetHolidaySelect
        /// <summary>
        /// 指定された祝祭日の選択状態を設定します。
        /// </summary>
        /// <param name="value">選択状態</param>
        /// <param name="isValuChanged">ValueChangedイベントを発生させるか否か</param>
        public void SetHolidaySelect(bool value, bool isValuChanged)
        {
            // With no holiday list, nothing is drawn and no event is raised.
            if (this.holidays == null)
                return;

            for (int i = 0; i < this.holidays.Count; i++)
            {
                // Uses the same mapping as SetSelect: holidays before the first cell or below the
                // grid are skipped, and selectDate is left unchanged.
                int point = this.GetPoint(this.holidays[i]);
                if (point < 0)
                {
                    continue;
                }
                int row = point / 7;
                if (row > this.rowCount)
                {
                    continue;
                }
                int col = point % 7;

                this.selected[row, col] = value;
            }

            this.Draw();
            if (this.ValueChanged != null && isValuChanged == true)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region メソッド IsWeekSelect
        /// <summary>
        /// 指定された曜日が全日選択されているかを設定します。
        /// </summary>
        /// <param name="weekNo">曜日 (日:0,月:1,火:2,水:3,木:4,金:5,土:6)</param>
        /// <returns>選択されている場合は true、それ以外は false</returns>
        public bool IsWeekSelect(int weekNo)
        {
            // Column numbers above 6 are reported as selected.
            if (weekNo > 6)
            {
                return true;
            }

            // Only cells whose date falls in the displayed month are checked, so flags on
            // adjacent-month cells in the column do not matter; in week mode, cells outside the
            // month are skipped the same way.
            for (int row = 0; row < this.rowCount; row++)
            {
                DateTime value = this.GetDate(weekNo, row);
                if (this.month == value.Month)
                {
                    if (!this.selected[row, weekNo])
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region メソッド IsHolidaySelect
        /// <summary>
        /// 祝祭日が選択されているかを設定します。
        /// </summary>
        /// <returns>選択されている場合は true、それ以外は false</returns>
        public bool IsHolidaySelect()
        {
            // No list, or an empty one, counts as all selected.
            if (this.holidays == null)
            {
                return true;
            }

            for (int i = 0; i < this.holidays.Count; i++)
            {
                // GetSelect returns false for a holiday outside the grid, so a holiday in another
                // month makes the result false.
                if (this.GetSelect(this.holidays[i]) == false)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region メソッド GetSelect
        /// <summary>
        /// 指定された日付の選択状態を取得します。
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>選択状態</returns>
        public bool GetSelect(DateTime date)
        {
            // Dates before the first cell, or more than rowCount rows below it, read as not
            // selected.
            int point = this.GetPoint(date);
            if (point < 0)
            {
                return false;
            }
            int row = point / 7;
            if (row > this.rowCount)
            {
                return false;
            }
            int col = point % 7;
            return this.selected[row, col];
        }
        #endregion

        #region メソッド GetWeekDate
        /// <summary>
        /// 指定された日付の週を数値で返します。
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>週</returns>
        public static int GetWeekNo(DateTime date)
        {
            // Sunday is 0 and Saturday is 6, the same order as the grid's columns.
            return (int)date.DayOfWeek;
        }
        #endregion

        #region メソッド GetPoint
        /// <summary>
        /// Index of the date's cell counted from the first cell; one is subtracted because
        /// startDate is the day before that cell. Example: if the 1st falls on a Wednesday,
        /// startDate is four days earlier, so the 1st gets index 3 (row 0, column 3).
        /// </summary>
        private int GetPoint(DateTime date)
        {
            TimeSpan span = date - this.startDate;
            return span.Days - 1;
        }
        #endregion

        #region メソッド GetWeekBrush
        /// <summary>
        /// Sunday maps to red, Saturday to blue and every other column to black.
        /// </summary>
        private Brush GetWeekBrush(int weekNo)
        {
            switch (weekNo)
            {
                case 0: //日
                    return Brushes.Red;
                case 6: // 土
                    return Brushes.Blue;
                default:
                    return Brushes.Black;
            }
        }
        #endregion

        #region メソッド GetDayBrush
        /// <summary>
        /// 指定された日付の表示カラーを設定または取得する。
        /// </summary>
        /// <param name="date">日</param>
        /// <returns>文字表示色</returns>
        protected virtual Brush GetDayBrush(DateTime date)
        {
            // Overridable hook for a per-date text colour; this class returns null.
            return null;
        }
        #endregion

        #region メソッド DrawString
        /// <summary>
        /// 日付の文字描画を設定または取得する。
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        /// <param name="rect">位置</param>
        /// <param name="date">日</param>
        protected virtual void DrawString(Graphics g, Rectangle rect, DateTime date)
        { }
        #endregion

        #region メソッド OnFontChanged
        /// <summary>
        /// フォントが変更された時に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFontChanged(EventArgs e)
        {
            // FontChange recomputes the row heights and the start date, then the control repaints
            // with them.
            base.OnFontChanged(e);
            this.FontChange();
            this.Draw();
        }
        #endregion

        #region メソッド OnMouseClick
        /// <summary>
        /// マウスが押された時に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // In read-only mode the click is dropped before the base handler runs, so MouseClick
            // subscribers are not notified either.
            if (this.readOnly)
            {
                return;
            }

            base.OnMouseClick(e);
            this.Focus();
            int selectX;
            int selectY;

            // The column is found from the 28-pixel cell step used when drawing.
            selectX = e.X / 28;
            // Clicks right of the seventh column (X of 196 or more) are ignored.
            if (selectX > 6)
            {
                return;
            }
            // A click in the title or weekday band acts on a whole column. In multi-select mode
            // the cell in every row of that column is toggled, each through SetDate and its own
            // DateClick event; in single-select mode the click is ignored.
            if (e.Y < titleHeight)
            {
                if (this.multiSelect)
                {
                    for (int row = 0; row < this.rowCount; row++)
                    {
                        this.SetDate(selectX, row);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // Rows are 15 pixels apart below titleHeight; for example, with titleHeight 40, a
                // click at Y 72 gives row 2.
                selectY = (e.Y - titleHeight) / 15;
                if (selectY >= this.rowCount)
                {
                    return;
                }
                SetDate(selectX, selectY);
            }
            // ValueChanged fires after any click that reaches this point, even when DateClick
            // handlers cancelled every toggle.
            this.Draw();
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region メソッド OnMouseMove
        /// <summary>
        /// マウスが移動した時に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.readOnly)
            {
                return;
            }

            base.OnMouseMove(e);
            // Stores the hovered cell using the same 28 by 15 pixel arithmetic as clicks, and
            // redraws on every move.
            this.focus = new int[] { e.X / 28, (e.Y - titleHeight) / 15 };
            this.Draw();
        }

        /// <summary>
        /// マウスがコントロール上から外部に移動した時に発生するイベントです。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.readOnly)
            {
                return;
            }

            base.OnMouseLeave(e);
            // Clearing focus removes the hover image on the next draw.
            this.focus = null;
            this.Draw();
        }
        #endregion

        #region メソッド SetDate
        /// <summary>
        /// Raises DateClick first; a handler that sets Cancel stops both the selectDate change and
        /// the toggle. Otherwise the cell's flag is flipped, so a second click on the same cell
        /// deselects it.
        /// </summary>
        private void SetDate(int col, int row)
        {
            DateTime date = GetDate(col, row);
            DateClickEventArgs e = new DateClickEventArgs();
            e.Date = date;
            this.OnDateClick(e);
            if (e.Cancel)
            {
                return;
            }
            this.selectDate = date;
            selected[row, col] = !selected[row, col];
        }
        #endregion

        #region メソッド GetDate
        private DateTime GetDate(int col, int row)
        {
            // Inverse of GetPoint, where the +1 skips startDate itself. Example: column 3, row 1
            // is startDate + 11 days.
            return this.startDate.AddDays(1 + row * 7 + col);
        }
        #endregion

        #region メソッド OnDateClick
        /// <summary>
        /// OnDateClick イベントのハンドラです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected virtual void OnDateClick(DateClickEventArgs e)
        {
            // Handlers receive the caller's own args object, so a Cancel they set is seen by
            // SetDate.
            if (this.DateClick != null)
            {
                this.DateClick(this, e);
            }
        }
        #endregion

        #region メソッド OnLayout
        /// <summary>
        /// サイズ変更時の処理です。
        /// </summary>
        /// <param name="levent"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The size hook runs before the base layout logic.
            this.SizeChange();
            base.OnLayout(levent);
        }
        #endregion

        #region メソッド FontChange
        private void FontChange()
        {
            // Example: a 12-pixel font line gives fontHeight 17 and titleHeight 34 for the title
            // row plus the weekday row.
            this.fontHeight = (int)this.Font.GetHeight() + 5;
            this.titleHeight = this.fontHeight * 2;
            // While the constructor runs, the start date is not computed here.
            if (!this.initialize)
            {
                this.CalendarChange();
            }
        }
        #endregion

        #region メソッド CalendarChange
        private void CalendarChange()
        {
            // Week mode (more than one week) starts the grid from the week before today and
            // ignores Year and Month; otherwise the grid starts from the first of the displayed
            // month.
            if (this.weekCount > 1)
            {
                this.startDate = DateTime.Today.AddDays(-7);
            }
            else
            {
                this.startDate = new DateTime(this.year, this.month, 1);
            }
            // Steps back 1 + weekday days to reach the day before the first cell. An anchor on a
            // Sunday moves back one day; an anchor on a Saturday moves back seven.
            this.startDate = this.startDate.AddDays((1 + GetWeekNo(this.startDate)) * -1);
            if (!this.initialize)
            {
                this.SizeChange();
            }
        }
        #endregion

        #region メソッド SizeChange
        private void SizeChange()
        {
        }
        #endregion

        #region プロパティ BackColor
        /// <summary>
        /// バックカラーを取得します。
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public new Color BackColor
        {
            // These get-only `new` members hide the base setters from the designer and from code
            // that holds a Calendar3 reference; through a base-type reference, the setters remain
            // reachable.
            get { return base.BackColor; }
        }
        #endregion

        #region プロパティ ForeColor
        /// <summary>
        /// フォアカラーを取得します。
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
        }
        #endregion


        #region プロパティ Text
        /// <summary>
        /// テキストを取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new string Text
        {
            // Text is hidden the same way, because the control draws its own title.
            get { return base.Text; }
        }
        #endregion


        #region メソッド Draw
        /// <summary>
        /// 描画処理を行います。
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        protected override void _Draw(Graphics g)
        {
            int mywidth = this.Width;
            StringFormat f = GraphicsUtil.CenterStringFormat;

            // The whole surface is repainted from white on every call.
            g.Clear(Color.White);
            
            // The title text area is inset from the right edge, while the gradient band is a fixed
            // 203 pixels wide whatever the control's width.
            mywidth -= 3;
            Rectangle rect = new Rectangle(1, 1, mywidth, this.fontHeight);

            // タイトル背景（当月はピンク、それ以外はグレー）
            Color titleColor = (this.month == DateTime.Today.Month && this.year == DateTime.Today.Year) ? Color.Pink : Color.LightGray;
            // Pink marks today's month and grey marks any other, each fading to white.
            GraphicsUtil.DrawVerticalGradientRectangle(g, new Rectangle(1, 0, 203, this.fontHeight), titleColor, Color.White);
            rect.Y += 1;

           　g.DrawString(this.year + "年 " + this.month + "月", new Font(this.Font, FontStyle.Regular), new SolidBrush(SalonFactoryCommon.FORE_COLOR), rect, f);

            Brush brush = new SolidBrush(SalonFactoryCommon.FORE_COLOR);

            // カレンダー上部の日付表示（日～土）
            for (int i = 0; i < 7; i++)
            {
                // Weekday names are taken one character at a time, Sunday first, and drawn in the
                // second band at y = fontHeight with the same 28-pixel step as the cells.
                g.DrawString("日月火水木金土".Substring(i, 1), this.Font, brush, new Rectangle(28 * i, this.fontHeight , DAY_WIDTH, this.fontHeight), f);
            }

            // From here on, the same format places day numbers using the DayVAlign and DayHAlign
            // settings.
            f.Alignment = this.dayVAlign;
            f.LineAlignment = this.dayHAlign;

            // カレンダー本体
            DateTime dt = this.startDate;
            bool isInMonth = false;
            bool isSelect = false;
            Font fo = this.Font;
            string s = "";
            int wNo;
            // 月間表示
            for (int row = 0; row < this.rowCount; row++)
            {
                // 週表示
                for (int col = 0; col < 7; col++)
                {
                    // dt begins at startDate and is advanced before use, so the first cell shows
                    // startDate + 1, matching GetDate.
                    dt = dt.AddDays(1);

                    // In week mode every cell is treated as in range; in month view, only dates of
                    // the displayed year and month are.
                    if (this.weekCount > 0)
                    {
                        isInMonth = true;
                    }
                    else
                    {
                        isInMonth = (dt.Year == this.year && dt.Month == this.month);
                    }
                    // Each cell's origin uses the 28 by 15 step while the cell itself is 29 by 16,
                    // so neighbouring cells share a one-pixel border.
                    int dx = 28 * col;
                    int dy = titleHeight + 15 * row;
                    Rectangle selectRect = new Rectangle(dx, dy, DAY_WIDTH, DAY_HEIGHT);
                    if (isInMonth)
                    {
                        if (this.multiSelect)
                        {
                            // Multi-select draws from the position flags; single-select highlights
                            // only the cell whose date equals selectDate.
                            isSelect = this.selected[row, col];
                        }
                        else
                        {
                            isSelect = (dt == this.selectDate);
                        }

                        // 日付セル
                        Image im;
                        // Image priority: selected (when editable), then hovered, then plain.
                        if (isSelect == true && this.readOnly == false)
                        {
                            im = Resources.CalendarCellSC;
                        }
                        else if (this.focus != null && this.focus[0] == col && this.focus[1] == row)
                        {
                            im = Resources.CalendarCellSF;
                        }
                        else
                        {
                            im = Resources.CalendarCellSD;
                        }
                        g.DrawImage(im, selectRect, 0, 0, selectRect.Width, selectRect.Height, GraphicsUnit.Pixel);

                        // 選択済み（読み取り専用）
                        if (true == isSelect && this.readOnly == true)
                        {
                            // Read-only mode shows selection as a pale pink fill inset one pixel
                            // inside the plain cell image.
                            g.FillRectangle(new SolidBrush(Color.FromArgb(249, 224, 231)), new Rectangle(selectRect.X + 1, selectRect.Y + 1, selectRect.Width - 2, selectRect.Height - 2));
                        }

                        #region 本日表示
                        if (dt == DateTime.Today)
                        {
                            // A 2-pixel red frame marks today's cell.
                            Rectangle tRect = new Rectangle(dx + 1, dy + 1, 26, 13);
                            Pen p = new Pen(Color.Red, 2);
                            g.DrawRectangle(p, tRect);
                        }
                        #endregion

                        // These branches come down to one rule: Verdana two points smaller than
                        // the control font, bold only for today.
                        if (dt.Year == DateTime.Today.Year)
                        {
                            if (dt.Month == DateTime.Today.Month)
                            {
                                if (dt.Day == DateTime.Today.Day)
                                {
                                    fo = new Font("Verdana", this.Font.Size - 2, FontStyle.Bold);
                                }
                                else
                                {
                                    fo = new Font("Verdana", this.Font.Size - 2, FontStyle.Regular);
                                }
                            }
                            else
                            {
                                fo = new Font("Verdana", this.Font.Size - 2, FontStyle.Regular);
                            }
                        }
                        else
                        {
                            fo = new Font("Verdana", this.Font.Size - 2, FontStyle.Regular);
                        }
                        // The first day of an adjacent month is written as month/day so the month
                        // boundary is visible; other cells show only the day number, since "%d"
                        // asks for the day without a leading zero.
                        if (dt.Day == 1 && dt.Month != this.month)
                        {
                            s = dt.ToString("M/d");
                        }
                        else
                        {
                            s = dt.ToString("%d");
                        }
                        // Holidays pass index 7 to Week.GetWeekColor instead of their column
                        // index.
                        wNo = (this.holidays != null && this.holidays.Contains(dt)) ? 7 : col;
                        brush = new SolidBrush(Common.Types.Week.GetWeekColor(wNo));
                        g.DrawString(s, fo, brush, selectRect, f);
                        // Subclasses can draw extra content over the cell after the date text.
                        this.DrawString(g, selectRect, dt);
                    }
                    else if (!this.thisMonthOnly)
                    {
                        // Out-of-range cells get the plain image unless ThisMonthOnly is set, in
                        // which case they stay white.
                        Image im = Resources.CalendarCellSD;
                        g.DrawImage(im, selectRect, 0, 0, selectRect.Width, selectRect.Height, GraphicsUnit.Pixel);
                    }
                }
            }
        }
        #endregion
    }
}
