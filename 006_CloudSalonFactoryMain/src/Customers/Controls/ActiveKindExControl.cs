/*
 * Shows three radio buttons in a row for choosing an ActiveKindEx value, places them side by side
 * and sizes itself to fit them. It raises one CheckedChanged for each change of selection, and
 * GetKind and SetKind convert between the checked button and the value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
	public class ActiveKindExControl : AbstractControlBase
	{
		private RadioButton noneRadio;
		private RadioButton activeRadio;
		private RadioButton deactiveRadio;

		protected RadioButton[] radios;
		/// <summary>
		/// The last radio reported through CheckedChanged. It starts null, so the first radio to
		/// report raises the event.
		/// </summary>
		protected RadioButton pastRadio;

		public event EventHandler CheckedChanged;

		public ActiveKindExControl()
		{
			base.SuspendLayout();
		
			this.noneRadio = new RadioButton();
			this.activeRadio = new RadioButton();
			this.deactiveRadio = new RadioButton();
			this.radios = new RadioButton[] { this.noneRadio, this.activeRadio, this.deactiveRadio };

			{
				int i = 0;
				int left = 0;
				string[] texts = { "指定なし", "使用中", "使用停止中" };
				foreach (RadioButton button in this.radios)
				{
					button.AutoSize = true;
					button.Location = new Point(left, 0);
					button.TabIndex = i;
					button.TabStop = true;
					button.Text = texts[i];
					button.UseVisualStyleBackColor = true;
					button.CheckedChanged += delegate(object sender, EventArgs e)
					{
						RadioButton radio = (RadioButton)sender;
						// A switch fires CheckedChanged on both the radio being unchecked and the
						// one being checked. The unchecked one is normally pastRadio and is
						// skipped, so subscribers see one event per switch.
						if (radio != this.pastRadio)
						{
							this.OnCheckedChanged(e);
							this.pastRadio = radio;
						}
					};
					i++;
					left += button.Width + 6;
				}
			}
			this.Controls.AddRange(this.radios);

			base.ResumeLayout(false);
			base.PerformLayout();
		}

		protected void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null)
			{
				this.CheckedChanged(this, e);
			}
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
		{
			base.OnLayout (levent);

			int left = 0;
			foreach (RadioButton button in this.radios)
			{
				button.Left = left;
				left += button.Width + 6;
			}
			// The width drops the trailing 6-pixel gap. For example, widths 70, 60 and 80 give
			// lefts 0, 76 and 142 and a total width of 222.
			base.Size = new Size(left - 6, this.radios[0].Height);

		}

		// 勝手にサイズを変えて欲しくないので
		[ReadOnly(true)]
		public new Size Size
		{
			get { return base.Size; }
			set { }
		}

		public ActiveKindEx GetKind()
		{
			if (this.activeRadio.Checked) return ActiveKindEx.Active;
			if (this.deactiveRadio.Checked) return ActiveKindEx.Deactive;
            // Also reached when no radio is checked.
            return ActiveKindEx.None;
		}

		public void SetKind(ActiveKindEx activeKindEx)
		{
			this.noneRadio.Checked = activeKindEx.IsNone();
			this.activeRadio.Checked = activeKindEx.IsActive();
			this.deactiveRadio.Checked = activeKindEx.IsDeactive();
		}

		// コントロールの Text プロパティを表示を別にするため
		[Browsable(false)]
		[ReadOnly(true)]
		public string Text
		{
			get { return base.Text; }
		}
	}
}
