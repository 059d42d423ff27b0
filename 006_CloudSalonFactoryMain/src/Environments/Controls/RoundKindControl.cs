/*
 * A composite control that offers three exclusive rounding choices as radio buttons in one row.
 * The constructor builds the buttons and merges their check notifications into one CheckedChanged
 * event. OnLayout positions the buttons and fixes the control's size. GetKind and SetKind convert
 * between the checked button and a RoundKind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Environments.Controls
{
	public class RoundKindControl : AbstractControlBase
	{
		protected RadioButton roundRadio;
		protected RadioButton upRadio;
		protected RadioButton downRadio;
		/// <summary>
		/// The order is round, up, down, and the constructor's label array relies on it.
		/// </summary>
		protected RadioButton[] radios;
		private RadioButton postRadio;

		#region constructer
		public RoundKindControl()
		{
			int	i, l = 0;
			string[] kinds = new string[]{ "四捨五入", "切上", "切捨", };

			this.SuspendLayout();

			this.roundRadio = new RadioButton();
			this.upRadio = new RadioButton();
			this.downRadio = new RadioButton();

			this.radios = new RadioButton[] { this.roundRadio, this.upRadio, this.downRadio, };

			i = 0;
			foreach( RadioButton radio in this.radios) {
				radio.AutoSize = true;
				radio.Location = new Point(l, 0);
				radio.TabIndex = i;
				radio.TabStop = true;
				radio.Text = kinds[i];
				radio.UseVisualStyleBackColor = true;
				// Raises CheckedChanged only when the sender differs from the radio that last
				// raised it, so repeat notifications from the same radio are dropped.
				radio.CheckedChanged += delegate( object sender, EventArgs e) {
					RadioButton rb = (RadioButton)sender;
					if( rb != this.postRadio ) {
						this.OnCheckedChanged( e );
						this.postRadio = rb;
					}
				};
				
				++i;
				// These are provisional positions; OnLayout later re-places the buttons with
				// 6-pixel gaps.
				l += radio.Width + 3;
			}

			this.Controls.AddRange(this.radios);
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
		#region event

		public event EventHandler CheckedChanged;

		protected void OnCheckedChanged( EventArgs e)
		{
			if( this.CheckedChanged != null ) {
				this.CheckedChanged( this, e );
			}
		}


		#endregion

		#region オーバーライド

		protected override void OnLayout( LayoutEventArgs levent)
		{
			base.OnLayout( levent );

			int	l = 0;
			foreach( RadioButton radio in this.radios) {
				radio.Left = l;
				// Example: widths 70, 50 and 50 give lefts 0, 76 and 132, and l ends at 188.
				// Dropping the trailing gap makes the control 182 wide.
				l += radio.Width + 6;
			}
			base.Size = new Size( l - 6, this.radios[0].Height );
		}

		[ReadOnly(true)]
		public new Size Size {
			get { return base.Size; }
			// Assignments are ignored, so the size is always the one computed in OnLayout.
			set { }
		}

		#endregion

		#region public method

		public RoundKind GetKind()
		{
			if( this.roundRadio.Checked ) {
				return RoundKind.Round;
			} else if( this.upRadio.Checked ) {
				return RoundKind.Up;
			} else {
				return RoundKind.Down;
			}
		}

		public void SetKind( RoundKind roundKind)
		{
			// Codes other than O, U and D leave the current selection unchanged.
			switch( roundKind.Kind) {
			case "O":
				this.roundRadio.Checked = true;
				break;
			case "U":
				this.upRadio.Checked = true;
				break;
			case "D":
				this.downRadio.Checked = true;
				break;
			}
		}
		#endregion
		[ReadOnly(true), Browsable(false)]
		new public string Text {
			get { return base.Text; }
		}
	}

}
