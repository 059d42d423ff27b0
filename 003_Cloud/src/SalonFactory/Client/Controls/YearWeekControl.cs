/*
 * Extends the year/week picker with a bordered label showing the date range of the chosen week,
 * computed by analyzeSetting from the year and week values. The label is refreshed at construction
 * and whenever ValueChange runs. Layout places it 3 pixels to the right of the control's current
 * width, widens the control to the label's right edge, and keeps the height at least 20.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	public class YearWeekControl : YearWeekBase
	{
		#region 変数

		private const int HEIGHT = 20;

		/// <summary>
		/// 年月ラベル
		/// </summary>
		protected LabelEx label;

		#endregion		//変数

		#region コンストラクタ

		/// <summary>
		/// 年月のラベルを持つ年月コントロールのコンストラクタ
		/// </summary>
		public YearWeekControl()
			: base()
		{
			SuspendLayout();

			label = new LabelEx();
			label.AutoSize = false;
			label.BorderStyle = BorderStyle.FixedSingle;
			label.Size = new System.Drawing.Size(155, HEIGHT);
			label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Controls.AddRange(new Control[] { label });

			ResumeLayout(false);
			PerformLayout();

			SetDateRange();
		}

		#endregion	//コンストラクタ

		#region メソッド

		/// <summary>
		/// 値が変更されたら呼び出します
		/// </summary>
		protected override void ValueChange()
		{
			base.ValueChange();
			SetDateRange();
		}

		/// <summary>
		/// 該当年／月の期間をラベルにセットします
		/// </summary>
		protected virtual void SetDateRange()
		{
			Cloud.SalonFactory.Common.Types.YearWeek yw =
				analyzeSetting.GetYearWeek(year.Value, weekNumber.Value);
			label.Text = yw.ToDateString();
		}

		/// <summary>
		/// Performs the layout of the control.
		/// </summary>
		/// <param name="levent"><see cref="LayoutEventArgs"/> that contains the event data.</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Layout can run before the constructor has created the label, so it is skipped until
			// then.
			if (this.label == null) return;

			this.label.Location = new System.Drawing.Point(Width + 3, 0);
			Width = label.Right;
			if (Height < HEIGHT) Height = HEIGHT;
		}
		#endregion		//メソッド
	}
}
