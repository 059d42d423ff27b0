using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary>
	/// 利用者のパスワード確認画面です。
	/// パスワードが一致した時だけ DialogResult.OK を返します。
	/// </summary>
	public class PasswordCheckForm : SalonFactoryDetailFormBase
	{
		/// <summary>
		/// 確認する利用者の選び方。
		/// </summary>
		public enum UserMode
		{
			/// <summary>一覧から選んだ利用者</summary>
			Select,
			/// <summary>起動時の既定の利用者</summary>
			DefaultUser
		}

		private User user;

		private Label msgLabel;
		private TextBox passwordTextBox;
		private System.Windows.Forms.Button okeyButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="user">利用者</param>
		public PasswordCheckForm(User user) : this(user, UserMode.Select)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="user">利用者</param>
		/// <param name="userMode">利用者の選び方</param>
		public PasswordCheckForm(User user, UserMode userMode)
		{
			this.user = user;
			InitializeComponent();
			InitializeForm("パスワード");
			// The user must not be null, because the name is read here.
			msgLabel.Text = (userMode == UserMode.DefaultUser ? "既定の利用者" : "利用者")
				+ "「" + user.UserName + "」の\r\nパスワードを入力してください";
		}

		private void InitializeComponent()
		{
			msgLabel = new Label();
			passwordTextBox = new TextBox();
			okeyButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			SuspendLayout();
			msgLabel.Location = new Point(20, 15);
			msgLabel.Size = new Size(250, 40);
			msgLabel.TextAlign = ContentAlignment.MiddleCenter;
			passwordTextBox.Location = new Point(60, 62);
			passwordTextBox.PasswordChar = '*';
			passwordTextBox.Size = new Size(170, 19);
			passwordTextBox.TabIndex = 0;
			okeyButton.Location = new Point(50, 95);
			okeyButton.Size = new Size(90, 28);
			okeyButton.TabIndex = 1;
			okeyButton.Text = "OK";
			okeyButton.Click += new EventHandler(okeyButton_Click);
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(150, 95);
			cancelButton.Size = new Size(90, 28);
			cancelButton.TabIndex = 2;
			cancelButton.Text = "キャンセル";
			AcceptButton = okeyButton;
			CancelButton = cancelButton;
			ClientSize = new Size(290, 140);
			Controls.AddRange(new Control[] { msgLabel, passwordTextBox, okeyButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "PasswordCheckForm";
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// OKボタン：パスワードを確認します。
		/// </summary>
		private void okeyButton_Click(object sender, EventArgs e)
		{
			if (user.UserPassword != passwordTextBox.Text)
			{
				// A wrong password keeps the dialog open. The text is selected so that the next
				// entry replaces it.
				msgLabel.Text = "パスワードが間違っています。\r\nもう一度入力してください。";
				msgLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
				passwordTextBox.SelectAll();
				passwordTextBox.Focus();
				return;
			}
			// OK is set only after the passwords match. Cancel returns through the cancel button's
			// DialogResult.
			Result = DetailResult.Selected;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
