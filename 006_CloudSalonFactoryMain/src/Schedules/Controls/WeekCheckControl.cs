/*
 * Shows seven auto-sized day check boxes in one row and translates their checked states to and
 * from a DayOfWeekFlag. The checks array order, from sunday to saturday, is the index used for
 * DayOfWeekFlag names and flags. Construction, GetFlag, SetFlag and GetText all walk the array by
 * that shared index, so the array order must stay in step with DayOfWeekFlag. Each box's
 * CheckedChanged event is raised again as this control's own CheckedChanged event. OnLayout places
 * the boxes and fixes the control's size, and the public Size setter ignores assignments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Schedules.Controls
{
	/// <summary>
	/// 曜日チェックボタンを７個横に並べたコントロールです。
	/// </summary>
	public class WeekCheckControl : AbstractControlBase
	{
		protected System.Windows.Forms.CheckBox sundayCheck;
		protected System.Windows.Forms.CheckBox mondayCheck;
		protected System.Windows.Forms.CheckBox tuesdayCheck;
		protected System.Windows.Forms.CheckBox wednesdayCheck;
		protected System.Windows.Forms.CheckBox thursdayCheck;
		protected System.Windows.Forms.CheckBox fridayCheck;
		protected System.Windows.Forms.CheckBox saturdayCheck;

		/// <summary>
		/// チェックコントロールの配列です。
		/// </summary>
		protected CheckBox[] checks;

		/// <summary>
		/// チェックボックスの状態が変更されると発生します。
		/// </summary>
		public event EventHandler CheckedChanged;

		public WeekCheckControl()
		{
			this.SuspendLayout();
			this.sundayCheck = new CheckBox();
			this.mondayCheck = new CheckBox();
			this.tuesdayCheck = new CheckBox();
			this.wednesdayCheck = new CheckBox();
			this.thursdayCheck = new CheckBox();
			this.fridayCheck = new CheckBox();
			this.saturdayCheck = new CheckBox();
			// Array position is the day index 0 to 6 used everywhere below, so reordering this
			// array changes which flag each box reads and writes.
			this.checks = new CheckBox[]{ this.sundayCheck, this.mondayCheck, this.tuesdayCheck,
										 this.wednesdayCheck, this.thursdayCheck, this.fridayCheck,
										 this.saturdayCheck
									};
			int num = 0;
			int x = 0;
			// The labels come from DayOfWeekFlag by index so they match the flag positions used by
			// GetFlag and SetFlag.
			string[] names = { DayOfWeekFlag.GetName(0), DayOfWeekFlag.GetName(1), 
								DayOfWeekFlag.GetName(2), DayOfWeekFlag.GetName(3), 
								DayOfWeekFlag.GetName(4), DayOfWeekFlag.GetName(5),
								DayOfWeekFlag.GetName(6) };
			foreach (CheckBox check in this.checks)
			{
				check.AutoSize = true;
				// This starting x is only provisional. OnLayout recomputes Left from each box's
				// auto-sized width.
				check.Location = new System.Drawing.Point(x, 0);
				check.Size = new System.Drawing.Size(36, 16);
				check.TabIndex = num;
				// num++ runs after the label lookup, so the TabIndex and the label share the same
				// index.
				check.Text = names[num++];
				check.UseVisualStyleBackColor = true;
				// The handler raises the event with this control as sender, so subscribers cannot
				// tell which day box changed.
				check.CheckedChanged += delegate(object sender, EventArgs e)
				                        	{
				                        		this.OnCheckedChanged(e);
				                        	};
				// Boxes are spaced with a 3-pixel gap, the same gap OnLayout uses.
				x += check.Width + 3;
			}
			this.Controls.AddRange(this.checks);
			this.ResumeLayout(false);
			// ResumeLayout(false) skips layout, and PerformLayout then runs OnLayout once with
			// every box present, which sets the final positions and size.
			this.PerformLayout();
		}

		/// <summary>
		/// 曜日チェック状態の変更時のイベント処理
		/// </summary>
		/// <param name="e"></param>
		protected void OnCheckedChanged(EventArgs e)
		{
			// With no subscribers the change is simply not reported.
			if ( this.CheckedChanged != null )
			{
				this.CheckedChanged(this, e);
			}
		}

		/// <summary>
		/// コントロールの表示属性を調整する。
		/// </summary>
		/// <param name="levent"></param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int ownerWidth = 0;
			foreach (CheckBox check in this.checks)
			{
				check.Left = ownerWidth;
				ownerWidth += check.Width + 3;
			}
			// The trailing gap is removed. For example, seven boxes 30 pixels wide give 7 × 33 − 3
			// = 228. The height is the first box's height, and base.Size is used because the
			// public Size setter does nothing.
			base.Size = new Size(ownerWidth - 3, this.checks[0].Height);
		}

		/// <summary>
		/// コントロールのサイズは設定不可
		/// </summary>
		[ReadOnly(true)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			// Assignments from callers or the designer are discarded, so the size always follows
			// the boxes' widths.
			set
			{
			}
		}

		/// <summary>
		/// 曜日コントロールのチェックの状態から対応するフラグを返します。
		/// </summary>
		/// <returns>チェックフラグ</returns>
		public DayOfWeekFlag GetFlag()
		{
			// Each of the seven indices is set or unset explicitly, so the result does not depend
			// on the new flag's starting state.
			DayOfWeekFlag day = new DayOfWeekFlag();
			int num = 0;
			foreach (CheckBox check in this.checks)
			{
				if (check.Checked)
				{
					day.SetSelect(num);
				}
				else
				{
					day.SetUnselect(num);
				}
				num++;
			}
			return day;
		}

		/// <summary>
		/// チェックフラグから対応する曜日コントロールのチェック状態を設定します。
		/// </summary>
		/// <param name="dayOfWeekFlag"></param>
		public void SetFlag(DayOfWeekFlag dayOfWeekFlag)
		{
			int index = 0;
			foreach (CheckBox check in this.checks)
			{
				// Assigning Checked raises the box's CheckedChanged when the state actually
				// changes, so this control's CheckedChanged can fire several times in one call.
				check.Checked = dayOfWeekFlag.IsSelect(index);
				index++;
			}
		}

		/// <summary>
		/// 各チェックボックスのラベルを指定された順に連ねた文字列を返します
		/// </summary>
		/// <returns>チェックフラグの指定を含んだ文字列</returns>
		public string GetText()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string[] names = { DayOfWeekFlag.GetName(0), DayOfWeekFlag.GetName(1), 
								DayOfWeekFlag.GetName(2), DayOfWeekFlag.GetName(3), 
								DayOfWeekFlag.GetName(4), DayOfWeekFlag.GetName(5),
								DayOfWeekFlag.GetName(6) };

			int index = 0;
			foreach (CheckBox check in this.checks)
			{
				if ( check.Checked )
				{
					// "・" is a single character, which lets the trailing separator be removed by
					// one Remove of length 1.
					sb.Append( names[ index ] + "・" );
				}
				index++;
			}
			// With nothing checked, the builder stays empty and an empty string is returned. With
			// boxes 1 and 3 checked, the result is names[1], then "・", then names[3].
			if ( sb.Length >= 1 )
			{
				sb.Remove( sb.Length - 1, 1 );
			}
			return sb.ToString();
		}

	}
}
