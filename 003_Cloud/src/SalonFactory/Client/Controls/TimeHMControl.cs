/*
 * A time entry control that adds a clock picture button after the inherited minute field. OnLayout
 * places the button one pixel right of the minute field and sizes the control to end at the
 * button's right edge. Clicking the button opens a TimeForm seeded with the current value and
 * minute step, and copies its time back only on OK.
 */
using System;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// コントロール[*:*]
	/// </summary>
	public sealed class TimeHMControl : TimeHMBase
	{
		private System.Windows.Forms.PictureBox button;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TimeHMControl()
		{
			this.SuspendLayout();

			// 画像ボタン
			this.button = new System.Windows.Forms.PictureBox();
			this.button.Image = global::Cloud.SalonFactory.Client.Properties.Resources.TimeIcon;
			this.button.Size = new System.Drawing.Size(button.Image.Width, button.Image.Height);
			this.button.TabIndex = 2;
			this.button.Click += new System.EventHandler(ButtonClick);

			// コントロールを子コントロールへ配備
			this.Controls.Add(this.button);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// レイアウト変更した時の処理
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			// Layout can be raised before the button field is assigned, so positioning is skipped
			// until it exists.
			if (button == null) return;

			button.Left = minute.Right + 1;

			SetSize(new System.Drawing.Size(
				button.Right,
				button.Height));
		}

		/// <summary>
		/// ボタンが押されたときの処理
		/// </summary>
		private void ButtonClick(object sender, EventArgs e)
		{
			// The using block disposes the dialog once it closes; cancelling leaves Value
			// unchanged.
			using (TimeForm timeForm = new TimeForm(this.Value, this.MinuteIncrement))
			{
				if (timeForm.ShowDialog() == DialogResult.OK)
				{
					this.Value = timeForm.Time;
				}
			}
		}
	}
}
