using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// ユーザー登録の流れを示すパネルです。登録方法のリンク・登録ボタン・閉じるボタンのクリックをイベントで知らせます。
	/// </summary>
	public class UserRegFlowControl : UserControl
	{
		private WordWrapLabel flowLabel;
		private LinkLabel methodLink;
		private Button userRegButton;
		private Button closeButton;

		/// <summary>「ユーザー登録の方法」のリンクがクリックされたときに発生します。</summary>
		public event EventHandler UserRegMethodLinkClick;
		/// <summary>「ユーザー登録」ボタンがクリックされたときに発生します。</summary>
		public event EventHandler UserRegButtonClick;
		/// <summary>「閉じる」ボタンがクリックされたときに発生します。</summary>
		public event EventHandler CloseButtonClick;

		/// <summary>
		/// UserRegFlowControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public UserRegFlowControl()
		{
			this.SuspendLayout();
			this.flowLabel = new WordWrapLabel();
			// The label's position is fixed. Only its width follows the control.
			this.flowLabel.Location = new Point(10, 10);
			this.flowLabel.Text = "１．ユーザー登録の方法を確認します。\r\n２．「ユーザー登録」ボタンから登録情報を入力して送信します。\r\n３．登録が完了すると、すべての機能をお使いいただけます。";
			this.methodLink = new LinkLabel();
			this.methodLink.AutoSize = true;
			this.methodLink.Text = "ユーザー登録の方法";
			this.methodLink.LinkClicked += delegate { if (this.UserRegMethodLinkClick != null) this.UserRegMethodLinkClick(this, EventArgs.Empty); };
			this.userRegButton = new Button();
			this.userRegButton.Text = "ユーザー登録";
			this.userRegButton.Size = new Size(120, 32);
			this.userRegButton.Click += delegate { if (this.UserRegButtonClick != null) this.UserRegButtonClick(this, EventArgs.Empty); };
			this.closeButton = new Button();
			this.closeButton.Text = "閉じる";
			this.closeButton.Size = new Size(80, 32);
			this.closeButton.Click += delegate { if (this.CloseButtonClick != null) this.CloseButtonClick(this, EventArgs.Empty); };
			this.Controls.AddRange(new Control[] { this.flowLabel, this.methodLink, this.userRegButton, this.closeButton });
			this.ResumeLayout(false);
		}

		/// <summary>「ユーザー登録」ボタンを使えるかを取得、設定します。</summary>
		[DefaultValue(true)]
		public bool UserRegButtonEnabled
		{
			get { return this.userRegButton.Enabled; }
			set { this.userRegButton.Enabled = value; }
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// OnLayout can run before the constructor has built the children. closeButton is
			// created last, so checking it covers all four.
			if (this.closeButton == null) return;
			// Leaves 10-pixel margins on both sides, with a minimum width of 10.
			this.flowLabel.Width = Math.Max(10, this.Width - 20);
			// Sits 10 pixels below the label, so it moves whenever the label's height changes.
			this.methodLink.Location = new Point(10, this.flowLabel.Bottom + 10);
			// Pinned to the bottom-right corner with a 10-pixel margin.
			this.closeButton.Location = new Point(this.Width - this.closeButton.Width - 10, this.Height - this.closeButton.Height - 10);
			// Placed 6 pixels to the left of the close button, on the same row.
			this.userRegButton.Location = new Point(this.closeButton.Left - this.userRegButton.Width - 6, this.closeButton.Top);
		}
	}
}
