/*
 * Six radio buttons in a single row choose a repeat period kind. Their labels come from the
 * PlanTermKind names in the same order as the radios array. Each button's CheckedChanged is
 * forwarded as this control's CheckedChanged, but only when it comes from a different button than
 * the one that last raised it; postRadio tracks that button. GetKind and SetKind map between the
 * checked button and a PlanTermKind. OnLayout packs the buttons left to right and sizes the
 * control to fit exactly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Schedules.Controls
{
	/// <summary>
	/// PlanTermKindControl の概要の説明です。
	/// </summary>
	public class PlanTermKindControl : AbstractControlBase
	{
		// ラジオボタン（毎日）
		protected RadioButton everyDayRadio;
		// ラジオボタン（毎週）
		protected RadioButton everyWeekRadio;
		// ラジオボタン（毎月）
		protected RadioButton everyMonthRadio;
		// ラジオボタン（毎月週）
		protected RadioButton everyMonthWeekRadio;
		// ラジオボタン（毎年）
		protected RadioButton everyYearRadio;
		// ラジオボタン（毎年週）
		protected RadioButton everyYearWeekRadio;
		// 各ラジオボタンの配列   (毎日、毎週、毎月、５/毎月、毎年、５/毎年)
		protected RadioButton[] radios;

		// 前回チェックが変わったラジオボタン
		protected RadioButton postRadio;

		// チェック状態の変更イベント
		public new event EventHandler CheckedChanged;


		/// <summary>
		/// The texts array and the radios array share an index, so both must list the kinds in the
		/// same order.
		/// </summary>
		public PlanTermKindControl()
		{
			// 表示を中断
			this.SuspendLayout();

			// ラジオボタンの作成
			this.everyDayRadio = new RadioButton();
			this.everyWeekRadio = new RadioButton();
			this.everyMonthRadio = new RadioButton();
			this.everyMonthWeekRadio = new RadioButton();
			this.everyYearRadio = new RadioButton();
			this.everyYearWeekRadio = new RadioButton();

			// ラジオボタンの配列の設定	
			this.radios = new RadioButton[] {
				this.everyDayRadio,
				this.everyWeekRadio,
				this.everyMonthRadio,
				this.everyMonthWeekRadio,
				this.everyYearRadio,
				this.everyYearWeekRadio};

			// 表示用変数	
			int index = 0;
			// left is the running x position: the previous button's right edge plus an Offset03_03
			// gap.
			int left = 0;

			// 毎日、毎週、毎月、５/毎月、毎年、５/毎年の配列	
			string[] texts = new string[]
			{
				PlanTermKind.EveryDay.Name, 
				PlanTermKind.EveryWeek.Name,
				PlanTermKind.EveryMonth.Name,
				PlanTermKind.EveryMonthWeek.Name,
				PlanTermKind.EveryYear.Name,
				PlanTermKind.EveryYearWeek.Name
			};

			// ラジオボタンの配列に対して
			foreach(RadioButton r in radios)
			{
				// 自動的にサイズが決まるようにする	
				r.AutoSize = true;
				// 位置の設定	
				r.Location = new Point(left, 0);
				// 添字の設定	
				r.TabIndex = index;
				// TAB入力させる	
				r.TabStop = true;
				// テキストの設定
				r.Text = texts[index];
				r.UseVisualStyleBackColor = true;
				// If a button raises the event, later events from that same button are dropped
				// until another button raises. For example, after A raised, a further change on A
				// is ignored, while B's change is forwarded and B becomes postRadio.
				r.CheckedChanged += new EventHandler(
					delegate(object sender, EventArgs e)
					{
						RadioButton rb = (RadioButton)sender;
						// 前回と違うラジオボタンでチェックが変わったら  
						if(rb != this.postRadio)
						{
							// チェック状態の変更イベントを発生させる
							OnCheckedChanged(e);
							// １つ前のものに今回のものを入れる	
							this.postRadio = rb;
						}
					});

				// 添字のインクリメント	
				index++;
				// 横位置を設定する	
				left += r.Width + Offset.Offset03_03;
			}
			// ラジオボタンの配列の追加
			this.Controls.AddRange(this.radios);

			// 表示を再開
			this.ResumeLayout(false);
			// レイアウトを実行する
			this.PerformLayout();
		}


		/// <summary>
		/// チェック状態の変更イベント
		/// </summary>
		/// <param name="e"></param>
		protected void OnCheckedChanged(EventArgs e)
		{
			// チェック状態の変更イベントのイベントハンドラがあったら
			if(CheckedChanged != null)
			{
				// チェック状態の変更イベントを発生させる
				CheckedChanged(this, e);
			}
		}


		/// <summary>
		/// レイアウト変更時に発生するイベント
		/// </summary>
		/// <param name="levent">レイアウト変更情報</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// The base layout runs first, and the button positions are then recomputed on every
			// layout pass.
			base.OnLayout (levent);

			// 位置を原点にする	
			int left = 0;

			// ラジオボタンの配列に対して	
			foreach(RadioButton r in this.radios)
			{
				// 横位置の設定	
				r.Left = left;
				// 次の横位置を設定する	
				left += r.Width + Offset.Offset03_03;
			}
			// 大きさの設定
			base.Size = new Size(left - Offset.Offset03_03, radios[0].Height);
		}


		/// <summary>
		/// サイズ
		/// </summary>
		[ReadOnly(true)]
		new public Size Size
		{
			get
			{
				return base.Size;
			}
			// Assignments are ignored, so only OnLayout sets the size, through base.Size.
			set
			{
			}
		}


		/// <summary>
		/// 周期区分の取得
		/// </summary>
		/// <returns></returns>
		public PlanTermKind GetKind()
		{
			// チェックが入っているラジオボタンの区分を返す	
			if(everyDayRadio.Checked)
			{
				// The buttons are tested in the fixed order of the radios array, and the first
				// checked one wins.
				return PlanTermKind.EveryDay;
			}
			if(everyWeekRadio.Checked)
			{
				return PlanTermKind.EveryWeek;
			}
			if(everyMonthRadio.Checked)
			{
				return PlanTermKind.EveryMonth;
			}
			if(everyMonthWeekRadio.Checked)
			{
				return PlanTermKind.EveryMonthWeek;
			}
			if(everyYearRadio.Checked)
			{
				return PlanTermKind.EveryYear;
			}
			if(everyYearWeekRadio.Checked)
			{
				return PlanTermKind.EveryYearWeek;
			}
			// None is returned when no button is checked, for example before any SetKind call or
			// click.
			return PlanTermKind.None;
		}


		/// <summary>
		/// 周期区分の設定
		/// </summary>
		/// <param name="planTermKind">周期区分(毎日、毎週、毎月、５/毎月、毎年、５/毎年)</param>
		public void SetKind(PlanTermKind planTermKind)
		{
			// 渡されたものによって
			switch(planTermKind.Kind)
			{
					// 毎日	
				case "D":
					// Checking a button makes WinForms uncheck its siblings and fires their
					// CheckedChanged events, so SetKind can raise this control's CheckedChanged.
					this.everyDayRadio.Checked = true;
					break;
					// 毎週	
				case "W":
					this.everyWeekRadio.Checked = true;
					break;
					// 毎月	
				case "M":
					this.everyMonthRadio.Checked = true;
					break;
					// ５/毎月	
				case "N":
					this.everyMonthWeekRadio.Checked = true;
					break;
					// 毎年	
				case "Y":
					this.everyYearRadio.Checked = true;
					break;
					// ５/毎年	
				case "Z":
					this.everyYearWeekRadio.Checked = true;
					// A kind code not listed here leaves the current selection unchanged.
					break;
			}
		}


		/// <summary>
		/// テキスト
		/// </summary>
		[Browsable(false), ReadOnly(true)]
		new public string Text
		{
			// Text is exposed only through a getter and is hidden from the designer.
			get
			{
				return base.Text;
			}
		}
	}
}
