using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 電話番号（市外局番－市内局番－番号）を入力するコントロールです。ボタンで電話番号入力画面（TelForm）を開きます。
	/// </summary>
	public class TelControl : AbstractControlBase
	{
		private LimitTextBox[] textBoxes;
		private LabelEx[] hyphens;
		private PictureBox button;
		private ToolTip toolTip;

		/// <summary>
		/// TelControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public TelControl()
		{
			this.SuspendLayout();
			this.textBoxes = new LimitTextBox[3];
			this.hyphens = new LabelEx[2];
			for (int i = 0; i < 3; i++)
			{
				this.textBoxes[i] = new LimitTextBox();
				this.textBoxes[i].LimitType = LimitType.NumberOnly;
				this.textBoxes[i].MaxLength = 5;
				this.textBoxes[i].Width = 48;
				this.textBoxes[i].TabIndex = i;
				this.Controls.Add(this.textBoxes[i]);
			}
			for (int i = 0; i < 2; i++)
			{
				this.hyphens[i] = new LabelEx();
				this.hyphens[i].AutoSize = true;
				this.hyphens[i].Text = "-";
				this.Controls.Add(this.hyphens[i]);
			}
			this.button = new PictureBox();
			this.button.Image = Cloud.SalonFactory.Client.Properties.Resources.Tel;
			this.button.Size = new Size(20, 20);
			this.button.SizeMode = PictureBoxSizeMode.CenterImage;
			this.button.Cursor = Cursors.Hand;
			this.button.Click += new EventHandler(this.button_Click);
			this.Controls.Add(this.button);
			this.toolTip = new ToolTip();
			this.toolTip.IsBalloon = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 電話番号入力画面を開くボタンを表示するかを取得、設定します。
		/// </summary>
		[DefaultValue(true)]
		public bool ButtonVisible
		{
			get { return this.button.Visible; }
			set { this.button.Visible = value; this.PerformLayout(); }
		}

		/// <summary>電話番号を取得します。</summary>
		public Tel GetTel()
		{
			foreach (LimitTextBox t in this.textBoxes) t.TextConv();
			return new Tel(this.textBoxes[0].Text, this.textBoxes[1].Text, this.textBoxes[2].Text);
		}

		/// <summary>電話番号を設定します。</summary>
		public void SetTel(Tel tel)
		{
			this.textBoxes[0].Text = tel == null ? "" : tel.Tel1;
			this.textBoxes[1].Text = tel == null ? "" : tel.Tel2;
			this.textBoxes[2].Text = tel == null ? "" : tel.Tel3;
		}

		/// <summary>入力を消します。</summary>
		public void Clear()
		{
			foreach (LimitTextBox t in this.textBoxes) t.Text = "";
		}

		/// <summary>
		/// 3つの欄がすべて空か、すべて入力されているかを調べます。一部だけのときはツールチップを出します。
		/// </summary>
		public bool IsValueCorrect()
		{
			int filled = 0;
			foreach (LimitTextBox t in this.textBoxes) if (t.Text.Trim().Length > 0) filled++;
			if (filled == 0 || filled == 3) return true;
			foreach (LimitTextBox t in this.textBoxes)
			{
				if (t.Text.Trim().Length == 0)
				{
					this.toolTip.ToolTipTitle = "未入力エラー";
					this.toolTip.Show("電話番号を入力してください。", t, 0, t.Height, 2000);
					t.Focus();
					break;
				}
			}
			return false;
		}

		private void button_Click(object sender, EventArgs e)
		{
			int focus = 1;
			for (int i = 0; i < 3; i++) if (this.textBoxes[i].Focused) focus = i + 1;
			using (TelForm form = new TelForm(this.GetTel(), focus))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					this.SetTel(form.Tel);
					int f = Math.Min(3, Math.Max(1, form.Focusd));
					this.textBoxes[f - 1].Focus();
				}
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (this.button == null) return;
			int x = 0;
			int h = this.textBoxes[0].Height;
			for (int i = 0; i < 3; i++)
			{
				this.textBoxes[i].Location = new Point(x, 0);
				x = this.textBoxes[i].Right;
				if (i < 2)
				{
					this.hyphens[i].Location = new Point(x, (h - this.hyphens[i].Height) / 2);
					x = this.hyphens[i].Right;
				}
			}
			this.button.Location = new Point(x + 2, 0);
			this.button.Height = h;
			this.Width = this.button.Visible ? this.button.Right : x;
			this.Height = h;
		}
	}

	/// <summary>
	/// メールアドレス（ユーザー＠ドメイン）を入力するコントロールです。
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class MailControl : AbstractControlBase
	{
		/// <summary>
		/// メールアドレスの入力欄です。
		/// </summary>
		public enum SubControls
		{
			/// <summary>ユーザー（＠の前）</summary>
			User,
			/// <summary>ドメイン（＠の後）</summary>
			Domain
		}

		private LimitTextBox userTextBox;
		private LabelEx atLabel;
		private LimitTextBox domainTextBox;
		private ToolTip toolTip;

		/// <summary>値が変わったときに発生します。</summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// MailControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public MailControl()
		{
			this.SuspendLayout();
			this.userTextBox = new LimitTextBox();
			this.userTextBox.LimitType = LimitType.NarrowOnly;
			this.userTextBox.MaxLength = 64;
			this.userTextBox.TabIndex = 0;
			this.userTextBox.TextChanged += new EventHandler(this.text_Changed);
			this.atLabel = new LabelEx();
			this.atLabel.AutoSize = true;
			this.atLabel.Text = "@";
			this.domainTextBox = new LimitTextBox();
			this.domainTextBox.LimitType = LimitType.NarrowOnly;
			this.domainTextBox.MaxLength = 64;
			this.domainTextBox.TabIndex = 1;
			this.domainTextBox.TextChanged += new EventHandler(this.text_Changed);
			this.toolTip = new ToolTip();
			this.toolTip.IsBalloon = true;
			this.Controls.AddRange(new Control[] { this.userTextBox, this.atLabel, this.domainTextBox });
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>入力欄を返します。</summary>
		public Control GetSubControl(SubControls subControl)
		{
			return subControl == SubControls.User ? this.userTextBox : this.domainTextBox;
		}

		/// <summary>メールアドレスを取得します。</summary>
		public Mail GetMail()
		{
			this.userTextBox.TextConv();
			this.domainTextBox.TextConv();
			return new Mail(this.userTextBox.Text, this.domainTextBox.Text);
		}

		/// <summary>メールアドレスを設定します。</summary>
		public void SetMail(Mail mail)
		{
			this.userTextBox.Text = mail == null ? "" : mail.User;
			this.domainTextBox.Text = mail == null ? "" : mail.Domain;
		}

		/// <summary>入力を消します。</summary>
		public void Clear()
		{
			this.userTextBox.Text = "";
			this.domainTextBox.Text = "";
		}

		/// <summary>
		/// ユーザーとドメインが両方空か、両方入力されているかを調べます。片方だけのときはツールチップを出します。
		/// </summary>
		public bool IsValueCorrect()
		{
			bool user = this.userTextBox.Text.Trim().Length > 0;
			bool domain = this.domainTextBox.Text.Trim().Length > 0;
			if (user == domain) return true;
			TextBox empty = user ? this.domainTextBox : this.userTextBox;
			this.toolTip.ToolTipTitle = "未入力エラー";
			this.toolTip.Show("メールアドレスを入力してください。", empty, 0, empty.Height, 2000);
			empty.Focus();
			return false;
		}

		private void text_Changed(object sender, EventArgs e)
		{
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (this.domainTextBox == null || this.Width <= 0) return;
			int h = this.userTextBox.Height;
			int half = (this.Width - this.atLabel.Width) / 2;
			this.userTextBox.Location = new Point(0, 0);
			this.userTextBox.Width = Math.Max(10, half);
			this.atLabel.Location = new Point(this.userTextBox.Right, (h - this.atLabel.Height) / 2);
			this.domainTextBox.Location = new Point(this.atLabel.Right, 0);
			this.domainTextBox.Width = Math.Max(10, this.Width - this.domainTextBox.Left);
			this.Height = h;
		}
	}
}
