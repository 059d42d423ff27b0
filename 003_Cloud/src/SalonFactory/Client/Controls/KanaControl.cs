using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// カナを入力するコントロールです。ボタンでカナ入力画面（KanaForm）を開きます。
	/// </summary>
	public class KanaControl : AbstractControlBase
	{
		private LimitTextBox textBox;
		private PictureBox button;

		/// <summary>値が変わったときに発生します。</summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// KanaControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public KanaControl()
		{
			this.SuspendLayout();
			this.textBox = new LimitTextBox();
			this.textBox.LimitType = LimitType.KatakanaOnly;
			this.textBox.TabIndex = 0;
			// This fires on every text change, including Text assignments and the dialog result,
			// not only on typing.
			this.textBox.TextChanged += delegate { if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty); };
			this.button = new PictureBox();
			this.button.Image = Cloud.SalonFactory.Client.Properties.Resources.Kana;
			this.button.Size = new Size(24, 20);
			this.button.SizeMode = PictureBoxSizeMode.CenterImage;
			this.button.Cursor = Cursors.Hand;
			this.button.Click += new EventHandler(this.button_Click);
			this.Controls.AddRange(new Control[] { this.textBox, this.button });
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>カナを取得、設定します。</summary>
		[Browsable(true)]
		public override string Text
		{
			// Every read calls TextConv on the box before the text is returned.
			get { this.textBox.TextConv(); return this.textBox.Text; }
			set { this.textBox.Text = value; }
		}

		/// <summary>入力できる文字数を取得、設定します。</summary>
		public int MaxLength
		{
			get { return this.textBox.MaxLength; }
			set { this.textBox.MaxLength = value; }
		}

		/// <summary>カナ入力画面を開くボタンを表示するかを取得、設定します。</summary>
		[DefaultValue(true)]
		public bool ButtonVisible
		{
			get { return this.button.Visible; }
			set { this.button.Visible = value; this.PerformLayout(); }
		}

		private void button_Click(object sender, EventArgs e)
		{
			// The dialog starts from the current text. On anything but OK the text is left
			// unchanged, and the form is disposed either way.
			using (KanaForm form = new KanaForm(this.Text))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					this.textBox.Text = form.Kana;
					this.textBox.Focus();
				}
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Layout can run before the button exists or while the control has no width, so both
			// cases are skipped.
			if (this.button == null || this.Width <= 0) return;
			int buttonWidth = this.button.Visible ? this.button.Width + 2 : 0;
			this.textBox.Location = new Point(0, 0);
			// The text box never goes below 10 px, even when the control is narrower than the
			// button.
			this.textBox.Width = Math.Max(10, this.Width - buttonWidth);
			this.button.Location = new Point(this.textBox.Right + 2, 0);
			this.button.Height = this.textBox.Height;
			this.Height = this.textBox.Height;
		}
	}
}
