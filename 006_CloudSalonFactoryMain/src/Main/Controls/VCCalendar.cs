/*
 * Draws a month calendar panel for the main screen and shows a schedule tooltip for its days. View
 * loads per-day counts, public-holiday flags and the shop and staff schedules for the month.
 * GetBitmap then lays the days out in a 7-column grid from the fields that SetDate and View fill.
 * OnMouseMove, OnClick, Tooltip_Paint and Tooltip_Click all turn mouse positions back into the
 * same day, column and hit areas using the shared start, dw and dh values. The shared TopForm
 * tooltip reads oldD and curSchedule, which the mouse handlers set.
 */
namespace Cloud.SalonFactory.Main.Main.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Cloud.SalonFactory.Client.Data.DAO;
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Client.Logic;
    using Cloud.SalonFactory.Client.Types;
    using Cloud.SalonFactory.Common.Sys;
    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Common.Util;
    using Cloud.SalonFactory.Main.Main;
    using Cloud.SalonFactory.Main.Properties;
    using Point = System.Drawing.Point;

    /// <summary>
    /// メイン画面カレンダークラスです。
    /// </summary>
    internal class VCCalendar : VCComponent
    {
        /// <summary>Workオブジェクト</summary>
        private static readonly Brush DAY_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR);

        /// <summary>Workオブジェクト</summary>
        private static readonly Brush SATURDAY_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR_BLUE);

        /// <summary>Workオブジェクト</summary>
        private static readonly Brush SUNDAY_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR_RED);

        /// <summary>Workオブジェクト</summary>
        private static readonly Brush HOLIDAY_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR_GREEN);

        /// <summary>Workオブジェクト</summary>
        private static readonly Brush SHOP_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR_BROWN);

        /// <summary>Workオブジェクト</summary>
        private static readonly Brush EMPLOYEE_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR_ORANGE);

        /// <summary>Workオブジェクト</summary>
        private static readonly StringFormat DEFAULT_FORMAT = new StringFormat();

        /// <summary>ツールチップ横幅</summary>
        private const int TOOLTIP_WIDTH = 240;

        /// <summary>ツールチップ縦幅</summary>
        private const int TOOLTIP_HEIGHT = 195;

        /// <summary>来店数</summary>
        public const string COUNT_TYPE_DEFAULT = "R";

        /// <summary>ｺﾝﾎﾟｰﾈﾝﾄの月ﾎﾞﾀﾝで指定された新しい月を表すｲﾍﾞﾝﾄです。</summary>
        public event System.EventHandler DateChanged = null;

        /// <summary>文字高さ</summary>
        private const int FONT_HEIGHT = 14;

        /// <summary>月ボタンの縦位置（他のパネルの見出しのボタンと同じ）</summary>
        private const int HEIGHT_BUTTON = 12;

        /// <summary>文字サイズ（中）</summary>
        private const int FONT_MIDDLE = 9;

        /// <summary>文字サイズ（曜日の見出し）</summary>
        private const int FONT_WIN = 9;

        /// <summary>文字サイズ（特大：ツールチップの見出し）</summary>
        private const int FONT_XLARGE = 14;

        /// <summary>初期日付ラベル</summary>
        public DateTime Date;

        /// <summary>件数指定</summary>
        public string CountType;

        /// <summary>日付別の件数表示ﾃｰﾌﾞﾙです。</summary>
        private int[] reserveCounts;

        /// <summary>予約DAO</summary>
        private ReserveDao reserveDao;

        /// <summary>施術内休業日DAO</summary>
        private InternalHolidayDao internalHolidayDao;

        /// <summary>メインのスケジュールを保持するハッシュマップです</summary>
        private IDictionary<int, IList<MainSchedule>> mainScheduleTable;

        /// <summary>祝日リスト</summary>
        private bool[] isHoliday;

        /// <summary>スケジュール領域</summary>
        private Rectangle scheduleRect = new Rectangle(40, 52, 12, 12);

        /// <summary>曜日開始</summary>
        private int start; // 開始

        /// <summary>日数</summary>
        private int days; // 日数

        /// <summary>週数</summary>
        private int week; // 週数

        /// <summary>セル横幅</summary>
        private int dw; // セル横幅

        /// <summary>セル数字高さ</summary>
        private int dh; // セル高さ

        /// <summary>現在のスケジュール</summary>
        private int curSchedule;

        /// <summary>メインのスケジュール数</summary>
        private int maxSchedule;

        /// <summary>現在の日付</summary>
        private int oldD; // 前回日付

        /// <summary>曜日</summary>
        private int curW;

        /// <summary>スケジュール表示フラグ</summary>
        private bool isSchedule;

        /// <summary>
        /// VCCalendar を初期化する
        /// </summary>
        /// <param name="rect">RECT</param>
        public VCCalendar(Rectangle rect)
            : base(rect.X, rect.Y, rect.Width, rect.Height)
        {
            // Date is assigned directly here rather than through SetDate, so days stays 0 and
            // TitleString stays unset until SetDate runs; before then GetBitmap draws no day
            // cells.
            this.TitleImage = Resources.Main_CalendarTitle;
            this.TypeString = "CALENDAR";
            // The DAOs are created once and reused: GetBitmap asks internalHolidayDao about every
            // drawn day on every redraw.
            this.reserveDao = ReserveDao.Create();
            this.internalHolidayDao = InternalHolidayDao.Create();
            this.reserveCounts = null;
            this.Date = DateTime.Today;
            this.CountType = COUNT_TYPE_DEFAULT;
            // The three navigation buttons share one row at HEIGHT_BUTTON. Their RelativeX offsets
            // are 75 apart, and each button is 70 wide.
            VCButton before = new VCButton("<< 前月", 0, HEIGHT_BUTTON, 70);
            before.RelativeX = -288;
            before.Click += delegate(object sender, System.EventArgs e)
            {
                // Each button goes through SetDate so that days, the title and the stored image
                // are refreshed and DateChanged fires before Invalidate requests a repaint.
                this.SetDate(Date.AddMonths(-1));
                this.Invalidate();
            };
            this.Add(before);
            VCButton today = new VCButton("今日", 0, HEIGHT_BUTTON, 70);
            today.RelativeX = -213;
            today.Click += delegate(object sender, System.EventArgs e)
            {
                this.SetDate(DateTime.Today);
                this.Invalidate();
            };
            this.Add(today);
            VCButton next = new VCButton("翌月 >>", 0, HEIGHT_BUTTON, 70);
            next.RelativeX = -138;
            next.Click += delegate(object sender, System.EventArgs e)
            {
                this.SetDate(this.Date.AddMonths(1));
                this.Invalidate();
            };
            this.Add(next);
            base.OnResize(System.EventArgs.Empty);

            // ツールチップ用
            TopForm.Instance.Tooltip.Paint += new PaintEventHandler(Tooltip_Paint);
            // The tooltip belongs to TopForm and is shared, so this calendar attaches its own
            // Paint and Click handlers to it; Dispose detaches the same two.
            TopForm.Instance.Tooltip.Click += new EventHandler(Tooltip_Click);
        }

        /// <summary>最小サイズを取得する</summary>
        /// <returns>最小サイズ</returns>
        public override Size GetMinSize()
        {
            // With this minimum of 460 by 230, GetBitmap's cells come out at (460 - 80) / 7 = 54
            // wide and (230 - 105) / 5 = 25 high for a five-row month.
            return new Size(460, 230);
        }

        /// <summary>
        /// リソース解放処理
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            // ツールチップ用
            TopForm.Instance.Tooltip.Paint -= new PaintEventHandler(Tooltip_Paint);
            // Removal works with fresh delegate instances because delegates compare equal by
            // target and method. Without it, the shared tooltip would keep calling into this
            // disposed calendar.
            TopForm.Instance.Tooltip.Click -= new EventHandler(Tooltip_Click);
        }

        /// <summary>イメージを生成する</summary>
        /// <returns>イメージ</returns>
        protected override Bitmap GetBitmap()
        {
            // Draws on top of the base bitmap in this order: the schedule checkbox, the three
            // count-type radios, the weekday headers, the grid lines, and then one cell per day.
            // The grid fields start, week, dw and dh are stored here so that the mouse handlers
            // can map pointer positions back to days.
            Bitmap bmp = base.GetBitmap();
            using (Graphics g = MainResourceManager.GetGraphics(bmp))
            {
                Image chk;
                // The radio row starts 247 px left of the right edge. The second and third radios
                // sit 70 and 82 px further right, which are the same boundaries OnClick uses to
                // pick CountType.
                int dx = this.rectangle.Width - 247;
                int y = 47;

                // スケジュール表示チェック
                chk = Resources.Main_CheckOff;
                // The checkbox image is drawn into scheduleRect, which OnClick also uses as its
                // hit area.
                if (this.isSchedule)
                {
                    chk = Resources.Main_CheckOn;
                }

                g.DrawImage(chk, this.scheduleRect, 0, 0, this.scheduleRect.Width, this.scheduleRect.Height, GraphicsUnit.Pixel);
                TopForm.Instance.DrawString(g, "スケジュールを表示", 55, y + 5, FONT_MIDDLE);

                // ラジオボタン
                chk = Resources.Main_RadioOff;
                // The first radio stays off unless CountType is "I", because chk was just reset to
                // RadioOff.
                if ("I".Equals(this.CountType))
                {
                    chk = Resources.Main_RadioOn;
                }

                g.DrawImage(chk, new Rectangle(dx, y, FONT_HEIGHT, FONT_HEIGHT), 0, 0, FONT_HEIGHT, FONT_HEIGHT, GraphicsUnit.Pixel);
                TopForm.Instance.DrawString(g, "来店数", dx + 17, y + 1, FONT_MIDDLE);

                dx += 70;
                if ("R".Equals(this.CountType))
                {
                    chk = Resources.Main_RadioOn;
                }
                else
                {
                    chk = Resources.Main_RadioOff;
                }

                g.DrawImage(chk, new Rectangle(dx, y, FONT_HEIGHT, FONT_HEIGHT), 0, 0, FONT_HEIGHT, FONT_HEIGHT, GraphicsUnit.Pixel);
                TopForm.Instance.DrawString(g, "未来店数", dx + 17, y + 1, FONT_MIDDLE);

                dx += 82;
                if ("A".Equals(this.CountType))
                {
                    chk = Resources.Main_RadioOn;
                }
                else
                {
                    chk = Resources.Main_RadioOff;
                }

                g.DrawImage(chk, new Rectangle(dx, y, FONT_HEIGHT, FONT_HEIGHT), 0, 0, FONT_HEIGHT, FONT_HEIGHT, GraphicsUnit.Pixel);
                TopForm.Instance.DrawString(g, "予約数", dx + 17, y + 1, FONT_MIDDLE);

                // There is a 40 px margin on each side, split into 7 columns; for example, a width
                // of 460 gives dw = 54, with the remainder pixels unused.
                this.dw = (this.rectangle.Width - 80) / 7;

                for (int i = 0; i < 7; i++)
                {
                    // Column i holds weekday i, and column 0 is Sunday, matching the DayOfWeek
                    // values used for dx below.
                    TopForm.Instance.DrawString(g, Week.GetString(i), new Rectangle(40 + (i * this.dw), 68, this.dw, 20), FONT_WIN);
                }

                // 縦線
                dx = 0;
                y = this.rectangle.Height - 20;
                // Only the six inner vertical lines are drawn, at the boundaries between columns
                // 0–6.
                for (int i = 1; i < 7; i++)
                {
                    dx = 40 + (i * this.dw);
                    g.DrawLine(Pens.LightGray, dx, 70, dx, y);
                }

                // start is the column of the 1st (0 = Sunday ... 6 = Saturday). dx is the running
                // column cursor for the day loop.
                this.start = (int)new DateTime(this.Date.Year, this.Date.Month, 1).DayOfWeek;
                dx = this.start;
                y = 85; // 曜日セルY座標

                // Rows needed = ceil((start + days) / 7). A Sunday-start February with 28 days
                // fills exactly 4 rows, while a Friday-start month with 31 days needs 5 + 31 = 36
                // cells and therefore 6 rows. A Friday-start month with 30 days needs only 35
                // cells, so it stays at 5.
                this.week = 5;
                if (this.start == 0 && this.days == 28)
                {
                    this.week = 4;
                }
                else if ((this.start == 5 && this.days == 31) || (this.start == 6 && this.days >= 30))
                {
                    this.week = 6;
                }

                // 105 px is taken by the header, the weekday row and the bottom margin; for
                // example, a height of 230 with 5 rows gives dh = 25.
                this.dh = (this.rectangle.Height - 105) / this.week;
                g.DrawLine(Pens.Gray, 40, y, this.rectangle.Width - 40, y);

                string count;
                Image today;
                Brush brush;
                Rectangle rectDate;
                DateTime date;
                string holidayName;
                // todayDay stays -1 unless the shown month is the current one, so no cell gets the
                // today badge or the gray frame.
                int todayDay = -1;
                if (this.Date.Year == DateTime.Today.Year)
                {
                    if (this.Date.Month == DateTime.Today.Month)
                    {
                        todayDay = DateTime.Today.Day;
                    }
                }

                // 件数表示高さ
                int ypos = this.dh - 4;
                // The count badge is dh - 4 high, capped at 26 px; for example, dh 25 gives 21,
                // and dh 60 gives 26.
                if (ypos > 26)
                {
                    ypos = 26;
                }

                // 休業日
                int ypos2 = this.dh - 6;
                // The holiday image height follows the same rule, 2 px smaller, with a cap of 24.
                if (ypos2 > 24)
                {
                    ypos2 = 24;
                }

                // The day loop advances dx and wraps it into the next row after Saturday, so cell
                // positions depend only on start, dw and dh.
                for (int d = 1; d <= this.days; d++)
                {
                    date = new DateTime(this.Date.Year, this.Date.Month, d);
                    holidayName = string.Empty;
                    // rectDate is the cell inset by 1 px on every side, so fills and the inner
                    // frame do not cover the grid lines.
                    rectDate = new Rectangle(40 + (dx * this.dw) + 1, y + 1, this.dw - 2, this.dh - 2);

                    // 曜日カラー
                    switch (dx)
                    {
                        // The background and the default number colour come from the column:
                        // Sunday and Saturday get their own brushes, and every other weekday gets
                        // DAY_BRUSH.
                        case (int)DayOfWeek.Sunday:
                            brush = SUNDAY_BRUSH;
                            g.FillRectangle(new SolidBrush(SalonFactoryCommon.BACK_COLOR_SKIN), rectDate);
                            break;
                        case (int)DayOfWeek.Saturday:
                            brush = SATURDAY_BRUSH;
                            g.FillRectangle(new SolidBrush(SalonFactoryCommon.BACK_COLOR_BLUE), rectDate);
                            break;
                        default:
                            brush = DAY_BRUSH;
                            g.FillRectangle(new SolidBrush(Color.White), rectDate);
                            break;
                    }

                    // 休業日カラー
                    if (this.internalHolidayDao.IsHoliday(date))
                    {
                        // mainScheduleTable is built by View, so View must have run before any
                        // internal holiday is drawn. The holiday name uses a lighter green text
                        // when the day also has schedule entries.
                        if (this.mainScheduleTable.ContainsKey(d))
                        {
                            brush = new SolidBrush(System.Drawing.Color.FromArgb(162, 204, 152));
                        }
                        else
                        {
                            // 通常の文字色
                            brush = HOLIDAY_BRUSH;
                        }

                        g.FillRectangle(new SolidBrush(SalonFactoryCommon.BACK_COLOR_GREEN), rectDate);
                        // The holiday name is printed only in cells taller than 50 px, below the
                        // number and the badge rows.
                        if (this.dh > 50)
                        {
                            TopForm.Instance.DrawString(g, this.internalHolidayDao.GetHolidayName(date), new Rectangle(rectDate.X, y + 35, this.dw - 2, this.dh - 37), FONT_MIDDLE, false, brush);
                        }

                        // The brush is reset so that the day number of an internal holiday is
                        // always drawn in HOLIDAY_BRUSH, whichever brush the name used.
                        brush = HOLIDAY_BRUSH;
                    }

                    TopForm.Instance.DrawString(g, d.ToString(), 41 + (dx * this.dw), y + 1, FONT_MIDDLE, true, brush);
                    // Days flagged by View as a virtual holiday group show the holiday image
                    // instead of the count badge. OnClick also refuses to select them.
                    if (this.isHoliday[d])
                    {
                        g.DrawImage(Resources.Main_Holiday, new Rectangle(46 + (dx * this.dw) + 5, y + 3, 37, ypos2), 0, 0, 37, ypos2, GraphicsUnit.Pixel);
                    }
                    else
                    {
                        if (d == todayDay)
                        {
                            today = Resources.Main_CalendarToday;
                        }
                        else
                        {
                            today = Resources.Main_CalendarDay;
                        }

                        // 件数
                        g.DrawImage(today, new Rectangle(46 + (dx * this.dw) + 5, y + 3, 40, ypos), 0, 0, 40, ypos, GraphicsUnit.Pixel);
                        // Without a count array, each cell shows "×". Otherwise the counts are
                        // zero-based, so day d reads index d - 1.
                        if (this.reserveCounts == null)
                        {
                            count = "×";
                        }
                        else
                        {
                            count = this.reserveCounts[d - 1].ToString();
                        }

                        TopForm.Instance.DrawString(g, count, new Rectangle(49 + (dx * this.dw) + 5, y + 3, 40, ypos), FONT_MIDDLE);
                    }

                    // 文字列表示
                    if (this.dw > 89)
                    {
                        // 六曜表示
                        if (this.dh > 25)
                        {
                            // The second badge appears only when the cell is wider than 89 px and
                            // taller than 25 px. It shows DateUtil.GetRokuyo for the date.
                            g.DrawImage(Resources.Main_DaySub, new Rectangle(90 + (dx * this.dw) + 5, y + 7, 34, 18), 0, 0, 34, 18, GraphicsUnit.Pixel);

                            // 六曜表示
                            holidayName = DateUtil.GetRokuyo(date);
                            // Only "大安" is drawn with the Sunday brush; every other value uses
                            // DAY_BRUSH.
                            if ("大安".Equals(holidayName))
                            {
                                brush = SUNDAY_BRUSH;
                            }
                            else
                            {
                                brush = DAY_BRUSH;
                            }

                            TopForm.Instance.DrawString(g, holidayName, 93 + (dx * this.dw) + 5, y + 10, FONT_MIDDLE, false, brush);
                        }
                    }

                    // スケジュールが存在している？
                    if (this.isSchedule)
                    {
                        // Schedule lines start 35 px below the cell top. Shop entries are drawn in
                        // brown and staff entries in orange, and each line holds one
                        // MainSchedule.ToString().
                        if (this.mainScheduleTable.ContainsKey(d))
                        {
                            IList<MainSchedule> scheduleList = this.mainScheduleTable[d];
                            int dy = 35;

                            for (int j = 0; j < scheduleList.Count; j++)
                            {
                                // 強制リターン
                                if (dy + FONT_HEIGHT > this.dh)
                                {
                                    // Stops as soon as the next 14 px line would pass the cell
                                    // height; for example, with dh 60 only the entries at 35 and
                                    // 49 fit, so 2 lines.
                                    break;
                                }

                                MainSchedule schedule = scheduleList[j];
                                if (schedule.IsShop)
                                {
                                    brush = SHOP_BRUSH;
                                }
                                else
                                {
                                    brush = EMPLOYEE_BRUSH;
                                }

                                TopForm.Instance.DrawString(
                                    g,
                                    schedule.ToString(),
                                    new Rectangle(rectDate.X + 5, y + dy, this.dw - 10, FONT_HEIGHT),
                                    FONT_MIDDLE,
                                    false,
                                    brush,
                                    DEFAULT_FORMAT);
                                dy += FONT_HEIGHT;
                            }

                            // This 16 px icon in the bottom-right corner marks days that have
                            // schedules. OnMouseMove treats the same corner as the trigger area
                            // for the tooltip.
                            g.DrawImage(Resources.MainCalendar, new Rectangle(rectDate.X + this.dw - 18, rectDate.Y + this.dh - 18, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel);
                        }
                    }

                    // セル枠表示
                    if (d == this.Date.Day)
                    {
                        // 現在日
                        g.DrawRectangle(new Pen(SalonFactoryCommon.FORE_COLOR_ORANGE), rectDate);
                        // Together with the inset rectDate frame, this outer frame at the full
                        // cell bounds gives the selected day (Date.Day) a two-line orange border.
                        g.DrawRectangle(new Pen(SalonFactoryCommon.FORE_COLOR_ORANGE), new Rectangle(40 + (dx * this.dw), y, this.dw, this.dh));
                    }
                    else
                    {
                        // Today gets a gray double frame only when it is not also the selected
                        // day, since the orange branch takes precedence.
                        if (d == todayDay)
                        {
                            g.DrawRectangle(new Pen(SalonFactoryCommon.FORE_COLOR_GRAY), rectDate);
                            g.DrawRectangle(new Pen(SalonFactoryCommon.FORE_COLOR_GRAY), new Rectangle(40 + (dx * this.dw), y, this.dw, this.dh));
                        }
                    }

                    dx++;
                    // After Saturday (6), the cursor returns to Sunday, moves down one row, and
                    // draws that row's separator line.
                    if (dx > 6)
                    {
                        dx = 0;
                        y += this.dh;

                        g.DrawLine(Pens.Gray, 40, y, this.rectangle.Width - 40, y);
                    }
                }
            }

            return bmp;
        }

        /// <summary>マウスが移動したときに発生するイベントの処理を行います。</summary>
        /// <param name="e">イベントデータ</param>
        public override void OnMouseMove(MouseEventArgs e)
        {
            // The tooltip logic runs only while schedules are shown. If the pointer is not over
            // the icon corner of a day with schedules, any open tooltip is hidden.
            base.OnMouseMove(e);

            // 表示ﾌﾗｸﾞがOFFの場合は処理しない
            if (!this.isSchedule)
            {
                return;
            }

            bool valid = false;
            this.IsMove = this.activeControl == null && this.mousePoint.Y < 40;

            // 処理するデータがあれば処理
            if (
                this.mousePoint.X > 40 && this.mousePoint.X < this.rectangle.Width - 40
                && this.mousePoint.Y > 85 && this.mousePoint.Y < this.rectangle.Height - 20)
            {
                // curW is the column under the pointer and also that day's weekday. Tooltip_Paint
                // later uses it for its title.
                this.curW = (this.mousePoint.X - 40) / this.dw;
                // The division runs before the multiplication, so this is row * 7 + column - start
                // + 1. For example, with start 3, row 1 and column 0 give 1 + 7 + 0 - 3 = 5. Cells
                // before the 1st give d ≤ 0, which is never a table key.
                int d = 1 + ((this.mousePoint.Y - 85) / this.dh * 7) + this.curW - this.start;

                if (this.mainScheduleTable.ContainsKey(d))
                {
                    // The pointer must be in the last 15 px of the cell both horizontally and
                    // vertically, the corner where GetBitmap draws the calendar icon.
                    if ((this.mousePoint.X - 40) % this.dw > this.dw - 16 && (this.mousePoint.Y - 85) % this.dh > this.dh - 16)
                    {
                        int x = this.mousePoint.X;
                        // The position is clamped so that a 240 × 195 tooltip stays inside this
                        // component. The component's FormPoint offset is then added.
                        if (x > this.rectangle.Width - TOOLTIP_WIDTH)
                        {
                            x = this.rectangle.Width - TOOLTIP_WIDTH;
                        }

                        int y = this.mousePoint.Y;
                        if (y > this.rectangle.Height - TOOLTIP_HEIGHT)
                        {
                            y = this.rectangle.Height - TOOLTIP_HEIGHT;
                        }

                        Point form = this.FormPoint();
                        x += form.X;
                        y += form.Y;

                        // Hovering the same day only moves a visible tooltip. Entering a new day
                        // resets the entry index to 0, records the day in oldD, and shows the
                        // tooltip again.
                        if (d == this.oldD)
                        {
                            // 変更なしの場合は移動だけ
                            if (TopForm.Instance.Tooltip.Visible)
                            {
                                TopForm.Instance.Tooltip.X = x;
                                TopForm.Instance.Tooltip.Y = y;
                                TopForm.Instance.Refresh();
                            }
                        }
                        else
                        {
                            this.curSchedule = 0;
                            this.oldD = d;
                            TopForm.Instance.Tooltip.Show(new Rectangle(x, y, TOOLTIP_WIDTH, TOOLTIP_HEIGHT));
                            TopForm.Instance.Refresh();
                        }

                        valid = true;
                    }
                }
            }

            if (!valid)
            {
                // oldD = -1 means no day is being hovered, so the next valid hover always counts
                // as a new day.
                this.oldD = -1;
                if (TopForm.Instance.Tooltip.Visible)
                {
                    TopForm.Instance.Tooltip.Visible = false;
                    TopForm.Instance.Refresh();
                }
            }
        }

        /// <summary>ツールチップを描画します。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">描画イベントデータ</param>
        private void Tooltip_Paint(object sender, PaintEventArgs e)
        {
            // This reads the list of the day recorded in oldD. View stores only non-empty lists,
            // so maxSchedule is at least 1 and the clamp below keeps curSchedule at 0 or higher.
            IList<MainSchedule> scheduleList = this.mainScheduleTable[this.oldD];
            this.maxSchedule = scheduleList.Count;

            // スケジュールが切り替わったとき直置き対応
            if (this.curSchedule >= this.maxSchedule)
            {
                // The index is clamped in case the day's list became shorter (for example, after
                // View rebuilt the table) while the tooltip was open.
                this.curSchedule = this.maxSchedule - 1;
            }

            MainSchedule schedule = scheduleList[this.curSchedule];
            int dy = 20;
            // The title is the month title followed by the day and weekday; for example, day 5 in
            // a Tuesday column gives the "yyyy年MM月" text followed by "05日 (" and the weekday
            // string and ")".
            TopForm.Instance.DrawString(e.Graphics, this.TitleString + this.oldD.ToString("00日 (") + Week.GetString(this.curW) + ")", 20, dy, FONT_XLARGE);
            dy += 25;
            e.Graphics.DrawLine(new Pen(SalonFactoryCommon.BACK_COLOR_GRAY), 20, dy, 220, dy);
            dy += 10;

            // 表示項目
            if (schedule.IsShop)
            {
                // Shop entries show either the free-plan name and its time ranges on two lines,
                // the plan name alone on a holiday, or "営業時間" with the time ranges.
                if (schedule.Schedule.IsFreePlan())
                {
                    TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetPlanName(), new Rectangle(20, dy, 200, FONT_HEIGHT), FONT_MIDDLE, true, DEFAULT_FORMAT);
                    dy += 20;
                    TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetTimeRangesString(), 100, dy, FONT_MIDDLE);
                }
                else
                {
                    if (schedule.IsHoliday)
                    {
                        TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetPlanName(), 20, dy, FONT_MIDDLE, true);
                    }
                    else
                    {
                        TopForm.Instance.DrawString(e.Graphics, "営業時間", 20, dy, FONT_MIDDLE, true);
                        TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetTimeRangesString(), 100, dy, FONT_MIDDLE);
                    }
                }
            }
            else
            {
                // Staff entries add the employee name first. A holiday skips the working-hours
                // line, so fewer rows are used.
                TopForm.Instance.DrawString(e.Graphics, "スタッフ", 20, dy, FONT_MIDDLE, true);
                TopForm.Instance.DrawString(e.Graphics, schedule.EmployeeName.ToString(), 100, dy, FONT_MIDDLE);
                dy += 20;
                if (schedule.Schedule.IsFreePlan())
                {
                    TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetPlanName(), new Rectangle(20, dy, 200, FONT_HEIGHT), FONT_MIDDLE, true, DEFAULT_FORMAT);
                    dy += 20;
                    TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetTimeRangesString(), 100, dy, FONT_MIDDLE);
                }
                else
                {
                    TopForm.Instance.DrawString(e.Graphics, "出　勤", 20, dy, FONT_MIDDLE, true);
                    TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetPlanName(), 100, dy, FONT_MIDDLE);
                    if (!schedule.IsHoliday)
                    {
                        dy += 20;
                        TopForm.Instance.DrawString(e.Graphics, "勤務時間", 20, dy, FONT_MIDDLE, true);
                        TopForm.Instance.DrawString(e.Graphics, schedule.Schedule.GetTimeRangesString(), 100, dy, FONT_MIDDLE);
                    }
                }
            }

            // The remark always follows the last detail row, inside a 120 × 22 box.
            dy += 20;
            TopForm.Instance.DrawString(e.Graphics, "理由", 20, dy, FONT_MIDDLE, true);
            TopForm.Instance.DrawString(e.Graphics, schedule.Remark, new Rectangle(100, dy, 120, 22), FONT_MIDDLE, false, DEFAULT_FORMAT);

            // 区切り線
            dy = 145;
            // The separator and the arrow row sit at fixed positions (145 and 155), whatever the
            // height of the content above them. Tooltip_Click relies on these positions.
            e.Graphics.DrawLine(new Pen(SalonFactoryCommon.BACK_COLOR_GRAY), 20, dy, 220, dy);

            // スケジュール切り替え
            // 2件以上あるとき
            if (this.maxSchedule > 1)
            {
                // The arrows and the "n／m" counter appear only when the day has more than one
                // entry. Each arrow is drawn only when stepping in its direction is possible.
                dy += 10;
                if (this.curSchedule > 0)
                {
                    // 左へ移動
                    e.Graphics.DrawImage(Resources.MainTooltipLeft, new Rectangle(20, dy, 25, FONT_HEIGHT));
                }

                // メインスケジュールインデックス
                TopForm.Instance.DrawString(e.Graphics, (this.curSchedule + 1).ToString() + "／" + this.maxSchedule.ToString(), 110, dy, FONT_MIDDLE, true);

                // The right arrow's x uses the TOOLTIP_HEIGHT value (195), and Tooltip_Click tests
                // the same 195–220 range.
                if ((this.curSchedule + 1) < this.maxSchedule)
                {
                    // 右へ移動
                    e.Graphics.DrawImage(Resources.MainTooltipRight, new Rectangle(TOOLTIP_HEIGHT, dy, 25, FONT_HEIGHT));
                }
            }
        }

        /// <summary>ツールチップをクリックしたときのイベント</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">クリックするイベントデータ</param>
        private void Tooltip_Click(object sender, System.EventArgs e)
        {
            // イベントオブジェクトから座標を取得
            Point p = TopForm.Instance.Tooltip.MousePoint;
            // MousePoint is in tooltip coordinates, so the hit areas below match the positions
            // Tooltip_Paint uses.
            int x = p.X;
            int y = TopForm.Instance.Tooltip.MousePoint.Y;

            // マウスカーソル位置がスケジュール切替範囲の場合
            if (x > 20 && x < 45 && y > 155 && y < 169 && this.curSchedule > 0)
            {
                // The left arrow area (x 20–45, y 155–169) steps back only when an earlier entry
                // exists. Show and Refresh repaint the tooltip with the new index.
                this.curSchedule--;
                TopForm.Instance.Tooltip.Show();
                TopForm.Instance.Tooltip.Refresh();
            }

            // The right arrow area (x 195–220) steps forward only while a later entry exists, so
            // curSchedule stays within 0..maxSchedule-1.
            if (x > TOOLTIP_HEIGHT && x < 220 && y > 155 && y < 169 && (this.curSchedule + 1) < this.maxSchedule)
            {
                this.curSchedule++;
                TopForm.Instance.Tooltip.Show();
                TopForm.Instance.Tooltip.Refresh();
            }
        }

        /// <summary>クリックしたときに発生するイベントの処理を行います。</summary>
        /// <param name="e">イベントデータ</param>
        public override void OnClick(EventArgs e)
        {
            // Three independent hit tests follow: the day grid selects a date, the checkbox label
            // toggles schedule display, and the radio row sets CountType.
            base.OnClick(e);
            if (this.mousePoint.X > 40 && this.mousePoint.X < this.rectangle.Width - 40 && this.mousePoint.Y > 85 && this.mousePoint.Y < this.rectangle.Height - 20)
            {
                // This uses the same row-and-column mapping as OnMouseMove; for example, with
                // start 0, row 2 and column 4 give 1 + 14 + 4 = 19. Results outside 1..days come
                // from empty leading or trailing cells and are ignored.
                int ii = 1 + (((this.mousePoint.Y - 85) / this.dh) * 7) + ((this.mousePoint.X - 40) / this.dw) - this.start;
                if (ii >= 1 && ii <= this.days)
                {
                    // Virtual holiday group days cannot be selected, so Date never moves onto them
                    // by clicking.
                    if (!this.isHoliday[ii])
                    {
                        this.SetDate(new DateTime(this.Date.Year, this.Date.Month, ii));
                        this.Invalidate();
                    }
                }
            }

            // The checkbox hit area covers the box and about 100 px of its label: x from 40 to 152
            // and y from 52 to 64.
            if (this.mousePoint.X > scheduleRect.X && this.mousePoint.X < this.scheduleRect.Right + 100
                && this.mousePoint.Y > this.scheduleRect.Y && this.mousePoint.Y < this.scheduleRect.Bottom)
            {
                this.isSchedule = !this.isSchedule;
                this.Invalidate();
                TopForm.Instance.View();
            }

            if (this.mousePoint.X > this.rectangle.Width - 247 && this.mousePoint.X < this.rectangle.Width - 30 && this.mousePoint.Y > 45 && this.mousePoint.Y < 61)
            {
                // The radio boundaries match the drawing offsets in GetBitmap: from the right
                // edge, -247 to -177 gives "I", -177 to -95 gives "R", and the rest up to -30
                // gives "A".
                if (this.mousePoint.X < this.rectangle.Width - 177)
                {
                    this.CountType = "I";
                }
                else if (this.mousePoint.X < this.rectangle.Width - 95)
                {
                    this.CountType = "R";
                }
                else
                {
                    this.CountType = "A";
                }

                this.Invalidate();
                TopForm.Instance.View();
            }
        }

        /// <summary>日付を設定する</summary>
        /// <param name="date">日付</param>
        public void SetDate(DateTime date)
        {
            // days, the title and image are refreshed for every date change, including clicks
            // within the same month. The counts and schedules are not reloaded here.
            this.Date = date;
            this.days = DateTime.DaysInMonth(date.Year, date.Month);
            this.TitleString = this.Date.ToString("yyyy年MM月");
            this.image = null;

            if (this.DateChanged != null)
            {
                // DateChanged is raised after the fields are updated, so handlers see the new Date
                // and days.
                this.DateChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>情報を表示する</summary>
        /// <param name="rc">日付別の件数リスト</param>
        public void View(int[] rc)
        {
            // rc is kept as given. GetBitmap reads index d - 1 for each day, so it needs at least
            // days entries; null shows "×".
            this.reserveCounts = rc;

            HolidayDao holidayDao = HolidayDao.Create();
            // Holiday data is looked up per year; when none is found, the early return below skips
            // everything else.
            Holiday holiday = holidayDao.GetHoliday(this.Date.Year, false);
            this.mainScheduleTable = new Dictionary<int, IList<MainSchedule>>();
            // There are 32 slots so that the day number (1–31) can be used directly as the index;
            // slot 0 is unused.
            this.isHoliday = new bool[32];

            // With no holiday data for the year, return before rebuilding. The schedule table and
            // holiday flags stay empty for this month.
            if (holiday == null)
            {
                this.image = null;
                return;
            }

            ScheduleLogic scheduleLogic = ScheduleLogic.Create();

            // The range is indexed for every day of the month below. The dictionary indexer throws
            // KeyNotFoundException for any missing date.
            IDictionary<DateTime, OneDaySchedule> oneDayScheduleRange = scheduleLogic.GetOneDayScheduleRange(this.Date.Year, this.Date.Month);
            if (oneDayScheduleRange != null)
            {
                EmployeeDao employeeDao = EmployeeDao.Create();
                IList<Employee> employeeList = employeeDao.GetActiveEmployeeList();
                // A null employee list is treated as empty, so only shop schedules are added.
                if (employeeList == null)
                {
                    employeeList = new List<Employee>();
                }

                ShopPlanDao shopPlanDao = ShopPlanDao.Create();
                WorkPlanDao workPlanDao = WorkPlanDao.Create();

                // 一ヶ月のスケジュール一覧を生成
                for (int d = 1; d <= this.days; d++)
                {
                    IList<MainSchedule> mainScheduleList = new List<MainSchedule>();
                    OneDaySchedule oneDaySchedule = oneDayScheduleRange[new DateTime(this.Date.Year, this.Date.Month, d)];

                    // This flag drives the holiday image, the blocked clicks and the holiday state
                    // of each shop entry for the day.
                    this.isHoliday[d] = oneDaySchedule.IsVirtualHolidayGroup();

                    // ショップスケジュールを生成
                    IList<Schedule> shopScheduleList = oneDaySchedule.ShopDaySchedule.GetScheduleList();
                    // Shop entries are added before staff entries, so they appear first in the
                    // cell and at index 0 in the tooltip. The shop plan remark is copied in when
                    // the plan is found.
                    for (int i = 0; i < shopScheduleList.Count; i++)
                    {
                        MainSchedule mainSchedule = new MainSchedule(shopScheduleList[i], true, this.isHoliday[d]);
                        ShopPlan shopPlan = shopPlanDao.GetShopPlan(mainSchedule.Schedule.Sequence.ToString());
                        if (shopPlan != null)
                        {
                            mainSchedule.Remark = shopPlan.Remark;
                        }

                        mainScheduleList.Add(mainSchedule);
                    }

                    for (int i = 0; i < employeeList.Count; i++)
                    {
                        Employee employee = employeeList[i];
                        // Employees without an entry for the day, or with a null entry, are
                        // skipped. Staff appear in the order of the active employee list.
                        if (!oneDaySchedule.WorkDayScheduleList.ContainsKey(employee.EmployeeCode))
                        {
                            continue;
                        }

                        WorkDaySchedule workDaySchedule = oneDaySchedule.WorkDayScheduleList[employee.EmployeeCode];
                        if (workDaySchedule == null)
                        {
                            continue;
                        }

                        // スケジュールの生成
                        IList<Schedule> workScheduleList = workDaySchedule.GetScheduleList();
                        for (int j = 0; j < workScheduleList.Count; j++)
                        {
                            // A staff entry's holiday state comes from that employee's own
                            // work-off flag, not from the shop's flag.
                            MainSchedule mainSchedule = new MainSchedule(workScheduleList[j], false, workDaySchedule.IsVirtualWorkOffDay());
                            mainSchedule.EmployeeName = employee.Name;
                            WorkPlan workPlan = workPlanDao.GetWorkPlan(mainSchedule.Schedule.Sequence.ToString());
                            if (workPlan != null)
                            {
                                mainSchedule.Remark = workPlan.Remark;
                            }

                            mainScheduleList.Add(mainSchedule);
                        }
                    }

                    // Only days with at least one entry get a key, so ContainsKey(d) elsewhere
                    // also means the list is non-empty.
                    if (mainScheduleList.Count > 0)
                    {
                        this.mainScheduleTable.Add(d, mainScheduleList);
                    }
                }
            }

            // OnResize runs after the data is rebuilt, and then image is cleared, as SetDate does.
            this.OnResize(System.EventArgs.Empty);
            this.image = null;
        }

        /// <summary>アクティブ状態を設定/取得します。</summary>
        public override bool Actived
        {
            get
            {
                return base.Actived;
            }

            set
            {
                base.Actived = value;
                // Deactivating the calendar hides the shared tooltip, so it does not remain over
                // other panels.
                if (!value)
                {
                    TopForm.Instance.Tooltip.Visible = false;
                    TopForm.Instance.Refresh();
                }
            }
        }

        /// <summary>
        /// メインのスケジュールクラス
        /// </summary>
        private class MainSchedule
        {
            /// <summary>
            /// スケジュール
            /// </summary>
            private Schedule schedule;

            /// <summary>
            /// 従業員名
            /// </summary>
            private Name employeeName;

            /// <summary>
            /// 店舗スケジュール判定
            /// </summary>
            private bool isShop;

            /// <summary>
            /// 休日判定
            /// </summary>
            private bool isHoliday;

            /// <summary>
            /// 備考
            /// </summary>
            private string remark;

            /// <summary>
            /// スケジュールを設定/取得する
            /// </summary>
            public Schedule Schedule
            {
                get
                {
                    return this.schedule;
                }

                set
                {
                    this.schedule = value;
                }
            }

            /// <summary>
            /// 従業員名を設定/取得する
            /// </summary>
            public Name EmployeeName
            {
                get
                {
                    return this.employeeName;
                }

                set
                {
                    this.employeeName = value;
                }
            }

            /// <summary>
            /// 店舗スケジュール判定を設定/取得する
            /// </summary>
            public bool IsShop
            {
                get
                {
                    return this.isShop;
                }

                set
                {
                    this.isShop = value;
                }
            }

            /// <summary>
            /// 休日判定を設定/取得する
            /// </summary>
            public bool IsHoliday
            {
                get
                {
                    return this.isHoliday;
                }

                set
                {
                    this.isHoliday = value;
                }
            }

            /// <summary>
            /// 備考を設定/取得する
            /// </summary>
            public string Remark
            {
                get
                {
                    return this.remark;
                }

                set
                {
                    this.remark = value;
                }
            }

            /// <summary>
            /// メインのスケジュールを初期化する
            /// </summary>
            /// <param name="schedule">スケジュール</param>
            /// <param name="isShop">店舗スケジュール判定</param>
            /// <param name="isHoliday">休日判定</param>
            public MainSchedule(Schedule schedule, bool isShop, bool isHoliday)
            {
                // The name and remark start empty, so shop entries and entries without a plan
                // remark still render in ToString and the tooltip.
                this.schedule = schedule;
                this.isShop = isShop;
                this.isHoliday = isHoliday;
                this.employeeName = new Name();
                this.remark = string.Empty;
            }

            /// <summary>
            /// 文字列に変換する
            /// </summary>
            /// <returns>文字列</returns>
            public override string ToString()
            {
                // Shop entries give the plan name on a holiday, time ranges plus the plan name for
                // a free plan, and otherwise only the time ranges.
                if (this.isShop)
                {
                    if (this.isHoliday)
                    {
                        return this.schedule.GetPlanName();
                    }
                    else
                    {
                        if (this.schedule.IsFreePlan())
                        {
                            return this.schedule.GetTimeRangesString()+" "+ this.schedule.GetPlanName();
                        }
                        else
                        {
                            return this.schedule.GetTimeRangesString();
                        }
                    }
                }
                else
                {
                    string plan = string.Empty;
                    if (this.schedule.IsFreePlan())
                    {
                        plan = this.schedule.GetPlanName();
                    }
                    else
                    {
                        // For staff, a non-free plan is shown by its short name in full-width
                        // parentheses.
                        plan = "（" + this.schedule.GetPlanShortName() + "）";
                    }

                    // Staff lines read surname, then "／", then the time ranges, then the plan
                    // part, keeping the cell text short.
                    return this.employeeName.Surname + "／" + this.schedule.GetTimeRangesString() + plan;
                }
            }
        }
    }
}
