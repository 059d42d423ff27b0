/*
 * Builds a stack of radio buttons for choosing one reason kind: three shop holiday kinds or five
 * staff day-off kinds. GetKind returns the choice as a single flag character. SetMode creates and
 * labels the buttons and routes their check events into the control's own CheckedChanged event.
 * OnLayout stacks the buttons with a gap after the second one and sizes the control to fit, and
 * the public Size setter drops any value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
	/// <summary>
	/// 定休日編集画面/スタッフ休暇編集画面でつかうコントロール
	/// </summary>
    public class ReasonKindControl : UserControl
    {
		private RadioButton shopReserveRadioButton;
		private RadioButton shopNoReserveRadioButton;
		private RadioButton shopCloseRadioButton;
		
		private RadioButton employeeReserveRadioButton;
		private RadioButton employeeNoReserveRadioButton;
		private RadioButton employeePaidVacationRadioButton;
		private RadioButton employeeOtherVacationRadioButton;
		private RadioButton employeeAbsentRadioButton;

		public enum EditMode { Shop, Employee}
		private EditMode mode;

		protected RadioButton[]	radios;
		public event EventHandler CheckedChanged;
		/// <summary>
		/// Button that last raised CheckedChanged, kept so that its own event is dropped when
		/// another button takes the check from it.
		/// </summary>
		private RadioButton postRadio;

        public ReasonKindControl() 
			: this(EditMode.Shop)
        {
        }

		public ReasonKindControl(EditMode mode)
        {
			SetMode(mode);
        }

		public EditMode Mode
		{
			get { return this.mode; }
			set { this.SetMode(value); }
		}

		/// <summary>
		/// Each call makes new buttons and replaces every child control, so setting Mode again
		/// discards any earlier selection. labels is built in the same order as radios because the
		/// loop reads labels[index].
		/// </summary>
		private void SetMode(EditMode mode)
		{
			this.mode = mode;
			string[] labels;

			switch (mode)
			{
				case EditMode.Shop:
					shopReserveRadioButton = new RadioButton();
					shopNoReserveRadioButton = new RadioButton();
					shopCloseRadioButton = new RadioButton();
			
					this.radios = new RadioButton[] { shopReserveRadioButton, shopNoReserveRadioButton, shopCloseRadioButton };
					labels = new string[] { HolidayFlag.GetName(HolidayFlag.Reserve), HolidayFlag.GetName(HolidayFlag.NoReserve), HolidayFlag.GetName(HolidayFlag.Closed) };
					break;

				case EditMode.Employee:
					employeeReserveRadioButton = new RadioButton();
					employeeNoReserveRadioButton = new RadioButton();
					employeePaidVacationRadioButton = new RadioButton();
					employeeAbsentRadioButton = new RadioButton();
					employeeOtherVacationRadioButton = new RadioButton();

					this.radios = new RadioButton[] { employeeReserveRadioButton, employeeNoReserveRadioButton, employeePaidVacationRadioButton, employeeAbsentRadioButton, employeeOtherVacationRadioButton };
					labels = new string[] { 
						WorkOffDayFlag.GetName(WorkOffDayFlag.Reserve),
						WorkOffDayFlag.GetName(WorkOffDayFlag.NoReserve),
						WorkOffDayFlag.GetName(WorkOffDayFlag.PaidVacation),
						WorkOffDayFlag.GetName(WorkOffDayFlag.Absent),
						WorkOffDayFlag.GetName(WorkOffDayFlag.OtherVacation)
					};
					break;

				default:
					this.radios = new RadioButton[] { };
					labels = new string[] { };
					break;
			}
			
			this.SuspendLayout();
			int index = 0;
			int y = 0;
			
			foreach (RadioButton r in this.radios)
			{
				r.AutoSize = true;
				r.Location = new System.Drawing.Point(0, y);
				r.TabIndex = index;
				r.TabStop = true;
				r.Text = labels[index];
				r.UseVisualStyleBackColor = true;

				//選択状態が変更された時のイベントハンドラ登録
				r.CheckedChanged +=
					delegate(object sender, EventArgs e)
					{
						RadioButton rb = (RadioButton)sender;
						// Events from the button that last raised CheckedChanged are skipped, such
						// as its uncheck when another button is picked.
						if (rb != this.postRadio)
						{
							this.OnCheckedChanged(e);
							this.postRadio = rb;
						}
					};

				index++;
				y += 22;
				//2つ目の後は隙間を空けて配置する
				if (y == 44)
				{
					y += 22;
				}
			}

			this.Controls.Clear();
			this.Controls.AddRange(this.radios);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null)
				this.CheckedChanged(this, e);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Repeats the SetMode spacing and sets the height to the next free row: 88 for the
			// three shop buttons and 132 for the five staff buttons. The width is that of the
			// widest button.
			int width = 0;
			int y = 0;
			foreach (RadioButton r in this.radios)
			{
				r.Top = y;
				y += 22;
				width = Math.Max(width, r.Width);
				//2つ目の後は隙間を空けて配置する
				if (y == 44)
				{
					y += 22;
				}
			}
			base.Size = new Size(width, y);
		}

		/// <summary>
		/// Hides the inherited Size, so sizes assigned through this type, such as the designer's
		/// 143 by 88, are dropped. OnLayout sets the real size through base.Size.
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				/* do nothing since size is read only */
			}
		}

		/// <summary>
		/// Returns the flag of the checked button. When none of the earlier buttons is checked,
		/// including when nothing is checked, it falls back to Closed or OtherVacation, and to a
		/// space for any other mode.
		/// </summary>
		public Char GetKind()
		{
			switch (this.mode)
			{
				case EditMode.Shop:
					if (shopReserveRadioButton.Checked)
					{
						return HolidayFlag.Reserve;
					}
					else if (shopNoReserveRadioButton.Checked)
					{
						return HolidayFlag.NoReserve;
					}
					else
					{
						return HolidayFlag.Closed;
					}

				case EditMode.Employee:
					if (employeeReserveRadioButton.Checked)
					{
						return WorkOffDayFlag.Reserve;
					}
					else if (employeeNoReserveRadioButton.Checked)
					{
						return WorkOffDayFlag.NoReserve;
					}
					else if (employeePaidVacationRadioButton.Checked)
					{
						return WorkOffDayFlag.PaidVacation;
					}
					else if (employeeAbsentRadioButton.Checked)
					{
						return WorkOffDayFlag.Absent;
					}
					else
					{
						return WorkOffDayFlag.OtherVacation;
					}

				default:
					return ' ';
			}
		}

		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.Browsable(false)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
		}

	}
}
