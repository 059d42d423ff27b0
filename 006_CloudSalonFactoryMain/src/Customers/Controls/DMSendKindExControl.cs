/*
 * Lays out three radio buttons side by side for choosing "none", "able" or "disable" as a DM send
 * kind, and forwards their CheckedChanged events as one CheckedChanged event of the control. The
 * constructor creates and places the buttons, OnLayout re-places them and sizes the control to
 * fit, and GetKind and SetKind convert between the checked button and a DMSendKindEx value. The
 * pastRadio field holds the last button that was forwarded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
	/// <summary>
	/// DM送付区分(指定なし・送付可・送付不可)を選択するコントロールです。
	/// </summary>
	public class DMSendKindExControl : AbstractControlBase
	{
		/// <summary>
		/// Gap in pixels between neighbouring buttons; OnLayout subtracts it once at the end so the
		/// control has no trailing gap.
		/// </summary>
		private const int SPACE = 6;

		private RadioButton noneRadio;
		private RadioButton ableRadio;
		private RadioButton disableRadio;
		protected RadioButton[] radios;
		/// <summary>
		/// A button's event is forwarded only when it differs from this one, so the repeat from the
		/// button last reported is dropped.
		/// </summary>
		protected RadioButton pastRadio;

		public event EventHandler CheckedChanged;

		public DMSendKindExControl()
		{
			this.SuspendLayout();
			this.noneRadio = new RadioButton();
			this.ableRadio = new RadioButton();
			this.disableRadio = new RadioButton();
			// The array order sets the left-to-right order, the tab order and which entry of texts
			// each button gets.
			this.radios = new RadioButton[] { this.noneRadio, this.ableRadio, this.disableRadio };

			int index = 0;
			int left = 0;
			string[] texts = new string[] { "指定なし", "送付可", "送付不可" };
			foreach (RadioButton radio in this.radios)
			{
				radio.AutoSize = true;
				radio.Location = new Point(left, 0);
				radio.TabIndex = index;
				radio.TabStop = true;
				radio.Text = texts[index];
				radio.UseVisualStyleBackColor = true;
				radio.CheckedChanged += new EventHandler(this.Radio_CheckedChanged);
				index++;
				// OnLayout repeats this placement, so these positions are provisional.
				left += radio.Width + SPACE;
			}
			this.Controls.AddRange(this.radios);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void Radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (radio != this.pastRadio)
			{
				this.OnCheckedChanged(e);
				this.pastRadio = radio;
			}
		}

		protected void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null)
			{
				this.CheckedChanged(this, e);
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int left = 0;
			foreach (RadioButton radio in this.radios)
			{
				radio.Left = left;
				left += radio.Width + SPACE;
			}
			// With button widths 70, 60 and 70, left ends at 70+6+60+6+70+6 = 218, and the width
			// becomes 212.
			base.Size = new Size(left - SPACE, this.radios[0].Height);
		}

		[ReadOnly(true)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			// Assignments are discarded; the size only comes from OnLayout.
			set
			{
			}
		}

		/// <summary>
		/// Any state with neither able nor disable checked, including nothing checked, gives None.
		/// </summary>
		public DMSendKindEx GetKind()
		{
			if (this.ableRadio.Checked)
			{
				return DMSendKindEx.Able;
			}
			if (this.disableRadio.Checked)
			{
				return DMSendKindEx.Disable;
			}
			return DMSendKindEx.None;
		}

		/// <summary>
		/// Each button is assigned its own flag, so the matching button is checked and the rest are
		/// cleared.
		/// </summary>
		public void SetKind(DMSendKindEx dmSendKindEx)
		{
			this.noneRadio.Checked = dmSendKindEx.IsNone();
			this.ableRadio.Checked = dmSendKindEx.IsAble();
			this.disableRadio.Checked = dmSendKindEx.IsDisable();
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new string Text
		{
			get
			{
				return base.Text;
			}
		}
	}
}
