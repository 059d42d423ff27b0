using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Locale
{
	/// <summary>
	/// 行（スタッフ）ごとに、時間軸の上へ予定（予約）の帯を並べて描く時間目盛りです。
	/// 表示する時間帯は StartHour:StartMinute から EndHour:EndMinute までです。
	/// </summary>
	public class TimeScale : Control, ISupportInitialize
	{
		/// <summary>時間目盛りの行の高さ</summary>
		private const int HEADER_HEIGHT = 20;
		/// <summary>行の高さ</summary>
		private const int ROW_HEIGHT = 24;

		/// <summary>帯ひとつ</summary>
		private sealed class Item
		{
			public string Key;
			public int StartMinute;
			public int EndMinute;
			public int Row;
			public string Title;
		}

		private readonly List<string> rowHeaders = new List<string>();
		private readonly List<Item> items = new List<Item>();
		/// <summary>
		/// Default is one 100 px header column. A null assignment becomes an empty array, giving a
		/// header width of 0.
		/// </summary>
		private int[] rowHeaderWidths = new int[] { 100 };
		private int startHour;
		private int startMinute;
		/// <summary>
		/// The default visible range is 0:00 to 24:00.
		/// </summary>
		private int endHour = 24;
		private int endMinute;

		/// <summary>
		/// 時間目盛りを初期化します。
		/// </summary>
		public TimeScale()
		{
			// Double buffering with ResizeRedraw repaints the whole scale on every resize without
			// flicker.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.White;
		}

		/// <summary>表示開始時</summary>
		public int StartHour { get { return startHour; } set { startHour = value; Invalidate(); } }
		/// <summary>表示開始分</summary>
		public int StartMinute { get { return startMinute; } set { startMinute = value; Invalidate(); } }
		/// <summary>表示終了時</summary>
		public int EndHour { get { return endHour; } set { endHour = value; Invalidate(); } }
		/// <summary>表示終了分</summary>
		public int EndMinute { get { return endMinute; } set { endMinute = value; Invalidate(); } }

		/// <summary>行見出しの列幅</summary>
		public int[] RowHeaderWidths { get { return rowHeaderWidths; } set { rowHeaderWidths = value ?? new int[0]; Invalidate(); } }

		/// <summary>
		/// 行見出しを１行追加します。
		/// </summary>
		public void AddRowHeader(string header)
		{
			rowHeaders.Add(header);
			Invalidate();
		}

		/// <summary>
		/// 指定行に、開始時刻から終了時刻までの帯を追加します。
		/// </summary>
		public void AddItem(string key, int startHour, int startMinute, int endHour, int endMinute, int row, string title)
		{
			Item item = new Item();
			item.Key = key;
			// Times are stored as minutes from midnight, for example 9:30 becomes 570.
			item.StartMinute = startHour * 60 + startMinute;
			item.EndMinute = endHour * 60 + endMinute;
			// 日をまたぐ帯は翌日の時刻として扱います。
			if (item.EndMinute < item.StartMinute)
			{
				item.EndMinute += 24 * 60;
			}
			item.Row = row;
			item.Title = title;
			items.Add(item);
			Invalidate();
		}

		/// <summary>
		/// 行見出しと帯をすべて消します。
		/// </summary>
		public void ClearItem()
		{
			// Row headers are cleared along with the bars.
			rowHeaders.Clear();
			items.Clear();
			Invalidate();
		}

		/// <summary>行見出しの幅の合計</summary>
		private int HeaderWidth
		{
			get
			{
				int width = 0;
				foreach (int w in rowHeaderWidths) width += w;
				return width;
			}
		}

		/// <summary>分を横位置に換算します。</summary>
		private float ToX(int minute)
		{
			int start = startHour * 60 + startMinute;
			int end = endHour * 60 + endMinute;
			// An end not after the start means the range crosses midnight. For example 22:00 to
			// 2:00 becomes 1320 to 1560, and equal times show a full 24 hours.
			if (end <= start) end += 24 * 60;
			// Pixels per minute right of the headers. Example: width 1061, headers 100, 1440
			// minutes gives 960 / 1440 ≈ 0.67.
			float scale = (float)(Width - HeaderWidth - 1) / (end - start);
			return HeaderWidth + (minute - start) * scale;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int start = startHour * 60 + startMinute;
			int end = endHour * 60 + endMinute;
			if (end <= start) end += 24 * 60;

			// 時間目盛り（１時間ごと）
			for (int minute = (start + 59) / 60 * 60; minute <= end; minute += 60)
			{
				float x = ToX(minute);
				g.DrawLine(Pens.Silver, x, HEADER_HEIGHT, x, Height);
				// Hours past midnight are labeled 0, 1, and so on.
				g.DrawString(((minute / 60) % 24).ToString(), Font, Brushes.Black, x + 2, 2);
			}
			g.DrawLine(Pens.Gray, 0, HEADER_HEIGHT, Width, HEADER_HEIGHT);

			// 行見出し
			for (int row = 0; row < rowHeaders.Count; row++)
			{
				int y = HEADER_HEIGHT + row * ROW_HEIGHT;
				g.DrawString(rowHeaders[row], Font, Brushes.Black, new RectangleF(2, y + 4, HeaderWidth - 4, ROW_HEIGHT - 4));
				g.DrawLine(Pens.Silver, 0, y + ROW_HEIGHT, Width, y + ROW_HEIGHT);
			}

			// 帯
			foreach (Item item in items)
			{
				// Bars are clipped to the plot area, and a bar lying wholly outside it is skipped.
				float x1 = Math.Max(ToX(item.StartMinute), HeaderWidth);
				float x2 = Math.Min(ToX(item.EndMinute), Width - 1);
				if (x2 <= x1) continue;
				// Row is not checked against the number of row headers.
				RectangleF rect = new RectangleF(x1, HEADER_HEIGHT + item.Row * ROW_HEIGHT + 3, x2 - x1, ROW_HEIGHT - 6);
				g.FillRectangle(Brushes.LightSkyBlue, rect);
				g.DrawRectangle(Pens.SteelBlue, rect.X, rect.Y, rect.Width, rect.Height);
				g.DrawString(item.Title, Font, Brushes.Black, rect);
			}
		}

		/// <summary>ISupportInitialize</summary>
		public void BeginInit() { }

		/// <summary>ISupportInitialize</summary>
		public void EndInit() { Invalidate(); }
	}
}
