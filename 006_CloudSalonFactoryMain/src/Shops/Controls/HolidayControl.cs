using System;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
	/// <summary>
	/// HolidayControl の概要の説明です。
	/// </summary>
	public class HolidayControl : AbstractControlBase
	{
		// 年月カレンダー	
		private Calendar decemberCalendar;
		/// <summary>
		/// The twelve fields are filled in the constructor and gathered into calendars in
		/// January-to-December order, so calendars[month - 1] is the calendar for that month.
		/// </summary>
		private Calendar novemberCalendar;
		private Calendar septemberCalendar;
		private Calendar octoberCalendar;
		private Calendar augustCalendar;
		private Calendar julyCalendar;
		private Calendar mayCalendar;
		private Calendar juneCalendar;
		private Calendar aprilCalendar;
		private Calendar marchCalendar;
		private Calendar januaryCalendar;
		private Calendar feburaryCalendar;

		// すべての年月カレンダーの配列
		private Calendar[] calendars;

		// 表示年
		private int year;

		// 週、休日設定フラグの配列
		private bool[] weekClickeds = new bool[7];


		// 日付変更イベント
		public event DateClickEventHandler ValueChanged;


		/// <summary>
		/// 新規インスタンスの作成
		/// </summary>
		public HolidayControl()
		{
			// 年月カレンダーの作成
			this.januaryCalendar = new Calendar();
			this.feburaryCalendar = new Calendar();
			this.marchCalendar = new Calendar();
			this.aprilCalendar = new Calendar();
			this.mayCalendar = new Calendar();
			this.juneCalendar = new Calendar();
			this.julyCalendar = new Calendar();
			this.augustCalendar = new Calendar();
			this.septemberCalendar = new Calendar();
			this.octoberCalendar = new Calendar();
			this.novemberCalendar = new Calendar();
			this.decemberCalendar = new Calendar();

			// すべての年月カレンダーの配列の設定
			this.calendars = new Calendar[] {
				this.januaryCalendar,
				this.feburaryCalendar,
				this.marchCalendar,
				this.aprilCalendar,
				this.mayCalendar,
				this.juneCalendar,
				this.julyCalendar,
				this.augustCalendar,
				this.septemberCalendar,
				this.octoberCalendar,
				this.novemberCalendar,
				this.decemberCalendar
			};

			// 表示を中断
			this.SuspendLayout();

			// 表示年は今年にする	
			this.year = DateTime.Today.Year;

			// 配置用変数	
			int index = 0;
			int labelX = 0;
			int labelY = 0;

			// すべての年月カレンダーに対して
			foreach(Calendar c in calendars)
			{
				// 位置、月、サイズ、添字、年の設定	
				c.Location = new Point(labelX, labelY);
				// Month is index + 1, which ties each calendar to its array position; reordering
				// the array would change which month each one shows.
				c.Month = (index + 1);
				c.Size = new Size(175, 130);
				c.TabIndex = index;
				c.ThisMonthOnly = true;
				c.Year = this.year;
				// Every calendar forwards its date clicks through OnValueChanged, so subscribers
				// see one ValueChanged event for all twelve months.
				c.DateClick += new DateClickEventHandler(
					delegate(object sender, DateClickEventArgs e)
					{
						OnValueChanged(e);
					});

				// 次の方眼の位置	
				labelX += c.Width + Offset.Offset06_06;

				// あと 4 カイ横に並んだら
				if(index == 3 || index == 7)
				{
					// もとの X 位置に戻して	
					labelX = 0;
					// 縦に方眼の高さの分ずらす	
					labelY += c.Height + Offset.Offset28_28;
				}
				// 添字のインクリメント	
				index++;
			}

			// 年月カレンダーの配列の方眼を追加する
			this.Controls.AddRange(this.calendars);
			// 表示を再開する
			this.ResumeLayout(false);
		}


		/// <summary>
		/// 日付が変更されたとき発生する
		/// </summary>
		/// <param name="e">日付クリックイベント情報</param>
		protected virtual void OnValueChanged(DateClickEventArgs e)
		{
			// 日付変更イベントのイベントハンドラがあったら
			if(ValueChanged != null)
			{
				// その日付変更イベントを発生する
				ValueChanged(this, e);
			}
		}


		/// <summary>
		/// コントロールのレイアウトを変更するときに発生する
		/// </summary>
		/// <param name="levent">レイアウト情報</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// The size set in the constructor is overwritten here: the control's area is split
			// into a 4 by 3 grid after the gaps are subtracted. For example, a width of 738 gives
			// (738 - 18) / 4 = 180 per calendar.
			base.OnLayout (levent);

			// 幅
			int w = this.Size.Width;
			// 横に 4 つ並んだときのすきまのサイズが 06 ×３つ分なので X 分の 18 幅
			int width = (w - Offset.Offset06_06 * 3) / 4;

			// 高さ	
			int h = this.Size.Height;
			// 縦に 3 つ並んだときのすきまのサイズが 28 ×２つ分なので Y 分の 56 高さ	
			int height = (h - Offset.Offset28_28 * 2) / 3;

			// 配置用変数	
			int index = 0;
			// This uses the same wrap rule as the constructor (index 3 and 7), so both layouts
			// must change together.
			int labelX = 0;
			int labelY = 0;

			// すべての年月カレンダーに対して
			foreach(Calendar c in calendars)
			{
				c.Location = new Point(labelX, labelY);
				c.Size = new Size(width, height);

				// 次の方眼の位置	
				labelX += c.Width + Offset.Offset06_06;

				// あと 4 カイ横に並んだら
				if(index == 3 || index == 7)
				{
					// もとの X 位置に戻して	
					labelX = 0;
					// 縦に方眼の高さの分ずらす	
					labelY += c.Height + Offset.Offset28_28;
				}
				// 添字のインクリメント	
				index++;
			}
		}


		/// <summary>
		/// カレンダーの表示する年を設定する
		/// </summary>
		/// <param name="year">表示年</param>
		public void SetYear(int year)
		{
			// すべてのカレンダーに対して
			foreach(Calendar c in calendars)
			{
				// 表示年の設定	
				c.Year = year;
			}
			// 表示年を記憶する	
			this.year = year;
		}


		/// <summary>
		/// 選択背景色の設定
		/// </summary>
		/// <param name="color">選択背景色</param>
		public void SetSelectColor(Color color)
		{
			// すべてのカレンダーに対して
			foreach(Calendar c in calendars)
			{
				// 選択背景色の設定
				c.SelectBackColor = color;
			}
		}


		/// <summary>
		/// 複数選択の設定
		/// </summary>
		/// <param name="isMulti">複数選択</param>
		public void SetMultiSelect(bool isMulti)
		{
			// すべてのカレンダーに対して
			foreach(Calendar c in calendars)
			{
				// 複数選択の設定
				c.MultiSelect = isMulti;
			}
		}


		/// <summary>
		/// 休日の設定
		/// </summary>
		/// <param name="holiday">休日情報</param>
		public void SetHoliday(Holiday holiday)
		{
			// 12 か月に対して	
			for(int month = 1; month <= 12; month++)
			{
				// それぞれのカレンダーに休日を設定する。
				SetHolidayFlag(month, this.calendars[month - 1], holiday.GetMonthHolidayFlag(month));
			}
		}


		/// <summary>
		/// 休日の取得	
		/// </summary>
		/// <param name="holiday">休日情報</param>
		/// <returns></returns>
		public Holiday GetHoliday(Holiday holiday)
		{
			// 対象年も設定する	
			holiday.TargetYear = this.year.ToString();

			// 12 か月分ぐるぐる	
			for(int month = 1; month <= 12; month++)
			{
				// 休日情報の月の休日フラグに、休日フラグの定義クラスにして取り出した休日フラグをセットする
				holiday.SetMonthHolidayFlag(month, GetHolidayFlag(month, holiday.GetMonthHolidayFlag(month)));
			}
			// The Holiday passed in is changed in place and also returned; TargetYear is set from
			// the displayed year, not from the holiday's own value.
			return holiday;
		}


		/// <summary>
		/// 休日の初期化
		/// </summary>
		public void ClearHoliday()
		{
			// 12 か月分ぐるぐる	
			for(int month = 1; month <= 12; month++)
			{
				// それぞれのカレンダーの休日をすべて解除する	
				SetHolidayFlag(month, this.calendars[month - 1], HolidayFlag.Default);
			}
			// 土日の設定の休日フラグをすべて解除する。
			this.weekClickeds = new bool[7];
		}


		/// <summary>
		/// 統一休日の設定
		/// </summary>
		/// <param name="weekNo">何週目</param>
		public void SetWeekHoliday(int weekNo)
		{
			// 統一休日フラグを変更
			this.weekClickeds[weekNo] = !this.weekClickeds[weekNo];

			// 統一休日がチェック入ってたら  
			bool weekClicked = this.weekClickeds[weekNo];
			// Each call toggles the weekday flag, so calling twice with the same weekNo undoes the
			// first call. weekNo must be between 0 and 6 or the array index fails.
			foreach(Calendar c in calendars)
			{
				// 年月カレンダーの統一休日の設定
				c.SetWeekSelect(weekNo, weekClicked, true);
			}
		}


		/// <summary>
		/// 休日フラグの取得
		/// </summary>
		/// <param name="month">月</param>
		/// <param name="holidayFlag">休日フラグの定義クラス</param>
		/// <returns></returns>
		private HolidayFlag GetHolidayFlag(int month, HolidayFlag holidayFlag)
		{
			// 年月カレンダーのボックスを取ってくる	
			Calendar c = calendars[month - 1];
			// 月末	
			int lastMonthDay = DateTime.DaysInMonth(year, month);

			// 1 日から月末ぶんぐるぐる	
			for(int d = 1; d <= lastMonthDay; d++)
			{
				// 選択されていたら休日フラグを立てる
				if(c.GetSelect(new DateTime(year, month, d)))
				{
					// The calendar selection overrides the stored flags for every day of the
					// month, both setting and clearing; days past the month's end are never
					// touched.
					holidayFlag.SetHoliday(d);
				}
				// 休日フラグが立ってて、カレンダーでの選択解除されてたら	
				else if(holidayFlag.IsHoliday(d))
				{
					// 休日フラグを落とす
					holidayFlag.ClearHoliday(d);
				}
			}
			// The flag object passed in is changed and returned; it is not a copy.
			return holidayFlag;
		}


		/// <summary>
		/// 休日フラグの設定
		/// </summary>
		/// <param name="month">月</param>
		/// <param name="calendar">カレンダーの定義クラス</param>
		/// <param name="holidayFlag">休日フラグの定義クラス</param>
		private void SetHolidayFlag(int month, Calendar calendar, HolidayFlag holidayFlag)
		{
			// 月末	
			int lastMonthDay = DateTime.DaysInMonth(year, month);

			// 1 日から月末まで
			for(int day = 1; day <= lastMonthDay; day++)
			{
				// 休日フラグからその日を取り出して、カレンダーの
				// 選択状態に設定する。
				calendar.SetSelect(new DateTime(year, month, day), holidayFlag.IsHoliday(day));
			}
			// カレンダーを描画する	
			calendar.Draw();
		}
	}
}
