using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.ComponentModel
{
	/// <summary>
	/// 時間帯を行ごとに塗って入力する時間表です（営業時間・予約可能時間・勤務時間など）。
	/// 列は開始時刻から24時間を MIN_MINUTE_UNIT 分ずつに区切ったもので、セルをクリックするとオン・オフが入れ替わります。
	/// 入れ替わる前に TimeChanging（取り消せます）、後に TimeChanged が発生します。
	/// </summary>
	public class TimeTable : Control, ISupportInitialize
	{
		private const int CELL_WIDTH = 8;
		private const int ROW_HEIGHT = 24;
		private const int HEADER_HEIGHT = 20;

		private Time startTime = new Time(0, 0);
		private int[] rowHeaderWidths = new int[] { 100 };
		private readonly List<string[]> rowHeaders = new List<string[]>();
		private readonly List<Color> rowColors = new List<Color>();
		private readonly List<bool[]> cells = new List<bool[]>();
		private readonly List<bool> rowEnabled = new List<bool>();
		private Color headerColor = Color.DodgerBlue;
		private readonly HScrollBar scrollBar;

		/// <summary>セルが入れ替わる前に発生します。</summary>
		public event TimeEventHandler TimeChanging;
		/// <summary>セルが入れ替わった後に発生します。</summary>
		public event TimeEventHandler TimeChanged;

		/// <summary>
		/// TimeTableクラスの新しいインスタンスを初期化します。
		/// </summary>
		public TimeTable()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			this.BackColor = Color.White;
			this.scrollBar = new HScrollBar();
			this.scrollBar.Dock = DockStyle.Bottom;
			this.scrollBar.Scroll += delegate { this.Invalidate(); };
			this.Controls.Add(this.scrollBar);
			this.UpdateScrollBar();
		}

		#region プロパティ
		/// <summary>列の数です。</summary>
		private int ColumnCount
		{
			// Assumes MIN_MINUTE_UNIT divides 1440. For example, a unit of 15 gives 96 columns.
			get { return 24 * 60 / SalonFactoryCommon.MIN_MINUTE_UNIT; }
		}

		/// <summary>行見出しの各欄の幅を取得、設定します。</summary>
		public int[] RowHeaderWidths
		{
			get { return this.rowHeaderWidths; }
			// Null becomes an empty array, so the header width is 0.
			set { this.rowHeaderWidths = value ?? new int[0]; this.UpdateScrollBar(); this.Invalidate(); }
		}

		/// <summary>時刻見出しの色を取得、設定します。</summary>
		public Color HeaderColor
		{
			get { return this.headerColor; }
			set { this.headerColor = value; this.Invalidate(); }
		}

		/// <summary>行の数を取得します。</summary>
		[Browsable(false)]
		public int RowCount
		{
			get { return this.cells.Count; }
		}

		/// <summary>表の開始時刻の時を取得、設定します（分は0になります）。</summary>
		[DefaultValue(0)]
		public int StartHour
		{
			get { return this.startTime.Hour; }
			// Cells are stored by column, not by time, so changing the start time shifts what
			// every existing cell means.
			set { this.startTime = new Time(value, 0); this.Invalidate(); }
		}

		/// <summary>表の終わりの時（開始時刻の24時間後、24以上になります）を取得します。</summary>
		[Browsable(false)]
		public int EndHour
		{
			// For example, a 9:00 start gives 33.
			get { return this.startTime.Hour + 24; }
		}

		/// <summary>表の終わりの分を取得します。</summary>
		[Browsable(false)]
		public int EndMinute
		{
			get { return this.startTime.Minute; }
		}

		private int HeaderWidth
		{
			get { int w = 0; foreach (int x in this.rowHeaderWidths) w += x; return w; }
		}
		#endregion

		/// <summary>
		/// 表の開始時刻を店舗の基準時刻にします。
		/// </summary>
		public void SetShopStartBaseTime()
		{
			Time baseTime = ResourceManager.Shop == null ? null : ResourceManager.Shop.ShopStartBaseTime;
			this.startTime = baseTime == null ? new Time(0, 0) : new Time(baseTime.Hour, baseTime.Minute);
			this.Invalidate();
		}

		/// <summary>
		/// 行を見出しと色を付けて加えます。
		/// </summary>
		public void AddRowHeader(string[] headers, Color color)
		{
			this.rowHeaders.Add(headers);
			this.rowColors.Add(color);
			// rowHeaders, rowColors, cells and rowEnabled are kept parallel. Every row has exactly
			// ColumnCount cells.
			this.cells.Add(new bool[this.ColumnCount]);
			this.rowEnabled.Add(true);
			this.Invalidate();
		}

		/// <summary>行を入力できるかを設定します。</summary>
		public void SetRowEnabled(int row, bool enabled)
		{
			// row must be a valid index; the List indexer throws otherwise.
			this.rowEnabled[row] = enabled;
			this.Invalidate();
		}

		/// <summary>セルがオンかを返します。</summary>
		public bool GetCell(int row, int col)
		{
			// Any row or column out of range reads as off.
			return row >= 0 && row < this.cells.Count && col >= 0 && col < this.ColumnCount && this.cells[row][col];
		}

		/// <summary>セルのオン・オフを設定します。</summary>
		public void SetCell(int row, int col, bool value)
		{
			// Any row or column out of range is ignored without error.
			if (row < 0 || row >= this.cells.Count || col < 0 || col >= this.ColumnCount) return;
			this.cells[row][col] = value;
			this.Invalidate();
		}

		/// <summary>セルのオン・オフを入れ替えます。</summary>
		public void ChangeCell(int row, int col)
		{
			this.SetCell(row, col, !this.GetCell(row, col));
		}

		/// <summary>
		/// そのセルが行の中で最後に残ったオンのセルかを返します（消すと行が空になるか）。
		/// </summary>
		public bool IsLastCellInRow(int row, int col)
		{
			if (!this.GetCell(row, col)) return false;
			// Reached only for a valid row, because GetCell returned true.
			for (int c = 0; c < this.ColumnCount; c++) if (c != col && this.cells[row][c]) return false;
			return true;
		}

		/// <summary>
		/// 行のオンのセルを時間帯の並びにします。
		/// </summary>
		public TimeRange[] GetTimeRanges(int row)
		{
			List<TimeRange> ranges = new List<TimeRange>();
			if (row < 0 || row >= this.cells.Count) return ranges.ToArray();
			int start = -1;
			// Runs one step past the last column so that a run reaching the end is closed. Its end
			// time is 24 hours after the start, e.g. 33:00 for a 9:00 start.
			for (int c = 0; c <= this.ColumnCount; c++)
			{
				bool on = c < this.ColumnCount && this.cells[row][c];
				if (on && start < 0) start = c;
				if (!on && start >= 0)
				{
					ranges.Add(new TimeRange(this.GetTime(start), this.GetTime(c)));
					start = -1;
				}
			}
			return ranges.ToArray();
		}

		/// <summary>
		/// 行を時間帯の並びで塗り直します。開始時刻より前の時刻は翌日（24時間後）として扱います。
		/// </summary>
		public void SetTimeRanges(int row, IList<TimeRange> ranges)
		{
			// row must be a valid index. The row is fully cleared before the ranges are applied.
			bool[] line = this.cells[row];
			for (int c = 0; c < line.Length; c++) line[c] = false;
			if (ranges != null)
			{
				foreach (TimeRange range in ranges)
				{
					int from = this.GetColumn(range.StartTime);
					int to = this.GetColumn(range.EndTime);
					// An end at or before the start fills to the table end. For example, with a
					// 9:00 start, 18:00–9:00 maps the end to column 0 and runs to the last column.
					if (to <= from) to = this.ColumnCount;
					for (int c = Math.Max(0, from); c < Math.Min(line.Length, to); c++) line[c] = true;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// 時刻が左端に見えるように表をずらします。
		/// </summary>
		public void TimeScroll(Time time)
		{
			int col = Math.Max(0, Math.Min(this.scrollBar.Maximum, this.GetColumn(time)));
			// Keeps the last page full. Maximum - LargeChange + 1 is the highest value the user
			// can scroll to.
			this.scrollBar.Value = Math.Min(col, Math.Max(0, this.scrollBar.Maximum - this.scrollBar.LargeChange + 1));
			this.Invalidate();
		}

		/// <summary>列の開始時刻です（24時以降は 24 以上の時になります）。</summary>
		private Time GetTime(int col)
		{
			// Columns past midnight give hours of 24 or more, e.g. column 64 at a unit of 15 from
			// 9:00 is 25:00.
			int minutes = this.startTime.TotalMinute + col * SalonFactoryCommon.MIN_MINUTE_UNIT;
			return new Time(minutes / 60, minutes % 60);
		}

		/// <summary>時刻の列です。開始時刻より前の時刻は24時間後として数えます。</summary>
		private int GetColumn(Time time)
		{
			if (time == null) return 0;
			int minutes = time.TotalMinute - this.startTime.TotalMinute;
			// Wraps by one day, e.g. 2:00 with a 9:00 start counts as 26:00.
			if (minutes < 0) minutes += 24 * 60;
			return minutes / SalonFactoryCommon.MIN_MINUTE_UNIT;
		}

		private void UpdateScrollBar()
		{
			// At least one column, even when the control is narrower than the row headers.
			int visible = Math.Max(1, (this.Width - this.HeaderWidth) / CELL_WIDTH);
			this.scrollBar.Minimum = 0;
			this.scrollBar.Maximum = this.ColumnCount - 1;
			this.scrollBar.LargeChange = Math.Min(this.ColumnCount, visible);
			// One small step scrolls one hour of columns.
			this.scrollBar.SmallChange = 60 / SalonFactoryCommon.MIN_MINUTE_UNIT;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.UpdateScrollBar();
		}

		/// <summary>
		/// クリックされたセルを入れ替えます（TimeChanging で取り消されなければ）。
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Integer division truncates toward zero, e.g. Y = 10 gives row 0. The explicit checks
			// on the next line are what exclude the header area.
			int row = (e.Y - HEADER_HEIGHT) / ROW_HEIGHT;
			int col = (e.X - this.HeaderWidth) / CELL_WIDTH + this.scrollBar.Value;
			if (e.Y < HEADER_HEIGHT || e.X < this.HeaderWidth || row >= this.cells.Count || col >= this.ColumnCount) return;
			if (!this.rowEnabled[row]) return;
			Time start = this.GetTime(col);
			// A cell spans from its own start to the next column's start, e.g. column 0 from 9:00
			// with a unit of 15 is 9:00–9:15.
			Time end = this.GetTime(col + 1);
			TimeEventArgs args = new TimeEventArgs();
			args.Row = row;
			args.Col = col;
			args.StartHour = start.Hour;
			args.StartMinute = start.Minute;
			args.EndHour = end.Hour;
			args.EndMinute = end.Minute;
			// A handler can set Cancel. The cell then stays as it was and TimeChanged is not
			// raised.
			if (this.TimeChanging != null) this.TimeChanging(this, args);
			if (args.Cancel) return;
			this.ChangeCell(row, col);
			if (this.TimeChanged != null) this.TimeChanged(this, args);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int headerWidth = this.HeaderWidth;
			int first = this.scrollBar.Value;
			using (Brush headerBrush = new SolidBrush(this.headerColor))
			using (Brush textBrush = new SolidBrush(SalonFactoryCommon.FORE_COLOR))
			using (Brush disabledBrush = new SolidBrush(SalonFactoryCommon.BACK_COLOR_GRAY))
			using (Pen linePen = new Pen(Color.LightGray))
			{
				// 時刻の見出し（1時間ごと）
				g.FillRectangle(headerBrush, headerWidth, 0, this.Width - headerWidth, HEADER_HEIGHT);
				for (int c = first; c < this.ColumnCount; c++)
				{
					int x = headerWidth + (c - first) * CELL_WIDTH;
					// Stops once a column would start past the right edge.
					if (x > this.Width) break;
					Time t = this.GetTime(c);
					if (t.Minute == 0) g.DrawString(t.Hour + ":00", this.Font, Brushes.White, x, 2);
				}
				for (int r = 0; r < this.cells.Count; r++)
				{
					int y = HEADER_HEIGHT + r * ROW_HEIGHT;
					int x = 0;
					// Draws only as many header fields as there are both widths and strings for
					// the row.
					for (int h = 0; h < this.rowHeaderWidths.Length && h < this.rowHeaders[r].Length; h++)
					{
						g.DrawString(this.rowHeaders[r][h], this.Font, textBrush, new RectangleF(x, y + 4, this.rowHeaderWidths[h], ROW_HEIGHT));
						x += this.rowHeaderWidths[h];
					}
					using (Brush cellBrush = new SolidBrush(this.rowColors[r]))
					{
						for (int c = first; c < this.ColumnCount; c++)
						{
							int cx = headerWidth + (c - first) * CELL_WIDTH;
							if (cx > this.Width) break;
							// Disabled rows are painted gray whatever their cell values are.
							if (!this.rowEnabled[r]) g.FillRectangle(disabledBrush, cx, y, CELL_WIDTH, ROW_HEIGHT);
							else if (this.cells[r][c]) g.FillRectangle(cellBrush, cx, y, CELL_WIDTH, ROW_HEIGHT);
							// A vertical line marks each whole hour.
							if (this.GetTime(c).Minute == 0) g.DrawLine(linePen, cx, y, cx, y + ROW_HEIGHT);
						}
					}
					g.DrawLine(linePen, 0, y + ROW_HEIGHT, this.Width, y + ROW_HEIGHT);
				}
			}
		}

		#region ISupportInitialize
		/// <summary>初期化の始まりです（何もしません）。</summary>
		public void BeginInit() { }
		/// <summary>初期化の終わりです（何もしません）。</summary>
		public void EndInit() { }
		#endregion
	}
}
