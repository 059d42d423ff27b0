using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 曜日（日～土、祝）を選ぶコントロールです。曜日をクリックすると WeekKindClick が発生し、取り消されなければ選択が入れ替わります。
	/// </summary>
	public class WeekKindControl : Control, ISupportInitialize
	{
		/// <summary>デザイナの初期化の開始です（何もしません）。</summary>
		public void BeginInit() { }
		/// <summary>デザイナの初期化の終了です（何もしません）。</summary>
		public void EndInit() { }

		/// <summary>曜日の数（日～土と祝）です。</summary>
		protected const int WEEK_COUNT = 8;

		/// <summary>
		/// Every day starts selectable and none starts selected. The setters always hold WEEK_COUNT
		/// entries because they go through Fit, but SetEnable and SetSelect write into the arrays
		/// in place.
		/// </summary>
		private bool[] enableWeeks = new bool[] { true, true, true, true, true, true, true, true };
		private bool[] selectWeeks = new bool[WEEK_COUNT];

		/// <summary>曜日がクリックされたときに発生します。Cancel で選択の入れ替えを取り消せます。</summary>
		public event WeekKindClickEventHandler WeekKindClick;

		/// <summary>
		/// WeekKindControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public WeekKindControl()
		{
			// The control paints every cell itself. ResizeRedraw is needed because each cell's
			// width is derived from Width.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			// 208 / 8 gives 26-pixel cells.
			this.Size = new Size(208, 26);
		}

		/// <summary>各曜日を選べるかを取得、設定します（8個）。</summary>
		public bool[] EnableWeeks
		{
			// Returns the live array. Changing an element through it alters the state without
			// calling Invalidate, so the cells are not redrawn until something else repaints them.
			get { return this.enableWeeks; }
			set { this.enableWeeks = Fit(value, true); this.Invalidate(); }
		}

		/// <summary>各曜日が選ばれているかを取得、設定します（8個）。</summary>
		public bool[] SelectWeeks
		{
			get { return this.selectWeeks; }
			set { this.selectWeeks = Fit(value, false); this.Invalidate(); }
		}

		/// <summary>曜日を選べるかを設定します。</summary>
		/// <param name="index">曜日の番号（日曜 0 ～ 土曜 6、祝日 7）</param>
		/// <param name="isEnable">選べるか</param>
		public void SetEnable(int index, bool isEnable)
		{
			// index must be 0 to 7. Any other value throws IndexOutOfRangeException.
			this.enableWeeks[index] = isEnable;
			this.Invalidate();
		}

		/// <summary>曜日を選ぶかを設定します。</summary>
		/// <param name="index">曜日の番号（日曜 0 ～ 土曜 6、祝日 7）</param>
		/// <param name="isSelect">選ぶか</param>
		public void SetSelect(int index, bool isSelect)
		{
			this.selectWeeks[index] = isSelect;
			this.Invalidate();
		}

		/// <summary>選ばれている曜日の週区分（日曜 "1" ～ 土曜 "7"、祝日 "8"）を取得します。</summary>
		public IList<WeekKind> GetSelectedWeekKinds()
		{
			List<WeekKind> kinds = new List<WeekKind>();
			// Array index i becomes week kind code i + 1, so Saturday (6) gives "7" and the
			// holiday (7) gives "8". With nothing selected the list is empty.
			for (int i = 0; i < WEEK_COUNT; i++) if (this.selectWeeks[i]) kinds.Add(new WeekKind((i + 1).ToString()));
			return kinds;
		}

		private static bool[] Fit(bool[] value, bool fill)
		{
			bool[] result = new bool[WEEK_COUNT];
			// A null or short array is padded with fill, and extra entries are dropped. For
			// example, {true, false} with fill false gives true, false and then six false. The
			// caller's array is never kept.
			for (int i = 0; i < WEEK_COUNT; i++) result[i] = (value != null && i < value.Length) ? value[i] : fill;
			return result;
		}

		private int CellWidth
		{
			// Kept at 1 or more so the click division cannot divide by zero when the control is
			// narrower than 8 pixels.
			get { return Math.Max(1, this.Width / WEEK_COUNT); }
		}

		/// <summary>
		/// クリックされた曜日の番号を知らせ、取り消されなければ選択を入れ替えます。
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// Pixels left over by the integer division lie past the last cell and give index 8,
			// which is ignored. With width 210 the cell is 26 wide, so X 209 gives 8.
			int index = e.X / this.CellWidth;
			if (index < 0 || index >= WEEK_COUNT || !this.enableWeeks[index]) return;
			WeekKindClickEventArgs args = new WeekKindClickEventArgs();
			args.WeekIndex = index;
			// This is the proposed new state. A handler may change IsSelected or set Cancel before
			// it is applied.
			args.IsSelected = !this.selectWeeks[index];
			this.OnWeekClick(args);
			if (args.Cancel) return;
			this.selectWeeks[index] = args.IsSelected;
			this.Invalidate();
		}

		/// <summary>
		/// 曜日のクリックを知らせます。
		/// </summary>
		protected virtual void OnWeekClick(WeekKindClickEventArgs e)
		{
			if (this.WeekKindClick != null) this.WeekKindClick(this, e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int w = this.CellWidth;
			using (StringFormat sf = new StringFormat())
			using (Pen pen = new Pen(SalonFactoryCommon.FORE_COLOR_GRAY))
			using (Brush selected = new SolidBrush(SalonFactoryCommon.BACK_COLOR_RED))
			using (Brush disabled = new SolidBrush(SalonFactoryCommon.BACK_COLOR_GRAY))
			{
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				for (int i = 0; i < WEEK_COUNT; i++)
				{
					// w - 2 leaves a gap between cells, and Height - 1 keeps the bottom border
					// inside the control.
					Rectangle r = new Rectangle(i * w, 0, w - 2, this.Height - 1);
					// The disabled fill takes precedence, so a selected day that is disabled is
					// drawn as disabled.
					if (!this.enableWeeks[i]) e.Graphics.FillRectangle(disabled, r);
					else if (this.selectWeeks[i]) e.Graphics.FillRectangle(selected, r);
					e.Graphics.DrawRectangle(pen, r);
					using (Brush text = new SolidBrush(this.enableWeeks[i] ? Week.GetWeekColor(i) : SalonFactoryCommon.FORE_COLOR_GRAY))
					{
						e.Graphics.DrawString(Week.GetString(i), this.Font, text, r, sf);
					}
				}
			}
		}
	}

	/// <summary>
	/// 曜日（日～土、祝）のボタンの並びです。クリックされた曜日を WeekButtonClick で知らせます。
	/// </summary>
	public class WeekButton : WeekKindControl
	{
		private Week week = new Week();

		/// <summary>曜日のボタンがクリックされたときに発生します。</summary>
		public event WeekKindClickEventHandler WeekButtonClick;

		/// <summary>最後にクリックされた曜日を取得、設定します。</summary>
		public Week Week
		{
			get { return this.week; }
			// null is replaced so that OnWeekClick can always write Index.
			set { this.week = value ?? new Week(); }
		}

		/// <summary>
		/// クリックされた曜日を覚えて知らせます。ボタンなので選択の状態は残しません。
		/// </summary>
		protected override void OnWeekClick(WeekKindClickEventArgs e)
		{
			this.week.Index = e.WeekIndex;
			if (this.WeekButtonClick != null) this.WeekButtonClick(this, e);
			// Set after the handlers run, so the base never toggles the selection even if a
			// handler clears Cancel.
			e.Cancel = true;
		}
	}
}
