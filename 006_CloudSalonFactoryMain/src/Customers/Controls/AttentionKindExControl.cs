/*
 * Shows three radio buttons side by side for filtering by attention information (all, with,
 * without). It re-raises their check changes as its own CheckedChanged event. The constructor
 * creates and wires the buttons, and OnLayout packs them left to right and sizes the control to
 * fit. GetKind and SetKind convert between the buttons and AttentionKindEx values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
	/// <summary>
	/// 注意情報の絞込区分のコンポーネント
	/// </summary>
	public class AttentionKindExControl : AbstractControlBase
	{
		// Variables ---------------------------------------------------------

		private RadioButton noneRadio;
		private RadioButton normalRadio;
		private RadioButton attentionRadio;
		protected RadioButton[] radios;
		protected RadioButton pastRadio;

		// Events ------------------------------------------------------------

		public event EventHandler CheckedChanged;

		// Constructor -------------------------------------------------------

		public AttentionKindExControl()
			: base()
		{
			// Initialize controls ***************************************
			SuspendLayout();

			this.noneRadio = new RadioButton();
			this.normalRadio = new RadioButton();
			this.attentionRadio = new RadioButton();
			// The array order sets both the left-to-right order and the caption each button takes
			// from texts, so reordering one means reordering the other: none gets すべて, attention
			// gets あり, normal gets なし.
			this.radios = new RadioButton[]{
				this.noneRadio,
				this.attentionRadio,
				this.normalRadio
			};

			int tabIndex = 0;
			int left = 0;
			string[] texts = new string[]{"すべて", "あり", "なし", };
			foreach (RadioButton radio in this.radios)
			{
				radio.AutoSize = true;
				radio.Location = new System.Drawing.Point(left, 0);
				radio.TabIndex = tabIndex;
				radio.TabStop = true;
				radio.Text = texts[tabIndex];
				radio.UseVisualStyleBackColor = true;

				// A check change is forwarded only when its sender differs from the radio
				// forwarded last, so back-to-back events from the same button reach CheckedChanged
				// only once.
				radio.CheckedChanged += new EventHandler((sender, e) =>
				{
					var radioButton = (RadioButton)sender;
					if (radioButton != this.pastRadio)
					{
						this.OnCheckedChanged(e);
						this.pastRadio = radioButton;
					}
				});

				tabIndex++;
				left += radio.Width + 6;
			}
			Controls.AddRange(this.radios);

			ResumeLayout(false);
			PerformLayout();
		}

		protected void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null) this.CheckedChanged(this, e);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Positions are recomputed here because AutoSize widths can change after construction;
			// for example, widths 50, 40 and 40 give lefts 0, 56 and 102, a final left of 148, and
			// a control width of 142 once the trailing 6-pixel gap is removed.
			int left = 0;
			foreach (RadioButton radio in this.radios)
			{
				radio.Left = left;
				left += radio.Width + 6;
			}

			// Auto layout -------------------------------------------------------

			base.Size = new Size(left - 6, this.radios[0].Height);
		}

		// Property to show --------------------------------------------------

		[ReadOnly(true)]
		public new Size Size { get { return base.Size; } set { } } // Shadows base size to hide
		[Browsable(false)]
		[ReadOnly(true)]
		public new string Text { get { return base.Text; } } // Shadows base text to hide

		// Public Method -----------------------------------------------------

		public AttentionKindEx GetKind()
		{
			// When no button is checked, this falls through to None, the same value the all button
			// gives.
			if (this.normalRadio.Checked) return AttentionKindEx.Normal;
			if (this.attentionRadio.Checked) return AttentionKindEx.Attention;
			return AttentionKindEx.None;
		}

		public void SetKind(AttentionKindEx attentionKindEx)
        {
			// Each assignment can raise the buttons' CheckedChanged handlers, so calling this can
			// fire the control's CheckedChanged event.
			this.noneRadio.Checked = attentionKindEx.IsNone();
			this.normalRadio.Checked = attentionKindEx.IsNormal();
			this.attentionRadio.Checked = attentionKindEx.IsAttention();
		}
	}
}
